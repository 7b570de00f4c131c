/*
 * Shows one model's colour variants in the left grid and, on the right, the colours of the focused
 * variant with their weights for one clothes size. PMain_Load reads the model header, then
 * LoadZagvarVar fills the variant table and the size lookup, and only after that LoadUtasColor
 * loads colours, because it reads the focused variant row. All queries write into the shared
 * DataSet ds under fixed table names that the grids bind to. The caller gets results through
 * resultList: slot 0 is the dialog result, slot 1 the chosen variant id, and slot 2 whether the
 * database changed.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace ZagvarColor
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Every query fills a named table here ("entry", "tsize", tZagvarVar, tUtasColor), and the
        /// grids and the size lookup bind directly to those tables.
        /// </summary>
        private DataSet ds = new DataSet();

        /// <summary>
        /// Table names inside ds, used both when filling and when binding, so they must match
        /// between LoadZagvarVar, LoadUtasColor and the grid bindings.
        /// </summary>
        private string tUtasColor = "utascolor";
        private string tZagvarVar = "zagvarvar";

        /// <summary>
        /// Stays -1 when no parameters were passed; the queries then run with -1 as the model id.
        /// </summary>
        private int iZagvarID = -1;
        /// <summary>
        /// Stays true until PMain_Load finishes, so focus changes fired while the variant grid is
        /// first bound don't trigger colour reloads ahead of the explicit LoadUtasColor call.
        /// </summary>
        bool IsLoading = true;

        /// <summary>
        /// Filtered view handed to the size lookup only while its editor is open; created in
        /// gvVariant_ShownEditor and disposed in gvVariant_HiddenEditor.
        /// </summary>
        DataView clone;

        public PMain()
        {
            InitializeComponent();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            // The first parameter is cast directly to int. resultList is created with three slots:
            // the chosen variant id starts at -1 until btChoose_Click sets it, and slot 0 is
            // filled on close.
            if (paramList != null && paramList.Length > 0)
            {
                this.iZagvarID = (int)paramList[0];

                resultList = new object[3];
                resultList[1] = -1;
                resultList[2] = IsDBChanged;
            }

            DBRes.Fill(ds, "SELECT ZagvarCode, ZagvarName FROM tZagvar WHERE ZagvarID=" + this.iZagvarID, "entry");
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                tbZagvarCode.EditValue = ds.Tables["entry"].Rows[0]["ZagvarCode"];
                tbZagvarName.EditValue = ds.Tables["entry"].Rows[0]["ZagvarName"];
            }

            // Order matters: LoadUtasColor takes the variant id and default size from the focused
            // row of the grid that LoadZagvarVar binds.
            LoadZagvarVar();
            LoadUtasColor();
            
            // btEditVar is not disabled here; the edit form receives isEditable itself.
            btAddVar.Enabled = isEditable;
            btDeleteVar.Enabled = isEditable;
            btUpdateAllColorPercents.Enabled = isEditable;

            IsLoading = false;
        }

        private void LoadZagvarVar()
        {
            // The focused position is kept across the reload and clamped to the last row. For
            // example, with focus on row 5 and 3 rows after the reload, focus lands on row 2.
            int index = gvVariant.FocusedRowHandle;

            // A parameter is added right before each Fill that uses it.
            DBRes.AddParam(new SqlParameter("@zagvar_id", SqlDbType.Int)).Value = this.iZagvarID;
            // Each distinct variant/size pair that has colour weights, sorted by size order.
            // ShownEditor filters this table per variant for the size lookup.
            DBRes.Fill(ds, @"
                select distinct v.ZagvarVarID, w.ClothesSizeID, cs.Size, cs.[Order] 
                from 
	                tZagvarVar v with (nolock) inner join
	                tZagvarColor c with (nolock) on v.ZagvarVarID = c.ZagvarVarID inner join
	                tZagvarColorWeight w with (nolock) on c.ZagvarColorID = w.ZagvarColorID inner join
	                tClothesSize cs with (nolock) on w.ClothesSizeID = cs.ClothesSizeID
                where v.ZagvarID = @zagvar_id
                order by v.ZagvarVarID, cs.[Order]", "tsize");
            repSize.DataSource = ds.Tables["tsize"];

            DBRes.AddParam(new SqlParameter("@zagvar_id", SqlDbType.Int)).Value = this.iZagvarID;
            // Adds the group name and, as the default size, the smallest ClothesSizeID that has
            // weights. The "percent entered" text is set when the variant has exactly one colour
            // or any colour with a non-null percent_done. Newest variants come first.
            DBRes.Fill(ds, @"SELECT
	                v.*,
	                g.name groupname,
	                s.ClothesSizeID,
	                case when c.color_count = 1 or h.ZagvarVarID is not null then N'Хувь оруулсан' end
		                has_percent_str
                FROM
	                tZagvarVar v with (nolock) left join
	                tZagvarVarGroup g with (nolock) on v.group_id = g.id left join
	                (
		                select v.ZagvarVarID, min(w.ClothesSizeID) ClothesSizeID
		                from
			                tZagvarVar v with (nolock) inner join
			                tZagvarColor c with (nolock) on v.ZagvarVarID = c.ZagvarVarID inner join
			                tZagvarColorWeight w with (nolock) on c.ZagvarColorID = w.ZagvarColorID
		                where v.ZagvarID = @zagvar_id
		                group by v.ZagvarVarID
	                ) s on v.ZagvarVarID = s.ZagvarVarID left join
	                (
		                select distinct v.ZagvarVarID
		                from
			                tZagvarVar v with (nolock) inner join
			                tZagvarColor c with (nolock) on v.ZagvarVarID = c.ZagvarVarID
		                where v.ZagvarID = @zagvar_id and c.percent_done is not null
	                ) h on v.ZagvarVarID = h.ZagvarVarID left join
	                (
		                select v.ZagvarVarID, count(c.ZagvarColorID) color_count
		                from
			                tZagvarVar v with (nolock) inner join
			                tZagvarColor c with (nolock) on v.ZagvarVarID = c.ZagvarVarID
		                where v.ZagvarID = @zagvar_id
		                group by v.ZagvarVarID
	                ) c on v.ZagvarVarID = c.ZagvarVarID
                WHERE v.ZagvarID = @zagvar_id
                order by v.ZagvarVarID desc", tZagvarVar);

            gcVariant.DataSource = ds.Tables[tZagvarVar];

            if (gvVariant.RowCount - 1 >= index)
                gvVariant.FocusedRowHandle = index;
            else
                gvVariant.FocusedRowHandle = gvVariant.RowCount - 1;
        }

        private void LoadUtasColor()
        {
            LoadUtasColor(-1);
        }

        /// <summary>
        /// size_id -1 means "use the focused variant's default ClothesSizeID"; repSize passes an
        /// explicit id. The left join on weight keeps colours listed, with a null weight, when they
        /// have no weight for that size.
        /// </summary>
        private void LoadUtasColor(int size_id)
        {
            int var_id = -1;
            // With no focused row, or a DBNull id, the conversion throws and the id falls back to
            // -1.
            try
            {
                var_id = Convert.ToInt32(gvVariant.GetFocusedDataRow()["ZagvarVarID"]);
            }
            catch
            {
                var_id = -1;
            }

            if (size_id == -1)
            {
                try
                {
                    size_id = Convert.ToInt32(gvVariant.GetFocusedDataRow()["ClothesSizeID"]);
                }
                catch
                {
                    size_id = -1;
                }
            }
            DBRes.AddParam(new SqlParameter("@var_id", SqlDbType.Int)).Value = var_id;
            DBRes.AddParam(new SqlParameter("@size_id", SqlDbType.Int)).Value = size_id;
            DBRes.Fill(ds, @"SELECT uc.ColorCode, uc.ColorName, zc.*, w.[weight]
                FROM 
	                tUtasColor uc with (nolock) INNER JOIN 
	                tZagvarColor zc with (nolock) ON uc.UtasColorID=zc.UtasColorID left join
	                tZagvarColorWeight w with (nolock) on
		                zc.ZagvarColorID = w.ZagvarColorID and
		                w.ClothesSizeID = @size_id
                WHERE zc.ZagvarVarID = @var_id
                ORDER BY zc.ColorNumber", tUtasColor);
            gcUtasColor.DataSource = ds.Tables[tUtasColor];
            gcUtasColor.RefreshDataSource();
        }

        /// <summary>
        /// On OK, the grid is reloaded and focus moves to the new variant, whose id the form
        /// reports in iZagvarVarID; then its colours are loaded.
        /// </summary>
        private void btAddVar_Click(object sender, EventArgs e)
        {
            FManageZagvarVar frm = new FManageZagvarVar();
            frm.iZagvarID = this.iZagvarID;
            frm.isEditable = isEditable;
            frm.Conn = Conn;
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                LoadZagvarVar();

                SetFocusNewRow_OnGrid(gvVariant, ds.Tables[tZagvarVar], frm.iZagvarVarID, "ZagvarVarID");
                LoadUtasColor();
                IsDBChanged = true;
            }
            frm.Dispose();
        }

        /// <summary>
        /// The reload depends on frm.IsDBChanged, not on the dialog result, so saves made before
        /// the form is cancelled still refresh both grids.
        /// </summary>
        private void btEditVar_Click(object sender, EventArgs e)
        {
            int id = -1;
            try
            {
                // Takes the first selected row. With no selection the index throws and the handler
                // returns without doing anything.
                id = (int)gvVariant.GetRowCellValue(gvVariant.GetSelectedRows()[0], "ZagvarVarID");
            }
            catch 
            { return; }
            FManageZagvarVar frm = new FManageZagvarVar();
            frm.iZagvarVarID = id;
            frm.iZagvarID = this.iZagvarID;
            frm.isEditable = isEditable;
            frm.Conn = Conn;
            frm.ShowDialog();
            if (frm.IsDBChanged)
            {
                LoadZagvarVar();
                LoadUtasColor();
                IsDBChanged = true;
            }
            frm.Dispose();
        }

        private void btDeleteVar_Click(object sender, EventArgs e)
        {
            int id = -1;
            try
            {
                id = (int)gvVariant.GetRowCellValue(gvVariant.GetSelectedRows()[0], "ZagvarVarID");
            }
            catch 
            { return; }

            if (MessageBox.Show("Та өнгөний хувилбар хасахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            	return;

            // The batch raises an error, which reaches the code as a SqlException, when any
            // tOMListDotood row references the variant. Otherwise it deletes the variant's prices
            // and then the variant in one transaction, rolling back if either statement reports an
            // error.
            SqlCommand sendmail = new SqlCommand(
                @"if exists (
	                select l.OMListDotoodID
	                from
		                tOMListDotood l with (nolock)
	                where l.ZagvarVarID = @var_id
                ) begin
	                exec sp_raiserror N'Энэ өнгөний хувилбарыг Захиалга дээр ашигласан байгаа тул устгах боломжгүй!';
	                return;
                end

                begin tran;

                delete from tZagvarPrice where ZagvarVarID = @var_id;
                if @@error <> 0 begin rollback tran; return; end

                DELETE FROM tZagvarVar WHERE ZagvarVarID = @var_id;
                if @@error <> 0 begin rollback tran; return; end

                commit tran;", Conn);
            
            sendmail.Parameters.Add("@var_id", SqlDbType.Int).Value = id;
            try
            {
                // On failure the message is shown and the grids are not reloaded.
                sendmail.ExecuteNonQuery();
            }
            catch (SqlException exc)
            {
                sendmail.Parameters.Clear(); sendmail.Dispose();
                SetOrShowErrMsg(exc.Message);
                return;
            }
            sendmail.Parameters.Clear(); sendmail.Dispose();

            LoadZagvarVar();
            LoadUtasColor();
            IsDBChanged = true;
        }

        private void gvVariant_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (IsLoading) return;

            LoadUtasColor();
        }

        /// <summary>
        /// Writes the chosen id into resultList[1] and sets DialogResult to OK, which closes the
        /// modal form. PMain_FormClosed then fills slots 0 and 2.
        /// </summary>
        private void btChoose_Click(object sender, EventArgs e)
        {
            int var_id = -1;
            try
            {
                var_id = Convert.ToInt32(gvVariant.GetRowCellValue(gvVariant.GetSelectedRows()[0], "ZagvarVarID"));
            }
            catch 
            { 
                return; 
            }             
            
            if (resultList != null) resultList[1] = var_id;
            
            this.DialogResult = DialogResult.OK;
        }

        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (resultList == null) return;
            resultList[0] = this.DialogResult;
            resultList[2] = IsDBChanged;
        }

        private void tsmShow_Log_ZagvarVar_Click(object sender, EventArgs e)
        {
            int id = -1;
            try
            {
                id = (int)gvVariant.GetRowCellValue(gvVariant.GetSelectedRows()[0], "ZagvarVarID");
            }
            catch 
            { return; }

            FShow_Log_ZagvarVar frm = new FShow_Log_ZagvarVar();
            frm.Conn = Conn;
            frm.iZagvarVarID = id;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void gcVariant_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click acts as "choose" only when _MouseCheck passes for gvVariant.
            if (!PluginInterface._static._MouseCheck(e, gvVariant))
                return;

            btChoose_Click(null, null);
        }

        /// <summary>
        /// Limits the size lookup to the focused variant by swapping its DataSource for a DataView
        /// over the shared tsize table. For example, variant 12 gives the RowFilter "ZagvarVarID =
        /// 12".
        /// </summary>
        private void gvVariant_ShownEditor(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            if (view.FocusedColumn.FieldName == "ClothesSizeID")
            {
                DevExpress.XtraEditors.LookUpEdit editor = view.ActiveEditor as DevExpress.XtraEditors.LookUpEdit;
                DataTable original = (editor.Properties.DataSource as DataTable);

                clone = new DataView(original);
                clone.RowFilter = "ZagvarVarID = " + view.GetFocusedDataRow()["ZagvarVarID"].ToString();
                editor.Properties.DataSource = clone;
            }
        }

        private void gvVariant_HiddenEditor(object sender, EventArgs e)
        {
            // Releases the filtered view once the editor closes; the next ShownEditor builds a new
            // one.
            if (clone != null)
            {
                clone.Dispose();
                clone = null;
            }
        }

        /// <summary>
        /// Reloads the colour weights for the size being picked, before the value is committed.
        /// When the new value is one of the values in NULL, such as after the Delete button,
        /// size_id stays -1 and LoadUtasColor falls back to the focused row's ClothesSizeID.
        /// </summary>
        private void repSize_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            int size_id = -1;
            if (!NULL.Contains(e.NewValue))
            {
                size_id = Convert.ToInt32(e.NewValue);
            }
            LoadUtasColor(size_id);
        }

        private void btUpdateAllColorPercents_Click(object sender, EventArgs e)
        {
            // The first delegate runs the stored procedure UpdateZagvarAllColorPercent for the
            // whole model. The second reloads both grids and reports success.
            ShowLoading(() =>
            {
                SqlCommand updatecolorpercent = new SqlCommand("UpdateZagvarAllColorPercent", Conn);
                updatecolorpercent.CommandType = CommandType.StoredProcedure;
                updatecolorpercent.Parameters.Add("@zagvar_id", SqlDbType.Int).Value = this.iZagvarID;

                try
                {
                    updatecolorpercent.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    // On failure the command is released, the message is shown and IsDBChanged is
                    // left unchanged.
                    updatecolorpercent.Parameters.Clear(); updatecolorpercent.Dispose();
                    SetOrShowErrMsg(exc.Message);
                    return;
                }

                updatecolorpercent.Parameters.Clear(); updatecolorpercent.Dispose();
                IsDBChanged = true;
            }, () =>
            {
                LoadZagvarVar();
                LoadUtasColor();
                SetOrShowErrMsg("Амжилттай хууллаа!");
            });
        }
    }
}
