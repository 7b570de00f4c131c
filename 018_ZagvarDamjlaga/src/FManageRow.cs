/*
 * Adds a process step to a model or edits an existing one, together with the cost factors attached
 * to that step. The caller sets iZagvarID, iZagvarDamjlagaID (-1 means insert) and IsSubmitted
 * before the form loads. In insert mode, cost factors are staged in tTemp_ZDCF through
 * FManageCostFactor. They are copied into tZDCF in the same SQL batch that inserts the step. In
 * edit mode they go straight to tZDCF, and each change reruns spUpdateCardUnelgee_ZDCF. LoadZDCF
 * rebuilds the size and color-group pickers and the cost-factor grid after every change, and all
 * lookups share one DataSet whose tables are filled by fixed names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using PluginInterface;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Printing;

namespace ZagvarDamjlaga
{
    public partial class FManageRow : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Shared cache for every lookup and grid; tables are filled under fixed names ("z", "di",
        /// "zd", "diid", "Tseh", "tClothesSize", "tZagvarVarGroup" and the two below), so each fill
        /// targets the table a control is bound to.
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// Main plugin window; RemoveCFforRest reads its model grid and its current model id.
        /// </summary>
        private PMain fMain;
        /// <summary>
        /// Model whose steps are edited; must be set before Load, which reads its code and
        /// concatenates it into SQL.
        /// </summary>
        public int iZagvarID = -1;
        /// <summary>
        /// -1 selects insert mode throughout the form; a successful insert overwrites it with the
        /// new identity.
        /// </summary>
        public int iZagvarDamjlagaID = -1;

        /// <summary>
        /// DataSet table names for the model's existing steps (ordered by [Order]) and for the rows
        /// shown in the cost-factor grid.
        /// </summary>
        private string tBeforeDamjlaga = "beforedamjlaga";
        private string tZDCF = "ZDCF";
        /// <summary>
        /// Cost factor picked for removal in btRemoveCF_Click, kept for RemoveCFforRest and reset
        /// to -1 after its commit.
        /// </summary>
        private int iZDCostFactorIDforDelete = -1;
        /// <summary>
        /// Re-entry guard: LoadZDCF clears it while it sets the size and color-group lookups, so
        /// the EditValueChanged handlers it triggers return at once instead of recursing.
        /// </summary>
        private bool IsLoadZDCF = true;

        /// <summary>
        /// IsZDCF_Changed is raised after any cost-factor add, edit or removal for the caller to
        /// read; IsSubmitted is read only in Load and locks cost-factor editing there.
        /// </summary>
        public bool IsZDCF_Changed, IsSubmitted;

        public FManageRow(PMain fMain)
        {
            InitializeComponent();
            this.fMain = fMain;
        }

        /// <summary>
        /// Validates that a step and a workshop are chosen. It then either inserts the step with a
        /// computed order or updates only its description and workshop. On success it sets
        /// DialogResult to OK, which closes the modal form.
        /// </summary>
        private void btDone_Click(object sender, EventArgs e)
        {
            string sMsg = "";
            // All problems are gathered into one message so the user sees them together, and
            // nothing is saved while any is present.
            if (lueDamjlaga.Text.Length == 0)
                sMsg += "Дамжлага хоосон байна!\n";
            if (lueTseh.EditValue == DBNull.Value || lueTseh.EditValue == null)
                sMsg += "Дамжлагыг хийх цехийг сонгоогүй байна!\n";
            if (sMsg != "")
            {
                MessageBox.Show(sMsg);
                return;
            }


            if (iZagvarDamjlagaID == -1)  //Insert
            {
                // Orders are doubles so a new step can be placed between two others by halving the
                // gap, without renumbering existing rows.
                double dOrder = -1;
                // There are existing steps but no previous step is chosen, so the new step goes in
                // front of all of them, after a confirmation unless "first" is checked.
                if (ds.Tables[tBeforeDamjlaga].Rows.Count > 0 && lueDamjlagaBefore.Text.Length == 0)
                {
                    if (!chbIsFirst.Checked)
                    {
                        if (MessageBox.Show("Өмнөх дамжлага сонгогдоогүй бол энэ дамжлага нь эхнийх гэсэн үг!\nТа үргэлжлүүлэхдээ итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                    }
                    // Rows are ordered by [Order] ascending, so row 0 holds the lowest order;
                    // halving it puts the new step first, e.g. a lowest order of 8 gives 4.
                    if (ds.Tables[tBeforeDamjlaga].Rows.Count > 0)
                        dOrder = Convert.ToDouble(ds.Tables[tBeforeDamjlaga].Rows[0]["Order"]) / 2;
                    else
                        dOrder = 8;
                }
                else if (ds.Tables[tBeforeDamjlaga].Rows.Count > 0)
                {
                    // Reads the [Order] of the chosen previous step from the lookup's data source,
                    // which is the tBeforeDamjlaga table.
                    dOrder = Convert.ToDouble(lueDamjlagaBefore.GetColumnValue("Order"));
                    // Invariant culture keeps a decimal point in the filter expression, so 12.5 is
                    // not written as 12,5 on machines that use a comma separator.
                    DataRow[] dr = ds.Tables[tBeforeDamjlaga].Select("Order > " + dOrder.ToString(CultureInfo.InvariantCulture));
                    // With a later step, the new one takes the midpoint, e.g. previous 16 and next
                    // 24 give (24 - 16) / 2 + 16 = 20. With no later step it goes 8 past the
                    // previous one, e.g. 16 gives 24.
                    if (dr.Length > 0)
                        dOrder = (Convert.ToDouble(dr[0]["Order"]) - dOrder) / 2 + dOrder;
                    else
                        dOrder = dOrder + 8;
                }
                else
                {
                    // The first step of a model with no steps starts at 8, leaving room to insert
                    // before it by halving.
                    dOrder = 8;
                }
                // The batch and its recalculation commit or roll back together.
                SqlTransaction tran = Conn.BeginTransaction();
                try
                {
                    
                    // One batch inserts the step and captures its identity with scope_identity. It
                    // then copies every staged row from tTemp_ZDCF under that id, reruns the
                    // recalculation procedure and selects the id, which ExecuteScalar returns.
                    SqlCommand cmd =
                            new SqlCommand("INSERT INTO " +
                                                "tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], [Desc], TsehID) " +
                                                "SELECT " + iZagvarID.ToString() + ", " +
                                                         "@DamjlagaInfoID, " +
                                                         "@Order, " +
                                                         "@Desc, @TsehID" +
                                             " declare @new_id int select @new_id = scope_identity() " +
                                             "INSERT INTO tZDCF SELECT @new_id, tcf.ZDCostFactorID, tcf.ZDCostFactorCount, tcf.color_group_id, tcf.size_id FROM tTemp_ZDCF tcf " +
                                             "exec spUpdateCardUnelgee_ZDCF @new_id " +
                                             "select @new_id", Conn);
                    cmd.Transaction = tran;
                    cmd.Parameters.AddWithValue("@DamjlagaInfoID", lueDamjlaga.EditValue);
                    cmd.Parameters.Add("@Order", SqlDbType.Float).Value = dOrder;
                    cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = memoDesc.Text;
                    cmd.Parameters.AddWithValue("@TsehID", lueTseh.EditValue);
                    iZagvarDamjlagaID = Convert.ToInt32(cmd.ExecuteScalar());                    
                }
                catch (SqlException ex)
                {
                    // The rollback undoes the step insert and the copied factors together; the
                    // form stays open with the error shown.
                    tran.Rollback();
                    SetOrShowErrMsg(ex.Message);
                    return;
                }
                tran.Commit();
                this.DialogResult = DialogResult.OK;
            }
            else                            //Update
            {
                // Step and previous step are read-only in edit mode, so only the description and
                // workshop change; the recalculation procedure runs in the same batch.
                SqlCommand cmd =
                        new SqlCommand("UPDATE tZagvarDamjlaga SET [Desc]=@Desc, TsehID=@TsehID" +
                                        " WHERE ZagvarDamjlagaID=@id " +
                                        "exec spUpdateCardUnelgee_ZDCF @id", Conn);
                cmd.Parameters.Add("@id", SqlDbType.Int).Value = iZagvarDamjlagaID;
                cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = memoDesc.Text;
                cmd.Parameters.AddWithValue("@TsehID", lueTseh.EditValue);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    SetOrShowErrMsg(ex.Message);
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Fills the read-only model code, prepares the lookups for edit or insert mode, empties
        /// the staging table and applies isEditable.
        /// </summary>
        private void FNewRow_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "SELECT ZagvarCode FROM tZagvar WHERE ZagvarID=" + iZagvarID.ToString(), "z");
            // iZagvarID must name an existing model, since the first row is read without a check.
            tbZagvarCode.Text = ds.Tables["z"].Rows[0][0].ToString();

            if (iZagvarDamjlagaID > -1)
            {
                // In edit mode the step list holds only steps already on this model, so the saved
                // step can still be displayed.
                DBRes.Fill(ds, "SELECT di.DamjlagaInfoID, di.DamjlagaName, di.tseh " +
                                "FROM vDamjlagaInfo di INNER JOIN tDamjlagaGroup dg ON di.DamjlagaGroupID=dg.DamjlagaGroupID " +
                                "WHERE di.DamjlagaInfoID IN (SELECT DamjlagaInfoID FROM tZagvarDamjlaga WHERE ZagvarID=" + iZagvarID.ToString() + ") " +
                                "ORDER BY dg.GroupName, di.DamjlagaName", "di");
                lueDamjlaga.Properties.DataSource = ds.Tables["di"];

                DBRes.Fill(ds, "SELECT * FROM tZagvarDamjlaga WHERE ZagvarDamjlagaID=" + iZagvarDamjlagaID.ToString(), "zd");
                DataRow dr = ds.Tables["zd"].Rows[0];
                // Setting the step fires lueDamjlaga_EditValueChanged, which loads that step's
                // workshops and preselects the first; the saved TsehID is assigned afterwards so
                // it wins.
                lueDamjlaga.EditValue = dr["DamjlagaInfoID"];
                lueTseh.EditValue = dr["TsehID"];
                memoDesc.Text = dr["Desc"].ToString();

                //Засах горимд бол нь засаж болохгүй
                lueDamjlaga.Properties.ReadOnly = true;
                lueDamjlagaBefore.Properties.ReadOnly = true;
                chbIsFirst.Properties.ReadOnly = true;
                btChooseDamjlaga.Enabled = false;
                
                // Edit mode fills the grid from the saved tZDCF rows; insert mode shows nothing
                // until a factor is staged.
                LoadZDCF();

                // A submitted step keeps its description and workshop editable but blocks every
                // cost-factor change and shows the notice.
                if (IsSubmitted)
                {
                    lbForbidden.Visible = true;
                    btAddCF.Enabled = false;
                    btEditCF.Enabled = false;
                    btRemoveCF.Enabled = false;
                    tsmDeleteRow.Enabled = false;
                    tsmEditRow.Enabled = false;
                }

            }
            else
            {
                // Insert mode offers only steps not yet on this model, so a step cannot be added
                // to it twice.
                DBRes.Fill(ds, "SELECT di.DamjlagaInfoID, di.DamjlagaName, di.tseh " +
                                "FROM vDamjlagaInfo di INNER JOIN tDamjlagaGroup dg ON di.DamjlagaGroupID=dg.DamjlagaGroupID " +
                                "WHERE di.DamjlagaInfoID NOT IN (SELECT DamjlagaInfoID FROM tZagvarDamjlaga WHERE ZagvarID=" + iZagvarID.ToString() + ") " +
                                "ORDER BY dg.GroupName, di.DamjlagaName", "di");
                lueDamjlaga.Properties.DataSource = ds.Tables["di"];


                // The model's existing steps ordered by [Order]; btDone_Click relies on this order
                // and on the Order column to place the new step.
                DBRes.Fill(ds, "SELECT di.DamjlagaInfoID, di.DamjlagaName, di.tseh, z.[Order] " +
                                "FROM vDamjlagaInfo di INNER JOIN tDamjlagaGroup dg ON di.DamjlagaGroupID=dg.DamjlagaGroupID " +
                                    "INNER JOIN tZagvarDamjlaga z ON di.DamjlagaInfoID=z.DamjlagaInfoID " +
                                "WHERE z.ZagvarID=" + iZagvarID.ToString() + " " +
                                "ORDER BY z.[Order]", tBeforeDamjlaga);
                lueDamjlagaBefore.Properties.DataSource = ds.Tables[tBeforeDamjlaga];

                // With no existing steps the new one must be first. Setting Checked fires
                // chbIsFirst_CheckedChanged, which disables and clears the previous-step lookup.
                if (ds.Tables[tBeforeDamjlaga].Rows.Count == 0)
                {
                    chbIsFirst.Checked = true;
                    chbIsFirst.Enabled = false;
                }

                // Preselects the step with the highest order, so by default the new step is
                // appended at the end.
                DBRes.Fill(ds, "SELECT TOP 1 DamjlagaInfoID FROM tZagvarDamjlaga WHERE ZagvarID=" + iZagvarID.ToString() + " ORDER BY [Order] DESC", "diid");
                if (ds.Tables["diid"].Rows.Count > 0)
                {
                    lueDamjlagaBefore.EditValue = ds.Tables["diid"].Rows[0][0];
                }   
            }

            // Clears the staging table in both modes so rows staged earlier are not copied into
            // tZDCF by a later insert.
            SqlCommand cmd = new SqlCommand("DELETE FROM tTemp_ZDCF", Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                SetOrShowErrMsg(ex.Message);
                return;
            }

            // When isEditable is false, saving and every cost-factor action are disabled.
            if (!isEditable)
            {
                btAddCF.Enabled = false;
                btEditCF.Enabled = false;
                btRemoveCF.Enabled = false;
                btDone.Enabled = false;
                tsmDeleteRow.Enabled = false;
                tsmEditRow.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the size and color-group choices from this step's cost factors, keeping the
        /// previous choices when they still exist. It then fills the grid with the factors for the
        /// chosen size and color group.
        /// </summary>
        private void LoadZDCF()
        {
            if (!IsLoadZDCF)
                return;

            // -1 stands for no choice and is what the grid filters receive when a list is empty.
            int prevSizeID = -1, prevColorGroupID = -1;

            if (lueClothesSize.Text.Trim().Length > 0)
                prevSizeID = Convert.ToInt32(lueClothesSize.EditValue);
            if (lueZagvarVarGroup.Text.Trim().Length > 0)
                prevColorGroupID = Convert.ToInt32(lueZagvarVarGroup.EditValue);


            // Insert mode reads the staged tTemp_ZDCF rows and edit mode reads this step's saved
            // tZDCF rows; both map factors to sizes through tZDCost.
            if (iZagvarDamjlagaID == -1)
                DBRes.Fill(ds, "SELECT * FROM tClothesSize where ClothesSizeID in (  select distinct c.ClothesSizeID from tTemp_ZDCF t inner join tZDCost c on t.ZDCostFactorID = c.ZDCostFactorID) ORDER BY [Order]", "tClothesSize");
            else
                DBRes.Fill(ds, "SELECT * FROM tClothesSize where ClothesSizeID in (  select distinct c.ClothesSizeID " +
                                    "   from tZDCF t inner join tZDCost c on t.ZDCostFactorID = c.ZDCostFactorID " +
                                    "   where t.ZagvarDamjlagaID = " + iZagvarDamjlagaID.ToString() + ") ORDER BY [Order]", "tClothesSize");
            IsLoadZDCF = false;
            lueClothesSize.Properties.DataSource = ds.Tables["tClothesSize"];
            // Keeps the previous size if it is still offered, else prefers the row whose Size is
            // 'M', else the first row; an empty list leaves the value as it was.
            if (ds.Tables["tClothesSize"].Select("ClothesSizeID=" + prevSizeID.ToString()).Length > 0)
                lueClothesSize.EditValue = prevSizeID;
            else
            {
                DataRow[] dww = ds.Tables["tClothesSize"].Select("Size='M'");
                if (dww.Length > 0)
                    lueClothesSize.EditValue = dww[0]["ClothesSizeID"];
                else if (ds.Tables["tClothesSize"].Rows.Count > 0)
                    lueClothesSize.EditValue = ds.Tables["tClothesSize"].Rows[0]["ClothesSizeID"];
            }
            IsLoadZDCF = true;

            if (iZagvarDamjlagaID == -1)
            {
                DBRes.Fill(ds, "select * from tZagvarVarGroup where id in (  select distinct c.color_group_id from tTemp_ZDCF t inner join tZDCost c on t.ZDCostFactorID = c.ZDCostFactorID)", "tZagvarVarGroup");
            }
            else
            {
                DBRes.Fill(ds, "select * from tZagvarVarGroup where id in (  select distinct c.color_group_id " +
                                        "   from tZDCF t inner join tZDCost c on t.ZDCostFactorID = c.ZDCostFactorID" +
                                        "   where t.ZagvarDamjlagaID = " + iZagvarDamjlagaID.ToString() + ")", "tZagvarVarGroup");
            }
            // The guard is off again while binding color groups; the previous group is kept if
            // present, else the first group is chosen.
            IsLoadZDCF = false;
            lueZagvarVarGroup.Properties.DataSource = ds.Tables["tZagvarVarGroup"];
            if (ds.Tables["tZagvarVarGroup"].Select("id=" + prevColorGroupID.ToString()).Length > 0)
                lueZagvarVarGroup.EditValue = prevColorGroupID;
            else
            {
                if (ds.Tables["tZagvarVarGroup"].Rows.Count > 0)
                lueZagvarVarGroup.EditValue = ds.Tables["tZagvarVarGroup"].Rows[0]["id"];
            }
            IsLoadZDCF = true;

            // Reads back the final choices; an empty table keeps -1, so the grid query filters on
            // -1.
            prevColorGroupID = -1;
            if (ds.Tables["tZagvarVarGroup"].Rows.Count > 0)
                prevColorGroupID = Convert.ToInt32(lueZagvarVarGroup.EditValue);
            prevSizeID = -1;
            if (ds.Tables["tClothesSize"].Rows.Count > 0)
                prevSizeID = Convert.ToInt32(lueClothesSize.EditValue);
            // Edit mode reads saved factors of this step and insert mode reads the staged ones.
            // Both are filtered to one size and one color group, so the grid shows only that
            // slice.
            if (iZagvarDamjlagaID > -1)
                DBRes.Fill(ds, "SELECT * FROM vZDCF WHERE " +
                                                            "   ZagvarDamjlagaID=" + iZagvarDamjlagaID.ToString() + " and " +
                                                            "   ClothesSizeID=" + prevSizeID.ToString() + " and " +
                                                            "   color_group_id=" + prevColorGroupID.ToString(), tZDCF);
            else
                DBRes.Fill(ds, "SELECT * FROM vTemp_ZDCF WHERE " +
                                                            "   ClothesSizeID=" + prevSizeID.ToString() + " and " +
                                                            "   color_group_id=" + prevColorGroupID.ToString(), tZDCF);
            gcZDCF.DataSource = ds.Tables[tZDCF];
            gcZDCF.RefreshDataSource();
        }

        /// <summary>
        /// Checking "first" disables the previous-step lookup. Its value is cleared on both check
        /// and uncheck, so after unchecking, a previous step must be picked again.
        /// </summary>
        private void chbIsFirst_CheckedChanged(object sender, EventArgs e)
        {
            lueDamjlagaBefore.Enabled = !chbIsFirst.Checked;
            lueDamjlagaBefore.EditValue = null;
        }

        /// <summary>
        /// Opens the "Damjlaga" module with the current step id, or -1 when none is chosen, and
        /// applies its result array.
        /// </summary>
        private void btChooseDamjlaga_Click(object sender, EventArgs e)
        {
            object[] arr = new object[] { -1 };

            if (lueDamjlaga.Text.Trim().Length > 0)
                arr[0] = lueDamjlaga.EditValue;

            // Drops TopMost so the module's window can appear above this form.
            TopMost = false;
            object[] res = ShowModule("Damjlaga", arr).resultList;
            // An empty result changes nothing. If res[2] is 1, the step list is refetched with the
            // filter Load used for this mode; if res[0] is 1, the step id in res[1] is selected.
            if (res.Length > 0)
            {
                if ((int)res[2] == 1)
                {
                    if (iZagvarDamjlagaID > -1)
                    {
                        DBRes.Fill(ds, "SELECT di.DamjlagaInfoID, di.DamjlagaName, di.tseh " +
                                        "FROM vDamjlagaInfo di INNER JOIN tDamjlagaGroup dg ON di.DamjlagaGroupID=dg.DamjlagaGroupID " +
                                        "WHERE di.DamjlagaInfoID IN (SELECT DamjlagaInfoID FROM tZagvarDamjlaga WHERE ZagvarID=" + iZagvarID.ToString() + ") " +
                                        "ORDER BY dg.GroupName, di.DamjlagaName", "di");
                        lueDamjlaga.Properties.DataSource = ds.Tables["di"];
                    }
                    else
                    {
                        DBRes.Fill(ds, "SELECT di.DamjlagaInfoID, di.DamjlagaName, di.tseh " +
                                        "FROM vDamjlagaInfo di INNER JOIN tDamjlagaGroup dg ON di.DamjlagaGroupID=dg.DamjlagaGroupID " +
                                        "WHERE di.DamjlagaInfoID NOT IN (SELECT DamjlagaInfoID FROM tZagvarDamjlaga WHERE ZagvarID=" + iZagvarID.ToString() + ") " +
                                        "ORDER BY dg.GroupName, di.DamjlagaName", "di");
                        lueDamjlaga.Properties.DataSource = ds.Tables["di"];
                    }
                }
                if ((int)res[0] == 1)
                {
                    lueDamjlaga.EditValue = res[1];
                }
            }
        }

        /// <summary>
        /// Opens the cost-factor dialog for the current step (-1 when none) and this row's id (-1
        /// in insert mode); on OK the grid is rebuilt and IsZDCF_Changed is raised.
        /// </summary>
        private void btAddCF_Click(object sender, EventArgs e)
        {
            int lueDamjlagaValue = -1;
            if (lueDamjlaga.EditValue != null && lueDamjlaga.EditValue != DBNull.Value)
                lueDamjlagaValue = (int)lueDamjlaga.EditValue;

            FManageCostFactor f = new FManageCostFactor(fMain, lueDamjlagaValue);
            f.Conn = Conn;
            f.iZagvarDamjlagaID = iZagvarDamjlagaID;
            if (f.ShowDialog() == DialogResult.OK)
            {
                LoadZDCF();
                IsZDCF_Changed = true;
            }
            f.Dispose();
        }

        private void btEditCF_Click(object sender, EventArgs e)
        {
            int zdcfID = -1;
            try
            {
                // Uses the first selected grid row; with no selection or a missing id the index or
                // cast fails and the click does nothing.
                zdcfID = (int)gvZDCF.GetRowCellValue(gvZDCF.GetSelectedRows()[0], "ZDCFID");
            }
            catch { return; }

            int lueDamjlagaValue = -1;

            if (lueDamjlaga.EditValue != null && lueDamjlaga.EditValue != DBNull.Value)
                lueDamjlagaValue = (int)lueDamjlaga.EditValue;

            FManageCostFactor f = new FManageCostFactor(fMain, lueDamjlagaValue);
            f.Conn = Conn;
            f.iZDCFID = zdcfID;
            f.iZagvarDamjlagaID = iZagvarDamjlagaID;
            if (f.ShowDialog() == DialogResult.OK)
            {
                LoadZDCF();
                IsZDCF_Changed = true;
            }
            f.Dispose();
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected cost factor from tZDCF in edit mode or
        /// from the staging table in insert mode. It rebuilds the grid and can repeat the removal
        /// on other chosen models.
        /// </summary>
        private void btRemoveCF_Click(object sender, EventArgs e)
        {
            FQuestion f = new FQuestion();
            f.sMessage = "Та энэ өртгийг хасахдаа итгэлтэй байна уу?";
            if (f.ShowDialog() != DialogResult.Yes)
                return;
            // Read before Dispose; it asks to repeat the removal on the other models checked in
            // the main grid.
            bool IsRepeatForRest = f.IsRepeatForRest;
            f.Dispose();

            try
            {
                // Stored in a field because RemoveCFforRest needs the factor id after LoadZDCF has
                // rebound the grid.
                iZDCostFactorIDforDelete = (int)gvZDCF.GetRowCellValue(gvZDCF.GetSelectedRows()[0], "ZDCostFactorID");
            }
            catch { return; }

            if (iZagvarDamjlagaID > -1) //Update
            {
                int zdcfID = -1;
                try
                {
                    zdcfID = (int)gvZDCF.GetRowCellValue(gvZDCF.GetSelectedRows()[0], "ZDCFID");
                }
                catch { return; }

                // The delete and the recalculation share a transaction, so a failed recalculation
                // also undoes the delete.
                SqlTransaction tran = Conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand("DELETE FROM tZDCF WHERE ZDCFID=" + zdcfID.ToString() +
                                                " exec spUpdateCardUnelgee_ZDCF @ZagvarDamjlagaID", Conn);
                cmd.Transaction = tran;
                cmd.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    tran.Rollback();
                    SetOrShowErrMsg(ex.Message);
                    return;
                }
                tran.Commit();
            }
            else    //Insert
            {
                int zdFactorID = -1;
                try
                {
                    zdFactorID = (int)gvZDCF.GetRowCellValue(gvZDCF.GetSelectedRows()[0], "ZDCostFactorID");
                }
                catch { return; }

                // Deletes by factor id rather than by row id, so every staged row for that factor
                // goes, across all sizes and color groups.
                SqlCommand cmd = new SqlCommand("DELETE FROM tTemp_ZDCF WHERE ZDCostFactorID=" + zdFactorID.ToString(), Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    SetOrShowErrMsg(ex.Message);
                    return;
                }
            }

            LoadZDCF();
            IsZDCF_Changed = true;

            // Applied only when a step is chosen, since RemoveCFforRest matches other models'
            // steps by this step's DamjlagaInfoID.
            if (IsRepeatForRest)
            {
                if (lueDamjlaga.EditValue != null && lueDamjlaga.EditValue != DBNull.Value)
                    RemoveCFforRest();
            }
        }

        /// <summary>
        /// In insert mode, closing discards the staged factors. After a successful insert,
        /// iZagvarDamjlagaID holds the new id, so the staging rows are left for the next Load to
        /// clear.
        /// </summary>
        private void FManageRow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (iZagvarDamjlagaID == -1)
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM tTemp_ZDCF", Conn);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    SetOrShowErrMsg(ex.Message);
                }
            }
        }

        /// <summary>
        /// Handles each model checked with IsChoosed in the main grid, other than fMain.iZagvarID.
        /// It deletes that model's tZDCF rows for the same step and the removed cost factor, then
        /// reruns the recalculation for that model's step.
        /// </summary>
        private void RemoveCFforRest()
        {
            int zagvarID = -1;
            // One transaction spans all models, so any SqlException rolls back every model's
            // deletion and stops the loop.
            SqlTransaction tran = Conn.BeginTransaction();
            for (int i = 0; i < fMain.gvZagvar.RowCount; i++)
            {
                if (Convert.ToBoolean(fMain.gvZagvar.GetRowCellValue(i, "IsChoosed")))
                {
                    if (fMain.iZagvarID != (int)fMain.gvZagvar.GetRowCellValue(i, "ZagvarID"))
                    {
                        zagvarID = (int)fMain.gvZagvar.GetRowCellValue(i, "ZagvarID");
                        SqlCommand cmd = new SqlCommand("DELETE tZDCF FROM " +
                                                            "  tZDCF zf INNER JOIN " +
                                                            "  tZagvarDamjlaga zd ON zf.ZagvarDamjlagaID=zd.ZagvarDamjlagaID " +
                                                            "WHERE " +
                                                            "  zd.ZagvarID=" + zagvarID.ToString() + " " +
                                                            "  AND zd.DamjlagaInfoID=@DamjlagaInfoID" +
                                                            "  AND zf.ZDCostFactorID=" + iZDCostFactorIDforDelete.ToString() +
                                                            " declare @ZagvarDamjlagaIDRest int select @ZagvarDamjlagaIDRest = ZagvarDamjlagaID FROM tZagvarDamjlaga" +
                                                            " WHERE ZagvarID=" + zagvarID.ToString() + " AND DamjlagaInfoID=@DamjlagaInfoID" +
                                                            " exec spUpdateCardUnelgee_ZDCF @ZagvarDamjlagaIDRest", Conn);
                        cmd.Transaction = tran;
                        cmd.Parameters.AddWithValue("@DamjlagaInfoID", lueDamjlaga.EditValue);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException ex)
                        {
                            tran.Rollback();
                            SetOrShowErrMsg(ex.Message);
                            return;
                        }
                        cmd.Dispose();
                    }
                }
            }
            tran.Commit();
            iZDCostFactorIDforDelete = -1;
        }

       
        /// <summary>
        /// Loads the workshops linked to the chosen step through tDamjlaga_Tseh and preselects the
        /// first; an empty result leaves lueTseh's value as it was.
        /// </summary>
        private void lueDamjlaga_EditValueChanged(object sender, EventArgs e)
        {
            if (lueDamjlaga.EditValue != null && lueDamjlaga.EditValue != DBNull.Value)
            {
                DBRes.Fill(ds, "select t.* from tTseh t inner join tDamjlaga_Tseh dt on t.TsehID = dt.TsehID where dt.DamjlagaInfoID = " + lueDamjlaga.EditValue.ToString(), "Tseh");
                lueTseh.Properties.DataSource = ds.Tables["Tseh"];
                if (ds.Tables["Tseh"].Rows.Count > 0)
                    lueTseh.EditValue = ds.Tables["Tseh"].Rows[0]["TsehID"];
            }


        }

      

        /// <summary>
        /// Size and color-group changes rebuild the grid; changes made by LoadZDCF itself return
        /// early through IsLoadZDCF.
        /// </summary>
        private void lueClothesSize_EditValueChanged(object sender, EventArgs e)
        {
            LoadZDCF();
        }

        private void lueZagvarVarGroup_EditValueChanged(object sender, EventArgs e)
        {
            LoadZDCF();
        }

        /// <summary>
        /// Context-menu items reuse the button handlers, so they follow the same selection and
        /// confirmation rules.
        /// </summary>
        private void tsmEditRow_Click(object sender, EventArgs e)
        {
            btEditCF_Click(null, null);
        }

        private void tsmDeleteRow_Click(object sender, EventArgs e)
        {
            btRemoveCF_Click(null, null);
        }
    }
}
