/*
 * Stores and reads per-menu permission flags for user roles. The UserRights entity is created on
 * first read and supplies the parameters that ExecuteData sends to uspUserRights with an operation
 * code. The read methods return a searchable list, the rights rows for one role, or a count for
 * one right on one menu. All database work goes through BeanHelper.DBHelper, either with named
 * parameter tables or with built SQL text.
 */
using System;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class UserRightsBean : ICommonOperations, IUserRights
    {
        UserRights _UserRightsObject;
        public UserRights UserRights
        {
            get
            {
                // The getter builds an empty entity on first read, so ExecuteData never
                // dereferences null even if the setter was never called. Assigning null only
                // resets it to a fresh entity on the next read.
                if (_UserRightsObject == null)
                    return _UserRightsObject = new UserRights();
                else
                    return _UserRightsObject;
            }
            set
            {
                _UserRightsObject = value;
            }
        }

        public int ExecuteData(ZenritixOperations opr)
        {
            System.Collections.Hashtable objDbVar = new System.Collections.Hashtable();
            objDbVar.Add("@UserRoleId", UserRights.UserRoleId);
            objDbVar.Add("@MenuName", UserRights.MenuName);
            objDbVar.Add("@IsView", UserRights.IsView);
            objDbVar.Add("@IsSave", UserRights.IsSave);
            objDbVar.Add("@IsUpdate", UserRights.IsUpdate);
            objDbVar.Add("@IsDelete", UserRights.IsDelete);
            objDbVar.Add("@IsExport", UserRights.IsExport);
            objDbVar.Add("@IsPrint", UserRights.IsPrint);
            objDbVar.Add("@IsDownload", UserRights.IsDownload);
           
            // @OpType picks the procedure's mode; the read methods below reuse the same procedures
            // with string modes such as "S" and "SAll".
            objDbVar.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspUserRights", objDbVar, true);
        }

        public System.Data.DataTable GetData(string SearchBy)
        {
            System.Collections.Hashtable objDbVar = new System.Collections.Hashtable();
            objDbVar.Add("@OpType", "SAll");
            objDbVar.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspUserRightsSearch", objDbVar,false);
        }


        public System.Data.DataTable GetDataRoleRights(int RoleId)
        {
            // This runs uspUserRights in its "S" mode as command text rather than through a
            // parameter table, and returns the rights rows for one role.
            return BeanHelper.DBHelper.FillTable("Exec uspUserRights @OpType = 'S', @UserRoleId='" + RoleId + "'");
        }

        public int GetUserRights(string MenuName, long UserRoleId, int RightsFor)
        {
            string instr = System.String.Empty;
            // A null menu name becomes empty, and single quotes are doubled so the name stays
            // inside its quoted literal; for example, O'Brien becomes O''Brien.
            MenuName = (MenuName ?? System.String.Empty).Replace("'", "''");
            // RightsFor picks the flag column: 0 save, 1 update, 2 delete, 3 print, 4 download.
            // View and export have no code here.
            if (RightsFor == 0) //save
                instr = "Select IfNull((Select Count(UserRoleId) From tblUserRights Where MenuName = '" + MenuName + "' And UserRoleId = " + UserRoleId + " And IsSave = 1), 0)";
            else if (RightsFor == 1) //update
                instr = "Select IfNull((Select Count(UserRoleId) From tblUserRights Where MenuName = '" + MenuName + "' And UserRoleId = " + UserRoleId + " And IsUpdate = 1), 0)";
            else if (RightsFor == 2) //delete
                instr = "Select IfNull((Select Count(UserRoleId) From tblUserRights Where MenuName = '" + MenuName + "' And UserRoleId = " + UserRoleId + " And IsDelete = 1), 0)";
            else if (RightsFor == 3) //print
                instr = "Select IfNull((Select Count(UserRoleId) From tblUserRights Where MenuName = '" + MenuName + "' And UserRoleId = " + UserRoleId + " And IsPrint = 1), 0)";
            else if (RightsFor == 4) //download
                instr = "Select IfNull((Select Count(UserRoleId) From tblUserRights Where MenuName = '" + MenuName + "' And UserRoleId = " + UserRoleId + " And IsDownload = 1), 0)";
            // IfNull turns a missing count into 0, so the result is the number of matching rows
            // with the flag set to 1, and anything above 0 means the right is present.
            return Convert.ToInt32(BeanHelper.DBHelper.ExecuteScalar(instr));
        }
    }


}
