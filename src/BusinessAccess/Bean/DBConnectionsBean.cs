/*
 * Stores and reads saved database connection settings through the sp_DOCDBConnections procedure.
 * Unlike the other beans, it uses an @Opr parameter and passes the single-letter codes "S", "N"
 * and "Dets" inside raw Exec text. ExecuteData reads every value from objDBConn, which must be set
 * first.
 */
using System;
using System.Collections;
using System.Data;
using Zenritix.CommonEnums;
using Zenritix.DBAccess;
using Zenritix.Entities;
using Zenritix.Interfaces;


namespace Zenritix.BusinessAccess.Bean
{
    public class DBConnectionsBean : ICommonOperations
    {
        public DBConnectionsBean() { }

        /// <summary>
        /// Holds the connection record that ExecuteData sends. A null value throws before any
        /// database call.
        /// </summary>
        public DBConnections objDBConn { get; set; }

        public int ExecuteData(ZenritixOperations opr)
        {
            Hashtable htParameters = new Hashtable();

            htParameters.Add("@ID", objDBConn.ID);
            htParameters.Add("@Name", objDBConn.Name);
            htParameters.Add("@ServerName", objDBConn.ServerName);
            htParameters.Add("@Authentication", objDBConn.Authentication);
            htParameters.Add("@UserID", objDBConn.UserID);
            htParameters.Add("@Password", objDBConn.Password);
            htParameters.Add("@DatabaseName", objDBConn.DatabaseName);
            // The operation key here is @Opr, not @OpType, to match this procedure's parameter
            // name.
            htParameters.Add("@Opr", opr);
            

            return BeanHelper.DBHelper.ExecuteStoredProcedure("sp_DOCDBConnections", htParameters, false);

        }


        public DataTable GetData()
        {
            // Uses the one-argument FillTable overload, which takes a complete Exec statement with
            // no parameter table.
            return BeanHelper.DBHelper.FillTable("Exec sp_DOCDBConnections @Opr = 'S'");
        }
        public bool ConnNameExists(string ConnName, int ID)
        {
            // A null name becomes an empty string, and quotes are doubled before the name goes
            // into the literal. The scalar goes straight to Convert.ToBoolean(object), which
            // returns false for null and throws on DBNull.
            return Convert.ToBoolean(BeanHelper.DBHelper.ExecuteScalar("Exec sp_DOCDBConnections @Opr = 'N', @Name ='" + (ConnName ?? string.Empty).Replace("'", "''") + "', @ID =" + ID));
        }
        public DataTable GetConnectionDets(int ID)
        {
            // ID is an int, so the text is only digits. For example, 7 gives "@ID =7".
            return BeanHelper.DBHelper.FillTable("Exec sp_DOCDBConnections @Opr = 'Dets', @ID =" + ID);
        }

        public DataTable GetData(string SearchBy)
        {
            throw new NotSupportedException();
        }
    }
}
