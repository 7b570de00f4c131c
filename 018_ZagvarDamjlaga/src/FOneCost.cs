/*
 * Edits the direct cost of one style operation for one clothing size, either as one cost shared by
 * every color group or as a separate cost per color group. Loading is deferred: Load covers the
 * form with a panel, Shown starts a timer, and the timer's handler reads the hourly rate, the
 * style's programmed minutes and a conversion percent before LoadAll fills the grid and picks the
 * mode. Cost and minutes convert into each other through the hourly rate, guarded by a shared
 * flag. Saving writes each group's cost through stored procedures in one transaction and then
 * stores the conversion percent.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using PluginInterface;

#endregion

namespace ZagvarDamjlaga
{
    public partial class FOneCost : FormPlugin
    {
        DateTime date;
        /// <summary>
        /// Shared by every query in this form: the size list goes to tClothesSize, the rate,
        /// minutes and percent go through the reused table name "entry", and the grid rows go
        /// through tGrid.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Holds the cost of each color group as it was when LoadAll last ran, with a missing cost
        /// stored as 0.0. The per-group save compares the grid against it.
        /// </summary>
        List<OldValue> oldValues = new List<OldValue>();

        /// <summary>
        /// These public fields are read by the timer handler after the form is shown, so the caller
        /// sets them beforehand. When IsSubmitted is true, the warning label appears and saving is
        /// disabled.
        /// </summary>
        public bool IsSubmitted;
        public int iZagvarDamjlagaID = -1;
        /// <summary>
        /// The value -1 makes the size 'M' the default if that row exists. Any other value is put
        /// into the size lookup as given.
        /// </summary>
        public int iSize_ID = -1;
        string tGrid = "tGrid";
        /// <summary>
        /// Stays true until loading ends. This keeps the size lookup's change handler from
        /// reloading while the timer handler sets the size itself and calls LoadAll directly.
        /// </summary>
        bool IsOnLoading = true;
        /// <summary>
        /// Counts timer ticks. Loading starts on the fourth tick, which is about 400 ms after Shown
        /// at the 100 ms interval.
        /// </summary>
        int tr_start_tick;
        Timer tr_start = new Timer();
        /// <summary>
        /// Covers the form during loading. It is disposed and set to null once loading ends.
        /// </summary>
        Panel pLoading = new Panel();
        private LayoutControlItem layoutControlItem7;
        private Panel panel1;
        private SimpleButton btCancel;
        private SimpleButton btDone;
        private GridControl gcGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGrid;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private RadioButton rbIsOne;
        private RadioButton rbIsDiffer;
        private CalcEdit tbCost;
        private LabelControl lbForbidden;
        private LabelControl labelControl1;
        public LookUpEdit lueClothesSize;
        private GridColumn gridColumn3;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private CalcEdit tbMinute;
        private LabelControl labelControl5;
        private CalcEdit tbTimeParam;
        private LabelControl labelControl19;
        private CalcEdit tbMinuteOther;
        private LabelControl labelControl16;
        private CalcEdit tbMinuteBody;
        private System.Windows.Forms.GroupBox groupBox1;
        private LabelControl labelControl6;
        private CalcEdit tbMinuteTotal;
        private SimpleButton btSetMinuteByPercent;
        private CalcEdit tbConvertPercent;
        private LabelControl labelControl7;

        public FOneCost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a green loading panel the size of the form, with its label centered. It is
        /// brought in front of all designer controls so nothing can be used before the data
        /// arrives.
        /// </summary>
        void FNewWeight_Load(object sender, EventArgs e)
        {
            pLoading.BackColor = Color.LightGreen;
            pLoading.Left = 0;
            pLoading.Top = 0;
            pLoading.Width = Width;
            pLoading.Height = Height;
            Label lLoading = new Label();
            lLoading.Text = "Дуудаж байна ...";
            lLoading.Parent = pLoading;
            lLoading.Top = (pLoading.Height - lLoading.Height) / 2;
            lLoading.Left = (pLoading.Width - lLoading.Width) / 2;
            pLoading.Parent = this;
            pLoading.BringToFront();
        }

        /// <summary>
        /// Loading is deferred to the timer rather than done here, so the form and the loading
        /// panel are painted before the blocking queries run.
        /// </summary>
        void FOneCost_Shown(object sender, EventArgs e)
        {
            tr_start.Interval = 100;
            tr_start.Tick += Tr_start_Tick;
            tr_start.Start();
        }

        void Tr_start_Tick(object sender, EventArgs e)
        {
            tr_start_tick++;
            // Ticks 1 to 3 return early. On tick 4 the timer stops, so the load below runs only
            // once.
            if (tr_start_tick <= 3) return;

            tr_start.Stop();

            date = GetServerDate();

            // The lookup's display member Size and value member ClothesSizeID come from this
            // table.
            DBRes.Fill(ds, "SELECT * FROM tClothesSize with (nolock) ORDER BY [Order]", "tClothesSize");
            lueClothesSize.Properties.DataSource = ds.Tables["tClothesSize"];

            if (iSize_ID > -1)
                lueClothesSize.EditValue = iSize_ID;
            else
            {
                // The filter matches only the exact size text 'M'. With no match the lookup keeps
                // a null value, and LoadAll then sends DBNull as the size.
                DataRow[] rr = ds.Tables["tClothesSize"].Select("Size='M'");
                if (rr.Length > 0)
                    lueClothesSize.EditValue = rr[0]["ClothesSizeID"];
            }

            // The hourly rate depends on the operation's workshop: TimeParamSuljih for 'fenlenix',
            // TimeParamOyox otherwise. NULL becomes 0, which disables cost/minute conversion.
            // Rows[0] is read without a count check, so tParams must hold at least one row.
            DBRes.AddParam(new SqlParameter("@zd_id", SqlDbType.Int)).Value = iZagvarDamjlagaID;
            DBRes.Fill(ds,
                @"declare @tseh_code varchar(50);
                select @tseh_code = t.code
                from
	                tZagvarDamjlaga z with (nolock) inner join
	                tTseh t with (nolock) on z.TsehID = t.TsehID
                where z.ZagvarDamjlagaID = @zd_id;

                select isnull(case when @tseh_code = 'fenlenix' then p.TimeParamSuljih else p.TimeParamOyox end, 0) pp from tParams p with (nolock);",
                "entry");
            // This is set before LoadAll because LoadAll may set tbCost, and tbCost's change
            // handler converts the cost to minutes only when this rate is positive.
            tbTimeParam.EditValue = ds.Tables["entry"].Rows[0]["pp"];

            DBRes.AddParam(new SqlParameter("@ZagvarDamjlagaID", SqlDbType.Int)).Value = iZagvarDamjlagaID;
            // Reads the style's programmed minutes for the body and for other parts. When no row
            // matches, the three minute fields stay empty.
            DBRes.Fill(ds,
                @"select z.minute_body, z.minute_other
                from
	                tZagvar z with (nolock) inner join
	                tZagvarDamjlaga zd with (nolock) on z.ZagvarID = zd.ZagvarID
                where zd.ZagvarDamjlagaID = @ZagvarDamjlagaID",
                "entry");
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                tbMinuteBody.EditValue = ds.Tables["entry"].Rows[0]["minute_body"];
                tbMinuteOther.EditValue = ds.Tables["entry"].Rows[0]["minute_other"];
                // The total is body plus other; for example, 20 and 5 give 25.
                tbMinuteTotal.Value = tbMinuteBody.Value + tbMinuteOther.Value;
            }

            DBRes.AddParam(new SqlParameter("@ZagvarDamjlagaID", SqlDbType.Int)).Value = iZagvarDamjlagaID;
            // Prefers a positive percent already stored for this operation and falls back to the
            // newest positive one in tDirectCost by id. When neither exists, no row is returned
            // and the percent field stays empty.
            DBRes.Fill(ds,
                @"declare @convert_percent float;
                select top 1 @convert_percent = dc.convert_percent
                from
	                tDirectCost dc with (nolock)
                where dc.ZagvarDamjlagaID = @ZagvarDamjlagaID and isnull(dc.convert_percent, 0) > 0;

                if isnull(@convert_percent, 0) <= 0
	                select top 1 @convert_percent = dc.convert_percent
	                from
		                tDirectCost dc with (nolock)
	                where isnull(dc.convert_percent, 0) > 0
	                order by dc.id desc;

                select @convert_percent convert_percent where isnull(@convert_percent, 0) > 0;",
                "entry");
            if (ds.Tables["entry"].Rows.Count > 0)
                tbConvertPercent.EditValue = ds.Tables["entry"].Rows[0]["convert_percent"];

            // Runs with the rate already in place and IsOnLoading still true.
            LoadAll();

            // IsSubmitted shows the label and disables the save button. When isEditable is false,
            // the button is disabled without the label.
            if (IsSubmitted)
            {
                lbForbidden.Visible = true;
                btDone.Enabled = false;
            }

            if (!isEditable)
            {
                btDone.Enabled = false;
            }

            // IsOnLoading is cleared last, so any later size change reloads through the lookup's
            // change handler.
            pLoading.Dispose();
            pLoading = null;
            IsOnLoading = false;
        }

        /// <summary>
        /// Validates the input, writes the costs in one transaction, then stores the conversion
        /// percent. DialogResult is set only at the end, so any failure shows its message and keeps
        /// the dialog open.
        /// </summary>
        void btDone_Click(object sender, EventArgs e)
        {
            // A size is required because every write passes it as @SizeID.
            if (NULL.Contains(lueClothesSize.EditValue))
            {
                MessageBox.Show("Размераа сонгоно уу!");
                return;
            }
            if (rbIsOne.Checked)
            {
                if (NULL.Contains(tbCost.EditValue))
                {
                    MessageBox.Show("Та өртгөө оруулаагүй эсвэл буруу оруулсан байна!");
                    return;
                }
            }
            // In per-group mode, every grid row needs a cost that passes MiniFunc.isFloat. One bad
            // row stops the save before anything is written.
            if (rbIsDiffer.Checked)
            {
                foreach (DataRow dr in ds.Tables[tGrid].Rows)
                {
                    if (NULL.Contains(dr["cost"]) || !MiniFunc.isFloat(dr["cost"].ToString()))
                    {
                        MessageBox.Show("Зарим өнгөний хэв шинжид харгалзах өртгийг оруулаагүй эсвэл буруу оруулсан байна!");
                        return;
                    }
                }
            }

            // In single-cost mode, spUpdateZagvarDirectCost runs once for each color group row
            // with the same tbCost text, so three groups mean three calls with one cost.
            if (rbIsOne.Checked)
            {
                SqlTransaction tr = Conn.BeginTransaction();
                SqlCommand cm = new SqlCommand("spUpdateZagvarDirectCost", Conn);
                cm.Transaction = tr;
                cm.CommandType = CommandType.StoredProcedure;
                foreach (DataRow dr in ds.Tables[tGrid].Rows)
                {
                    cm.Parameters.Clear();
                    cm.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
                    cm.Parameters.Add("@SizeID", SqlDbType.Int).Value = lueClothesSize.EditValue;
                    cm.Parameters.Add("@group_id", SqlDbType.Int).Value = dr["id"];
                    cm.Parameters.Add("@Cost", SqlDbType.Float).Value = tbCost.Text.Trim();
                    try
                    {
                        cm.ExecuteNonQuery();
                    }
                    catch (SqlException ee)
                    {
                        tr.Rollback();
                        SetOrShowErrMsg(ee.Message);
                        return;
                    }
                    cm.Dispose();
                }
                // After the group rows, spUpdateCardUnelgee_ZDCF runs once for the whole operation
                // inside the same transaction. A failure in any call rolls back everything written
                // so far and returns without closing.
                cm.Parameters.Clear();
                cm.CommandText = "spUpdateCardUnelgee_ZDCF";
                cm.CommandType = CommandType.StoredProcedure;
                cm.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
                try
                {
                    cm.ExecuteNonQuery();
                }
                catch (SqlException ee)
                {
                    tr.Rollback();
                    SetOrShowErrMsg(ee.Message);
                    return;
                }
                cm.Dispose();
                tr.Commit();
            }
            else
            {
                SqlTransaction tr = Conn.BeginTransaction();
                SqlCommand cm = new SqlCommand("spUpdateZagvarDirectCost", Conn);
                cm.CommandType = CommandType.StoredProcedure;
                cm.Transaction = tr;
                // A row is sent only when oldValues holds an entry with the same group id and a
                // different cost; the flag is cleared in that case. Rows with an unchanged cost or
                // with no entry are skipped. For example, an old cost of 10 and a grid cost of 12
                // sends 12, while a grid cost of 10 sends nothing.
                foreach (DataRow dr in ds.Tables[tGrid].Rows)
                {
                    bool IsChanged = true;
                    foreach (OldValue ov in oldValues)
                    {
                        if (ov.group_id == Convert.ToInt32(dr["id"]))
                            if (ov.cost != Convert.ToDouble(dr["cost"]))
                            {
                                IsChanged = false;
                                break;
                            }
                    }

                    if (!IsChanged)
                    {
                        cm.Parameters.Clear();
                        cm.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
                        cm.Parameters.Add("@SizeID", SqlDbType.Int).Value = lueClothesSize.EditValue;
                        cm.Parameters.Add("@group_id", SqlDbType.Int).Value = dr["id"];
                        cm.Parameters.Add("@Cost", SqlDbType.Float).Value = dr["cost"];
                        try
                        {
                            cm.ExecuteNonQuery();
                        }
                        catch (SqlException ee)
                        {
                            tr.Rollback();
                            SetOrShowErrMsg(ee.Message);
                            return;
                        }
                        cm.Dispose();
                    }
                }
                // Uses the same final procedure and the same rollback rule as single-cost mode.
                cm.Parameters.Clear();
                cm.CommandText = "spUpdateCardUnelgee_ZDCF";
                cm.CommandType = CommandType.StoredProcedure;
                cm.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
                try
                {
                    cm.ExecuteNonQuery();
                }
                catch (SqlException ee)
                {
                    tr.Rollback();
                    SetOrShowErrMsg(ee.Message);
                    return;
                }
                cm.Dispose();
                tr.Commit();
            }

            // Runs after the commit and outside the transaction, so the costs stay saved even if
            // this update fails. It writes the percent to every tDirectCost row of this operation,
            // across all sizes and groups, and is skipped when the percent is zero or less.
            if (tbConvertPercent.Value > 0)
            {
                SqlCommand cmm = new SqlCommand(
                    @"update dc set convert_percent = @convert_percent
                    from
	                    tDirectCost dc
                    where dc.ZagvarDamjlagaID = @ZagvarDamjlagaID", 
                    Conn);
                cmm.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
                cmm.Parameters.Add("@convert_percent", SqlDbType.Float).Value = tbConvertPercent.Value;
                try
                {
                    cmm.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    cmm.Parameters.Clear();
                    cmm.Dispose();

                    SetOrShowErrMsg(ee.Message);
                    return;
                }
                cmm.Parameters.Clear();
                cmm.Dispose();
            }

            // Setting OK tells the caller that the save completed, and it closes the dialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reloads the cost data for the selected size and picks the mode. It starts in per-group
        /// mode and switches to single-cost mode only when the costs of all color groups reduce to
        /// one distinct value.
        /// </summary>
        void LoadAll()
        {
            // Per-group mode is set first so a single-cost state left from an earlier size does
            // not stay on when the check below finds several costs.
            rbIsDiffer.Checked = true;
            DBRes.AddParam(new SqlParameter("@ClothesSizeID", SqlDbType.Int)).Value = lueClothesSize.EditValue ?? DBNull.Value;
            DBRes.AddParam(new SqlParameter("@ZagvarDamjlagaID", SqlDbType.Int)).Value = iZagvarDamjlagaID;
            DBRes.Fill(ds,
                @"SELECT DISTINCT c.Cost cost FROM 
                    tZagvarVarGroup g with (nolock) left join 
                    tDirectCost c with (nolock) on
                        g.id = c.color_group_id and
                        c.ClothesSizeID = @ClothesSizeID and
                        c.ZagvarDamjlagaID = @ZagvarDamjlagaID", 
                "entry");
            // For example, if three groups all cost 12.5, there is one row and tbCost shows 12.5;
            // costs of 10 and 12 give two rows and the grid stays in use. When no group has a cost
            // yet, the left join yields one NULL row and tbCost is set to 0. With no color groups
            // at all there is no row, and per-group mode stays.
            if (ds.Tables["entry"].Rows.Count == 1)
            {
                if (!NULL.Contains(ds.Tables["entry"].Rows[0][0]))
                {
                    tbCost.Text = ds.Tables["entry"].Rows[0][0].ToString();
                }
                else
                {
                    tbCost.EditValue = 0.0;
                }
                // Setting tbCost above fires its change handler, which fills tbMinute when the
                // rate is positive.
                rbIsOne.Checked = true;
            }
            DBRes.AddParam(new SqlParameter("@ClothesSizeID", SqlDbType.Int)).Value = lueClothesSize.EditValue ?? DBNull.Value;
            DBRes.AddParam(new SqlParameter("@ZagvarDamjlagaID", SqlDbType.Int)).Value = iZagvarDamjlagaID;
            DBRes.Fill(ds,
                @"SELECT DISTINCT 
                    g.id,
                    g.name groupname,
                    c.Cost cost,
                    c.work_minute,
                    c.color_group_id FROM 
                    tZagvarVarGroup g with (nolock) left join 
                    tDirectCost c with (nolock) on
                        g.id = c.color_group_id and
                        c.ClothesSizeID = @ClothesSizeID and
                        c.ZagvarDamjlagaID = @ZagvarDamjlagaID",
                tGrid);
            gcGrid.DataSource = ds.Tables[tGrid];
            // The snapshot is rebuilt on every reload, so per-group saves compare against the
            // costs of the size now shown.
            oldValues.Clear();
            foreach (DataRow dr in ds.Tables[tGrid].Rows)
            {
                oldValues.Add(new OldValue(Convert.ToInt32(dr["id"]), NULL.Contains(dr["cost"]) ? 0.0 : Convert.ToDouble(dr["cost"])));
            }
        }

        /// <summary>
        /// Pairs a color group id with its cost as it was loaded.
        /// </summary>
        struct OldValue
        {
            public int group_id;
            public double cost;

            public OldValue(int group_id, double cost)
            {
                this.group_id = group_id;
                this.cost = cost;
            }
        }

        /// <summary>
        /// tbCost can be edited only in single-cost mode.
        /// </summary>
        void rbIsOne_CheckedChanged(object sender, EventArgs e)
        {
            tbCost.Properties.ReadOnly = !rbIsOne.Checked;
        }

        /// <summary>
        /// The grid can be edited only in per-group mode. The cost column turns white then;
        /// otherwise it turns WhiteSmoke to match the read-only group name and minute columns.
        /// </summary>
        void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            gvGrid.OptionsBehavior.Editable = rbIsDiffer.Checked;
            if (!rbIsDiffer.Checked)
                gvGrid.Columns["cost"].AppearanceCell.BackColor = Color.WhiteSmoke;
            else
                gvGrid.Columns["cost"].AppearanceCell.BackColor = Color.White;
        }

        /// <summary>
        /// After loading, choosing another size reloads the costs and the mode for that size, which
        /// replaces any unsaved grid edits.
        /// </summary>
        void lueClothesSize_EditValueChanged(object sender, EventArgs e)
        {
            if (IsOnLoading) return;

            LoadAll();
        }

        /// <summary>
        /// Cleared while one conversion handler writes the other field, so that write does not fire
        /// the reverse conversion back.
        /// </summary>
        bool is_change_time_param = true;

        void tbCost_EditValueChanged(object sender, EventArgs e)
        {
            if (!is_change_time_param) return;
            // A rate of zero or less skips the conversion, which avoids dividing by zero.
            if (tbTimeParam.Value <= 0) return;

            is_change_time_param = false;

            // Minutes are the cost divided by the hourly rate, times 60; for example, a cost of
            // 1500 at a rate of 3000 gives 30.
            tbMinute.Value = (tbCost.Value / tbTimeParam.Value) * 60;

            is_change_time_param = true;
        }

        void tbMinute_EditValueChanged(object sender, EventArgs e)
        {
            if (!is_change_time_param) return;
            if (tbTimeParam.Value <= 0) return;

            is_change_time_param = false;

            // The reverse of the cost conversion: 30 minutes at a rate of 3000 gives 1500.
            tbCost.Value = (tbMinute.Value / Convert.ToDecimal(60)) * tbTimeParam.Value;

            is_change_time_param = true;
        }

        /// <summary>
        /// Derives minutes from the style's programmed minutes by the percentage. The first
        /// operation of the 'fenlenix' workshop (lowest Order) uses minute_body; later ones use
        /// minute_other. For example, with minute_body 20 and 80 %, the result is 16. Setting
        /// tbMinute then recomputes the cost through its change handler.
        /// </summary>
        private void btSetMinuteByPercent_Click(object sender, EventArgs e)
        {
            // A percent is required because it scales the programmed minute.
            if (tbConvertPercent.Value <= 0)
            {
                SetOrShowErrMsg("Минут хувиргах хувийг оруулна уу!");
                return;
            }

            SqlCommand cm = new SqlCommand(
                @"declare @zagvar_id int, @first_order float, @minute_program float;
                select @zagvar_id = zd.ZagvarID from tZagvarDamjlaga zd with (nolock) where zd.ZagvarDamjlagaID = @ZagvarDamjlagaID;

                if not exists (
	                select zd.ZagvarDamjlagaID
	                from
		                tZagvarDamjlaga zd with (nolock) inner join
		                tTseh ts with (nolock) on zd.TsehID = ts.TsehID
	                where
		                ts.code = 'fenlenix' and
		                zd.ZagvarDamjlagaID = @ZagvarDamjlagaID
                ) begin
	                if @@TRANCOUNT > 0 rollback tran;
	                exec sp_raiserror N'Энэ дамжлага сүлжихийн дамжлага биш тул Програмаас авсан сүлжих минут гэж байхгүй!';
	                return;
                end

                select top 1 @first_order = zd.[Order]
                from
	                tZagvarDamjlaga zd with (nolock) inner join
	                tTseh ts with (nolock) on zd.TsehID = ts.TsehID
                where zd.ZagvarID = @zagvar_id and ts.code = 'fenlenix'
                order by zd.[Order];

                -- herev suljihiin ehnii damjlaga bol ih bie suljih damjlaga gej uzeed ih bie fenlenix programiin minute-iig tootsoond ashiglana
                if exists (
	                select zd.ZagvarDamjlagaID
	                from
		                tZagvarDamjlaga zd with (nolock) inner join
		                tTseh ts with (nolock) on zd.TsehID = ts.TsehID
	                where
		                zd.ZagvarID = @zagvar_id and ts.code = 'fenlenix' and
		                zd.[Order] = @first_order and
		                zd.ZagvarDamjlagaID = @ZagvarDamjlagaID
	                )
	                select @minute_program = z.minute_body from tZagvar z with (nolock) where z.ZagvarID = @zagvar_id;
                else
	                select @minute_program = z.minute_other from tZagvar z with (nolock) where z.ZagvarID = @zagvar_id;

                if isnull(@minute_program, 0) <= 0 begin
	                if @@TRANCOUNT > 0 rollback tran;
	                exec sp_raiserror N'Загварт энэ дамжлагад харгалзах программын минутыг оруулаагүй байна!';
	                return;
                end

                select @minute_program * @percent / 100.0 converted_minute;",
                Conn);
            // The script raises an error for an operation outside 'fenlenix' or one with no positive
            // programmed minute. That error comes back here as an exception and is shown.
            cm.Parameters.Add("@ZagvarDamjlagaID", SqlDbType.Int).Value = iZagvarDamjlagaID;
            cm.Parameters.Add("@percent", SqlDbType.Float).Value = tbConvertPercent.Value;
            try
            {
                // With no result row, ExecuteScalar returns null and the minute is set to 0.
                object val = cm.ExecuteScalar();
                if (!NULL.Contains(val))
                    tbMinute.EditValue = val;
                else
                    tbMinute.Value = 0;
            }
            catch (Exception ee)
            {
                cm.Parameters.Clear();
                cm.Dispose();

                SetOrShowErrMsg(ee.Message);
                return;
            }
            cm.Parameters.Clear();
            cm.Dispose();
        }
    }
}
