/*
 * Saves and looks up user roles through uspUserRole and uspUserRoleSearch, choosing each call's
 * mode by its @OpType value. UserRole has no default, so it must be assigned before ExecuteData
 * reads its fields. Lookups return DataTables, and GetDropDown adds a placeholder row for
 * selection lists.
 */
using System;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class UserRoleBean : ICommonOperations, IUserRole
    {
        public UserRole UserRole
        {
            get;
            set;
        }

        public int ExecuteData(ZenritixOperations opr)
        {
            System.Collections.Hashtable objDbVar = new System.Collections.Hashtable();
            objDbVar.Add("@UserRoleId", UserRole.UserRoleId);
            objDbVar.Add("@UserRoleName", UserRole.UserRoleName);
            objDbVar.Add("@UserRoleDesc", UserRole.UserRoleDesc);
            // IsActive is always sent as 1, whatever the entity holds, so this path cannot store
            // an inactive role.
            objDbVar.Add("@IsActive", 1);
            objDbVar.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspUserRole", objDbVar, true);
        }

        public System.Data.DataTable GetData(string SearchBy)
        {
            System.Collections.Hashtable objDbVar = new System.Collections.Hashtable();
            objDbVar.Add("@OpType", "SAll");
            objDbVar.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspUserRoleSearch", objDbVar ,false);
        }

        public bool IsUserRoleExist(int UserRoleId, string UserRoleName)
        {
            // UserRoleName must not be null, because Replace is called on it. The scalar goes
            // through ToString and then Convert.ToBoolean, which accepts only "True" or "False" in
            // any case; a returned 1 would become "1" and throw FormatException.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspUserRole @OpType='IsExists', @UserRoleId =" + UserRoleId + ", @UserRoleName='" + UserRoleName.Replace("'","''") + "'").ToString());
        }

        public System.Data.DataTable GetDataRole(int UserRoleId)
        {
            System.Collections.Hashtable objDbVar = new System.Collections.Hashtable();
            objDbVar.Add("@OpType", "S");
            objDbVar.Add("@UserRoleId", UserRoleId);
            return BeanHelper.DBHelper.FillTable("uspUserRole", objDbVar, false);
        }

        public System.Data.DataTable GetDataRoleForm(string SearchBy)
        {
            System.Collections.Hashtable objDbVar = new System.Collections.Hashtable();
            objDbVar.Add("@OpType", "RoleForm");
            objDbVar.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspUserRoleSearch", objDbVar, false);
        }

        public System.Data.DataTable GetDropDown(string search)
        {
            System.Collections.Hashtable objDbVar = new System.Collections.Hashtable();
            objDbVar.Add("@OpType", "GD");
            // A null search becomes an empty string before it is sent.
            objDbVar.Add("@Search", search ?? string.Empty);
            System.Data.DataTable table = BeanHelper.DBHelper.FillTable("uspUserRole", objDbVar, false);
            // The placeholder row assumes the table has at least two columns: an id first, which
            // must accept "0", and display text second.
            System.Data.DataRow row = table.NewRow();
            row[0] = "0";
            row[1] = "--Select User Role--";
            // Inserting at index 0 puts the placeholder first; for example, rows Admin and Clerk
            // become placeholder, Admin, Clerk.
            table.Rows.InsertAt(row, 0);
            return table;
        }
    }
}
