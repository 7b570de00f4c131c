using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using PluginInterface;
using PluginForms;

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

        private void btDone_Click(object sender, EventArgs e)
        {
            DateTime today = GetServerDate().Date;
            if (ExcelImport.Run(Conn, tbFileName.Text.Trim(), Fields, (tran, row) => SaveRow(tran, row["ColorCode"], row["ColorName"], row["ColorNameEng"], row["UtasGroupName"], row["Desc"], row["Price"], today)))
            {
                this.DialogResult = DialogResult.OK;
            }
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
