/*
 * Sends user login records to the uspLogin and uspLoginSearch procedures through
 * BeanHelper.DBHelper. ExecuteData reads role, email, name, password, active flag, subject and
 * topic from LoginObject, which must be set first. The lookups build their own parameters.
 * GetDropDown prefixes the list with a "--Select User--" row.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Zenritix.CommonEnums;
using Zenritix.DBAccess;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class LoginBean : ICommonOperations, ILogin
    {

        /// <summary>
        /// The login that ExecuteData sends. If it is null, NullReferenceException is thrown before
        /// the procedure runs.
        /// </summary>
        public Login LoginObject { get; set; }

        public int ExecuteData(ZenritixOperations opr)
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@LoginId", LoginObject.LoginId);
            htParameters.Add("@UserRoleId", LoginObject.UserRoleId);
            htParameters.Add("@EmailId", LoginObject.EmailId);
            htParameters.Add("@LoginName", LoginObject.LoginName);
            htParameters.Add("@LoginPassword", LoginObject.LoginPassword);
            htParameters.Add("@IsActive", LoginObject.IsActive);
            htParameters.Add("@SubjectId", LoginObject.SubjectId);
            htParameters.Add("@TopicId", LoginObject.TopicId);
            htParameters.Add("@OpType", opr);

            // The operation enum is sent last as @OpType. The result is the helper's int, returned
            // unchanged.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspLogin", htParameters, true);
        }

        public DataTable GetData(string SearchBy)
        {

            Hashtable htParameters = new Hashtable();            
            // Only @SearchBy is sent here, with no @OpType entry.
            htParameters.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspLoginSearch", htParameters, false);
        }

        public bool IsUserExist(int LoginId, string LoginName)
        {
            // The LoginName argument is sent as @EmailId. A null value becomes an empty string,
            // and quotes are doubled. Convert.ToBoolean gets the raw scalar object, so a null
            // result gives false.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec [uspLogin] @OpType = 'IsExists', @LoginId = " + LoginId.ToString() + ", @EmailId = '" +
            (LoginName ?? string.Empty).Replace("'", "''") + "'"));
        }

        public DataTable GetDataUser(int LoginId)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@LoginId", LoginId);
            // Fetches one login with code "S", keyed only by LoginId.
            return BeanHelper.DBHelper.FillTable("uspLogin", htParameters, false);
        }
        public DataTable GetDropDown(string search)
        {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GD");
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspLogin", htParameters, false);
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select User--";
            mydt.Rows.InsertAt(dr, 0);
            // The placeholder is inserted after the fill at index 0. For example, four users give
            // five rows. The result needs two columns, and the first must accept "0".
            return mydt;
        }
    }
}
