/*
 * Manages exam subjects through the uspSubjectExam stored procedure, with each method filling a
 * Hashtable of named parameters for BeanHelper.DBHelper and @OpType picking the branch.
 * ExecuteData takes the subject's id, name, description, serial number and audit ids from
 * objSubjectExam, which must be set first. The other methods only read: a search list, a lookup by
 * name, a full list, an existence check, one subject by id, and the GD and GDSrNo dropdowns, each
 * with a prompt row.
 */
using System;
using System.Collections;
using System.Data;

using Zenritix.DBAccess;
using Zenritix.CommonEnums;
using Zenritix.Interfaces;
using Zenritix.Entities;


namespace Zenritix.BusinessAccess.Bean
{
    public class SubjectExamBean : ICommonOperations, ISubjectExam
    {
        public SubjectExamBean()
        {
        }

        /// <summary>
        /// Holds the values ExecuteData writes; the read methods ignore it.
        /// </summary>
        public SubjectExam objSubjectExam { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();

            ht.Add("@SubjectId", objSubjectExam.SubjectId);
            ht.Add("@SubjectName", objSubjectExam.SubjectName);
            ht.Add("@Description", objSubjectExam.Description);
            ht.Add("@SrNo", objSubjectExam.SrNo);
            ht.Add("@CreatedBy", objSubjectExam.CreatedBy);
            ht.Add("@UpdatedBy", objSubjectExam.UpdatedBy);
            ht.Add("@DeletedBy", objSubjectExam.DeletedBy);
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspSubjectExam", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            ht.Add("@SearchBy", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspSubjectExam", ht);
        }
        #endregion

        #region ISubjectExam Members

        public DataTable GetDataBySubject(string SubjectName)
        {
            Hashtable ht = new Hashtable();
            // Filters by name through its own GetDataBySubject branch, which is separate from the
            // SAll search.
            ht.Add("@OpType", "GetDataBySubject");
            ht.Add("@SubjectName", SubjectName);

            return BeanHelper.DBHelper.FillTable("uspSubjectExam", ht);
        }

        public DataTable GetAllData()
        {
            Hashtable ht = new Hashtable();
            // Uses the same SAll branch as GetData(string) but sends no @SearchBy entry at all, so
            // the procedure receives only the operation code.
            ht.Add("@OpType", "SAll");

            return BeanHelper.DBHelper.FillTable("uspSubjectExam", ht);
        }

        public bool IsSubjectExist(int SubjectId, string Name)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "IsExists");
            ht.Add("@SubjectId", SubjectId);
            ht.Add("@SubjectName", Name ?? string.Empty);

            DataTable dt = BeanHelper.DBHelper.FillTable("uspSubjectExam", ht);
            // Only the first cell is read. An empty table throws IndexOutOfRangeException, and the
            // text must parse as True or False for Convert.ToBoolean to succeed.
            return Convert.ToBoolean(dt.Rows[0][0].ToString());
        }

        public DataTable GetData(int SubjectId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@SubjectId", SubjectId);


            return BeanHelper.DBHelper.FillTable("uspSubjectExam", ht);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspSubjectExam", ht);
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Subject--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }

        #endregion

        #region ISubjectExam Members


        /// <summary>
        /// Has the same shape as GetDropDown but uses the GDSrNo branch and a serial-number prompt;
        /// the placeholder still takes 0 in column 0 and its text in column 1.
        /// </summary>
        public DataTable GetDropDownSrNo(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GDSrNo");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspSubjectExam", ht);
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Subject Sr. No.--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }
        #endregion
    }
}
