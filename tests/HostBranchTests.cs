using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using HostBranch;
using Xunit;

namespace BeldeFen.Tests
{
    public class HostBranchTests
    {
        private static int Branch(object parent, string name)
        {
            return Modules.Insert("INSERT INTO tHostBranch (ParentID, BranchName, BranchCode, [Desc]) VALUES (@p0, @p1, @p2, @p3)", parent, name, Db.Unique("c"), "");
        }

        private static TreeListNode Node(TreeList tree, int id)
        {
            return Ui.Run(() => tree.FindNodeByFieldValue("BranchID", id));
        }

        private static void Focus(TreeList tree, int id)
        {
            TreeListNode node = Node(tree, id);
            Ui.Run(() => tree.FocusedNode = node);
        }

        [Fact]
        public void Tree_NestsTheBranchesAndShowsTheHeadBranchName()
        {
            string head = Db.Unique("head");
            int parent = Branch(null, head);
            int child = Branch(parent, Db.Unique("child"));
            Db.Scalar("DELETE FROM tHeadBranch; INSERT INTO tHeadBranch (BranchID) VALUES (@p0)", parent);
            PMain form = Modules.Open<PMain>("HostBranch");
            TreeList tree = Ui.Field<TreeList>(form, "trvBranch");
            Assert.Equal(parent, Ui.Run(() => (int)Node(tree, child).ParentNode.GetValue("BranchID")));
            Assert.Equal(head, Ui.Run(() => Ui.Field<LabelControl>(form, "lbHeadBranch").Text));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Edit_SavesTheCellAndShowsTheMessageForADuplicateCode()
        {
            int id = Branch(null, Db.Unique("edit"));
            string taken = Db.Unique("taken");
            Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p1)", taken, taken);
            PMain form = Modules.Open<PMain>("HostBranch");
            TreeList tree = Ui.Field<TreeList>(form, "trvBranch");

            Focus(tree, id);
            Ui.Run(() =>
            {
                tree.FocusedColumn = tree.Columns["BranchCode"];
                tree.ShowEditor();
                tree.ActiveEditor.Text = taken;
            });
            Ui.Post(() => tree.CloseEditor());
            Assert.Equal("Та давхардсан Код оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));

            string name = Db.Unique("renamed");
            Focus(tree, id);
            Ui.Run(() =>
            {
                tree.FocusedColumn = tree.Columns["BranchName"];
                tree.ShowEditor();
                tree.ActiveEditor.Text = name;
                tree.CloseEditor();
            });
            Assert.Equal(name, Db.Scalar("SELECT BranchName FROM tHostBranch WHERE BranchID=@p0", id));
            Assert.NotEqual(taken, Db.Scalar("SELECT BranchCode FROM tHostBranch WHERE BranchID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Add_SavesTheBranchUnderTheChosenParentAndRefusesEmptyFieldsAndADuplicateCode()
        {
            string parentName = Db.Unique("parent");
            int parent = Branch(null, parentName);
            string taken = Db.Unique("taken");
            Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p1)", taken, taken);
            string name = Db.Unique("new");
            PMain form = Modules.Open<PMain>("HostBranch");
            TreeList tree = Ui.Field<TreeList>(form, "trvBranch");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FNewRow dialog = Ui.WaitForm<FNewRow>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.StartsWith("Салбар нэгжийн нэрийг оруулаагүй байна!\nКодыг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbBranchName").Text = name;
                Ui.Field<TextEdit>(dialog, "tbBranchCode").Text = taken;
                dialog.cbParent.SelectedIndex = dialog.BranchIDList.IndexOf(parent) + 1;
            });
            Assert.EndsWith(parentName, Ui.Run(() => dialog.cbParent.Text));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та давхардсан Код оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbBranchCode").Text = name);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            int id = (int)Db.Scalar("SELECT BranchID FROM tHostBranch WHERE BranchName=@p0 AND ParentID=@p1", name, parent);
            Assert.Equal(parent, Ui.Run(() => (int)Node(tree, id).ParentNode.GetValue("BranchID")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Delete_RemovesTheBranch()
        {
            int id = Branch(null, Db.Unique("gone"));
            PMain form = Modules.Open<PMain>("HostBranch");
            TreeList tree = Ui.Field<TreeList>(form, "trvBranch");
            Focus(tree, id);
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Assert.EndsWith("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Node(tree, id) == null));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tHostBranch WHERE BranchID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void ChangeParent_SavesTheNewParentFromAListWithoutTheBranchAndItsDescendants()
        {
            int oldParent = Branch(null, Db.Unique("old"));
            int newParent = Branch(null, Db.Unique("newp"));
            int id = Branch(oldParent, Db.Unique("moved"));
            int child = Branch(id, Db.Unique("child"));
            int grandchild = Branch(child, Db.Unique("grand"));
            PMain form = Modules.Open<PMain>("HostBranch");
            TreeList tree = Ui.Field<TreeList>(form, "trvBranch");

            Focus(tree, id);
            Ui.Click(Ui.Field<SimpleButton>(form, "btChangeParent"));
            FChangeParent dialog = Ui.WaitForm<FChangeParent>();
            Assert.Empty(Ui.Run(() => dialog.BranchIDList.Intersect(new[] { id, child, grandchild }).ToList()));
            Assert.Equal(oldParent, Ui.Run(() => dialog.BranchIDList[dialog.lbBranch.SelectedIndex - 1]));
            Assert.Equal(Ui.Run(() => dialog.BranchIDList.Count + 1), Ui.Run(() => dialog.lbBranch.Items.Count));
            Ui.Run(() => dialog.lbBranch.SelectedIndex = dialog.BranchIDList.IndexOf(newParent) + 1);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(newParent, Db.Scalar("SELECT ParentID FROM tHostBranch WHERE BranchID=@p0", id));
            Assert.Equal(newParent, Ui.Run(() => (int)Node(tree, id).ParentNode.GetValue("BranchID")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void HeadBranch_SetsTheHeadBranchAndClearsIt()
        {
            string name = Db.Unique("head");
            int id = Branch(null, name);
            Db.Scalar("DELETE FROM tHeadBranch");
            PMain form = Modules.Open<PMain>("HostBranch");
            LabelControl label = Ui.Field<LabelControl>(form, "lbHeadBranch");

            Ui.Click(Ui.Field<SimpleButton>(form, "btHeadBranch"));
            FChangeHead dialog = Ui.WaitForm<FChangeHead>();
            Assert.Equal(0, Ui.Run(() => dialog.cbParent.SelectedIndex));
            Ui.Run(() => dialog.cbParent.SelectedIndex = dialog.BranchIDList.IndexOf(id) + 1);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(name, Ui.Run(() => label.Text));
            Assert.Equal(id, Db.Scalar("SELECT BranchID FROM tHeadBranch"));

            Ui.Click(Ui.Field<SimpleButton>(form, "btHeadBranch"));
            dialog = Ui.WaitForm<FChangeHead>(f => !f.IsDisposed);
            Assert.Equal(Ui.Run(() => dialog.BranchIDList.IndexOf(id) + 1), Ui.Run(() => dialog.cbParent.SelectedIndex));
            Ui.Run(() => dialog.cbParent.SelectedIndex = 0);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal("< Удирдах салбар сонгогдоогүй байна! >", Ui.Run(() => label.Text));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tHeadBranch"));
            Ui.Run(() => form.Close());
        }
    }
}
