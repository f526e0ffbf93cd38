/*
 * Prepares the application's MariaDB database from the setup pages. It tests a server connection,
 * checks for or creates the schema, runs the SQL scripts embedded in the assembly, and reads or
 * stores the database version. Server-level calls take a connection string without a database,
 * while script and version calls take one that names it, so CreateDatabase has to succeed before
 * RunScripts can work on a new database. Each call opens its own connection and disposes it before
 * returning. Most methods log any exception and return false, -1 or "", but CheckDatabaseExists
 * lets its exceptions reach the caller.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using DataLayer;
using MySqlConnector;

namespace AccessLogic.appCode.Common.Setup
{
    /// <summary>
    /// Creates, fills and updates the application's database (the portal's FormDatabase). Connection strings are the
    /// ones the setup pages build: a server connection (no Initial Catalog) and a database connection.
    /// The scripts ship inside this assembly (004_Localization/Scripts): 0 tables, 1 data, 2 the language's country
    /// data, 3 update.
    /// </summary>
    public static partial class UtilsDatabase
    {
        /// <summary>
        /// Returns true only when a connection actually opens. A malformed string, an unreachable
        /// server or rejected credentials all throw inside the try, so they are logged and give
        /// false.
        /// </summary>
        public static bool TestSqlConnection(string serverConnection)
        {
            try
            {
                using (MySqlConnection connection = DataLayerAccess.CreateConnection(serverConnection))
                {
                    connection.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("TestSqlConnection: ", ex);
                return false;
            }
        }

        /// <summary>
        /// Has no try, so a failed connection or query throws to the caller instead of reading as
        /// "does not exist".
        /// </summary>
        public static bool CheckDatabaseExists(string serverConnection, string databaseName)
        {
            using (MySqlConnection connection = DataLayerAccess.CreateConnection(serverConnection))
            using (MySqlCommand command = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", connection))
            {
                command.Parameters.AddWithValue("@name", databaseName);
                connection.Open();
                // ExecuteScalar returns COUNT(*) as a long, and Convert.ToInt32 turns it into an
                // int for the comparison with zero.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <returns>0 when created, -1 on error.</returns>
        public static int CreateDatabase(string serverConnection, string databaseName)
        {
            try
            {
                using (MySqlConnection connection = DataLayerAccess.CreateConnection(serverConnection))
                using (MySqlCommand command = new MySqlCommand("CREATE DATABASE `" + databaseName.Replace("`", "``") + "` CHARACTER SET utf8mb4", connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("CreateDatabase: ", ex);
                return -1;
            }
        }

        /// <summary>
        /// Runs a script on the database: 0 tables, 1 data, 2 the country data of the language (PT, AO, MZ, EN ...;
        /// EN when there is none for it), 3 update (the tables script again, every table being "IF NOT EXISTS", then
        /// the update script).
        /// </summary>
        /// <returns>0 when done, -1 on error.</returns>
        public static int RunScripts(string dbConnection, int type, string rootPath, string language, string databaseName)
        {
            try
            {
                // A type outside 0 to 3 returns -1 without writing to the log.
                switch (type)
                {
                    case 0:
                        RunScript(dbConnection, "0_Tables.sql");
                        break;
                    case 1:
                        RunScript(dbConnection, "1_Data.sql");
                        break;
                    case 2:
                        // For example, language "ao" gives "2_CountryData_AO.sql", and a null
                        // language gives "2_CountryData_.sql".
                        string name = "2_CountryData_" + (language ?? "").ToUpperInvariant() + ".sql";
                        // ReadScript only checks here that the language's resource exists; when it
                        // does not, the English script is used. If the English script is missing
                        // too, RunScript throws, and the catch returns -1.
                        RunScript(dbConnection, ReadScript(name) != null ? name : "2_CountryData_EN.sql");
                        break;
                    case 3:
                        // The tables script runs first so that any table the update script relies
                        // on already exists. If it throws, the update script does not run.
                        RunScript(dbConnection, "0_Tables.sql");
                        RunScript(dbConnection, "3_Update.sql");
                        break;
                    default:
                        return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("RunScripts " + type + " on " + databaseName + ": ", ex);
                return -1;
            }
        }

        /// <returns>The version the database was last brought to; "" when unknown.</returns>
        public static string GetDatabaseVersion(string dbConnection)
        {
            try
            {
                System.Data.DataTable dt = DataLayerAccess.ExecuteQueryOn(dbConnection, "SELECT version FROM DatabaseVersion WHERE idDatabaseVersion = 1");
                // Gives "" when there is no row 1 (and an absent table throws, which also gives
                // ""); a NULL version turns into "" through ToString.
                return dt.Rows.Count > 0 ? dt.Rows[0]["version"].ToString() : "";
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("GetDatabaseVersion: ", ex);
                return "";
            }
        }

        /// <returns>0 when stored, -1 on error.</returns>
        public static int UpdateDatabaseVersion(string dbConnection, string version)
        {
            try
            {
                using (MySqlConnection connection = DataLayerAccess.CreateConnection(dbConnection))
                using (MySqlCommand command = new MySqlCommand("REPLACE INTO DatabaseVersion (idDatabaseVersion, version) VALUES (1, @version)", connection))
                {
                    command.Parameters.AddWithValue("@version", version);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("UpdateDatabaseVersion: ", ex);
                return -1;
            }
        }

        /// <returns>The number of cloud clients in the central database, -1 when it cannot be read.</returns>
        public static int GetCloudClients(string dbConnection)
        {
            try
            {
                // Counts the accounts by loading every accountId, so an empty table gives 0, which
                // is different from the -1 returned on error.
                return DataLayerAccess.ExecuteQueryOn(dbConnection, "SELECT accountId FROM CloudClients").Rows.Count;
            }
            catch (Exception ex)
            {
                AccessUtils.AccessUtils.Log.Error("GetCloudClients: ", ex);
                return -1;
            }
        }

        /// <summary>
        /// Reads the named resource, drops the comment lines and sends what remains to the server
        /// as a single command; it throws when the resource is absent.
        /// </summary>
        private static void RunScript(string dbConnection, string name)
        {
            string script = ReadScript(name);
            if (script == null)
                throw new FileNotFoundException("The script " + name + " is not in the assembly.");

            StringBuilder statement = new StringBuilder();
            // Splitting on \n and trimming a trailing \r makes files with CRLF and LF line endings
            // give the same text. Only lines whose first non-blank characters are "--" are
            // dropped; "--" after code on the same line stays.
            foreach (string line in script.Split('\n'))
            {
                if (!line.TrimStart().StartsWith("--"))
                    statement.AppendLine(line.TrimEnd('\r'));
            }
            // A script made only of comments or blank lines sends nothing.
            if (statement.ToString().Trim() == "")
                return;

            using (MySqlConnection connection = DataLayerAccess.CreateConnection(dbConnection))
            using (MySqlCommand command = new MySqlCommand(statement.ToString(), connection))
            {
                // The timeout covers the entire script, because it runs as a single command.
                command.CommandTimeout = 300;
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static string ReadScript(string name)
        {
            // Looks up the resource "Scripts." + name in the assembly that holds this code. A null
            // stream gives null, which the language fallback in RunScripts and the check in
            // RunScript both depend on.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Scripts." + name))
            {
                if (stream == null)
                    return null;
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
