using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PluginInterface;
using DevExpress.XtraGrid.Views.Base;

namespace ZDCostFactor
{
    /// <summary>
    /// The cost factors by their group, edited in the grid, with the latest rates of the focused
    /// factor: opens FManageCost and FOneCost for it, and picks a factor for a caller (018
    /// FManageCostFactor calls it as "ZDCostFactor").
    /// </summary>
    public partial class PMain : FormPlugin
    {
        private bool IsChoose = false;
        DataSet ds = new DataSet();
        string tZDCostFactor = "ZDCostFactor";
        string tZDCost = "ZDCost";
        /// <summary>
        /// The factor the caller passed in; -1 when none, so any picked row counts as a new choice.
        /// </summary>
        int iZDCostFactorID = -1;
        /// <summary>
        /// The factor whose rates gcCost shows.
        /// </summary>
        int iFocusedFactorID = -1;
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
                if (!NULL.Contains(paramList[0]))
                    iZDCostFactorID = (int)paramList[0];

                // [0] 1 when a factor was chosen, [1] the chosen id, [2] 1 when the factors changed.
                resultList = new object[3];
                resultList[0] = 0;
                resultList[2] = 0;
            }

            DBRes.Fill(ds, "SELECT FactorGroupID, GroupDesc FROM tZDCFactorGroup ORDER BY GroupDesc", "fg");
            repFactorGroup.DataSource = ds.Tables["fg"];
            RefreshGrid();
            gvFactor.FocusedRowHandle = RowOf(iZDCostFactorID);
            LoadCost(gvFactor.GetRowCellValue(gvFactor.FocusedRowHandle, "ZDCostFactorID"));

            if (!isEditable)
            {
                gvFactor.OptionsBehavior.Editable = false;
                btNewRow.Enabled = false;
                btManageCost.Enabled = false;
                btOneCost.Enabled = false;
            }
            if (!isDeletable)
                btDeleteRow.Enabled = false;
        }

        private void RefreshGrid()
        {
            DBRes.Fill(ds, "SELECT f.ZDCostFactorID, f.code, f.FactorDesc, f.IsUnitCost, f.UnitName, f.ParamForEhZagvar, f.FactorGroupID " +
                "FROM tZDCostFactor f INNER JOIN tZDCFactorGroup g ON f.FactorGroupID = g.FactorGroupID " +
                "ORDER BY g.GroupDesc, f.code", tZDCostFactor);
            gcFactor.DataSource = ds.Tables[tZDCostFactor];
        }

        /// <summary>
        /// The latest rate of a factor for each size and colour group.
        /// </summary>
        private void LoadCost(object id)
        {
            iFocusedFactorID = NULL.Contains(id) ? -1 : (int)id;
            DBRes.AddParam(new SqlParameter("@ZDCostFactorID", SqlDbType.Int)).Value = NULL.Contains(id) ? (object)(-1) : id;
            DBRes.Fill(ds, "SELECT c.ZDCostID, s.[Size], g.name groupname, c.Cost, c.work_minute, c.[Date] " +
                "FROM tZDCost c " +
                "   INNER JOIN tClothesSize s ON c.ClothesSizeID = s.ClothesSizeID " +
                "   INNER JOIN tZagvarVarGroup g ON c.color_group_id = g.id " +
                "WHERE c.ZDCostFactorID = @ZDCostFactorID AND c.ZDCostID = " +
                "   (SELECT MAX(c1.ZDCostID) FROM tZDCost c1 " +
                "    WHERE c1.ZDCostFactorID = c.ZDCostFactorID AND c1.ClothesSizeID = c.ClothesSizeID AND c1.color_group_id = c.color_group_id " +
                "      AND c1.[Date] = (SELECT MAX(c2.[Date]) FROM tZDCost c2 " +
                "          WHERE c2.ZDCostFactorID = c.ZDCostFactorID AND c2.ClothesSizeID = c.ClothesSizeID AND c2.color_group_id = c.color_group_id)) " +
                "ORDER BY s.[Order], s.[Size], g.name", tZDCost);
            gcCost.DataSource = ds.Tables[tZDCost];
        }

        private int RowOf(int iID)
        {
            for (int i = 0; i < gvFactor.RowCount; i++)
            {
                if (!NULL.Contains(gvFactor.GetRowCellValue(i, "ZDCostFactorID")) && (int)gvFactor.GetRowCellValue(i, "ZDCostFactorID") == iID)
                    return i;
            }
            return 0;
        }

        private void gvFactor_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            object id = gvFactor.GetRowCellValue(e.FocusedRowHandle, "ZDCostFactorID");
            if (NULL.Contains(id) || (int)id != iFocusedFactorID)
                LoadCost(id);
        }

        /// <summary>
        /// A new factor is a blank row at the end of the grid; it is saved when the row is left.
        /// </summary>
        private void btNewRow_Click(object sender, EventArgs e)
        {
            DataRow r = ds.Tables[tZDCostFactor].NewRow();
            r["IsUnitCost"] = false;
            r["ParamForEhZagvar"] = 1;
            ds.Tables[tZDCostFactor].Rows.Add(r);
            gvFactor.FocusedRowHandle = gvFactor.RowCount - 1;
            gcFactor.Focus();
        }

        /// <summary>
        /// Writes a new or edited row to tZDCostFactor once it is left. A row without code, name or
        /// group is refused, and reloading the grid throws the edit away.
        /// </summary>
        private void gvFactor_RowUpdated(object sender, RowObjectEventArgs e)
        {
            DataRow r = ((DataRowView)e.Row).Row;
            if (r["code"].ToString().Trim().Length == 0)
            {
                MessageBox.Show("Та хүчин зүйлийн кодыг оруулаагүй байна!");
                RefreshGrid();
                return;
            }
            if (r["FactorDesc"].ToString().Trim().Length == 0)
            {
                MessageBox.Show("Та хүчин зүйлийн нэрийг оруулаагүй байна!");
                RefreshGrid();
                return;
            }
            if (NULL.Contains(r["FactorGroupID"]))
            {
                MessageBox.Show("Та хүчин зүйлийн бүлгийг сонгоогүй байна!");
                RefreshGrid();
                return;
            }

            SqlCommand cmd = new SqlCommand("", Conn);
            if (NULL.Contains(r["ZDCostFactorID"]))
                cmd.CommandText = "INSERT INTO tZDCostFactor (code, FactorDesc, IsUnitCost, UnitName, ParamForEhZagvar, FactorGroupID) " +
                    "SELECT @code, @FactorDesc, @IsUnitCost, @UnitName, @ParamForEhZagvar, @FactorGroupID";
            else
            {
                cmd.CommandText = "UPDATE tZDCostFactor SET code=@code, FactorDesc=@FactorDesc, IsUnitCost=@IsUnitCost, UnitName=@UnitName, " +
                    "ParamForEhZagvar=@ParamForEhZagvar, FactorGroupID=@FactorGroupID WHERE ZDCostFactorID=@ZDCostFactorID";
                cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = r["ZDCostFactorID"];
            }
            cmd.Parameters.Add("@code", SqlDbType.NVarChar, 50).Value = r["code"].ToString().Trim();
            cmd.Parameters.Add("@FactorDesc", SqlDbType.NVarChar, 200).Value = r["FactorDesc"].ToString().Trim();
            cmd.Parameters.Add("@IsUnitCost", SqlDbType.Bit).Value = NULL.Contains(r["IsUnitCost"]) ? false : r["IsUnitCost"];
            cmd.Parameters.Add("@UnitName", SqlDbType.NVarChar, 50).Value = r["UnitName"].ToString().Trim();
            cmd.Parameters.Add("@ParamForEhZagvar", SqlDbType.Float).Value = NULL.Contains(r["ParamForEhZagvar"]) ? 1.0 : r["ParamForEhZagvar"];
            cmd.Parameters.Add("@FactorGroupID", SqlDbType.Int).Value = r["FactorGroupID"];

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException er)
            {
                if (er.Data["HelpLink.EvtID"] != null &&
                    (er.Data["HelpLink.EvtID"].ToString() == "2627" || er.Data["HelpLink.EvtID"].ToString() == "2601"))
                    MessageBox.Show("Та давхардсан код оруулсан байна!");
                else
                    SetOrShowErrMsg("tZDCostFactor save error: " + er.Message);
                RefreshGrid();
                return;
            }
            string sCode = r["code"].ToString().Trim();
            RefreshGrid();
            // The code is unique, so it finds the saved row, a new one too.
            for (int i = 0; i < gvFactor.RowCount; i++)
            {
                if (gvFactor.GetRowCellValue(i, "code").ToString() == sCode)
                    gvFactor.FocusedRowHandle = i;
            }
            IsChangedDB = true;
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                iID = (int)gvFactor.GetRowCellValue(gvFactor.FocusedRowHandle, "ZDCostFactorID");
            }
            catch
            {
                return;
            }

            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            SqlCommand cmd = new SqlCommand("DELETE FROM tZDCostFactor WHERE ZDCostFactorID=@ID", Conn);
            cmd.Parameters.Add("@ID", SqlDbType.Int).Value = iID;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException er)
            {
                // 547: a model stage still counts the factor, so the row stays.
                if (er.Data["HelpLink.EvtID"] != null && er.Data["HelpLink.EvtID"].ToString() == "547")
                    MessageBox.Show("Таны устгах гэж буй хүчин зүйл системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!");
                else
                    SetOrShowErrMsg("tZDCostFactor delete error: " + er.Message);
                return;
            }
            RefreshGrid();
            LoadCost(gvFactor.GetRowCellValue(gvFactor.FocusedRowHandle, "ZDCostFactorID"));
            IsChangedDB = true;
        }

        private void btManageCost_Click(object sender, EventArgs e)
        {
            OpenManageCost(-1);
        }

        /// <summary>
        /// A double click on a rate opens it in FManageCost, which saves a new dated rate for its size
        /// and colour group.
        /// </summary>
        private void gvCost_DoubleClick(object sender, EventArgs e)
        {
            object id = gvCost.GetRowCellValue(gvCost.FocusedRowHandle, "ZDCostID");
            if (!NULL.Contains(id) && btManageCost.Enabled)
                OpenManageCost((int)id);
        }

        private void OpenManageCost(int iZDCostID)
        {
            int iID = -1;
            try
            {
                iID = (int)gvFactor.GetRowCellValue(gvFactor.FocusedRowHandle, "ZDCostFactorID");
            }
            catch
            {
                return;
            }

            FManageCost frm = new FManageCost();
            frm.Conn = Conn;
            frm.iZDCostFactorID = iID;
            frm.iZDCostID = iZDCostID;
            if (frm.ShowDialog() == DialogResult.OK)
                LoadCost(iID);
            frm.Dispose();
        }

        private void btOneCost_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                iID = (int)gvFactor.GetRowCellValue(gvFactor.FocusedRowHandle, "ZDCostFactorID");
            }
            catch
            {
                return;
            }

            FOneCost frm = new FOneCost();
            frm.Conn = Conn;
            frm.iZDCostFactorID = iID;
            if (frm.ShowDialog() == DialogResult.OK)
                LoadCost(iID);
            frm.Dispose();
        }

        private void gvFactor_DoubleClick(object sender, EventArgs e)
        {
            if (IsChoose)
                btChoose_Click(btChoose, new EventArgs());
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                iID = (int)gvFactor.GetRowCellValue(gvFactor.FocusedRowHandle, "ZDCostFactorID");
            }
            catch
            {
                return;
            }

            // Picking the factor the caller already had closes with Cancel, so slot 0 stays 0.
            if (iID != iZDCostFactorID)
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
