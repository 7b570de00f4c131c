/*
 * Plugin form that lists tDamjlagaGroup rows in a grid and lets the user add, delete and edit them
 * directly in the database through Conn. RefreshGrid is the single reload path: it refills the
 * DataSet table named by tDamjlagaGroup and rebinds the grid. Deletes, dialog inserts and rejected
 * or failed edits end with a reload, so the grid matches the database. New rows go through the
 * modal FNewRow dialog, while deletes and in-grid edits run their own SQL here.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace DamjlagaGroup
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        public PMain()
        {
            InitializeComponent();
        }

        private void InitGrid()
        {
            RefreshGrid();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            InitGrid();
            // Permission flags are applied after the first load. Without edit rights the grid
            // becomes read-only and the add button is disabled.
            if (!isEditable)
            {
                gvDamjlagaGroup.OptionsBehavior.Editable = false;
                btNewRow.Enabled = false;
            }
            if (!isDeletable)
            {
                btDeleteRow.Enabled = false;
            }
        }


        private void btNewRow_Click(object sender, EventArgs e)
        {
            // The dialog shares this form's connection. The grid reloads only when the dialog
            // returns OK after a successful insert, and the dialog is disposed either way.
            FNewRow frm = new FNewRow();
            frm.Conn = Conn;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
            }
            frm.Dispose();
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection. With several selected rows, only the first
            // selected one is deleted.
            if (gvDamjlagaGroup.GetSelectedRows().Length == 0)
                return;
            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // The key is read from the bound row data rather than a visible column, since the grid
            // shows only GroupName and Desc.
            String sId = gvDamjlagaGroup.GetRowCellValue(gvDamjlagaGroup.GetSelectedRows()[0], "DamjlagaGroupID").ToString();
            String sSql = "DELETE FROM tDamjlagaGroup WHERE DamjlagaGroupID=@ID";
            SqlCommand sqlDelete = new SqlCommand(sSql, Conn);
            sqlDelete.Parameters.AddWithValue("@ID", sId);

            try
            {
                sqlDelete.ExecuteNonQuery();
            }
            catch (SqlException er)
            {
                // Event ID 547 gets its own message that the group is used elsewhere. Other SQL
                // errors go to the shared reporter, and the grid is left unchanged.
                if (er.Data["HelpLink.EvtID"] != null && er.Data["HelpLink.EvtID"].ToString() == "547")
                {
                    MessageBox.Show("Таны устгах гэж буй дамжлагын бүлэг системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!");
                }
                else
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg("tDamjlagaGroup delete error: " + er.Message);
                }
                return;
            }
            RefreshGrid();
        }

        private void gvAccountType_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // An emptied group name is not written, and the reload discards the edit and restores
            // the stored value.
            if (gvDamjlagaGroup.GetRowCellValue(e.RowHandle, "GroupName").ToString().Length == 0)
            {
                MessageBox.Show("Бүлгийн нэр хоосон байж болохгүй!");
                RefreshGrid();
                return;
            }

            String sSql = "UPDATE tDamjlagaGroup " +
                            "SET GroupName=@Name, [Desc]=@Desc " +
                            "WHERE DamjlagaGroupID=@ID";
            SqlCommand sqlUpdate = new SqlCommand(sSql, Conn);
            sqlUpdate.Parameters.Add("@Name", SqlDbType.NVarChar, 100).Value = gvDamjlagaGroup.GetRowCellValue(e.RowHandle, "GroupName");
            sqlUpdate.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = gvDamjlagaGroup.GetRowCellValue(e.RowHandle, "Desc");
            sqlUpdate.Parameters.AddWithValue("@ID", gvDamjlagaGroup.GetRowCellValue(e.RowHandle, "DamjlagaGroupID").ToString());

            try
            {
                // RecordsAffected of 0 means no row had this ID any more, so the grid is reloaded
                // to drop the stale row. After a successful update the grid is not reloaded, since
                // it already shows the new values.
                SqlDataReader rdrUpdate = sqlUpdate.ExecuteReader();
                if (rdrUpdate.RecordsAffected == 0)
                {
                    MessageBox.Show("Таны засварлаж буй бүлгийг системийн өөр хэсэгт устгасан байна!\nОдоо систем жагсаалтаас энэ мөрийг хасна!");
                    rdrUpdate.Close();
                    RefreshGrid();
                }
                rdrUpdate.Close();
            }
            catch (SqlException er)
            {
                // After any SQL failure, including event ID 2627, the reload below throws away the
                // edit so the grid matches the database again.
                if (er.Data["HelpLink.EvtID"] != null && er.Data["HelpLink.EvtID"].ToString() == "2627")
                {
                    MessageBox.Show("Та давхардсан бүлгийн нэр оруулсан байна!");
                }
                else
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg("tDamjlagaGroup update error: " + er.Message);
                }
                RefreshGrid();
            }
        }

        private void RefreshGrid()
        {
            // Each reload queries the whole table, sorted by name, into the same DataSet table and
            // rebinds the grid to it.
            DBRes.Fill(ds, "SELECT * FROM tDamjlagaGroup ORDER BY GroupName", tDamjlagaGroup);
            gcDamjlagaGroup.DataSource = ds.Tables[tDamjlagaGroup];
            gcDamjlagaGroup.RefreshDataSource();
        }
    }
}
