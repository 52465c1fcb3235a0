/*
 * Wraps the uspMegaQuizGroup stored procedure for mega quiz groups. Each method fills a Hashtable
 * of named parameters for BeanHelper.DBHelper, and the @OpType value picks the procedure's branch.
 * ExecuteData draws its id and name from MegaQuizGroupObject, which must be set before the call;
 * the reads need only their arguments.
 */
using System.Collections;
using System.Data;

using Zenritix.DBAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class MegaQuizGroupBean : ICommonOperations
    {
        public MegaQuizGroupBean()
        {
        }

        public MegaQuizGroup MegaQuizGroupObject { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@MegaQuizGroupId", MegaQuizGroupObject.MegaQuizGroupId);
            ht.Add("@MegaQuizGroupName", MegaQuizGroupObject.MegaQuizGroupName);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspMegaQuizGroup", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspMegaQuizGroup", ht);
        }

        /// <summary>
        /// Fetches one group with OpType S; the same procedure also serves the SAll list and the GD
        /// dropdown.
        /// </summary>
        public DataTable GetDataMegaQuizGroup(int MegaQuizGroupId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@MegaQuizGroupId", MegaQuizGroupId);

            return BeanHelper.DBHelper.FillTable("uspMegaQuizGroup", ht);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspMegaQuizGroup", ht);
            // The placeholder row takes value 0 and the prompt text, and InsertAt with index 0
            // places it ahead of every fetched group.
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Mega Quiz Group--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }
        #endregion
    }
}
