using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using OtherThing;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class OtherThingTests
    {
        private static int Unit()
        {
            return Modules.Insert("INSERT INTO tUnitInfo (UnitName) VALUES (@p0)", Db.Unique("unit"));
        }

        private static int Material(string name, string code, int unit, bool active)
        {
            return Modules.Insert("INSERT INTO tOtherThing (OtherThingName, OtherThingCode, UnitInfoID, [Desc], is_active) VALUES (@p0, @p1, @p2, N'', @p3)", name, code, unit, active);
        }

        [Fact]
        public void List_ShowsTheActiveMaterialsWithTheLatestPriceAndFiltersByState()
        {
            int unit = Unit();
            string active = Db.Unique("active");
            string inactive = Db.Unique("inactive");
            int id = Material(active, Db.Unique("c"), unit, true);
            Material(inactive, Db.Unique("c"), unit, false);
            Db.Scalar("INSERT INTO tOTPrice (OtherThingID, Price, [Date]) VALUES (@p0, 100, '2026-01-01'), (@p0, 120, '2026-02-01')", id);
            PMain form = Modules.Open<PMain>("OtherThing");
            GridView view = Ui.Field<GridView>(form, "gvOtherThing");

            int row = Modules.RowOf(view, "OtherThingName", active);
            Assert.True(row >= 0);
            Assert.Equal(120m, Ui.Run(() => view.GetRowCellValue(row, "Price")));
            Assert.Equal("Идэвхитэй", Ui.Run(() => view.GetRowCellValue(row, "is_active_str")));
            Assert.True(Modules.RowOf(view, "OtherThingName", inactive) < 0);

            LookUpEdit filter = Ui.Field<LookUpEdit>(form, "lueFilterType");
            Ui.Run(() => filter.EditValue = "in_active");
            Assert.True(Modules.RowOf(view, "OtherThingName", inactive) >= 0);
            Assert.True(Modules.RowOf(view, "OtherThingName", active) < 0);
            Ui.Run(() => filter.EditValue = "all");
            Assert.True(Modules.RowOf(view, "OtherThingName", inactive) >= 0);
            Assert.True(Modules.RowOf(view, "OtherThingName", active) >= 0);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void CtrlC_CopiesTheSelectedCells()
        {
            int unit = Unit();
            string name = Db.Unique("copy");
            Material(name + "1", "C" + name + "1", unit, true);
            Material(name + "2", "C" + name + "2", unit, true);
            PMain form = Modules.Open<PMain>("OtherThing");
            GridView view = Ui.Field<GridView>(form, "gvOtherThing");
            int row = Modules.RowOf(view, "OtherThingName", name + "1");

            string copied = Ui.Run(() =>
            {
                DataGridView cells = Ui.Field<GridControl>(form, "gcOtherThing").Controls.OfType<DataGridView>().First();
                cells.ClearSelection();
                foreach (int r in new[] { row, row + 1 })
                {
                    cells.Rows[r].Cells[0].Selected = true;
                    cells.Rows[r].Cells[1].Selected = true;
                }
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
                return Clipboard.GetText();
            });
            Assert.Equal(name + "1\tC" + name + "1\r\n" + name + "2\tC" + name + "2", copied);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void AddAndEdit_SaveTheMaterialAndRefuseEmptyFieldsAndDuplicateCodes()
        {
            int unit = Unit();
            string name = Db.Unique("new");
            string code = Db.Unique("code");
            string taken = Db.Unique("taken");
            Material(Db.Unique("other"), taken, unit, true);
            PMain form = Modules.Open<PMain>("OtherThing");
            GridView view = Ui.Field<GridView>(form, "gvOtherThing");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManage dialog = Ui.WaitForm<FManage>();
            SimpleButton done = Ui.Field<SimpleButton>(dialog, "btDone");
            Ui.Click(done);
            Assert.StartsWith("Материалын нэрийг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbOtherThingName").Text = name);
            Ui.Click(done);
            Assert.Equal("Хэмжих нэгж хоосон байж болохгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueUnitName").EditValue = unit);
            Ui.Click(done);
            Assert.StartsWith("Материалын кодыг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbOtherThingCode").Text = taken);
            Ui.Click(done);
            Assert.StartsWith("tOtherThing insert error: Violation of PRIMARY KEY or UNIQUE KEY constraint", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbOtherThingCode").Text = code;
                Ui.Field<TextEdit>(dialog, "tbDesc").Text = "note";
                Ui.Field<CheckEdit>(dialog, "chIsActive").Checked = true;
            });
            Ui.Click(done);
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "OtherThingName", name) >= 0));
            Assert.Equal(unit, Db.Scalar("SELECT UnitInfoID FROM tOtherThing WHERE OtherThingCode=@p0 AND [Desc]=N'note' AND is_active=1", code));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "OtherThingName", name));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            dialog = Ui.WaitForm<FManage>(f => !f.IsDisposed);
            TextEdit codeBox = Ui.Field<TextEdit>(dialog, "tbOtherThingCode");
            Assert.Equal(code, Ui.Run(() => codeBox.Text));
            Assert.True(Ui.Run(() => codeBox.ReadOnly));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbOtherThingName").Text = name + "x");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "OtherThingName", name + "x") >= 0));
            Assert.Equal(name + "x", Db.Scalar("SELECT OtherThingName FROM tOtherThing WHERE OtherThingCode=@p0", code));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Delete_RemovesTheMaterialUnlessAModelUsesIt()
        {
            int unit = Unit();
            string free = Db.Unique("free");
            string used = Db.Unique("used");
            Material(free, Db.Unique("c"), unit, true);
            int usedId = Material(used, Db.Unique("c"), unit, true);
            int model = Modules.Insert("INSERT INTO tZagvar (ZagvarCode, ZagvarName) VALUES (@p0, N'model')", Db.Unique("Z"));
            Db.Scalar("INSERT INTO tZagvarOtherThing (ZagvarID, OtherThingID, Quantity) VALUES (@p0, @p1, 2)", model, usedId);
            PMain form = Modules.Open<PMain>("OtherThing");
            GridView view = Ui.Field<GridView>(form, "gvOtherThing");
            SimpleButton delete = Ui.Field<SimpleButton>(form, "btDeleteRow");

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "OtherThingName", free));
            Ui.Click(delete);
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "OtherThingName", free) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tOtherThing WHERE OtherThingName=@p0", free));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "OtherThingName", used));
            Ui.Click(delete);
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.Equal("Таны устгах гэж буй бүртгэл системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tOtherThing WHERE OtherThingName=@p0", used));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void PriceOfANewMaterial_IsSavedWithItAndANonNumberOrATakenCodeIsRefused()
        {
            int unit = Unit();
            string code = Db.Unique("code"), taken = Db.Unique("taken");
            Material(Db.Unique("other"), taken, unit, true);
            // Prices are numbered past every material, so that a price's id taken for a material's breaks the reference.
            Db.Scalar(@"SET IDENTITY_INSERT tOTPrice ON
                INSERT INTO tOTPrice (OTPriceID, Price, [Date]) SELECT MAX(OTPriceID) + (SELECT MAX(OtherThingID) FROM tOtherThing) + 1000, 0, GETDATE() FROM tOTPrice
                SET IDENTITY_INSERT tOTPrice OFF");
            FManage dialog = Modules.Create<FManage>("OtherThing");
            DialogResult[] result = new DialogResult[1];
            Ui.Post(() => result[0] = dialog.ShowDialog());
            Ui.WaitForm<FManage>();
            GridView prices = Ui.Field<GridView>(dialog, "gvPrice");

            Ui.Click(Ui.Field<SimpleButton>(dialog, "btNewRow"));
            FManageOTPrice price = Ui.WaitForm<FManageOTPrice>();
            Assert.Equal(((DateTime)Db.Scalar("SELECT GETDATE()")).Date, Ui.Run(() => Ui.Field<DateEdit>(price, "deDate").DateTime));
            Ui.Run(() => Ui.Field<TextEdit>(price, "tbPrice").Text = "abc");
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.Equal("Үнийг тоогоор оруулна уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(price, "tbPrice").Text = "1500");
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.True(Ui.WaitFor(() => prices.RowCount == 1));

            // A taken code is refused with the duplicate's message alone: its insert made no id to move the price to.
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbOtherThingName").Text = Db.Unique("priced");
                Ui.Field<TextEdit>(dialog, "tbOtherThingCode").Text = taken;
                Ui.Field<LookUpEdit>(dialog, "lueUnitName").EditValue = unit;
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            string refusal = Ui.AnswerMessageBox(DialogResult.OK);
            Assert.StartsWith("tOtherThing insert error: Violation of PRIMARY KEY or UNIQUE KEY constraint", refusal);
            Assert.DoesNotContain("FOREIGN KEY", refusal);
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbOtherThingCode").Text = code);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => result[0] == DialogResult.OK));
            Assert.Equal(1500m, Db.Scalar("SELECT p.Price FROM tOTPrice p JOIN tOtherThing o ON p.OtherThingID = o.OtherThingID WHERE o.OtherThingCode=@p0", code));
            Assert.Equal(1500m, Db.Scalar("SELECT Price FROM vOtherThing WHERE OtherThingCode=@p0", code));
        }

        [Fact]
        public void PricesOfASavedMaterial_AddEditAndDelete()
        {
            int unit = Unit();
            int id = Material(Db.Unique("prices"), Db.Unique("c"), unit, true);
            FManage dialog = Modules.Create<FManage>("OtherThing");
            dialog.iOtherThingID = id;
            Ui.Post(() => dialog.ShowDialog());
            Ui.WaitForm<FManage>();
            GridView prices = Ui.Field<GridView>(dialog, "gvPrice");

            Ui.Click(Ui.Field<SimpleButton>(dialog, "btNewRow"));
            FManageOTPrice price = Ui.WaitForm<FManageOTPrice>();
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(price, "tbPrice").Text = "700";
                Ui.Field<TextEdit>(price, "tbDesc").Text = "first";
            });
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.True(Ui.WaitFor(() => prices.RowCount == 1));
            Assert.Equal(700m, Db.Scalar("SELECT Price FROM tOTPrice WHERE OtherThingID=@p0 AND [Desc]=N'first'", id));

            Ui.Run(() => prices.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btEditRow"));
            price = Ui.WaitForm<FManageOTPrice>(f => !f.IsDisposed);
            Assert.Equal("first", Ui.Run(() => Ui.Field<TextEdit>(price, "tbDesc").Text));
            Ui.Run(() => Ui.Field<TextEdit>(price, "tbPrice").Text = "750");
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.True(Ui.WaitFor(() => Equals(Ui.Run(() => prices.GetRowCellValue(0, "Price")), 750m)));

            Ui.Run(() => prices.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => prices.RowCount == 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tOTPrice WHERE OtherThingID=@p0", id));
            Ui.Run(() => dialog.Close());
        }

        private static FImportExcel Import(PMain form, string file)
        {
            Db.Scalar("IF NOT EXISTS (SELECT * FROM tUnitInfo WHERE UnitName=N'ш') INSERT INTO tUnitInfo (UnitName) VALUES (N'ш')");
            Db.Scalar("DELETE FROM tOtherThing WHERE OtherThingCode LIKE 'XLS-OT-%'");
            Ui.Click(Ui.Field<SimpleButton>(form, "btImportFromExcel"));
            FImportExcel dialog = Ui.WaitForm<FImportExcel>();
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbFileName").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            return dialog;
        }

        [Fact]
        public void ImportFromExcel_SavesEachRowWithItsPriceAndTellsAPickersCaller()
        {
            PMain form = Modules.Create<PMain>("OtherThing");
            ModuleResult[] result = Modules.Pick(form, -1);
            GridView view = Ui.Field<GridView>(form, "gvOtherThing");
            FImportExcel dialog = Import(form, "otherthing.xlsx");
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed && Modules.RowOf(view, "OtherThingCode", "XLS-OT-2") >= 0));
            Assert.Equal("Товч", Db.Scalar("SELECT OtherThingName FROM vOtherThing WHERE OtherThingCode='XLS-OT-1' AND UnitName=N'ш' AND [Desc]=N'хар'"));
            Assert.Equal(150m, Db.Scalar("SELECT Price FROM vOtherThing WHERE OtherThingCode='XLS-OT-1'"));
            Assert.Equal(2500.5m, Db.Scalar("SELECT Price FROM vOtherThing WHERE OtherThingCode='XLS-OT-2'"));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tOTPrice p JOIN tOtherThing o ON p.OtherThingID = o.OtherThingID WHERE o.OtherThingCode='XLS-OT-2' AND p.[Date] = CAST(GETDATE() AS date)"));
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "OtherThingCode", "XLS-OT-2"));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, Db.Scalar("SELECT OtherThingID FROM tOtherThing WHERE OtherThingCode='XLS-OT-2'"), 1 }, result[0].resultList);
        }

        [Fact]
        public void ImportFromExcel_ReportsARowThatCannotBeSavedAndSavesNothing()
        {
            PMain form = Modules.Open<PMain>("OtherThing");
            Import(form, "otherthing_bad.xlsx");
            Assert.Equal("3-р мөр: хэмжих нэгж \"XLS-no-unit\" олдсонгүй!\nЮу ч хадгалагдсангүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tOtherThing WHERE OtherThingCode LIKE 'XLS-OT-%'"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Print_ShowsTheListUnderItsTitle()
        {
            string name = Db.Unique("print");
            Material(name, Db.Unique("c"), Unit(), true);
            PMain form = Modules.Open<PMain>("OtherThing");
            Ui.Click(Ui.Field<SimpleButton>(form, "btPrint"));
            PrintPreviewFormEx preview = Ui.WaitForm<PrintPreviewFormEx>();
            Assert.Equal("Туслах материалын жагсаалт", Ui.Run(() => preview.Controls["lbTitle"].Text));
            ListView document = Ui.Run(() => (ListView)preview.Controls["lvDocument"]);
            Assert.Equal("Туслах материалын нэр", Ui.Run(() => document.Columns[0].Text));
            Assert.Contains(name, Ui.Run(() => document.Items.Cast<ListViewItem>().Select(i => i.Text).ToList()));
            Ui.Run(() => preview.Close());
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Picker_ReturnsTheChosenMaterial()
        {
            int id = Material(Db.Unique("pick"), Db.Unique("c"), Unit(), true);
            PMain form = Modules.Create<PMain>("OtherThing");
            ModuleResult[] result = Modules.Pick(form, -1);
            GridView view = Ui.Field<GridView>(form, "gvOtherThing");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "OtherThingID", id));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, id, 0 }, result[0].resultList);
        }
    }
}
