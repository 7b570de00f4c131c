/*
 * Adds a cost entry (cost and work minutes) for one cost factor and clothes size to tZDCost,
 * either for one chosen color group or for every row of tZagvarVarGroup. On load it reads the
 * server date and fills the size and group lookups into the shared DataSet ds. When iZDCostID is
 * above -1, it shows that tZDCost row's values and locks the size and group lookups. Saving
 * validates the inputs, inserts the rows, runs spUpdateCardUnelgee_ZDCostFactor in the same batch,
 * and closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;

 

namespace ZDCostFactor
{
    /// <summary>
    /// Хүчин зүйлс оруулж өгч байгаа хэсэг 
    /// </summary>
    public partial class FManageCost : PluginInterface.FormPlugin
    {
        private DateTime systemdate;
        DataSet ds = new DataSet();

        /// <summary>
        /// Both are -1 until the caller sets them; iZDCostFactorID goes into every inserted row and
        /// into the stored procedure call.
        /// </summary>
        public int iZDCostFactorID = -1;
        public int iZDCostID = -1;

        public FManageCost()
        {
            InitializeComponent();
        }


        private void btDone_Click(object sender, EventArgs e)
        {
            // Checks run in this order, and the first failure shows a message and returns before
            // any database work.
            if (!MiniFunc.isFloat(tbCost.Text.Trim()))
            {
                MessageBox.Show("Та өртгөө оруулаагүй эсвэл буруу оруулсан байна!");
                return;
            }

            if (!MiniFunc.isFloat(this.tbWorkMinute.Text.Trim()))
            {
                MessageBox.Show("Та хийх хугацаагаа оруулаагүй эсвэл буруу оруулсан байна!");
                return;
            }

            if (lueSize.Text == "")
            {
                MessageBox.Show("Та хэмжээгээ сонгоогүй байна!");
                return;
            }

            // A color group is required only when the checkbox is unchecked.
            if ( (!chbIsOne.Checked) && (lueZVG.Text.Trim().Length == 0))
            {
                MessageBox.Show("Та өнгөний хэв шинжийг сонгоогүй байна!");
                return;
            }

            SqlCommand cmd = new SqlCommand("", Conn);
            // When checked, INSERT ... SELECT writes one row per tZagvarVarGroup row; for example,
            // three group rows give three rows with the same size, cost and minutes.
            if(chbIsOne.Checked)
                cmd.CommandText = "INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, work_minute, [Date], UserID, color_group_id) "+
                    "SELECT @ZDCostFactorID, @ClothesSizeID, " +
                    "@Cost, @work_minute, @date, @UserID, g.id from tZagvarVarGroup g "+
                    " exec spUpdateCardUnelgee_ZDCostFactor @ZDCostFactorID";
            else
                cmd.CommandText = "INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, work_minute, [Date], UserID, color_group_id) "+
                    "SELECT @ZDCostFactorID, @ClothesSizeID, " +
                    "@Cost, @work_minute, @date, @UserID, @color_group_id" +
                    " exec spUpdateCardUnelgee_ZDCostFactor @ZDCostFactorID";
            cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = iZDCostFactorID;
            cmd.Parameters.Add("@ClothesSizeID", SqlDbType.Int).Value = lueSize.EditValue;
            // The trimmed text is sent as a string and SqlClient converts it to float when the
            // command runs; isFloat has already accepted it above.
            cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = tbCost.Text.Trim();
            cmd.Parameters.Add("@work_minute", SqlDbType.Float).Value = tbWorkMinute.Text.Trim();
            cmd.Parameters.Add("@date", SqlDbType.DateTime).Value = systemdate;
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
            // Added only when unchecked, because only the unchecked SQL uses @color_group_id.
            if (!chbIsOne.Checked)
                cmd.Parameters.Add("@color_group_id", SqlDbType.Int).Value = lueZVG.EditValue;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                // On a SqlException the dialog stays open and DialogResult is not set.
                SetOrShowErrMsg(err.Message);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void FNewWeight_Load(object sender, EventArgs e)
        {
            systemdate = GetServerDate();
            DBRes.Fill(ds, "SELECT * FROM tClothesSize ORDER BY [Size]", "size");
            lueSize.Properties.DataSource = ds.Tables["size"];
            DBRes.Fill(ds, "select * from tZagvarVarGroup", "tZagvarVarGroup");
            lueZVG.Properties.DataSource = ds.Tables["tZagvarVarGroup"];
            if (iZDCostID > -1)
            {
                DBRes.Fill(ds, "SELECT * FROM tZDCost WHERE ZDCostID=" + iZDCostID.ToString(), "entry");
                lueSize.EditValue = ds.Tables["entry"].Rows[0]["ClothesSizeID"];
                tbCost.Text = ds.Tables["entry"].Rows[0]["Cost"].ToString();
                this.tbWorkMinute.Text = ds.Tables["entry"].Rows[0]["work_minute"].ToString();
                this.lueZVG.EditValue = ds.Tables["entry"].Rows[0]["color_group_id"];
                this.lueSize.Properties.ReadOnly = true;
                this.lueZVG.Properties.ReadOnly = true;
                this.btChooseSize.Enabled = false;
                this.chbIsOne.Visible = false;
            }
            else
                this.chbIsOne.Checked = true;
        }

        private void btChooseSize_Click(object sender, System.EventArgs e)
        {
            // -1 is passed when no size is selected; otherwise the current size id is passed.
            object[] pars = new object[] { -1 };
            if (lueSize.Text.Trim().Length > 0)
                pars[0] = lueSize.EditValue;
            this.TopMost = false;
            // A result of 1 in res[2] reloads the size table, and a result of 1 in res[0] selects
            // the id in res[1].
            object[] res = ShowModule("Clothes Size", pars).resultList;
            if (res.Length > 0)
            {
                if (((int)res[2]) == 1)
                {
                    DBRes.Fill(ds, "SELECT * FROM tClothesSize ORDER BY [Size]", "size");
                    lueSize.Properties.DataSource = ds.Tables["size"];
                }
                if (((int)res[0]) == 1)
                {
                    this.lueSize.EditValue = res[1];
                }
            }
        }

        private void chbIsOne_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is unchecked and no group is chosen, the first group row's id is
            // preselected.
            if ((!chbIsOne.Checked) && (ds.Tables["tZagvarVarGroup"].Rows.Count > 0) && (lueZVG.Text.Trim().Length == 0))
                lueZVG.EditValue = ds.Tables["tZagvarVarGroup"].Rows[0]["id"];
            lueZVG.Visible = !chbIsOne.Checked;
        }
    }
}
