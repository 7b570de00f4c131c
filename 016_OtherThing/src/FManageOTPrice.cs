using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

using PluginInterface;

namespace OtherThing
{
    /// <summary>
    /// Adds or edits one price of a material. A new price goes to iOtherThingID, or, for a
    /// material not saved yet, is tagged with SystemDate. DialogResult is OK only after a save.
    /// </summary>
    public partial class FManageOTPrice : PluginInterface.FormPlugin
    {
        public FManageOTPrice()
        {
            InitializeComponent();
        }

        /// <summary>The price to edit; -1 adds a new one.</summary>
        public int iOTPriceID = -1;
        /// <summary>The saved material a new price belongs to; -1 when it is not saved yet.</summary>
        public int iOtherThingID = -1;
        /// <summary>The tag of a new price of a material not saved yet.</summary>
        public DateTime SystemDate;

        private DataSet ds = new DataSet();

        private void FManageOTPrice_Load(object sender, EventArgs e)
        {
            if (iOTPriceID > -1)
            {
                DBRes.AddParam(new SqlParameter("@OTPriceID", SqlDbType.Int)).Value = iOTPriceID;
                DBRes.Fill(ds, "SELECT * FROM tOTPrice WHERE OTPriceID=@OTPriceID", "price");
                DataRow row = ds.Tables["price"].Rows[0];
                tbPrice.Text = Convert.ToDecimal(row["Price"]).ToString(CultureInfo.CurrentCulture);
                deDate.DateTime = Convert.ToDateTime(row["Date"]);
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
                tbDesc.Properties.ReadOnly = true;
                btDone.Enabled = false;
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            if (!MiniFunc.isFloat(tbPrice.Text.Trim()))
            {
                MessageBox.Show("Үнийг тоогоор оруулна уу!");
                return;
            }

            SqlCommand cmd;
            if (iOTPriceID > -1)
            {
                cmd = new SqlCommand("UPDATE tOTPrice SET Price=@Price, [Date]=@Date, [Desc]=@Desc WHERE OTPriceID=@OTPriceID", Conn);
                cmd.Parameters.Add("@OTPriceID", SqlDbType.Int).Value = iOTPriceID;
            }
            else
            {
                // A material not saved yet has no id: the price keeps SystemDate until the
                // material's insert moves it onto the new id.
                cmd = new SqlCommand("INSERT INTO tOTPrice (OtherThingID, Price, [Date], [Desc], SystemDate) VALUES (@OtherThingID, @Price, @Date, @Desc, @SystemDate)", Conn);
                if (iOtherThingID > -1)
                {
                    cmd.Parameters.Add("@OtherThingID", SqlDbType.Int).Value = iOtherThingID;
                    cmd.Parameters.Add("@SystemDate", SqlDbType.DateTime).Value = DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add("@OtherThingID", SqlDbType.Int).Value = DBNull.Value;
                    cmd.Parameters.Add("@SystemDate", SqlDbType.DateTime).Value = SystemDate;
                }
            }
            cmd.Parameters.Add("@Price", SqlDbType.Decimal).Value = decimal.Parse(tbPrice.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture);
            cmd.Parameters.Add("@Date", SqlDbType.DateTime).Value = deDate.DateTime.Date;
            cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = tbDesc.Text.Trim();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg("tOTPrice save error: " + ex.Message);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
