/*
 * Reads and writes user accounts through uspUser, and pulls education, experience and transaction
 * rows from their own procedures. Writes go through ExecuteDataWeb using objUser, which must be
 * set first. Reads take ids or search text and choose a branch of uspUser with @OpType values such
 * as "GetData", "GetDataWeb", "S", "GD" and "GDEmail". Both dropdown methods add the same "0"
 * placeholder, and both existence checks call the same "IsExists" branch.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class UserBean : ICommonOperations
    {
        #region 0] Properties
        public User objUser { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// Sends name, email, mobile, password, RegisteredBy and the active flag; no user id is
        /// among the parameters. The password goes exactly as objUser holds it.
        /// </summary>
        public Int32 ExecuteDataWeb(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", opr);
            hashtable.Add("@UserName", objUser.UserName);
            hashtable.Add("@EmailId", objUser.EmailId);
            hashtable.Add("@MobileNo", objUser.MobileNo);
            hashtable.Add("@Password", objUser.Password);        
            hashtable.Add("@RegisteredBy", objUser.RegisteredBy);
            hashtable.Add("@IsActive", objUser.IsActive);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspUser", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();        
            hashtable.Add("@OpType", "GetData");
            hashtable.Add("@Search", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspUser", hashtable, false);
        }
        public DataTable GetDataWeb(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GetDataWeb");
            hashtable.Add("@Search", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspUser", hashtable, false);
        }
        public DataTable GetDataById(long UserId)
        {
            Hashtable hashtable = new Hashtable();        
            hashtable.Add("@OpType", "S");
            hashtable.Add("@UserId", UserId);
            return BeanHelper.DBHelper.FillTable("uspUser", hashtable, false);        
        }

        #region 5] Methods for DropDownLists
        public DataTable GetDropDown(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspUser", hashtable, false);
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            dr[1] = "--Select User--";
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        /// <summary>
        /// Same placeholder handling as GetDropDown but uses branch "GDEmail", so the returned
        /// table must also have columns 0 and 1.
        /// </summary>
        public DataTable GetDropDown_Email(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GDEmail");
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspUser", hashtable, false);
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            dr[1] = "--Select User--";
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion

        /// <summary>
        /// A null EmailId becomes an empty string. A null or empty result gives false; otherwise
        /// the first cell is converted to bool.
        /// </summary>
        public bool IsUserExist(int UserId, string EmailId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@UserId", UserId);
            hashtable.Add("@EmailId", EmailId ?? "");
            DataTable dt = BeanHelper.DBHelper.FillTable("uspUser", hashtable, false);
            return dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }
        public bool IsUserExist_Web(int UserWebId, string EmailId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            // The web id is sent under @UserId to uspUser, so this call returns the same as
            // IsUserExist given the same arguments.
            hashtable.Add("@UserId", UserWebId);
            hashtable.Add("@EmailId", EmailId ?? "");
            DataTable dt = BeanHelper.DBHelper.FillTable("uspUser", hashtable, false);
            return dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }

        /// <summary>
        /// Same "S" branch name, but on uspUserEducation, and only the user id is sent.
        /// </summary>
        public DataTable GetEducation(long UserId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@UserId", UserId);
            return BeanHelper.DBHelper.FillTable("uspUserEducation", hashtable, false);
        }

        /// <summary>
        /// Counterpart of GetEducation, reading uspUserExperience with the same single id.
        /// </summary>
        public DataTable GetExperience(long UserId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@UserId", UserId);
            return BeanHelper.DBHelper.FillTable("uspUserExperience", hashtable, false);
        }

        public DataTable GetTransactions(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            // No @OpType is sent; this procedure receives only the search text.
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspGetUserTransaction", hashtable, false);
        }

        #endregion
    }
}
