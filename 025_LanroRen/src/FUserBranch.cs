using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace LanroRen
{
    /// <summary>
    /// Adds one of the staff to a branch of the organisation (tUserBranch, the branches of
    /// tHostBranch). OK when the link was saved.
    /// </summary>
    public partial class FUserBranch : FormPlugin
    {
        private DataSet ds = new DataSet();

        public FUserBranch()
        {
            InitializeComponent();
        }

        private void FUserBranch_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, FUser.StaffSql, "staff", CommandType.Text, false, Conn);
            lkUser.Properties.DataSource = ds.Tables["staff"];
            DBRes.Fill(ds, "SELECT BranchID, BranchName FROM tHostBranch ORDER BY BranchName", "branch", CommandType.Text, false, Conn);
            lkBranch.Properties.DataSource = ds.Tables["branch"];
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (lkUser.EditValue == null || lkBranch.EditValue == null)
            {
                MessageBox.Show(@"Выберите пользователя и филиал");
                return;
            }
            var cmd = new SqlCommand("INSERT INTO tUserBranch (UserID, BranchID) VALUES (@UserID, @BranchID)", Conn);
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = lkUser.EditValue;
            cmd.Parameters.Add("@BranchID", SqlDbType.Int).Value = lkBranch.EditValue;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                if (ex.Number == 2627)
                {
                    MessageBox.Show(@"Список содержит указанный объект");
                }
                else
                {
                    SetOrShowErrMsg(@"Не удалось получить доступ к базе данных" + ex.Message);
                }
                return;
            }
            cmd.Dispose();
            DialogResult = DialogResult.OK;
        }
    }
}
