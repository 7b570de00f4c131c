using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DamjlagaInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class DamjlagaInfoTests
    {
        private static int Group()
        {
            return Modules.Insert("INSERT INTO tDamjlagaGroup (GroupName, [Desc]) VALUES (@p0, @p1)", Db.Unique("dg"), "");
        }

        private static int Step(int group, string name)
        {
            return Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName, DamjlagaGroupID, [Order]) VALUES (@p0, @p1, @p2)", name, group, 1);
        }

        private static int Tseh(string code)
        {
            return (int)Db.Scalar("SELECT TsehID FROM tTseh WHERE code=@p0", code);
        }

        /// <summary>Opens the focused step of the list in FManage.</summary>
        private static FManage Edit(PMain form, int id)
        {
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaInfo");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "DamjlagaInfoID", id));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            return Ui.WaitForm<FManage>(f => !f.IsDisposed);
        }

        [Fact]
        public void List_ShowsTheStepsWithTheirGroupAndWorkshops()
        {
            int group = Group();
            string name = Db.Unique("step");
            int id = Step(group, name);
            Modules.Insert("INSERT INTO tDamjlaga_Tseh (TsehID, DamjlagaInfoID) VALUES (@p0, @p1)", Tseh("oyox"), id);
            PMain form = Modules.Open<PMain>("Damjlaga");
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaInfo");
            int row = Modules.RowOf(view, "DamjlagaInfoID", id);
            Assert.True(row >= 0);
            Assert.Equal(name, Ui.Run(() => view.GetRowCellValue(row, "DamjlagaName")));
            Assert.Equal(Db.Scalar("SELECT GroupName FROM tDamjlagaGroup WHERE DamjlagaGroupID=@p0", group), Ui.Run(() => view.GetRowCellValue(row, "GroupName")));
            Assert.Equal("Оёх", Ui.Run(() => view.GetRowCellValue(row, "tseh")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void AddAndEdit_SaveTheStepWithItsFlagsOrderAndWorkshopAndRefuseEmptyFields()
        {
            int group = Group();
            string name = Db.Unique("step");
            PMain form = Modules.Open<PMain>("Damjlaga");
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaInfo");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManage dialog = Ui.WaitForm<FManage>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та дамжлагын бүлгийг сонгоогүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueGroup").EditValue = group);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та дамжлагын нэрийг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbDamjlagaName").Text = name;
                Ui.Field<TextEdit>(dialog, "tbOrder").Text = "x";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та дамжлагыг Эрэмбийг оруулаагүй эсвэл буруу оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));

            // A workshop linked before the step is saved is keyed by the dialog's server time.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddTseh"));
            FTseh tseh = Ui.WaitForm<FTseh>();
            GridView tsehView = Ui.Field<GridView>(tseh, "gvTseh");
            Assert.True(Modules.RowOf(tsehView, "TsehName", "Нярав") < 0);
            Ui.Run(() => tsehView.FocusedRowHandle = Modules.RowOf(tsehView, "TsehID", Tseh("fenlenix")));
            Ui.Click(Ui.Field<SimpleButton>(tseh, "btChoose"));
            Assert.True(Ui.WaitFor(() => Ui.Field<GridView>(dialog, "gvTseh").RowCount == 1));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbOrder").Text = "2.5";
                Ui.Field<MemoEdit>(dialog, "memoDesc").Text = "first";
                Ui.Field<CheckEdit>(dialog, "chbIsChanarDamjlaga").Checked = true;
                Ui.Field<CheckEdit>(dialog, "chbIsAfterCost").Checked = true;
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            int id = (int)Db.Scalar("SELECT DamjlagaInfoID FROM tDamjlagaInfo WHERE DamjlagaName=@p0 AND DamjlagaGroupID=@p1 AND [Order]=2.5 AND [Desc]=@p2 AND IsChanarDamjlaga=1 AND IsAfterCost=1 AND IsCanIgnore=0 AND NotInUseDate IS NULL", name, group, "first");
            Assert.Equal(Tseh("fenlenix"), Db.Scalar("SELECT TsehID FROM tDamjlaga_Tseh WHERE DamjlagaInfoID=@p0", id));
            Assert.True(Modules.RowOf(view, "DamjlagaInfoID", id) >= 0);

            dialog = Edit(form, id);
            Assert.Equal(name, Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbDamjlagaName").Text));
            Assert.True(Ui.Run(() => Ui.Field<CheckEdit>(dialog, "chbIsChanarDamjlaga").Checked));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbDamjlagaName").Text = name + "x";
                Ui.Field<CheckEdit>(dialog, "chbIsInUse").Checked = false;
                Ui.Field<CheckEdit>(dialog, "chbIsCanIgnore").Checked = true;
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDamjlagaInfo WHERE DamjlagaInfoID=@p0 AND DamjlagaName=@p1 AND NotInUseDate IS NOT NULL AND IsCanIgnore=1", id, name + "x"));
            Assert.True(Ui.WaitFor(() => Equals(name + "x", view.GetRowCellValue(Modules.RowOf(view, "DamjlagaInfoID", id), "DamjlagaName"))));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Workshops_LinkAndUnlinkAndRefuseADuplicate()
        {
            int id = Step(Group(), Db.Unique("step"));
            PMain form = Modules.Open<PMain>("Damjlaga");
            FManage dialog = Edit(form, id);
            GridView linked = Ui.Field<GridView>(dialog, "gvTseh");
            for (int i = 0; i < 2; i++)
            {
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddTseh"));
                FTseh tseh = Ui.WaitForm<FTseh>(f => !f.IsDisposed);
                GridView view = Ui.Field<GridView>(tseh, "gvTseh");
                Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "TsehID", Tseh("oyox")));
                Ui.Click(Ui.Field<SimpleButton>(tseh, "btChoose"));
            }
            Assert.Equal("Та давхардсан цех оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDamjlaga_Tseh WHERE DamjlagaInfoID=@p0 AND TsehID=@p1", id, Tseh("oyox")));
            Assert.Equal(1, Ui.Run(() => linked.RowCount));

            Ui.Run(() => linked.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btRemoveTseh"));
            Assert.Equal("Та хасахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => linked.RowCount == 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tDamjlaga_Tseh WHERE DamjlagaInfoID=@p0", id));
            Ui.Run(() => dialog.Close());
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void FactorGroups_LinkThroughTheFactorGroupModuleUnlinkAndRefuseADuplicate()
        {
            int id = Step(Group(), Db.Unique("step"));
            int factorGroup = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("fg"));
            // The host opens the called module as a picker (its RunModuleDialog).
            List<string> calls = new List<string>();
            TOnSenderCallModule host = (module, args) =>
            {
                calls.Add(module);
                return Modules.Create<ZDCFactorGroup.PMain>(module).ShowDialog(null, args);
            };
            FormPlugin.onSenderCallModule += host;
            try
            {
                PMain form = Modules.Open<PMain>("Damjlaga");
                FManage dialog = Edit(form, id);
                GridView linked = Ui.Field<GridView>(dialog, "gvFactorGroup");
                for (int i = 0; i < 2; i++)
                {
                    Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddFactorGroup"));
                    ZDCFactorGroup.PMain picker = Ui.WaitForm<ZDCFactorGroup.PMain>(f => !f.IsDisposed);
                    ZDCFactorGroupTests.Focus(Ui.Field<TreeList>(picker, "trGroup"), factorGroup);
                    Ui.Click(Ui.Field<SimpleButton>(picker, "btChoose"));
                }
                Assert.Equal("Та давхардсан утга оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
                Assert.Equal(new[] { "ZDCFactorGroup", "ZDCFactorGroup" }, calls.ToArray());
                Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDamjlaga_FG WHERE DamjlagaInfoID=@p0 AND FactorGroupID=@p1", id, factorGroup));
                Assert.Equal(1, Ui.Run(() => linked.RowCount));

                Ui.Run(() => linked.FocusedRowHandle = 0);
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDeleteFactorGroup"));
                Assert.Equal("Та хасахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
                Assert.True(Ui.WaitFor(() => linked.RowCount == 0));
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tDamjlaga_FG WHERE DamjlagaInfoID=@p0", id));
                Ui.Run(() => dialog.Close());
                Ui.Run(() => form.Close());
            }
            finally
            {
                FormPlugin.onSenderCallModule -= host;
            }
        }

        [Fact]
        public void Delete_RemovesTheStepAndRefusesAStepInUse()
        {
            int group = Group();
            int free = Step(group, Db.Unique("free"));
            int used = Step(group, Db.Unique("used"));
            Modules.Insert("INSERT INTO tDamjlaga_Tseh (TsehID, DamjlagaInfoID) VALUES (@p0, @p1)", Tseh("oyox"), free);
            int branch = Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p1)", Db.Unique("br"), Db.Unique("c"));
            int position = Modules.Insert("INSERT INTO tLaborPosition (PositionName) VALUES (@p0)", Db.Unique("pos"));
            int labor = Modules.Insert("INSERT INTO tLabor (FirstName, LastName, LaborCode, BranchID, LaborPositionID) VALUES (@p0, @p1, @p2, @p3, @p4)", "A", "B", Db.Unique("L"), branch, position);
            Modules.Insert("INSERT INTO tLaborDamjlaga (LaborID, DamjlagaInfoID) VALUES (@p0, @p1)", labor, used);
            PMain form = Modules.Open<PMain>("Damjlaga");
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaInfo");

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "DamjlagaInfoID", used));
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.Equal("Таны устгах гэж буй дамжлага системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDamjlagaInfo WHERE DamjlagaInfoID=@p0", used));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "DamjlagaInfoID", free));
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "DamjlagaInfoID", free) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tDamjlagaInfo WHERE DamjlagaInfoID=@p0", free));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Picker_ReturnsTheChosenStep()
        {
            int group = Group();
            int current = Step(group, Db.Unique("cur"));
            int other = Step(group, Db.Unique("oth"));
            PMain form = Modules.Create<PMain>("Damjlaga");
            ModuleResult[] result = Modules.Pick(form, current);
            GridView view = Ui.Field<GridView>(form, "gvDamjlagaInfo");
            Assert.Equal(Modules.RowOf(view, "DamjlagaInfoID", current), Ui.Run(() => view.FocusedRowHandle));
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "DamjlagaInfoID", other));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, other, 0 }, result[0].resultList);
        }
    }
}
