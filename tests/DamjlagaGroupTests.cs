using System.Windows.Forms;
using DamjlagaGroup;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BeldeFen.Tests
{
    public class DamjlagaGroupTests
    {
        [Fact]
        public void List_ShowsTheGroups()
        {
            string name = Db.Unique("list");
            Modules.Insert("INSERT INTO tDamjlagaGroup SELECT @p0, @p1", name, "desc");
            PMain form = Modules.Open<PMain>("DamjlagaGroup");
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaGroup");
            int row = Modules.RowOf(view, "GroupName", name);
            Assert.True(row >= 0);
            Assert.Equal("desc", Ui.Run(() => view.GetRowCellValue(row, "Desc")));
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM tDamjlagaGroup"), Ui.Run(() => view.RowCount));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void EditInGrid_SavesTheNameAndRefusesDuplicatesAndEmptyNames()
        {
            string name = Db.Unique("edit");
            string taken = Db.Unique("taken");
            int id = Modules.Insert("INSERT INTO tDamjlagaGroup SELECT @p0, @p1", name, "");
            Modules.Insert("INSERT INTO tDamjlagaGroup SELECT @p0, @p1", taken, "");
            PMain form = Modules.Open<PMain>("DamjlagaGroup");
            GridControl grid = Ui.Field<GridControl>(form, "gcDamjlagaGroup");
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaGroup");

            Modules.EditCell(grid, Modules.RowOf(view, "GroupName", name), "GroupName", name + "x");
            Assert.True(Ui.WaitFor(() => (string)Db.Scalar("SELECT GroupName FROM tDamjlagaGroup WHERE DamjlagaGroupID=@p0", id) == name + "x"));

            Modules.EditCell(grid, Modules.RowOf(view, "GroupName", name + "x"), "GroupName", taken);
            Assert.Equal("Та давхардсан бүлгийн нэр оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "GroupName", name + "x") >= 0));

            Modules.EditCell(grid, Modules.RowOf(view, "GroupName", name + "x"), "GroupName", "");
            Assert.Equal("Бүлгийн нэр хоосон байж болохгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(name + "x", Db.Scalar("SELECT GroupName FROM tDamjlagaGroup WHERE DamjlagaGroupID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void NewRow_AddsAGroupAndRefusesEmptyAndDuplicateNames()
        {
            string name = Db.Unique("new");
            FNewRow dialog = Modules.Create<FNewRow>("DamjlagaGroup");
            DialogResult[] result = new DialogResult[1];
            Ui.Post(() => result[0] = dialog.ShowDialog());
            Ui.WaitForm<FNewRow>();
            SimpleButton done = Ui.Field<SimpleButton>(dialog, "btDone");

            Ui.Click(done);
            Assert.StartsWith("Бүлгийн нэрийг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));

            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbGroupName").Text = name);
            Ui.Click(done);
            Assert.True(Ui.WaitFor(() => result[0] == DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDamjlagaGroup WHERE GroupName=@p0", name));

            Ui.Post(() => result[0] = dialog.ShowDialog());
            Ui.WaitForm<FNewRow>();
            Ui.Click(done);
            Assert.Equal("Та давхардсан бүлгийн нэр оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => dialog.Close());
        }

        [Fact]
        public void Delete_RemovesTheGroupUnlessAStepUsesIt()
        {
            string free = Db.Unique("free");
            string used = Db.Unique("used");
            Modules.Insert("INSERT INTO tDamjlagaGroup SELECT @p0, @p1", free, "");
            int usedId = Modules.Insert("INSERT INTO tDamjlagaGroup SELECT @p0, @p1", used, "");
            Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName, DamjlagaGroupID) VALUES (@p0, @p1)", Db.Unique("step"), usedId);
            PMain form = Modules.Open<PMain>("DamjlagaGroup");
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaGroup");
            SimpleButton delete = Ui.Field<SimpleButton>(form, "btDeleteRow");

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "GroupName", free));
            Ui.Click(delete);
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "GroupName", free) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tDamjlagaGroup WHERE GroupName=@p0", free));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "GroupName", used));
            Ui.Click(delete);
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.StartsWith("Таны устгах гэж буй дамжлагын бүлэг", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDamjlagaGroup WHERE GroupName=@p0", used));
            Ui.Run(() => form.Close());
        }
    }
}
