/*
 * A dialog that attaches one cost factor to a process step (a tZDCF row), either new or for
 * editing, with an optional quantity, color group and set of sizes. Load fills the lookups and, in
 * edit mode, the stored row; btChooseFactor_Click picks the factor; btDone_Click checks the input,
 * writes the rows in one transaction and runs spUpdateCardUnelgee_ZDCF. The write helpers read the
 * factor id and the unit-cost, color and size controls directly, so those controls carry the state
 * shared across methods. If chbRepeatForRest is checked, UpdateForRest then copies the same change
 * to the other chosen models of the main form, in a separate transaction after the first commit.
 */
#pragma warning disable 618
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PluginInterface;
using DevExpress.XtraEditors;



namespace ZagvarDamjlaga
{
    public class FManageCostFactor : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Main plugin form; UpdateForRest reads its gvZagvar rows and iZagvarID to find the other
        /// chosen models.
        /// </summary>
        private PMain fMain;
        /// <summary>
        /// Shared cache of the tables tZagvarVarGroup, tClothesSize, zd and entry; the grid and
        /// lookup are bound straight to its tables, so IsChoosed edits in the grid are read back
        /// from here.
        /// </summary>
        private DataSet ds = new DataSet();
        
        /// <summary>
        /// Set by the caller before the form loads: -1 opens the form to add rows, any other value
        /// loads that tZDCF row for editing.
        /// </summary>
        public int iZDCFID = -1;
        /// <summary>
        /// Target step id for inserts; while it stays -1, InsertInto writes to tTemp_ZDCF instead
        /// of tZDCF.
        /// </summary>
        public int iZagvarDamjlagaID = -1;
        
        /// <summary>
        /// Chosen cost factor; stays -1 until one is picked or loaded, and btDone_Click refuses to
        /// save at -1.
        /// </summary>
        private int iZDCostFactorID = -1;
        /// <summary>
        /// Given by the constructor; UpdateForRest is skipped when it is -1 and otherwise uses it
        /// to find the matching step of each other model.
        /// </summary>
        private int iDamjlagaInfoID = -1;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.MemoEdit memoFactorDesc;
        private DevExpress.XtraEditors.SimpleButton btChooseFactor;
        private DevExpress.XtraEditors.GroupControl gcUnitCost;
        private DevExpress.XtraEditors.LabelControl lbUnitName;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CalcEdit tbZDCostFactorCount;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chbRepeatForRest;
        private System.Windows.Forms.Panel pCheck;
        private DevExpress.XtraEditors.LookUpEdit lueZagvarVarGroup;
        private DevExpress.XtraEditors.CheckEdit chNoMatterColor;
        private DevExpress.XtraEditors.CheckEdit chNoMatterSize;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.GridControl gcSize;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSize;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        public FManageCostFactor(PMain fMain, int iDamjlagaInfoID)
        {
            InitializeComponent();

            this.fMain = fMain;
            this.iDamjlagaInfoID = iDamjlagaInfoID;
        }

        /// <summary>
        /// Adds one row for the given size inside tran; ClothesSizeID is ignored (size stored as
        /// NULL) when chNoMatterSize is checked. On failure it rolls tran back itself and returns
        /// false, so callers must only return and never commit.
        /// </summary>
        private bool InsertInto(int ClothesSizeID, SqlTransaction tran)
        {
            SqlCommand cmd = new SqlCommand("", Conn);
            cmd.Transaction = tran;

            // Both branches bind the same parameters; only the target table differs, and tZDCF
            // also gets the step id.
            if (iZagvarDamjlagaID > -1)
            {
                cmd.CommandText = "INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount, " +
                                    "color_group_id, size_id) " +
                                  "SELECT " + iZagvarDamjlagaID.ToString() + ", @ZDCostFactorID, @ZDCostFactorCount, @color_group_id, @size_id";

                cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = iZDCostFactorID;
                // The quantity comes from the text box only when the factor is a unit cost;
                // otherwise a fixed count of 1 is stored.
                if (gcUnitCost.Visible == true)
                    cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = tbZDCostFactorCount.Text.Trim();
                else
                    cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = 1;
                cmd.Parameters.Add("@color_group_id", SqlDbType.Int).Value = System.DBNull.Value;
                cmd.Parameters.Add("@size_id", SqlDbType.Int).Value = System.DBNull.Value;
                // NULL in color_group_id or size_id means "any color" or "any size"; a value is
                // set only when the matching "no matter" box is unchecked.
                if (chNoMatterColor.Checked == false)
                    cmd.Parameters["@color_group_id"].Value = lueZagvarVarGroup.EditValue;
                if (chNoMatterSize.Checked == false)
                    cmd.Parameters["@size_id"].Value = ClothesSizeID;
            }
            else
            {
                cmd.CommandText = "INSERT INTO tTemp_ZDCF (ZDCostFactorID, ZDCostFactorCount, " +
                                    "color_group_id, size_id) " +
                                  "SELECT @ZDCostFactorID, @ZDCostFactorCount, @color_group_id, @size_id";

                cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = iZDCostFactorID;
                if (gcUnitCost.Visible == true)
                    cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = tbZDCostFactorCount.Text.Trim();
                else
                    cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = 1;
                cmd.Parameters.Add("@color_group_id", SqlDbType.Int).Value = System.DBNull.Value;
                cmd.Parameters.Add("@size_id", SqlDbType.Int).Value = System.DBNull.Value;
                if (chNoMatterColor.Checked == false)
                    cmd.Parameters["@color_group_id"].Value = lueZagvarVarGroup.EditValue;
                if (chNoMatterSize.Checked == false)
                    cmd.Parameters["@size_id"].Value = ClothesSizeID;
            }

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                tran.Rollback();
                SetOrShowErrMsg(exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Save handler: collects every validation message first and shows them together, so
        /// nothing is written until all checks pass.
        /// </summary>
        private void btDone_Click(object sender, EventArgs e)
        {
            string sMessage = "";
            if (iZDCostFactorID == -1)
            {
                sMessage += "Өртгийн хүчин зүйлийг сонгоогүй байна!\n";
            }
            if (gcUnitCost.Visible == true)
            {
                if (MiniFunc.isFloat(tbZDCostFactorCount.Text.Trim()) == false)
                {
                    sMessage += "Өртгийн тоо хэмжээг оруулаагүй эсвэл буруу оруулсан байна!\n";
                }
            }
            if (chNoMatterColor.Checked == false)
            {
                if (NULL.Contains(lueZagvarVarGroup.EditValue))
                {
                    sMessage += "Өнгөний хэв шинжийг сонгоогүй байна!\n";
                }
            }
            // With sizes in use, at least one grid row must have IsChoosed true; noChoose turns
            // true once any chosen row is found.
            if (chNoMatterSize.Checked == false)
            {
                bool noChoose = false;
                foreach (DataRow dr in ds.Tables["tClothesSize"].Rows)
                    if (Convert.ToBoolean(dr["IsChoosed"]) == true)
                    {
                        noChoose = true;
                        break;
                    }
                if (noChoose == false)
                {
                    sMessage += "Размерийг сонгоогүй байна!\n";
                }
            }

            if (sMessage != "")
            {
                MessageBox.Show(sMessage);
                return;
            }

            #region DATABASE

            // Every insert and the stored procedure share this one transaction, so a failure in
            // any size row undoes the whole save.
            SqlTransaction tran = Conn.BeginTransaction();

            // New mode: one row with NULL size, or one row per chosen size; e.g. sizes S and M
            // chosen give two tZDCF rows differing only in size_id.
            if (iZDCFID == -1)
            {
                if (chNoMatterSize.Checked == true)
                {
                    // InsertInto has already rolled back and shown the error, so the handler just
                    // returns and the dialog stays open.
                    if (!InsertInto(-1, tran)) return;
                }
                else
                {
                    foreach (DataRow dr in ds.Tables["tClothesSize"].Rows)
                    {
                        if (Convert.ToBoolean(dr["IsChoosed"]) == false) continue;

                        if (!InsertInto(Convert.ToInt32(dr["ClothesSizeID"]), tran)) return;
                    }
                }

                // Runs after all inserts so the procedure sees every new row for this step before
                // the commit.
                SqlCommand cmd = new SqlCommand("exec spUpdateCardUnelgee_ZDCF @ZagvarDamjlagaID", Conn);
                cmd.Transaction = tran;
                cmd.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException exc)
                {
                    tran.Rollback();

                    SetOrShowErrMsg(exc.Message);
                    return;
                }

            }
            else
            {
                // Edit mode updates only count and color in the same batch as the procedure call;
                // the factor and size are never rewritten, as the form locks them on load.
                SqlCommand cmd = new SqlCommand("UPDATE tZDCF SET " +
                                                    "ZDCostFactorCount=@ZDCostFactorCount, " +
                                                    "color_group_id=@color_group_id " +
                                                "WHERE ZDCFID=" + iZDCFID.ToString()+" "+
                                                "exec spUpdateCardUnelgee_ZDCF @ZagvarDamjlagaID", Conn);
                cmd.Transaction = tran;
                if (gcUnitCost.Visible == true)
                    cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = tbZDCostFactorCount.Text.Trim();
                else
                    cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = 1;
                cmd.Parameters.Add("@color_group_id", SqlDbType.Int).Value = System.DBNull.Value;
                if (chNoMatterColor.Checked == false)
                    cmd.Parameters["@color_group_id"].Value = lueZagvarVarGroup.EditValue;
                cmd.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    tran.Rollback();
                    SetOrShowErrMsg(exc.Message);
                    return;
                }
            }

            // Reached only if no step failed; each failure path above has already rolled back and
            // returned.
            tran.Commit();

            // Runs after the commit in its own transaction, so a failure there cannot undo this
            // model's save; it reports its own errors and the dialog still closes with OK.
            if (chbRepeatForRest.Checked == true && iDamjlagaInfoID > -1)
                UpdateForRest();

            #endregion

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Like InsertInto but for another model's step iZagvarDamjlagaIDRest, and always into
        /// tZDCF. Rolls tran back and returns false on a SqlException.
        /// </summary>
        private bool InsertIntoRest(int ClothesSizeID, int iZagvarDamjlagaIDRest, SqlTransaction tran)
        {

            // The NOT EXISTS guard skips the insert when the step already has the same factor,
            // color and size; isnull(...,-1) lets two NULLs count as equal, so "any color" matches
            // "any color". The procedure then runs for that step, once per call.
            SqlCommand cmd = new SqlCommand("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount, " +
                                                "color_group_id, size_id) "+
                                            "SELECT @ZagvarDamjlagaID, @ZDCostFactorID, @ZDCostFactorCount, @color_group_id, @size_id "+
                                            "where not exists (select 1 from tZDCF f where "+
                                                "f.ZagvarDamjlagaID=@ZagvarDamjlagaID and f.ZDCostFactorID=@ZDCostFactorID and "+
                                                "isnull(f.color_group_id, -1)=isnull(@color_group_id, -1) and isnull(f.size_id, -1)=isnull(@size_id, -1)) "+
                                            "exec spUpdateCardUnelgee_ZDCF @ZagvarDamjlagaID", Conn);

            cmd.Transaction = tran;
            cmd.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaIDRest;
            cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = iZDCostFactorID;
            if (gcUnitCost.Visible == true)
                cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = tbZDCostFactorCount.Text.Trim();
            else
                cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = 1;
            cmd.Parameters.Add("@color_group_id", SqlDbType.Int).Value = System.DBNull.Value;
            cmd.Parameters.Add("@size_id", SqlDbType.Int).Value = System.DBNull.Value;
            if (chNoMatterColor.Checked == false)
                cmd.Parameters["@color_group_id"].Value = lueZagvarVarGroup.EditValue;
            if (chNoMatterSize.Checked == false)
                cmd.Parameters["@size_id"].Value = ClothesSizeID;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException exc)
            {
                tran.Rollback();
                SetOrShowErrMsg(exc.Message);
                return false;
            }

            cmd.Dispose();

            return true;
        }

        /// <summary>
        /// Copies the saved change to each other model checked in the main grid. For each one it
        /// finds the step with the same DamjlagaInfoID and checks whether that step already has
        /// this factor: if not, it inserts rows as in new mode; if so, it updates count and color
        /// only when the count differs.
        /// </summary>
        private void UpdateForRest()
        {
            int iZagvarIDRest=-1;
            int iZagvarDamjlagaIDRest = -1;
            int iZDCFIDRest=-1;
            double dblZDCountRest=0;

            SqlTransaction tran = Conn.BeginTransaction();
            // Rows of the model being edited (fMain.iZagvarID) are skipped, since btDone_Click has
            // already saved it.
            for (int i = 0; i < fMain.gvZagvar.RowCount; i++)
            {
                if (Convert.ToBoolean(fMain.gvZagvar.GetRowCellValue(i, "IsChoosed")) == true
                    && fMain.iZagvarID != (int)fMain.gvZagvar.GetRowCellValue(i, "ZagvarID"))
                {
                    iZagvarIDRest = (int)fMain.gvZagvar.GetRowCellValue(i, "ZagvarID");
                    // The left join keeps the step row even when it has no tZDCF row for this
                    // factor, in which case ZDCFID comes back as DBNull; only the first returned
                    // row is used.
                    DBRes.Fill(ds, "SELECT zd.ZagvarDamjlagaID, zf.ZDCFID, zf.ZDCostFactorCount "+
                        "FROM "+
                        "    tZagvarDamjlaga zd LEFT OUTER JOIN "+
                        "    tZDCF zf "+
                        "        ON zd.ZagvarDamjlagaID=zf.ZagvarDamjlagaID AND zf.ZDCostFactorID="+iZDCostFactorID.ToString()+" "+
                        "WHERE zd.ZagvarID=" + iZagvarIDRest.ToString() + " AND zd.DamjlagaInfoID=" + iDamjlagaInfoID.ToString(), "entry",
                        CommandType.Text, false, Conn, tran);

                    // The model has no step with this DamjlagaInfoID, so there is nothing to copy
                    // to.
                    if (ds.Tables["entry"].Rows.Count == 0) continue;

                    iZagvarDamjlagaIDRest =(int) ds.Tables["entry"].Rows[0]["ZagvarDamjlagaID"];
                    if (ds.Tables["entry"].Rows[0]["ZDCFID"] != DBNull.Value)
                    {
                        iZDCFIDRest = (int)ds.Tables["entry"].Rows[0]["ZDCFID"];
                        dblZDCountRest = Convert.ToDouble(ds.Tables["entry"].Rows[0]["ZDCostFactorCount"]);
                    }
                    else
                        iZDCFIDRest = -1;

                    // No row for this factor yet: insert it with the same size choice as in the
                    // dialog; a failed insert has already rolled back, so the method stops.
                    if (iZDCFIDRest == -1)
                    {
                        if (chNoMatterSize.Checked == true)
                        {
                            if (!InsertIntoRest(-1, iZagvarDamjlagaIDRest, tran)) return;
                        }
                        else
                        {
                            foreach (DataRow dr in ds.Tables["tClothesSize"].Rows)
                            {
                                if (Convert.ToBoolean(dr["IsChoosed"]) == false) continue;

                                if (!InsertIntoRest(Convert.ToInt32(dr["ClothesSizeID"]), iZagvarDamjlagaIDRest, tran)) return;
                            }
                        }
                    }
                    else
                    {

                        // Skip when nothing would change: a non-unit factor always stores 1, and
                        // for a unit factor the typed count is compared; e.g. stored 2 and typed
                        // "2" is skipped, typed "3" is updated.
                        if (dblZDCountRest == 1 && gcUnitCost.Visible == false)
                            continue;
                        if (gcUnitCost.Visible)
                        {
                            double temp;
                            if ((temp=Convert.ToDouble(tbZDCostFactorCount.Text.Trim())) == dblZDCountRest)
                                continue;
                        }

                        // Same update as edit mode in btDone_Click, aimed at the other model's row
                        // and step.
                        SqlCommand cmd = new SqlCommand("UPDATE tZDCF SET " +
                                                            "ZDCostFactorCount=@ZDCostFactorCount, " +
                                                            "color_group_id=@color_group_id " +
                                                        "WHERE ZDCFID=" + iZDCFIDRest.ToString()+" "+
                                                        "exec spUpdateCardUnelgee_ZDCF @ZagvarDamjlagaID", Conn);
                        cmd.Transaction = tran;
                        if (gcUnitCost.Visible == true)
                            cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = tbZDCostFactorCount.Text.Trim();
                        else
                            cmd.Parameters.Add("@ZDCostFactorCount", SqlDbType.Float).Value = 1;
                        cmd.Parameters.Add("@color_group_id", SqlDbType.Int).Value = System.DBNull.Value;
                        if (chNoMatterColor.Checked == false)
                            cmd.Parameters["@color_group_id"].Value = lueZagvarVarGroup.EditValue;
                        cmd.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaIDRest;

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException exc)
                        {
                            tran.Rollback();
                            SetOrShowErrMsg(exc.Message);
                            return;
                        }
                        cmd.Dispose();
                    }

                }
            }
            // Committed only after every chosen model was handled; any failure above returned
            // after its rollback.
            tran.Commit();
        }

        /// <summary>
        /// Load handler: fills the color lookup and the size grid, then in edit mode restores the
        /// stored row and locks the fields that the update cannot change.
        /// </summary>
        private void FNewRow_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "SELECT * FROM tZagvarVarGroup", "tZagvarVarGroup");
            lueZagvarVarGroup.Properties.DataSource = ds.Tables["tZagvarVarGroup"];

            // Both boxes start checked, which through their CheckedChanged handlers makes the
            // color lookup read-only and the size grid non-editable.
            chNoMatterColor.Checked = true;
            chNoMatterSize.Checked = true;

            if (iZDCFID == -1)
            {
                // New mode lists every size unchosen; sizes with a negative or NULL Order are
                // sorted as 100000, after all normal ones.
                DBRes.Fill(ds, "select cast(0 as bit) IsChoosed, Size, [Order], ClothesSizeID "+
                            "from tClothesSize ORDER BY "+
                                "case when [Order]<0 OR [Order] IS null then 100000 else [Order] end", "tClothesSize");
                gcSize.DataSource = ds.Tables["tClothesSize"];
            }

            // Edit mode: the row is read from the zd table; a non-NULL size_id or color_group_id
            // unchecks the matching "no matter" box.
            if (iZDCFID > -1)     //if update is occured
            {
                DBRes.Fill(ds, "SELECT * FROM tZDCF WHERE ZDCFID=" + iZDCFID.ToString(), "zd");
                DataRow dr = ds.Tables["zd"].Rows[0];
                iZDCostFactorID = (int)dr["ZDCostFactorID"];

                if (!NULL.Contains(dr["size_id"]))
                    chNoMatterSize.Checked = false;

                if (!NULL.Contains(dr["color_group_id"]))
                {
                    lueZagvarVarGroup.EditValue = dr["color_group_id"];
                    chNoMatterColor.Checked = false;
                }

                // The inner join limits the grid to the single size this row holds, shown as
                // chosen; a row with NULL size_id gives an empty grid.
                DBRes.Fill(ds, "select cast((case when f.ZDCFID is not null then 1 else 0 end) as bit) IsChoosed, "+
                                    "cs.Size, cs.[Order], cs.ClothesSizeID "+
                               "from tClothesSize cs inner join tZDCF f "+
                                    "on cs.ClothesSizeID=f.size_id and f.ZDCFID=" + iZDCFID.ToString() + " "+
                               "ORDER BY "+
                                    "case when cs.[Order]<0 OR cs.[Order] IS null then 100000 else cs.[Order] end", "tClothesSize");
                gcSize.DataSource = ds.Tables["tClothesSize"];
                // Set after chNoMatterSize was unchecked above, so it overrides the handler that
                // made the grid editable; the size of an existing row stays fixed.
                gvSize.OptionsBehavior.Editable = false;

                // Reloads the factor description, and for a unit-cost factor shows the count box
                // with the stored count.
                DBRes.Fill(ds, "SELECT FactorDesc, IsUnitCost, UnitName FROM tZDCostFactor WHERE ZDCostFactorID=" + iZDCostFactorID.ToString(),
                           "entry");
                memoFactorDesc.Text = ds.Tables["entry"].Rows[0]["FactorDesc"].ToString();
                if (Convert.ToBoolean(ds.Tables["entry"].Rows[0]["IsUnitCost"]) == true)
                {
                    gcUnitCost.Visible = true;
                    lbUnitName.Text = ds.Tables["entry"].Rows[0]["UnitName"].ToString() + " -н тоо хэмжээ :";
                    tbZDCostFactorCount.Text = dr["ZDCostFactorCount"].ToString();
                }
                // The factor of an existing row cannot be changed, since the update in
                // btDone_Click never writes ZDCostFactorID.
                btChooseFactor.Enabled = false;

            }
        }

        /// <summary>
        /// Opens the ZDCostFactor module with the current id; a result whose first item is 1
        /// carries the chosen id as its second item.
        /// </summary>
        private void btChooseFactor_Click(object sender, EventArgs e)
        {
            object[] args = new object[1] { iZDCostFactorID };
            // TopMost is cleared before the module window opens.
            this.TopMost = false;
            object[] result = ShowModule("ZDCostFactor", args).resultList;
            // An empty result is treated as cancelled; the && stops the cast of result[0] from
            // running.
            if (result.Length != 0 && (int)result[0] == 1)
            {
                iZDCostFactorID = (int)result[1];

                DBRes.Fill(ds, "SELECT FactorDesc, IsUnitCost, UnitName FROM tZDCostFactor WHERE ZDCostFactorID=" + iZDCostFactorID.ToString(),
                           "entry");
                memoFactorDesc.Text = ds.Tables["entry"].Rows[0]["FactorDesc"].ToString();
                if (Convert.ToBoolean(ds.Tables["entry"].Rows[0]["IsUnitCost"]) == true)
                {
                    gcUnitCost.Visible = true;
                    lbUnitName.Text = ds.Tables["entry"].Rows[0]["UnitName"].ToString() + " -н тоо хэмжээ :";
                }
                else
                {
                    // For a non-unit factor the count box is hidden, so every save path stores a
                    // count of 1.
                    gcUnitCost.Visible = false;
                    lbUnitName.Text = "Тоо хэмжээ :";
                }
            }
        }

        /// <summary>
        /// A checked box means any color, so the lookup becomes read-only; its value is then
        /// ignored when saving.
        /// </summary>
        private void chNoMatterColor_CheckedChanged(object sender, EventArgs e)
        {
            lueZagvarVarGroup.Properties.ReadOnly = chNoMatterColor.Checked;
        }

        /// <summary>
        /// A checked box means any size, so the size grid cannot be ticked.
        /// </summary>
        private void chNoMatterSize_CheckedChanged(object sender, EventArgs e)
        {
            gvSize.OptionsBehavior.Editable = !chNoMatterSize.Checked;
        }

        /// <summary>
        /// Help for the color option: shows a fixed message on when a step needs a color-specific
        /// factor, with an example.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Энэ сонголтыг өнгөнөөс хамаарч нэмэлт ажилбар хийгддэг Хаг түүх гэх мэт дамжлага дээр ашиглана.\n"+
                            "Жишээ нь, бараан, хүндрэлтэй өнгөтэй бүтээгдэхүүнийн хаг түүлт дээр дахин скочдох шаардлага гардаг.\n" +
                            "Энэ үед уг ажилбарыг оруулахдаа өнгөний хэв шинжээс \"Бараан өнгөтэй\" -г сонгож нэмэх юм.");
        }

        /// <summary>
        /// Help for the size option: shows a fixed message on when a factor or its quantity depends
        /// on size, with an example.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Энэ сонголтыг размераас хамаарч нэмэлт ажилбар хийгддэг, эвсэл ажилбарын тоо хэмжээ өөрчлөгддөг дамжлагууд дээр ашиглана.\n" +
                            "Жишээ нь, зарим загварыг жижиг размераар хийхдээ жижиг товч ашиглаж, товчны тоо цөөрөх тохиолдлууд бий.\n" +
                            "Энэ үед уг ажилбарыг оруулахдаа тухайн жижиг размерийг сонгоод түүндээ тохирсон ажилбар болон түүний тоо хэмжээг оруулах юм.");
        }

        /// <summary>
        /// Releases the designer's components container, if any, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; the unit-cost group starts hidden, btDone is the AcceptButton so
        /// Enter saves, and btCancel closes the form with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageCostFactor));
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pCheck = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chbRepeatForRest = new DevExpress.XtraEditors.CheckEdit();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.gcUnitCost = new DevExpress.XtraEditors.GroupControl();
            this.tbZDCostFactorCount = new DevExpress.XtraEditors.CalcEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbUnitName = new DevExpress.XtraEditors.LabelControl();
            this.btChooseFactor = new DevExpress.XtraEditors.SimpleButton();
            this.memoFactorDesc = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lueZagvarVarGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.chNoMatterColor = new DevExpress.XtraEditors.CheckEdit();
            this.chNoMatterSize = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.gcSize = new DevExpress.XtraGrid.GridControl();
            this.gvSize = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            this.pCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbRepeatForRest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUnitCost)).BeginInit();
            this.gcUnitCost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZDCostFactorCount.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoFactorDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarVarGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chNoMatterColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chNoMatterSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.CustomizationFormText = "panel1item";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem7.Name = "panel1item";
            this.layoutControlItem7.Size = new System.Drawing.Size(397, 47);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pCheck);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 399);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(390, 67);
            this.panel1.TabIndex = 4;
            // 
            // pCheck
            // 
            this.pCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pCheck.Controls.Add(this.labelControl2);
            this.pCheck.Controls.Add(this.labelControl1);
            this.pCheck.Controls.Add(this.chbRepeatForRest);
            this.pCheck.Location = new System.Drawing.Point(59, 31);
            this.pCheck.Name = "pCheck";
            this.pCheck.Size = new System.Drawing.Size(296, 31);
            this.pCheck.TabIndex = 24;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(5, 1);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(207, 26);
            this.labelControl2.TabIndex = 22;
            this.labelControl2.Text = "Сонгогдсон бусад загваруудад энэ өөрчлөлтийг автоматаар давтан хийе";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(212, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(10, 13);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = ":";
            // 
            // chbRepeatForRest
            // 
            this.chbRepeatForRest.Location = new System.Drawing.Point(226, 6);
            this.chbRepeatForRest.Name = "chbRepeatForRest";
            this.chbRepeatForRest.Properties.Caption = "";
            this.chbRepeatForRest.Size = new System.Drawing.Size(19, 19);
            this.chbRepeatForRest.TabIndex = 21;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(309, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(222, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // gcUnitCost
            // 
            this.gcUnitCost.Controls.Add(this.tbZDCostFactorCount);
            this.gcUnitCost.Controls.Add(this.panel2);
            this.gcUnitCost.Location = new System.Drawing.Point(5, 68);
            this.gcUnitCost.Name = "gcUnitCost";
            this.gcUnitCost.Size = new System.Drawing.Size(379, 49);
            this.gcUnitCost.TabIndex = 1;
            this.gcUnitCost.Text = "Тоо хэмжээ";
            this.gcUnitCost.Visible = false;
            // 
            // tbZDCostFactorCount
            // 
            this.tbZDCostFactorCount.Location = new System.Drawing.Point(192, 23);
            this.tbZDCostFactorCount.Name = "tbZDCostFactorCount";
            this.tbZDCostFactorCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tbZDCostFactorCount.Size = new System.Drawing.Size(100, 20);
            this.tbZDCostFactorCount.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbUnitName);
            this.panel2.Location = new System.Drawing.Point(5, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(180, 16);
            this.panel2.TabIndex = 15;
            // 
            // lbUnitName
            // 
            this.lbUnitName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbUnitName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbUnitName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUnitName.Location = new System.Drawing.Point(0, 0);
            this.lbUnitName.Name = "lbUnitName";
            this.lbUnitName.Size = new System.Drawing.Size(180, 13);
            this.lbUnitName.TabIndex = 14;
            this.lbUnitName.Text = "Тоо хэмжээ :";
            // 
            // btChooseFactor
            // 
            this.btChooseFactor.Location = new System.Drawing.Point(348, 6);
            this.btChooseFactor.Name = "btChooseFactor";
            this.btChooseFactor.Size = new System.Drawing.Size(36, 22);
            this.btChooseFactor.TabIndex = 0;
            this.btChooseFactor.Text = "...";
            this.btChooseFactor.Click += new System.EventHandler(this.btChooseFactor_Click);
            // 
            // memoFactorDesc
            // 
            this.memoFactorDesc.Location = new System.Drawing.Point(123, 6);
            this.memoFactorDesc.Name = "memoFactorDesc";
            this.memoFactorDesc.Properties.ReadOnly = true;
            this.memoFactorDesc.Size = new System.Drawing.Size(214, 56);
            this.memoFactorDesc.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(113, 13);
            this.labelControl6.TabIndex = 12;
            this.labelControl6.Text = "Өртөгийн хүчин зүйл :";
            // 
            // lueZagvarVarGroup
            // 
            this.lueZagvarVarGroup.Location = new System.Drawing.Point(197, 148);
            this.lueZagvarVarGroup.Name = "lueZagvarVarGroup";
            this.lueZagvarVarGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueZagvarVarGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Бүлэг", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Descending)});
            this.lueZagvarVarGroup.Properties.DisplayMember = "name";
            this.lueZagvarVarGroup.Properties.NullText = "";
            this.lueZagvarVarGroup.Properties.ValueMember = "id";
            this.lueZagvarVarGroup.Size = new System.Drawing.Size(100, 20);
            this.lueZagvarVarGroup.TabIndex = 2;
            // 
            // chNoMatterColor
            // 
            this.chNoMatterColor.Location = new System.Drawing.Point(121, 123);
            this.chNoMatterColor.Name = "chNoMatterColor";
            this.chNoMatterColor.Properties.Caption = "Өнгө харгалзахгүй:";
            this.chNoMatterColor.Size = new System.Drawing.Size(151, 19);
            this.chNoMatterColor.TabIndex = 27;
            this.chNoMatterColor.CheckedChanged += new System.EventHandler(this.chNoMatterColor_CheckedChanged);
            // 
            // chNoMatterSize
            // 
            this.chNoMatterSize.Location = new System.Drawing.Point(121, 174);
            this.chNoMatterSize.Name = "chNoMatterSize";
            this.chNoMatterSize.Properties.Caption = "Размер харгалзахгүй:";
            this.chNoMatterSize.Size = new System.Drawing.Size(151, 19);
            this.chNoMatterSize.TabIndex = 28;
            this.chNoMatterSize.CheckedChanged += new System.EventHandler(this.chNoMatterSize_CheckedChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(303, 147);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(27, 23);
            this.simpleButton1.TabIndex = 29;
            this.simpleButton1.Text = "?";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(303, 172);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(27, 23);
            this.simpleButton2.TabIndex = 30;
            this.simpleButton2.Text = "?";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // gcSize
            // 
            this.gcSize.Location = new System.Drawing.Point(168, 199);
            this.gcSize.MainView = this.gvSize;
            this.gcSize.Name = "gcSize";
            this.gcSize.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcSize.Size = new System.Drawing.Size(162, 194);
            this.gcSize.TabIndex = 31;
            this.gcSize.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSize});
            // 
            // gvSize
            // 
            this.gvSize.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvSize.GridControl = this.gcSize;
            this.gvSize.Name = "gvSize";
            this.gvSize.OptionsView.ColumnAutoWidth = false;
            this.gvSize.OptionsView.ShowColumnHeaders = false;
            this.gvSize.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Сонголт";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn1.FieldName = "IsChoosed";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 30;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn2.Caption = "Размер";
            this.gridColumn2.FieldName = "Size";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 90;
            // 
            // FManageCostFactor
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(390, 466);
            this.Controls.Add(this.gcSize);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.chNoMatterSize);
            this.Controls.Add(this.chNoMatterColor);
            this.Controls.Add(this.lueZagvarVarGroup);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gcUnitCost);
            this.Controls.Add(this.btChooseFactor);
            this.Controls.Add(this.memoFactorDesc);
            this.Controls.Add(this.labelControl6);
            this.MaximizeBox = false;
            this.Name = "FManageCostFactor";
            this.ShowIcon = false;
            this.Text = "Өртгийн хүчин зүйл";
            this.Load += new System.EventHandler(this.FNewRow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbRepeatForRest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUnitCost)).EndInit();
            this.gcUnitCost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbZDCostFactorCount.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoFactorDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarVarGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chNoMatterColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chNoMatterSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
