/*
 * Lets the user view and edit the work operations (cost factors) recorded for one tCDWhoDo entry,
 * then saves them together with the entry's cost and minute totals. On load, LoadRepCF fills the
 * lookup of operations allowed for the entry's size, color group and factor groups. LoadTable then
 * fills the grid from saved rows, from the template configuration, or with one blank row. Grid
 * edits recompute each row's TotalCost and TotalMinute in gvZDCF_CellValueChanged, and removed
 * saved rows are remembered in deleted_ids. btDone_Click validates the rows, then in one
 * transaction deletes, inserts or updates tCDWhoDo_CF rows, writes the totals back and leaves them
 * in public fields for the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Repository;

namespace FenlenixCardDuudah
{
    public partial class FLineCost : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Shared by every method: it holds the scratch table "entry", the grid rows in tMainTable
        /// and the lookup rows in tRepCF.
        /// </summary>
        private DataSet ds = new DataSet();
        private String tMainTable = "tMainTable";
        private String tRepCF = "tRepCF";
        /// <summary>
        /// Key of the tCDWhoDo entry being edited. The caller must set it before the form loads,
        /// because every query and every save filters on it; -1 is only the initial value.
        /// </summary>
        public int iCDWhoDoID = -1;
        /// <summary>
        /// When true, the queries multiply each cost by the factor's ParamForEhZagvar, while
        /// CostRegular keeps the unscaled cost. For example, a cost of 100 with ParamForEhZagvar
        /// 1.2 gives Cost 120 and CostRegular 100.
        /// </summary>
        public Boolean IsSample;
        /// <summary>
        /// Ids of already saved tCDWhoDo_CF rows that the user removed from the grid. They are
        /// deleted from the database only when btDone_Click runs.
        /// </summary>
        private List<int> deleted_ids = new List<int>();
        /// <summary>
        /// Totals written by btDone_Click and also sent to tCDWhoDo; the caller can read them after
        /// the dialog returns OK.
        /// </summary>
        public Double TotalCost;
        public Double TotalCostRegular;
        public Double TotalMinute;

        public FLineCost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lookup table is loaded before the grid rows, so repCF already has its data source
        /// when the ZDCostFactorID column starts showing rows.
        /// </summary>
        private void FLineCost_Load(object sender, EventArgs e)
        {
            LoadRepCF();
            LoadTable();

            // When isEditable is false, adding, removing and saving are all disabled, so any edits
            // made in the grid cannot be written back.
            if (!isEditable)
            {
                btAddCF.Enabled = false;
                btRemoveCF.Enabled = false;
                btDone.Enabled = false;
            }
        }

        /// <summary>
        /// Chooses one of three sources for the grid, in this order: lines already saved for the
        /// entry, lines built from the template when the entry has a positive UnelgeeFirst, or a
        /// single empty row.
        /// </summary>
        private void LoadTable()
        {
            // Only the row count of this result matters: any saved line means the entry is
            // reloaded from tCDWhoDo_CF.
            DBRes.Fill(ds, "select id from tCDWhoDo_CF with (nolock) where CDWhoDoID=" + iCDWhoDoID.ToString(), "entry");

            if (ds.Tables["entry"].Rows.Count > 0)
            {
                // These parameters are added just before the Fill that uses them.
                DBRes.AddParam(new SqlParameter("@CDWhoDoID", SqlDbType.Int)).Value = iCDWhoDoID;
                DBRes.AddParam(new SqlParameter("@IsSample", SqlDbType.Bit)).Value = IsSample;

                // Each saved line's stored ZDCostID is joined to the tZDCost row with the same
                // factor, size and color group that has the latest Date. Cost, work_minute and the
                // totals therefore reflect current rates rather than the saved values, while id
                // keeps the line tied to its saved row for update or delete.
                DBRes.Fill(ds,
                    @"declare @temp_factors table (ZDCostFactorID int)

                    insert into @temp_factors
                    select distinct c.ZDCostFactorID from 
	                    tCDWhoDo_CF l with (nolock) inner join tZDCost c with (nolock) on l.ZDCostID = c.ZDCostID
                    where l.CDWhoDoID = @CDWhoDoID 

                    select 
	                    l.id, l.CDWhoDoID, l.ZDCostID, f.code + ': ' + f.FactorDesc FactorDesc, 
	                    f.UnitName, l.FCount, c.Cost * (CASE WHEN @IsSample=1 THEN f.ParamForEhZagvar else 1.0 END) Cost, 
	                    c.Cost * (CASE WHEN @IsSample=1 THEN f.ParamForEhZagvar else 1.0 END) * l.FCount TotalCost, c.ZDCostFactorID, 
	                    c.work_minute, c.work_minute * l.FCount TotalMinute, c.Cost CostRegular
                    from 
	                    tCDWhoDo_CF l with (nolock) inner join tZDCost c1 with (nolock) on l.ZDCostID = c1.ZDCostID
	                    inner join tZDCost c with (nolock) on 
		                    c1.ZDCostFactorID = c.ZDCostFactorID and
		                    c1.ClothesSizeID = c.ClothesSizeID and 
		                    c1.color_group_id = c.color_group_id
	                    inner join 
	                    (
		                    select c.ZDCostFactorID, c.ClothesSizeID, c.color_group_id, max(c.[Date]) mDate 
		                    from 
			                    tZDCost c with (nolock) inner join 
			                    @temp_factors g on c.ZDCostFactorID = g.ZDCostFactorID 
		                    group by c.ZDCostFactorID, c.ClothesSizeID, c.color_group_id
	                    ) l1 on 
		                    c.ZDCostFactorID = l1.ZDCostFactorID and c.ClothesSizeID = l1.ClothesSizeID and 
		                    c.color_group_id = l1.color_group_id and c.[Date] = l1.mDate
	                    inner join
	                    tZDCostFactor f with (nolock) on c.ZDCostFactorID = f.ZDCostFactorID
                    where l.CDWhoDoID = @CDWhoDoID", tMainTable);

                gcZDCF.DataSource = ds.Tables[tMainTable];
            }
            else
            {
                // No saved lines: UnelgeeFirst of the entry decides whether a template list is
                // offered.
                DBRes.Fill(ds, "select UnelgeeFirst from tCDWhoDo with (nolock) where CDWhoDoID=" + iCDWhoDoID.ToString(), "entry");

                // A null or non-positive UnelgeeFirst falls through to the blank-row branch below.
                if (!NULL.Contains(ds.Tables["entry"].Rows[0]["UnelgeeFirst"]) && Convert.ToDecimal(ds.Tables["entry"].Rows[0]["UnelgeeFirst"]) > 0)
                {
                    DBRes.AddParam(new SqlParameter("@IsSample", SqlDbType.Bit)).Value = IsSample;

                    // Walks from the entry through card damjlaga, card properties and zagvar
                    // variant to the tZDCF operations configured for that zagvar and damjlaga. A
                    // null color group or size in tZDCF matches any value. ZDCostFactorCount
                    // becomes FCount, and the latest-dated tZDCost row supplies the costs. Because
                    // id is null, btDone_Click inserts every one of these rows.
                    DBRes.Fill(ds, @"select distinct 
	                    null id, " + iCDWhoDoID.ToString() + @" CDWhoDoID, c.ZDCostID, f.code + ': ' + f.FactorDesc FactorDesc, 
	                    f.UnitName, cc.FCount, c.Cost * (CASE WHEN @IsSample=1 THEN f.ParamForEhZagvar else 1.0 END) Cost, 
	                    c.Cost * (CASE WHEN @IsSample=1 THEN f.ParamForEhZagvar else 1.0 END) * cc.FCount TotalCost, 
	                    c.ZDCostFactorID, c.work_minute, c.work_minute * cc.FCount TotalMinute, c.Cost CostRegular
                    from 
	                    tZDCost c with (nolock) inner join 
	                    (
		                    select cc.ZDCostFactorID, cc.ClothesSizeID, cc.color_group_id, cf.ZDCostFactorCount FCount, MAX(cc.[Date]) mDate 
		                    from 
			                    tCDWhoDo cw with (nolock) inner join 
			                    tCardDamjlaga cd with (nolock) on cw.CardDamjlagaID = cd.CardDamjlagaID inner join 
			                    tCardProperty cp with (nolock) on cd.CardID = cp.CardID inner join 
			                    tZagvarVar zv with (nolock) on cp.ZagvarVarID = zv.ZagvarVarID inner join 
			                    tZagvarDamjlaga zd with (nolock) on cp.ZagvarID = zd.ZagvarID and cd.DamjlagaInfoID = zd.DamjlagaInfoID inner join 
			                    tZDCF cf with (nolock) on 
				                    zd.ZagvarDamjlagaID = cf.ZagvarDamjlagaID and 
				                    (cf.color_group_id is null or zv.group_id = cf.color_group_id) and 
				                    (cf.size_id is null or cp.ClothesSizeID = cf.size_id) inner join 
			                    tZDCost cc with (nolock) on 
				                    cf.ZDCostFactorID = cc.ZDCostFactorID and 
				                    zv.group_id = cc.color_group_id and 
				                    cp.ClothesSizeID = cc.ClothesSizeID 
		                    where cw.CDWhoDoID = " + iCDWhoDoID.ToString() + @"
		                    group by cc.ZDCostFactorID, cc.ClothesSizeID, cc.color_group_id, cf.ZDCostFactorCount 
	                    ) cc on 
		                    c.ZDCostFactorID = cc.ZDCostFactorID and 
		                    c.ClothesSizeID = cc.ClothesSizeID and 
		                    c.color_group_id = cc.color_group_id and 
		                    c.[Date] = cc.mDate inner join
	                    tZDCostFactor f with (nolock) on c.ZDCostFactorID = f.ZDCostFactorID", tMainTable);

                    gcZDCF.DataSource = ds.Tables[tMainTable];
                }
                else
                {
                    // A SELECT without FROM yields exactly one row, so the grid starts with one
                    // row of nulls. The casts give the cost and minute columns a float type
                    // instead of the type of a bare null. Saving fails validation until that row
                    // gets a factor or is removed.
                    DBRes.Fill(
                        ds,
                        @"select distinct 
	                    null id, null CDWhoDoID, null ZDCostID, null FactorDesc, 
	                    null UnitName, null FCount, cast(null as float) Cost, cast(null as float) TotalCost, null ZDCostFactorID, 
	                    cast(null as float) work_minute, cast(null as float) TotalMinute, cast(null as float) CostRegular", tMainTable);

                    gcZDCF.DataSource = ds.Tables[tMainTable];
                }
            }
        }

        /// <summary>
        /// Builds the lookup of operations the user may pick: one row per factor with its latest
        /// cost for the entry's size and color group, scaled as IsSample requires.
        /// </summary>
        private void LoadRepCF()
        {
            DBRes.AddParam(new SqlParameter("@CDWhoDoID", SqlDbType.Int)).Value = iCDWhoDoID;
            DBRes.AddParam(new SqlParameter("@IsSample", SqlDbType.Bit)).Value = IsSample;

            // First reads the card's size and color group. A cursor then collects every factor
            // group linked to the entry's damjlaga, each expanded by dbo.GetChildFactorGroups into
            // @temp_groups. For each factor in those groups, the tZDCost rows at its latest Date
            // are returned. MAX(ZDCostID) gives one id per factor, cost and minute combination.
            DBRes.Fill(ds,
                @"declare @size_id int, @FactorGroupID int, @color_group_id int 

                select @size_id = cp.ClothesSizeID, @color_group_id = zv.group_id from
	                tCDWhoDo cw with (nolock) inner join 
	                tCardDamjlaga cd with (nolock) on cw.CardDamjlagaID = cd.CardDamjlagaID inner join 
	                tCardProperty cp with (nolock) on cd.CardID = cp.CardID inner join 
	                tZagvarVar zv with (nolock) on cp.ZagvarVarID = zv.ZagvarVarID
                where cw.CDWhoDoID = @CDWhoDoID

                declare @temp_groups table (FactorGroupID int)

                declare cur cursor for
                select di.FactorGroupID from
	                tCDWhoDo cw with (nolock) inner join 
	                tCardDamjlaga cd with (nolock) on cw.CardDamjlagaID = cd.CardDamjlagaID inner join
	                tDamjlaga_FG di with (nolock) on cd.DamjlagaInfoID = di.DamjlagaInfoID
                where cw.CDWhoDoID = @CDWhoDoID

                open cur
                fetch next from cur into @FactorGroupID

                while @@FETCH_STATUS = 0
                begin
	                insert into @temp_groups (FactorGroupID)
	                select FactorGroupID from dbo.GetChildFactorGroups(@FactorGroupID)
	                 
	                fetch next from cur into @FactorGroupID
                end
                
                close cur
                deallocate cur

                select c.ZDCostID, f.code +': ' + f.FactorDesc FactorDesc, f.UnitName, c.Cost, c.work_minute, f.ZDCostFactorID, c.mDate, c.CostRegular from
	                tZDCostFactor f with (nolock) inner join 
	                (
		                select
			                c.ZDCostFactorID, c.Cost * (CASE WHEN @IsSample=1 THEN l.ParamForEhZagvar else 1.0 END) Cost, 
			                c.work_minute, MAX(c.ZDCostID) ZDCostID, l.mDate, c.Cost CostRegular
		                from 
			                tZDCost c with (nolock) inner join 
			                (
				                select c.ZDCostFactorID, max(c.[Date]) mDate, cf.ParamForEhZagvar
				                from 
					                tZDCost c with (nolock) inner join 
					                tZDCostFactor cf with (nolock) on c.ZDCostFactorID = cf.ZDCostFactorID inner join 
					                @temp_groups g on cf.FactorGroupID = g.FactorGroupID 
				                where c.ClothesSizeID = @size_id and c.color_group_id = @color_group_id 
				                group by c.ZDCostFactorID, cf.ParamForEhZagvar
			                ) l on c.ZDCostFactorID = l.ZDCostFactorID and c.[Date] = l.mDate
		                where c.ClothesSizeID = @size_id and c.color_group_id = @color_group_id
		                group by c.ZDCostFactorID, c.Cost, c.work_minute, l.mDate, l.ParamForEhZagvar
	                ) c on f.ZDCostFactorID = c.ZDCostFactorID",
            tRepCF);

            // The grid column for ZDCostFactorID uses repCF, which shows FactorDesc while storing
            // ZDCostFactorID.
            repCF.DataSource = ds.Tables[tRepCF];
        }

        private void repCF_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Appends an empty row and opens the editor in the first grid column, which is the
        /// ZDCostFactorID lookup, so the user picks an operation straight away.
        /// </summary>
        private void btAddCF_Click(object sender, EventArgs e)
        {
            ds.Tables[tMainTable].Rows.Add(ds.Tables[tMainTable].NewRow());

            // The last row handle is the new row while the view shows rows in data-source order.
            gvZDCF.FocusedRowHandle = gvZDCF.RowCount - 1;
            gvZDCF.FocusedColumn = gvZDCF.Columns[0];
            gvZDCF.ShowEditor();
        }

        /// <summary>
        /// Removes the focused row from tMainTable, first recording its id when the row was already
        /// saved.
        /// </summary>
        private void btRemoveCF_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example in an empty grid.
            if (gvZDCF.FocusedRowHandle < 0)
            {
                return;
            }

            // Rows with an id came from tCDWhoDo_CF. RemoveAt below drops the row from the table
            // outright, so this list is the only record that the database row must be deleted.
            if (!NULL.Contains(gvZDCF.GetRowCellValue(gvZDCF.FocusedRowHandle, "id")))
            {
                deleted_ids.Add(Convert.ToInt32(gvZDCF.GetRowCellValue(gvZDCF.FocusedRowHandle, "id")));
            }

            // The view's row handle is converted to the DataTable index, because the two can
            // differ when the view reorders rows.
            ds.Tables[tMainTable].Rows.RemoveAt(gvZDCF.GetDataSourceRowIndex(gvZDCF.FocusedRowHandle));
        }

        /// <summary>
        /// Validates every grid row, recomputes the totals, then writes all changes in one
        /// transaction. Any SqlException rolls back, shows the message and keeps the form open.
        /// </summary>
        private void btDone_Click(object sender, EventArgs e)
        {
            String error_msg = "";

            // Each row without a chosen operation adds this message once, however many such rows
            // there are.
            if (ds.Tables[tMainTable].Select("ZDCostFactorID is null").Count() != 0)
            {
                error_msg += "Зарим мөрийн ажилбарыг сонгоогүй байна!\n";
            }

            List<int> selected_factors = new List<int>();
            // Totals are reset on every click, so a failed attempt followed by another click does
            // not add the rows twice.
            TotalCost = 0;
            TotalCostRegular = 0;
            TotalMinute = 0;

            // Rows without ZDCostID are skipped here and when saving; a row with no factor has
            // already produced the error above.
            foreach (DataRow r in ds.Tables[tMainTable].Select("ZDCostID is not null"))
            {
                // A row whose FCount does not parse adds the message and contributes nothing to
                // the totals. Each such row appends the message again.
                if (!MiniFunc.isFloat(r["FCount"].ToString()))
                {
                    error_msg += "Зарим мөр дэх ажилбарын тоо хэмжээг оруулаагүй эсвэл буруу оруулсан байна!\n";
                }
                else
                {
                    TotalCost += Convert.ToDouble(r["TotalCost"]);
                    // The regular total is recomputed from the unscaled cost. For example,
                    // CostRegular 100 with FCount 3 adds 300, while TotalCost adds the row's
                    // scaled total, such as 360 when Cost is 120.
                    TotalCostRegular += Convert.ToDouble(r["CostRegular"]) * Convert.ToDouble(r["FCount"]);
                    TotalMinute += Convert.ToDouble(r["TotalMinute"]);
                }

                // Duplicates are detected by ZDCostID against earlier rows, so two rows resolving
                // to the same tZDCost row are rejected.
                foreach (int i in selected_factors)
                {
                    if (i == Convert.ToInt32(r["ZDCostID"]))
                    {
                        error_msg += "Зарим Ажилбар нэгээс олон удаа сонгогдсон байна!\n";
                        break;
                    }
                }

                selected_factors.Add(Convert.ToInt32(r["ZDCostID"]));
            }

            if (error_msg != "")
            {
                MessageBox.Show(error_msg);
                return;
            }

            // Conn is used as an open connection. All deletes, inserts and updates share this
            // transaction, so a failure at any step undoes the earlier ones.
            SqlCommand cmd = new SqlCommand("", Conn);
            SqlTransaction t = Conn.BeginTransaction();
            cmd.Transaction = t;

            // Builds a comma list from deleted_ids. For example, ids 5 and 9 give ", 5, 9", and
            // Substring(2) trims it to "5, 9".
            string ids_str = "";
            foreach (int i in deleted_ids)
            {
                ids_str += ", " + i.ToString();
            }

            if (ids_str != "")
            {
                ids_str = ids_str.Substring(2);
                // The CDWhoDoID condition limits the delete to lines of this entry.
                cmd.CommandText = "delete from tCDWhoDo_CF where CDWhoDoID=@CDWhoDoID and id in (" + ids_str + ")";
                cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = iCDWhoDoID;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException exc)
                {
                    t.Rollback();
                    SetOrShowErrMsg(exc.Message);
                    return;
                }
            }

            // The same command object is reused for each row, so its parameters are cleared before
            // each new statement.
            foreach (DataRow r in ds.Tables[tMainTable].Select("ZDCostID is not null"))
            {
                cmd.Parameters.Clear();

                // A null id marks a row not yet in tCDWhoDo_CF (added by the user or built from
                // the template), so it is inserted; other rows are updated by id.
                if (NULL.Contains(r["id"]))
                {
                    cmd.CommandText = "INSERT INTO tCDWhoDo_CF (CDWhoDoID, FCount, Cost, work_minute, ZDCostID, CostRegular) select @CDWhoDoID, @FCount, @Cost, @work_minute, @ZDCostID, @CostRegular";
                    cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = iCDWhoDoID;

                    // Blank values are sent as 0 instead of an empty value; the same substitution
                    // follows for Cost, work_minute and CostRegular.
                    if (r["FCount"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@FCount", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@FCount", SqlDbType.Float).Value = r["FCount"];
                    }

                    if (r["Cost"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = r["Cost"];
                    }

                    if (r["work_minute"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@work_minute", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@work_minute", SqlDbType.Float).Value = r["work_minute"];
                    }

                    cmd.Parameters.Add("@ZDCostID", SqlDbType.Int).Value = r["ZDCostID"];

                    if (r["CostRegular"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@CostRegular", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@CostRegular", SqlDbType.Float).Value = r["CostRegular"];
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException exc)
                    {
                        t.Rollback();
                        SetOrShowErrMsg(exc.Message);
                        return;
                    }
                }
                else
                {
                    // Every stored column is overwritten, so a reloaded row also saves the latest
                    // cost, minutes and ZDCostID now shown in the grid.
                    cmd.CommandText = "update tCDWhoDo_CF set CDWhoDoID=@CDWhoDoID, FCount=@FCount, Cost=@Cost, work_minute=@work_minute, ZDCostID=@ZDCostID, CostRegular=@CostRegular where id=@id";
                    cmd.Parameters.Add("@id", SqlDbType.Int).Value = r["id"];
                    cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = iCDWhoDoID;

                    if (r["FCount"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@FCount", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@FCount", SqlDbType.Float).Value = r["FCount"];
                    }

                    if (r["Cost"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = r["Cost"];
                    }

                    if (r["work_minute"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@work_minute", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@work_minute", SqlDbType.Float).Value = r["work_minute"];
                    }

                    cmd.Parameters.Add("@ZDCostID", SqlDbType.Int).Value = r["ZDCostID"];

                    if (r["CostRegular"].ToString().Trim().Length == 0)
                    {
                        cmd.Parameters.Add("@CostRegular", SqlDbType.Float).Value = 0;
                    }
                    else
                    {
                        cmd.Parameters.Add("@CostRegular", SqlDbType.Float).Value = r["CostRegular"];
                    }

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException exc)
                    {
                        t.Rollback();
                        SetOrShowErrMsg(exc.Message);
                        return;
                    }
                }
            }

            cmd.Parameters.Clear();
            // Writes the scaled total, regular total and minutes onto the entry, and copies the
            // minutes to TimeToWork on the router rows that share the entry's CardDamjlagaID.
            cmd.CommandText =
                @"update tCDWhoDo set UnelgeeFirst = @TotalCost, TimeWorked=@TotalMinute, UnelgeeRegular=@TotalCostRegular where CDWhoDoID=@CDWhoDoID
                update cdr set TimeToWork = @TotalMinute from
	                tCardDamjlagaRouter cdr inner join
	                tCDWhoDo cw with (nolock) on cdr.CardDamjlagaID = cw.CardDamjlagaID
                where cw.CDWhoDoID=@CDWhoDoID";
            cmd.Parameters.Add("@TotalCost", SqlDbType.Float).Value = TotalCost;
            cmd.Parameters.Add("@TotalCostRegular", SqlDbType.Float).Value = TotalCostRegular;
            cmd.Parameters.Add("@TotalMinute", SqlDbType.Float).Value = TotalMinute;
            cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = iCDWhoDoID;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException exc)
            {
                t.Rollback();
                SetOrShowErrMsg(exc.Message);
                return;
            }

            cmd.Dispose();
            // Setting DialogResult on the modal form closes it with OK, which tells the caller
            // that the saved totals in the public fields are current.
            t.Commit();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps each row's derived values in step with the cell the user changed.
        /// </summary>
        private void gvZDCF_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A new operation copies its ZDCostID, Cost, work_minute and CostRegular from the
            // lookup table; clearing it clears them. SetRowCellValue raises this event again for
            // Cost and work_minute, so the branches below then recompute TotalCost and
            // TotalMinute.
            if (e.Column.FieldName == "ZDCostFactorID")
            {
                if (NULL.Contains(e.Value))
                {
                    gvZDCF.SetRowCellValue(e.RowHandle, "ZDCostID", DBNull.Value);
                    gvZDCF.SetRowCellValue(e.RowHandle, "Cost", DBNull.Value);
                    gvZDCF.SetRowCellValue(e.RowHandle, "work_minute", DBNull.Value);
                    gvZDCF.SetRowCellValue(e.RowHandle, "CostRegular", DBNull.Value);
                }
                else
                {
                    // The chosen value comes from repCF, whose data is this table, so a matching
                    // row is expected. When a factor has several rows, the first one is used.
                    DataRow[] select_rows = ds.Tables[tRepCF].Select("ZDCostFactorID=" + e.Value.ToString());
                    gvZDCF.SetRowCellValue(e.RowHandle, "ZDCostID", select_rows[0]["ZDCostID"]);
                    gvZDCF.SetRowCellValue(e.RowHandle, "Cost", select_rows[0]["Cost"]);
                    gvZDCF.SetRowCellValue(e.RowHandle, "work_minute", select_rows[0]["work_minute"]);
                    gvZDCF.SetRowCellValue(e.RowHandle, "CostRegular", select_rows[0]["CostRegular"]);
                }
            }

            // TotalCost = Cost × FCount and TotalMinute = work_minute × FCount. For example,
            // FCount 4 with Cost 1.5 and work_minute 2.5 gives 6 and 10. An FCount that does not
            // parse clears both totals.
            if (e.Column.FieldName == "FCount")
            {
                if (!MiniFunc.isFloat(e.Value.ToString()))
                {
                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalCost"] = DBNull.Value;
                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalMinute"] = DBNull.Value;
                }
                else
                {
                    // With no operation chosen there is nothing to multiply, so the totals are
                    // left unchanged.
                    if (NULL.Contains(gvZDCF.GetRowCellValue(e.RowHandle, "ZDCostFactorID")))
                    {
                        return;
                    }

                    Double cost = 0;
                    Double c_minute = 0;

                    if (MiniFunc.isFloat(gvZDCF.GetRowCellValue(e.RowHandle, "Cost").ToString()))
                    {
                        cost = Convert.ToDouble(gvZDCF.GetRowCellValue(e.RowHandle, "Cost"));
                    }

                    if (MiniFunc.isFloat(gvZDCF.GetRowCellValue(e.RowHandle, "work_minute").ToString()))
                    {
                        c_minute = Convert.ToDouble(gvZDCF.GetRowCellValue(e.RowHandle, "work_minute"));
                    }

                    // Totals are written directly to the DataTable row found through
                    // GetDataSourceRowIndex, not through the view; a cost or minute value that
                    // does not parse counts as 0.
                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalCost"] = cost * Convert.ToDouble(e.Value);
                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalMinute"] = c_minute * Convert.ToDouble(e.Value);
                }
            }

            // Recomputes only TotalCost from the new cost. A missing or unparsable FCount counts
            // as 0, so the total becomes 0 rather than null.
            if (e.Column.FieldName == "Cost")
            {
                if (!MiniFunc.isFloat(e.Value.ToString()))
                {
                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalCost"] = DBNull.Value;
                }
                else
                {
                    if (NULL.Contains(gvZDCF.GetRowCellValue(e.RowHandle, "ZDCostFactorID")))
                    {
                        return;
                    }

                    Double fcount = 0;

                    if (MiniFunc.isFloat(gvZDCF.GetRowCellValue(e.RowHandle, "FCount").ToString()))
                    {
                        fcount = Convert.ToDouble(gvZDCF.GetRowCellValue(e.RowHandle, "FCount"));
                    }

                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalCost"] = fcount * Convert.ToDouble(e.Value);
                }
            }

            // Same as the Cost case, but for TotalMinute: work_minute × FCount, with an unparsable
            // FCount giving 0.
            if (e.Column.FieldName == "work_minute")
            {
                if (!MiniFunc.isFloat(e.Value.ToString()))
                {
                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalMinute"] = DBNull.Value;
                }
                else
                {
                    if (NULL.Contains(gvZDCF.GetRowCellValue(e.RowHandle, "ZDCostFactorID")))
                    {
                        return;
                    }

                    Double fcount = 0;

                    if (MiniFunc.isFloat(gvZDCF.GetRowCellValue(e.RowHandle, "FCount").ToString()))
                    {
                        fcount = Convert.ToDouble(gvZDCF.GetRowCellValue(e.RowHandle, "FCount"));
                    }

                    ds.Tables[tMainTable].Rows[gvZDCF.GetDataSourceRowIndex(e.RowHandle)]["TotalMinute"] = fcount * Convert.ToDouble(e.Value);
                }
            }
        }
    }
}
