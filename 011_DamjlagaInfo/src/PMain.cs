using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PluginInterface;

namespace DamjlagaInfo
{
    /// <summary>
    /// The production steps with their group: opens FManage for a new step or the focused one,
    /// deletes a step, and picks a step for a caller (018 FManageRow calls it as "Damjlaga").
    /// </summary>
    public partial class PMain : FormPlugin
    {
        private bool IsChoose = false;
        DataSet ds = new DataSet();
        string tDamjlagaInfo = "DamjlagaInfo";
        /// <summary>
        /// The step the caller passed in; -1 when none, so any picked row counts as a new choice.
        /// </summary>
        int iDamjlagaInfoID = -1;
        bool IsChangedDB = false;

        public PMain()
        {
            InitializeComponent();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            if (paramList != null && paramList.Length > 0)
            {
                IsChoose = true;
                btChoose.Visible = true;
                btCancel.Visible = true;
                // 018 passes lueDamjlaga.EditValue, which is null when no step is chosen yet.
                if (!NULL.Contains(paramList[0]))
                    iDamjlagaInfoID = Convert.ToInt32(paramList[0]);

                // [0] 1 when a step was chosen, [1] the chosen id, [2] 1 when the steps changed.
                resultList = new object[3];
                resultList[0] = 0;
                resultList[2] = 0;
            }

            RefreshGrid();
            gvDamjlagaInfo.FocusedRowHandle = RowOf(iDamjlagaInfoID);

            if (!isEditable)
            {
                btNewRow.Enabled = false;
                btEditRow.Enabled = false;
            }
            if (!isDeletable)
                btDeleteRow.Enabled = false;
        }

        private void RefreshGrid()
        {
            DBRes.Fill(ds, "SELECT di.*, dg.GroupName FROM vDamjlagaInfo di LEFT JOIN tDamjlagaGroup dg ON di.DamjlagaGroupID = dg.DamjlagaGroupID ORDER BY dg.GroupName, di.[Order], di.DamjlagaName", tDamjlagaInfo);
            gcDamjlagaInfo.DataSource = ds.Tables[tDamjlagaInfo];
        }

        private int RowOf(int iID)
        {
            for (int i = 0; i < gvDamjlagaInfo.RowCount; i++)
            {
                if ((int)gvDamjlagaInfo.GetRowCellValue(i, "DamjlagaInfoID") == iID)
                    return i;
            }
            return 0;
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManage frm = new FManage();
            frm.Conn = Conn;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
                IsChangedDB = true;
            }
            frm.Dispose();
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                // With no focused row the value is null and the cast throws: nothing to open.
                iID = (int)gvDamjlagaInfo.GetRowCellValue(gvDamjlagaInfo.FocusedRowHandle, "DamjlagaInfoID");
            }
            catch
            {
                return;
            }

            FManage frm = new FManage(iID);
            frm.Conn = Conn;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
                gvDamjlagaInfo.FocusedRowHandle = RowOf(iID);
                IsChangedDB = true;
            }
            frm.Dispose();
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                iID = (int)gvDamjlagaInfo.GetRowCellValue(gvDamjlagaInfo.FocusedRowHandle, "DamjlagaInfoID");
            }
            catch
            {
                return;
            }

            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            SqlCommand cmd = new SqlCommand("DELETE FROM tDamjlagaInfo WHERE DamjlagaInfoID=@ID", Conn);
            cmd.Parameters.Add("@ID", SqlDbType.Int).Value = iID;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException er)
            {
                // 547: a model or a card still uses the step, so the row stays.
                if (er.Data["HelpLink.EvtID"] != null && er.Data["HelpLink.EvtID"].ToString() == "547")
                    MessageBox.Show("Таны устгах гэж буй дамжлага системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!");
                else
                    SetOrShowErrMsg("tDamjlagaInfo delete error: " + er.Message);
                return;
            }
            RefreshGrid();
            IsChangedDB = true;
        }

        private void gvDamjlagaInfo_DoubleClick(object sender, EventArgs e)
        {
            if (IsChoose)
                btChoose_Click(btChoose, new EventArgs());
            else
                btEditRow_Click(btEditRow, new EventArgs());
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                iID = (int)gvDamjlagaInfo.GetRowCellValue(gvDamjlagaInfo.FocusedRowHandle, "DamjlagaInfoID");
            }
            catch
            {
                return;
            }

            // Picking the step the caller already had closes with Cancel, so slot 0 stays 0.
            if (iID != iDamjlagaInfoID)
            {
                resultList[1] = iID;
                DialogResult = DialogResult.OK;
            }
            else
                DialogResult = DialogResult.Cancel;
        }

        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (IsChoose)
            {
                if (IsChangedDB)
                    resultList[2] = 1;  // db-д өөрчлөлт орсон
                if (DialogResult == DialogResult.OK)
                    resultList[0] = 1;  // choose
            }
        }
    }
}
