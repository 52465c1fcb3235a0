/*
 * Reads and writes help entries, each a question and answer pair with an active flag, through the
 * uspHelp and uspHelpSearch procedures on BeanHelper.DBHelper. ExecuteData takes its values from
 * HelpObject, which must be set first. The existence check and the single-entry lookup take their
 * keys as arguments.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.DBAccess;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class HelpBean : ICommonOperations, IHelp
    {
        /// <summary>
        /// The entry that ExecuteData sends. A null value throws at the first property read.
        /// </summary>
        public Help HelpObject { get; set; }

        public int ExecuteData(ZenritixOperations opr)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", opr);
            htParameters.Add("@HelpId", HelpObject.HelpId);
            htParameters.Add("@HelpQuestion", HelpObject.HelpQuestion);
            htParameters.Add("@HelpAnswer", HelpObject.HelpAnswer);
            htParameters.Add("@IsActive", HelpObject.IsActive);

            // Returns the helper's int result unchanged.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspHelp", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspHelpSearch", htParameters, false);
        }

        public bool IsHelpExist(int HelpId, string HelpQuestion, string HelpAnswer)
        {
            // Both question and answer are written as quoted literals with doubled quotes, so each
            // must be non-null. The check sends the id with both texts. The scalar's text must
            // read as True or False.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspHelp @OpType='IsExists', @HelpId =" + HelpId + ", @HelpQuestion='" + HelpQuestion.Replace("'", "''") +
                "', @HelpAnswer ='" + HelpAnswer.Replace("'", "''") + "'").ToString());
        }

        public DataTable GetDataHelp(int HelpId)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            // Fetches one entry with code "S", keyed by HelpId alone.
            htParameters.Add("@HelpId", HelpId);
            return BeanHelper.DBHelper.FillTable("uspHelp", htParameters, false);
        }
    }
}
