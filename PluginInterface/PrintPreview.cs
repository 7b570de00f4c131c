using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace PluginInterface
{
    /// <summary>FormPlugin.ShowPrint's preview: the grid's visible columns and rows, as the grid shows them, under the title.</summary>
    public class PrintPreview : Form
    {
        public PrintPreview(GridControl grid, string title)
        {
            Text = title;
            Width = 700;
            Height = 500;
            StartPosition = FormStartPosition.CenterScreen;
            ListView rows = new ListView { Name = "rows", Dock = DockStyle.Fill, View = View.Details, GridLines = true, FullRowSelect = true };
            Label header = new Label { Name = "title", Dock = DockStyle.Top, Height = 32, Text = title, Font = new System.Drawing.Font(Font.FontFamily, 12f), TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            GridView view = grid.MainView as GridView;
            if (view != null)
            {
                GridColumn[] columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();
                foreach (GridColumn column in columns)
                {
                    rows.Columns.Add(column.Caption, 120);
                }
                for (int i = 0; i < view.RowCount; i++)
                {
                    rows.Items.Add(new ListViewItem(columns.Select(c => view.GetRowCellDisplayText(i, c)).ToArray()));
                }
            }
            Controls.Add(rows);
            Controls.Add(header);
        }
    }
}
