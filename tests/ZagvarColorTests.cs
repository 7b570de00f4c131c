using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using Xunit;
using ZagvarColor;

namespace BeldeFen.Tests
{
    public class ZagvarColorTests
    {
        private static int Model()
        {
            return Modules.Insert("INSERT INTO tZagvar (ZagvarCode, ZagvarName) VALUES (@p0, N'model')", Db.Unique("Z"));
        }

        // The size FManageZagvarVar starts on is M; L is the second size.
        private static int Size(string name)
        {
            return (int)Db.Scalar("IF NOT EXISTS (SELECT 1 FROM tClothesSize WHERE [Size]=@p0) INSERT INTO tClothesSize ([Size], [Order]) VALUES (@p0, 2); "
                + "SELECT ClothesSizeID FROM tClothesSize WHERE [Size]=@p0", name);
        }

        // A colour named name, which the colour lists show.
        private static int Colour(out string name)
        {
            name = Db.Unique("colour");
            return Modules.Insert("INSERT INTO tUtasColor (ColorCode, ColorName, is_active) VALUES (@p0, @p0, 1)", name);
        }

        private static int Variant(int model, string name)
        {
            int group = Modules.Insert("INSERT INTO tZagvarVarGroup (name) VALUES (@p0)", Db.Unique("g"));
            return Modules.Insert("INSERT INTO tZagvarVar (ZagvarID, VarName, group_id) VALUES (@p0, @p1, @p2)", model, name, group);
        }

        // A colour of a variant with its share (null: none) and its weight for each size given as size, weight, ...
        private static int Add(int variant, int colour, int number, object percent, params object[] weights)
        {
            int id = Modules.Insert("INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, ColorNumber, percent_prog, percent_done) VALUES (@p0, @p1, @p2, @p3, @p3)", variant, colour, number, percent);
            for (int i = 0; i < weights.Length; i += 2)
            {
                Db.Scalar("INSERT INTO tZagvarColorWeight (ZagvarColorID, ClothesSizeID, [weight]) VALUES (@p0, @p1, @p2)", id, weights[i], weights[i + 1]);
            }
            return id;
        }

        private static PMain Open(int model, out ModuleResult[] result, out GridView variants, out GridView colours)
        {
            PMain form = Modules.Create<PMain>("ZagvarColor");
            result = Modules.Pick(form, model);
            variants = Ui.Field<GridView>(form, "gvVariant");
            colours = Ui.Field<GridView>(form, "gvUtasColor");
            return form;
        }

        private static decimal[] Column(GridView view, string field)
        {
            return Ui.Run(() => Enumerable.Range(0, view.RowCount).Select(i => System.Convert.ToDecimal(view.GetRowCellValue(i, field))).ToArray());
        }

        [Fact]
        public void Variants_ShowTheirColoursWithTheWeightsOfASizeAndOneIsChosen()
        {
            int model = Model(), m = Size("M"), l = Size("L"), red = Colour(out string redName), blue = Colour(out string blueName);
            int first = Variant(model, "red/blue"), second = Variant(model, "red");
            Add(first, red, 1, 30m, m, 0.3m, l, 0.6m);
            Add(first, blue, 2, 70m, m, 0.7m, l, 1.4m);
            Add(second, red, 1, null, m, 1m);
            PMain form = Open(model, out ModuleResult[] result, out GridView variants, out GridView colours);
            Assert.Equal(2, Ui.Run(() => variants.RowCount));
            int row = Modules.RowOf(variants, "ZagvarVarID", first);
            Assert.Equal("Хувь оруулсан", Ui.Run(() => variants.GetRowCellValue(row, "has_percent_str")));
            Ui.Run(() => variants.FocusedRowHandle = row);
            Assert.Equal(new[] { 0.3m, 0.7m }, Column(colours, "weight"));

            // The size cell offers the focused variant's sizes and shows their weights.
            Ui.Run(() =>
            {
                variants.FocusedColumn = variants.Columns["ClothesSizeID"];
                variants.ShowEditor();
                ComboBox sizes = (ComboBox)Ui.Field<GridControl>(form, "gcVariant").Controls.OfType<DataGridView>().First().EditingControl;
                Assert.Equal(2, sizes.Items.Count);
                sizes.SelectedValue = l;
            });
            Assert.Equal(new[] { 0.6m, 1.4m }, Column(colours, "weight"));

            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { DialogResult.OK, first, false }, result[0].resultList);
        }

        [Fact]
        public void AddVariant_TurnsProgrammePercentsIntoSharesAndWeightsAndDerivesTheOtherSize()
        {
            int model = Model(), m = Size("M"), l = Size("L"), red = Colour(out string redName), blue = Colour(out string blueName);
            int old = Variant(model, "red");
            Add(old, red, 1, 100m, m, 1m, l, 2m);
            PMain form = Open(model, out ModuleResult[] result, out GridView variants, out GridView colours);
            Ui.Click(Ui.Field<SimpleButton>(form, "btAddVar"));
            FManageZagvarVar dialog = Ui.WaitForm<FManageZagvarVar>();
            GridControl grid = Ui.Field<GridControl>(dialog, "gcGrid");
            SimpleButton add = Ui.Field<SimpleButton>(dialog, "btAddColor"), done = Ui.Field<SimpleButton>(dialog, "btDone");
            Ui.Click(done);
            Assert.Equal("Ядаж нэг өнгө сонгон оруулна уу!\n", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Click(add);
            Ui.Click(add);
            Assert.True(Ui.WaitFor(() => Ui.Field<GridView>(dialog, "gvGrid").RowCount == 2));
            Modules.EditCell(grid, 0, "UtasColorID", red);
            Ui.Click(done);
            Assert.Equal("Өнгө тус бүрийн эзлэх хувь эсвэл жинг оруулна уу!\n", Ui.AnswerMessageBox(DialogResult.OK));

            Modules.EditCell(grid, 0, "weight", 1m);
            Modules.EditCell(grid, 0, "percent_prog", 30m);
            Modules.EditCell(grid, 1, "percent_prog", 70m);
            // The second line has no colour: its insert fails after the first line's, and the save is rolled back.
            Ui.Click(done);
            Assert.Contains("UtasColorID", Ui.AnswerMessageBox(DialogResult.OK), System.StringComparison.OrdinalIgnoreCase);
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZagvarVar WHERE ZagvarID=@p0", model));
            Modules.EditCell(grid, 1, "UtasColorID", blue);
            Assert.Equal(redName + "/" + blueName, Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbVarName").Text));
            Assert.Equal(new[] { 30m, 70m }, Column(Ui.Field<GridView>(dialog, "gvGrid"), "percent_done"));
            Ui.Click(done);
            Assert.True(Ui.WaitFor(() => variants.RowCount == 2));

            int id = (int)Db.Scalar("SELECT ZagvarVarID FROM tZagvarVar WHERE ZagvarID=@p0 AND VarName=@p1", model, redName + "/" + blueName);
            Assert.Equal(id, Ui.Run(() => variants.GetRowCellValue(variants.FocusedRowHandle, "ZagvarVarID")));
            string weights = "SELECT w.[weight] FROM tZagvarColor c JOIN tZagvarColorWeight w ON w.ZagvarColorID=c.ZagvarColorID "
                + "WHERE c.ZagvarVarID=@p0 AND c.UtasColorID=@p1 AND c.percent_done=@p2 AND w.ClothesSizeID=@p3";
            Assert.Equal(new object[] { 0.3m, 0.6m, 0.7m, 1.4m }, new[] { Db.Scalar(weights, id, red, 30m, m), Db.Scalar(weights, id, red, 30m, l),
                Db.Scalar(weights, id, blue, 70m, m), Db.Scalar(weights, id, blue, 70m, l) });
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void EditVariant_WeightsGiveTheSharesARemovedColourGoesAndTheLogShowsTheChanges()
        {
            int model = Model(), m = Size("M"), red = Colour(out string redName), blue = Colour(out string blueName), green = Colour(out string greenName);
            int variant = Variant(model, "three");
            Add(variant, red, 1, 20m, m, 0.2m);
            Add(variant, blue, 2, 30m, m, 0.3m);
            Add(variant, green, 3, 50m, m, 0.5m);
            PMain form = Open(model, out ModuleResult[] result, out GridView variants, out GridView colours);
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditVar"));
            FManageZagvarVar dialog = Ui.WaitForm<FManageZagvarVar>();
            GridView lines = Ui.Field<GridView>(dialog, "gvGrid");
            GridControl grid = Ui.Field<GridControl>(dialog, "gcGrid");
            Ui.Run(() => lines.FocusedRowHandle = 2);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btRemoveColor"));
            Assert.True(Ui.WaitFor(() => lines.RowCount == 2));
            Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbWeightToPercent").Checked = true);
            Modules.EditCell(grid, 0, "weight", 0.5m);
            Modules.EditCell(grid, 1, "weight", 1.5m);
            Assert.Equal(new[] { 25m, 75m }, Column(lines, "percent_done"));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Equals(Ui.Run(() => variants.GetRowCellValue(0, "VarName")), redName + "/" + blueName)));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tZagvarColor WHERE ZagvarVarID=@p0 AND UtasColorID=@p1", variant, green));
            Assert.Equal(25m, Db.Scalar("SELECT percent_done FROM tZagvarColor WHERE ZagvarVarID=@p0 AND UtasColorID=@p1", variant, red));

            Ui.Post(() => Ui.Field<ToolStripMenuItem>(form, "tsmShow_Log_ZagvarVar").PerformClick());
            FShow_Log_ZagvarVar log = Ui.WaitForm<FShow_Log_ZagvarVar>();
            GridView changes = Ui.Field<GridView>(log, "gvLog");
            string[] rows = Ui.Run(() => Enumerable.Range(0, changes.RowCount).Select(i => changes.GetRowCellValue(i, "action_str") + " "
                + changes.GetRowCellValue(i, "old_color") + ">" + changes.GetRowCellValue(i, "new_color") + " " + changes.GetRowCellValue(i, "percent_done_new")).ToArray());
            Assert.Equal(new[] { "Нэмсэн >" + redName + " 20.00", "Нэмсэн >" + blueName + " 30.00", "Нэмсэн >" + greenName + " 50.00",
                "Хассан " + greenName + "> ", "Зассан " + redName + ">" + redName + " 25.00", "Зассан " + blueName + ">" + blueName + " 75.00" }, rows);
            Ui.Run(() => log.Close());
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void DeleteVariant_RemovesItWithItsColoursAndPricesUnlessAnOrderUsesIt()
        {
            int model = Model(), m = Size("M"), red = Colour(out string redName);
            int used = Variant(model, "used"), free = Variant(model, "free");
            Add(free, red, 1, 100m, m, 1m);
            Db.Scalar("INSERT INTO tZagvarPrice (ZagvarVarID, Price, [Date]) VALUES (@p0, 5, GETDATE())", free);
            Db.Scalar("INSERT INTO tOMListDotood (ZagvarVarID) VALUES (@p0)", used);
            // Opened from a tile: no model, no caller to answer.
            PMain form = Modules.Open<PMain>("ZagvarColor");
            Ui.Run(() => form.Close());
            form = Open(model, out ModuleResult[] result, out GridView variants, out GridView colours);
            SimpleButton delete = Ui.Field<SimpleButton>(form, "btDeleteVar");

            Ui.Run(() => variants.FocusedRowHandle = Modules.RowOf(variants, "ZagvarVarID", used));
            Ui.Click(delete);
            Assert.Equal("Та өнгөний хувилбар хасахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            // Mono's SqlException repeats the server's message in its Message.
            Assert.StartsWith("Энэ өнгөний хувилбарыг Захиалга дээр ашигласан байгаа тул устгах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZagvarVar WHERE ZagvarVarID=@p0", used));

            Ui.Run(() => variants.FocusedRowHandle = Modules.RowOf(variants, "ZagvarVarID", free));
            Ui.Click(delete);
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.True(Ui.WaitFor(() => variants.RowCount == 1));
            Assert.Equal(0, Db.Scalar("SELECT (SELECT COUNT(*) FROM tZagvarVar WHERE ZagvarVarID=@p0) + (SELECT COUNT(*) FROM tZagvarColor WHERE ZagvarVarID=@p0) "
                + "+ (SELECT COUNT(*) FROM tZagvarPrice WHERE ZagvarVarID=@p0)", free));
            Ui.Click(Ui.Field<SimpleButton>(form, "btCancel"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { DialogResult.Cancel, -1, true }, result[0].resultList);
        }

        [Fact]
        public void FillPercents_GivesAVariantWithoutSharesThoseOfOneWithAsManyColours()
        {
            int model = Model(), m = Size("M"), red = Colour(out string redName), blue = Colour(out string blueName);
            int source = Variant(model, "source"), target = Variant(model, "target");
            Add(source, red, 1, 40m, m, 0.4m);
            Add(source, blue, 2, 60m, m, 0.6m);
            Add(target, blue, 1, null, m, 0.5m);
            Add(target, red, 2, null, m, 0.5m);
            PMain form = Open(model, out ModuleResult[] result, out GridView variants, out GridView colours);
            int row = Modules.RowOf(variants, "ZagvarVarID", target);
            Assert.NotEqual("Хувь оруулсан", Ui.Run(() => variants.GetRowCellValue(row, "has_percent_str")));
            Ui.Click(Ui.Field<SimpleButton>(form, "btUpdateAllColorPercents"));
            Assert.Equal("Амжилттай хууллаа!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal("Хувь оруулсан", Ui.Run(() => variants.GetRowCellValue(Modules.RowOf(variants, "ZagvarVarID", target), "has_percent_str")));
            string shares = "SELECT percent_done FROM tZagvarColor WHERE ZagvarVarID=@p0 AND UtasColorID=@p1";
            Assert.Equal(new object[] { 40m, 60m }, new[] { Db.Scalar(shares, target, blue), Db.Scalar(shares, target, red) });
            Ui.Run(() => form.Close());
        }

        // FManageColor is opened by nothing in this code; it is opened here as its fields imply.
        [Fact]
        public void FManageColor_AddsAColourRescalesTheSharesAndCopiesTheWeightsOfItsNumber()
        {
            int model = Model(), m = Size("M"), red = Colour(out string redName), blue = Colour(out string blueName);
            int other = Variant(model, "other"), variant = Variant(model, "mine");
            Add(other, red, 1, 50m, m, 0.5m);
            Add(other, blue, 2, 50m, m, 0.7m);
            Add(variant, red, 1, 100m);
            FManageColor dialog = Modules.Create<FManageColor>("ZagvarColor");
            Ui.Run(() => { dialog.iZagvarID = model; dialog.iZagvarVarID = variant; });
            Ui.Post(() => dialog.ShowDialog());
            Assert.True(Ui.WaitFor(() => dialog.Visible));
            Assert.Equal("2", Ui.Run(() => Ui.Field<ComboBoxEdit>(dialog, "tbColorNumber").Text));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Утасны өнгийг сонгоогүй байна!\n", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<LookUpEdit>(dialog, "lueColorCode").EditValue = blue;
                Ui.Field<CalcEdit>(dialog, "tbPercentProg").Value = 100m;
                Ui.Field<ComboBoxEdit>(dialog, "tbColorNumber").Text = "1";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Энэ хувилбарт '1' дэстэй өөр өнгө байна!\nӨнгөний дэс нэг хувилбарт давхардаж болохгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<ComboBoxEdit>(dialog, "tbColorNumber").Text = "2");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => !dialog.Visible));
            Assert.Equal(50m, Db.Scalar("SELECT percent_done FROM tZagvarColor WHERE ZagvarVarID=@p0 AND UtasColorID=@p1", variant, red));
            Assert.Equal(0.7m, Db.Scalar("SELECT w.[weight] FROM tZagvarColor c JOIN tZagvarColorWeight w ON w.ZagvarColorID=c.ZagvarColorID "
                + "WHERE c.ZagvarVarID=@p0 AND c.UtasColorID=@p1 AND c.ColorNumber=2 AND c.percent_done=50", variant, blue));
        }
    }
}
