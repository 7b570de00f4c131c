using System;
using System.Data.SqlClient;

namespace BeldeFen.Tests
{
    /// <summary>Connections to the SQL Server stand-in that test.sh starts (scripts/servers.sh).</summary>
    public static class Db
    {
        public static string ConnectionString
        {
            get
            {
                return "Server=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "1433") +
                    ";Initial Catalog=" + (Environment.GetEnvironmentVariable("SQLSTANDIN_DB") ?? "BeldeFen") + ";User ID=sa;Password=x;";
            }
        }

        public static SqlConnection Open()
        {
            SqlConnection connection = new SqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        public static object Scalar(string sql)
        {
            using (SqlConnection connection = Open())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>A name no other test run has used.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
