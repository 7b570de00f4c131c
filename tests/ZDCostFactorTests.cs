using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using Xunit;
using ZDCostFactor;

namespace BeldeFen.Tests
{
    public class ZDCostFactorTests
    {
        private static int FactorGroup()
        {
            return Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("fg"));
        }

        private static int Factor(int group, string code, double paramForEhZagvar = 1)
        {
            return Modules.Insert("INSERT INTO tZDCostFactor (code, FactorDesc, IsUnitCost, UnitName, ParamForEhZagvar, FactorGroupID) VALUES (@p0, @p1, 0, @p2, @p3, @p4)",
                code, "desc " + code, "ш", paramForEhZagvar, group);
        }

        private static int Size()
        {
            return Modules.Insert("INSERT INTO tClothesSize ([Size], [Order]) VALUES (@p0, 1)", Db.Unique("S"));
        }

        private static int ColourGroup()
        {
            return Modules.Insert("INSERT INTO tZagvarVarGroup (name) VALUES (@p0)", Db.Unique("cg"));
        }

        private static int Rate(int factor, int size, int colourGroup, double cost, string date)
        {
            return Modules.Insert("INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, work_minute, [Date], UserID, color_group_id) VALUES (@p0, @p1, @p2, 1, @p3, 1, @p4)",
                factor, size, cost, DateTime.Parse(date), colourGroup);
        }

        /// <summary>Opens the module's window on the factor.</summary>
        private static PMain Open(int factor)
        {
            PMain form = Modules.Open<PMain>("ZDCostFactor");
            GridView view = Ui.Field<GridView>(form, "gvFactor");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ZDCostFactorID", factor));
            return form;
        }

        [Fact]
        public void List_ShowsTheFactorsAndTheLatestRatesOfTheFocusedFactor()
        {
            int group = FactorGroup();
            string code = Db.Unique("F");
            int factor = Factor(group, code);
            int size = Size();
            int colour = ColourGroup();
            Rate(factor, size, colour, 5, "2020-01-01");
            Rate(factor, size, colour, 8, "2021-01-01");
            PMain form = Open(factor);
            GridView view = Ui.Field<GridView>(form, "gvFactor");
            Assert.Equal(group, Ui.Run(() => view.GetRowCellValue(Modules.RowOf(view, "code", code), "FactorGroupID")));
            GridView costs = Ui.Field<GridView>(form, "gvCost");
            Assert.True(Ui.WaitFor(() => costs.RowCount == 1));
            Assert.Equal(8.0, Ui.Run(() => costs.GetRowCellValue(0, "Cost")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void AddAndEditInTheGrid_SaveTheFactorAndRefuseAnEmptyCode()
        {
            int group = FactorGroup();
            string code = Db.Unique("F");
            PMain form = Modules.Open<PMain>("ZDCostFactor");
            GridControl grid = Ui.Field<GridControl>(form, "gcFactor");
            GridView view = Ui.Field<GridView>(form, "gvFactor");

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            string refused = Db.Unique("нэр");
            Modules.EditCell(grid, Ui.Run(() => view.RowCount) - 1, "FactorDesc", refused);
            Assert.Equal("Та хүчин зүйлийн кодыг оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "FactorDesc", refused) < 0));

            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            Ui.Run(() =>
            {
                int last = view.RowCount - 1;
                view.SetRowCellValue(last, "code", code);
                view.SetRowCellValue(last, "FactorDesc", "Товч");
                view.SetRowCellValue(last, "FactorGroupID", group);
            });
            Modules.EditCell(grid, Ui.Run(() => view.RowCount) - 1, "UnitName", "ш");
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "code", code) >= 0 && view.GetRowCellValue(Modules.RowOf(view, "code", code), "ZDCostFactorID") is int));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZDCostFactor WHERE code=@p0 AND FactorDesc=@p1 AND UnitName=@p2 AND FactorGroupID=@p3 AND ParamForEhZagvar=1 AND IsUnitCost=0", code, "Товч", "ш", group));

            Modules.EditCell(grid, Modules.RowOf(view, "code", code), "ParamForEhZagvar", "1.5");
            Assert.True(Ui.WaitFor(() => 1.5.Equals(Db.Scalar("SELECT ParamForEhZagvar FROM tZDCostFactor WHERE code=@p0", code))));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Delete_RemovesTheFactorWithItsRatesAndRefusesAFactorInUse()
        {
            int group = FactorGroup();
            int free = Factor(group, Db.Unique("F"));
            int used = Factor(group, Db.Unique("U"));
            Rate(free, Size(), ColourGroup(), 1, "2020-01-01");
            int step = Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (@p0)", Db.Unique("step"));
            int model = Modules.Insert("INSERT INTO tZagvar (ZagvarCode, ZagvarName) VALUES (@p0, N'model')", Db.Unique("Z"));
            int stage = Modules.Insert("INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID) VALUES (@p0, @p1)", model, step);
            Modules.Insert("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount) VALUES (@p0, @p1, 1)", stage, used);

            PMain form = Open(used);
            GridView view = Ui.Field<GridView>(form, "gvFactor");
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.Equal("Таны устгах гэж буй хүчин зүйл системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZDCostFactor WHERE ZDCostFactorID=@p0", used));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ZDCostFactorID", free));
            Ui.Click(Ui.Field<SimpleButton>(form, "btDeleteRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "ZDCostFactorID", free) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tZDCost WHERE ZDCostFactorID=@p0", free));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void ManageCost_SavesADatedRateOfOneSizeForEveryOrOneColourGroupAndRefusesEmptyFields()
        {
            int factor = Factor(FactorGroup(), Db.Unique("F"));
            int size = Size();
            int colour = ColourGroup();
            PMain form = Open(factor);

            Ui.Click(Ui.Field<SimpleButton>(form, "btManageCost"));
            FManageCost dialog = Ui.WaitForm<FManageCost>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та өртгөө оруулаагүй эсвэл буруу оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbCost").Text = "12.5");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та хийх хугацаагаа оруулаагүй эсвэл буруу оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbWorkMinute").Text = "3");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та хэмжээгээ сонгоогүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            // "Clothes Size" is not in this code: the host answers with an empty result and the size stays unset.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btChooseSize"));
            Assert.True(Ui.WaitFor(() => Ui.Field<LookUpEdit>(dialog, "lueSize").EditValue == null));
            Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueSize").EditValue = size);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM tZagvarVarGroup"),
                Db.Scalar("SELECT COUNT(*) FROM tZDCost WHERE ZDCostFactorID=@p0 AND ClothesSizeID=@p1 AND Cost=12.5 AND work_minute=3 AND UserID=@p2", factor, size, FormPlugin.UserID));
            GridView costs = Ui.Field<GridView>(form, "gvCost");
            Assert.True(Ui.WaitFor(() => Modules.RowOf(costs, "groupname", Db.Scalar("SELECT name FROM tZagvarVarGroup WHERE id=@p0", colour)) >= 0));

            Ui.Click(Ui.Field<SimpleButton>(form, "btManageCost"));
            dialog = Ui.WaitForm<FManageCost>(f => !f.IsDisposed);
            Ui.Run(() =>
            {
                Ui.Field<CheckEdit>(dialog, "chbIsOne").Checked = false;
                Ui.Field<LookUpEdit>(dialog, "lueZVG").EditValue = colour;
                Ui.Field<LookUpEdit>(dialog, "lueSize").EditValue = size;
                Ui.Field<TextEdit>(dialog, "tbCost").Text = "14";
                Ui.Field<TextEdit>(dialog, "tbWorkMinute").Text = "4";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZDCost WHERE ZDCostFactorID=@p0 AND Cost=14", factor));
            Assert.Equal(14.0, Ui.Run(() => costs.GetRowCellValue(Modules.RowOf(costs, "groupname", Db.Scalar("SELECT name FROM tZagvarVarGroup WHERE id=@p0", colour)), "Cost")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void OneCost_SetsOneRateForEverySizeThenOneRateForAColourGroupAndRefusesAnEmptyRate()
        {
            int factor = Factor(FactorGroup(), Db.Unique("F"));
            Size();
            int colour = ColourGroup();
            // A second group, so the grid has a row to move to when a cell is typed in (Modules.EditCell).
            ColourGroup();
            PMain form = Open(factor);

            Ui.Click(Ui.Field<SimpleButton>(form, "btOneCost"));
            FOneCost dialog = Ui.WaitForm<FOneCost>();
            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbIsOne").Checked));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Та өртгөө оруулаагүй эсвэл буруу оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<CalcEdit>(dialog, "tbCost").Text = "7";
                Ui.Field<CalcEdit>(dialog, "tbWorkMinute").Text = "2";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM tClothesSize, tZagvarVarGroup"),
                Db.Scalar("SELECT COUNT(*) FROM tZDCost WHERE ZDCostFactorID=@p0 AND Cost=7 AND work_minute=2", factor));

            Ui.Click(Ui.Field<SimpleButton>(form, "btOneCost"));
            dialog = Ui.WaitForm<FOneCost>(f => !f.IsDisposed);
            Assert.Equal("7", Ui.Run(() => Ui.Field<CalcEdit>(dialog, "tbCost").Text));
            Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbIsDiffer").Checked = true);
            GridControl grid = Ui.Field<GridControl>(dialog, "gcGrid");
            GridView view = Ui.Field<GridView>(dialog, "gvGrid");
            Modules.EditCell(grid, Modules.RowOf(view, "id", colour), "cost", DBNull.Value);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Зарим өнгөний хэв шинжид харгалзах өртгийг оруулаагүй эсвэл буруу оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Modules.EditCell(grid, Modules.RowOf(view, "id", colour), "cost", "9");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM tClothesSize"),
                Db.Scalar("SELECT COUNT(*) FROM tZDCost WHERE ZDCostFactorID=@p0 AND Cost=9 AND color_group_id=@p1", factor, colour));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tZDCost WHERE ZDCostFactorID=@p0 AND Cost=9 AND color_group_id<>@p1", factor, colour));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void NewRate_PricesAgainTheCardStepsWhoseModelStageCountsTheFactor()
        {
            int factor = Factor(FactorGroup(), Db.Unique("F"), 1.5);
            int other = Factor(FactorGroup(), Db.Unique("O"));
            int size = Size();
            int colour = ColourGroup();
            Rate(factor, size, colour, 10, "2020-01-01");
            Rate(other, size, colour, 4, "2020-01-01");
            int variant = Modules.Insert("INSERT INTO tZagvarVar (ZagvarID, VarName, group_id) VALUES (77, @p0, @p1)", "хар", colour);
            int step = Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (@p0)", Db.Unique("step"));
            int stage = Modules.Insert("INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order]) VALUES (77, @p0, 8)", step);
            Modules.Insert("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount, color_group_id, size_id) VALUES (@p0, @p1, 3, NULL, NULL)", stage, factor);
            Modules.Insert("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount, color_group_id, size_id) VALUES (@p0, @p1, 2, @p2, @p3)", stage, other, colour, size);
            int[] whoDo = new int[2];
            for (int sample = 0; sample < 2; sample++)
            {
                int card = Modules.Insert("INSERT INTO tCard (CardNo, Quantity, IsSample) VALUES (@p0, 10, @p1)", Db.Unique("K"), sample == 1);
                Modules.Insert("INSERT INTO tCardProperty (CardID, ZagvarID, ZagvarVarID, ClothesSizeID) VALUES (@p0, 77, @p1, @p2)", card, variant, size);
                int cardStep = Modules.Insert("INSERT INTO tCardDamjlaga (CardID, DamjlagaInfoID, Quantity) VALUES (@p0, @p1, 10)", card, step);
                whoDo[sample] = Modules.Insert("INSERT INTO tCDWhoDo (CardDamjlagaID, Quantity, UnelgeeFirst, UnelgeeRegular) VALUES (@p0, 10, 38, 38)", cardStep);
            }

            PMain form = Open(factor);
            Ui.Click(Ui.Field<SimpleButton>(form, "btManageCost"));
            FManageCost dialog = Ui.WaitForm<FManageCost>();
            Ui.Run(() =>
            {
                Ui.Field<CheckEdit>(dialog, "chbIsOne").Checked = false;
                Ui.Field<LookUpEdit>(dialog, "lueZVG").EditValue = colour;
                Ui.Field<LookUpEdit>(dialog, "lueSize").EditValue = size;
                Ui.Field<TextEdit>(dialog, "tbCost").Text = "20";
                Ui.Field<TextEdit>(dialog, "tbWorkMinute").Text = "1";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            // 3 x 20 of the factor and 2 x 4 of the other factor; the sample card's factor rate counts 1.5 times.
            Assert.Equal(68.0, Db.Scalar("SELECT UnelgeeFirst FROM tCDWhoDo WHERE CDWhoDoID=@p0", whoDo[0]));
            Assert.Equal(98.0, Db.Scalar("SELECT UnelgeeFirst FROM tCDWhoDo WHERE CDWhoDoID=@p0", whoDo[1]));
            Assert.Equal(68.0, Db.Scalar("SELECT UnelgeeRegular FROM tCDWhoDo WHERE CDWhoDoID=@p0", whoDo[1]));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Picker_ReturnsTheChosenFactor()
        {
            int group = FactorGroup();
            int current = Factor(group, Db.Unique("C"));
            int other = Factor(group, Db.Unique("O"));
            PMain form = Modules.Create<PMain>("ZDCostFactor");
            ModuleResult[] result = Modules.Pick(form, current);
            GridView view = Ui.Field<GridView>(form, "gvFactor");
            Assert.Equal(Modules.RowOf(view, "ZDCostFactorID", current), Ui.Run(() => view.FocusedRowHandle));
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "ZDCostFactorID", other));
            Ui.Click(Ui.Field<SimpleButton>(form, "btChoose"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { 1, other, 0 }, result[0].resultList);
        }
    }
}
