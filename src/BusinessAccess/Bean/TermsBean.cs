/*
 * Reads and writes terms records, each an id and remarks text, through the uspTerms procedure on
 * BeanHelper.DBHelper. ExecuteData takes its values from objTerms, which must be set first, and
 * the two GetData overloads pick their rows with "SAll" plus search text or "S" plus an id.
 */
using Zenritix.Interfaces;
using Zenritix.Entities;
using Zenritix.CommonEnums;
using Zenritix.DBAccess;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Windows;

namespace Zenritix.BusinessAccess.Bean
{
    public class TermsBean : ICommonOperations
    {

        /// <summary>
        /// The terms record that ExecuteData sends. A null value throws at the first property read.
        /// </summary>
        public TermsCondition objTerms { get; set; }

        public int ExecuteData(ZenritixOperations opr)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", opr);
            htParameters.Add("@TermsId", objTerms.TermsId);
            htParameters.Add("@Remarks", objTerms.Remarks);

            // Returns the helper's int result unchanged.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspTerms", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            // The search text is passed as given with "SAll", and null is not replaced.
            return BeanHelper.DBHelper.FillTable("uspTerms", htParameters, false);
        }
        public DataTable GetData(int TermsId)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@TermsId", TermsId);
            // Fetches one terms record by id with the code "S".
            return BeanHelper.DBHelper.FillTable("uspTerms", htParameters, false);
        }
    }
}
