using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

using PluginInterface;

using PluginForms;

namespace OtherThing
{
    /// <summary>
    /// Imports materials from the first sheet of an Excel file. Its first row names the columns
    /// with the list's field names; each row after it becomes one material with its price dated
    /// the import day. All rows are saved in one transaction, or none when a row can't be saved.
    /// </summary>
    public partial class FImportExcel : PluginInterface.FormPlugin
    {
        public FImportExcel()
        {
            InitializeComponent();
        }

        private static readonly string[] Fields = { "OtherThingName", "OtherThingCode", "UnitName", "Desc", "Price" };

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
            if (ExcelImport.Run(Conn, tbFileName.Text.Trim(), Fields, (tran, row) => SaveRow(tran, row["OtherThingName"], row["OtherThingCode"], row["UnitName"], row["Desc"], row["Price"], today)))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>Saves one material and its price; returns why it can't, or null.</summary>
        private string SaveRow(SqlTransaction tran, string sName, string sCode, string sUnit, string sDesc, string sPrice, DateTime today)
        {
            if (sName.Length == 0)
            {
                return "материалын нэр хоосон байна!";
            }
            if (sCode.Length == 0)
            {
                return "материалын код хоосон байна!";
            }
            if (sPrice.Length > 0 && !MiniFunc.isFloat(sPrice))
            {
                return "үнэ \"" + sPrice + "\" тоо биш байна!";
            }

            SqlCommand cmdUnit = new SqlCommand("SELECT UnitInfoID FROM tUnitInfo WHERE UnitName=@UnitName", Conn, tran);
            cmdUnit.Parameters.Add("@UnitName", SqlDbType.NVarChar, 50).Value = sUnit;
            object unitID = cmdUnit.ExecuteScalar();
            if (unitID == null || unitID is DBNull)
            {
                return "хэмжих нэгж \"" + sUnit + "\" олдсонгүй!";
            }

            SqlCommand cmd = new SqlCommand("INSERT INTO tOtherThing (OtherThingName, OtherThingCode, UnitInfoID, [Desc], group_num_of, is_active) VALUES (@OtherThingName, @OtherThingCode, @UnitInfoID, @Desc, NULL, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", Conn, tran);
            cmd.Parameters.Add("@OtherThingName", SqlDbType.NVarChar, 100).Value = ConvertAsciiToUnicode(sName);
            cmd.Parameters.Add("@OtherThingCode", SqlDbType.NVarChar, 50).Value = ConvertAsciiToUnicode(sCode);
            cmd.Parameters.Add("@UnitInfoID", SqlDbType.Int).Value = unitID;
            cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(sDesc);
            int iOtherThingID;
            try
            {
                iOtherThingID = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (SqlException ex)
            {
                if (ex.Number == 2627 || ex.Number == 2601)
                {
                    return "\"" + sCode + "\" кодтой материал бүртгэлтэй байна!";
                }
                return ex.Message;
            }

            if (sPrice.Length > 0)
            {
                SqlCommand cmdPrice = new SqlCommand("INSERT INTO tOTPrice (OtherThingID, Price, [Date], [Desc], SystemDate) VALUES (@OtherThingID, @Price, @Date, NULL, NULL)", Conn, tran);
                cmdPrice.Parameters.Add("@OtherThingID", SqlDbType.Int).Value = iOtherThingID;
                cmdPrice.Parameters.Add("@Price", SqlDbType.Decimal).Value = decimal.Parse(sPrice, NumberStyles.Float, CultureInfo.CurrentCulture);
                cmdPrice.Parameters.Add("@Date", SqlDbType.DateTime).Value = today;
                cmdPrice.ExecuteNonQuery();
            }
            return null;
        }
    }
}
