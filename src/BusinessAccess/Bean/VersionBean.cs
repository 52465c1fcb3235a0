/*
 * Stores and reads version entries through uspVersion. ExecuteData writes the fields of objVersion
 * along with the operation enum. Every reader builds its own Hashtable, sets @OpType and returns
 * the procedure's rows; the existence check instead reduces them to a bool. The dropdown adds a
 * "0" placeholder in front.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.Entities;
using Zenritix.Interfaces;

namespace Zenritix.BusinessAccess.Bean
{
    public class VersionBean : ICommonOperations, IVersion
    {
        #region 0] Properties
        public ZenriTixVersion objVersion { get; set; }
        #endregion

        #region 2] Methods
        /// <summary>
        /// objVersion must be set first. Seven fields and the operation are sent, and the
        /// procedure's Int32 is returned.
        /// </summary>
        public Int32 ExecuteData(ZenritixOperations opr)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@VersionId", objVersion.VersionId);
            hashtable.Add("@VersionNo", objVersion.VersionNo);
            hashtable.Add("@VersionName", objVersion.VersionName);
            hashtable.Add("@VersionDate", objVersion.VersionDate);
            hashtable.Add("@VersionPoints", objVersion.VersionPoints);
            hashtable.Add("@VersionPath", objVersion.VersionPath);
            hashtable.Add("@CreatedBy", objVersion.CreatedBy);
            hashtable.Add("@OpType", opr);
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspVersion", hashtable, true);
        }

        public DataTable GetData(string SearchBy)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            hashtable.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspVersion", hashtable, false);
        }
        /// <summary>
        /// Looks up an entry by the version number string through branch "GetDataByVersion",
        /// passing the string as given.
        /// </summary>
        public DataTable GetDataByVersion(string VersionNo)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GetDataByVersion");
            hashtable.Add("@VersionNo", VersionNo);
            return BeanHelper.DBHelper.FillTable("uspVersion", hashtable, false);
        }
        public DataTable GetAllData()
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "SAll");
            return BeanHelper.DBHelper.FillTable("uspVersion", hashtable, false);
        }
        public bool IsVersionExist(int VersionId, string VersionNo)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "IsExists");
            hashtable.Add("@VersionId", VersionId);
            hashtable.Add("@VersionNo", VersionNo);
            DataTable dt = BeanHelper.DBHelper.FillTable("uspVersion", hashtable, false);
            // A null or empty table gives false; otherwise the first cell of the first row is
            // converted with Convert.ToBoolean.
            return dt != null && dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }

        public DataTable GetData(int VersionId)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "S");
            hashtable.Add("@VersionId", VersionId);
            return BeanHelper.DBHelper.FillTable("uspVersion", hashtable, false);
        }

        #region 5] Methods for DropDownLists

        public DataTable GetDropDown(string search)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("@OpType", "GD");
            // A null search is sent as an empty string.
            hashtable.Add("@Search", search ?? "");
            DataTable dataTable = BeanHelper.DBHelper.FillTable("uspVersion", hashtable, false);
            DataRow dr = dataTable.NewRow();

            dr[0] = "0";
            dr[1] = "--Select Version--";
            // Labels the "0" row that is inserted before the fetched versions.
            dataTable.Rows.InsertAt(dr, 0);

            return dataTable;
        }
        #endregion
        #endregion
    }
}
