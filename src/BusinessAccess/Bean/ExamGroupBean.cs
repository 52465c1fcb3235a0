/*
 * Wraps the uspExamGroup stored procedure for exam groups. Each method packs named parameters into
 * a Hashtable and passes it to BeanHelper.DBHelper, and the @OpType entry chooses what the
 * procedure does. ExecuteData writes from ExamGroupObject, so that property must be set first; the
 * read methods take their inputs as arguments and need no state.
 */
using System.Collections;
using System.Data;

using Zenritix.DBAccess;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class ExamGroupBean : ICommonOperations
    {
        public ExamGroupBean()
        {
        }

        /// <summary>
        /// Source of the values ExecuteData sends; if it is left null, ExecuteData throws
        /// NullReferenceException on its first read.
        /// </summary>
        public ExamGroup ExamGroupObject { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@ExamGroupId", ExamGroupObject.ExamGroupId);
            ht.Add("@ExamGroupName", ExamGroupObject.ExamGroupName);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspExamGroup", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspExamGroup", ht);
        }

        public DataTable GetDataExamGroup(int ExamGroupId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@ExamGroupId", ExamGroupId); 
           
            return BeanHelper.DBHelper.FillTable("uspExamGroup", ht);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspExamGroup", ht);
            // NewRow only builds a row with this table's columns, and InsertAt then puts it first,
            // so the placeholder with value 0 heads the list.
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Exam Group--";            
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }

        #endregion

    }
}
