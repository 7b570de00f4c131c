using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting.Preview;
using UildverTimeInterval;
using Xunit;

namespace BeldeFen.Tests
{
    public class UildverTimeIntervalTests
    {
        // A model of a new group and segment.
        private static int Model(string group, string segment)
        {
            int groupId = Modules.Insert("INSERT INTO tZagvarGroup (GroupName) VALUES (@p0)", group);
            int segmentId = Modules.Insert("INSERT INTO tZagvarSegment (name) VALUES (@p0)", segment);
            return Modules.Insert("INSERT INTO tZagvar (ZagvarCode, ZagvarGroupID, ZagvarSegmentID) VALUES (@p0, @p1, @p2)", Db.Unique("z"), groupId, segmentId);
        }

        // A card of the model and order, of that quantity, moved on date into the workshop of code.
        private static void Move(int order, int model, int quantity, string code, string date)
        {
            Db.Scalar(@"INSERT INTO tZahialgaPlanList (ZahialgaID, ZagvarID, Quantity) VALUES (@p0, @p1, @p2)
                INSERT INTO tCard (CardNo, Quantity, ZPLID) VALUES (@p3, @p2, SCOPE_IDENTITY())
                DECLARE @card int = SCOPE_IDENTITY()
                INSERT INTO tCardProperty (CardID, ZagvarID) VALUES (@card, @p1)
                INSERT INTO tCard_Move (from_tseh_id, to_tseh_id, date_moved) SELECT f.TsehID, t.TsehID, @p5 FROM tTseh f, tTseh t WHERE f.code = 'fenlenix' AND t.code = @p4
                INSERT INTO tCard_Move_Line (move_id, CardID, to_order) VALUES (SCOPE_IDENTITY(), @card, 2)",
                order, model, quantity, Db.Unique("c"), code, DateTime.Parse(date));
        }

        [Fact]
        public void Load_SetsThePeriodAndTheLookupsAndFilterAsksForTheOrder()
        {
            string order = Db.Unique("order");
            string sample = Db.Unique("sample");
            Db.Scalar("INSERT INTO tDotoodZahialga ([Date], [Desc]) VALUES (GETDATE(), @p0)", order);
            Db.Scalar("INSERT INTO tDotoodZahialga ([Date], [Desc], IsForEhZagvar) VALUES (GETDATE(), @p0, 1)", sample);
            string prefix = Db.Unique("S");
            Model(Db.Unique("group"), prefix + ":a");
            PMain form = Modules.Open<PMain>("UildverTimeInterval");

            DateTime today = ((DateTime)Db.Scalar("SELECT GETDATE()")).Date;
            Assert.Equal(today, Field<DateEdit>(form, "deDateEnd").DateTime.Date);
            Assert.Equal(new DateTime(today.AddMonths(-12).Year, today.AddMonths(-12).Month, 1), Field<DateEdit>(form, "deDateStart").DateTime);
            Assert.Equal(0, Ui.Run(() => Field<ComboBoxEdit>(form, "cbIntervalType").SelectedIndex));
            Assert.Equal(0, Ui.Run(() => Field<ComboBoxEdit>(form, "cbTseh").SelectedIndex));
            LookUpEdit orders = Field<LookUpEdit>(form, "lueZahialga");
            Assert.Equal(-1, Ui.Run(() => orders.EditValue));
            Assert.True(Ui.Run(() => orders.FindStringExact(order) >= 0 && orders.FindStringExact(sample) < 0));
            LookUpEdit segments = Field<LookUpEdit>(form, "lueZagvarSegment");
            Assert.True(Ui.Run(() => segments.FindStringExact(prefix) >= 0 && segments.FindStringExact(prefix + ":a") >= 0));

            Ui.Run(() => orders.EditValue = null);
            Ui.Click(Field<SimpleButton>(form, "btFilterWithDateEnd"));
            Assert.Equal("Хамрах хүрээг сонгоно уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Filter_SumsTheCardsThatReachedEachStageByIntervalWithTheFilters()
        {
            string group1 = Db.Unique("g");
            string group2 = Db.Unique("g");
            string segment2 = Db.Unique("S");
            int model1 = Model(group1, Db.Unique("S") + ":a");
            int model2 = Model(group2, segment2 + ":b");
            string orderName = Db.Unique("order");
            int order = Modules.Insert("INSERT INTO tDotoodZahialga ([Date], [Desc]) VALUES (GETDATE(), @p0)", orderName);
            Move(order, model1, 5, "oyox", "2025-01-10 10:00");
            Move(order, model1, 3, "oyox", "2025-01-20 09:00");
            Move(order, model2, 4, "etses", "2025-02-05 15:00");
            Move(order, model1, 6, "nyrav", "2025-03-03 08:00");
            Move(order, model2, 2, "rejected", "2025-03-04 11:00");
            Move(order, model2, 1, "orooson", "2025-03-04 12:00");
            Move(order, model2, 9, "oyox", "2025-04-01 08:00");
            PMain form = Modules.Open<PMain>("UildverTimeInterval");
            Ui.Run(() =>
            {
                Field<DateEdit>(form, "deDateStart").EditValue = new DateTime(2025, 1, 1);
                Field<DateEdit>(form, "deDateEnd").EditValue = new DateTime(2025, 3, 31, 17, 0, 0);
                Field<LookUpEdit>(form, "lueZahialga").EditValue = order;
                Field<LookUpEdit>(form, "lueZagvarSegment").EditValue = -1;
                Field<LookUpEdit>(form, "lueZagvarGroup").EditValue = -1;
            });
            Filter(form);

            PivotGridControl byStage = Field<PivotGridControl>(form, "pvGrid1");
            Assert.Equal("8", Cell(byStage, "1. Сүлжсэн", "2025-01"));
            Assert.Equal("4", Cell(byStage, "2. Оёсон", "2025-02"));
            Assert.Equal("6", Cell(byStage, "3. Тушаасан", "2025-03"));
            Assert.Equal("3", Cell(byStage, "4. Акталсан/Ороосон", "2025-03"));
            Assert.Equal("", Cell(byStage, "1. Сүлжсэн", "2025-04"));
            Assert.Equal(4, Ui.Run(() => Field<ChartControl>(form, "chart1").Series.Count));
            Assert.Equal(new[] { group1, group2 }.OrderBy(g => g), Ui.Run(() => Field<ChartControl>(form, "chart2").Series.Select(x => x.LegendText).OrderBy(g => g).ToArray()));
            Assert.Equal("7", Cell(Field<PivotGridControl>(form, "pvGrid2"), group2, "Grand Total"));
            Assert.Equal("7", Cell(Field<PivotGridControl>(form, "pvGrid4"), segment2, "Grand Total"));

            Ui.Run(() => Field<ComboBoxEdit>(form, "cbIntervalType").SelectedIndex = 1);
            Filter(form);
            Assert.Equal("5", Cell(byStage, "1. Сүлжсэн", "2025-01-06"));
            Assert.Equal("3", Cell(byStage, "1. Сүлжсэн", "2025-01-20"));
            Ui.Run(() => Field<ComboBoxEdit>(form, "cbIntervalType").SelectedIndex = 2);
            Filter(form);
            Assert.Equal("3", Cell(byStage, "4. Акталсан/Ороосон", "2025-03-04"));

            // The second short segment (not the first of the list) and one stage.
            LookUpEdit segments = Field<LookUpEdit>(form, "lueZagvarSegment");
            Ui.Run(() =>
            {
                segments.SelectedIndex = segments.FindStringExact(segment2);
                Field<ComboBoxEdit>(form, "cbIntervalType").SelectedIndex = 0;
                Field<ComboBoxEdit>(form, "cbTseh").SelectedIndex = 4;
            });
            Filter(form);
            Assert.Equal(segment2, Ui.Run(() => segments.Text));
            Assert.Equal("3", Cell(byStage, "4. Акталсан/Ороосон", "2025-03"));
            Assert.Equal("", Cell(byStage, "2. Оёсон", "2025-02"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void ChartStyle_ChangesTheViewOfTheChartsSeries()
        {
            PMain form = Modules.Open<PMain>("UildverTimeInterval");
            ChartControl chart = Field<ChartControl>(form, "chart1");
            PropertyInfo view = typeof(Series).GetProperty("ViewType", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (string style in new[] { "Line", "Area", "Bar Stacked", "Area Stacked", "Manhattan Bar", "Line 3D", "Bar" })
            {
                Ui.Run(() => Field<ComboBoxEdit>(form, "cbChartStyle1").Text = style);
                ViewType expected = style == "Bar Stacked" ? ViewType.StackedBar : style == "Area Stacked" ? ViewType.StackedArea
                    : (ViewType)Enum.Parse(typeof(ViewType), style.Replace(" ", ""));
                Assert.All(Ui.Run(() => chart.Series.ToArray()), s => Assert.Equal(expected, view.GetValue(s)));
            }
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Print_ShowsTheFiltersChartAndPivotInAPreview()
        {
            PMain form = Modules.Open<PMain>("UildverTimeInterval");
            PivotGridControl pivot = Field<PivotGridControl>(form, "pvGrid2");
            Ui.Run(() => Field<TabControl>(form, "xtraTabControl1").SelectedIndex = 3);
            Ui.Click(Field<SimpleButton>(form, "btPrintChart2"));
            PrintPreviewFormEx preview = Ui.WaitForm<PrintPreviewFormEx>();
            // The report header (labels and chart, 405 high) and the detail band with the pivot.
            Assert.Equal(80 + 405 + Ui.Run(() => pivot.Height), Ui.Run(() => ((PictureBox)preview.Controls.Find("pbPage", true)[0]).Image.Height));
            Ui.Run(() => preview.Close());
            Assert.True(Ui.WaitFor(() => !preview.Visible));
            Assert.False(Ui.Run(() => pivot.IsDisposed));
            Ui.Run(() => form.Close());
        }

        private static T Field<T>(PMain form, string name)
        {
            return Ui.Field<T>(form, name);
        }

        // Runs the report ("Шүүх"): the click returns once the loading window has closed and the
        // pivots and charts are built.
        private static void Filter(PMain form)
        {
            Ui.Run(() => Field<SimpleButton>(form, "btFilterWithDateEnd").PerformClick());
        }

        // The pivot's cell of the line showing rowValue in the column headed column ("" when empty).
        private static string Cell(PivotGridControl pivot, string rowValue, string column)
        {
            return Ui.Run(() =>
            {
                DataGridView grid = pivot.Controls.OfType<DataGridView>().First();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, rowValue)));
                DataGridViewColumn col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.HeaderText == column);
                return row == null || col == null ? "" : Convert.ToString(row.Cells[col.Index].Value);
            });
        }
    }
}
