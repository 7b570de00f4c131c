using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using PluginInterface;
using UtasColor;
using Xunit;

namespace BeldeFen.Tests
{
    public class UtasColorTests
    {
        private static int Group()
        {
            return Modules.Insert("INSERT INTO tUtasGroup (code, UtasGroupName, [Desc]) VALUES (N'G', @p0, N'')", Db.Unique("group"));
        }

        private static int Colour(string code, object group, bool active)
        {
            return Modules.Insert("INSERT INTO tUtasColor (ColorCode, ColorName, ColorNameEng, UtasGroupID, [Desc], is_active) VALUES (@p0, @p0, N'', @p1, N'', @p2)", code, group, active);
        }

        [Fact]
        public void List_ShowsTheActiveColoursWithGroupAndLatestPriceAndFiltersByState()
        {
            int group = Group();
            string active = Db.Unique("active");
            string inactive = Db.Unique("inactive");
            int id = Colour(active, group, true);
            Colour(inactive, null, false);
            Db.Scalar("INSERT INTO tUtasPrice (UtasColorID, Price, [Date]) VALUES (@p0, 40000, '2026-01-01'), (@p0, 42000, '2026-02-01')", id);
            PMain form = Modules.Open<PMain>("UtasColor");
            GridView view = Ui.Field<GridView>(form, "gvColor");

            int row = Modules.RowOf(view, "ColorCode", active);
            Assert.True(row >= 0);
            Assert.Equal(42000m, Ui.Run(() => view.GetRowCellValue(row, "Price")));
            Assert.Equal(Db.Scalar("SELECT UtasGroupName FROM tUtasGroup WHERE UtasGroupID=@p0", group), Ui.Run(() => view.GetRowCellValue(row, "UtasGroupName")));
            Assert.Equal("Идэвхитэй", Ui.Run(() => view.GetRowCellValue(row, "is_active_str")));
            Assert.True(Modules.RowOf(view, "ColorCode", inactive) < 0);

            LookUpEdit filter = Ui.Field<LookUpEdit>(form, "lueFilterType");
            Ui.Run(() => filter.EditValue = "in_active");
            Assert.True(Modules.RowOf(view, "ColorCode", inactive) >= 0);
            Assert.True(Modules.RowOf(view, "ColorCode", active) < 0);
            Ui.Run(() => filter.EditValue = "all");
            Assert.True(Modules.RowOf(view, "ColorCode", inactive) >= 0);
            Assert.True(Modules.RowOf(view, "ColorCode", active) >= 0);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void CtrlC_CopiesTheSelectedCells()
        {
            string code = Db.Unique("copy");
            int first = Colour(code + "1", null, true);
            int second = Colour(code + "2", null, true);
            PMain form = Modules.Open<PMain>("UtasColor");
            GridView view = Ui.Field<GridView>(form, "gvColor");
            int row = Modules.RowOf(view, "ColorCode", code + "1");

            string copied = Ui.Run(() =>
            {
                DataGridView cells = Ui.Field<GridControl>(form, "gcColor").Controls.OfType<DataGridView>().First();
                cells.ClearSelection();
                foreach (int r in new[] { row, row + 1 })
                {
                    cells.Rows[r].Cells[0].Selected = true;
                    cells.Rows[r].Cells[1].Selected = true;
                }
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
                return Clipboard.GetText();
            });
            Assert.Equal(first + "\t" + code + "1\r\n" + second + "\t" + code + "2", copied);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void AddAndEdit_SaveTheColourAndRefuseAnEmptyOrDuplicateCode()
        {
            string code = Db.Unique("new");
            string taken = Db.Unique("taken");
            Colour(taken, null, true);
            int group = Group();
            PMain form = Modules.Open<PMain>("UtasColor");
            GridView view = Ui.Field<GridView>(form, "gvColor");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManage dialog = Ui.WaitForm<FManage>();
            SimpleButton done = Ui.Field<SimpleButton>(dialog, "btDone");
            Ui.Click(done);
            Assert.StartsWith("Өнгөний кодыг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbColorCode").Text = taken);
            Ui.Click(done);
            Assert.Equal("Та давхардсан өнгөний код оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbColorCode").Text = code;
                Ui.Field<LookUpEdit>(dialog, "lueUtasGroup").EditValue = group;
                Ui.Field<MemoEdit>(dialog, "memoDesc").Text = "note";
            });
            Assert.Equal(code, Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbColorName").Text));
            Ui.Click(done);
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "ColorCode", code) >= 0));
            Assert.Equal(group, Db.Scalar("SELECT UtasGroupID FROM tUtasColor WHERE ColorCode=@p0 AND ColorName=@p0 AND [Desc]=N'note' AND is_active=1", code));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ColorCode", code));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            dialog = Ui.WaitForm<FManage>(f => !f.IsDisposed);
            Assert.True(Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbColorCode").ReadOnly));
            Assert.Equal("note", Ui.Run(() => Ui.Field<MemoEdit>(dialog, "memoDesc").Text));
            Ui.Run(() => Ui.Field<MemoEdit>(dialog, "memoDesc").Text = "changed");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Equals(Ui.Run(() => view.GetRowCellValue(Modules.RowOf(view, "ColorCode", code), "Desc")), "changed")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Delete_RemovesTheColourUnlessAModelUsesItAndTellsAPickersCaller()
        {
            string free = Db.Unique("free");
            string used = Db.Unique("used");
            int freeId = Colour(free, null, true);
            int usedId = Colour(used, null, true);
            int variant = Modules.Insert("INSERT INTO tZagvarVar (ZagvarID, VarName) VALUES (1, N'v')");
            Db.Scalar("INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, ColorNumber) VALUES (@p0, @p1, 1)", variant, usedId);
            PMain form = Modules.Create<PMain>("UtasColor");
            ModuleResult[] result = Modules.Pick(form, freeId);
            GridView view = Ui.Field<GridView>(form, "gvColor");
            SimpleButton delete = Ui.Field<SimpleButton>(form, "btDeleteRow");

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ColorCode", used));
            Ui.Click(delete);
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.Equal("Таны устгах гэж буй өнгө системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tUtasColor WHERE ColorCode=@p0", used));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ColorCode", free));
            Ui.Click(delete);
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "ColorCode", free) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tUtasColor WHERE ColorCode=@p0", free));

            // The caller's colour is gone: closing tells it that the list changed.
            Ui.Run(() => form.Close());
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 0, null, 1 }, result[0].resultList);
        }

        [Fact]
        public void PriceOfANewColour_IsSavedWithItsPartAndANonNumberIsRefused()
        {
            string code = Db.Unique("priced");
            int part = Modules.Insert("INSERT INTO tUtasColorPart (name) VALUES (@p0)", Db.Unique("part"));
            FManage dialog = Modules.Create<FManage>("UtasColor");
            DialogResult[] result = new DialogResult[1];
            Ui.Post(() => result[0] = dialog.ShowDialog());
            Ui.WaitForm<FManage>();
            GridView prices = Ui.Field<GridView>(dialog, "gvPrice");

            Ui.Click(Ui.Field<SimpleButton>(dialog, "btNewRow"));
            FManageUtasPrice price = Ui.WaitForm<FManageUtasPrice>();
            Assert.Equal(((DateTime)Db.Scalar("SELECT GETDATE()")).Date, Ui.Run(() => Ui.Field<DateEdit>(price, "deDate").DateTime));
            Ui.Run(() => Ui.Field<TextEdit>(price, "tbPrice").Text = "abc");
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.Equal("Өртгийг тоогоор оруулна уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(price, "tbPrice").Text = "41000";
                Ui.Field<LookUpEdit>(price, "luePart").EditValue = part;
            });
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.True(Ui.WaitFor(() => prices.RowCount == 1));
            Assert.Equal(Db.Scalar("SELECT name FROM tUtasColorPart WHERE id=@p0", part), Ui.Run(() => prices.GetRowCellValue(0, "part")));

            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbColorCode").Text = code);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => result[0] == DialogResult.OK));
            Assert.Equal(part, Db.Scalar("SELECT p.part_id FROM tUtasPrice p JOIN tUtasColor c ON p.UtasColorID = c.UtasColorID WHERE c.ColorCode=@p0 AND p.Price = 41000", code));
            Assert.Equal(41000m, Db.Scalar("SELECT Price FROM vUtasColor WHERE ColorCode=@p0", code));
        }

        [Fact]
        public void PricesOfASavedColour_AddEditAndDelete()
        {
            int id = Colour(Db.Unique("prices"), null, true);
            FManage dialog = Modules.Create<FManage>("UtasColor");
            dialog.iUtasColorID = id;
            Ui.Post(() => dialog.ShowDialog());
            Ui.WaitForm<FManage>();
            GridView prices = Ui.Field<GridView>(dialog, "gvPrice");

            Ui.Click(Ui.Field<SimpleButton>(dialog, "btNewRow"));
            FManageUtasPrice price = Ui.WaitForm<FManageUtasPrice>();
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(price, "tbPrice").Text = "30000";
                Ui.Field<TextEdit>(price, "tbDesc").Text = "first";
            });
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.True(Ui.WaitFor(() => prices.RowCount == 1));
            Assert.Equal(30000m, Db.Scalar("SELECT Price FROM tUtasPrice WHERE UtasColorID=@p0 AND [Desc]=N'first'", id));

            Ui.Run(() => prices.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btEditRow"));
            price = Ui.WaitForm<FManageUtasPrice>(f => !f.IsDisposed);
            Assert.Equal("first", Ui.Run(() => Ui.Field<TextEdit>(price, "tbDesc").Text));
            Ui.Run(() => Ui.Field<TextEdit>(price, "tbPrice").Text = "31000");
            Ui.Click(Ui.Field<SimpleButton>(price, "btDone"));
            Assert.True(Ui.WaitFor(() => Equals(Ui.Run(() => prices.GetRowCellValue(0, "Price")), 31000m)));

            Ui.Run(() => prices.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => prices.RowCount == 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tUtasPrice WHERE UtasColorID=@p0", id));
            Ui.Run(() => dialog.Close());
        }

        [Fact]
        public void ChooseGroup_TakesTheGroupThatModule024Returns()
        {
            int group = Group();
            // Stands in for the host's launcher, which opens 024 as a picker (through the real
            // host the module type's name is a hidden string and no form opens).
            TOnSenderCallModule launcher = (module, args) =>
            {
                UtasGroup.PMain picker = Modules.Create<UtasGroup.PMain>(module);
                Ui.Post(() =>
                {
                    GridView groups = Ui.Field<GridView>(picker, "gvUtasGroup");
                    groups.FocusedRowHandle = Modules.RowOf(groups, "UtasGroupID", group);
                    Ui.Field<SimpleButton>(picker, "btChoose").PerformClick();
                });
                return picker.ShowDialog(null, args);
            };
            FormPlugin.onSenderCallModule += launcher;
            try
            {
                FManage dialog = Modules.Create<FManage>("UtasColor");
                Ui.Post(() => dialog.ShowDialog());
                Ui.WaitForm<FManage>();
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btChooseUtasGroup"));
                LookUpEdit lookup = Ui.Field<LookUpEdit>(dialog, "lueUtasGroup");
                Assert.True(Ui.WaitFor(() => Equals(lookup.EditValue, group)));
                Assert.Equal(Db.Scalar("SELECT UtasGroupName FROM tUtasGroup WHERE UtasGroupID=@p0", group), Ui.Run(() => lookup.Text));
                Ui.Run(() => dialog.Close());
            }
            finally
            {
                FormPlugin.onSenderCallModule -= launcher;
            }
        }

        private static FImportExcel Import(PMain form, string file)
        {
            Db.Scalar("IF NOT EXISTS (SELECT * FROM tUtasGroup WHERE UtasGroupName=N'XLS бүлэг') INSERT INTO tUtasGroup (code, UtasGroupName) VALUES (N'XLS', N'XLS бүлэг')");
            Db.Scalar("DELETE FROM tUtasColor WHERE ColorCode LIKE 'XLS-UC-%'");
            Ui.Click(Ui.Field<SimpleButton>(form, "btImportFromExcel"));
            FImportExcel dialog = Ui.WaitForm<FImportExcel>();
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbFileName").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            return dialog;
        }

        [Fact]
        public void ImportFromExcel_SavesEachRowWithItsPriceAndTellsAPickersCaller()
        {
            PMain form = Modules.Create<PMain>("UtasColor");
            ModuleResult[] result = Modules.Pick(form, -1);
            GridView view = Ui.Field<GridView>(form, "gvColor");
            FImportExcel dialog = Import(form, "utascolor.xlsx");
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed && Modules.RowOf(view, "ColorCode", "XLS-UC-2") >= 0));
            Assert.Equal("Red", Db.Scalar("SELECT ColorNameEng FROM vUtasColor WHERE ColorCode='XLS-UC-1' AND UtasGroupName=N'XLS бүлэг' AND [Desc]=N'улаан' AND is_active=1"));
            Assert.Equal(42000m, Db.Scalar("SELECT Price FROM vUtasColor WHERE ColorCode='XLS-UC-1'"));
            Assert.Equal(43500.5m, Db.Scalar("SELECT Price FROM vUtasColor WHERE ColorCode='XLS-UC-2'"));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tUtasPrice p JOIN tUtasColor c ON p.UtasColorID = c.UtasColorID WHERE c.ColorCode='XLS-UC-2' AND p.[Date] = CAST(GETDATE() AS date)"));
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ColorCode", "XLS-UC-2"));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, Db.Scalar("SELECT UtasColorID FROM tUtasColor WHERE ColorCode='XLS-UC-2'"), 1 }, result[0].resultList);
        }

        [Fact]
        public void ImportFromExcel_ReportsARowThatCannotBeSavedAndSavesNothing()
        {
            PMain form = Modules.Open<PMain>("UtasColor");
            Import(form, "utascolor_bad.xlsx");
            Assert.Equal("3-р мөр: өртөг \"үнэгүй\" тоо биш байна!\nЮу ч хадгалагдсангүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tUtasColor WHERE ColorCode LIKE 'XLS-UC-%'"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Print_ShowsTheListUnderItsTitle()
        {
            string code = Db.Unique("print");
            Colour(code, null, true);
            PMain form = Modules.Open<PMain>("UtasColor");
            Ui.Click(Ui.Field<SimpleButton>(form, "btPrint"));
            PrintPreviewFormEx preview = Ui.WaitForm<PrintPreviewFormEx>();
            Assert.Equal("Утасны өнгө", Ui.Run(() => preview.Controls["lbTitle"].Text));
            ListView document = Ui.Run(() => (ListView)preview.Controls["lvDocument"]);
            Assert.Contains(code, Ui.Run(() => document.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList()));
            Ui.Run(() => preview.Close());
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Picker_ReturnsTheChosenColour()
        {
            int id = Colour(Db.Unique("pick"), null, true);
            PMain form = Modules.Create<PMain>("UtasColor");
            ModuleResult[] result = Modules.Pick(form, -1);
            GridView view = Ui.Field<GridView>(form, "gvColor");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "UtasColorID", id));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, id, 0 }, result[0].resultList);
        }
    }
}
