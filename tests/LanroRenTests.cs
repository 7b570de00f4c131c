using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using LanroRen;
using Xunit;

namespace BeldeFen.Tests
{
    public class LanroRenTests
    {
        private static int Staff()
        {
            return (int)Db.Scalar("INSERT INTO staff_list (id) SELECT ISNULL(MAX(id), 0) + 1 FROM staff_list; SELECT MAX(id) FROM staff_list");
        }

        private static DialogResult[] Show(Form dialog)
        {
            DialogResult[] result = { DialogResult.None };
            Ui.Post(() => result[0] = dialog.ShowDialog());
            Ui.WaitFor(() => dialog.Visible);
            return result;
        }

        [Fact]
        public void Start_StopsAtTheHiddenQueriesOfLoad()
        {
            PMain form = Modules.Create<PMain>("LanroRen");
            Ui.Post(() => form.Show());
            // The three lookups and the budget: each query is the hidden string's id.
            Assert.Contains("'1547663606'", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Contains("'1547665268'", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Contains("'1547665177'", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Contains("'1547665124'", Ui.AnswerMessageBox(DialogResult.OK));
            // The budget's row 0 is missing, so Load ends there and no grid is filled.
            Exception e = Assert.Throws<InvalidOperationException>(() => Ui.WaitFor(() => false, 3000));
            Assert.IsType<NullReferenceException>(e.InnerException);
            Assert.True(Ui.Run(() => form.isLoading));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void FUser_PicksAStaffMemberShownWithTheDepartment()
        {
            int id = Staff();
            string dept = Db.Unique("dept");
            int deptId = (int)Db.Scalar("INSERT INTO DEPT_INFO (DEPT_ID, DEPT_NAME) SELECT ISNULL(MAX(DEPT_ID), 0) + 1, @p0 FROM DEPT_INFO; SELECT MAX(DEPT_ID) FROM DEPT_INFO", dept);
            Db.Scalar("INSERT INTO STAFF_INOF (STAFF_ID, STAFF_DEPT_ID) VALUES (@p0, @p1)", id, deptId);
            FUser dialog = Modules.Create<FUser>("LanroRen");
            DialogResult[] result = Show(dialog);
            GridView view = Ui.Field<GridView>(dialog, "gvUser");
            int row = Modules.RowOf(view, "DEPT_NAME", dept);
            Assert.Equal(id, Ui.Run(() => view.GetRowCellValue(row, "id")));
            Ui.Run(() => view.FocusedRowHandle = row);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] == DialogResult.OK));
            Assert.Equal(id, dialog.iUserID);
        }

        [Fact]
        public void FUserBranch_SavesTheLinkAndRefusesAnEmptyChoiceAndADuplicate()
        {
            int user = Staff();
            int taken = Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p0)", Db.Unique("b"));
            int branch = Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p0)", Db.Unique("b"));
            Db.Scalar("INSERT INTO tUserBranch (UserID, BranchID) VALUES (@p0, @p1)", user, taken);
            FUserBranch dialog = Modules.Create<FUserBranch>("LanroRen");
            DialogResult[] result = Show(dialog);
            SimpleButton save = Ui.Field<SimpleButton>(dialog, "btSave");

            Ui.Click(save);
            Assert.Equal("Выберите пользователя и филиал", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lkUser").EditValue = user);
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lkBranch").EditValue = taken);
            Ui.Click(save);
            Assert.Equal("Список содержит указанный объект", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lkBranch").EditValue = branch);
            Ui.Click(save);
            Assert.True(Ui.WaitFor(() => result[0] == DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tUserBranch WHERE UserID=@p0 AND BranchID=@p1", user, branch));
        }

        [Fact]
        public void FUserTseh_SavesTheStaffMembersWorkshop()
        {
            int user = Staff();
            int tseh = (int)Db.Scalar("SELECT TsehID FROM tTseh WHERE code='oyox'");
            FUserTseh dialog = Modules.Create<FUserTseh>("LanroRen");
            DialogResult[] result = Show(dialog);
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lkUser").EditValue = user);
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lkTseh").EditValue = tseh);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btSave"));
            Assert.True(Ui.WaitFor(() => result[0] == DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tUserTseh WHERE UserID=@p0 AND TsehID=@p1", user, tseh));
        }
    }
}
