using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using FenlenixMachine;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class FenlenixMachineTests
    {
        private static int Machine(string name, object group)
        {
            return Modules.Insert("INSERT INTO tFenlenixMachine (MachineName, SMGID, [Desc]) VALUES (@p0, @p1, @p2)", name, group, "");
        }

        private static int Group(string name)
        {
            return Modules.Insert("INSERT INTO tFenlenixMachineGroup (GroupName, [Desc]) VALUES (@p0, @p1)", name, "");
        }

        [Fact]
        public void List_ShowsEachMachineWithItsNumberAndGroup()
        {
            string group = Db.Unique("grp");
            string name = Db.Unique("mach");
            int id = Machine(name, Group(group));
            PMain form = Modules.Open<PMain>("FenlenixMachine");
            GridView view = Ui.Field<GridView>(form, "gvFenlenixMachine");
            int row = Modules.RowOf(view, "MachineName", name);
            Assert.Equal(id.ToString().PadLeft(4, '0'), Ui.Run(() => view.GetRowCellValue(row, "IDNo")));
            Assert.Equal(group, Ui.Run(() => view.GetRowCellDisplayText(row, view.Columns["SMGID"])));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Edit_SavesTheRowAndRefusesEmptyAndDuplicateNames()
        {
            string name = Db.Unique("mach");
            string taken = Db.Unique("taken");
            int id = Machine(name, null);
            Machine(taken, null);
            PMain form = Modules.Open<PMain>("FenlenixMachine");
            GridView view = Ui.Field<GridView>(form, "gvFenlenixMachine");
            GridControl grid = Ui.Field<GridControl>(form, "gcFenlenixMachine");

            Modules.EditCell(grid, Modules.RowOf(view, "FenlenixMachineID", id), "MachineName", "");
            Assert.Equal("Машины нэр хоосон байж болохгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Modules.EditCell(grid, Modules.RowOf(view, "FenlenixMachineID", id), "MachineName", taken);
            Assert.Equal("Та давхардсан машины нэр оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "MachineName", name) >= 0));
            Modules.EditCell(grid, Modules.RowOf(view, "FenlenixMachineID", id), "Desc", "second floor");
            Assert.True(Ui.WaitFor(() => "second floor".Equals(Db.Scalar("SELECT [Desc] FROM tFenlenixMachine WHERE FenlenixMachineID=@p0", id))));
            Assert.Equal(name, Db.Scalar("SELECT MachineName FROM tFenlenixMachine WHERE FenlenixMachineID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Add_SavesTheMachineInItsGroupAndRefusesEmptyAndDuplicateNames()
        {
            string group = Db.Unique("grp");
            int groupId = Group(group);
            string taken = Db.Unique("taken");
            Machine(taken, null);
            string name = Db.Unique("mach");
            PMain form = Modules.Open<PMain>("FenlenixMachine");
            GridView view = Ui.Field<GridView>(form, "gvFenlenixMachine");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FNewRow dialog = Ui.WaitForm<FNewRow>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Машины нэрийг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            // The group module is not in this code: the host's empty answer leaves the group as it was.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btChooseSMG"));
            Assert.False(Ui.Run(() => dialog.IsGroupChanged));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbMachineName").Text = taken;
                Ui.Field<LookUpEdit>(dialog, "lueSMG").EditValue = groupId;
                Ui.Field<TextEdit>(dialog, "tbDesc").Text = "new";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та давхардсан машины нэр оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbMachineName").Text = name);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "MachineName", name) >= 0));
            Assert.Equal(groupId, Db.Scalar("SELECT SMGID FROM tFenlenixMachine WHERE MachineName=@p0 AND [Desc]=@p1", name, "new"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Delete_RemovesTheMachineAndShowsTheMessageForAMachineInUse()
        {
            string name = Db.Unique("mach");
            string used = Db.Unique("used");
            Machine(name, null);
            int usedId = Machine(used, null);
            // A card's work record that names the machine.
            Db.Scalar(@"DECLARE @c int
                INSERT INTO tCard (CardNo, Quantity) VALUES (@p0, 1) SET @c = SCOPE_IDENTITY()
                INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (@p0)
                INSERT INTO tCardDamjlaga (CardID, DamjlagaInfoID, Quantity) VALUES (@c, SCOPE_IDENTITY(), 1)
                INSERT INTO tCDWhoDo (CardDamjlagaID, Quantity, FenlenixMachineID) VALUES (SCOPE_IDENTITY(), 1, @p1)", Db.Unique("K"), usedId);
            PMain form = Modules.Open<PMain>("FenlenixMachine");
            GridView view = Ui.Field<GridView>(form, "gvFenlenixMachine");

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "MachineName", used));
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.Equal("Таны устгах гэж буй машины бүртгэл системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "MachineName", name));
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "MachineName", name) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tFenlenixMachine WHERE MachineName=@p0", name));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tFenlenixMachine WHERE MachineName=@p0", used));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Print_ShowsTheMachinesUnderTheTitle()
        {
            string name = Db.Unique("mach");
            Machine(name, null);
            PMain form = Modules.Open<PMain>("FenlenixMachine");
            Ui.Click(Ui.Field<SimpleButton>(form, "btPrint"));
            PrintPreviewFormEx preview = Ui.WaitForm<PrintPreviewFormEx>();
            Assert.Equal("Сүлжих машинууд", Ui.Run(() => preview.Controls["lbTitle"].Text));
            Assert.True(Ui.Run(() => ((ListView)preview.Controls["lvDocument"]).Items.Cast<ListViewItem>().Any(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == name))));
            Ui.Run(() => preview.Close());
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Picker_ReturnsTheChosenMachine()
        {
            int id = Machine(Db.Unique("pick"), null);
            PMain form = Modules.Create<PMain>("FenlenixMachine");
            ModuleResult[] result = Modules.Pick(form, -1);
            GridView view = Ui.Field<GridView>(form, "gvFenlenixMachine");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "FenlenixMachineID", id));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, id, 0 }, result[0].resultList);
        }
    }
}
