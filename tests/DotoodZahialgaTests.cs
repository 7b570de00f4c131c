using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotoodZahialga;
using Xunit;

namespace BeldeFen.Tests
{
    public class DotoodZahialgaTests
    {
        private static int Order(string desc)
        {
            return Modules.Insert("INSERT INTO tDotoodZahialga ([Date], [Desc], IsProductsBelenClothes, IsHereglegch, DateToEndFenlenix, DateToEndOyox, DateToEnd) "
                + "VALUES ('2026-01-05', @p0, 1, 0, '2026-02-01', '2026-02-02', '2026-02-03')", desc);
        }

        private static void Fill(FManageZahialga dialog, string desc)
        {
            Ui.Run(() =>
            {
                Ui.Field<MemoEdit>(dialog, "memoDesc").Text = desc;
                Ui.Field<DateEdit>(dialog, "dtDateToEndFenlenix").EditValue = new DateTime(2026, 3, 1);
                Ui.Field<DateEdit>(dialog, "dtDateToEndOyox").EditValue = new DateTime(2026, 3, 2);
                Ui.Field<DateEdit>(dialog, "dtDateToEnd").EditValue = new DateTime(2026, 3, 3);
            });
        }

        [Fact]
        public void NewAndEdit_SaveTheOrderAndRefreshTheList()
        {
            string desc = Db.Unique("order ");
            PMain form = Modules.Open<PMain>("DotoodZahialga");
            GridView view = Ui.Field<GridView>(form, "gvZahialga");
            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManageZahialga dialog = Ui.WaitForm<FManageZahialga>();
            Assert.True(Ui.Run(() => Ui.Field<CheckEdit>(dialog, "chbIsProductsBelenClothes").Checked));
            Fill(dialog, desc);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "Desc", desc) >= 0));
            int id = (int)Db.Scalar("SELECT DotoodZahialgaID FROM tDotoodZahialga WHERE [Desc]=@p0 AND DateToEndOyox='2026-03-02' AND IsProductsBelenClothes=1", desc);

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "DotoodZahialgaID", id));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            dialog = Ui.WaitForm<FManageZahialga>();
            Assert.Equal(desc, Ui.Run(() => Ui.Field<MemoEdit>(dialog, "memoDesc").Text));
            Ui.Run(() =>
            {
                Ui.Field<MemoEdit>(dialog, "memoDesc").Text = desc + " b";
                Ui.Field<CheckEdit>(dialog, "chbIsHereglegch").Checked = true;
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "Desc", desc + " b") >= 0));
            Assert.Equal(true, Db.Scalar("SELECT IsHereglegch FROM tDotoodZahialga WHERE DotoodZahialgaID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void DeadlinesLeftEmpty_AreSavedEmptyOnNewAndEdit()
        {
            string desc = Db.Unique("order ");
            string empty = "SELECT COUNT(*) FROM tDotoodZahialga WHERE [Desc]=@p0 AND DateToEndFenlenix IS NULL AND DateToEndOyox IS NULL AND DateToEnd IS NULL";
            PMain form = Modules.Open<PMain>("DotoodZahialga");
            GridView view = Ui.Field<GridView>(form, "gvZahialga");
            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManageZahialga dialog = Ui.WaitForm<FManageZahialga>();
            Ui.Run(() => Ui.Field<MemoEdit>(dialog, "memoDesc").Text = desc);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "Desc", desc) >= 0));
            Assert.Equal(1, Db.Scalar(empty, desc));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "Desc", desc));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            dialog = Ui.WaitForm<FManageZahialga>(f => !f.IsDisposed);
            Assert.Null(Ui.Run(() => Ui.Field<DateEdit>(dialog, "dtDateToEnd").EditValue));
            Ui.Run(() => Ui.Field<MemoEdit>(dialog, "memoDesc").Text = desc + " b");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "Desc", desc + " b") >= 0));
            Assert.Equal(1, Db.Scalar(empty, desc + " b"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Save_RefusesAnEmptyOrDuplicateDescription()
        {
            string taken = Db.Unique("order ");
            Order(taken);
            PMain form = Modules.Open<PMain>("DotoodZahialga");
            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManageZahialga dialog = Ui.WaitForm<FManageZahialga>();
            Fill(dialog, "  ");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.StartsWith("Та захиалгын тайлбарыг заавал бичих ёстой!", Ui.AnswerMessageBox(DialogResult.OK));
            Fill(dialog, taken);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.StartsWith("Таны оруулсан захиалгын тайлбартай ижил тайлбар бүхий захиалга өмнө нь бүртгэгдсэн байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDotoodZahialga WHERE [Desc]=@p0", taken));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.StartsWith("Та өөрчлөлтөө хадгалахгүйгээр хаах гэж байна!", Ui.AnswerMessageBox(DialogResult.Yes));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void HelpAndClosing_ExplainTheFlagAndWarnOfUnsavedEdits()
        {
            string desc = Db.Unique("order ");
            int id = Order(desc);
            PMain form = Modules.Open<PMain>("DotoodZahialga");
            GridView view = Ui.Field<GridView>(form, "gvZahialga");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "DotoodZahialgaID", id));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            FManageZahialga dialog = Ui.WaitForm<FManageZahialga>();
            Assert.Equal("Дотоод захиалгын бүртгэл засах", Ui.Run(() => dialog.Text));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "simpleButton1"));
            Assert.StartsWith("Хэрэглэгчийн угаалга, дэлгүүрийн угаалга", Ui.AnswerMessageBox(DialogResult.OK));

            Ui.Run(() => Ui.Field<MemoEdit>(dialog, "memoDesc").Text = "unsaved");
            Assert.Equal("Дотоод захиалгын бүртгэл засах *", Ui.Run(() => dialog.Text));
            // "No" keeps the dialog open, so cancelling again asks again; "Yes" closes it, and nothing is saved.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.StartsWith("Та өөрчлөлтөө хадгалахгүйгээр хаах гэж байна!", Ui.AnswerMessageBox(DialogResult.No));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.StartsWith("Та өөрчлөлтөө хадгалахгүйгээр хаах гэж байна!", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(desc, Db.Scalar("SELECT [Desc] FROM tDotoodZahialga WHERE DotoodZahialgaID=@p0", id));
            Ui.Run(() => form.Close());
        }
    }
}
