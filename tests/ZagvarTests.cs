using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using Zagvar;

namespace BeldeFen.Tests
{
    public class ZagvarTests
    {
        // A model with a group, a gauge, a level, a machine group and a designer.
        private static int Model(string code, string name)
        {
            int group = Modules.Insert("INSERT INTO tZagvarGroup (GroupName) VALUES (@p0)", Db.Unique("zgrp"));
            int gage = Modules.Insert("INSERT INTO tGage (name) VALUES (@p0)", Db.Unique("gg"));
            int level = Modules.Insert("INSERT INTO tZagvarLevel (LevelName) VALUES (@p0)", Db.Unique("lvl"));
            int smg = Modules.Insert("INSERT INTO tFenlenixMachineGroup (GroupName) VALUES (@p0)", Db.Unique("smg"));
            int position = Modules.Insert("INSERT INTO tLaborPosition (PositionName) VALUES (@p0)", Db.Unique("pos"));
            Db.Scalar("INSERT INTO tDesignerPosition (LaborPositionID) VALUES (@p0)", position);
            int branch = Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p1)", Db.Unique("br"), Db.Unique("c"));
            int labor = Modules.Insert("INSERT INTO tLabor (FirstName, LastName, LaborCode, BranchID, LaborPositionID) VALUES (@p0, @p1, @p2, @p3, @p4)",
                "Saraa", "Bold", Db.Unique("lc"), branch, position);
            return Modules.Insert("INSERT INTO tZagvar (ZagvarCode, ZagvarName, SuljmelType, LaborID, IsHyber, gg_id, UtasNo, InDate, ZagvarLevelID, "
                + "IsInStoll, ZagvarGroupID, DetailCountIxBie, [Desc], SMGID, minute_body, minute_other, Programmer, has_OT) "
                + "VALUES (@p0, @p1, @p2, @p3, 1, @p4, @p5, GETDATE(), @p6, 0, @p7, 4, @p8, @p9, 12.5, 3.5, @p10, 0)",
                code, name, "plain", labor, gage, "2/28", level, group, "desc", smg, "Oyun");
        }

        private static PMain OpenOn(int zagvarId, out GridView view)
        {
            PMain form = Modules.Open<PMain>("Zagvar");
            GridView v = view = Ui.Field<GridView>(form, "gvZagvar");
            Ui.Run(() => v.FocusedRowHandle = Modules.RowOf(v, "ZagvarID", zagvarId));
            return form;
        }

        private static string Save(FEditRow dialog)
        {
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            return Ui.AnswerMessageBox(DialogResult.OK).TrimEnd('\n');
        }

        [Fact]
        public void List_ShowsTheModelWithItsGroupGaugeLevelAndDesigner()
        {
            string code = Db.Unique("Z");
            int id = Model(code, "sweater");
            PMain form = OpenOn(id, out GridView view);
            int row = Modules.RowOf(view, "ZagvarID", id);
            Assert.Equal(code, Ui.Run(() => view.GetRowCellValue(row, "ZagvarCode")));
            Assert.Equal("B.Saraa", Ui.Run(() => view.GetRowCellValue(row, "LaborName")));
            Assert.StartsWith("zgrp", (string)Ui.Run(() => view.GetRowCellValue(row, "GroupName")));
            Assert.StartsWith("gg", (string)Ui.Run(() => view.GetRowCellValue(row, "GageName")));
            Assert.StartsWith("lvl", (string)Ui.Run(() => view.GetRowCellValue(row, "LevelName")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Edit_SavesTheBasicDataAndRefusesWrongFields()
        {
            int id = Model(Db.Unique("Z"), "sweater");
            int smg = (int)Db.Scalar("SELECT SMGID FROM tZagvar WHERE ZagvarID=@p0", id);
            PMain form = OpenOn(id, out GridView view);
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            FEditRow dialog = Ui.WaitForm<FEditRow>();
            Assert.Equal("sweater", Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbZagvarName").Text));

            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbDetailCountIxBie").Text = "2.5");
            Assert.Equal("Их биеийн деталийн тоог буруу оруулсан байна!", Save(dialog));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbDetailCountIxBie").Text = "");
            Assert.Equal("Ядаж нэг төрлийн деталийн тоог оруулах ёстой!", Save(dialog));
            Ui.Run(() => { Ui.Field<TextEdit>(dialog, "tbDetailCountIxBie").Text = "6"; Ui.Field<TextEdit>(dialog, "tbZagvarName").Text = ""; });
            Assert.Equal("Загварын нэрийг оруулаагүй байна!", Save(dialog));

            // The group modules are not in this code: the host's empty answer leaves both groups as they were.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btChooseSMG"));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btChooseZagvarGroup"));
            Assert.True(Ui.WaitFor(() => Ui.Run(() => smg.Equals(Ui.Field<LookUpEdit>(dialog, "lueSMG").EditValue))));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btEmptySMG"));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbZagvarName").Text = "cardigan");
            Assert.Equal("Сүлжих машины төрлийг сонгоогүй байна!", Save(dialog));

            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueSMG").EditValue = smg);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "ZagvarName", "cardigan") >= 0));
            Assert.Equal(6, Db.Scalar("SELECT DetailCountIxBie FROM tZagvar WHERE ZagvarID=@p0", id));
            Assert.Equal(smg, Db.Scalar("SELECT SMGID FROM tZagvar WHERE ZagvarID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Edit_WarnsBeforeClosingWithUnsavedEdits()
        {
            int id = Model(Db.Unique("Z"), "sweater");
            PMain form = OpenOn(id, out GridView view);
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            FEditRow dialog = Ui.WaitForm<FEditRow>();
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbZagvarName").Text = "unsaved");
            // "No" keeps the dialog open, so cancelling again asks again; "Yes" closes it, and nothing is saved.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.Equal("Та энэ цонхыг хадгалахгүйгээр хаах гэж байна! Цонхыг хаах уу?", Ui.AnswerMessageBox(DialogResult.No));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.Equal("Та энэ цонхыг хадгалахгүйгээр хаах гэж байна! Цонхыг хаах уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Ui.Run(() => dialog.IsDisposed)));
            Assert.Equal("sweater", Db.Scalar("SELECT ZagvarName FROM tZagvar WHERE ZagvarID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Edit_OfASubmittedModel_SavesNothing()
        {
            int id = Model(Db.Unique("Z"), "sweater");
            Db.Scalar("UPDATE tZagvar SET IsSubmitted=1 WHERE ZagvarID=@p0", id);
            PMain form = OpenOn(id, out GridView view);
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            FEditRow dialog = Ui.WaitForm<FEditRow>();
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbZagvarName").Text = "approved");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.True(Ui.WaitFor(() => Ui.Run(() => dialog.IsDisposed)));
            Assert.Equal("sweater", Db.Scalar("SELECT ZagvarName FROM tZagvar WHERE ZagvarID=@p0", id));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void New_SavesTheModelAndRefusesADuplicateCode()
        {
            string taken = Db.Unique("Z");
            int other = Model(taken, "sweater");
            int gage = (int)Db.Scalar("SELECT gg_id FROM tZagvar WHERE ZagvarID=@p0", other);
            int group = (int)Db.Scalar("SELECT ZagvarGroupID FROM tZagvar WHERE ZagvarID=@p0", other);
            int smg = (int)Db.Scalar("SELECT SMGID FROM tZagvar WHERE ZagvarID=@p0", other);
            int count = (int)Db.Scalar("SELECT COUNT(*) FROM tZagvar");
            PMain form = OpenOn(other, out GridView view);

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FEditRow dialog = Ui.WaitForm<FEditRow>();
            Assert.StartsWith("Загварын кодыг оруулаагүй байна!", Save(dialog));
            Ui.Run(() =>
            {
                Ui.Field<ComboBoxEdit>(dialog, "tbZagvarCode").Text = taken;
                Ui.Field<TextEdit>(dialog, "tbZagvarName").Text = "vest";
                Ui.Field<ComboBoxEdit>(dialog, "tbSuljmelType").Text = "rib";
                Ui.Field<ComboBoxEdit>(dialog, "tbUtasNo").Text = "2/48";
                Ui.Field<LookUpEdit>(dialog, "lueGage").EditValue = gage;
                Ui.Field<LookUpEdit>(dialog, "lueZagvarGroup").EditValue = group;
                Ui.Field<LookUpEdit>(dialog, "lueSMG").EditValue = smg;
                Ui.Field<TextEdit>(dialog, "tbDetailCountZax").Text = "2";
            });
            // The unique code: the database's message, and the dialog stays open.
            Assert.Contains("duplicate", Save(dialog), System.StringComparison.OrdinalIgnoreCase);
            string code = Db.Unique("Z");
            Ui.Run(() => Ui.Field<ComboBoxEdit>(dialog, "tbZagvarCode").Text = code);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "ZagvarCode", code) >= 0));
            Assert.Equal("vest", Db.Scalar("SELECT ZagvarName FROM tZagvar WHERE ZagvarCode=@p0 AND gg_id=@p1 AND SMGID=@p2", code, gage, smg));

            // Left without saving, the new row goes again.
            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            dialog = Ui.WaitForm<FEditRow>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.True(Ui.WaitFor(() => !Ui.Run(() => dialog.Visible)));
            Assert.True(Ui.WaitFor(() => count + 1 == (int)Db.Scalar("SELECT COUNT(*) FROM tZagvar")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Copy_MakesTheNewModelWithAllItsPartsAndRefusesWrongChoices()
        {
            string code = Db.Unique("Z");
            int src = Model(code, "sweater");
            int step = Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (@p0)", Db.Unique("step"));
            int group = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("fg"));
            int factor = Modules.Insert("INSERT INTO tZDCostFactor (code, FactorDesc, IsUnitCost, UnitName, ParamForEhZagvar, FactorGroupID) VALUES (@p0, @p1, 0, @p2, 1, @p3)",
                Db.Unique("F"), "factor", "ш", group);
            int stage = Modules.Insert("INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], [Desc]) VALUES (@p0, @p1, 8, @p2)", src, step, "knit");
            Db.Scalar("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount) VALUES (@p0, @p1, 2.5)", stage, factor);
            Db.Scalar("INSERT INTO tDirectCost (ZagvarDamjlagaID, ClothesSizeID, color_group_id, Cost, work_minute) VALUES (@p0, 1, 1, 300, 7.5)", stage);
            int var = Modules.Insert("INSERT INTO tZagvarVar (ZagvarID, VarName) VALUES (@p0, @p1)", src, "red");
            int color = Modules.Insert("INSERT INTO tUtasColor (ColorCode, ColorName) VALUES (@p0, @p1)", Db.Unique("c"), "red");
            int zc = Modules.Insert("INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, ColorNumber, percent_prog) VALUES (@p0, @p1, 1, 100)", var, color);
            Db.Scalar("INSERT INTO tZagvarColorWeight (ZagvarColorID, ClothesSizeID, [weight]) VALUES (@p0, 1, 0.45)", zc);
            int unit = Modules.Insert("INSERT INTO tUnitInfo (UnitName) VALUES (@p0)", Db.Unique("u"));
            int ot = Modules.Insert("INSERT INTO tOtherThing (OtherThingName, OtherThingCode, UnitInfoID, is_active) VALUES (@p0, @p1, @p2, 1)", "button", Db.Unique("ot"), unit);
            Db.Scalar("INSERT INTO tZagvarOtherThing (ZagvarID, OtherThingID, Quantity) VALUES (@p0, @p1, 6)", src, ot);
            PMain form = OpenOn(src, out GridView view);

            Ui.Click(Ui.Field<SimpleButton>(form, "btCopy"));
            FZagvarCodeForCopy dialog = Ui.WaitForm<FZagvarCodeForCopy>();
            SimpleButton done = Ui.Field<SimpleButton>(dialog, "btDone");
            Ui.Click(done);
            Assert.Equal("Шинэ загварын кодоо оруулна уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbNewZagvarCode").Text = "new");
            Ui.Click(done);
            Assert.Equal("Хуулах загвараа сонгоно уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueZagvarToCopy").Text = Db.Unique("none"));
            Ui.Click(done);
            Assert.Equal("Хуулах загвар талбарт бичигдсэн код бүхий загвар бүртгэлгүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            // Picking the source puts its code in the new code: an existing code.
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueZagvarToCopy").EditValue = src);
            Ui.Click(done);
            Assert.Equal("Ийм кодтой загвар бүртгэгдсэн байна!", Ui.AnswerMessageBox(DialogResult.OK));

            string copy = Db.Unique("Z");
            Ui.Click(Ui.Field<SimpleButton>(form, "btCopy"));
            dialog = Ui.WaitForm<FZagvarCodeForCopy>(f => f != dialog);
            Ui.Run(() =>
            {
                Ui.Field<LookUpEdit>(dialog, "lueZagvarToCopy").EditValue = src;
                Ui.Field<TextEdit>(dialog, "tbNewZagvarCode").Text = copy;
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "ZagvarCode", copy) >= 0));
            int id = (int)Db.Scalar("SELECT ZagvarID FROM tZagvar WHERE ZagvarCode=@p0", copy);
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZagvar z JOIN tZagvar s ON s.ZagvarID=@p1 WHERE z.ZagvarID=@p0 AND z.ZagvarName=s.ZagvarName "
                + "AND z.gg_id=s.gg_id AND z.SMGID=s.SMGID AND z.LaborID=s.LaborID AND z.minute_body=12.5", id, src));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZagvarDamjlaga d JOIN tZDCF f ON f.ZagvarDamjlagaID=d.ZagvarDamjlagaID "
                + "JOIN tDirectCost c ON c.ZagvarDamjlagaID=d.ZagvarDamjlagaID WHERE d.ZagvarID=@p0 AND d.[Desc]='knit' AND f.ZDCostFactorCount=2.5 AND c.Cost=300 AND c.work_minute=7.5", id));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZagvarVar v JOIN tZagvarColor c ON c.ZagvarVarID=v.ZagvarVarID "
                + "JOIN tZagvarColorWeight w ON w.ZagvarColorID=c.ZagvarColorID WHERE v.ZagvarID=@p0 AND c.UtasColorID=@p1 AND w.[weight]=0.45", id, color));
            Assert.Equal(6.0, Db.Scalar("SELECT Quantity FROM tZagvarOtherThing WHERE ZagvarID=@p0 AND OtherThingID=@p1", id, ot));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void ClothesSize_GivesTheChosenSizeAndCancelForTheSameOne()
        {
            int small = Modules.Insert("INSERT INTO tClothesSize ([Size], [Order]) VALUES (@p0, 1)", Db.Unique("S"));
            int large = Modules.Insert("INSERT INTO tClothesSize ([Size], [Order]) VALUES (@p0, 3)", Db.Unique("L"));
            foreach (int chosen in new[] { large, small })
            {
                // Opened directly: nothing in this code opens it (README).
                FClothesSize dialog = Modules.Create<FClothesSize>("Zagvar");
                dialog.iClothesSizeID = small;
                DialogResult[] result = new DialogResult[1];
                Ui.Post(() => result[0] = dialog.ShowDialog());
                Assert.True(Ui.WaitFor(() => Ui.Run(() => dialog.Visible)));
                GridView view = Ui.Field<GridView>(dialog, "gvClothesSize");
                Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ClothesSizeID", chosen));
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btChoose"));
                Assert.True(Ui.WaitFor(() => !Ui.Run(() => dialog.Visible)));
                Assert.Equal(chosen == large ? DialogResult.OK : DialogResult.Cancel, Ui.Run(() => result[0]));
                Assert.Equal(chosen, dialog.iClothesSizeID);
            }
        }

        [Fact]
        public void SubModules_GetTheHostsEmptyAnswerForNow()
        {
            int id = Model(Db.Unique("Z"), "sweater");
            PMain form = OpenOn(id, out GridView view);
            // 004 (ZagvarOtherThing) and 023 (ZagvarColor) are not built yet.
            Ui.Run(() => Ui.Field<SimpleButton>(form, "btOtherThing").PerformClick());
            Ui.Run(() => Ui.Field<SimpleButton>(form, "btColor").PerformClick());
            Assert.Equal(1, Ui.Run(() => Application.OpenForms.Count));
            Ui.Run(() => form.Close());
        }
    }
}
