/*
 * Handles package records (name, price, active flag) through uspPackage. For writes it passes the
 * operation enum value as @OpType; for reads it uses the fixed branches "SAll", "IsExists", "S"
 * and "GD". ExecuteData depends on objPackage being set, while the readers build their own
 * parameters from arguments.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class PackageBean : ICommonOperations, IPackage
    {
        #region 0] Properties
        public Package objPackage { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// Sends five package fields plus the operation and returns the Int32 from
        /// ExecuteStoredProcedure as is.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@PackageId", objPackage.PackageId);
            hashtable.Add("@PackageName", objPackage.PackageName);
            hashtable.Add("@Price", objPackage.Price);
            hashtable.Add("@IsActive", objPackage.IsActive);
            hashtable.Add("@CreatedBy", objPackage.CreatedBy);        
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspPackage", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspPackage", hashtable, false);
        }

        public bool IsPackageExist(int PackageId, string Name)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@PackageId", PackageId);
            // The name is sent as @Name, not @PackageName as in ExecuteData, so the key here must
            // match what uspPackage declares for this branch.
            hashtable.Add("@Name", Name);
            DataTable dt = BeanHelper.DBHelper.FillTable("uspPackage", hashtable, false);
            // A null or empty result reports the package as not existing; otherwise the first cell
            // is converted to bool.
            return dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }

        public DataTable GetData(int PackageId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@PackageId", PackageId);
            return BeanHelper.DBHelper.FillTable("uspPackage", hashtable, false);
        }

        #region 5] Methods for DropDownLists

        public DataTable GetDropDown(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspPackage", hashtable, false);
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            // The placeholder carries "0" with its own label text, and the fetched rows follow it.
            dr[1] = "--Select QuizType--";
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion
        #endregion
    }
}
