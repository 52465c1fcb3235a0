/*
 * Runs MySQL stored procedures and plain SQL text, opening a new connection for each call. T-SQL
 * style "Exec name @A = 1" text is parsed into a procedure name and a Hashtable of parameters,
 * then sent down the same stored-procedure path. Run does the shared work: it asks the server for
 * the procedure's parameter list, fills each parameter from the Hashtable, and optionally wraps
 * the action in a transaction. Any other text is executed as given.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;
using Zenritix.BusinessAccess;

namespace Zenritix.DBAccess
{
    /// <summary>
    /// Runs the stored procedures and SQL text of the beans against BeanHelper.DBConnectionString.
    /// The bool of FillTable and ExecuteStoredProcedure: run the call inside a transaction.
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Group 1 is the procedure name without brackets and group 2 is everything after it;
        /// Singleline lets group 2 span newlines.
        /// </summary>
        static readonly Regex ExecText = new Regex(@"^\s*Exec\s+\[?(\w+)\]?(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Group 1 is the name with its @, group 2 the inside of a quoted value, and group 3 a bare
        /// value ending at a comma or whitespace.
        /// </summary>
        static readonly Regex ExecParameter = new Regex(@"(@\w+)\s*=\s*(?:'((?:[^']|'')*)'|([^,\s]+))");

        #region Stored procedures
        public DataTable FillTable(string procedure, Hashtable parameters)
        {
            return FillTable(procedure, parameters, false);
        }

        public DataTable FillTable(string procedure, Hashtable parameters, bool useTransaction)
        {
            DataTable table = new DataTable();
            Run(procedure, parameters, useTransaction, command => new MySqlDataAdapter(command).Fill(table));
            return table;
        }

        /// <summary>
        /// Returns the first column of the first row. Program uses this int as the new record's id.
        /// </summary>
        public int ExecuteStoredProcedure(string procedure, Hashtable parameters, bool useTransaction)
        {
            object result = null;
            Run(procedure, parameters, useTransaction, command => result = command.ExecuteScalar());
            // A procedure that returns no rows, or returns NULL, yields 0 rather than an
            // exception.
            return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result);
        }
        #endregion

        #region SQL text
        public DataTable FillTable(string sql)
        {
            Hashtable parameters;
            // Exec-style text is sent to the stored-procedure path, always without a transaction.
            string procedure = ParseExec(sql, out parameters);
            if (procedure != null)
                return FillTable(procedure, parameters, false);

            DataTable table = new DataTable();
            using (MySqlConnection connection = new MySqlConnection(BeanHelper.DBConnectionString))
            {
                // The adapter opens and closes the still-closed connection itself, so no Open call
                // is needed here.
                new MySqlDataAdapter(new MySqlCommand(sql, connection)).Fill(table);
            }
            return table;
        }

        public object ExecuteScalar(string sql)
        {
            Hashtable parameters;
            string procedure = ParseExec(sql, out parameters);
            object result = null;
            if (procedure != null)
            {
                Run(procedure, parameters, false, command => result = command.ExecuteScalar());
                return result;
            }

            using (MySqlConnection connection = new MySqlConnection(BeanHelper.DBConnectionString))
            {
                // Unlike the adapter path, ExecuteScalar needs the connection already open.
                connection.Open();
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }

        /// <summary>
        /// Reads T-SQL "Exec [name] @A = 1, @B = 'text'" as procedure name and parameters; null for any other text.
        /// </summary>
        static string ParseExec(string sql, out Hashtable parameters)
        {
            // Assigned before any early return, so callers always get a Hashtable, empty when the
            // text is not an Exec.
            parameters = new Hashtable();
            Match exec = ExecText.Match(sql);
            if (!exec.Success)
                return null;

            foreach (Match parameter in ExecParameter.Matches(exec.Groups[2].Value))
            {
                // For "Exec [GetCity] @Id = 5, @Name = 'O''Neil'" this gives the procedure
                // "GetCity" with "@Id" = "5" and "@Name" = "O'Neil". Every value is a string, and
                // "@A = ''" gives an empty string rather than null.
                parameters[parameter.Groups[1].Value] = parameter.Groups[2].Success
                    ? parameter.Groups[2].Value.Replace("''", "'")
                    : parameter.Groups[3].Value;
            }
            return exec.Groups[1].Value;
        }
        #endregion

        #region Call
        static void Run(string procedure, Hashtable parameters, bool useTransaction, Action<MySqlCommand> action)
        {
            // The copy ignores key case, so "@cityid" matches a procedure parameter named CityId.
            // A null Hashtable becomes empty, and every parameter is then sent as NULL.
            Hashtable values = new Hashtable(parameters ?? new Hashtable(), StringComparer.OrdinalIgnoreCase);
            using (MySqlConnection connection = new MySqlConnection(BeanHelper.DBConnectionString))
            using (MySqlCommand command = new MySqlCommand(procedure, connection))
            {
                connection.Open();
                command.CommandType = CommandType.StoredProcedure;
                // Reads the procedure's declared parameters from the server, which requires the
                // connection opened just above. Hashtable keys with no matching parameter are
                // simply never read.
                MySqlCommandBuilder.DeriveParameters(command);
                foreach (MySqlParameter parameter in command.Parameters)
                {
                    // The leading @ is stripped and added back, so a derived name with or without
                    // @ looks up the same "@Name" key.
                    object value = values["@" + parameter.ParameterName.TrimStart('@')];
                    // An enum is sent as its member name, for example "Insert" rather than 0. A
                    // missing key is sent as DBNull.
                    parameter.Value = value is Enum ? value.ToString() : value ?? DBNull.Value;
                }

                if (!useTransaction)
                {
                    action(command);
                    return;
                }
                // If the action throws, Commit is skipped, and disposing the uncommitted
                // transaction rolls it back.
                using (MySqlTransaction transaction = connection.BeginTransaction())
                {
                    command.Transaction = transaction;
                    action(command);
                    transaction.Commit();
                }
            }
        }
        #endregion
    }
}
