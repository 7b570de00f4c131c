// Stand-in for DevExpress.XtraPivotGrid: a PivotGridControl that sums its data field over the rows of
// its DataSource by the values of its row fields (one line per combination) and of its column fields
// (one column per combination), with grand totals, shown in a read-only DataGridView. Field values are
// sorted by their field's sort order, through CustomFieldSort for a field with a custom sort mode;
// format conditions colour the data cells; the focused cell, the values behind a cell, hit tests and a
// print preview of what it shows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraGrid
{
    // How a format condition compares a cell's value with its Value1.
    public enum FormatConditionEnum
    {
        None,
        NotEqual
    }
}

namespace DevExpress.XtraPivotGrid
{
    // Where a pivot field shows its values: as row or column headers, as a filter, or aggregated.
    public enum PivotArea
    {
        RowArea,
        ColumnArea,
        FilterArea,
        DataArea
    }

    public enum PivotSortMode
    {
        Default,
        Custom
    }

    public enum PivotSortOrder
    {
        Ascending,
        Descending
    }

    public class PivotGridFieldOptions
    {
        public DefaultBoolean AllowDrag { get; set; }
        public DefaultBoolean AllowFilter { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class PivotGridFieldAppearances
    {
        public AppearanceObject Value { get; } = new AppearanceObject();
    }

    public class PivotGridField
    {
        private string caption;

        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        // A row field of width 0 is not shown.
        public int Width { get; set; } = 100;
        public PivotSortMode SortMode { get; set; }
        public PivotSortOrder SortOrder { get; set; }
        public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();

        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? FieldName : caption; }
            set { caption = value; }
        }
    }

    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        // The field of that FieldName, or null.
        public PivotGridField this[string fieldName]
        {
            get { return this.FirstOrDefault(f => string.Equals(f.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public void AddRange(PivotGridField[] fields)
        {
            foreach (PivotGridField field in fields)
            {
                Add(field);
            }
        }
    }

    // Gives the data cells of Field whose value meets the condition its Appearance.
    public class PivotGridStyleFormatCondition
    {
        public PivotGridField Field { get; set; }
        public bool ApplyToCustomTotalCell { get; set; } = true;
        public bool ApplyToGrandTotalCell { get; set; } = true;
        public bool ApplyToTotalCell { get; set; } = true;
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal bool Holds(object value)
        {
            bool equal = Equals(value, Value1) || (value != null && Value1 != null && Convert.ToString(value) == Convert.ToString(Value1));
            return Condition == FormatConditionEnum.NotEqual && !equal;
        }
    }

    public class PivotGridFormatConditionCollection : Collection<PivotGridStyleFormatCondition>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, PivotGridStyleFormatCondition item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class PivotGridOptionsSelection
    {
        public bool CellSelection { get; set; } = true;
    }

    public class PivotGridOptionsView
    {
        public bool ShowDataHeaders { get; set; } = true;
        public bool ShowFilterHeaders { get; set; } = true;
        public bool ShowFilterSeparatorBar { get; set; } = true;
    }

    // A data cell, of its data field.
    public class PivotCellEventArgs : EventArgs
    {
        internal PivotCellEventArgs(PivotGridField dataField)
        {
            DataField = dataField;
        }

        public PivotGridField DataField { get; }
    }

    public class PivotGridHitInfo
    {
        internal PivotGridHitInfo(PivotCellEventArgs cellInfo)
        {
            CellInfo = cellInfo;
        }

        // The data cell at the point, or null.
        public PivotCellEventArgs CellInfo { get; }
    }

    public delegate void PivotGridCustomFieldSortEventHandler(object sender, PivotGridCustomFieldSortEventArgs e);

    // Compares two values of Field: a handler that sets Handled gives Result (<0, 0, >0) for the
    // ascending order; the field's SortOrder then applies.
    public class PivotGridCustomFieldSortEventArgs : EventArgs
    {
        internal PivotGridCustomFieldSortEventArgs(PivotGridField field, object value1, object value2)
        {
            Field = field;
            Value1 = value1;
            Value2 = value2;
        }

        public PivotGridField Field { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public bool Handled { get; set; }
        public int Result { get; set; }
    }

    // The cells of the pivot: FocusedCell is (column, row) among the data cells.
    public class PivotGridCells
    {
        private readonly PivotGridControl owner;

        internal PivotGridCells(PivotGridControl owner)
        {
            this.owner = owner;
        }

        public Point FocusedCell
        {
            get
            {
                DataGridViewCell cell = owner.Grid.CurrentCell;
                return cell == null ? Point.Empty : new Point(Math.Max(0, cell.ColumnIndex - owner.RowFieldColumns), cell.RowIndex);
            }
            set
            {
                owner.Grid.CurrentCell = owner.Grid.Rows[value.Y].Cells[value.X + owner.RowFieldColumns];
            }
        }
    }

    public class PivotGridControl : UserControl, ISupportInitialize
    {
        private object dataSource;
        private bool initializing;
        private List<object[]> rowValues = new List<object[]>();
        private List<object[]> columnValues = new List<object[]>();
        private PivotGridField[] rowFields = new PivotGridField[0];
        private PivotGridField[] columnFields = new PivotGridField[0];
        private PivotGridField dataField;

        public PivotGridControl()
        {
            Grid = new CellsView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                BorderStyle = BorderStyle.None,
                BackgroundColor = SystemColors.Window
            };
            Controls.Add(Grid);
            Cells = new PivotGridCells(this);
            FormatConditions.Changed += (s, e) => Rebuild();
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            // A right click focuses the cell it is on, for the context menu.
            Grid.MouseDown += (s, e) =>
            {
                DataGridView.HitTestInfo hit = Grid.HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Right && hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                {
                    Grid.CurrentCell = Grid.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                }
            };
        }

        // The grid's Enter key is the control's, as its other keys are.
        private class CellsView : DataGridView
        {
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (keyData == Keys.Enter)
                {
                    OnKeyDown(new KeyEventArgs(keyData));
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }
        }

        internal DataGridView Grid { get; }

        // The grid's columns that show row field values, before the data cells.
        internal int RowFieldColumns { get; private set; }

        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public PivotGridFormatConditionCollection FormatConditions { get; } = new PivotGridFormatConditionCollection();
        public PivotGridOptionsSelection OptionsSelection { get; } = new PivotGridOptionsSelection();
        public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
        public PivotGridCells Cells { get; }

        public event PivotGridCustomFieldSortEventHandler CustomFieldSort;

        // A DataTable or a DataView.
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebuild(); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Grid.ContextMenuStrip = ContextMenuStrip;
        }

        // The value of a row field on line index, or of a column field in column index (null on a total).
        public object GetFieldValue(PivotGridField field, int index)
        {
            int row = Array.IndexOf(rowFields, field);
            if (row >= 0)
            {
                return index >= 0 && index < rowValues.Count ? rowValues[index][row] : null;
            }
            int column = Array.IndexOf(columnFields, field);
            return column >= 0 && index >= 0 && index < columnValues.Count ? columnValues[index][column] : null;
        }

        public PivotGridHitInfo CalcHitInfo(Point hitPoint)
        {
            DataGridView.HitTestInfo hit = Grid.HitTest(hitPoint.X, hitPoint.Y);
            int column = hit.ColumnIndex - RowFieldColumns;
            if (hit.Type != DataGridViewHitTestType.Cell || column < 0 || dataField == null)
            {
                return new PivotGridHitInfo(null);
            }
            return new PivotGridHitInfo(new PivotCellEventArgs(dataField));
        }

        // Shows what the pivot shows, line by line, in a preview window.
        public void ShowPrintPreview()
        {
            string[] captions = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
            List<string[]> lines = Grid.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
            new PrintPreviewFormEx(Text, captions, lines).Show(FindForm());
        }

        private int Compare(PivotGridField field, object a, object b)
        {
            int result = 0;
            bool handled = false;
            if (field.SortMode == PivotSortMode.Custom && CustomFieldSort != null)
            {
                PivotGridCustomFieldSortEventArgs e = new PivotGridCustomFieldSortEventArgs(field, a, b);
                CustomFieldSort(this, e);
                handled = e.Handled;
                result = e.Result;
            }
            if (!handled)
            {
                result = a == null ? (b == null ? 0 : -1) : b == null ? 1
                    : a.GetType() == b.GetType() && a is IComparable ? ((IComparable)a).CompareTo(b)
                    : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            }
            return field.SortOrder == PivotSortOrder.Descending ? -result : result;
        }

        // The distinct combinations of the fields' values over rows, sorted field by field.
        private List<object[]> Combinations(PivotGridField[] fields, IEnumerable<DataRow> rows)
        {
            List<object[]> found = new List<object[]>();
            foreach (DataRow row in rows)
            {
                object[] values = fields.Select(f => Value(row, f)).ToArray();
                if (!found.Any(v => v.SequenceEqual(values)))
                {
                    found.Add(values);
                }
            }
            found.Sort((x, y) =>
            {
                for (int i = 0; i < fields.Length; i++)
                {
                    int c = Compare(fields[i], x[i], y[i]);
                    if (c != 0)
                    {
                        return c;
                    }
                }
                return 0;
            });
            return found;
        }

        private static object Value(DataRow row, PivotGridField field)
        {
            object value = row.Table.Columns.Contains(field.FieldName) ? row[field.FieldName] : null;
            return value is DBNull ? null : value;
        }

        private void Rebuild()
        {
            if (initializing)
            {
                return;
            }
            DataTable table = dataSource as DataTable ?? (dataSource as DataView)?.Table;
            IEnumerable<DataRow> rows = table == null ? new DataRow[0]
                : dataSource is DataView view ? view.Cast<DataRowView>().Select(r => r.Row) : table.Rows.Cast<DataRow>();
            rowFields = Fields.Where(f => f.Area == PivotArea.RowArea).OrderBy(f => f.AreaIndex).ToArray();
            columnFields = Fields.Where(f => f.Area == PivotArea.ColumnArea).OrderBy(f => f.AreaIndex).ToArray();
            dataField = Fields.Where(f => f.Area == PivotArea.DataArea).OrderBy(f => f.AreaIndex).FirstOrDefault();
            rowValues = Combinations(rowFields, rows);
            columnValues = Combinations(columnFields, rows);

            // The sums by line and column; a cell no row falls in stays empty.
            double?[,] sums = new double?[rowValues.Count + 1, columnValues.Count + 1];
            foreach (DataRow row in rows)
            {
                object value = dataField == null ? null : Value(row, dataField);
                if (value == null)
                {
                    continue;
                }
                object[] rowKey = rowFields.Select(f => Value(row, f)).ToArray();
                object[] columnKey = columnFields.Select(f => Value(row, f)).ToArray();
                int r = rowValues.FindIndex(v => v.SequenceEqual(rowKey));
                int c = columnValues.FindIndex(v => v.SequenceEqual(columnKey));
                foreach (int[] cell in new[] { new[] { r, c }, new[] { r, columnValues.Count }, new[] { rowValues.Count, c }, new[] { rowValues.Count, columnValues.Count } })
                {
                    sums[cell[0], cell[1]] = (sums[cell[0], cell[1]] ?? 0) + Convert.ToDouble(value);
                }
            }

            Grid.Rows.Clear();
            Grid.Columns.Clear();
            foreach (PivotGridField field in rowFields)
            {
                Grid.Columns.Add(field.FieldName, field.Caption);
                Grid.Columns[Grid.Columns.Count - 1].Visible = field.Width > 0;
            }
            RowFieldColumns = rowFields.Length;
            foreach (object[] values in columnValues)
            {
                Grid.Columns.Add("", string.Join(" | ", values.Select(v => Convert.ToString(v))));
            }
            Grid.Columns.Add("", "Grand Total");
            foreach (DataGridViewColumn column in Grid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int r = 0; r <= rowValues.Count; r++)
            {
                bool totalRow = r == rowValues.Count;
                object[] line = new object[Grid.Columns.Count];
                int label = Array.FindIndex(rowFields, f => f.Width > 0);
                for (int i = 0; i < rowFields.Length; i++)
                {
                    line[i] = !totalRow ? rowValues[r][i] : i == label ? "Grand Total" : null;
                }
                for (int c = 0; c <= columnValues.Count; c++)
                {
                    line[RowFieldColumns + c] = sums[r, c];
                }
                int index = Grid.Rows.Add(line);
                for (int c = 0; c <= columnValues.Count; c++)
                {
                    bool total = totalRow || c == columnValues.Count;
                    foreach (PivotGridStyleFormatCondition condition in FormatConditions)
                    {
                        if (condition.Field == dataField && (!total || condition.ApplyToGrandTotalCell) && condition.Holds(sums[r, c]))
                        {
                            DataGridViewCellStyle style = Grid.Rows[index].Cells[RowFieldColumns + c].Style;
                            if (condition.Appearance.Options.UseBackColor)
                            {
                                style.BackColor = condition.Appearance.BackColor;
                            }
                            if (condition.Appearance.Options.UseFont)
                            {
                                style.Font = condition.Appearance.Font;
                            }
                        }
                    }
                }
            }
        }
    }
}
