using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySqlConnector;

namespace SystemClass
{
    /// <summary>
    /// The program's settings file (Connection.ini next to the exe): "Key=Value" lines, '#' or ';'
    /// starts a comment.
    /// </summary>
    internal static class Settings
    {
        public const string FileName = "Connection.ini";
        private static Dictionary<string, string> values;

        public static string Get(string key)
        {
            if (values == null)
            {
                values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName)))
                {
                    string l = line.Trim();
                    int eq = l.IndexOf('=');
                    if (l.Length == 0 || l[0] == '#' || l[0] == ';' || eq <= 0) continue;
                    values[l.Substring(0, eq).Trim()] = l.Substring(eq + 1).Trim();
                }
            }
            return values[key];
        }
    }

    /// <summary>
    /// The program's global values.
    /// </summary>
    public static class General
    {
        /// <summary>Folder of the running program, without a trailing separator.</summary>
        public static string gblstrExecutableDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>The user the formats and the saved report settings belong to.</summary>
        public static string gblstrUserID = Settings.Get("UserID");

        /// <summary>
        /// A character that never occurs in a layout's text (it is not allowed in XML), used to
        /// stand in for a quote while quotes are doubled or undoubled.
        /// </summary>
        public static char gblcharSeprator = '\u0001';
    }

    /// <summary>
    /// Runs the database's stored procedures (MariaDB). Parameters are passed by name, without '@'.
    /// </summary>
    public static class GlobalConnection
    {
        internal static string ConnectionString
        {
            get { return Settings.Get("ConnectionString"); }
        }

        private static MySqlCommand CreateCommand(MySqlConnection connection, string procedureName, string[] parameterNames, object[] values)
        {
            MySqlCommand command = new MySqlCommand(procedureName, connection);
            command.CommandType = CommandType.StoredProcedure;
            if (parameterNames != null)
            {
                for (int i = 0; i < parameterNames.Length; i++)
                {
                    command.Parameters.AddWithValue(parameterNames[i], values[i] ?? DBNull.Value);
                }
            }
            return command;
        }

        /// <summary>Runs the procedure and returns every result set it gives.</summary>
        public static DataSet GetDataSet(string procedureName)
        {
            return GetDataSet(procedureName, null, null);
        }

        /// <summary>Runs the procedure with the given parameters and returns every result set it gives.</summary>
        public static DataSet GetDataSet(string procedureName, string[] parameterNames, object[] values)
        {
            DataSet ds = new DataSet();
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = CreateCommand(connection, procedureName, parameterNames, values))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>Runs the procedure and returns its first result set, in a table of no DataSet.</summary>
        public static DataTable GetDataTable(string procedureName, string[] parameterNames, object[] values)
        {
            DataSet ds = GetDataSet(procedureName, parameterNames, values);
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            return dt;
        }

        /// <summary>
        /// Runs the procedure and returns the first value of its first row, or defaultValue when it
        /// returns no row (or NULL).
        /// </summary>
        public static object ExecuteSPReturn(string procedureName, string[] parameterNames, object[] values, object defaultValue = null)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = CreateCommand(connection, procedureName, parameterNames, values))
            {
                connection.Open();
                object result = command.ExecuteScalar();
                return result == null || result is DBNull ? defaultValue : result;
            }
        }
    }

    /// <summary>
    /// Shows the program's messages, looked up by message code.
    /// </summary>
    public static class GlobalError
    {
        /// <summary>Reports an exception: the code's message and the error's text, when ShowMessage is set.</summary>
        public static void ErrorHandling(string MsgCode, Exception ex, bool ShowMessage, string Message, string Source)
        {
            if (ShowMessage)
                ErrorClassControl.ErrorMessage.Show(ErrorClass.ErrorMessages.Get(MsgCode) + Environment.NewLine + Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Asks the code's question; true when the answer is Yes.</summary>
        public static bool ShowYesNoMsg(string MsgCode, string Caption)
        {
            return ErrorClassControl.ErrorMessage.Show(ErrorClass.ErrorMessages.Get(MsgCode), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>Shows the code's message followed by AddMessage.</summary>
        public static void Show(string MsgCode, string AddMessage, string Caption)
        {
            ErrorClassControl.ErrorMessage.Show((ErrorClass.ErrorMessages.Get(MsgCode) + " " + AddMessage).Trim(), Caption == "" ? "Message" : Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
