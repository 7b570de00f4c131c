using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using PluginInterface;
using ExcelDataReader;

namespace UtasColor
{
    /// <summary>
    /// Imports yarn colours from the first sheet of an Excel file. Its first row names the columns
    /// with the list's field names; each row after it becomes one colour with its price dated the
    /// import day. All rows are saved in one transaction, or none when a row can't be saved.
    /// </summary>
    public partial class FImportExcel : FormPlugin
    {
        public FImportExcel()
        {
            InitializeComponent();
        }

        private static readonly string[] Fields = { "ColorCode", "ColorName", "ColorNameEng", "UtasGroupName", "Desc", "Price" };

        private void btChooseFile_Click(object sender, EventArgs e)
        {
            if (ofdExcel.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = ofdExcel.FileName;
            }
        }

        /// <summary>The first sheet's rows, each as its cells' values; the first row is the header.</summary>
        private List<object[]> ReadSheet(string fileName)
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

        private void btDone_Click(object sender, EventArgs e)
        {
            if (tbFileName.Text.Trim().Length == 0 || !File.Exists(tbFileName.Text.Trim()))
            {
                MessageBox.Show("Excel файлаа сонгоно уу!");
                return;
            }

            List<object[]> rows;
            try
            {
                rows = ReadSheet(tbFileName.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Excel файлыг уншиж чадсангүй: " + ex.Message);
                return;
            }
            if (rows.Count == 0)
            {
                MessageBox.Show("Excel файлын эхний хуудас хоосон байна!");
                return;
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
            foreach (string field in Fields)
            {
                if (!column.ContainsKey(field))
                {
                    MessageBox.Show("Excel файлын эхний мөрөнд " + field + " багана алга байна!");
                    return;
                }
            }

            DateTime today = GetServerDate().Date;
            SqlTransaction tran = Conn.BeginTransaction();
            for (int r = 1; r < rows.Count; r++)
            {
                string sCode = CellText(rows[r], column["ColorCode"]);
                string sName = CellText(rows[r], column["ColorName"]);
                string sNameEng = CellText(rows[r], column["ColorNameEng"]);
                string sGroup = CellText(rows[r], column["UtasGroupName"]);
                string sDesc = CellText(rows[r], column["Desc"]);
                string sPrice = CellText(rows[r], column["Price"]);
                if (sCode.Length == 0 && sName.Length == 0 && sNameEng.Length == 0 && sGroup.Length == 0 && sDesc.Length == 0 && sPrice.Length == 0)
                {
                    continue;
                }

                // Excel numbers the rows from 1, the header included.
                string error = SaveRow(tran, sCode, sName, sNameEng, sGroup, sDesc, sPrice, today);
                if (error != null)
                {
                    tran.Rollback();
                    MessageBox.Show((r + 1).ToString() + "-р мөр: " + error + "\nЮу ч хадгалагдсангүй!");
                    return;
                }
            }
            tran.Commit();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>Saves one colour and its price; returns why it can't, or null.</summary>
        private string SaveRow(SqlTransaction tran, string sCode, string sName, string sNameEng, string sGroup, string sDesc, string sPrice, DateTime today)
        {
            if (sCode.Length == 0)
            {
                return "өнгөний код хоосон байна!";
            }
            if (sPrice.Length > 0 && !MiniFunc.isFloat(sPrice))
            {
                return "өртөг \"" + sPrice + "\" тоо биш байна!";
            }

            // A colour may have no group, as in the colour's own dialog.
            object groupID = DBNull.Value;
            if (sGroup.Length > 0)
            {
                SqlCommand cmdGroup = new SqlCommand("SELECT UtasGroupID FROM tUtasGroup WHERE UtasGroupName=@UtasGroupName", Conn, tran);
                cmdGroup.Parameters.Add("@UtasGroupName", SqlDbType.NVarChar, 200).Value = sGroup;
                groupID = cmdGroup.ExecuteScalar();
                if (groupID == null || groupID is DBNull)
                {
                    return "утасны бүлэг \"" + sGroup + "\" олдсонгүй!";
                }
            }

            SqlCommand cmd = new SqlCommand("INSERT INTO tUtasColor (ColorCode, ColorName, ColorNameEng, UtasGroupID, [Desc], group_num_of, is_active) VALUES (@ColorCode, @ColorName, @ColorNameEng, @UtasGroupID, @Desc, NULL, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", Conn, tran);
            cmd.Parameters.Add("@ColorCode", SqlDbType.NVarChar, 20).Value = sCode;
            cmd.Parameters.Add("@ColorName", SqlDbType.NVarChar, 100).Value = sName;
            cmd.Parameters.Add("@ColorNameEng", SqlDbType.NVarChar, 100).Value = sNameEng;
            cmd.Parameters.Add("@UtasGroupID", SqlDbType.Int).Value = groupID;
            cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = sDesc;
            int iUtasColorID;
            try
            {
                iUtasColorID = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                if (ex.Number == 2627 || ex.Number == 2601)
                {
                    return "\"" + sCode + "\" кодтой өнгө бүртгэлтэй байна!";
                }
                return ex.Message;
            }

            if (sPrice.Length > 0)
            {
                SqlCommand cmdPrice = new SqlCommand("INSERT INTO tUtasPrice (UtasColorID, SystemDate, Price, [Date], part_id, [Desc]) VALUES (@UtasColorID, NULL, @Price, @Date, NULL, NULL)", Conn, tran);
                cmdPrice.Parameters.Add("@UtasColorID", SqlDbType.Int).Value = iUtasColorID;
                cmdPrice.Parameters.Add("@Price", SqlDbType.Decimal).Value = decimal.Parse(sPrice, NumberStyles.Float, CultureInfo.CurrentCulture);
                cmdPrice.Parameters.Add("@Date", SqlDbType.DateTime).Value = today;
                cmdPrice.ExecuteNonQuery();
            }
            return null;
        }
    }
}
