// Stand-in for DevExpress.XtraPrinting: the printing system component, and a link that shows a
// grid's rows in a preview window under the page header's text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment
    {
        None,
        Near,
        Center,
        Far
    }

    // A control that a link can print (the grid).
    public interface IPrintable
    {
    }

    public class PrintingSystem : Component, ISupportInitialize
    {
        public PrintingSystem()
        {
        }

        public PrintingSystem(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    // The texts of a page's header or footer: left, middle and right.
    public class PageArea
    {
        public PageArea(string[] content, Font font, BrickAlignment lineAlignment)
        {
            Content = content ?? new string[0];
            Font = font;
            LineAlignment = lineAlignment;
        }

        public string[] Content { get; }
        public Font Font { get; set; }
        public BrickAlignment LineAlignment { get; set; }
    }

    public class PageHeaderArea : PageArea
    {
        public PageHeaderArea(string[] content, Font font, BrickAlignment lineAlignment)
            : base(content, font, lineAlignment)
        {
        }
    }

    public class PageFooterArea : PageArea
    {
        public PageFooterArea(string[] content, Font font, BrickAlignment lineAlignment)
            : base(content, font, lineAlignment)
        {
        }
    }

    public class PageHeaderFooter
    {
        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer)
        {
            Header = header;
            Footer = footer;
        }

        public PageHeaderArea Header { get; }
        public PageFooterArea Footer { get; }
    }

    // Makes a document of its component (a grid: its visible columns and the rows it shows) and
    // shows it in a preview window.
    public class PrintableComponentLink : Component
    {
        private string title = "";
        private string[] captions = new string[0];
        private List<string[]> rows = new List<string[]>();

        public PrintableComponentLink()
        {
        }

        public PrintableComponentLink(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public PrintingSystem PrintingSystem { get; set; }
        public IPrintable Component { get; set; }
        public object PageHeaderFooter { get; set; }
        public bool Landscape { get; set; }

        public void CreateDocument()
        {
            PageHeaderFooter headerFooter = PageHeaderFooter as PageHeaderFooter;
            title = headerFooter?.Header == null ? "" : string.Join(" ", headerFooter.Header.Content.Where(t => !string.IsNullOrEmpty(t)));
            rows = new List<string[]>();
            captions = new string[0];
            GridView view = (Component as GridControl)?.MainView as GridView;
            if (view == null)
            {
                return;
            }
            GridColumn[] columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();
            captions = columns.Select(c => c.Caption).ToArray();
            for (int i = 0; i < view.RowCount; i++)
            {
                int row = i;
                rows.Add(columns.Select(c => view.GetRowCellDisplayText(row, c)).ToArray());
            }
        }

        public void ShowPreviewDialog()
        {
            using (PrintPreviewFormEx form = new PrintPreviewFormEx(title, captions, rows))
            {
                form.ShowDialog();
            }
        }

        public void ShowPreview()
        {
            new PrintPreviewFormEx(title, captions, rows).Show();
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    // The preview window: the header's text, then the document's rows under their column captions.
    public class PrintPreviewFormEx : Form
    {
        public PrintPreviewFormEx(string title, string[] captions, List<string[]> rows)
        {
            Text = "Print Preview";
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ListView list = new ListView
            {
                Name = "lvDocument",
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                GridLines = true,
                BackColor = Color.White
            };
            foreach (string caption in captions)
            {
                list.Columns.Add(caption, 120);
            }
            foreach (string[] row in rows)
            {
                list.Items.Add(new ListViewItem(row));
            }
            Label header = new Label
            {
                Name = "lbTitle",
                Dock = DockStyle.Top,
                Height = 40,
                Text = title,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 12f, FontStyle.Bold),
                BackColor = Color.White
            };
            Controls.Add(list);
            Controls.Add(header);
        }

        // A report's page (XtraReports), shown at its size under the title, scrolled when larger.
        public PrintPreviewFormEx(string title, Image page)
            : this(title, new string[0], new List<string[]>())
        {
            Panel sheet = new Panel { Name = "pnPage", Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
            sheet.Controls.Add(new PictureBox { Name = "pbPage", Image = (Image)page.Clone(), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, 10) });
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            ClientSize = new Size(Math.Min(page.Width + 40, screen.Width - 40), Math.Min(page.Height + 60, screen.Height - 40));
            Controls.RemoveByKey("lvDocument");
            Controls.Add(sheet);
            sheet.BringToFront();
        }
    }
}
