using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PluginInterface;
using Xunit;
using ZDCFactorGroup;

namespace BeldeFen.Tests
{
    public class ZDCFactorGroupTests
    {
        internal static TreeListNode Node(TreeList tree, int id)
        {
            return Ui.Run(() =>
            {
                Stack<TreeListNode> open = new Stack<TreeListNode>(tree.Nodes);
                while (open.Count > 0)
                {
                    TreeListNode node = open.Pop();
                    if ((int)node.GetValue("FactorGroupID") == id)
                    {
                        return node;
                    }
                    foreach (TreeListNode child in node.Nodes)
                    {
                        open.Push(child);
                    }
                }
                return null;
            });
        }

        internal static void Focus(TreeList tree, int id)
        {
            TreeListNode node = Node(tree, id);
            Ui.Run(() => tree.FocusedNode = node);
        }

        [Fact]
        public void Tree_NestsGroupsUnderTheirHeadGroup()
        {
            int head = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("head"));
            int child = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (@p0, @p1)", head, Db.Unique("child"));
            PMain form = Modules.Open<PMain>("ZDCFactorGroup");
            TreeList tree = Ui.Field<TreeList>(form, "trGroup");
            Assert.Null(Ui.Run(() => Node(tree, head).ParentNode));
            Assert.Equal(head, Ui.Run(() => (int)Node(tree, child).ParentNode.GetValue("FactorGroupID")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void AddAndEdit_SaveTheGroupAndItsHeadAndRefuseEmptyAndDuplicateNames()
        {
            string head = Db.Unique("head");
            string name = Db.Unique("group");
            int headId = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", head);
            PMain form = Modules.Open<PMain>("ZDCFactorGroup");
            TreeList tree = Ui.Field<TreeList>(form, "trGroup");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManageFactorGroup dialog = Ui.WaitForm<FManageFactorGroup>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.StartsWith("Бүлгийн нэрийг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbGroupDesc").Text = name;
                Ui.Field<LookUpEdit>(dialog, "lueHead").EditValue = headId;
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            int id = (int)Db.Scalar("SELECT FactorGroupID FROM tZDCFactorGroup WHERE GroupDesc=@p0 AND HeadID=@p1", name, headId);
            Assert.NotNull(Node(tree, id));

            Focus(tree, id);
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            dialog = Ui.WaitForm<FManageFactorGroup>();
            Assert.Equal(name, Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbGroupDesc").Text));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbGroupDesc").Text = head);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та давхардсан бүлгийн нэр оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbGroupDesc").Text = name + "x";
                Ui.Field<LookUpEdit>(dialog, "lueHead").EditValue = -1;
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(System.DBNull.Value, Db.Scalar("SELECT HeadID FROM tZDCFactorGroup WHERE GroupDesc=@p0", name + "x"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Delete_RemovesAGroupAndShowsTheErrorForAGroupWithSubGroups()
        {
            int head = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("head"));
            int child = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (@p0, @p1)", head, Db.Unique("child"));
            PMain form = Modules.Open<PMain>("ZDCFactorGroup");
            TreeList tree = Ui.Field<TreeList>(form, "trGroup");

            Focus(tree, head);
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.Contains("tzdcfactorgroup", Ui.AnswerMessageBox(DialogResult.OK).ToLower());
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZDCFactorGroup WHERE FactorGroupID=@p0", head));

            Focus(tree, child);
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.True(Ui.WaitFor(() => Node(tree, child) == null));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tZDCFactorGroup WHERE FactorGroupID=@p0", child));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Picker_ReturnsTheChosenGroupAndCancelsOnTheSameGroup()
        {
            int current = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("current"));
            int other = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("other"));

            PMain form = Modules.Create<PMain>("ZDCFactorGroup");
            ModuleResult[] result = Modules.Pick(form, current);
            TreeList tree = Ui.Field<TreeList>(form, "trGroup");
            Focus(tree, other);
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, other, 0 }, result[0].resultList);

            form = Modules.Create<PMain>("ZDCFactorGroup");
            result = Modules.Pick(form, current);
            Focus(Ui.Field<TreeList>(form, "trGroup"), current);
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(0, result[0].resultList[0]);
        }
    }
}
