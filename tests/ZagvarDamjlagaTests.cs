using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using Xunit;
using ZagvarDamjlaga;

namespace BeldeFen.Tests
{
    public class ZagvarDamjlagaTests
    {
        private static int Model(bool submitted = false, object minuteBody = null)
        {
            return Modules.Insert("INSERT INTO tZagvar (ZagvarCode, IsSubmitted, minute_body) VALUES (@p0, @p1, @p2)", Db.Unique("Z"), submitted, minuteBody);
        }

        private static int Tseh(string code)
        {
            return (int)Db.Scalar("SELECT TsehID FROM tTseh WHERE code=@p0", code);
        }

        /// <summary>A production step made in the workshops given.</summary>
        private static int Step(params string[] tseh)
        {
            int group = Modules.Insert("INSERT INTO tDamjlagaGroup (GroupName, [Desc]) VALUES (@p0, '')", Db.Unique("dg"));
            int step = Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName, DamjlagaGroupID) VALUES (@p0, @p1)", Db.Unique("step"), group);
            foreach (string code in tseh)
                Modules.Insert("INSERT INTO tDamjlaga_Tseh (TsehID, DamjlagaInfoID) VALUES (@p0, @p1)", Tseh(code), step);
            return step;
        }

        private static int Stage(int model, int step, double order, string tseh)
        {
            return Modules.Insert("INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], TsehID) VALUES (@p0, @p1, @p2, @p3)", model, step, order, Tseh(tseh));
        }

        private static int Factor(bool isUnitCost)
        {
            int group = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("fg"));
            return Modules.Insert("INSERT INTO tZDCostFactor (code, FactorDesc, IsUnitCost, UnitName, FactorGroupID) VALUES (@p0, 'товч', @p1, 'ш', @p2)", Db.Unique("F"), isUnitCost, group);
        }

        private static int Size()
        {
            return Modules.Insert("INSERT INTO tClothesSize ([Size], [Order]) VALUES (@p0, 1)", Db.Unique("S"));
        }

        private static int ColourGroup()
        {
            return Modules.Insert("INSERT INTO tZagvarVarGroup (name) VALUES (@p0)", Db.Unique("cg"));
        }

        private static void Rate(int factor, int size, int colourGroup, double cost)
        {
            Modules.Insert("INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, [Date], color_group_id) VALUES (@p0, @p1, @p2, GETDATE(), @p3)", factor, size, cost, colourGroup);
        }

        /// <summary>A card of the model in the size and colour group, with its step's worker row; returns the row.</summary>
        private static int Card(int model, int step, int size, int colourGroup)
        {
            int variant = Modules.Insert("INSERT INTO tZagvarVar (ZagvarID, VarName, group_id) VALUES (@p0, 'хар', @p1)", model, colourGroup);
            int card = Modules.Insert("INSERT INTO tCard (CardNo, Quantity) VALUES (@p0, 10)", Db.Unique("K"));
            Modules.Insert("INSERT INTO tCardProperty (CardID, ZagvarID, ZagvarVarID, ClothesSizeID) VALUES (@p0, @p1, @p2, @p3)", card, model, variant, size);
            int cardStep = Modules.Insert("INSERT INTO tCardDamjlaga (CardID, DamjlagaInfoID, Quantity) VALUES (@p0, @p1, 10)", card, step);
            return Modules.Insert("INSERT INTO tCDWhoDo (CardDamjlagaID, Quantity) VALUES (@p0, 10)", cardStep);
        }

        /// <summary>The host opens a called module as a picker (its RunModuleDialog).</summary>
        private static readonly TOnSenderCallModule Host = (module, args) =>
            module == "Damjlaga" ? Modules.Create<DamjlagaInfo.PMain>(module).ShowDialog(null, args)
            : module == "ZDCostFactor" ? Modules.Create<ZDCostFactor.PMain>(module).ShowDialog(null, args)
            : null;

        /// <summary>Chooses the row with the id in the picker that opened.</summary>
        private static void Choose<T>(string view, string field, int id) where T : FormPlugin
        {
            T picker = Ui.WaitForm<T>(f => !f.IsDisposed);
            GridView grid = Ui.Field<GridView>(picker, view);
            Ui.Run(() => grid.FocusedRowHandle = Modules.RowOf(grid, field, id));
            Ui.Click(Ui.Field<SimpleButton>(picker, "btChoose"));
        }

        /// <summary>Opens the module on the model, with the other models ticked.</summary>
        private static PMain Open(int model, params int[] ticked)
        {
            PMain form = Modules.Open<PMain>("ZagvarDamjlaga");
            Ui.Run(() =>
            {
                foreach (int other in ticked)
                    form.gvZagvar.SetRowCellValue(Modules.RowOf(form.gvZagvar, "ZagvarID", other), "IsChoosed", true);
                form.gvZagvar.FocusedRowHandle = Modules.RowOf(form.gvZagvar, "ZagvarID", model);
            });
            return form;
        }

        private static FManageRow EditStage(PMain form, int stage)
        {
            GridView stages = Ui.Field<GridView>(form, "gvDamjlaga");
            Ui.Run(() => stages.FocusedRowHandle = Modules.RowOf(stages, "ZagvarDamjlagaID", stage));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditRow"));
            return Ui.WaitForm<FManageRow>(f => !f.IsDisposed);
        }

        [Fact]
        public void List_ShowsTheFocusedModelsStagesInOrderWithWorkshopAndCost()
        {
            int model = Model();
            int sew = Stage(model, Step("oyox"), 16, "oyox");
            int knit = Stage(model, Step("fenlenix"), 8, "fenlenix");
            ColourGroup();
            int size = (int)Db.Scalar("IF NOT EXISTS (SELECT 1 FROM tClothesSize WHERE [Size]='M') INSERT INTO tClothesSize ([Size]) VALUES ('M') SELECT ClothesSizeID FROM tClothesSize WHERE [Size]='M'");
            int factor = Factor(true);
            Rate(factor, size, (int)Db.Scalar("SELECT MIN(id) FROM tZagvarVarGroup"), 5);
            Modules.Insert("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount) VALUES (@p0, @p1, 2)", knit, factor);

            PMain form = Open(model);
            GridView stages = Ui.Field<GridView>(form, "gvDamjlaga");
            Assert.True(Ui.WaitFor(() => stages.RowCount == 2));
            Assert.Equal(new object[] { knit, "Сүлжих", 10.0, sew, "Оёх", DBNull.Value }, Ui.Run(() => new[] {
                stages.GetRowCellValue(0, "ZagvarDamjlagaID"), stages.GetRowCellValue(0, "TsehName"), stages.GetRowCellValue(0, "Cost"),
                stages.GetRowCellValue(1, "ZagvarDamjlagaID"), stages.GetRowCellValue(1, "TsehName"), stages.GetRowCellValue(1, "Cost") }));
            Assert.Equal(model, form.iZagvarID);
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void AddStage_PicksTheStepPlacesItAfterItsPredecessorAndSavesItsFactorsOnTwoSizes()
        {
            int model = Model();
            int knit = Step("fenlenix");
            Stage(model, knit, 8, "fenlenix");
            Stage(model, Step("oyox"), 16, "oyox");
            int press = Step("oyox");
            int factor = Factor(true);
            int small = Size(), large = Size(), colour = ColourGroup();
            Rate(factor, small, colour, 10);
            Rate(factor, large, colour, 20);
            FormPlugin.onSenderCallModule += Host;
            try
            {
                PMain form = Open(model);
                Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
                FManageRow dialog = Ui.WaitForm<FManageRow>(f => !f.IsDisposed);
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                Assert.Equal("Дамжлага хоосон байна!\nДамжлагыг хийх цехийг сонгоогүй байна!\n", Ui.AnswerMessageBox(DialogResult.OK));

                Ui.Click(Ui.Field<SimpleButton>(dialog, "btChooseDamjlaga"));
                Choose<DamjlagaInfo.PMain>("gvDamjlagaInfo", "DamjlagaInfoID", press);
                Assert.True(Ui.WaitFor(() => press.Equals(Ui.Field<LookUpEdit>(dialog, "lueDamjlaga").EditValue)));
                Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueDamjlagaBefore").EditValue = knit);

                Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddCF"));
                FManageCostFactor cf = Ui.WaitForm<FManageCostFactor>(f => !f.IsDisposed);
                Ui.Click(Ui.Field<SimpleButton>(cf, "btDone"));
                Assert.Equal("Өртгийн хүчин зүйлийг сонгоогүй байна!\n", Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Click(Ui.Field<SimpleButton>(cf, "btChooseFactor"));
                Choose<ZDCostFactor.PMain>("gvFactor", "ZDCostFactorID", factor);
                Assert.True(Ui.WaitFor(() => Ui.Field<GroupControl>(cf, "gcUnitCost").Visible));
                Ui.Run(() =>
                {
                    Ui.Field<CalcEdit>(cf, "tbZDCostFactorCount").Text = "3";
                    Ui.Field<CheckEdit>(cf, "chNoMatterSize").Checked = false;
                    GridView sizes = Ui.Field<GridView>(cf, "gvSize");
                    sizes.SetRowCellValue(Modules.RowOf(sizes, "ClothesSizeID", small), "IsChoosed", true);
                    sizes.SetRowCellValue(Modules.RowOf(sizes, "ClothesSizeID", large), "IsChoosed", true);
                });
                Ui.Click(Ui.Field<SimpleButton>(cf, "btDone"));
                Assert.True(Ui.WaitFor(() => cf.IsDisposed));
                GridView factors = Ui.Field<GridView>(dialog, "gvZDCF");
                Ui.Run(() => Ui.Field<LookUpEdit>(dialog, "lueClothesSize").EditValue = large);
                Assert.True(Ui.WaitFor(() => factors.RowCount == 1 && 60.0.Equals(factors.GetRowCellValue(0, "Cost"))));

                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
                int stage = (int)Db.Scalar("SELECT ZagvarDamjlagaID FROM tZagvarDamjlaga WHERE ZagvarID=@p0 AND DamjlagaInfoID=@p1 AND [Order]=12 AND TsehID=@p2", model, press, Tseh("oyox"));
                Assert.Equal(2, Db.Scalar("SELECT COUNT(*) FROM tZDCF WHERE ZagvarDamjlagaID=@p0 AND ZDCostFactorID=@p1 AND ZDCostFactorCount=3 AND size_id IN (@p2, @p3)", stage, factor, small, large));
                GridView stages = Ui.Field<GridView>(form, "gvDamjlaga");
                Assert.True(Ui.WaitFor(() => stages.RowCount == 3 && stage.Equals(stages.GetRowCellValue(1, "ZagvarDamjlagaID"))));
                Ui.Run(() => form.Close());
            }
            finally
            {
                FormPlugin.onSenderCallModule -= Host;
            }
        }

        [Fact]
        public void CancelledNewStage_DropsItsStagedFactors()
        {
            PMain form = Open(Model());
            Ui.Click(Ui.Field<SimpleButton>(form, "btNewRow"));
            FManageRow dialog = Ui.WaitForm<FManageRow>(f => !f.IsDisposed);
            Modules.Insert("INSERT INTO tTemp_ZDCF (ZDCostFactorID, ZDCostFactorCount) VALUES (@p0, 1)", Factor(false));
            Ui.Run(() => dialog.Close());
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tTemp_ZDCF"));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void EditStage_AttachesEditsAndRemovesAFactorForTheTickedModelsTooAndSavesNoteAndWorkshop()
        {
            int step = Step("fenlenix", "oyox");
            int model = Model(), other = Model();
            int stage = Stage(model, step, 8, "fenlenix"), otherStage = Stage(other, step, 8, "fenlenix");
            int button = Factor(true), plain = Factor(false);
            int size = Size(), colour = ColourGroup();
            Rate(button, size, colour, 10);
            Rate(plain, size, colour, 4);
            Modules.Insert("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount) VALUES (@p0, @p1, 1)", stage, plain);
            Modules.Insert("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount) VALUES (@p0, @p1, 1)", otherStage, plain);
            int card = Card(other, step, size, colour);
            FormPlugin.onSenderCallModule += Host;
            try
            {
                PMain form = Open(model, other);
                FManageRow dialog = EditStage(form, stage);
                GridView factors = Ui.Field<GridView>(dialog, "gvZDCF");

                Ui.Click(Ui.Field<SimpleButton>(dialog, "btAddCF"));
                FManageCostFactor cf = Ui.WaitForm<FManageCostFactor>(f => !f.IsDisposed);
                Ui.Click(Ui.Field<SimpleButton>(cf, "btChooseFactor"));
                Choose<ZDCostFactor.PMain>("gvFactor", "ZDCostFactorID", button);
                Assert.True(Ui.WaitFor(() => Ui.Field<GroupControl>(cf, "gcUnitCost").Visible));
                Ui.Run(() =>
                {
                    Ui.Field<CalcEdit>(cf, "tbZDCostFactorCount").Text = "2";
                    Ui.Field<CheckEdit>(cf, "chbRepeatForRest").Checked = true;
                });
                Ui.Click(Ui.Field<SimpleButton>(cf, "btDone"));
                Assert.True(Ui.WaitFor(() => cf.IsDisposed && factors.RowCount == 2));
                Assert.Equal(24.0, Db.Scalar("SELECT UnelgeeFirst FROM tCDWhoDo WHERE CDWhoDoID=@p0", card));

                Ui.Run(() => factors.FocusedRowHandle = Modules.RowOf(factors, "ZDCostFactorID", button));
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btEditCF"));
                cf = Ui.WaitForm<FManageCostFactor>(f => !f.IsDisposed);
                Ui.Run(() =>
                {
                    Ui.Field<CalcEdit>(cf, "tbZDCostFactorCount").Text = "4";
                    Ui.Field<CheckEdit>(cf, "chbRepeatForRest").Checked = true;
                });
                Ui.Click(Ui.Field<SimpleButton>(cf, "btDone"));
                Assert.True(Ui.WaitFor(() => cf.IsDisposed));
                Assert.Equal(2, Db.Scalar("SELECT COUNT(*) FROM tZDCF WHERE ZagvarDamjlagaID IN (@p0, @p1) AND ZDCostFactorID=@p2 AND ZDCostFactorCount=4", stage, otherStage, button));
                Assert.Equal(44.0, Db.Scalar("SELECT UnelgeeFirst FROM tCDWhoDo WHERE CDWhoDoID=@p0", card));

                Ui.Run(() => factors.FocusedRowHandle = Modules.RowOf(factors, "ZDCostFactorID", button));
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btRemoveCF"));
                FQuestion question = Ui.WaitForm<FQuestion>(f => !f.IsDisposed);
                Assert.Equal("Та энэ өртгийг хасахдаа итгэлтэй байна уу?", Ui.Run(() => Ui.Field<LabelControl>(question, "lbMessage").Text));
                Ui.Run(() => Ui.Field<CheckEdit>(question, "chbRepeatForRest").Checked = true);
                Ui.Click(Ui.Field<SimpleButton>(question, "btYes"));
                Assert.True(Ui.WaitFor(() => factors.RowCount == 1));
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tZDCF WHERE ZDCostFactorID=@p0", button));
                Assert.Equal(4.0, Db.Scalar("SELECT UnelgeeFirst FROM tCDWhoDo WHERE CDWhoDoID=@p0", card));

                Ui.Run(() =>
                {
                    Ui.Field<MemoEdit>(dialog, "memoDesc").Text = "хоёр давхар";
                    Ui.Field<LookUpEdit>(dialog, "lueTseh").EditValue = Tseh("oyox");
                });
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
                Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZagvarDamjlaga WHERE ZagvarDamjlagaID=@p0 AND [Desc]=@p1 AND TsehID=@p2", stage, "хоёр давхар", Tseh("oyox")));
                Ui.Run(() => form.Close());
            }
            finally
            {
                FormPlugin.onSenderCallModule -= Host;
            }
        }

        [Fact]
        public void SubmittedModel_LocksTheFactorsAndTheDirectRate()
        {
            int model = Model(true);
            int stage = Stage(model, Step("oyox"), 8, "oyox");
            PMain form = Open(model);
            FManageRow dialog = EditStage(form, stage);
            Assert.True(Ui.Run(() => Ui.Field<LabelControl>(dialog, "lbForbidden").Visible && !Ui.Field<SimpleButton>(dialog, "btAddCF").Enabled));
            Ui.Run(() => dialog.Close());
            Ui.Click(Ui.Field<SimpleButton>(form, "btOneCost"));
            FOneCost cost = Ui.WaitForm<FOneCost>(f => !f.IsDisposed);
            Assert.True(Ui.WaitFor(() => Ui.Field<Panel>(cost, "pLoading") == null));
            Assert.False(Ui.Run(() => Ui.Field<SimpleButton>(cost, "btDone").Enabled));
            Ui.Run(() => cost.Close());
            Ui.Run(() => form.Close());
        }

        /// <summary>Opens FOneCost on the focused stage and waits until it has loaded.</summary>
        private static FOneCost OneCost(PMain form)
        {
            Ui.Click(Ui.Field<SimpleButton>(form, "btOneCost"));
            FOneCost dialog = Ui.WaitForm<FOneCost>(f => !f.IsDisposed);
            Assert.True(Ui.WaitFor(() => Ui.Field<Panel>(dialog, "pLoading") == null));
            return dialog;
        }

        [Fact]
        public void DirectRate_MinutesByPercentAndTheCalculatorThenOneRateForAllColourGroupsThenOnePerGroup()
        {
            Db.Scalar("UPDATE tParams SET TimeParamSuljih=3000, TimeParamOyox=2400");
            int model = Model(minuteBody: 20.0);
            int stage = Stage(model, Step("fenlenix"), 8, "fenlenix");
            int size = Size(), colour = ColourGroup();
            ColourGroup();
            PMain form = Open(model);

            FOneCost dialog = OneCost(form);
            Ui.Run(() => dialog.lueClothesSize.EditValue = size);
            Assert.True(Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbIsOne").Checked));
            Ui.Run(() => Ui.Field<CalcEdit>(dialog, "tbCost").Text = "500");
            Assert.Equal(10m, Ui.Run(() => Math.Round(Ui.Field<CalcEdit>(dialog, "tbMinute").Value, 6)));
            // The percentage starts as the latest one saved on any stage.
            Ui.Run(() => Ui.Field<CalcEdit>(dialog, "tbConvertPercent").Text = "");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btSetMinuteByPercent"));
            Assert.Equal("Минут хувиргах хувийг оруулна уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<CalcEdit>(dialog, "tbConvertPercent").Text = "80");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btSetMinuteByPercent"));
            Assert.True(Ui.WaitFor(() => Ui.Field<CalcEdit>(dialog, "tbMinute").Value == 16m));
            Assert.Equal(800m, Ui.Run(() => Math.Round(Ui.Field<CalcEdit>(dialog, "tbCost").Value, 6)));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM tZagvarVarGroup"),
                Db.Scalar("SELECT COUNT(*) FROM tDirectCost WHERE ZagvarDamjlagaID=@p0 AND ClothesSizeID=@p1 AND Cost=800 AND ABS(work_minute-16)<0.001 AND convert_percent=80", stage, size));

            dialog = OneCost(form);
            Assert.Equal(size, Ui.Run(() => dialog.lueClothesSize.EditValue));
            Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbIsDiffer").Checked = true);
            Modules.EditCell(Ui.Field<GridControl>(dialog, "gcGrid"), Modules.RowOf(Ui.Field<GridView>(dialog, "gvGrid"), "id", colour), "cost", "900");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDirectCost WHERE ZagvarDamjlagaID=@p0 AND Cost=900 AND color_group_id=@p1 AND ABS(work_minute-18)<0.001", stage, colour));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tDirectCost WHERE ZagvarDamjlagaID=@p0 AND Cost=900", stage));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void MinutesByPercent_RefusesAStageThatIsNotKnittingAndAModelWithoutProgrammedMinutes()
        {
            int model = Model();
            Stage(model, Step("oyox"), 16, "oyox");
            Stage(model, Step("fenlenix"), 8, "fenlenix");
            PMain form = Open(model);
            GridView stages = Ui.Field<GridView>(form, "gvDamjlaga");
            string[] messages = new string[2];
            for (int i = 0; i < 2; i++)
            {
                Ui.Run(() => stages.FocusedRowHandle = 1 - i);
                FOneCost dialog = OneCost(form);
                Ui.Run(() => Ui.Field<CalcEdit>(dialog, "tbConvertPercent").Text = "80");
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btSetMinuteByPercent"));
                // Mono's SqlException.Message repeats the server's message on a second line.
                messages[i] = Ui.AnswerMessageBox(DialogResult.OK).Split('\n')[0];
                Ui.Run(() => dialog.Close());
            }
            Assert.Equal(new[] { "Энэ дамжлага сүлжихийн дамжлага биш тул Програмаас авсан сүлжих минут гэж байхгүй!",
                "Загварт энэ дамжлагад харгалзах программын минутыг оруулаагүй байна!" }, messages);
            Ui.Run(() => form.Close());
        }
    }
}
