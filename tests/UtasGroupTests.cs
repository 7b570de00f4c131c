using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using UtasGroup;
using Xunit;

namespace BeldeFen.Tests
{
    public class UtasGroupTests
    {
        [Fact]
        public void List_ShowsTheGroups()
        {
            string name = Db.Unique("utas");
            Modules.Insert("INSERT INTO tUtasGroup (code, UtasGroupName, [Desc]) VALUES (@p0, @p1, @p2)", "C1", name, "d");
            PMain form = Modules.Open<PMain>("UtasGroup");
            GridView view = Ui.Field<GridView>(form, "gvUtasGroup");
            int row = Modules.RowOf(view, "UtasGroupName", name);
            Assert.True(row >= 0);
            Assert.Equal("C1", Ui.Run(() => view.GetRowCellValue(row, "code")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void AddAndEdit_SaveTheGroupAndRefuseEmptyAndDuplicateNames()
        {
            string name = Db.Unique("utas");
            string taken = Db.Unique("taken");
            Modules.Insert("INSERT INTO tUtasGroup (code, UtasGroupName, [Desc]) VALUES (@p0, @p1, @p2)", "T", taken, "");
            PMain form = Modules.Open<PMain>("UtasGroup");
            GridView view = Ui.Field<GridView>(form, "gvUtasGroup");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManageUtasGroup dialog = Ui.WaitForm<FManageUtasGroup>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.StartsWith("Өнгөний кодыг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbCode").Text = "N1";
                Ui.Field<TextEdit>(dialog, "tbName").Text = name;
                Ui.Field<MemoEdit>(dialog, "tbNote").Text = "first";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "UtasGroupName", name) >= 0));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "UtasGroupName", name));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            dialog = Ui.WaitForm<FManageUtasGroup>(f => !f.IsDisposed);
            Assert.Equal(name, Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbName").Text));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbName").Text = taken);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та давхардсан бүлгийн нэр оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbName").Text = name + "x");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "UtasGroupName", name + "x") >= 0));
            Assert.Equal("first", Db.Scalar("SELECT [Desc] FROM tUtasGroup WHERE UtasGroupName=@p0", name + "x"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Delete_RemovesTheGroup()
        {
            string name = Db.Unique("utas");
            Modules.Insert("INSERT INTO tUtasGroup (code, UtasGroupName, [Desc]) VALUES (@p0, @p1, @p2)", "D", name, "");
            PMain form = Modules.Open<PMain>("UtasGroup");
            GridView view = Ui.Field<GridView>(form, "gvUtasGroup");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "UtasGroupName", name));
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "UtasGroupName", name) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tUtasGroup WHERE UtasGroupName=@p0", name));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Picker_ReturnsTheChosenGroup()
        {
            int id = Modules.Insert("INSERT INTO tUtasGroup (code, UtasGroupName, [Desc]) VALUES (@p0, @p1, @p2)", "P", Db.Unique("pick"), "");
            PMain form = Modules.Create<PMain>("UtasGroup");
            ModuleResult[] result = Modules.Pick(form, -1);
            GridView view = Ui.Field<GridView>(form, "gvUtasGroup");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "UtasGroupID", id));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, id, 0 }, result[0].resultList);
        }
    }
}
