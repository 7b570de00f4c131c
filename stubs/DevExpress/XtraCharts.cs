// Stand-in for DevExpress.XtraCharts: a chart control that draws its series plainly with GDI+. Each
// series takes its points from the rows of its DataSource that pass its data filters (argument from
// ArgumentDataMember, value from the first of ValueDataMembers; the values of one argument are
// summed), and is drawn as its view says: side-by-side or stacked bars, lines, areas or stacked
// areas, and the two 3D views as bars and lines with depth. Arguments are in text order.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts.Native;

namespace DevExpress.XtraCharts
{
    public enum ViewType
    {
        Bar,
        StackedBar,
        Line,
        Area,
        StackedArea,
        ManhattanBar,
        Line3D
    }

    public enum DataFilterCondition
    {
        Equal,
        NotEqual
    }

    // Keeps a series to the rows whose column, read as dataType, meets the condition with value.
    public class DataFilter
    {
        public DataFilter(string columnName, string dataType, DataFilterCondition condition, object value)
        {
            ColumnName = columnName;
            DataType = dataType;
            Condition = condition;
            Value = value;
        }

        public string ColumnName { get; set; }
        public string DataType { get; set; }
        public DataFilterCondition Condition { get; set; }
        public object Value { get; set; }

        internal bool Passes(DataRowView row)
        {
            Type type = Type.GetType(DataType) ?? typeof(string);
            object cell = row[ColumnName];
            bool equal = cell != DBNull.Value && Value != null && Equals(Convert.ChangeType(cell, type), Convert.ChangeType(Value, type));
            return Condition == DataFilterCondition.Equal ? equal : !equal;
        }
    }

    public class DataFilterCollection : Collection<DataFilter>
    {
        public void ClearAndAddRange(DataFilter[] filters)
        {
            Clear();
            foreach (DataFilter filter in filters)
            {
                Add(filter);
            }
        }

        public DataFilter Add(string columnName, string dataType, DataFilterCondition condition, object value)
        {
            DataFilter filter = new DataFilter(columnName, dataType, condition, value);
            Add(filter);
            return filter;
        }
    }

    public class ValueDataMemberCollection : Collection<string>
    {
        public void AddRange(string[] members)
        {
            foreach (string member in members)
            {
                Add(member);
            }
        }
    }

    // A series' kind of drawing; the designer makes views of its own (a stacked area view).
    public class SeriesViewBase : ISupportInitialize
    {
        protected SeriesViewBase(ViewType type)
        {
            Type = type;
        }

        internal ViewType Type { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class StackedAreaSeriesView : SeriesViewBase
    {
        public StackedAreaSeriesView()
            : base(ViewType.StackedArea)
        {
        }
    }

    // What series made from a template take (kept only: this project names its series itself).
    public class SeriesBase
    {
        public SeriesViewBase View { get; set; }
    }

    public class Series : SeriesBase, ISupportInitialize
    {
        public Series()
            : this("", ViewType.Bar)
        {
        }

        public Series(string name, ViewType viewType)
        {
            Name = name;
            ViewType = viewType;
        }

        private object dataSource;

        public string Name { get; set; }
        public string LegendText { get; set; }
        public string ArgumentDataMember { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
        public DataFilterCollection DataFilters { get; } = new DataFilterCollection();
        internal ViewType ViewType { get; set; }

        // Tells the chart to draw again (set by the chart that holds the series).
        internal Action Changed = () => { };

        // The rows; the chart draws again when they change.
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (Rows != null)
                {
                    Rows.ListChanged -= RowsChanged;
                }
                dataSource = value;
                if (Rows != null)
                {
                    Rows.ListChanged += RowsChanged;
                }
                Changed();
            }
        }

        private DataView Rows
        {
            get { return dataSource as DataView ?? (dataSource as DataTable)?.DefaultView; }
        }

        private void RowsChanged(object sender, ListChangedEventArgs e)
        {
            Changed();
        }

        public void ChangeView(ViewType viewType)
        {
            ViewType = viewType;
            Changed();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal Series Copy()
        {
            Series copy = new Series(Name, ViewType) { LegendText = LegendText, DataSource = DataSource, ArgumentDataMember = ArgumentDataMember };
            copy.ValueDataMembers.AddRange(ValueDataMembers.ToArray());
            copy.DataFilters.ClearAndAddRange(DataFilters.ToArray());
            return copy;
        }

        // The series' points: each argument with the sum of its rows' values.
        internal Dictionary<string, double> Points()
        {
            Dictionary<string, double> points = new Dictionary<string, double>();
            DataView rows = Rows;
            if (rows == null || string.IsNullOrEmpty(ArgumentDataMember) || ValueDataMembers.Count == 0)
            {
                return points;
            }
            foreach (DataRowView row in rows)
            {
                if (DataFilters.All(f => f.Passes(row)))
                {
                    string argument = Convert.ToString(row[ArgumentDataMember]);
                    object value = row[ValueDataMembers[0]];
                    points.TryGetValue(argument, out double sum);
                    points[argument] = sum + (value == DBNull.Value ? 0 : Convert.ToDouble(value));
                }
            }
            return points;
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Action changed;

        internal SeriesCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(Series[] series)
        {
            foreach (Series one in series)
            {
                Add(one);
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Changed = changed;
            base.InsertItem(index, item);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    public class AxisRange
    {
        public bool SideMarginsEnabled { get; set; }
    }

    public class Axis
    {
        public AxisRange Range { get; } = new AxisRange();
    }

    public class Diagram
    {
    }

    public class XYDiagram : Diagram, ISupportInitialize
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ChartControl : Control, ISupportInitialize, IChartContainer
    {
        public ChartControl()
        {
            Chart = new Chart(Invalidate);
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public Chart Chart { get; }
        public string AppearanceName { get; set; }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();

        public Diagram Diagram
        {
            get { return Chart.Diagram; }
            set { Chart.Diagram = value; }
        }

        public SeriesCollection Series
        {
            get { return Chart.Series; }
        }

        public Series[] SeriesSerializable
        {
            get { return Chart.Series.ToArray(); }
            set
            {
                Chart.Series.Clear();
                Chart.Series.AddRange(value);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Chart.Draw(e.Graphics, ClientRectangle, Font);
        }
    }
}

namespace DevExpress.XtraCharts.Native
{
    // What holds a chart: the chart control, or a report's chart.
    public interface IChartContainer
    {
        Chart Chart { get; }
    }

    // The chart itself: its series and diagram, and how it draws them.
    public class Chart
    {
        private static readonly Color[] palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.Chocolate, Color.SlateGray };

        internal Chart(Action changed)
        {
            Series = new SeriesCollection(changed);
        }

        public SeriesCollection Series { get; }
        public Diagram Diagram { get; set; } = new XYDiagram();

        // Takes the other chart's diagram and series (the series are copied, on the same data).
        public void Assign(Chart chart)
        {
            Diagram = chart.Diagram;
            Series.Clear();
            Series.AddRange(chart.Series.Select(s => s.Copy()).ToArray());
        }

        public void Draw(Graphics g, Rectangle bounds, Font font)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, bounds);
            List<Dictionary<string, double>> points = Series.Select(s => s.Points()).ToList();
            string[] arguments = points.SelectMany(p => p.Keys).Distinct().OrderBy(a => a, StringComparer.Ordinal).ToArray();

            // The legend on the right, the plot left of it with room for the axis labels.
            int legendWidth = Series.Count == 0 ? 0 : 160;
            for (int i = 0; i < Series.Count; i++)
            {
                int y = bounds.Top + 10 + i * 18;
                using (Brush brush = new SolidBrush(palette[i % palette.Length]))
                {
                    g.FillRectangle(brush, bounds.Right - legendWidth + 5, y + 2, 12, 12);
                }
                g.DrawString(Series[i].LegendText ?? Series[i].Name, font, Brushes.Black, bounds.Right - legendWidth + 22, y);
            }
            Rectangle plot = Rectangle.FromLTRB(bounds.Left + 60, bounds.Top + 25, bounds.Right - legendWidth - 15, bounds.Bottom - 30);
            if (plot.Width < 20 || plot.Height < 20)
            {
                return;
            }

            bool Stacked(Series s) => s.ViewType == ViewType.StackedBar || s.ViewType == ViewType.StackedArea;
            double max = 0;
            foreach (string argument in arguments)
            {
                double stack = 0;
                for (int i = 0; i < Series.Count; i++)
                {
                    points[i].TryGetValue(argument, out double value);
                    max = Math.Max(max, value);
                    stack += Stacked(Series[i]) ? value : 0;
                }
                max = Math.Max(max, stack);
            }
            double step = NiceStep(max / 5);
            max = Math.Max(step, Math.Ceiling(max / step) * step);
            float Y(double value) => (float)(plot.Bottom - value / max * plot.Height);

            // The value axis with its grid lines, the argument axis with its labels.
            for (double v = 0; v <= max + step / 2; v += step)
            {
                g.DrawLine(Pens.Gainsboro, plot.Left, Y(v), plot.Right, Y(v));
                string label = v.ToString("n0");
                g.DrawString(label, font, Brushes.Black, plot.Left - 5 - g.MeasureString(label, font).Width, Y(v) - 7);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (arguments.Length == 0)
            {
                return;
            }
            float slot = (float)plot.Width / arguments.Length;
            for (int a = 0; a < arguments.Length; a++)
            {
                SizeF size = g.MeasureString(arguments[a], font);
                if (a % Math.Max(1, (int)Math.Ceiling((size.Width + 6) / slot)) == 0)
                {
                    g.DrawString(arguments[a], font, Brushes.Black, plot.Left + slot * (a + 0.5f) - size.Width / 2, plot.Bottom + 4);
                }
            }

            // The series, the 3D ones back to front with their depth.
            int bars = Series.Count(s => s.ViewType == ViewType.Bar);
            int depths = Series.Count(s => s.ViewType == ViewType.ManhattanBar || s.ViewType == ViewType.Line3D);
            float depth = Math.Min(12, slot / 3);
            double[] stackBars = new double[arguments.Length];
            double[] stackAreas = new double[arguments.Length];
            int bar = 0;
            int back = depths;
            for (int i = 0; i < Series.Count; i++)
            {
                Color color = palette[i % palette.Length];
                ViewType view = Series[i].ViewType;
                double[] values = arguments.Select(a => points[i].TryGetValue(a, out double v) ? v : 0).ToArray();
                float offset = view == ViewType.ManhattanBar || view == ViewType.Line3D ? --back * depth : 0;
                PointF[] line = values.Select((v, a) => new PointF(plot.Left + slot * (a + 0.5f) + offset, Y(v) - offset)).ToArray();
                using (Brush brush = new SolidBrush(color))
                using (Brush light = new SolidBrush(Color.FromArgb(150, color)))
                using (Brush dark = new SolidBrush(ControlPaint.Dark(color)))
                using (Pen pen = new Pen(color, 2))
                {
                    switch (view)
                    {
                        case ViewType.Bar:
                            float width = slot * 0.8f / bars;
                            for (int a = 0; a < values.Length; a++)
                            {
                                g.FillRectangle(brush, plot.Left + slot * (a + 0.1f) + width * bar, Y(values[a]), width - 1, plot.Bottom - Y(values[a]));
                            }
                            bar++;
                            break;
                        case ViewType.StackedBar:
                            for (int a = 0; a < values.Length; a++)
                            {
                                g.FillRectangle(brush, plot.Left + slot * (a + 0.2f), Y(stackBars[a] + values[a]), slot * 0.6f, Y(stackBars[a]) - Y(stackBars[a] + values[a]));
                                stackBars[a] += values[a];
                            }
                            break;
                        case ViewType.Area:
                        case ViewType.StackedArea:
                            double[] baseline = view == ViewType.Area ? new double[values.Length] : stackAreas.ToArray();
                            PointF[] top = values.Select((v, a) => new PointF(line[a].X, Y(baseline[a] + v))).ToArray();
                            PointF[] bottom = baseline.Select((v, a) => new PointF(line[a].X, Y(v))).Reverse().ToArray();
                            g.FillPolygon(light, top.Concat(bottom).ToArray());
                            if (top.Length > 1)
                            {
                                g.DrawLines(pen, top);
                            }
                            if (view == ViewType.StackedArea)
                            {
                                stackAreas = baseline.Select((v, a) => v + values[a]).ToArray();
                            }
                            break;
                        case ViewType.Line:
                        case ViewType.Line3D:
                            if (view == ViewType.Line3D && line.Length > 1)
                            {
                                // A ribbon: the line and its copy one depth further back.
                                PointF[] rear = line.Select(p => new PointF(p.X + depth, p.Y - depth)).Reverse().ToArray();
                                g.FillPolygon(light, line.Concat(rear).ToArray());
                            }
                            if (line.Length > 1)
                            {
                                g.DrawLines(pen, line);
                            }
                            foreach (PointF p in line)
                            {
                                g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                            }
                            break;
                        case ViewType.ManhattanBar:
                            // A box for each point: its front, top and side faces.
                            float w = slot * 0.5f;
                            foreach (PointF p in line)
                            {
                                float x = p.X - w / 2;
                                float bottomY = plot.Bottom - offset;
                                g.FillPolygon(dark, new[] { new PointF(x + w, p.Y), new PointF(x + w + depth, p.Y - depth), new PointF(x + w + depth, bottomY - depth), new PointF(x + w, bottomY) });
                                g.FillPolygon(light, new[] { new PointF(x, p.Y), new PointF(x + depth, p.Y - depth), new PointF(x + w + depth, p.Y - depth), new PointF(x + w, p.Y) });
                                g.FillRectangle(brush, x, p.Y, w, bottomY - p.Y);
                            }
                            break;
                    }
                }
            }
        }

        // 1, 2 or 5 times a power of ten, at least raw.
        private static double NiceStep(double raw)
        {
            if (raw <= 0)
            {
                return 1;
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            return new[] { 1, 2, 5, 10 }.Select(m => m * power).First(s => s >= raw);
        }
    }
}
