/*
 * Sends State records to the uspState and uspStateSearch procedures through BeanHelper.DBHelper.
 * ExecuteData reads name, country, description and active flag from objState, which must be set
 * first. The readers build their own parameter tables, and @OpType selects "SAll", "GetAllState",
 * "IsExists", "S" or "GD". GetDropDown puts a "--Select State--" row at the top of the procedure's
 * rows.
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
    public class StateBean : ICommonOperations, IState
    {
            /// <summary>
            /// The state that ExecuteData sends. If it is null, the first property read throws
            /// before the procedure is called.
            /// </summary>
            public State objState 
        {
            get;
            set;
        }

            public int ExecuteData(ZenritixOperations opr)
            {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", opr);
            htParameters.Add("@StateId", objState.StateId);
            htParameters.Add("@StateName", objState.StateName);
            htParameters.Add("@CountryId", objState.CountryId);
            htParameters.Add("@Description", objState.Description);
            htParameters.Add("@IsActive", objState.IsActive);

            // Passes the operation enum first as @OpType and returns the helper's int result.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspState", htParameters, true);
            }

            public DataTable GetData(string SearchBy)
            {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            // The search text goes to the separate search procedure with "SAll".
            return BeanHelper.DBHelper.FillTable("uspStateSearch", htParameters, false);
            }
        public DataTable GetAllData()
        {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GetAllState");
            // Sends only the code "GetAllState", with no id or search text.
            return BeanHelper.DBHelper.FillTable("uspState", htParameters, false);
        }
        public bool IsStateExist(int StateId, string StateName)
            {
            // The id is written as digits and the name with doubled quotes, so a null StateName
            // throws. The scalar must be non-null and read as True or False.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspState @OpType='IsExists', @StateId =" + StateId + ", @StateName='" + StateName.Replace("'", "''") + "'").ToString());
            }
        public DataTable GetData(int StateId)
            {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@StateId", StateId);
            // Fetches one state by id with the code "S".
            return BeanHelper.DBHelper.FillTable("uspState", htParameters, false);
            }
            public DataTable GetDropDown(string search)
            {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GD");
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspState", htParameters, false);
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select State--";
            mydt.Rows.InsertAt(dr, 0);
            // Inserted at index 0 after the fill. For example, ten states give eleven rows. Column
            // 0 must accept "0", and a second column must exist for the prompt text.
            return mydt;
        }
    }
}
