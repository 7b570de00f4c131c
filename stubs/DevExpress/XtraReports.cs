// Stand-in for DevExpress.XtraReports.UI: a report of bands holding labels, a chart and WinForms
// controls at their places. The preview draws the report header, then the detail band, on one page
// (each control at its location, a band as high as it needs) and shows it in the print preview
// window of XtraPrinting.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UI
{
    public enum BandKind
    {
        ReportHeader,
        Detail
    }

    public class XRControl : Component
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public virtual Size Size { get; set; }
        public virtual string Text { get; set; }
        public Font Font { get; set; }
        public bool KeepTogether { get; set; }

        internal virtual void Draw(Graphics g, Rectangle bounds)
        {
        }
    }

    public class XRLabel : XRControl
    {
        internal override void Draw(Graphics g, Rectangle bounds)
        {
            using (Font font = Font == null ? new Font(FontFamily.GenericSansSerif, 9f) : null)
            {
                g.DrawString(Text ?? "", Font ?? font, Brushes.Black, bounds);
            }
        }
    }

    public class XRChart : XRControl, IChartContainer, ISupportInitialize
    {
        public Chart Chart { get; } = new Chart(() => { });

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal override void Draw(Graphics g, Rectangle bounds)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                Chart.Draw(g, bounds, font);
            }
        }
    }

    // Prints a WinForms control as it shows on screen, at its own size (its child controls drawn
    // over it one by one, as Mono's DrawToBitmap leaves them out).
    public class WinControlContainer : XRControl
    {
        public Control WinControl { get; set; }

        public override Size Size
        {
            get { return WinControl?.Size ?? base.Size; }
            set { base.Size = value; }
        }

        internal override void Draw(Graphics g, Rectangle bounds)
        {
            if (WinControl == null || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            g.SetClip(bounds);
            DrawControl(WinControl, g, bounds.Location);
            g.ResetClip();
        }

        private static void DrawControl(Control control, Graphics g, Point at)
        {
            if (control.Width > 0 && control.Height > 0)
            {
                using (Bitmap image = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(image, new Rectangle(Point.Empty, control.Size));
                    g.DrawImage(image, at);
                }
            }
            foreach (Control child in control.Controls.Cast<Control>().Reverse().Where(c => c.Visible))
            {
                DrawControl(child, g, new Point(at.X + child.Left, at.Y + child.Top));
            }
        }
    }

    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl control in controls)
            {
                Add(control);
            }
        }
    }

    public abstract class Band : Component
    {
        public string Name { get; set; }
        public int Height { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public abstract BandKind Kind { get; }

        // As high as the band is set, or as its lowest control needs.
        internal int NeededHeight
        {
            get { return Math.Max(Height, Controls.Select(c => c.Location.Y + c.Size.Height).DefaultIfEmpty(0).Max()); }
        }
    }

    public class ReportHeaderBand : Band
    {
        public override BandKind Kind
        {
            get { return BandKind.ReportHeader; }
        }
    }

    public class DetailBand : Band
    {
        public override BandKind Kind
        {
            get { return BandKind.Detail; }
        }
    }

    public class BandCollection : Collection<Band>
    {
        public Band this[BandKind kind]
        {
            get { return this.FirstOrDefault(b => b.Kind == kind); }
        }

        public void AddRange(Band[] bands)
        {
            foreach (Band band in bands)
            {
                Add(band);
            }
        }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        public BandCollection Bands { get; } = new BandCollection();
        private const int margin = 40;

        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // The page: each band in its order, its controls at their places below the bands before it.
        internal Bitmap CreatePage()
        {
            Band[] bands = Bands.OrderBy(b => b.Kind).ToArray();
            int width = 2 * margin + bands.SelectMany(b => b.Controls).Select(c => c.Location.X + c.Size.Width).DefaultIfEmpty(0).Max();
            int height = 2 * margin + bands.Sum(b => b.NeededHeight);
            Bitmap page = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                int top = margin;
                foreach (Band band in bands)
                {
                    foreach (XRControl control in band.Controls)
                    {
                        control.Draw(g, new Rectangle(new Point(margin + control.Location.X, top + control.Location.Y), control.Size));
                    }
                    top += band.NeededHeight;
                }
            }
            return page;
        }

        public void ShowPreviewDialog()
        {
            using (Bitmap page = CreatePage())
            using (PrintPreviewFormEx form = new PrintPreviewFormEx(Name, page))
            {
                form.ShowDialog();
            }
        }
    }
}
