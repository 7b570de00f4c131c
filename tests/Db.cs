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

        /// <summary>Runs sql with values as @p0, @p1 ... (null as NULL) and returns the first value.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (SqlConnection connection = Open())
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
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
