/*
 * Runs a dialog that creates or edits one colour variant of a model: the list of thread colours,
 * each colour's share in percent and its weight for one chosen clothing size. Load fills lookups
 * and the grid from the database, and the grid handlers keep percent_prog, percent_done and weight
 * consistent in whichever direction the radio buttons select. Removed rows are queued in
 * delete_ids, and btDone_Click validates, then writes the header (Save), the colour lines
 * (Save_Lines) and the spUpdateZagvarColorWeight call in that order inside one transaction. Every
 * save step rolls the transaction back itself on failure, so the caller only has to stop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraLayout;

namespace ZagvarColor
{
    public partial class FManageZagvarVar : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Holds every table the form uses: groups, sizes, the colour lookup (tRepUtas), the grid
        /// rows (tGrid) and the scratch table "entry", which is refilled by each query in Load.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// iZagvarVarID is -1 for a new variant; Save replaces it with the inserted id, and the
        /// failure paths put it back to -1 when inserting.
        /// </summary>
        public int iZagvarVarID = -1, iZagvarID = -1;
        bool IsInsertAction;
        string tGrid = "tGrid", tRepUtas = "tRepUtas";
        bool is_used_in_zahialga = false;
        /// <summary>
        /// Ids of already-saved colour rows that the user removed; Save_Lines deletes them all in
        /// one statement.
        /// </summary>
        List<int> delete_ids = new List<int>();
        /// <summary>
        /// Grid rows that received a new ZagvarColorID during the current save, kept so
        /// ResetInsertedIDs can clear those ids if the transaction is rolled back.
        /// </summary>
        List<DataRow> inserted_rows = new List<DataRow>();
        /// <summary>
        /// Filtered view set on the colour editor while it is open and disposed when it closes.
        /// </summary>
        DataView dvUtasColor;
        /// <summary>
        /// Re-entry guard: cleared while the recalculation handlers write cells themselves, so
        /// those writes do not start another recalculation.
        /// </summary>
        bool IsChangePercentOrWeight = true;

        public FManageZagvarVar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the lookups, picks default group and size, reads the existing variant when there
        /// is one, and locks editing if that variant is already used in an order.
        /// </summary>
        private void FManageZagvarVar_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "select * from tZagvarVarGroup with (nolock)", "tZagvarVarGroup");
            lueZagvarVarGroup.Properties.DataSource = ds.Tables["tZagvarVarGroup"];
            if (ds.Tables["tZagvarVarGroup"].Rows.Count > 0)
            {
                // Defaults the group to the first row returned so the required group field is
                // never empty for a new variant.
                lueZagvarVarGroup.EditValue = ds.Tables["tZagvarVarGroup"].Rows[0]["id"];
            }
            
            // Supplies @var_id for the colour lookup query below; for a new variant it is -1.
            DBRes.AddParam(new SqlParameter("@var_id", SqlDbType.Int)).Value = iZagvarVarID;
            // The lookup lists active colours plus any colour this variant already uses, so an
            // inactive colour on an existing row still shows its name in the grid.
            DBRes.Fill(ds, 
                "select uc.UtasColorID, uc.ColorName, g.UtasGroupName GroupName, uc.is_active, uc.group_num_of " +
                "from " +
                "	tUtasColor uc with (nolock) left join " +
                "	tUtasGroup g with (nolock) on uc.UtasGroupID = g.UtasGroupID left join " +
                "	( " +
                "		select distinct c.UtasColorID " +
                "		from " +
                "			tZagvarColor c with (nolock) " +
                "		where c.ZagvarVarID = @var_id " +
                "	) zc on uc.UtasColorID = zc.UtasColorID " +
                "where uc.is_active = 1 or zc.UtasColorID is not null " +
                "order by uc.ColorName", 
                tRepUtas
            );
            repUtas.DataSource = ds.Tables[tRepUtas];

            DBRes.Fill(ds, "select * from tClothesSize with (nolock) order by [Order] desc", "tsize");
            lueSize.Properties.DataSource = ds.Tables["tsize"];
            // Size "M" is the default weight size when the size table contains it; otherwise the
            // size stays empty until the user picks one.
            if (ds.Tables["tsize"].Select("Size = 'M'").Length > 0)
            {
                lueSize.EditValue = ds.Tables["tsize"].Select("Size = 'M'")[0]["ClothesSizeID"];
            }
            
            if (iZagvarVarID > -1)
            {
                DBRes.Fill(ds, "SELECT v.VarName, v.group_id, dbo.fZagvarVarNameFromZVC(v.ZagvarVarID) zlname FROM tZagvarVar v with (nolock) WHERE v.ZagvarVarID=" + iZagvarVarID, "entry");
                tbVarName.Text = ds.Tables["entry"].Rows[0]["VarName"].ToString();
                string is_freewear_color = ds.Tables["entry"].Rows[0]["zlname"].ToString();

                // Keeps the default group when the stored group_id is empty.
                if (!NULL.Contains(ds.Tables["entry"].Rows[0]["group_id"]))
                {
                    lueZagvarVarGroup.EditValue = ds.Tables["entry"].Rows[0]["group_id"];
                }

                DBRes.Fill(ds,
                    "select distinct w.ClothesSizeID, s.Size, s.[order] " +
                    "from " +
                    "	tZagvarColorWeight w with (nolock) inner join " +
                    "	tZagvarColor c with (nolock) on w.ZagvarColorID = c.ZagvarColorID inner join " +
                    "	tClothesSize s with (nolock) on w.ClothesSizeID = s.ClothesSizeID " +
                    "where c.ZagvarVarID = " + iZagvarVarID + " " +
                    "order by s.[order]",
                    "entry"
                );
                // When weights are already stored, the size is narrowed to sizes that have
                // weights: "M" if present, else the first by [order]; with no stored weights the
                // earlier default stays.
                if (ds.Tables["entry"].Rows.Count > 0)
                {
                    if (ds.Tables["entry"].Select("Size = 'M'").Length > 0)
                    {
                        lueSize.EditValue = ds.Tables["entry"].Select("Size = 'M'")[0]["ClothesSizeID"];
                    }
                    else
                    {
                        lueSize.EditValue = ds.Tables["entry"].Rows[0]["ClothesSizeID"];
                    }
                }

                DBRes.AddParam(new SqlParameter("@var_id", SqlDbType.Int)).Value = iZagvarVarID;
                DBRes.Fill(ds, 
                    "if exists ( " +
	                "    select l.OMListDotoodID " +
	                "    from " +
		            "	    tOMListDotood l with (nolock) " +
	                "    where l.ZagvarVarID = @var_id " +
                    ") " +
	                "    select cast(1 as bit) used_in_zahialga; " +
                    "else " +
	                "    select cast(0 as bit) used_in_zahialga;",
                    "entry"
                );
                // The variant is treated as used in an order only when the query returns true and
                // the current name equals the zlname value read above; then all editing buttons
                // are disabled and a red warning is shown.
                if (ds.Tables["entry"].Rows.Count > 0 && Convert.ToBoolean(ds.Tables["entry"].Rows[0][0]) == true && tbVarName.Text.Trim() == is_freewear_color)
                {
                    is_used_in_zahialga = true;

                    lbWarning.Text = "Энэ өнгөний хувилбарыг Захиалгад ашигласан байна!";
                    lbWarning.Visible = true;
                }

                Text = "Загварын өнгө засах";
            }
            else
            {
                Text = "Шинэ загварын өнгө оруулах";
                IsInsertAction = true;
            }
            
            // Loads the grid with the rows for the chosen size; this also covers the case where
            // the size value did not change and no reload was triggered by the size editor.
            LoadGrid();

            // Editing stays possible only when the variant is not used in an order and the base
            // class flag isEditable allows it.
            btAddColor.Enabled = !is_used_in_zahialga && isEditable;
            btRemoveColor.Enabled = !is_used_in_zahialga && isEditable;
            tsmNew.Enabled = !is_used_in_zahialga && isEditable;
            btDone.Enabled = !is_used_in_zahialga && isEditable;

            // Starts in percent-to-weight mode: percent_prog stays editable and typing a weight
            // rescales the other rows through repWeight_EditValueChanging.
            rbPercentToWeight.Checked = true;
        }

        /// <summary>
        /// Appends an empty colour row numbered one past the highest ColorNumber and opens its
        /// colour editor.
        /// </summary>
        private void btAddColor_Click(object sender, EventArgs e)
        {
            // Commits any pending cell edit and clears the filter so the new row is visible and is
            // the last row handle.
            gvGrid.PostEditor();
            gvGrid.ActiveFilter.Clear();

            DataRow nr = ds.Tables[tGrid].NewRow();
            int max_clr_num = 0;
            foreach (DataRow r in ds.Tables[tGrid].Rows)
            {
                // ColorNumber gaps are not filled: numbers 1, 2 and 4 give 5 to the new row, and
                // an empty grid gives 1.
                if (max_clr_num < Convert.ToInt32(r["ColorNumber"])) max_clr_num = Convert.ToInt32(r["ColorNumber"]);
            }
            nr["ColorNumber"] = max_clr_num + 1;
            
            ds.Tables[tGrid].Rows.Add(nr);

            // Focuses the new row in the first visible column, the colour code, and opens its
            // editor at once.
            gvGrid.FocusedRowHandle = gvGrid.RowCount - 1;
            gvGrid.FocusedColumn = gvGrid.VisibleColumns[0];
            gvGrid.ShowEditor();
        }

        private void tsmNew_Click(object sender, EventArgs e)
        {
            // The context menu item, also reachable by Ctrl+N, reuses the Add button logic.
            btAddColor_Click(null, null);
        }

        /// <summary>
        /// Removes the focused row; a row that already has a ZagvarColorID is remembered for
        /// deletion at save, while an unsaved row simply disappears.
        /// </summary>
        private void btRemoveColor_Click(object sender, EventArgs e)
        {
            if (gvGrid.FocusedRowHandle >= 0)
            {
                if (!NULL.Contains(gvGrid.GetRowCellValue(gvGrid.FocusedRowHandle, "ZagvarColorID")))
                {
                    delete_ids.Add(Convert.ToInt32(gvGrid.GetRowCellValue(gvGrid.FocusedRowHandle, "ZagvarColorID")));
                }
                // GetDataSourceRowIndex maps the view's row handle to the table index, which
                // differs from the handle when the view is sorted.
                ds.Tables[tGrid].Rows.RemoveAt(gvGrid.GetDataSourceRowIndex(gvGrid.FocusedRowHandle));

                // Rebuilds the variant name so it no longer lists the removed colour.
                UpdateVarName();
            }
        }

        /// <summary>
        /// Reloads tGrid for the current variant with the weight for the selected size; a colour
        /// without a weight row for that size gets a null weight.
        /// </summary>
        void LoadGrid()
        {
            DBRes.AddParam(new SqlParameter("@var_id", SqlDbType.Int)).Value = iZagvarVarID;
            // The selected size goes straight into @size_id, so changing the size shows a
            // different set of weights for the same colours.
            DBRes.AddParam(new SqlParameter("@size_id", SqlDbType.Int)).Value = lueSize.EditValue;
            DBRes.Fill(ds, 
                "SELECT c.*, w.[weight] FROM " +
                "	tZagvarColor c with (nolock) left join " +
                "	tZagvarColorWeight w with (nolock) on c.ZagvarColorID = w.ZagvarColorID and w.ClothesSizeID = @size_id " +
                "WHERE c.ZagvarVarID = @var_id " +
                "order by c.ColorNumber",
                tGrid
            );

            gcGrid.DataSource = ds.Tables[tGrid];
            // The colour column is locked for variants used in an order, while the percent and
            // weight columns follow only isEditable.
            gvGrid.Columns["UtasColorID"].OptionsColumn.AllowEdit = !is_used_in_zahialga & isEditable;
            gvGrid.Columns["percent_prog"].OptionsColumn.AllowEdit = isEditable;
            gvGrid.Columns["weight"].OptionsColumn.AllowEdit = isEditable;
        }

        /// <summary>
        /// Builds the variant name from the grid's colour names joined by "/": colours named A and
        /// B give "A/B". Rows without a colour, or whose colour is missing from the lookup, are
        /// skipped, and an empty grid gives an empty name.
        /// </summary>
        void UpdateVarName()
        {
            string varname = "";
            foreach (DataRow r in ds.Tables[tGrid].Rows)
            {
                if (!NULL.Contains(r["UtasColorID"]))
                {
                    DataRow[] uc = ds.Tables[tRepUtas].Select("UtasColorID=" + r["UtasColorID"]);
                    if (uc.Length > 0) varname += uc[0]["ColorName"] + "/";
                }
            }
            // Drops the trailing "/" appended after the last name.
            if (varname.Length > 0) varname = varname.Substring(0, varname.Length - 1);
            tbVarName.Text = varname;
        }

        /// <summary>
        /// Inserts or updates the tZagvarVar header inside the given transaction; on success it
        /// returns true and leaves the transaction open for the next steps.
        /// </summary>
        bool Save(SqlTransaction tran)
        {
            SqlCommand sql = new SqlCommand("", Conn);
            sql.Transaction = tran;

            if (iZagvarVarID == -1)
            {
                // scope_identity() returns the new ZagvarVarID, which Save_Lines then uses for
                // every colour row.
                sql.CommandText = "insert into tZagvarVar (ZagvarID, VarName, group_id) select @ZagvarID, @VarName, @group_id; select scope_identity()";
            }
            else
            {
                sql.CommandText = "update tZagvarVar set VarName = @VarName, group_id = @group_id where ZagvarVarID=@var_id";
                sql.Parameters.Add("@var_id", SqlDbType.Int).Value = iZagvarVarID;
            }
            sql.Parameters.Add("@group_id", SqlDbType.Int).Value = lueZagvarVarGroup.EditValue;
            sql.Parameters.Add("@ZagvarID", SqlDbType.Int).Value = iZagvarID;
            sql.Parameters.Add("@VarName", SqlDbType.NVarChar, 100).Value = tbVarName.Text;
            try
            {
                if (iZagvarVarID == -1)
                {
                    iZagvarVarID = Convert.ToInt32(sql.ExecuteScalar());
                }
                else
                {
                    sql.ExecuteNonQuery();
                }
            }
            catch (SqlException caught)
            {
                // Restores -1 after a failed insert so that the next attempt inserts again instead
                // of updating a row that was rolled back.
                if (IsInsertAction) iZagvarVarID = -1;
                tran.Rollback();
                SetOrShowErrMsg(caught.Message);
                return false;
            }
            sql.Parameters.Clear();
            sql.Dispose();
            return true;
        }

        /// <summary>
        /// Deletes removed rows, then inserts or updates every grid row together with its weight
        /// for the selected size, all in the caller's transaction.
        /// </summary>
        bool Save_Lines(SqlTransaction tran)
        {
            SqlCommand sql = new SqlCommand("", Conn);
            sql.Transaction = tran;

            inserted_rows.Clear();
            string all_id = "";
            foreach (int id in delete_ids)
            {
                // Builds a list such as ", 5, 9"; Substring(2) drops the leading separator to give
                // "5, 9" for the IN clause.
                all_id += ", " + id;
            }
            if (all_id != "")
            {
                all_id = all_id.Substring(2);
                sql.CommandText = "delete from tZagvarColor where ZagvarColorID in (" + all_id + ")";
                try
                {
                    sql.ExecuteNonQuery();
                }
                catch (SqlException caught)
                {
                    if (IsInsertAction) iZagvarVarID = -1;
                    tran.Rollback();
                    SetOrShowErrMsg(caught.Message);
                    return false;
                }
            }

            foreach (DataRow r in ds.Tables[tGrid].Rows)
            {
                // In weight-to-percent mode every row needs a positive weight; the first row
                // without one aborts the whole save and names its ColorNumber in the message.
                if (rbWeightToPercent.Checked == true)
                {
                    if (NULL.Contains(r["weight"]) || Convert.ToDecimal(r["weight"]) <= 0)
                    {
                        if (IsInsertAction) iZagvarVarID = -1;
                        tran.Rollback();
                        ResetInsertedIDs();
                        MessageBox.Show(r["ColorNumber"] + " дэсд харгалзах жинг заавал оруулна уу!");
                        return false;
                    }
                }

                sql.Parameters.Clear();
                // A row with no ZagvarColorID is new: the statement inserts the colour, inserts
                // its weight for this size and returns the new id.
                if (NULL.Contains(r["ZagvarColorID"]))
                {
                    sql.CommandText = "INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, ColorNumber, percent_done, percent_prog) VALUES (@ZagvarVarID, @UtasColorID, @ColorNumber, @percent_done, @percent_prog); set @ZagvarColorID = scope_identity(); insert into tZagvarColorWeight (ZagvarColorID, [weight], ClothesSizeID) select @ZagvarColorID, @weight, @size_id; select @ZagvarColorID";
                }
                else
                {
                    // An existing row is updated, and its weight for this size is updated when
                    // present or inserted when that size has no weight row yet.
                    sql.CommandText = "UPDATE tZagvarColor SET " +
                        "	UtasColorID=@UtasColorID, ColorNumber=@ColorNumber, " +
                        "	percent_done=@percent_done, percent_prog=@percent_prog " +
                        "WHERE ZagvarColorID = @ZagvarColorID; " +
                        "declare @id int; " +
                        "select @id = w.ZagvarColorWeightID from tZagvarColorWeight w with (nolock) where w.ZagvarColorID = @ZagvarColorID and w.ClothesSizeID = @size_id; " +
                        "if @id is null " +
                        "	insert into tZagvarColorWeight (ZagvarColorID, [weight], ClothesSizeID) " +
                        "	select @ZagvarColorID, @weight, @size_id; " +
                        "else " +
                        "	update tZagvarColorWeight set [weight] = @weight where ZagvarColorWeightID = @id";
                }
                sql.Parameters.Add("@ZagvarColorID", SqlDbType.Int).Value = r["ZagvarColorID"];
                sql.Parameters.Add("@ZagvarVarID", SqlDbType.Int).Value = iZagvarVarID;
                sql.Parameters.Add("@UtasColorID", SqlDbType.Int).Value = r["UtasColorID"];
                sql.Parameters.Add("@ColorNumber", SqlDbType.Int).Value = r["ColorNumber"];
                sql.Parameters.Add("@percent_done", SqlDbType.Decimal).Value = r["percent_done"];
                sql.Parameters.Add("@percent_prog", SqlDbType.Decimal).Value = r["percent_prog"];
                sql.Parameters.Add("@weight", SqlDbType.Decimal).Value = r["weight"];
                sql.Parameters.Add("@size_id", SqlDbType.Int).Value = lueSize.EditValue;
                try
                {
                    if (NULL.Contains(r["ZagvarColorID"]))
                    {
                        // The new id is written back to the row so a later save updates it rather
                        // than inserting it twice.
                        r["ZagvarColorID"] = sql.ExecuteScalar();
                        inserted_rows.Add(r);
                    }
                    else
                    {
                        sql.ExecuteNonQuery();
                    }
                }
                catch (SqlException caught)
                {
                    if (IsInsertAction) iZagvarVarID = -1;
                    tran.Rollback();
                    ResetInsertedIDs();
                    SetOrShowErrMsg(caught.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns rows inserted during a rolled-back save to the unsaved state, so their ids do
        /// not point at records that no longer exist.
        /// </summary>
        void ResetInsertedIDs()
        {
            foreach (DataRow r in inserted_rows) r["ZagvarColorID"] = DBNull.Value;
            inserted_rows.Clear();
        }

        bool Save_UpdateOtherSizeWeights(SqlTransaction tran)
        {
            SqlCommand sql = new SqlCommand("spUpdateZagvarColorWeight", Conn);
            sql.CommandType = CommandType.StoredProcedure;
            sql.Transaction = tran;

            sql.Parameters.Add("@var_id", SqlDbType.Int).Value = iZagvarVarID;
            sql.Parameters.Add("@this_size_id", SqlDbType.Int).Value = lueSize.EditValue;
            sql.Parameters.Add("@is_in_other_tran", SqlDbType.Bit).Value = true;
            try
            {
                sql.ExecuteNonQuery();
            }
            catch (SqlException caught)
            {
                if (IsInsertAction) iZagvarVarID = -1;
                tran.Rollback();
                ResetInsertedIDs();
                SetOrShowErrMsg(caught.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the form, then saves the header, the lines and the stored procedure call as
        /// one transaction and closes the dialog with OK.
        /// </summary>
        private void btDone_Click(object sender, EventArgs e)
        {
            gvGrid.PostEditor();
            string caption = "";
            // All failed checks are collected into a single message, so the user sees every
            // problem at once.
            if (gvGrid.RowCount == 0)
            {
                caption += "Ядаж нэг өнгө сонгон оруулна уу!\n";
            }
            if (lueZagvarVarGroup.Text.Trim().Length == 0)
            {
                caption += "Өнгөний хэв шинжийг сонгоно уу!\n";
            }
            if (NULL.Contains(lueSize.EditValue))
            {
                caption += "Жин оруулж буй размераа сонгоно уу!\n";
            }
            // The zero-share check applies only with two or more rows; a single colour may be
            // saved without percent_done.
            if (gvGrid.RowCount > 1 && ds.Tables[tGrid].Select("percent_done is null or percent_done = 0").Length > 0)
            {
                caption += "Өнгө тус бүрийн эзлэх хувь эсвэл жинг оруулна уу!\n";
            }
            if (caption != "")
            {
                MessageBox.Show(caption);
                return;
            }

            // The name is refreshed before saving so that the stored VarName matches the colours
            // in the grid.
            UpdateVarName();
            SqlTransaction tran = Conn.BeginTransaction();
            // A failing step has already rolled back the transaction and reported the error, so
            // the click handler just stops.
            if (!Save(tran)) { return; }
            if (!Save_Lines(tran)) { return; }
            if (!Save_UpdateOtherSizeWeights(tran)) { return; }
            tran.Commit();
            IsDBChanged = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Enter moves to the third visible column, the programme percent, and opens its editor.
        /// </summary>
        private void gvUtasColor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gvGrid.FocusedColumn = gvGrid.VisibleColumns[2];
                gvGrid.ShowEditor();
            }
        }

        /// <summary>
        /// Keeps the name and the three numeric columns consistent after a cell is edited in the
        /// grid.
        /// </summary>
        private void gvUtasColor_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "UtasColorID") UpdateVarName();

            // A percent_prog edit recalculates every row from the programme percentages:
            // percent_done is the row's share of the percent total, and weight is that share of
            // the current total weight.
            if (e.Column.FieldName == "percent_prog")
            {
                if (!IsChangePercentOrWeight) return;

                decimal pp_sum = 0, w_sum = 0;
                for (int i = 0; i < gvGrid.RowCount; ++i)
                {
                    if (!NULL.Contains(gvGrid.GetRowCellValue(i, "percent_prog")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "percent_prog").ToString()))
                        pp_sum += Convert.ToDecimal(gvGrid.GetRowCellValue(i, "percent_prog"));

                    if (!NULL.Contains(gvGrid.GetRowCellValue(i, "weight")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "weight").ToString()))
                        w_sum += Convert.ToDecimal(gvGrid.GetRowCellValue(i, "weight"));
                }

                // Example: percents 30 and 10 with weights 2 and 2 give pp_sum 40 and w_sum 4, so
                // percent_done becomes 75 and 25 and the weights become 3 and 1. With all percents
                // empty or zero, nothing changes.
                if (pp_sum != 0)
                {
                    for (int i = 0; i < gvGrid.RowCount; ++i)
                    {
                        decimal pp_temp = 0;
                        decimal w_temp = 0;

                        if (!NULL.Contains(gvGrid.GetRowCellValue(i, "percent_prog")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "percent_prog").ToString()))
                            pp_temp = Convert.ToDecimal(gvGrid.GetRowCellValue(i, "percent_prog"));

                        if (!NULL.Contains(gvGrid.GetRowCellValue(i, "weight")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "weight").ToString()))
                            w_temp = Convert.ToDecimal(gvGrid.GetRowCellValue(i, "weight"));

                        gvGrid.SetRowCellValue(i, "percent_done", pp_temp / pp_sum * 100);

                        // The guard is cleared while weight is written so that this write does not
                        // run the weight branch below.
                        IsChangePercentOrWeight = false;
                        gvGrid.SetRowCellValue(i, "weight", pp_temp / pp_sum * w_sum);
                        IsChangePercentOrWeight = true;
                    }
                }
            }

            // A weight edit in weight-to-percent mode recalculates the percentages from the
            // weights, which is the reverse of the branch above.
            if (e.Column.FieldName == "weight" && IsChangePercentOrWeight)
            {
                if (!rbWeightToPercent.Checked) return;

                decimal pp_sum = 0, w_sum = 0;
                for (int i = 0; i < gvGrid.RowCount; ++i)
                {
                    if (!NULL.Contains(gvGrid.GetRowCellValue(i, "percent_prog")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "percent_prog").ToString()))
                        pp_sum += Convert.ToDecimal(gvGrid.GetRowCellValue(i, "percent_prog"));

                    if (!NULL.Contains(gvGrid.GetRowCellValue(i, "weight")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "weight").ToString()))
                        w_sum += Convert.ToDecimal(gvGrid.GetRowCellValue(i, "weight"));
                }

                // Example: weights 3 and 1 give w_sum 4, so percent_done becomes 75 and 25, and
                // with pp_sum 40 percent_prog becomes 30 and 10.
                if (w_sum != 0)
                {
                    for (int i = 0; i < gvGrid.RowCount; ++i)
                    {                       
                        decimal pp_temp = 0;
                        decimal w_temp = 0;

                        if (!NULL.Contains(gvGrid.GetRowCellValue(i, "percent_prog")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "percent_prog").ToString()))
                            pp_temp = Convert.ToDecimal(gvGrid.GetRowCellValue(i, "percent_prog"));

                        if (!NULL.Contains(gvGrid.GetRowCellValue(i, "weight")) && MiniFunc.isFloat(gvGrid.GetRowCellValue(i, "weight").ToString()))
                            w_temp = Convert.ToDecimal(gvGrid.GetRowCellValue(i, "weight"));

                        gvGrid.SetRowCellValue(i, "percent_done", w_temp / w_sum * 100);

                        // Writing percent_prog with the guard cleared makes the percent_prog
                        // branch return at once instead of recalculating again.
                        IsChangePercentOrWeight = false;
                        gvGrid.SetRowCellValue(i, "percent_prog", w_temp / w_sum * pp_sum);
                        IsChangePercentOrWeight = true;
                    }
                }
            }
        }

        /// <summary>
        /// Changing the size reloads the grid with that size's weights.
        /// </summary>
        private void lueSize_EditValueChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Keeps the variant name current after a row edit is committed.
        /// </summary>
        private void gvGrid_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            gvGrid.PostEditor();
            UpdateVarName();
        }

        /// <summary>
        /// In weight-to-percent mode percent_prog becomes derived, so it is made read-only;
        /// switching back makes it editable again.
        /// </summary>
        private void rbWeightToPercent_CheckedChanged(object sender, EventArgs e)
        {
            gvGrid.Columns["percent_prog"].OptionsColumn.AllowEdit = !rbWeightToPercent.Checked;
        }

        /// <summary>
        /// In percent-to-weight mode, each change of the focused row's weight rescales the other
        /// rows by their percent_done relative to the focused row.
        /// </summary>
        private void repWeight_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (rbWeightToPercent.Checked) return;

            decimal focusrow_this_percent_done = 0, focusrow_this_weight = 0;
            if (!NULL.Contains(gvGrid.GetRowCellValue(gvGrid.FocusedRowHandle, "percent_done")))
                focusrow_this_percent_done = Convert.ToDecimal(gvGrid.GetRowCellValue(gvGrid.FocusedRowHandle, "percent_done"));
            if (!NULL.Contains(e.NewValue)) focusrow_this_weight = Convert.ToDecimal(e.NewValue);

            // A focused row without a share gives no ratio to scale by, so the other rows are left
            // unchanged.
            if (focusrow_this_percent_done == 0) return;

            for (int i = 0; i < gvGrid.RowCount; ++i)
            {
                if (i != gvGrid.FocusedRowHandle)
                {
                    decimal percent_done = 0;
                    if (!NULL.Contains(gvGrid.GetRowCellValue(i, "percent_done")))
                        percent_done = Convert.ToDecimal(gvGrid.GetRowCellValue(i, "percent_done"));

                    IsChangePercentOrWeight = false;
                    // Example: the focused row has percent_done 25 and the new weight 1; a row
                    // with percent_done 75 then gets 75 / 25 * 1 = 3.
                    if (focusrow_this_percent_done > 0)
                        gvGrid.SetRowCellValue(i, "weight", percent_done / focusrow_this_percent_done * focusrow_this_weight);
                    else
                        gvGrid.SetRowCellValue(i, "weight", 0);
                    IsChangePercentOrWeight = true;
                }
            }
        }

        /// <summary>
        /// While the colour cell is being edited, the dropdown offers only active colours, and when
        /// DefaultSettings.IsConnectedOF is set, only those that also have group_num_of.
        /// </summary>
        private void gvGrid_ShownEditor(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (gv.FocusedColumn.FieldName == "UtasColorID" && gv.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
            {
                DevExpress.XtraEditors.LookUpEdit led = (DevExpress.XtraEditors.LookUpEdit)gv.ActiveEditor;
                // The view wraps the editor's colour table, so inactive colours stay in the table
                // for displaying existing rows but are hidden from selection.
                this.dvUtasColor = new System.Data.DataView(led.Properties.DataSource as System.Data.DataTable);
                if (!DefaultSettings.IsConnectedOF)
                {
                    this.dvUtasColor.RowFilter = "is_active = 1";
                }
                else
                    this.dvUtasColor.RowFilter = "is_active = 1 and group_num_of is not null";

                led.Properties.DataSource = this.dvUtasColor;
            }
        }

        /// <summary>
        /// Releases the filtered view created in gvGrid_ShownEditor once the editor closes.
        /// </summary>
        private void gvGrid_HiddenEditor(object sender, EventArgs e)
        {
            if (this.dvUtasColor != null)
            {
                this.dvUtasColor.Dispose();
                this.dvUtasColor = null;
            }
        }
    }
}
