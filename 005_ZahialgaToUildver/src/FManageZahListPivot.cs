/*
 * Shows the lines of one internal order as a pivot grid, with sizes across the top and model,
 * colour and T-card values down the side, loaded from the stored procedure spLoadZahListForPlan
 * into the shared DataSet ds. On load it caches the size ordering and the order's model codes,
 * then checks the "no T-card" radio, which fires the first refresh. Double-click, Enter, the
 * context menu and the button all route to btSetQuantity_Click, which turns the focused cell into
 * database IDs and opens FManageQuantity. A saved quantity or a deleted T-card reloads the grid,
 * and IsChangedDB makes closing report OK.
 */
using System;
using PluginInterface;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;

namespace ZahialgaToUildver
{
    public partial class FManageZahListPivot : FormPlugin
    {
        /// <summary>
        /// Set only when the quantity dialog returns OK, and read when the form closes.
        /// </summary>
        bool IsChangedDB;
        public FManageZahListPivot()
        {
            InitializeComponent();
        }

        void InitAll()
        {
            this.rbShowNoTCard.Checked = true;
        }

        void PMain_Load(object sender, EventArgs e)
        {
            // Must be filled before InitAll, because the refresh InitAll triggers sorts the size
            // column through pgcZahList_CustomFieldSort, which reads Order from this table.
            DBRes.Fill(ds, "select Size, [Order] from tClothesSize order by [Order] desc", tSize);
            // Both radios start unchecked, so setting one here raises CheckedChanged and performs
            // the first RefreshZahList.
            InitAll();
            DBRes.AddParam(new SqlParameter("@ZahialgaID", SqlDbType.Int)).Value = iZahialgaID;
            // The join runs through variants and order lines, so a model code is returned once per
            // matching line and can appear more than once in the combo.
            DBRes.Fill(ds, "SELECT z.ZagvarID, z.ZagvarCode FROM tZagvar z INNER JOIN tZagvarVar zv ON z.ZagvarID=zv.ZagvarID INNER JOIN tOMListDotood ol ON zv.ZagvarVarID=ol.ZagvarVarID WHERE ol.DotoodZahialgaID = @ZahialgaID ORDER BY z.ZagvarCode", tZagvarCode);
            foreach (DataRow r in ds.Tables[tZagvarCode].Rows)
            {
                this.tbZagvarCode.Properties.Items.Add(r["ZagvarCode"].ToString());
            }

            // Data cells of the Тоо field that hold a value get a pale green, bold look; total
            // cells are excluded, so filled size slots stand out from empty ones.
            DevExpress.XtraPivotGrid.PivotGridStyleFormatCondition gridformat = new DevExpress.XtraPivotGrid.PivotGridStyleFormatCondition();
            gridformat.Field = this.pgcZahList.Fields["Тоо"];
            gridformat.ApplyToCustomTotalCell = false;
            gridformat.ApplyToGrandTotalCell = false;
            gridformat.ApplyToTotalCell = false;
            gridformat.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
            gridformat.Value1 = null;
            gridformat.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            gridformat.Appearance.Font = new System.Drawing.Font(gridformat.Appearance.Font, System.Drawing.FontStyle.Bold);
            gridformat.Appearance.Options.UseBackColor = true;
            gridformat.Appearance.Options.UseFont = true;
            this.pgcZahList.FormatConditions.Add(gridformat); 
        }

        private void FManageZahList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without a change the DialogResult is left as the close produced it, for example
            // Cancel from btCancel.
            if (IsChangedDB)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        void RefreshZahList()
        {
            DBRes.AddParam(new SqlParameter("@ZahialgaID", SqlDbType.Int)).Value = this.iZahialgaID;
            // The radio state is passed as a bit: true asks the procedure for T-card rows.
            DBRes.AddParam(new SqlParameter("@IsLoadTCards", SqlDbType.Bit)).Value = this.rbShowTCard.Checked;
            if (this.tbZagvarCode.Text.Trim().Length > 0)
            {
                DBRes.AddParam(new SqlParameter("@ZagvarCode", SqlDbType.NVarChar, 200)).Value = this.tbZagvarCode.Text.Trim();                
            }
            else
            {
                // An empty or blank combo text sends DBNull.
                DBRes.AddParam(new SqlParameter("@ZagvarCode", SqlDbType.NVarChar, 200)).Value = DBNull.Value; 
            }
            DBRes.Fill(ds, "spLoadZahListForPlan", tZahList, CommandType.StoredProcedure, false, Conn);
            // Rebinding after every fill keeps the grid on the newly filled table.
            this.pgcZahList.DataSource = ds.Tables[tZahList];
        }

        private void btSetQuantity_Click(object sender, EventArgs e)
        {
            Int32 ZahListID = -1, ZagvarVarID = -1, Size = -1,
                ZagvarID=-1, ZPLID = -1;
            try
            {
                // The size comes from the focused column (X); the model, variant and T-card values
                // come from the focused row (Y).
                String tmpSize = pgcZahList.GetFieldValue(pgcZahList.Fields["Размер"], pgcZahList.Cells.FocusedCell.X).ToString();
                DBRes.AddParam(new SqlParameter("@Size", SqlDbType.NVarChar, 100)).Value = tmpSize;
                DBRes.Fill(ds, "SELECT ClothesSizeID FROM tClothesSize WHERE [Size]=@Size", "entry");
                // The size text is mapped to its ClothesSizeID; an unknown size leaves the table
                // empty and Rows[0] throws, which the catch below turns into a silent return.
                Size = (Int32)ds.Tables["entry"].Rows[0][0];
                ZagvarID = (Int32)pgcZahList.GetFieldValue(pgcZahList.Fields["Загвар ID"], pgcZahList.Cells.FocusedCell.Y);
                ZagvarVarID = (Int32)pgcZahList.GetFieldValue(pgcZahList.Fields["ZagvarVarID"], pgcZahList.Cells.FocusedCell.Y);
                DBRes.AddParam(new SqlParameter("@ZahialgaID", SqlDbType.Int)).Value = iZahialgaID;
                DBRes.AddParam(new SqlParameter("@ZagvarVarID", SqlDbType.Int)).Value = ZagvarVarID;
                DBRes.AddParam(new SqlParameter("@ClothesSizeID", SqlDbType.Int)).Value = Size;
                DBRes.Fill(ds,
                    @"SELECT ocs.OMListCSID FROM tOMListCS ocs INNER JOIN tOMListDotood ol ON ocs.OMListDotoodID=ol.OMListDotoodID WHERE ol.DotoodZahialgaID=@ZahialgaID AND ol.ZagvarVarID=@ZagvarVarID AND    ocs.ClothesSizeID=@ClothesSizeID"
                    , "entry");
                // Order id, variant and size together select the order size line whose id is
                // passed to the dialog as iZahListID.
                ZahListID = (Int32)ds.Tables["entry"].Rows[0][0];
                // Rows without a T-card carry null here, and ZPLID then stays -1.
                if (pgcZahList.GetFieldValue(pgcZahList.Fields["Т-Карт"], pgcZahList.Cells.FocusedCell.Y) != null)
                {
                    DBRes.AddParam(new SqlParameter("@OMListCSID", SqlDbType.Int)).Value = ZahListID;
                    DBRes.AddParam(new SqlParameter("@ZPLID", SqlDbType.NVarChar, 100)).Value = pgcZahList.GetFieldValue(pgcZahList.Fields["Т-Карт"], pgcZahList.Cells.FocusedCell.Y).ToString();
                    DBRes.Fill(ds, @"SELECT ZPLID FROM tZahialgaPlanList WHERE OMListCSID=@OMListCSID AND    ZPLID=@ZPLID", "entry");
                    if (ds.Tables["entry"].Rows.Count > 0)
                    {
                        ZPLID = (Int32)ds.Tables["entry"].Rows[0][0];
                    }
                }
            }
            catch { return; }
            FManageQuantity f = new FManageQuantity();
            f.Conn = this.Conn;
            f.iZahialgaID = this.iZahialgaID;
            f.iZagvarID = ZagvarID;
            f.iZahListID = ZahListID;
            f.iZPLID = ZPLID;
            if (f.ShowDialog() == DialogResult.OK)
            {
                RefreshZahList();
                IsChangedDB = true;
            }
            // A form opened with ShowDialog is not disposed on close, so it is disposed here.
            f.Dispose();
        }

        private void pgcZahList_DoubleClick(object sender, EventArgs e)
        {
            System.Drawing.Point gridPoint = this.pgcZahList.PointToClient(System.Windows.Forms.Control.MousePosition);
            DevExpress.XtraPivotGrid.PivotGridHitInfo hitInfo = this.pgcZahList.CalcHitInfo(gridPoint);
            // Only a double-click over a data cell proceeds; headers and empty space return at one
            // of these checks.
            if (hitInfo == null) return;
            if (hitInfo.CellInfo == null) return;
            if (hitInfo.CellInfo.DataField == null) return;
            btSetQuantity_Click(null, null);
        }

        private void tsmSetQuantity_Click(object sender, EventArgs e)
        {
            btSetQuantity_Click(null, null);
        }

        private void pgcZahList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Return)
            {
                btSetQuantity_Click(null, null);
            }
        }

        /// <summary>
        /// Both radios sit in groupControl1, so checking either one unchecks this one and raises
        /// this handler, making it the single refresh point for both choices.
        /// </summary>
        private void rbShowNoTCard_CheckedChanged(object sender, EventArgs e)
        {
            RefreshZahList();
        }

        private void rbShowTCard_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void tbCallZagvar_Click(object sender, EventArgs e)
        {
            RefreshZahList();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.pgcZahList.ShowPrintPreview();
        }

        private void tsmDeleteTCard_Click(object sender, EventArgs e)
        {
            // The T-card value is read from the focused row; a row without a T-card stops here.
            object tCard = this.pgcZahList.GetFieldValue(pgcZahList.Fields["Т-Карт"], pgcZahList.Cells.FocusedCell.Y);
            if (tCard == null)
            {
                return;
            }
            DBRes.AddParam(new SqlParameter("@ZPLID", SqlDbType.NVarChar, 100)).Value = tCard.ToString();
            DBRes.Fill(ds, "select cardid from tcard where zplid=@ZPLID", "entry");
            // A T-card that already has cards in tcard cannot be deleted.
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                MessageBox.Show("Уг Т-Картаас карт үүссэн байгаа тул устгах боломжгүй!");
                return;
            }

            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // Only the tzahialgaplanlist row is deleted, and only after the user confirms with
            // Yes.
            SqlCommand cmd = new SqlCommand("delete from tzahialgaplanlist where zplid = @ZPLID", Conn);
            cmd.Parameters.Add(new SqlParameter("@ZPLID", SqlDbType.NVarChar, 100)).Value = tCard.ToString();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg(ex.Message);
                return;
            }
            cmd.Dispose();
            RefreshZahList();
        }

        private void pgcZahList_CustomFieldSort(object sender, DevExpress.XtraPivotGrid.PivotGridCustomFieldSortEventArgs e)
        {
            if (e.Field.FieldName == "Размер")
            {
                // With a null value Handled stays false, so the grid applies its own comparison.
                if (e.Value1 == null || e.Value2 == null) return;
                e.Handled = true;
                // Single quotes are doubled so the size text fits inside the quoted
                // DataTable.Select filter; a size missing from tSize makes [0] throw.
                var size1 = Convert.ToDouble(ds.Tables[tSize].Select("Size='" + e.Value1.ToString().Replace("'", "''") + "'")[0]["Order"]);
                var size2 = Convert.ToDouble(ds.Tables[tSize].Select("Size='" + e.Value2.ToString().Replace("'", "''") + "'")[0]["Order"]);
                // A smaller Order gives 1 and a larger gives -1: for Orders 2 and 5, size1 < size2
                // gives 1, placing the first value after the second in this comparison.
                if (size1 < size2)
                {
                    e.Result = 1;
                }
                else if (size1 == size2)
                {
                    // Reached only when both Orders are equal, so this yields 0.
                    e.Result = Comparer<double>.Default.Compare(size1, size2);
                }
                else
                {
                    e.Result = -1;
                }
            }
        }

    }
}
