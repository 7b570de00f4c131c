/*
 * Lists the records of the vOtherThing view in a grid, filtered by an active, inactive or all
 * lookup, and lets the user add, edit, delete, import from Excel and print them; it can also work
 * as a picker that returns one record's ID. Load fills the filter lookup, then InitGrid reads
 * paramList to decide whether picker mode is on, and RefreshGrid fills the shared DataSet. Each
 * successful add, edit, delete or import reloads the grid and sets IsChangedDB. In picker mode,
 * resultList carries three slots: [0] the OK flag, [1] the chosen ID and [2] the changed flag,
 * written by btChoose_Click and PMain_FormClosed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using PluginInterface;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace OtherThing
{
    public partial class PMain : PluginInterface.FormPlugin
    {
        public PMain()
        {
            InitializeComponent();

            // These grid handlers are attached after InitializeComponent, because gvOtherThing
            // only exists once that call has run.
            gvOtherThing.RowCellStyle += new RowCellStyleEventHandler(gvGrid_RowCellStyle);
            gvOtherThing.KeyDown += new KeyEventHandler(gvGrid_KeyDown);
        }

        /// <summary>
        /// Backing field for IsChoose; InitGrid is the only place that turns it on.
        /// </summary>
        private bool FIsChoose = false;
        /// <summary>
        /// Set after any successful change to the data, and reported through resultList[2] when the
        /// form closes in picker mode.
        /// </summary>
        private bool IsChangedDB = false;

        private DataSet ds = new DataSet();
        private string tOtherThing = "OtherThing";
        /// <summary>
        /// In picker mode this holds the ID passed in paramList[0]; Shown focuses that row and
        /// btChoose_Click compares the picked row against it.
        /// </summary>
        private int iOtherThingID = -1;

        #region Main Grid Handler
        /// <summary>
        /// Selected cells are drawn white on blue. Other cells are coloured only in data rows,
        /// because group rows and the auto-filter row have negative handles.
        /// </summary>
        void gvGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;

            if (view.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = Color.Blue;
                e.Appearance.ForeColor = Color.White;
            }
            else if (e.RowHandle >= 0)
            {
                // The is_active_str cell turns light green only when the row's hidden is_active
                // value is not in NULL and converts to true.
                if (e.Column.FieldName == "is_active_str" && !NULL.Contains(view.GetRowCellValue(e.RowHandle, "is_active")) && Convert.ToBoolean(view.GetRowCellValue(e.RowHandle, "is_active")))
                {
                    e.Appearance.BackColor = Color.FromArgb(192, 255, 192);
                }
            }
        }
        /// <summary>
        /// Builds text for the clipboard in the tab and newline layout Excel pastes. Example: row 1
        /// has cells A and B selected, and row 2 has cell C selected; the result is "A\tB\r\nC".
        /// </summary>
        private string GetSelectedValues(GridView view)
        {
            string div = "\t"; //Excel column delimiter
            string div2 = "\r\n"; // Excel rows delimiter
            string copytext = "";
            for (int i = 0; i < view.SelectedRowsCount; i++)
            {
                int selected_row = view.GetSelectedRows()[i];
                string row = "";
                foreach (GridColumn column in view.GetSelectedCells(selected_row))
                {
                    row += (row != "" ? div : "") + view.GetRowCellDisplayText(selected_row, column);
                }
                copytext += (copytext != "" ? div2 : "") + row;
            }
            return copytext;
        }
        /// <summary>
        /// Escape sets DialogResult to Cancel, which closes the form when it is shown modally.
        /// </summary>
        private void gvGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            GridView view = sender as GridView;
            // The copy is skipped while a cell is being edited, so the editor keeps its own
            // Ctrl+C. Setting e.Handled stops the grid from running its default copy afterwards.
            if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert) && view.IsEditing == false)
            {
                Clipboard.SetDataObject(GetSelectedValues(view));
                e.Handled = true;
            }
        }

        #endregion

        void InitGrid()
        {
            // Any parameter turns on picker mode. Slots [0] and [2] start at 0, and slot [1] stays
            // null until a different row is picked.
            if (paramList != null && paramList.Length > 0)
            {
                IsChoose = true;
                iOtherThingID = (int)paramList[0];

                resultList = new object[3];
                resultList[0] = 0; resultList[2] = 0;
            }

            RefreshGrid();
        }

        #region main
        private void PMain_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("code", typeof(string));
            dt.Rows.Add("Идэвхитэйг харуулах", "active");
            dt.Rows.Add("Идэвхигүйг харуулах", "in_active");
            dt.Rows.Add("Бүгдийг харуулах", "all");
            lueFilterType.Properties.DataSource = dt;
            // The filter needs a value before InitGrid runs, because RefreshGrid calls ToString on
            // EditValue.
            lueFilterType.EditValue = "active";

            InitGrid();

            // When the form is not editable, adding and deleting are turned off, but Edit stays
            // enabled and opens FManage with isEditable false.
            if (!isEditable)
            {
                gvOtherThing.OptionsBehavior.Editable = false;
                btNewRow.Enabled = false;
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }
            if (!isDeletable)
            {
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }
            // Онлайн системтэй холбож тушаах үед
            if (DefaultSettings.IsConnectedOF)
            {
                btNewRow.Enabled = false;
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }
            else
            {
                gvOtherThing.Columns["group_num_of"].Visible = false;
            }
            // From this point on, changing the filter reloads the grid.
            isLoading = false;
        }
        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // choose 
            if (IsChoose)
            {
                // Nothing is written unless picker mode is on, because resultList is only created
                // in that mode.
                if (IsChangedDB)
                {
                    resultList[2] = 1;	// IsChangedDB Бүртгэл засварласа эсэх
                }

                if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    resultList[0] = 1;	// OK
                }
            }
        }
        private void PMain_Shown(object sender, EventArgs e)
        {
            // This lookup relies on RefreshGrid having created the table during Load. The row's
            // index in the DataTable is turned into a grid row handle, because the grid's sorting
            // can change the order.
            DataRow[] rows = ds.Tables[tOtherThing].Select("OtherThingID=" + iOtherThingID.ToString());
            if (rows.Length != 0)
            {
                gvOtherThing.FocusedRowHandle = gvOtherThing.GetRowHandle(ds.Tables[tOtherThing].Rows.IndexOf(rows[0]));
            }
        }

        #endregion

        #region Кнопк event
        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManage fManage = new FManage();
            fManage.Conn = Conn;
            fManage.isEditable = isEditable;
            if (fManage.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                RefreshGrid();
                // The new record is found by the ID that FManage exposes after saving, and the
                // grid focuses it.
                DataRow[] rows = ds.Tables[tOtherThing].Select("OtherThingID=" + fManage.iOtherThingID.ToString());
                if (rows.Length != 0)
                {
                    gvOtherThing.FocusedRowHandle = gvOtherThing.GetRowHandle(ds.Tables[tOtherThing].Rows.IndexOf(rows[0]));
                }
                IsChangedDB = true;
            }

            fManage.Dispose();
        }
        private void btEditRow_Click(object sender, EventArgs e)
        {
            if (gvOtherThing.GetSelectedRows().Length == 0)
            {
                return;
            }

            int iOtherThingID = -1;
            // Uses the first selected row. A missing or non-integer ID ends the method without a
            // message.
            try { iOtherThingID = (int)gvOtherThing.GetRowCellValue(gvOtherThing.GetSelectedRows()[0], "OtherThingID"); }
            catch { return; }

            FManage fManage = new FManage();
            fManage.Conn = Conn;
            fManage.iOtherThingID = iOtherThingID;
            fManage.isEditable = isEditable;
            if (fManage.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Focus is restored by position, not by ID, after the reload.
                int iRowHandle = gvOtherThing.FocusedRowHandle;
                RefreshGrid();
                gvOtherThing.FocusedRowHandle = iRowHandle;
                IsChangedDB = true;
            }

            fManage.Dispose();
        }
        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            if (gvOtherThing.GetSelectedRows().Length == 0)
            {
                return;
            }

            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Only the first selected row is deleted, even when several cells across rows are
            // selected.
            string iOtherThingID = gvOtherThing.GetRowCellValue(gvOtherThing.GetSelectedRows()[0], "OtherThingID").ToString();

            // The SQL deletes from the tOtherThing database table, which is a different name from
            // the DataSet table held in the tOtherThing field.
            System.Data.SqlClient.SqlCommand mySqlCommand = new System.Data.SqlClient.SqlCommand("DELETE FROM tOtherThing WHERE OtherThingID=@OtherThingID", Conn);
            mySqlCommand.Parameters.AddWithValue("@OtherThingID", iOtherThingID);
            try
            {
                mySqlCommand.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException myException)
            {
                // Error 547 is SQL Server's constraint-conflict number, which here means other
                // records still refer to this one. Any other SQL error goes to SetOrShowErrMsg. In
                // both cases the grid is not reloaded.
                if (myException.Data["HelpLink.EvtID"] != null && myException.Data["HelpLink.EvtID"].ToString() == "547")
                {
                    MessageBox.Show("Таны устгах гэж буй бүртгэл системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!");
                }
                else
                {
                    FormPlugin.SetOrShowErrMsg("tOtherThing delete error: " + myException.Message);
                }
                return;
            }

            RefreshGrid();
            IsChangedDB = true;
        }
        private void tsmEditRow_Click(object sender, EventArgs e)
        {
            // The context menu reuses the button handlers, which do not read their arguments, so
            // passing null is fine.
            btEditRow_Click(null, null);
        }
        private void tsmDeleteRow_Click(object sender, EventArgs e)
        {
            btDeleteRow_Click(null, null);
        }

        void RefreshGrid()
        {
            // Adds one @is_active parameter that matches the filter code. The query returns every
            // row when the parameter is NULL ("all") and otherwise only rows whose is_active
            // matches. A code outside the three adds no parameter.
            if (lueFilterType.EditValue.ToString() == "active")
            {
                DBRes.AddParam(new SqlParameter("@is_active", SqlDbType.Bit)).Value = true;
            }
            if (lueFilterType.EditValue.ToString() == "in_active")
            {
                DBRes.AddParam(new SqlParameter("@is_active", SqlDbType.Bit)).Value = false;
            }
            if (lueFilterType.EditValue.ToString() == "all")
            {
                DBRes.AddParam(new SqlParameter("@is_active", SqlDbType.Bit)).Value = DBNull.Value;
            }
            DBRes.Fill(ds, "SELECT * FROM vOtherThing where @is_active is null or is_active = @is_active ORDER BY OtherThingName", tOtherThing);
            gcOtherThing.DataSource = ds.Tables[tOtherThing];
            gcOtherThing.RefreshDataSource();
        }
        private void gvOtherThing_DoubleClick(object sender, EventArgs e)
        {
            // In picker mode a double-click picks the record instead of opening the editor.
            if (IsChoose)
            {
                btChoose_Click(null, null);
                return;
            }

            if (isEditable)
            {
                Point pt = gcOtherThing.PointToClient(Control.MousePosition);
                GridHitInfo info = gvOtherThing.CalcHitInfo(pt);
                // Double-clicks outside a data row, such as on headers or empty space, are
                // ignored.
                if (info == null) { return; }
                if (!info.InRow) { return; }

                btEditRow_Click(btEditRow, new EventArgs());
            }
        }
        private void btImportFromExcel_Click(object sender, EventArgs e)
        {
            FImportExcel fImportExcel = new FImportExcel();
            fImportExcel.Conn = Conn;
            if (fImportExcel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                RefreshGrid();
                IsChangedDB = true;
            }

            fImportExcel.Dispose();
        }
        private void btChoose_Click(object sender, EventArgs e)
        {
            int new_otherthing_id = -1;
            try { new_otherthing_id = (int)gvOtherThing.GetRowCellValue(gvOtherThing.GetSelectedRows()[0], "OtherThingID"); }
            catch { return; }

            // Picking the same ID that was passed in returns Cancel, so the caller sees no change.
            // A different ID is stored in slot [1] and the form returns OK. Setting DialogResult
            // closes the modal form.
            if (new_otherthing_id != iOtherThingID)
            {
                resultList[1] = new_otherthing_id;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        private void btPrint_Click(object sender, EventArgs e)
        {
            ShowPrint(gcOtherThing, "Туслах материалын жагсаалт");
        }
        #endregion

        #region Change Event
        private void lueFilterType_EditValueChanged(object sender, EventArgs e)
        {
            // Ignores the change while isLoading is set. Load clears isLoading at its end.
            if (isLoading) { return; }
            RefreshGrid();
        }
        #endregion

        // Choose : Back btn
        bool IsChoose { get { return FIsChoose; } set { if (FIsChoose != value) { FIsChoose = value; if (FIsChoose) { btChoose.Visible = true; btCancel.Visible = true; } } } }
    }
}
