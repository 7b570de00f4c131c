using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace LanroRen
{
    /// <summary>
    /// Adds one of the staff to a workshop (tUserTseh, the workshops of tTseh). OK when the link
    /// was saved.
    /// </summary>
    public partial class FUserTseh : FormPlugin
    {
        private DataSet ds = new DataSet();

        public FUserTseh()
        {
            InitializeComponent();
        }

        private void FUserTseh_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, FUser.StaffSql, "staff", CommandType.Text, false, Conn);
            lkUser.Properties.DataSource = ds.Tables["staff"];
            DBRes.Fill(ds, "SELECT TsehID, TsehName FROM tTseh ORDER BY TsehName", "tseh", CommandType.Text, false, Conn);
            lkTseh.Properties.DataSource = ds.Tables["tseh"];
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (lkUser.EditValue == null || lkTseh.EditValue == null)
            {
                MessageBox.Show(@"Выберите пользователя и цех");
                return;
            }
            var cmd = new SqlCommand("INSERT INTO tUserTseh (UserID, TsehID) VALUES (@UserID, @TsehID)", Conn);
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = lkUser.EditValue;
            cmd.Parameters.Add("@TsehID", SqlDbType.Int).Value = lkTseh.EditValue;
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
