using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ExcelDataReader;

namespace PluginForms
{
    /// <summary>
    /// The Excel import of 016's and 022's FImportExcel: the first sheet's first row names the
    /// columns with the list's field names; each row after it is handed to a module's saveRow as its
    /// fields' texts. All rows are saved in one transaction, or none when a row can't be saved.
    /// </summary>
    public static class ExcelImport
    {
        /// <summary>
        /// Saves the rows of fileName through saveRow (which returns why a row can't be saved, or
        /// null); tells the user what stops it. True when every row was saved.
        /// </summary>
        public static bool Run(SqlConnection conn, string fileName, string[] fields, Func<SqlTransaction, Dictionary<string, string>, string> saveRow)
        {
            if (fileName.Length == 0 || !File.Exists(fileName))
            {
                MessageBox.Show("Excel файлаа сонгоно уу!");
                return false;
            }

            List<object[]> rows;
            try
            {
                rows = ReadSheet(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excel файлыг уншиж чадсангүй: " + ex.Message);
                return false;
            }
            if (rows.Count == 0)
            {
                MessageBox.Show("Excel файлын эхний хуудас хоосон байна!");
                return false;
            }

            // The header row gives each field's column.
            Dictionary<string, int> column = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < rows[0].Length; i++)
            {
                string name = CellText(rows[0], i);
                if (name.Length > 0 && !column.ContainsKey(name))
                {
                    column[name] = i;
                }
            }
            foreach (string field in fields)
            {
                if (!column.ContainsKey(field))
                {
                    MessageBox.Show("Excel файлын эхний мөрөнд " + field + " багана алга байна!");
                    return false;
                }
            }

            SqlTransaction tran = conn.BeginTransaction();
            for (int r = 1; r < rows.Count; r++)
            {
                Dictionary<string, string> row = fields.ToDictionary(f => f, f => CellText(rows[r], column[f]));
                if (row.Values.All(v => v.Length == 0))
                {
                    continue;
                }

                // Excel numbers the rows from 1, the header included.
                string error = saveRow(tran, row);
                if (error != null)
                {
                    tran.Rollback();
                    MessageBox.Show((r + 1).ToString() + "-р мөр: " + error + "\nЮу ч хадгалагдсангүй!");
                    return false;
                }
            }
            tran.Commit();
            return true;
        }

        /// <summary>The first sheet's rows, each as its cells' values; the first row is the header.</summary>
        private static List<object[]> ReadSheet(string fileName)
        {
            List<object[]> rows = new List<object[]>();
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = reader.GetValue(i);
                    }
                    rows.Add(values);
                }
            }
            return rows;
        }

        private static string CellText(object[] row, int index)
        {
            if (index >= row.Length || row[index] == null || row[index] is DBNull)
            {
                return "";
            }
            if (row[index] is double)
            {
                return ((double)row[index]).ToString(CultureInfo.CurrentCulture);
            }
            return Convert.ToString(row[index], CultureInfo.CurrentCulture).Trim();
        }
    }
}
