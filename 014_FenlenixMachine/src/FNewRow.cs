using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace FenlenixMachine
{
    public partial class FNewRow : FormPlugin
    {
        DataSet ds = new DataSet();
        /// <summary>
        /// Set when the group module reports that it changed the groups; PMain then reloads its
        /// group lookup, whatever this dialog's result.
        /// </summary>
        public bool IsGroupChanged = false;

        public FNewRow()
        {
            InitializeComponent();
        }

        private void FNewRow_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "SELECT * FROM tFenlenixMachineGroup ORDER BY GroupName", "smg");
            lueSMG.Properties.DataSource = ds.Tables["smg"];
        }

        private void btChooseSMG_Click(object sender, EventArgs e)
        {
            object[] parameters = new object[1];
            parameters[0] = -1;
            if (lueSMG.Text.Trim().Length > 0) parameters[0] = lueSMG.EditValue;

            this.TopMost = false;
            object[] pResult = ShowModule("FenlenixMachineGroup", parameters).resultList;
            // [0] == 1: a group was chosen, its id in [1]; [2] == 1: the groups were changed.
            if (pResult.Length > 0)
            {
                if ((int)pResult[2] == 1)
                {
                    DBRes.Fill(ds, "SELECT * FROM tFenlenixMachineGroup ORDER BY GroupName", "smg");
                    lueSMG.Properties.DataSource = ds.Tables["smg"];
                    IsGroupChanged = true;
                }
                if ((int)pResult[0] == 1)
                {
                    lueSMG.EditValue = pResult[1];
                }
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            if (tbMachineName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Машины нэрийг оруулаагүй байна!");
                return;
            }

            SqlCommand comm = new SqlCommand("INSERT INTO tFenlenixMachine (MachineName, SMGID, [Desc]) VALUES (@Name, @SMGID, @Desc)", Conn);
            comm.Parameters.Add("@Name", SqlDbType.NVarChar, 100).Value = tbMachineName.Text.Trim();
            if (lueSMG.Text.Trim().Length > 0)
                comm.Parameters.Add("@SMGID", SqlDbType.Int).Value = lueSMG.EditValue;
            else
                comm.Parameters.Add("@SMGID", SqlDbType.Int).Value = DBNull.Value;
            comm.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = tbDesc.Text.Trim();
            try
            {
                comm.ExecuteNonQuery();
            }
            catch (SqlException sqlE)
            {
                if (sqlE.Data["HelpLink.EvtID"] != null &&
                    sqlE.Data["HelpLink.EvtID"].ToString() == "2627")
                {
                    MessageBox.Show("Та давхардсан машины нэр оруулсан байна!");
                }
                else
                {
                    SetOrShowErrMsg("tFenlenixMachine insert error: " + sqlE.Message);
                }
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
