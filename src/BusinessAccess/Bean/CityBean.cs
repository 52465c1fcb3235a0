/*
 * Sends City records to SQL Server stored procedures through the shared BeanHelper.DBHelper. Each
 * call builds a new Hashtable that maps parameter names to values, and an @OpType entry picks the
 * branch inside the procedure. Writes pass the ZenritixOperations value; reads pass the fixed
 * codes "SAll", "S", "IsExists" and "GD". Only ExecuteData reads the objCity property, so that
 * property must be set before any write, while the read methods take their keys as arguments.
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
    public class CityBean : ICommonOperations, ICity
    {
            /// <summary>
            /// Holds the record that ExecuteData sends. If it is null, ExecuteData throws
            /// NullReferenceException at the first property read, before any database call.
            /// </summary>
            public City objCity 
        {
            get;
            set;
        }

            public int ExecuteData(ZenritixOperations opr)
            {

            Hashtable htParameters = new Hashtable();
            // The enum value itself goes in as @OpType, so the procedure receives whatever value
            // the enum converts to.
            htParameters.Add("@OpType", opr);
            htParameters.Add("@CityId", objCity.CityId);
            htParameters.Add("@CityName", objCity.CityName);
            htParameters.Add("@StateId", objCity.StateId);
            htParameters.Add("@Description", objCity.Description);
            htParameters.Add("@IsActive", objCity.IsActive);

            // Returns the helper's int result unchanged. This class does not read or check that
            // number.
            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspCity", htParameters, true);
            }

            public DataTable GetData(string SearchBy)
            {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            return BeanHelper.DBHelper.FillTable("uspCitySearch", htParameters, false);
            }
            public bool IsCityExist(int CityId, string CityName)
            {
            // Quotes are doubled, so the name O'Hara becomes 'O''Hara' and stays one T-SQL
            // literal. CityName must be non-null, because it is not defaulted like the search
            // argument in GetDropDown. The scalar's text must parse as True or False.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspCity @OpType='IsExists', @CityId =" + CityId + ", @CityName='" + CityName.Replace("'", "''") + "'").ToString());
            }
            public DataTable GetData(int CityId)
            {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@CityId", CityId);
            return BeanHelper.DBHelper.FillTable("uspCity", htParameters, false);
            }
            public DataTable GetDropDown(string search)
            {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GD");
            // A null search is sent as an empty string rather than as a missing value.
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspCity", htParameters, false);
            DataRow dr = mydt.NewRow();
            dr[0] = "0";
            dr[1] = "--Select City--";
            // The prompt row is inserted after the fill, so it is always first whatever order the
            // procedure uses. For example, three cities give four rows with the prompt at index 0.
            // The table needs at least two columns, and column 0 must accept "0".
            mydt.Rows.InsertAt(dr, 0);
            return mydt;
        }
    }
}
