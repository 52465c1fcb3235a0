/*
 * Sends Subject records to the single uspSubject procedure through BeanHelper.DBHelper. @OpType
 * selects the action: the operation enum for writes, or "SAll", "GetDataBySubject", "IsExists",
 * "S", "GD" or "GDSrNo" for reads. ExecuteData reads name, description, serial number and the
 * created, updated and deleted user fields from objSubject, which must be set first. The two
 * drop-down methods share the same shape and differ only in the code and the prompt text.
 */
using System;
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
    public class SubjectBean: ICommonOperations, ISubject
    {
        /// <summary>
        /// The subject that ExecuteData sends. A null value throws before the procedure runs.
        /// </summary>
        public Subject objSubject
        {
            get;
            set;
        }

        public int ExecuteData(ZenritixOperations opr)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@SubjectId", objSubject.SubjectId);
            htParameters.Add("@SubjectName", objSubject.SubjectName);
            htParameters.Add("@Description", objSubject.Description);
            htParameters.Add("@SrNo", objSubject.SrNo);
            htParameters.Add("@CreatedBy", objSubject.CreatedBy);
            htParameters.Add("@UpdatedBy", objSubject.UpdatedBy);
            // All three audit fields are sent on every call, whatever the operation.
            htParameters.Add("@DeletedBy", objSubject.DeletedBy);
            htParameters.Add("@OpType", opr);


            // Returns the helper's int result unchanged.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspSubject", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            // Sends "SAll" with the caller's @SearchBy. GetAllData sends the same code without
            // @SearchBy.
            return BeanHelper.DBHelper.FillTable("uspSubject", htParameters, false);
        }
        public DataTable GetDataBySubject(string SubjectName)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GetDataBySubject");
            htParameters.Add("@SubjectName", SubjectName);
            // Sends the subject name as given, with no null default.
            return BeanHelper.DBHelper.FillTable("uspSubject", htParameters, false);
        }
        public DataTable GetAllData()
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            // Same code as GetData(string) but with no @SearchBy entry, so the procedure receives
            // no search text from this call.
            return BeanHelper.DBHelper.FillTable("uspSubject", htParameters, false);
        }
        public bool IsSubjectExist(int SubjectId, string Name)
        {
            // The id is written as digits, and the name goes in as @SubjectName with doubled
            // quotes, so a null Name throws. The scalar's text must parse as a Boolean.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspSubject @OpType='IsExists', @SubjectId =" + SubjectId + ", @SubjectName='" + Name.Replace("'", "''") + "'").ToString());
        }
        public DataTable GetData(int SubjectId)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@SubjectId", SubjectId);
            // Fetches one subject with code "S", keyed by SubjectId.
            return BeanHelper.DBHelper.FillTable("uspSubject", htParameters, false);
        }
        public DataTable GetDropDown(string search)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GD");
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspSubject", htParameters, false);
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select Subject--";
            mydt.Rows.InsertAt(dr, 0);
            // The prompt row goes in at index 0 after the fill. For example, six subjects give
            // seven rows.
            return mydt;
        }
        public DataTable GetDropDownSrNo(string search)
        {
            Hashtable htParameters = new Hashtable();
            // Sends "GDSrNo" instead of "GD". Everything else, including the placeholder row,
            // follows GetDropDown.
            htParameters.Add("@OpType", "GDSrNo");
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspSubject", htParameters, false);
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select Subject Sr. No.--";
            mydt.Rows.InsertAt(dr, 0);
            // The placeholder sits in column 1, so the result needs at least two columns, with
            // column 0 able to hold "0".
            return mydt;
        }
    }
}
