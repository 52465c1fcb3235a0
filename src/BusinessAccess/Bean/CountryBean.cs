/*
 * Sends Country records to the uspCountry and uspCountrySearch stored procedures through
 * BeanHelper.DBHelper. ExecuteData reads every value from objCountry, which must be set first. The
 * lookup methods take their id or text as arguments instead. An @OpType entry in each parameter
 * Hashtable chooses the action: the operation enum for writes, and the codes "SAll", "S",
 * "IsExists" and "GD" for reads.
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
    public class CountryBean : ICommonOperations, ICountry
    {
            /// <summary>
            /// The record that ExecuteData sends. A null value throws NullReferenceException before
            /// the stored procedure runs.
            /// </summary>
            public Country objCountry 
        {
            get;
            set;
        }

            public int ExecuteData(ZenritixOperations opr)
            {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@CountryId", objCountry.CountryId);
            htParameters.Add("@CountryName", objCountry.CountryName);
            htParameters.Add("@Description", objCountry.Description);
            // The entity's ShortCode is sent under the name @CountryCode.
            htParameters.Add("@CountryCode", objCountry.ShortCode);
            htParameters.Add("@IsActive", objCountry.IsActive);
            // @OpType is added last here. Hashtable keys by name, so the order of the Add calls
            // has no effect on which value each parameter gets.
            htParameters.Add("@OpType", opr);

            return BeanHelper.DBHelper.ExecuteStoredProcedure("uspCountry", htParameters, true);
            }

            public DataTable GetData(string SearchBy)
            {

            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "SAll");
            htParameters.Add("@SearchBy", SearchBy);
            // The search goes to a separate search procedure with the fixed code "SAll" and the
            // caller's text.
            return BeanHelper.DBHelper.FillTable("uspCountrySearch", htParameters, false);
            }
            public bool IsCountryExist(int CountryId, string CountryName)
            {
            // The id is an int, so concatenation writes only its digits. For example, 12 gives
            // "@CountryId =12". Doubled quotes keep the name inside one literal, but a null
            // CountryName throws before any query. The scalar must be non-null and its text must
            // read as True or False.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec uspCountry @OpType='IsExists', @CountryId =" + CountryId + ", @CountryName='" + CountryName.Replace("'", "''") + "'").ToString());
            }
            public DataTable GetData(int CountryId)
            {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "S");
            htParameters.Add("@CountryId", CountryId);
            return BeanHelper.DBHelper.FillTable("uspCountry", htParameters, false);
            }
            public DataTable GetDropDown(string search)
            {
            Hashtable htParameters = new Hashtable();
            htParameters.Add("@OpType", "GD");
            htParameters.Add("@Search", search ?? string.Empty);
            DataTable mydt = BeanHelper.DBHelper.FillTable("uspCountry", htParameters, false);
                DataRow dr = mydt.NewRow();
                dr[0] = "0";
                // Column 0 gets "0" and column 1 gets the prompt, so the procedure's result must
                // have at least two columns in that order.
                dr[1] = "--Select Country--";
                mydt.Rows.InsertAt(dr, 0);
                return mydt;
            }
    }
}
