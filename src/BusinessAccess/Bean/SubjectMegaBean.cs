/*
 * Runs subject operations for mega quizzes against the uspSubjectMega stored procedure. Every call
 * builds a Hashtable of named parameters, sends it through BeanHelper.DBHelper, and lets @OpType
 * decide the action. Writes go through ExecuteData, which reads the id, name, description, serial
 * number and audit ids from objSubjectMega and so needs it set first. The reads take only
 * arguments: a search list, a name lookup, an unfiltered list, an existence test, a single subject
 * by id, and the GD and GDSrNo dropdowns, each with a leading prompt row.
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
    public class SubjectMegaBean : ICommonOperations, ISubjectMega
    {
        public SubjectMegaBean()
        {
        }

        public SubjectMega objSubjectMega { get; set; }

        #region ICommonOperations Members

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable ht = new Hashtable();            

            ht.Add("@SubjectId", objSubjectMega.SubjectId);            
            ht.Add("@SubjectName", objSubjectMega.SubjectName);
            ht.Add("@Description", objSubjectMega.Description);
            ht.Add("@SrNo", objSubjectMega.SrNo);
            ht.Add("@CreatedBy", objSubjectMega.CreatedBy);
            ht.Add("@UpdatedBy", objSubjectMega.UpdatedBy);
            ht.Add("@DeletedBy", objSubjectMega.DeletedBy); 
            ht.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspSubjectMega", ht, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "SAll");
            // Search text goes under @SearchBy here, while the dropdowns use @Search.
            ht.Add("@SearchBy", SearchBy);

            return BeanHelper.DBHelper.FillTable("uspSubjectMega", ht);
        }
        #endregion

        #region ISubjectMega Members

        public DataTable GetDataBySubject(string SubjectName)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GetDataBySubject");
            ht.Add("@SubjectName", SubjectName);

            return BeanHelper.DBHelper.FillTable("uspSubjectMega", ht);
        }

        public DataTable GetAllData()
        {
            Hashtable ht = new Hashtable();
            // Sends only @OpType SAll, leaving out the @SearchBy entry that GetData(string) adds
            // to the same branch.
            ht.Add("@OpType", "SAll");

            return BeanHelper.DBHelper.FillTable("uspSubjectMega", ht);
        }

        public bool IsSubjectExist(int SubjectId, string Name)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "IsExists");
            ht.Add("@SubjectId", SubjectId);
            ht.Add("@SubjectName", Name ?? string.Empty);

            DataTable dt = BeanHelper.DBHelper.FillTable("uspSubjectMega", ht);
            // Returns the first cell of the first row as a Boolean. No rows raises
            // IndexOutOfRangeException, and text other than True or False raises FormatException.
            return Convert.ToBoolean(dt.Rows[0][0].ToString());
        }

        public DataTable GetData(int SubjectId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "S");
            ht.Add("@SubjectId", SubjectId);
            

            return BeanHelper.DBHelper.FillTable("uspSubjectMega", ht);
        }

        public DataTable GetDropDown(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GD");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspSubjectMega", ht);
            // Row 0 becomes the prompt with value 0, ahead of the subjects the GD branch returns.
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Subject--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }

        #endregion

        #region ISubjectMega Members


        public DataTable GetDropDownSrNo(string search)
        {
            Hashtable ht = new Hashtable();
            ht.Add("@OpType", "GDSrNo");
            ht.Add("@Search", search ?? string.Empty);
            DataTable dtAll = BeanHelper.DBHelper.FillTable("uspSubjectMega", ht);
            // The GDSrNo list gets its own prompt row at index 0, with value 0 in the first
            // column.
            DataRow drow = dtAll.NewRow();
            drow[0] = "0";
            drow[1] = "--Select Subject Sr. No.--";
            dtAll.Rows.InsertAt(drow, 0);
            return dtAll;
        }
        #endregion
    }
}
