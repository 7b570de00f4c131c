using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace PluginInterface
{
    /// <summary>The shared database access: one connection, parameters queued with AddParam for the next Fill.</summary>
    public class DBRes
    {
        public SqlConnection conn;

        private readonly List<SqlParameter> pendingParams = new List<SqlParameter>();

        public SqlParameter AddParam(SqlParameter param)
        {
            pendingParams.Add(param);
            return param;
        }

        public bool Fill(DataSet ds, string cmdText, string tableName)
        {
            return Fill(ds, cmdText, tableName, CommandType.Text, false, conn, null);
        }

        public bool Fill(DataSet ds, string cmdText, string tableName, CommandType cmdType)
        {
            return Fill(ds, cmdText, tableName, cmdType, false, conn, null);
        }

        public bool Fill(DataSet ds, string cmdText, string tableName, CommandType cmdType, bool isMerge, SqlConnection connection)
        {
            return Fill(ds, cmdText, tableName, cmdType, isMerge, connection, null);
        }

        /// <summary>Runs cmdText and puts its rows into ds.Tables[tableName], replacing the old rows unless isMerge.</summary>
        public bool Fill(DataSet ds, string cmdText, string tableName, CommandType cmdType, bool isMerge, SqlConnection connection, SqlTransaction tran)
        {
            SqlParameter[] parameters = pendingParams.ToArray();
            pendingParams.Clear();
            try
            {
                using (SqlCommand cmd = new SqlCommand(cmdText, connection ?? conn, tran))
                {
                    cmd.CommandType = cmdType;
                    cmd.Parameters.AddRange(parameters);
                    // The rows are read to the end first: a grid bound to the table reacts to the new rows
                    // (and may query again on this connection) only once the reader is closed.
                    DataTable rows = new DataTable(tableName);
                    new SqlDataAdapter(cmd).Fill(rows);
                    if (!ds.Tables.Contains(tableName))
                    {
                        ds.Tables.Add(rows);
                    }
                    else if (isMerge)
                    {
                        ds.Tables[tableName].Load(rows.CreateDataReader());
                    }
                    else
                    {
                        DataTable table = ds.Tables[tableName];
                        table.Clear();
                        // The same name is refilled by queries of other shapes: columns that differ replace the table's.
                        if (rows.Columns.Cast<DataColumn>().Any(c => c.Ordinal >= table.Columns.Count || table.Columns[c.Ordinal].DataType != c.DataType
                            || !string.Equals(table.Columns[c.Ordinal].ColumnName, c.ColumnName, StringComparison.OrdinalIgnoreCase)))
                        {
                            table.Columns.Clear();
                        }
                        table.Merge(rows, false, MissingSchemaAction.Add);
                    }
                    cmd.Parameters.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                FormPlugin.SetOrShowErrMsg(ex.Message);
                return false;
            }
        }
    }
}
