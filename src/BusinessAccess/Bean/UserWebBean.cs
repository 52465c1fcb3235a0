/*
 * Manages web user records in uspUserWeb using the shared User entity, and sends its UserId as
 * @UserWebId. ExecuteData needs objUser to be set. The existence check accepts only a first cell
 * equal to 1. The dropdown runs a literal SQL query instead of a procedure.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class UserWebBean : ICommonOperations
    {
        #region 0] Properties
        public User objUser { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// Sends id, name, email, mobile, college and academic year with the operation, and returns
        /// the procedure's Int32.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@UserWebId", objUser.UserId);
            hashtable.Add("@UserName", objUser.UserName);
            hashtable.Add("@EmailId", objUser.EmailId);
            hashtable.Add("@MobileNo", objUser.MobileNo);
            hashtable.Add("@CollegeName", objUser.CollegeName);
            hashtable.Add("@AcademicYear", objUser.AcademicYear);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspUserWeb", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();        
            hashtable.Add("@OpType", "GetDataWeb");
            hashtable.Add("@Search", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspUserWeb", hashtable, false);
        }
        public bool IsUserExist_Web(int UserWebId, string EmailId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@UserWebId", UserWebId);
            hashtable.Add("@EmailId", EmailId ?? "");
            DataTable dt = BeanHelper.DBHelper.FillTable("uspUserWeb", hashtable, false);
            // A missing table or no rows counts as 0, so only a first cell that converts to
            // exactly 1 gives true.
            int ResultVal = (dt != null && dt.Rows.Count > 0) ? Convert.ToInt32(dt.Rows[0][0]) : 0;
            if (ResultVal == 1)
                return true;
            else
                return false;
        }
    

        #region 5] Methods for DropDownLists
        public DataTable GetDropDown()
        {
            // The query renames UserWebId to UserId and builds UserName as name, " - ", email,
            // which gives the two columns the placeholder fills. Rows come back sorted by that
            // combined text.
            DataTable dataTable = BeanHelper.DBHelper.FillTable("Select UserWebId As UserId, Concat(UserName, ' - ', EmailId) As UserName From tblUserWeb Order By UserName Asc");
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            // The "0" placeholder sits above the sorted users.
            dr[1] = "--Select User--";
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion
        #endregion
    }
}
