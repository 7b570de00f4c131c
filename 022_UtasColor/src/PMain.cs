/*
 * Shows the color records of the vUtasColor view in a grid, filtered by active state. The user can
 * add or edit records through FManage, delete them from tUtasColor, import them through
 * FImportExcel, print the grid and copy selected cells as tab-separated text. When the host passes
 * a non-empty paramList, the form also works as a picker: InitGrid focuses the current ID,
 * btChoose or a double click stores the picked ID in resultList, and PMain_FormClosed fills in the
 * status flags. Every change reloads the shared DataSet through RefreshGrid, which reads the
 * filter box, and sets IsChangedDB, which is reported on close.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace UtasColor
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Backing field for IsChoose; false means the form is a plain browser.
        /// </summary>
        bool FIsChoose = false;
        /// <summary>
        /// Turning picker mode on shows the choose and cancel buttons. Setting the same value again
        /// does nothing, and setting it back to false leaves the buttons as they are.
        /// </summary>
        bool IsChoose
        {
            get
            {
                return FIsChoose;
            }
            set
            {
                if (FIsChoose != value)
                {
                    FIsChoose = value;

                    if (FIsChoose)
                    {
                        btChoose.Visible = true;
                        btCancel.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the single table named by tColor, which RefreshGrid refills and the grid binds to;
        /// row lookups by UtasColorID search this table.
        /// </summary>
        DataSet ds = new DataSet();
        string tColor = "color";
        /// <summary>
        /// ID passed in by the host in picker mode. It stays -1 when none was given, so any picked
        /// row counts as a new choice.
        /// </summary>
        int iUtasColorID = -1;
        /// <summary>
        /// Set after any successful insert, edit, delete or import; PMain_FormClosed turns it into
        /// resultList[2] in picker mode.
        /// </summary>
        bool IsChangedDB;



        public PMain()
        {
            InitializeComponent();

            // These handlers supply the selection colouring and the Ctrl+C copy below.
            gvColor.RowCellStyle += new RowCellStyleEventHandler(gvGrid_RowCellStyle);
            gvColor.KeyDown += new KeyEventHandler(gvGrid_KeyDown);
        }

        #region gvGrid XL-ийн адилхан copy paste хийх
        private void gvGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            GridView View = sender as GridView;

            // With cell multi-select, selection is painted here so every selected cell shows blue
            // on white, even cells that are not focused.
            if (View.IsCellSelected(e.RowHandle, e.Column))
            {
                e.Appearance.BackColor = System.Drawing.Color.Blue;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                // Negative handles belong to group rows and the auto filter row, which have no
                // is_active value to read.
                if (e.RowHandle < 0)
                    return;

                // Only the status text column is tinted, and only when is_active passes the
                // NULL.Contains check and converts to true, so inactive rows keep the default
                // colour.
                if (e.Column.FieldName == "is_active_str" && !NULL.Contains(View.GetRowCellValue(e.RowHandle, "is_active")) && Convert.ToBoolean(View.GetRowCellValue(e.RowHandle, "is_active")))
                {
                    e.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
                }
            }
        }

        /// <summary>
        /// Builds clipboard text from the selected cells: the display texts of one row are joined
        /// by tabs and the rows by CRLF, so pasting into a spreadsheet keeps the layout. For
        /// example, cells A and B in one row and C and D in the next give "A\tB\r\nC\tD".
        /// </summary>
        private string GetSelectedValues(GridView view)
        {
            string cTab = "\t";
            string cNewline = "\r\n";

            string sb = "";

            for (int i = 0; i < view.SelectedRowsCount; i++)
            {
                int rowHandle = view.GetSelectedRows()[i];

                string rowValue = "";

                // Only the selected cells of each row are taken, in the order GetSelectedCells
                // returns them, and their shown text is used rather than the raw values.
                foreach (GridColumn col in view.GetSelectedCells(rowHandle))
                {
                    rowValue = rowValue + (rowValue != "" ? cTab : "") + view.GetRowCellDisplayText(rowHandle, col);
                }

                sb = sb + (sb != "" ? cNewline : "") + rowValue;
            }

            return sb;
        }

        private void gvGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult closes the form when it is shown as a dialog, so Escape cancels
            // a pick without a choice.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                GridView View = sender as GridView;
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert)
                    {
                        // While a cell editor is open, the key is left to the editor. Otherwise
                        // Handled stops the grid's own copy from replacing the text set here.
                        if (!View.IsEditing)
                        {
                            Clipboard.SetDataObject(GetSelectedValues(View));
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        #endregion gvGrid XL-ийн адилхан copy paste хийх
        private void InitGrid()
        {
            RefreshGrid();

            // Any non-empty paramList switches to picker mode. resultList is only created in this
            // branch, which is why PMain_FormClosed checks IsChoose before writing to it.
            if (paramList != null && paramList.Length > 0)
            {
                IsChoose = true;

                if (paramList[0] != null)
                {
                    // The first parameter is unboxed as int, so the host must pass an int or null
                    // here.
                    iUtasColorID = (int)paramList[0];

                    DataRow[] drs = ds.Tables[tColor].Select("UtasColorID=" + iUtasColorID.ToString());

                    if (drs.Length > 0)
                    {
                        // IndexOf gives the row's position in the table, and GetRowHandle turns
                        // that into the view's handle, which differs once the grid sorts or groups
                        // rows.
                        gvColor.FocusedRowHandle = gvColor.GetRowHandle(ds.Tables[tColor].Rows.IndexOf(drs[0]));
                    }
                }

                // Slot 0 becomes 1 when the form closes with OK, slot 1 receives the picked ID,
                // and slot 2 becomes 1 when the database was changed; slots 0 and 2 start at 0.
                resultList = new object[3];
                resultList[0] = 0;
                resultList[2] = 0;
            }
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            DataTable dtFilterList = new DataTable();
            dtFilterList.Columns.Add("name", typeof(string));
            dtFilterList.Columns.Add("code", typeof(string));
            dtFilterList.Rows.Add("Идэвхитэйг харуулах", "active");
            dtFilterList.Rows.Add("Идэвхигүйг харуулах", "in_active");
            dtFilterList.Rows.Add("Бүгдийг харуулах", "all");
            lueFilterType.Properties.DataSource = dtFilterList;
            // The filter value must be set before InitGrid, because RefreshGrid builds its query
            // parameter from it. The change event this raises is skipped by the handler's
            // isLoading check, so the grid loads only once.
            lueFilterType.EditValue = "active";
            InitGrid();

            // The edit button stays enabled here; FManage receives isEditable instead.
            if (!isEditable)
            {
                btNewRow.Enabled = false;
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }
            if (!isDeletable)
            {
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }

            // When IsConnectedOF is set, adding and deleting are turned off and the group_num_of
            // column stays visible; otherwise that column is hidden.
            if (DefaultSettings.IsConnectedOF)
            {
                btNewRow.Enabled = false;
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }
            else
            {
                gvColor.Columns["group_num_of"].Visible = false;
            }
            // From here on, filter changes reload the grid.
            isLoading = false;
        }

        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // resultList exists only in picker mode, so the flags are written only then. A close
            // by Cancel, or by btChoose with the same ID, leaves slot 0 at 0.
            if (IsChoose)
            {
                if (IsChangedDB)
                {
                    resultList[2] = 1;
                }

                if (this.DialogResult == DialogResult.OK)
                {
                    resultList[0] = 1;
                }
            }
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManage FManage = new FManage();
            FManage.Conn = Conn;
            FManage.isEditable = isEditable;

            // Only an OK result reloads. The new row is then focused by the ID FManage reports,
            // and if the current filter hides it, the focus stays where it was.
            if (FManage.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();

                DataRow[] drs = ds.Tables[tColor].Select("UtasColorID=" + FManage.iUtasColorID.ToString());

                if (drs.Length > 0)
                {
                    gvColor.FocusedRowHandle = gvColor.GetRowHandle(ds.Tables[tColor].Rows.IndexOf(drs[0]));
                }


                IsChangedDB = true;
            }

            FManage.Dispose();
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            // Shadows the iUtasColorID field, so the picker's starting ID is not touched.
            int iUtasColorID = -1;

            try
            {
                // With no focused data row the cell value is null and unboxing throws, so the
                // catch leaves without opening the editor.
                iUtasColorID = (int)gvColor.GetRowCellValue(gvColor.FocusedRowHandle, "UtasColorID");
            }
            catch
            {
                return;
            }

            FManage FManage = new FManage();
            FManage.Conn = Conn;
            FManage.iUtasColorID = iUtasColorID;
            FManage.isEditable = isEditable;
            FManage.ShowDialog();

            // The reload follows FManage.IsDBChanged rather than the dialog result.
            if (FManage.IsDBChanged)
            {
                int iRowHandle = gvColor.FocusedRowHandle;

                RefreshGrid();

                // Focus is restored by row handle, so it returns to the same position in the
                // reloaded grid rather than to the same ID.
                gvColor.FocusedRowHandle = iRowHandle;

                IsChangedDB = true;
            }

            FManage.Dispose();
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            int iUtasColorID = -1;

            try
            {
                iUtasColorID = (int)gvColor.GetRowCellValue(gvColor.FocusedRowHandle, "UtasColorID");
            }
            catch
            {
                return;
            }


            // Answering No leaves both the database and the grid untouched.
            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            SqlCommand scmd = new SqlCommand("DELETE FROM tUtasColor WHERE UtasColorID=@UtasColorID", Conn);
            scmd.Parameters.Add("@UtasColorID", SqlDbType.Int).Value = iUtasColorID;
            try
            {
                scmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // SQL Server error 547 is a constraint conflict and gets its own message here;
                // other errors go to SetOrShowErrMsg. After any error the grid is not reloaded and
                // IsChangedDB stays as it was.
                if (ex.Data["HelpLink.EvtID"] != null && ex.Data["HelpLink.EvtID"].ToString() == "547")
                {
                    MessageBox.Show("Таны устгах гэж буй өнгө системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!");
                }
                else
                {
                    SetOrShowErrMsg("tUtasColor delete error: " + ex.Message);
                }

                return;
            }


            RefreshGrid();

            IsChangedDB = true;
        }

        //Контест дээрх цэснээс засварлах функцэд дуудагдана
        private void tsmEditRow_Click(object sender, EventArgs e)
        {
            // The handlers ignore their arguments, so passing null is enough.
            btEditRow_Click(null, null);
        }
        //Контест дээрх цэснээс устгах функцэд дуудагдана
        private void tsmDeleteRow_Click(object sender, EventArgs e)
        {
            btDeleteRow_Click(null, null);
        }

        private void gvAccountType_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // An empty color code is refused, and the reload puts back the stored values.
            if (gvColor.GetRowCellValue(e.RowHandle, "ColorCode").ToString().Length == 0)
            {
                MessageBox.Show("Өнгөний код хоосон байж болохгүй!");
                RefreshGrid();
                return;
            }

            // Only the name, code, English name and description are written; Price, status and the
            // other columns of the row are not saved here.
            SqlCommand cmd = new SqlCommand("UPDATE tUtasColor SET ColorName=@Name, ColorCode=@ColorCode, ColorNameEng=@ColorNameEng, [Desc]=@Desc WHERE UtasColorID=@UtasColorID", Conn);
            cmd.Parameters.Add("@Name", SqlDbType.NVarChar, 100).Value = gvColor.GetRowCellValue(e.RowHandle, "ColorName");
            cmd.Parameters.Add("@ColorCode", SqlDbType.NVarChar, 20).Value = gvColor.GetRowCellValue(e.RowHandle, "ColorCode");
            cmd.Parameters.Add("@ColorNameEng", SqlDbType.NVarChar, 100).Value = gvColor.GetRowCellValue(e.RowHandle, "ColorNameEng");
            cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = gvColor.GetRowCellValue(e.RowHandle, "Desc");
            cmd.Parameters.Add("@UtasColorID", SqlDbType.Int).Value = gvColor.GetRowCellValue(e.RowHandle, "UtasColorID");
            try
            {
                SqlDataReader reader = cmd.ExecuteReader();
                // Zero affected rows means no row with this ID exists any more; the reload then
                // drops it from the grid.
                if (reader.RecordsAffected == 0)
                {
                    MessageBox.Show("Таны засварлаж буй өнгийг системийн өөр хэсэгт устгасан байна!\nОдоо систем жагсаалтаас энэ мөрийг хасна!");
                    // The reader is closed before RefreshGrid runs its own query on the same
                    // connection.
                    reader.Close();

                    RefreshGrid();
                }
                reader.Close();
            }
            catch (SqlException ex)
            {
                // Error 2627 is SQL Server's unique-key violation and is reported as a duplicate
                // color code. For any error the reload puts back the stored values and IsChangedDB
                // is not set.
                if (ex.Data["HelpLink.EvtID"] != null && ex.Data["HelpLink.EvtID"].ToString() == "2627")
                {
                    MessageBox.Show("Та давхардсан өнгөний код оруулсан байна!");
                }
                else
                {
                    SetOrShowErrMsg("tUtasColor update error: " + ex.Message);
                }

                RefreshGrid();

                return;
            }

            IsChangedDB = true;
        }

        private void gcColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = gvColor.CalcHitInfo(e.Location);

            // Only data cells react: headers give no row cell, and group rows and the auto filter
            // row have negative handles.
            if (hi.InRowCell && hi.RowHandle >= 0)
            {
                if (IsChoose)
                {
                    btChoose_Click(btChoose, new EventArgs());
                }
                else
                {
                    btEditRow_Click(null, null);
                }
            }
        }

        private void RefreshGrid()
        {
            // The filter code becomes @is_active: true for active, false for inactive and DB null
            // for all. The query's "@is_active is null" test makes the null case return every row.
            if ((string)lueFilterType.EditValue == "active")
            {
                DBRes.AddParam(new SqlParameter("@is_active", SqlDbType.Bit)).Value = true;
            }

            if ((string)lueFilterType.EditValue == "in_active")
            {
                DBRes.AddParam(new SqlParameter("@is_active", SqlDbType.Bit)).Value = false;
            }

            if ((string)lueFilterType.EditValue == "all")
            {
                DBRes.AddParam(new SqlParameter("@is_active", SqlDbType.Bit)).Value = DBNull.Value;
            }

            // The status text is computed in SQL for display, while the raw is_active column stays
            // available for the cell colouring; rows come sorted by ColorCode.
            DBRes.Fill(ds, "SELECT \tu.*, \tcase when u.is_active = 1 then N'Идэвхитэй' else N'Идэвхигүй' end \t\tis_active_str FROM \tvUtasColor u where @is_active is null or u.is_active = @is_active ORDER BY u.ColorCode", tColor);
            gcColor.DataSource = ds.Tables[tColor];

            gcColor.RefreshDataSource();
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            int newUtasColorID = -1;

            try
            {
                // The first selected row wins, since cell multi-select can cover several rows.
                // With nothing selected the lookup throws and the click is ignored.
                newUtasColorID = (int)gvColor.GetRowCellValue(gvColor.GetSelectedRows()[0], "UtasColorID");
            }
            catch
            {
                return;
            }

            // Picking the ID the form was opened with counts as no change. For example, opened
            // with 5, picking 5 closes with Cancel and resultList[0] stays 0; picking 8 stores 8
            // in resultList[1], and PMain_FormClosed sets resultList[0] to 1.
            if (newUtasColorID != iUtasColorID)
            {
                resultList[1] = newUtasColorID;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void btImportFromExcel_Click(object sender, EventArgs e)
        {
            FImportExcel FImportExcel = new FImportExcel();
            FImportExcel.Conn = Conn;

            // Only an OK result reloads the grid and marks the database as changed.
            if (FImportExcel.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
                IsChangedDB = true;
            }

            FImportExcel.Dispose();
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            ShowPrint(gcColor, "Утасны өнгө");
        }

        private void lueFilterType_EditValueChanged(object sender, EventArgs e)
        {
            // Changes made while the form loads are skipped, because PMain_Load loads the grid
            // once through InitGrid.
            if (isLoading) return;

            RefreshGrid();
        }
    }
}
