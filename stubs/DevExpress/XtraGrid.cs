// Stand-in for DevExpress.XtraGrid: a GridControl hosting a DataGridView that shows the bound rows
// through the columns of its GridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode
    {
        Value,
        DisplayText
    }

    public class GridControl : UserControl, ISupportInitialize, DevExpress.XtraPrinting.IPrintable
    {
        public const int InvalidRowHandle = int.MinValue;

        private readonly Panel footer;
        private BaseView mainView;
        private object dataSource;
        private string dataMember = "";
        private bool initializing;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                BorderStyle = BorderStyle.None,
                BackgroundColor = SystemColors.Window,
                RowHeadersWidth = 24
            };
            footer = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false };
            Controls.Add(Grid);
            Controls.Add(footer);

            // The grid fills the control from its top-left corner, so mouse positions need no translation.
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.MouseClick += (s, e) => OnMouseClick(e);
            Grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) =>
            {
                OnDoubleClick(e);
                mainView?.RaiseDoubleClick(e);
            };
            Grid.KeyDown += (s, e) => mainView?.RaiseKeyDown(e);
            Grid.CellValueChanged += (s, e) => (mainView as ColumnView)?.CellEdited(e.RowIndex, e.ColumnIndex);
            Grid.EditingControlShowing += (s, e) => (mainView as ColumnView)?.EditorShown(e.Control);
            Grid.CellEndEdit += (s, e) => (mainView as ColumnView)?.EditorHidden();
            Grid.RowEnter += (s, e) => (mainView as ColumnView)?.RowEntered(e.RowIndex);
            Grid.CellFormatting += (s, e) => (mainView as GridView)?.FormatCell(e);
            // A lookup cell whose value is not in its list shows empty.
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.CellFormatting += (s, e) => GridView.FormatLookUpCell(Grid, e);
            // The editor of a cell edits its value, not its display text (2,100.00 would not parse back).
            Grid.CellFormatting += (s, e) =>
            {
                DataGridViewCell cell = Grid.CurrentCell;
                if (Grid.IsCurrentCellInEditMode && cell.RowIndex == e.RowIndex && cell.ColumnIndex == e.ColumnIndex
                    && e.Value is IFormattable && !(e.Value is DateTime) && !(Grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
                {
                    e.Value = Convert.ToString(e.Value, CultureInfo.CurrentCulture);
                    e.FormattingApplied = true;
                }
            };
            Grid.Paint += (s, e) => footer.Invalidate();
            Grid.CellBeginEdit += (s, e) => e.Cancel = (mainView as ColumnView)?.RaiseShowingEditor() ?? false;
            Grid.CurrentCellChanged += (s, e) => (mainView as ColumnView)?.CurrentCellChanged();
            footer.Paint += (s, e) => (mainView as GridView)?.PaintFooter(footer, e.Graphics);
        }

        internal DataGridView Grid { get; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                }
                Rebind();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        // A DataTable, a DataView, or a DataSet with DataMember naming its table.
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; Rebind(); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebind();
        }

        // Shows the bound rows again, as they are now in the data source.
        public void RefreshDataSource()
        {
            if (Grid.DataSource != null && Grid.BindingContext != null)
            {
                ((CurrencyManager)Grid.BindingContext[Grid.DataSource, Grid.DataMember]).Refresh();
            }
            Grid.Invalidate();
            footer.Invalidate();
        }

        // The grid's right-click menu is the control's.
        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Grid.ContextMenuStrip = ContextMenuStrip;
        }

        internal DataTable BoundTable()
        {
            if (dataSource is DataSet set)
            {
                if (dataMember.Length > 0)
                {
                    return set.Tables[dataMember];
                }
                return set.Tables.Count > 0 ? set.Tables[0] : null;
            }
            if (dataSource is DataView view)
            {
                return view.Table;
            }
            return dataSource as DataTable;
        }

        internal void ShowFooter(bool visible)
        {
            footer.Visible = visible;
            footer.Invalidate();
        }

        private DataTable watchedTable;

        // An open editor ends, or is cancelled when its text can't be ended, before its rows go.
        private void EndOrCancelEdit(object sender, EventArgs e)
        {
            if (Grid.IsCurrentCellInEditMode && !Grid.EndEdit())
            {
                Grid.CancelEdit();
                (mainView as ColumnView)?.EditorHidden();
            }
        }

        // Rebuilds the grid's columns from the main view and binds the data to it.
        internal void Rebind()
        {
            if (initializing)
            {
                return;
            }
            EndOrCancelEdit(null, EventArgs.Empty);
            Grid.DataSource = null;
            Grid.Columns.Clear();
            GridView view = mainView as GridView;
            DataTable table = BoundTable();
            // A refill of the bound table clears its rows under the editor first.
            if (table != watchedTable)
            {
                if (watchedTable != null)
                {
                    watchedTable.TableClearing -= EndOrCancelEdit;
                }
                watchedTable = table;
                if (table != null)
                {
                    table.TableClearing += EndOrCancelEdit;
                }
            }
            if (view == null || dataSource == null)
            {
                return;
            }
            view.BuildColumns(table);
            if (dataSource is DataSet)
            {
                Grid.DataSource = table;
            }
            else
            {
                Grid.DataSource = dataSource;
            }
        }
    }

    // The record navigator under the grid; the stand-in shows none and keeps its settings.
    public class GridControlNavigator
    {
        public string Name { get; set; } = "";
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                Add(view);
            }
        }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem()
            : this(SummaryItemType.None, "", "")
        {
        }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    // A summary of each group of rows, shown in the column ShowInGroupColumnFooter names.
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem()
        {
        }

        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem()
        {
        }

        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
            {
                Add(item);
            }
        }
    }

    public class OptionsColumn
    {
        private bool allowEdit = true;

        internal GridColumn Column;

        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;

        // false makes the column's cells read-only.
        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; Column?.Changed(); }
        }
    }

    // Filter options of a column: kept only, the stand-in's grid filters nothing by column.
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; }
    }

    public class GridColumn : Component
    {
        private string caption = "";
        private int visibleIndex = -1;
        private int width = 75;

        public GridColumn()
        {
            OptionsColumn.Column = this;
        }

        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public ColumnFilterMode FilterMode { get; set; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public string ToolTip { get; set; } = "";
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnView View { get; internal set; }

        public string Caption
        {
            get { return caption.Length > 0 ? caption : FieldName; }
            set { caption = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value && visibleIndex < 0)
                {
                    VisibleIndex = View == null ? 0 : View.Columns.Count(c => c.Visible);
                }
                else if (!value)
                {
                    VisibleIndex = -1;
                }
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        // The column's first summary, made when first asked for.
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0 || !(Summary[0] is GridColumnSummaryItem))
                {
                    Summary.Insert(0, new GridColumnSummaryItem());
                }
                return (GridColumnSummaryItem)Summary[0];
            }
        }

        internal void Changed()
        {
            View?.ColumnsChanged();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        // The column whose FieldName matches, regardless of case.
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this[fieldName];
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this)
            {
                column.View = null;
            }
            base.ClearItems();
            view.ColumnsChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            PrevFocusedColumn = prevFocusedColumn;
            FocusedColumn = focusedColumn;
        }

        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }

        // The row's DataRowView.
        public object Row { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    // The view's filter: the row filter of the DataView the grid shows.
    public class ViewFilter
    {
        internal ColumnView View;

        public void Clear()
        {
            if (View?.GridControl?.DataSource is DataView view)
            {
                view.RowFilter = "";
            }
            else if (View?.GridControl?.BoundTable() is DataTable table)
            {
                table.DefaultView.RowFilter = "";
            }
        }
    }

    public class BaseView : Component, ISupportInitialize
    {
        private bool initializing;

        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;

        public string Name { get; set; } = "";
        public GridControl GridControl { get; set; }

        public bool IsEditing
        {
            get { return GridControl != null && GridControl.Grid.IsCurrentCellInEditMode; }
        }

        // Set while the stand-in itself changes the view, so the change does not rebind the grid.
        internal bool Building;

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Refresh();
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        internal void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        // Shows the view again in its grid when it is the grid's main view.
        internal void Refresh()
        {
            if (!initializing && !Building && GridControl != null && GridControl.MainView == this)
            {
                GridControl.Rebind();
            }
        }
    }

    // Row handles are the indexes of the grid's rows, in the order shown.
    public class ColumnView : BaseView
    {
        // The row whose cells the user changed since it was focused.
        private DataRow editedRow;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter.View = this;
        }

        // Raised when a user's edit of a cell is put into its row, and by SetRowCellValue.
        public event CellValueChangedEventHandler CellValueChanged;

        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        public ViewFilter ActiveFilter { get; } = new ViewFilter();

        // The editor of the cell being edited, or null. A lookup cell's is a LookUpEdit whose
        // Properties are the cell editor's own: a new DataSource changes the list the cell offers.
        public Control ActiveEditor { get; private set; }

        private Control cellEditor;
        private ComboBox listShown;
        private EventHandler editorChanged;
        private bool showingList, settingValue;
        private Button ellipsis;
        private RepositoryItemButtonEdit ellipsisItem;

        internal void EditorShown(Control editor)
        {
            GridColumn column = FocusedColumn;
            RepositoryItem item = column?.ColumnEdit;
            cellEditor = ActiveEditor = editor;
            if (item is RepositoryItemLookUpEdit lookUp && editor is ComboBox combo)
            {
                LookUpEdit edit = new LookUpEdit();
                // Like DevExpress's, the editor sits in the grid (hidden: the cell's list is what shows).
                edit.Visible = false;
                GridControl.Controls.Add(edit);
                edit.Properties.DisplayMember = lookUp.DisplayMember;
                edit.Properties.ValueMember = lookUp.ValueMember;
                edit.Properties.DataSource = lookUp.DataSource;
                edit.Properties.DataSourceChanged += () => ShowList(combo, edit.Properties);
                ActiveEditor = edit;
            }
            if (item != null)
            {
                object oldValue = GetRowCellValue(FocusedRowHandle, column);
                editorChanged = (s, e) =>
                {
                    if (!showingList)
                    {
                        item.RaiseEditValueChanging(ActiveEditor, oldValue, EditorValue(editor));
                    }
                };
                if (editor is ComboBox box)
                {
                    box.SelectedIndexChanged += editorChanged;
                }
                else
                {
                    editor.TextChanged += editorChanged;
                }
            }
            ellipsisItem = item as RepositoryItemButtonEdit;
            if (ellipsisItem != null && ellipsisItem.Buttons.Any(b => b.Kind == ButtonPredefines.Ellipsis))
            {
                ShowEllipsis();
            }
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        internal void EditorHidden()
        {
            if (cellEditor == null)
            {
                return;
            }
            if (editorChanged != null)
            {
                cellEditor.TextChanged -= editorChanged;
                if (cellEditor is ComboBox box)
                {
                    box.SelectedIndexChanged -= editorChanged;
                }
                editorChanged = null;
            }
            if (ActiveEditor != cellEditor)
            {
                ActiveEditor.Dispose();
            }
            // The editor lets go of the list ShownEditor gave it, which HiddenEditor may dispose.
            if (listShown != null)
            {
                listShown.DataSource = null;
                listShown = null;
            }
            ActiveEditor = cellEditor = null;
            ellipsis?.Hide();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        // The value an editor holds: a list's chosen ValueMember, a number typed, other text, or DBNull.
        private static object EditorValue(Control editor)
        {
            if (editor is ComboBox combo)
            {
                return combo.SelectedIndex < 0 ? DBNull.Value : combo.SelectedValue ?? combo.SelectedItem;
            }
            string text = editor.Text.Trim();
            if (text.Length == 0)
            {
                return DBNull.Value;
            }
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal number) ? (object)number : text;
        }

        // Gives the cell's list editor the rows of properties' DataSource, keeping the cell's value chosen.
        private void ShowList(ComboBox combo, RepositoryItemLookUpEdit properties)
        {
            object value = GetRowCellValue(FocusedRowHandle, FocusedColumn);
            showingList = true;
            try
            {
                combo.DataSource = properties.DataView();
                listShown = combo;
                combo.ValueMember = properties.ValueMember;
                combo.DisplayMember = properties.DisplayMember;
                combo.SelectedIndex = -1;
                if (value != null && !(value is DBNull))
                {
                    combo.SelectedValue = value;
                }
            }
            finally
            {
                showingList = false;
            }
        }

        // The editor's "..." button, beside the cell being edited; pressing it ends the edit, then
        // raises the ButtonClick of the column's editor.
        private void ShowEllipsis()
        {
            if (ellipsis == null)
            {
                ellipsis = new Button { Text = "...", Width = 22 };
                ellipsis.Click += (s, e) =>
                {
                    object editor = ActiveEditor;
                    RepositoryItemButtonEdit item = ellipsisItem;
                    Grid.EndEdit();
                    item?.RaiseButtonClick(editor, item.Buttons.First(b => b.Kind == ButtonPredefines.Ellipsis));
                };
                Grid.Controls.Add(ellipsis);
            }
            Rectangle cell = Grid.GetCellDisplayRectangle(Grid.CurrentCell.ColumnIndex, Grid.CurrentCell.RowIndex, false);
            ellipsis.Bounds = new Rectangle(cell.Right, cell.Top, 22, cell.Height);
            ellipsis.Show();
            ellipsis.BringToFront();
        }

        // Raised once an edited row is left and its changes are in the DataTable.
        public event RowObjectEventHandler RowUpdated;

        // Raised when the grid enters a row; the arguments' FocusedRowHandle is that row.
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public GridColumnCollection Columns { get; }

        // Raised before a cell's editor opens; Cancel keeps the cell closed.
        public event CancelEventHandler ShowingEditor;

        // Raised when the current cell moves to another column.
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;

        private GridColumn focusedColumn;

        internal bool RaiseShowingEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return e.Cancel;
        }

        internal void CurrentCellChanged()
        {
            // A grid left without a current cell (its rows reloaded) keeps its focused column.
            GridColumn column = FocusedColumn;
            if (column != null && column != focusedColumn)
            {
                GridColumn previous = focusedColumn;
                focusedColumn = column;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, column));
            }
        }

        // Ends the edit of the current cell, putting its value into the row.
        public void CloseEditor()
        {
            Grid?.EndEdit();
        }

        public int RowCount
        {
            get { return Grid == null ? 0 : Grid.Rows.Count; }
        }

        // The rows that show data; this grid shows no group rows, so these are all its rows.
        public int DataRowCount
        {
            get { return RowCount; }
        }

        public int FocusedRowHandle
        {
            get
            {
                DataGridViewCell cell = Grid?.CurrentCell;
                // While RowUpdated runs, the updated row is still the focused one, as in DevExpress.
                return updatedHandle >= 0 ? updatedHandle : cell == null ? GridControl.InvalidRowHandle : cell.RowIndex;
            }
            set
            {
                if (Grid == null || value < 0 || value >= Grid.Rows.Count)
                {
                    return;
                }
                DataGridViewCell cell = Grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null)
                {
                    Grid.CurrentCell = cell;
                }
            }
        }

        internal DataGridView Grid
        {
            get { return GridControl?.Grid; }
        }

        // The handle of the row at dataSourceIndex in the bound table, wherever sorting shows it.
        public int GetRowHandle(int dataSourceIndex)
        {
            DataTable table = GridControl?.BoundTable();
            if (Grid == null || table == null || dataSourceIndex < 0 || dataSourceIndex >= table.Rows.Count)
            {
                return GridControl.InvalidRowHandle;
            }
            DataRow row = table.Rows[dataSourceIndex];
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                if ((Grid.Rows[i].DataBoundItem as DataRowView)?.Row == row)
                {
                    return i;
                }
            }
            return GridControl.InvalidRowHandle;
        }

        // The visible columns in VisibleIndex order.
        public GridColumn[] VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray(); }
        }

        // The column of the grid's current cell; setting it moves the current cell within the focused row.
        public GridColumn FocusedColumn
        {
            get { return Grid?.CurrentCell == null ? null : Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn; }
            set
            {
                DataGridViewColumn gridColumn = value == null ? null : GridColumnOf(value);
                if (gridColumn != null && Grid.CurrentCell != null)
                {
                    Grid.CurrentCell = Grid.Rows[Grid.CurrentCell.RowIndex].Cells[gridColumn.Index];
                }
            }
        }

        // Shows the rows again, as they are now in the data source.
        public void RefreshData()
        {
            GridControl?.RefreshDataSource();
        }

        // Starts editing the current cell.
        public void ShowEditor()
        {
            Grid?.BeginEdit(true);
        }

        // Saves the value being edited into the row, leaving the cell in edit.
        public void PostEditor()
        {
            Grid?.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        // The index in the bound DataTable of the row shown at rowHandle, or -1.
        public int GetDataSourceRowIndex(int rowHandle)
        {
            DataRow row = GetDataRow(rowHandle);
            return row == null ? -1 : row.Table.Rows.IndexOf(row);
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return RowView(rowHandle)?.Row;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRowView row = RowView(rowHandle);
            string name = DataColumnName(row, fieldName);
            return name == null ? null : row[name];
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRowView row = RowView(rowHandle);
            string name = DataColumnName(row, fieldName);
            if (name != null)
            {
                settingValue = true;
                try
                {
                    row[name] = value ?? DBNull.Value;
                }
                finally
                {
                    settingValue = false;
                }
                GridColumn column = Columns[fieldName];
                // The cell being edited shows the new value in its editor, which its end then keeps.
                if (Grid.IsCurrentCellInEditMode && Grid.CurrentCell.RowIndex == rowHandle && column != null && GridColumnOf(column)?.Index == Grid.CurrentCell.ColumnIndex)
                {
                    Grid.RefreshEdit();
                }
                if (column != null)
                {
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, row[name]));
                }
            }
        }

        // The text the cell shows.
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            DataGridViewColumn gridColumn = GridColumnOf(column);
            if (gridColumn != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count)
            {
                return Convert.ToString(Grid.Rows[rowHandle].Cells[gridColumn.Index].FormattedValue, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(GetRowCellValue(rowHandle, column), CultureInfo.CurrentCulture);
        }

        internal DataGridViewColumn GridColumnOf(GridColumn column)
        {
            return Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
        }

        internal void ColumnsChanged()
        {
            Refresh();
        }

        internal void CellEdited(int rowIndex, int columnIndex)
        {
            DataRowView row = RowView(rowIndex);
            if (row != null)
            {
                editedRow = row.Row;
                if (!settingValue && columnIndex >= 0 && Grid.Columns[columnIndex].Tag is GridColumn column)
                {
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowIndex, column, GetRowCellValue(rowIndex, column.FieldName)));
                }
            }
        }

        // The grid entered a row (Mono's grid raises no RowValidated); when another row than the
        // edited one, RowUpdated follows for the edited row once the grid has finished moving, so
        // the handler may reload the data.
        internal void RowEntered(int rowIndex)
        {
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(FocusedRowHandle, rowIndex));
            DataRowView entered = RowView(rowIndex);
            if (editedRow == null || (entered != null && entered.Row == editedRow))
            {
                return;
            }
            DataRow row = editedRow;
            editedRow = null;
            if (GridControl.IsHandleCreated)
            {
                GridControl.BeginInvoke((Action)(() => RaiseRowUpdated(row)));
            }
            else
            {
                RaiseRowUpdated(row);
            }
        }

        private int updatedHandle = -1;

        private void RaiseRowUpdated(DataRow row)
        {
            if (row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted || Grid == null)
            {
                return;
            }
            if (row.HasVersion(DataRowVersion.Proposed))
            {
                row.EndEdit();
            }
            int handle = -1;
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                if ((Grid.Rows[i].DataBoundItem as DataRowView)?.Row == row)
                {
                    handle = i;
                    break;
                }
            }
            if (handle >= 0)
            {
                updatedHandle = handle;
                try
                {
                    RowUpdated?.Invoke(this, new RowObjectEventArgs(handle, Grid.Rows[handle].DataBoundItem));
                }
                finally
                {
                    updatedHandle = -1;
                }
            }
        }

        private DataRowView RowView(int rowHandle)
        {
            if (Grid == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count)
            {
                return null;
            }
            return Grid.Rows[rowHandle].DataBoundItem as DataRowView;
        }

        private static string DataColumnName(DataRowView row, string fieldName)
        {
            if (row == null)
            {
                return null;
            }
            DataColumn column = FindColumn(row.Row.Table, fieldName);
            return column?.ColumnName;
        }

        internal static DataColumn FindColumn(DataTable table, string fieldName)
        {
            if (table == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            return table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, fieldName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    // Option objects; the ones with an effect on the grid tell the view when they change.
    public class GridViewOptions
    {
        internal GridView View;

        protected void Changed()
        {
            View?.ApplyOptions();
        }
    }

    public class GridOptionsBehavior : GridViewOptions
    {
        private bool editable = true;

        public bool AutoExpandAllGroups { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;

        public bool Editable
        {
            get { return editable; }
            set { editable = value; Changed(); }
        }
    }

    public class GridOptionsSelection : GridViewOptions
    {
        private bool multiSelect;
        private GridMultiSelectMode multiSelectMode;

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; Changed(); }
        }

        public GridMultiSelectMode MultiSelectMode
        {
            get { return multiSelectMode; }
            set { multiSelectMode = value; Changed(); }
        }
    }

    public class GridOptionsView : GridViewOptions
    {
        private bool columnAutoWidth = true;
        private bool rowAutoHeight;
        private bool showFooter;

        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;

        private bool showColumnHeaders = true;

        public bool ShowColumnHeaders
        {
            get { return showColumnHeaders; }
            set { showColumnHeaders = value; Changed(); }
        }

        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; Changed(); }
        }

        public bool RowAutoHeight
        {
            get { return rowAutoHeight; }
            set { rowAutoHeight = value; Changed(); }
        }

        public bool ShowFooter
        {
            get { return showFooter; }
            set { showFooter = value; Changed(); }
        }
    }

    // AllowSort false: a header click doesn't sort; the others are kept only.
    public class GridOptionsCustomization : GridViewOptions
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        private int columnPanelRowHeight = -1;
        private readonly HashSet<RepositoryItemLookUpEdit> lookUpsWaited = new HashSet<RepositoryItemLookUpEdit>();

        public GridView()
        {
            OptionsBehavior.View = this;
            OptionsSelection.View = this;
            OptionsView.View = this;
            Appearance.Empty.Changed += (s, e) => ApplyOptions();
        }

        public event RowCellStyleEventHandler RowCellStyle;

        // The colours of a whole row, which RowCellStyle may change for a cell.
        public event RowStyleEventHandler RowStyle;

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        // Summaries of row groups; the stand-in shows no groups, so they are kept only.
        public GridColumnSummaryItemCollection GroupSummary { get; } = new GridColumnSummaryItemCollection();

        public int ColumnPanelRowHeight
        {
            get { return columnPanelRowHeight; }
            set { columnPanelRowHeight = value; ApplyOptions(); }
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        // The handles of rows with a selected cell, in ascending order.
        public int[] GetSelectedRows()
        {
            if (Grid == null)
            {
                return new int[0];
            }
            return Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(i => i).ToArray();
        }

        // The selected columns of a row, in display order.
        public GridColumn[] GetSelectedCells(int rowHandle)
        {
            if (Grid == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count)
            {
                return new GridColumn[0];
            }
            return Grid.Rows[rowHandle].Cells.Cast<DataGridViewCell>()
                .Where(c => c.Selected && c.OwningColumn.Tag is GridColumn)
                .OrderBy(c => c.OwningColumn.DisplayIndex)
                .Select(c => (GridColumn)c.OwningColumn.Tag)
                .ToArray();
        }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            DataGridViewColumn gridColumn = GridColumnOf(column);
            if (gridColumn == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count)
            {
                return false;
            }
            return Grid.Rows[rowHandle].Cells[gridColumn.Index].Selected;
        }

        // pt is in the grid control's coordinates.
        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            if (Grid == null)
            {
                return info;
            }
            DataGridView.HitTestInfo hit = Grid.HitTest(pt.X, pt.Y);
            if (hit.RowIndex >= 0 && (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader))
            {
                info.RowHandle = hit.RowIndex;
                info.InRow = true;
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            }
            if (hit.ColumnIndex >= 0)
            {
                info.Column = Grid.Columns[hit.ColumnIndex].Tag as GridColumn;
            }
            return info;
        }

        // Makes grid columns for the visible columns, in VisibleIndex order; with no columns, one for each data column.
        internal void BuildColumns(DataTable table)
        {
            if (Columns.Count == 0 && table != null)
            {
                Building = true;
                foreach (DataColumn dataColumn in table.Columns)
                {
                    Columns.Add(new GridColumn { FieldName = dataColumn.ColumnName, Name = "col" + dataColumn.ColumnName, VisibleIndex = Columns.Count });
                }
                Building = false;
            }
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
            {
                DataColumn dataColumn = FindColumn(table, column.FieldName);
                DataGridViewColumn gridColumn = dataColumn != null && dataColumn.DataType == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : LookUpColumn(column.ColumnEdit as RepositoryItemLookUpEdit) ?? new DataGridViewTextBoxColumn();
                // A lookup given its list after the grid was bound shows it from then on.
                if (column.ColumnEdit is RepositoryItemLookUpEdit lookUp && !(gridColumn is DataGridViewComboBoxColumn) && lookUpsWaited.Add(lookUp))
                {
                    lookUp.DataSourceChanged += () =>
                    {
                        if (Grid != null && Grid.Columns.Cast<DataGridViewColumn>().Any(c => (c.Tag as GridColumn)?.ColumnEdit == lookUp && !(c is DataGridViewComboBoxColumn)))
                        {
                            Refresh();
                        }
                    };
                }
                gridColumn.Tag = column;
                gridColumn.Name = column.Name;
                gridColumn.HeaderText = column.Caption;
                gridColumn.DataPropertyName = dataColumn != null ? dataColumn.ColumnName : column.FieldName;
                gridColumn.Width = Math.Max(column.Width, 5);
                gridColumn.FillWeight = Math.Max(column.Width, 1);
                gridColumn.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                if (column.DisplayFormat.FormatType != FormatType.None)
                {
                    gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                }
                if (!column.OptionsColumn.AllowEdit)
                {
                    gridColumn.ReadOnly = true;
                }
                if (column.AppearanceCell.BackColor.A == 255)
                {
                    gridColumn.DefaultCellStyle.BackColor = column.AppearanceCell.BackColor;
                }
                if (column.AppearanceCell.ForeColor.A == 255)
                {
                    gridColumn.DefaultCellStyle.ForeColor = column.AppearanceCell.ForeColor;
                }
                if (column.ColumnEdit is RepositoryItemMemoEdit)
                {
                    gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                TextOptions header = column.AppearanceHeader.TextOptions;
                if (header.HAlignment == HorzAlignment.Center)
                {
                    gridColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (header.HAlignment == HorzAlignment.Far)
                {
                    gridColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (header.WordWrap == WordWrap.Wrap)
                {
                    gridColumn.HeaderCell.Style.WrapMode = DataGridViewTriState.True;
                }
                Grid.Columns.Add(gridColumn);
            }
            ApplyOptions();
        }

        // A lookup column shows the DisplayMember of the row whose ValueMember is the cell's value, and edits by a list of them.
        private static DataGridViewColumn LookUpColumn(RepositoryItemLookUpEdit lookUp)
        {
            DataView rows = lookUp?.DataView();
            // Members the data source lacks give a plain cell with the value.
            if (rows == null || string.IsNullOrEmpty(lookUp.DisplayMember) || string.IsNullOrEmpty(lookUp.ValueMember)
                || !rows.Table.Columns.Contains(lookUp.DisplayMember) || !rows.Table.Columns.Contains(lookUp.ValueMember))
            {
                return null;
            }
            return new DataGridViewComboBoxColumn
            {
                CellTemplate = new LookUpCell(),
                DataSource = rows,
                DisplayMember = lookUp.DisplayMember,
                ValueMember = lookUp.ValueMember,
                DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing
            };
        }

        // A lookup cell: Mono's combo cell gives back the chosen DisplayMember text, this gives its ValueMember,
        // and its editor starts on no row for an empty cell.
        private sealed class LookUpCell : DataGridViewComboBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                string text = Convert.ToString(formattedValue, CultureInfo.CurrentCulture);
                // Of rows showing the same text (two workers of one name), the cell's own value stays.
                DataRowView row = ((DataView)DataSource).Cast<DataRowView>()
                    .Where(r => Convert.ToString(r[DisplayMember], CultureInfo.CurrentCulture) == text)
                    .OrderBy(r => Equals(r[ValueMember], Value) ? 0 : 1).FirstOrDefault();
                return row == null ? (object)DBNull.Value : row[ValueMember];
            }

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                if (DataGridView.EditingControl is ComboBox editor)
                {
                    // The editor chooses the cell's row by its value: rows may show the same text.
                    if (Value == null || Value is DBNull)
                    {
                        editor.SelectedIndex = -1;
                    }
                    else
                    {
                        editor.SelectedValue = Value;
                    }
                }
            }
        }

        // Shows a lookup cell's DisplayMember (Mono's combo cell shows the value itself).
        internal static void FormatLookUpCell(DataGridView grid, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewComboBoxColumn combo = e.ColumnIndex >= 0 ? grid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn : null;
            if (combo == null || e.Value == null || e.Value is DBNull)
            {
                return;
            }
            DataRowView row = ((DataView)combo.DataSource).Cast<DataRowView>()
                .FirstOrDefault(r => Convert.ToString(r[combo.ValueMember], CultureInfo.InvariantCulture) == Convert.ToString(e.Value, CultureInfo.InvariantCulture));
            e.Value = row == null ? "" : Convert.ToString(row[combo.DisplayMember], CultureInfo.CurrentCulture);
            e.FormattingApplied = true;
        }

        internal void ApplyOptions()
        {
            if (Grid == null || GridControl.MainView != this)
            {
                return;
            }
            Grid.ReadOnly = !OptionsBehavior.Editable;
            Grid.MultiSelect = OptionsSelection.MultiSelect;
            Grid.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect
                : DataGridViewSelectionMode.FullRowSelect;
            Grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            Grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            Grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            if (OptionsView.RowAutoHeight)
            {
                Grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            if (columnPanelRowHeight > 0)
            {
                Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                Grid.ColumnHeadersHeight = columnPanelRowHeight;
            }
            if (Appearance.Empty.BackColor.A == 255)
            {
                Grid.BackgroundColor = Appearance.Empty.BackColor;
            }
            GridControl.ShowFooter(OptionsView.ShowFooter && Columns.Any(c => c.Visible && c.Summary.Count > 0));
        }

        internal void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            if ((RowCellStyle == null && RowStyle == null) || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            AppearanceObject appearance = new AppearanceObject();
            RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, appearance));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, column, appearance));
            if (appearance.BackColor.A == 255)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (appearance.ForeColor.A == 255)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
            }
        }

        // Draws each column's summaries under the column.
        internal void PaintFooter(Control footer, Graphics graphics)
        {
            foreach (DataGridViewColumn gridColumn in Grid.Columns)
            {
                GridColumn column = gridColumn.Tag as GridColumn;
                Rectangle bounds = Grid.GetColumnDisplayRectangle(gridColumn.Index, false);
                if (column == null || column.Summary.Count == 0 || bounds.Width == 0)
                {
                    continue;
                }
                string text = string.Join(" ", column.Summary.Select(item => SummaryText(item, column.FieldName)));
                TextRenderer.DrawText(graphics, text, footer.Font, new Rectangle(bounds.X, 0, bounds.Width, footer.Height), footer.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        // An item with no FieldName sums its column's field.
        private string SummaryText(GridSummaryItem item, string columnField)
        {
            string fieldName = string.IsNullOrEmpty(item.FieldName) ? columnField : item.FieldName;
            object value;
            if (item.SummaryType == SummaryItemType.Count)
            {
                value = RowCount;
            }
            else
            {
                List<decimal> numbers = new List<decimal>();
                for (int i = 0; i < RowCount; i++)
                {
                    object cell = GetRowCellValue(i, fieldName);
                    if (cell != null && !(cell is DBNull) && decimal.TryParse(Convert.ToString(cell, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal number))
                    {
                        numbers.Add(number);
                    }
                }
                switch (item.SummaryType)
                {
                    case SummaryItemType.Sum: value = numbers.Sum(); break;
                    case SummaryItemType.Min: value = numbers.Count > 0 ? numbers.Min() : 0m; break;
                    case SummaryItemType.Max: value = numbers.Count > 0 ? numbers.Max() : 0m; break;
                    case SummaryItemType.Average: value = numbers.Count > 0 ? numbers.Average() : 0m; break;
                    default: return "";
                }
            }
            string format = string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat;
            return string.Format(CultureInfo.CurrentCulture, format, value);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    // What a grid view draws on; the project names this namespace only in a using, so the
    // stand-in keeps this one type of it.
    public class GridViewDrawArgs
    {
        public GridViewDrawArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }
}
