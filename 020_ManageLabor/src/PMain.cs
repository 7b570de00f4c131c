using System;
using System.Data;
using System.Windows.Forms;

using PluginInterface;

namespace ManageLabor
{
    /// <summary>The worker list: opens FManageLabor for a new worker or the focused one.</summary>
    public partial class PMain : FormPlugin
    {
        DataSet ds = new DataSet();
        string tLabor = "Labor";

        public PMain()
        {
            InitializeComponent();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            RefreshGrid();
            // FManageLabor itself disables saving without edit rights, so a worker can still be
            // opened and viewed.
            if (!isEditable)
            {
                btNewRow.Enabled = false;
            }
        }

        private void RefreshGrid()
        {
            DBRes.Fill(ds, "SELECT l.LaborID, l.LaborCode, l.FirstName, l.LastName, b.BranchName, p.PositionName, lv.LevelName " +
                "FROM tLabor l " +
                "   LEFT JOIN tHostBranch b ON l.BranchID = b.BranchID " +
                "   LEFT JOIN tLaborPosition p ON l.LaborPositionID = p.LaborPositionID " +
                "   LEFT JOIN tLaborLevel lv ON l.LaborLevelID = lv.LaborLevelID " +
                "ORDER BY l.LaborCode", tLabor);
            gcLabor.DataSource = ds.Tables[tLabor];
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManageLabor frm = new FManageLabor();
            frm.Conn = Conn;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
            }
            frm.Dispose();
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            int iLaborID = -1;
            try
            {
                // With no focused row the value is null and the cast throws: nothing to open.
                iLaborID = (int)gvLabor.GetRowCellValue(gvLabor.FocusedRowHandle, "LaborID");
            }
            catch
            {
                return;
            }

            FManageLabor frm = new FManageLabor();
            frm.Conn = Conn;
            frm.iLaborID = iLaborID;
            frm.isEditable = isEditable;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
                gvLabor.FocusedRowHandle = RowOf(iLaborID);
            }
            frm.Dispose();
        }

        private void gvLabor_DoubleClick(object sender, EventArgs e)
        {
            btEditRow_Click(sender, e);
        }

        private int RowOf(int iLaborID)
        {
            for (int i = 0; i < gvLabor.RowCount; i++)
            {
                if ((int)gvLabor.GetRowCellValue(i, "LaborID") == iLaborID)
                    return i;
            }
            return 0;
        }
    }
}
