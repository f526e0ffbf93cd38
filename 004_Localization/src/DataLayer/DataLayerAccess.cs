using System;
using System.Data;
using System.IO;
using AccessUtils;
using MySqlConnector;

namespace DataLayer
{
    /// <summary>
    /// The application's database: the settings of AppDatabase.txt (written by the portal's FormDatabase and by the
    /// configurator) and the connection to MariaDB with the stored connection string.
    /// </summary>
    public partial class DataLayerAccess
    {
        public const string AppDatabaseFileName = "AppDatabase.txt";

        public bool UseSQLLite { get; set; }
        public string SqlConnectionString { get; set; }
        public bool UseCloud { get; set; }
        public string PathToExe { get; set; }
        /// <summary>Language of AppDatabase.txt: PT, AO, MZ, EN, FR or ES.</summary>
        public string Language { get; set; }
        public bool HasAppDatabase { get; private set; }
        /// <summary>Root url of the portal, ending with "/".</summary>
        public string PortalUrl { get; set; }

        /// <summary>Connection string of the central database that holds CloudClients (the one AppDatabase.txt names).</summary>
        internal string CloudConnectionString { get; private set; }

        /// <summary>
        /// Reads AppDatabase.txt from the application folder. With UseCloud and an account id, the connection string
        /// becomes that account's (CloudClients), or "" when there is no such account.
        /// </summary>
        public DataLayerAccess(string accountId, bool isService)
        {
            this.SqlConnectionString = "";
            this.Language = "PT";
            this.PortalUrl = "";

            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDatabaseFileName);
                if (!File.Exists(path))
                {
                    AccessUtils.AccessUtils.Log.Debug("no " + path);
                    return;
                }

                string[] split = Globals.Decode(File.ReadAllText(path), AppDomain.CurrentDomain.BaseDirectory).Split('|');
                this.UseSQLLite = split.Length >= 1 ? Convert.ToBoolean(split[0]) : false;
                this.SqlConnectionString = split.Length >= 2 ? split[1] : "";
                this.UseCloud = split.Length >= 3 ? Convert.ToBoolean(split[2]) : false;
                this.PathToExe = split.Length >= 4 ? split[3] : "";
                this.Language = split.Length >= 5 ? split[4] : "PT";
                this.HasAppDatabase = this.SqlConnectionString != "";

                if (this.UseCloud && !string.IsNullOrEmpty(accountId))
                {
                    this.CloudConnectionString = this.SqlConnectionString;
                    DataTable dt = ExecuteQueryOn(this.CloudConnectionString, "SELECT connection FROM CloudClients WHERE accountId = @p0", accountId.Trim());
                    this.SqlConnectionString = dt.Rows.Count > 0 ? dt.Rows[0]["connection"].ToString() : "";
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("DataLayerAccess: ", ex);
            }
        }

        /// <summary>
        /// A MariaDB connection (not open) for a stored connection string. The SQL Server style keys the setup pages
        /// write (Data Source, Initial Catalog, User ID, Password) are MySqlConnector's too; GUID columns stay strings.
        /// </summary>
        public static MySqlConnection CreateConnection(string connectionString)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(connectionString);
            builder.GuidFormat = MySqlGuidFormat.None;
            builder.AllowUserVariables = true;
            return new MySqlConnection(builder.ConnectionString);
        }

        /// <summary>A connection (not open) to the application's database.</summary>
        public MySqlConnection GetConnection()
        {
            return CreateConnection(this.SqlConnectionString);
        }

        /// <summary>Runs a query; values bind to @p0, @p1 ... (a MySqlParameter is added as it is).</summary>
        public DataTable ExecuteQuery(string sql, params object[] values)
        {
            return ExecuteQueryOn(this.SqlConnectionString, sql, values);
        }

        /// <summary>Runs a statement; returns the rows affected.</summary>
        public int ExecuteNonQuery(string sql, params object[] values)
        {
            using (MySqlConnection connection = GetConnection())
            using (MySqlCommand command = CreateCommand(connection, sql, values))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>Runs a query; returns the first column of the first row (null when there is no row).</summary>
        public object ExecuteScalar(string sql, params object[] values)
        {
            using (MySqlConnection connection = GetConnection())
            using (MySqlCommand command = CreateCommand(connection, sql, values))
            {
                connection.Open();
                object result = command.ExecuteScalar();
                return result == DBNull.Value ? null : result;
            }
        }

        internal static DataTable ExecuteQueryOn(string connectionString, string sql, params object[] values)
        {
            using (MySqlConnection connection = CreateConnection(connectionString))
            using (MySqlCommand command = CreateCommand(connection, sql, values))
            {
                DataTable dt = new DataTable();
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }

        private static MySqlCommand CreateCommand(MySqlConnection connection, string sql, object[] values)
        {
            MySqlCommand command = new MySqlCommand(sql, connection);
            for (int i = 0; values != null && i < values.Length; i++)
            {
                if (values[i] is MySqlParameter)
                    command.Parameters.Add((MySqlParameter)values[i]);
                else
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
