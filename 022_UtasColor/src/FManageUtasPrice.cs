using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using PluginInterface;

namespace UtasColor
{
    /// <summary>
    /// Adds or edits one price of a yarn colour, with the part it is for. A new price goes to
    /// iUtasColorID, or, for a colour not saved yet, is tagged with SystemDate. DialogResult is OK
    /// only after a save.
    /// </summary>
    public partial class FManageUtasPrice : FormPlugin
    {
        /// <summary>The price to edit; -1 adds a new one.</summary>
        public int iUtasPriceID = -1;
        /// <summary>The saved colour a new price belongs to; -1 when it is not saved yet.</summary>
        public int iUtasColorID = -1;
        /// <summary>The tag of a new price of a colour not saved yet.</summary>
        public DateTime SystemDate;

        private DataSet ds = new DataSet();
        private string tPart = "part";

        public FManageUtasPrice()
        {
            InitializeComponent();
        }

        private void FManageUtasPrice_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "SELECT id, name FROM tUtasColorPart ORDER BY name", tPart);
            luePart.Properties.DataSource = ds.Tables[tPart];

            if (iUtasPriceID > -1)
            {
                DBRes.AddParam(new SqlParameter("@UtasPriceID", SqlDbType.Int)).Value = iUtasPriceID;
                DBRes.Fill(ds, "SELECT * FROM tUtasPrice WHERE UtasPriceID=@UtasPriceID", "price");
                DataRow row = ds.Tables["price"].Rows[0];
                tbPrice.Text = Convert.ToDecimal(row["Price"]).ToString(CultureInfo.CurrentCulture);
                deDate.DateTime = Convert.ToDateTime(row["Date"]);
                luePart.EditValue = row["part_id"];
                tbDesc.Text = row["Desc"].ToString();
            }
            else
            {
                deDate.DateTime = GetServerDate().Date;
            }

            if (!isEditable)
            {
                tbPrice.Properties.ReadOnly = true;
                deDate.Properties.ReadOnly = true;
                luePart.Enabled = false;
                tbDesc.Properties.ReadOnly = true;
                btDone.Enabled = false;
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            if (!MiniFunc.isFloat(tbPrice.Text.Trim()))
            {
                MessageBox.Show("Өртгийг тоогоор оруулна уу!");
                return;
            }

            SqlCommand cmd;
            if (iUtasPriceID > -1)
            {
                cmd = new SqlCommand("UPDATE tUtasPrice SET Price=@Price, [Date]=@Date, part_id=@part_id, [Desc]=@Desc WHERE UtasPriceID=@UtasPriceID", Conn);
                cmd.Parameters.Add("@UtasPriceID", SqlDbType.Int).Value = iUtasPriceID;
            }
            else
            {
                // A colour not saved yet has no id: the price keeps SystemDate until the colour's
                // insert moves it onto the new id.
                cmd = new SqlCommand("INSERT INTO tUtasPrice (UtasColorID, SystemDate, Price, [Date], part_id, [Desc]) VALUES (@UtasColorID, @SystemDate, @Price, @Date, @part_id, @Desc)", Conn);
                if (iUtasColorID > -1)
                {
                    cmd.Parameters.Add("@UtasColorID", SqlDbType.Int).Value = iUtasColorID;
                    cmd.Parameters.Add("@SystemDate", SqlDbType.DateTime).Value = DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add("@UtasColorID", SqlDbType.Int).Value = DBNull.Value;
                    cmd.Parameters.Add("@SystemDate", SqlDbType.DateTime).Value = SystemDate;
                }
            }
            cmd.Parameters.Add("@Price", SqlDbType.Decimal).Value = decimal.Parse(tbPrice.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture);
            cmd.Parameters.Add("@Date", SqlDbType.DateTime).Value = deDate.DateTime.Date;
            cmd.Parameters.Add("@part_id", SqlDbType.Int).Value = NULL.Contains(luePart.EditValue) ? DBNull.Value : luePart.EditValue;
            cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = tbDesc.Text.Trim();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg("tUtasPrice save error: " + ex.Message);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
