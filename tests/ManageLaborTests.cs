using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ManageLabor;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    public class ManageLaborTests
    {
        private static int Branch()
        {
            return Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p1)", Db.Unique("br"), Db.Unique("c"));
        }

        private static int Position()
        {
            return Modules.Insert("INSERT INTO tLaborPosition (PositionName) VALUES (@p0)", Db.Unique("pos"));
        }

        private static int Level()
        {
            return Modules.Insert("INSERT INTO tLaborLevel (LevelName) VALUES (@p0)", Db.Unique("lvl"));
        }

        private static int Step()
        {
            return Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (@p0)", Db.Unique("step"));
        }

        private static int Worker(string code, int branch, int position, object level)
        {
            return Modules.Insert("INSERT INTO tLabor (FirstName, LastName, LaborCode, BranchID, LaborPositionID, LaborLevelID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                "Bat", "Dorj", code, branch, position, level);
        }

        private static void Fill(FManageLabor dialog, string code, int branch, int position)
        {
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbFirstName").Text = "Сараа";
                Ui.Field<TextEdit>(dialog, "tbLastName").Text = "Болд";
                Ui.Field<ComboBoxEdit>(dialog, "cbLaborCode").Text = code;
                Ui.Field<LookUpEdit>(dialog, "lueBranch").EditValue = branch;
                Ui.Field<LookUpEdit>(dialog, "luePosition").EditValue = position;
            });
        }

        [Fact]
        public void List_ShowsEachWorkerWithHisBranchPositionAndLevel()
        {
            int branch = Branch(), position = Position(), level = Level();
            string code = Db.Unique("w");
            Worker(code, branch, position, level);
            PMain form = Modules.Open<PMain>("ManageLabor");
            GridView view = Ui.Field<GridView>(form, "gvLabor");
            int row = Modules.RowOf(view, "LaborCode", code);
            Assert.Equal(Db.Scalar("SELECT BranchName FROM tHostBranch WHERE BranchID=@p0", branch), Ui.Run(() => view.GetRowCellValue(row, "BranchName")));
            Assert.Equal(Db.Scalar("SELECT PositionName FROM tLaborPosition WHERE LaborPositionID=@p0", position), Ui.Run(() => view.GetRowCellValue(row, "PositionName")));
            Assert.Equal(Db.Scalar("SELECT LevelName FROM tLaborLevel WHERE LaborLevelID=@p0", level), Ui.Run(() => view.GetRowCellValue(row, "LevelName")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Add_SavesTheWorkerWithHisStagesAndRefusesEmptyFieldsStagesAndADuplicateCode()
        {
            int branch = Branch(), position = Position(), step1 = Step(), step2 = Step();
            string taken = Db.Unique("w");
            Worker(taken, branch, position, null);
            string code = Db.Unique("w");
            PMain form = Modules.Open<PMain>("ManageLabor");
            GridView list = Ui.Field<GridView>(form, "gvLabor");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManageLabor dialog = Ui.WaitForm<FManageLabor>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.StartsWith("Ажилтны нэрийг оруулаагүй байна!\nАжилтны эцэг/эхийн нэрийг оруулаагүй байна!\nКодыг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Fill(dialog, taken, branch, position);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та давхардсан ажилтны код оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));

            Ui.Run(() => Ui.Field<ComboBoxEdit>(dialog, "cbLaborCode").Text = code);
            GridControl stages = Ui.Field<GridControl>(dialog, "gcLaborDamjlaga");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddDamjlaga"));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddDamjlaga"));
            Assert.True(Ui.WaitFor(() => Ui.Field<GridView>(dialog, "gvLaborDamjlaga").RowCount == 2));
            Modules.EditCell(stages, 0, "DamjlagaInfoID", step1);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Зарим мөрийн дамжлагыг сонгоогүй байна!\n", Ui.AnswerMessageBox(DialogResult.OK));
            Modules.EditCell(stages, 1, "DamjlagaInfoID", step1);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Зарим дамжлага нэгээс олон удаа сонгогдсон байна!\n", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tLabor WHERE LaborCode=@p0", code));
            Modules.EditCell(stages, 1, "DamjlagaInfoID", step2);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(list, "LaborCode", code) >= 0));
            int id = (int)Db.Scalar("SELECT LaborID FROM tLabor WHERE LaborCode=@p0 AND BranchID=@p1 AND LaborPositionID=@p2 AND LaborLevelID IS NULL", code, branch, position);
            Assert.Equal(2, Db.Scalar("SELECT COUNT(*) FROM tLaborDamjlaga WHERE LaborID=@p0 AND DamjlagaInfoID IN (@p1, @p2)", id, step1, step2));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Edit_ChangesTheWorkerAndHisStagesClearsTheLevelAndKeepsThePositionWithoutThePositionModule()
        {
            int branch = Branch(), position = Position(), level = Level(), step1 = Step(), step2 = Step();
            string code = Db.Unique("w");
            int id = Worker(code, branch, position, level);
            Db.Scalar("INSERT INTO tLaborDamjlaga (LaborID, DamjlagaInfoID) VALUES (@p0, @p1)", id, step1);
            PMain form = Modules.Open<PMain>("ManageLabor");
            GridView list = Ui.Field<GridView>(form, "gvLabor");

            Ui.Run(() => list.FocusedRowHandle = Modules.RowOf(list, "LaborCode", code));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            FManageLabor dialog = Ui.WaitForm<FManageLabor>();
            Assert.Equal(level, Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueLaborLevel").EditValue));
            GridView stages = Ui.Field<GridView>(dialog, "gvLaborDamjlaga");
            Assert.Equal(step1, Ui.Run(() => stages.GetRowCellValue(0, "DamjlagaInfoID")));
            // "Labor Position" is not in this code: the host's empty answer leaves the position.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btChoosePosition"));
            Assert.Equal(position, Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "luePosition").EditValue));

            Ui.Click(Ui.Field<SimpleButton>(dialog, "btEmptyLaborLevel"));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddDamjlaga"));
            Assert.True(Ui.WaitFor(() => stages.RowCount == 2));
            Modules.EditCell(Ui.Field<GridControl>(dialog, "gcLaborDamjlaga"), 1, "DamjlagaInfoID", step2);
            Ui.Run(() => stages.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "tbRemoveDamjlaga"));
            Assert.True(Ui.WaitFor(() => stages.RowCount == 1));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbFirstName").Text = "Дулмаа");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT LaborLevelID FROM tLabor WHERE LaborID=@p0 AND FirstName=@p1", id, "Дулмаа"));
            Assert.Equal(step2, Db.Scalar("SELECT DamjlagaInfoID FROM tLaborDamjlaga WHERE LaborID=@p0", id));
            Assert.Equal("Дулмаа", Ui.Run(() => list.GetRowCellValue(Modules.RowOf(list, "LaborCode", code), "FirstName")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void FinanceLink_ListsTheActiveWorkerPartnersAndSavesTheChosenOne()
        {
            string name = Db.Unique("p");
            int partner = Modules.Insert("INSERT INTO ORIONFinance.dbo.Acc_Partner (code, name, last_name, type_id) SELECT @p0, @p1, @p2, id FROM ORIONFinance.dbo.Acc_Partner_Type WHERE code='Worker'", "P1", name, " Сүх ");
            int gone = Modules.Insert("INSERT INTO ORIONFinance.dbo.Acc_Partner (code, name, type_id, deleteddate) SELECT @p0, @p1, id, GETDATE() FROM ORIONFinance.dbo.Acc_Partner_Type WHERE code='Worker'", "P2", Db.Unique("gone"));
            int customer = Modules.Insert("INSERT INTO ORIONFinance.dbo.Acc_Partner (code, name, type_id) SELECT @p0, @p1, id FROM ORIONFinance.dbo.Acc_Partner_Type WHERE code='Customer'", "P3", Db.Unique("cust"));
            int branch = Branch(), position = Position();
            string code = Db.Unique("w");
            FormPlugin.DefaultSettings.IsConnectedOF = true;
            FormPlugin.DefaultSettings.OF_DBName = "ORIONFinance";
            try
            {
                FManageLabor dialog = Modules.Create<FManageLabor>("ManageLabor");
                Ui.Post(() => dialog.ShowDialog());
                dialog = Ui.WaitForm<FManageLabor>();
                LookUpEdit partners = Ui.Field<LookUpEdit>(dialog, "luePartnerOF");
                DataTable rows = Ui.Run(() => (DataTable)partners.Properties.DataSource);
                Assert.Equal(name + ".С", rows.Select("id=" + partner).Single()["fullname"]);
                Assert.Empty(rows.Select("id in (" + gone + ", " + customer + ")"));

                Fill(dialog, code, branch, position);
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                Assert.Equal("ORION Finance дээр харгалзах харилцагчийг заавал сонгоно уу!\n", Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Run(() => partners.EditValue = partner);
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                Assert.True(Ui.WaitFor(() => !dialog.Visible));
                Assert.Equal(partner, Db.Scalar("SELECT partner_id_of FROM tLabor WHERE LaborCode=@p0", code));
            }
            finally
            {
                FormPlugin.DefaultSettings.IsConnectedOF = false;
                FormPlugin.DefaultSettings.OF_DBName = string.Empty;
            }
        }
    }
}
