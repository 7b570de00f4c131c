using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FenlenixCardDuudah;
using PluginInterface;
using Xunit;
using BeldeFen;

namespace BeldeFen.Tests
{
    /// <summary>008_FenlenixCardDuudah (work on a production card, its moves) and 021_FenlenixCard (reworks, quantity).</summary>
    public class FenlenixCardTests
    {
        /// <summary>
        /// A card of 10 made by 005's spCreateCardByFullAction for a plan line of an order of 12: its
        /// model has a knitting step (rated after the work), a quality step (both in knitting) and a
        /// sewing step, each at a direct rate of 10 and 3 minutes a piece; its first move has taken it
        /// from 'created' into knitting. Returns the card's id.
        /// </summary>
        internal static int Card()
        {
            return (int)Db.Scalar(@"DECLARE @z int, @cg int, @v int, @s int, @o int, @ol int, @cs int, @p int, @c int, @date datetime
                SET @date = DATEADD(hour, -25, GETDATE())
                INSERT INTO tZagvar (ZagvarCode, UtasNo) VALUES (@p0, '2/28') SET @z = SCOPE_IDENTITY()
                INSERT INTO tZagvarVarGroup (name) VALUES (@p0) SET @cg = SCOPE_IDENTITY()
                INSERT INTO tZagvarVar (ZagvarID, VarName, group_id) VALUES (@z, N'Хар', @cg) SET @v = SCOPE_IDENTITY()
                INSERT INTO tClothesSize ([Size], [Order]) VALUES (@p0, 1) SET @s = SCOPE_IDENTITY()
                INSERT INTO tDamjlagaInfo (DamjlagaName, IsAfterCost) VALUES (N'Сүлжих', 1)
                INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], TsehID) VALUES (@z, SCOPE_IDENTITY(), 1, dbo.GetTsehByCode('fenlenix'))
                INSERT INTO tDamjlagaInfo (DamjlagaName, IsChanarDamjlaga) VALUES (N'Чанар', 1)
                INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], TsehID) VALUES (@z, SCOPE_IDENTITY(), 2, dbo.GetTsehByCode('fenlenix'))
                INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (N'Оёх')
                INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], TsehID) VALUES (@z, SCOPE_IDENTITY(), 3, dbo.GetTsehByCode('oyox'))
                INSERT INTO tDirectCost (ZagvarDamjlagaID, ClothesSizeID, color_group_id, Cost, work_minute) SELECT ZagvarDamjlagaID, @s, @cg, 10, 3 FROM tZagvarDamjlaga WHERE ZagvarID = @z
                INSERT INTO tDotoodZahialga ([Date], [Desc]) VALUES (@date, @p0) SET @o = SCOPE_IDENTITY()
                INSERT INTO tOMListDotood (DotoodZahialgaID, ZagvarVarID) VALUES (@o, @v) SET @ol = SCOPE_IDENTITY()
                INSERT INTO tOMListCS (OMListDotoodID, ClothesSizeID, Quantity) VALUES (@ol, @s, 12) SET @cs = SCOPE_IDENTITY()
                INSERT INTO tZahialgaPlanList (ZahialgaID, ZagvarID, OMListCSID, Quantity) VALUES (@o, @z, @cs, 10) SET @p = SCOPE_IDENTITY()
                EXEC spCreateCardByFullAction @CreatedDate = @date, @Quantity = 10, @ListID = @cs, @UserID = 0, @Desc = N'', @ZPLID = @p
                SELECT @c = CardID FROM tCard WHERE ZPLID = @p
                SET @date = DATEADD(hour, 1, @date)
                INSERT INTO tTemp_CardShiljuulegChoosed (ShiljuulegDate, CardID, UserID, from_order, to_order) VALUES (@date, @c, 0, 0, 1)
                EXEC spCreateCardShiljuuleg @date, @date, 0
                DELETE FROM tTemp_CardShiljuulegChoosed WHERE CardID = @c
                SELECT @c", Db.Unique("Z"));
        }

        internal static string CardNo(int card)
        {
            return (string)Db.Scalar("SELECT CardNo FROM tCard WHERE CardID=@p0", card);
        }

        /// <summary>Opens 008's window as the host does and calls the card by its number.</summary>
        private static FenlenixCardDuudah.PMain Call(int card)
        {
            FenlenixCardDuudah.PMain form = Modules.Open<FenlenixCardDuudah.PMain>("FenlenixCardDuudah");
            string no = CardNo(card);
            Ui.Run(() =>
            {
                Ui.Field<ComboBoxEdit>(form, "cbCardNoYear").Text = no.Substring(0, 2);
                Ui.Field<TextEdit>(form, "tbCardNoMonth").Text = no.Substring(3, 2);
                Ui.Field<TextEdit>(form, "tbCardNoIndex").Text = no.Substring(6);
            });
            Ui.Click(Ui.Field<SimpleButton>(form, "btCallCard"));
            GridView steps = Ui.Field<GridView>(form, "gvDamjlaga");
            Assert.True(Ui.WaitFor(() => steps.RowCount == 3));
            return form;
        }

        /// <summary>A user (staff_list) of a new branch, made the program's user.</summary>
        private static int User()
        {
            int user = (int)Db.Scalar("INSERT INTO staff_list (id) SELECT ISNULL(MAX(id), 0) + 1 FROM staff_list; SELECT MAX(id) FROM staff_list");
            int branch = Modules.Insert("INSERT INTO tHostBranch (BranchName, BranchCode) VALUES (@p0, @p0)", Db.Unique("br"));
            Db.Scalar("INSERT INTO tUserBranch (UserID, BranchID) VALUES (@p0, @p1)", user, branch);
            FormPlugin.UserID = user;
            return user;
        }

        /// <summary>A worker of the user's branch limited to the card's step named step.</summary>
        private static int Worker(int user, int card, string step)
        {
            int worker = Modules.Insert(@"INSERT INTO tLabor (FirstName, LastName, LaborCode, BranchID, LaborPositionID)
                SELECT N'Бат', N'Дорж', @p0, (SELECT MIN(BranchID) FROM tUserBranch WHERE UserID = @p1), @p2",
                Db.Unique("w"), user, Modules.Insert("INSERT INTO tLaborPosition (PositionName) VALUES (@p0)", Db.Unique("pos")));
            Db.Scalar(@"INSERT INTO tLaborDamjlaga (LaborID, DamjlagaInfoID) SELECT @p0, di.DamjlagaInfoID FROM tCardDamjlaga cd
                INNER JOIN tDamjlagaInfo di ON cd.DamjlagaInfoID = di.DamjlagaInfoID WHERE cd.CardID = @p1 AND di.DamjlagaName = @p2", worker, card, step);
            return worker;
        }

        /// <summary>Ends every record of the card's knitting steps (spInsertCardDamjlagaCompleted), which completes its knitting.</summary>
        private static void CompleteKnitting(int card)
        {
            Db.Scalar(@"DECLARE @id int
                SELECT @id = MIN(cw.CDWhoDoID) FROM tCDWhoDo cw INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
                WHERE cd.CardID = @p0 AND cd.TsehID = dbo.GetTsehByCode('fenlenix')
                WHILE @id IS NOT NULL
                BEGIN
                    EXEC spInsertCardDamjlagaCompleted @id, @p1, 10
                    SELECT @id = MIN(cw.CDWhoDoID) FROM tCDWhoDo cw INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
                    WHERE cd.CardID = @p0 AND cd.TsehID = dbo.GetTsehByCode('fenlenix') AND cw.CDWhoDoID > @id
                END", card, DateTime.Now.AddHours(-1));
        }

        private static object Record(int card, string step, string column)
        {
            return Db.Scalar("SELECT MIN(cw." + column + @") FROM tCDWhoDo cw INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
                INNER JOIN tDamjlagaInfo di ON cd.DamjlagaInfoID = di.DamjlagaInfoID WHERE cd.CardID = @p0 AND di.DamjlagaName = @p1", card, step);
        }

        /// <summary>first12 with its EAN-13 check digit.</summary>
        private static string Ean13(string first12)
        {
            int sum = 0;
            for (int i = 0; i < 12; i++)
            {
                sum += (first12[i] - '0') * (i % 2 == 0 ? 1 : 3);
            }
            return first12 + (10 - sum % 10) % 10;
        }

        private static void Menu(Form form, string item)
        {
            Ui.Post(() => Ui.Field<ToolStripMenuItem>(form, item).PerformClick());
        }

        [Fact]
        public void CallCard_ShowsHeaderStepsWeightsAndMovesAndRefusesAnEmptyOrUnknownNumber()
        {
            int card = Card();
            FenlenixCardDuudah.PMain form = Call(card);
            Assert.Equal("10", Ui.Run(() => Ui.Field<TextEdit>(form, "tbQuantity").Text));
            Assert.Equal("Хар", Ui.Run(() => Ui.Field<TextEdit>(form, "tbVarName").Text));
            GridView steps = Ui.Field<GridView>(form, "gvDamjlaga");
            Assert.Equal("Оёх", Ui.Run(() => steps.GetRowCellValue(2, "DamjlagaName")));
            // The card is not in sewing yet: its row is frozen.
            Assert.Equal(true, Ui.Run(() => steps.GetRowCellValue(2, "IsFreezeRow")));
            Assert.Equal(3, Ui.Run(() => Ui.Field<GridView>(form, "gvCardWeight").RowCount));

            Ui.Click(Ui.Field<SimpleButton>(form, "btToTsehOrder"));
            FTsehOrder moves = Ui.WaitForm<FTsehOrder>();
            Assert.Equal(3, Ui.Run(() => Ui.Field<GridView>(moves, "gvTsehOrder").RowCount));
            Assert.Equal("Үүсгэсэн", Ui.Run(() => Ui.Field<GridView>(moves, "gvMove").GetRowCellValue(1, "FromTsehName")));
            Ui.Run(() => moves.Close());

            Ui.Run(() => Ui.Field<TextEdit>(form, "tbCardNoIndex").Text = "");
            Ui.Click(Ui.Field<SimpleButton>(form, "btCallCard"));
            Assert.Equal("Картын дугаараа оруулна уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(form, "tbCardNoIndex").Text = "x" + card);
            Ui.Click(Ui.Field<SimpleButton>(form, "btCallCard"));
            Assert.Equal("'" + CardNo(card).Substring(0, 6) + "x" + card + "' дугаартай карт байхгүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            // The card shown before is let go: nothing is saved or moved for it.
            Assert.False(Ui.Run(() => Ui.Field<SimpleButton>(form, "btDone").Enabled));
            Menu(form, "tsmShinjuulehDirect");
            Assert.Equal("Та ямар нэг картыг дуудсан байх ёстой!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void RecordWork_SavesPerformerMachineMinutesAndEndWithTheQualityRowsMinutesAndRefusesARowWithoutPerformer()
        {
            int card = Card(), user = User();
            int worker = Worker(user, card, "Сүлжих"), checker = Worker(user, card, "Чанар");
            int machine = Modules.Insert("INSERT INTO tFenlenixMachine (MachineName) VALUES (@p0)", Db.Unique("M"));
            FenlenixCardDuudah.PMain form = Call(card);
            GridView steps = Ui.Field<GridView>(form, "gvDamjlaga");
            SimpleButton save = Ui.Field<SimpleButton>(form, "btDone");

            Ui.Run(() => steps.SetRowCellValue(1, "Desc", "x"));
            Ui.Click(save);
            Assert.Equal("Чанар дээрхи  кодтой ажилтан бүхий бүртгэлийн мөр алдаатай байна:\nдамжлагын эхлэх огноог оруулаагүй байна!\nгүйцэтгэгчийг оруулаагүй байна!\n",
                Ui.AnswerMessageBox(DialogResult.OK));

            // Opening the performer cell of knitting fills in the one worker limited to it.
            Ui.Run(() =>
            {
                steps.FocusedRowHandle = 0;
                steps.FocusedColumn = steps.Columns["WhoDoneID"];
                steps.ShowEditor();
            });
            Assert.True(Ui.WaitFor(() => worker.Equals(steps.GetRowCellValue(0, "WhoDoneID"))));
            Ui.Run(() =>
            {
                steps.SetRowCellValue(0, "FenlenixMachineID", machine);
                steps.SetRowCellValue(0, "TimeWorked", 35.5);
                steps.SetRowCellValue(1, "WhoDoneID", checker);
                // Entering the end column stamps the server time.
                steps.FocusedColumn = steps.Columns["DateEnd"];
            });
            Assert.Equal(35.5, Ui.Run(() => steps.GetRowCellValue(1, "TimeWorked")));
            Assert.True(Ui.WaitFor(() => steps.GetRowCellValue(0, "DateEnd") is DateTime));
            Ui.Click(save);
            Assert.Equal("Амжилттай хадгалагдлаа!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(worker, Record(card, "Сүлжих", "LaborID"));
            Assert.Equal(machine, Record(card, "Сүлжих", "FenlenixMachineID"));
            Assert.Equal(35.5, Record(card, "Сүлжих", "TimeWorked"));
            Assert.Equal(35.5, Record(card, "Чанар", "TimeWorked"));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tCDCompleted WHERE CDWhoDoID=@p0", Record(card, "Сүлжих", "CDWhoDoID")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void SplitAndDelete_SaveTheCopyAtItsShareOfTheRateDeleteItAndRefuseARecordWhosePayIsCalculated()
        {
            int card = Card(), user = User();
            int checker = Worker(user, card, "Чанар");
            FenlenixCardDuudah.PMain form = Call(card);
            GridView steps = Ui.Field<GridView>(form, "gvDamjlaga");
            Ui.Run(() => steps.FocusedRowHandle = 1);
            Ui.Click(Ui.Field<SimpleButton>(form, "btAddRow"));
            Assert.True(Ui.WaitFor(() => steps.RowCount == 4));
            Assert.Equal("Чанар", Ui.Run(() => steps.GetRowCellValue(2, "DamjlagaName")));
            Ui.Run(() =>
            {
                steps.SetRowCellValue(2, "WhoDoneID", checker);
                steps.SetRowCellValue(2, "Quantity", 4);
            });
            Ui.Click(Ui.Field<SimpleButton>(form, "btDone"));
            Assert.Equal("Амжилттай хадгалагдлаа!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(40.0, Db.Scalar("SELECT UnelgeeFirst FROM tCDWhoDo WHERE LaborID=@p0", checker));

            Ui.Run(() => steps.FocusedRowHandle = Modules.RowOf(steps, "WhoDoneID", checker));
            Ui.Click(Ui.Field<SimpleButton>(form, "btRemoveRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => steps.RowCount == 3));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tCDWhoDo WHERE LaborID=@p0", checker));

            Db.Scalar("UPDATE tCDWhoDo SET TsalinTootssonDate = GETDATE() WHERE CDWhoDoID=@p0", Record(card, "Сүлжих", "CDWhoDoID"));
            Ui.Click(Ui.Field<SimpleButton>(form, "btCallCard"));
            Assert.True(Ui.WaitFor(() => true.Equals(steps.GetRowCellValue(0, "IsTsalinTootsson"))));
            Ui.Run(() => steps.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(form, "btRemoveRow"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.Equal("Цалинг нь тооцсон тул устгах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tCDWhoDo WHERE CDWhoDoID=@p0", Record(card, "Сүлжих", "CDWhoDoID")));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void WeightsBarcodeAndNote_SaveGramsAsKilogramsCopyTheBarcodeToTheSameGarmentAndRefuseAWrongOrTakenBarcode()
        {
            int card = Card(), other = Card();
            int twin = (int)Db.Scalar(@"INSERT INTO tCard (CardNo, Quantity) VALUES (@p0, 5)
                INSERT INTO tCardProperty (CardID, ZagvarID, ZagvarVarID, ClothesSizeID) SELECT SCOPE_IDENTITY(), ZagvarID, ZagvarVarID, ClothesSizeID FROM tCardProperty WHERE CardID = @p1
                SELECT MAX(CardID) FROM tCard", Db.Unique("T"), card);
            string taken = Db.Unique("4");
            Db.Scalar("UPDATE tCard SET StikerNo=@p0 WHERE CardID=@p1", taken, other);
            FenlenixCardDuudah.PMain form = Call(card);
            GridControl weights = Ui.Field<GridControl>(form, "gcCardWeight");
            Modules.EditCell(weights, 1, "temp_weight_in", "1250");
            Assert.Equal(1.25, Ui.Run(() => Ui.Field<GridView>(form, "gvCardWeight").GetRowCellValue(1, "temp_weight_in")));
            TextEdit barcode = Ui.Field<TextEdit>(form, "tbBarcode");
            SimpleButton save = Ui.Field<SimpleButton>(form, "btDone");

            Ui.Run(() => barcode.Text = "4006381333932");
            Ui.Click(save);
            Assert.Equal("GS1-13 баркодонд буруу утга оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1.25, Db.Scalar("SELECT temp_weight_in FROM tCard_Tseh_Order WHERE CardID=@p0 AND [Order]=1", card));
            Ui.Run(() => barcode.Text = taken);
            Ui.Click(save);
            Assert.EndsWith("энэ баркодыг аль хэдийн оруулсан байна!\nБаркод давхардаж болохгүй!", Ui.AnswerMessageBox(DialogResult.OK));

            string code = Ean13(DateTime.Now.Ticks.ToString().Substring(6, 12));
            Ui.Run(() =>
            {
                barcode.Text = code;
                Ui.Field<TextEdit>(form, "tbDesc").Text = "тэмдэглэл";
            });
            Ui.Click(save);
            Assert.Equal("Амжилттай хадгалагдлаа!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal("тэмдэглэл", Db.Scalar("SELECT [Desc] FROM tCard WHERE CardID=@p0 AND StikerNo=@p1", card, code));
            Assert.Equal(code, Db.Scalar("SELECT StikerNo FROM tCard WHERE CardID=@p0", twin));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void LineCost_PricesTheStepsFactorsOfItsGroupsAtTheLatestRateSavesTheLinesAndTotalsAndRefusesAnEmptyOrRepeatedLine()
        {
            int card = Card(), user = User();
            int worker = Worker(user, card, "Сүлжих");
            int group = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (NULL, @p0)", Db.Unique("fg"));
            int child = Modules.Insert("INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (@p0, @p1)", group, Db.Unique("fg"));
            int factor = Modules.Insert("INSERT INTO tZDCostFactor (code, FactorDesc, UnitName, ParamForEhZagvar, FactorGroupID) VALUES (@p0, N'Хатгалт', N'ш', 1.5, @p1)", Db.Unique("F"), child);
            Db.Scalar(@"INSERT INTO tDamjlaga_FG (FactorGroupID, DamjlagaInfoID) SELECT @p0, DamjlagaInfoID FROM tCardDamjlaga WHERE CardDamjlagaID = (SELECT MIN(CardDamjlagaID) FROM tCardDamjlaga WHERE CardID = @p1)
                INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, work_minute, [Date], color_group_id)
                SELECT @p2, cp.ClothesSizeID, c.Cost, 3, c.d, zv.group_id FROM tCardProperty cp INNER JOIN tZagvarVar zv ON cp.ZagvarVarID = zv.ZagvarVarID
                    CROSS JOIN (SELECT 500.0 Cost, CAST('2020-01-01' AS datetime) d UNION ALL SELECT 1050.0, CAST('2021-01-01' AS datetime)) c WHERE cp.CardID = @p1
                INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount)
                SELECT MIN(zd.ZagvarDamjlagaID), @p2, 2 FROM tZagvarDamjlaga zd INNER JOIN tCardProperty cp ON zd.ZagvarID = cp.ZagvarID WHERE cp.CardID = @p1", group, card, factor);
            FenlenixCardDuudah.PMain form = Call(card);
            GridView steps = Ui.Field<GridView>(form, "gvDamjlaga");
            Ui.Run(() =>
            {
                steps.FocusedRowHandle = 0;
                steps.FocusedColumn = steps.Columns["Cost"];
                steps.ShowEditor();
            });
            Button ellipsis = (Button)typeof(DevExpress.XtraGrid.Views.Base.ColumnView).GetField("ellipsis", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(steps);
            Ui.Post(() => ellipsis.PerformClick());
            FLineCost lines = Ui.WaitForm<FLineCost>();
            GridView view = Ui.Field<GridView>(lines, "gvZDCF");
            // The factor of the step's group's child group is offered, and the stage's count comes priced at the latest rate.
            Assert.Equal(1, Ui.Run(() => ((System.Data.DataTable)Ui.Field<DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit>(lines, "repCF").DataSource).Select("ZDCostFactorID=" + factor).Length));
            Assert.Equal(2100.0, Ui.Run(() => Convert.ToDouble(view.GetRowCellValue(0, "TotalCost"))));

            Ui.Click(Ui.Field<SimpleButton>(lines, "btAddCF"));
            Assert.True(Ui.WaitFor(() => view.RowCount == 2));
            Ui.Click(Ui.Field<SimpleButton>(lines, "btDone"));
            Assert.Equal("Зарим мөрийн ажилбарыг сонгоогүй байна!\n", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                view.SetRowCellValue(1, "ZDCostFactorID", factor);
                view.SetRowCellValue(1, "FCount", 1);
            });
            Ui.Click(Ui.Field<SimpleButton>(lines, "btDone"));
            Assert.Equal("Зарим Ажилбар нэгээс олон удаа сонгогдсон байна!\n", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => view.FocusedRowHandle = 1);
            Ui.Click(Ui.Field<SimpleButton>(lines, "btRemoveCF"));
            Ui.Click(Ui.Field<SimpleButton>(lines, "btDone"));
            Assert.True(Ui.WaitFor(() => lines.IsDisposed));
            Assert.Equal(2100.0, Ui.Run(() => steps.GetRowCellValue(0, "Cost")));
            Assert.Equal(6.0, Ui.Run(() => steps.GetRowCellValue(0, "TimeWorked")));
            Assert.Equal(2100.0, Record(card, "Сүлжих", "UnelgeeFirst"));
            Assert.Equal(2.0, Db.Scalar("SELECT FCount FROM tCDWhoDo_CF WHERE CDWhoDoID=@p0 AND Cost=1050", Record(card, "Сүлжих", "CDWhoDoID")));
            Assert.Equal(6.0, Db.Scalar("SELECT MIN(r.TimeToWork) FROM tCardDamjlagaRouter r INNER JOIN tCDWhoDo cw ON r.CardDamjlagaID = cw.CardDamjlagaID WHERE cw.CDWhoDoID=@p0", Record(card, "Сүлжих", "CDWhoDoID")));

            // The rate's editor opens on 2,100.00 and its "..." ends it; saved with the editor open
            // again, the steps are reloaded.
            Ui.Run(() => steps.ShowEditor());
            Ui.Post(() => ellipsis.PerformClick());
            lines = Ui.WaitForm<FLineCost>();
            Assert.False(Ui.Run(() => steps.IsEditing));
            Ui.Click(Ui.Field<SimpleButton>(lines, "btDone"));
            Assert.True(Ui.WaitFor(() => lines.IsDisposed));
            Ui.Run(() =>
            {
                steps.SetRowCellValue(0, "WhoDoneID", worker);
                steps.ShowEditor();
            });
            Ui.Click(Ui.Field<SimpleButton>(form, "btDone"));
            Assert.Equal("Амжилттай хадгалагдлаа!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(worker, Record(card, "Сүлжих", "LaborID"));
            Assert.Equal(3, Ui.Run(() => steps.RowCount));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void DirectMove_MovesTheCardToTheNextWorkshopPostsItsYarnToFinanceAndRefusesUnfinishedWorkOrAMissingWeight()
        {
            int card = Card(), user = User();
            int colour = Modules.Insert("INSERT INTO tUtasColor (ColorCode, ColorName) VALUES (@p0, N'Хар')", Db.Unique("U"));
            Db.Scalar(@"INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, percent_prog, percent_done) SELECT ZagvarVarID, @p0, 60, 60 FROM tCardProperty WHERE CardID = @p1
                INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, percent_prog) SELECT ZagvarVarID, @p0, 40 FROM tCardProperty WHERE CardID = @p1", colour, card);
            FenlenixCardDuudah.PMain form = Call(card);
            Menu(form, "tsmShinjuulehDirect");
            Assert.StartsWith("Хаанаас шилжүүлэг хийх нь тодорхойгүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            CompleteKnitting(card);
            Menu(form, "tsmShinjuulehDirect");
            Assert.Equal("Картын жинг зарим цех дээр оруулаагүй байна!", Ui.AnswerMessageBox(DialogResult.OK));

            Db.Scalar("UPDATE tCard_Tseh_Order SET temp_weight_out = 2.5 WHERE CardID=@p0 AND TsehID = dbo.GetTsehByCode('fenlenix')", card);
            FormPlugin.DefaultSettings.IsConnectedOF = true;
            FormPlugin.DefaultSettings.OF_DBName = "ORIONFinance";
            _static.rm = new System.Resources.ResourceManager("BeldeFen._resource", typeof(MainForm).Assembly);
            try
            {
                Menu(form, "tsmShinjuulehDirect");
                GridView steps = Ui.Field<GridView>(form, "gvDamjlaga");
                // Called again, the card's sewing is open for work.
                Assert.True(Ui.WaitFor(() => false.Equals(steps.GetRowCellValue(2, "IsFreezeRow"))));
            }
            finally
            {
                FormPlugin.DefaultSettings.IsConnectedOF = false;
            }
            Assert.Equal(2.5, Db.Scalar(@"SELECT l.weight_out FROM tCard_Move_Line l INNER JOIN tCard_Move m ON l.move_id = m.id
                WHERE l.CardID=@p0 AND m.from_tseh_id = dbo.GetTsehByCode('fenlenix') AND m.to_tseh_id = dbo.GetTsehByCode('oyox') AND m.UserID=@p1", card, user));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tCard_Tseh_Order WHERE CardID=@p0 AND TsehID = dbo.GetTsehByCode('oyox') AND date_moved IS NOT NULL", card));
            Assert.Equal(2.5m, Db.Scalar("SELECT SUM(quantity) FROM [ORIONFinance].dbo.Inv_DU_Expense_Line WHERE card_no=@p0", CardNo(card)));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tTemp_CardShiljuulegChoosed WHERE CardID=@p0", card));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void MoveUndoAndMinutes_CallTheirModulesWithTheCardsWorkshopsAndModel()
        {
            int card = Card();
            CompleteKnitting(card);
            System.Collections.Generic.List<object[]> calls = new System.Collections.Generic.List<object[]>();
            TOnSenderCallModule record = (name, args) =>
            {
                calls.Add(new object[] { name, string.Join(",", args) });
                return null;
            };
            FormPlugin.onSenderCallModule += record;
            FormPlugin.DefaultSettings.IsForSmall = true;
            try
            {
                FenlenixCardDuudah.PMain form = Call(card);
                string tseh = Db.Scalar("SELECT dbo.GetTsehByCode('fenlenix')") + "," + Db.Scalar("SELECT dbo.GetTsehByCode('oyox')");
                Menu(form, "tsmShiljuuleh");
                Assert.True(Ui.WaitFor(() => calls.Count == 1));
                Assert.Equal(new object[] { "FenlenixCardMove", card + "," + tseh + ",0" }, calls[0]);
                Menu(form, "tsmDisSend");
                Assert.Equal("Буцаах шилжүүлэг энэ картад хийгдээгүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
                Db.Scalar(@"INSERT INTO tCard_Move (from_tseh_id, to_tseh_id, date_moved) VALUES (dbo.GetTsehByCode('fenlenix'), dbo.GetTsehByCode('oyox'), GETDATE())
                    INSERT INTO tCard_Move_Line (move_id, CardID, from_order, to_order) VALUES (SCOPE_IDENTITY(), @p0, 1, 3)", card);
                Menu(form, "tsmDisSend");
                Assert.True(Ui.WaitFor(() => calls.Count == 2));
                Assert.Equal(new object[] { "FenlenixCardShiljuuleg", card + "," + tseh + ",1" }, calls[1]);
                Menu(form, "msManageTimeToFinish");
                Assert.True(Ui.WaitFor(() => calls.Count == 3));
                Assert.Equal(new object[] { "ZagvarDamjlagaLaborTime", Db.Scalar("SELECT ZagvarID FROM tCardProperty WHERE CardID=@p0", card) + ",Stoll" }, calls[2]);
                Ui.Run(() => form.Close());
            }
            finally
            {
                FormPlugin.onSenderCallModule -= record;
                FormPlugin.DefaultSettings.IsForSmall = false;
            }
        }

        [Fact]
        public void EtsesCards_ListsTheCardsInFinishingAndCallsThePickedOne()
        {
            int card = Card();
            Db.Scalar(@"INSERT INTO tCard_Tseh_Order (CardID, [Order], TsehID, date_moved) VALUES (@p0, 5, dbo.GetTsehByCode('etses'), GETDATE())
                INSERT INTO tCard_Move (from_tseh_id, to_tseh_id, date_moved) VALUES (dbo.GetTsehByCode('oyox'), dbo.GetTsehByCode('etses'), GETDATE())
                INSERT INTO tCard_Move_Line (move_id, CardID, from_order, to_order) VALUES (SCOPE_IDENTITY(), @p0, 3, 5)", card);
            FenlenixCardDuudah.PMain form = Modules.Open<FenlenixCardDuudah.PMain>("FenlenixCardDuudah");
            Menu(form, "tsmShowEtsesCards");
            FShowEtsesCards cards = Ui.WaitForm<FShowEtsesCards>();
            GridView view = Ui.Field<GridView>(cards, "gvCards");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "CardNo", CardNo(card)));
            Ui.Click(Ui.Field<SimpleButton>(cards, "btDone"));
            Assert.True(Ui.WaitFor(() => Ui.Field<GridView>(form, "gvDamjlaga").RowCount == 3));
            Assert.Equal(CardNo(card).Substring(6), Ui.Run(() => Ui.Field<TextEdit>(form, "tbCardNoIndex").Text));
            Ui.Run(() => form.Close());
        }
        /// <summary>021's window with the card focused and its records listed.</summary>
        private static FenlenixCard.PMain OpenCards(int card)
        {
            FenlenixCard.PMain form = Modules.Open<FenlenixCard.PMain>("FenlenixCard");
            GridView cards = Ui.Field<GridView>(form, "gvCard");
            Ui.Run(() => cards.FocusedRowHandle = Modules.RowOf(cards, "CardID", card));
            Assert.True(Ui.WaitFor(() => card.Equals(cards.GetRowCellValue(cards.FocusedRowHandle, "CardID")) && Ui.Field<GridView>(form, "gvWhoDo").RowCount >= 3));
            return form;
        }

        [Fact]
        public void CreateReDo_AddsAReworkLineForTheRecordWithTheSuggestedRateReopensTheWorkshopAndRefusesTooManyOrNoReason()
        {
            int card = Card();
            CompleteKnitting(card);
            FenlenixCard.PMain form = OpenCards(card);
            GridView records = Ui.Field<GridView>(form, "gvWhoDo");
            Ui.Run(() => records.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(form, "btCreateReDo"));
            FenlenixCard.FManageBackReDo dialog = Ui.WaitForm<FenlenixCard.FManageBackReDo>();
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbQuantity").Text = "20");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Дахин хийх тоо ширхэг нь карт дахь хувцасны тоо ширхэгээс их байна!\nДамжлагын дахин хийх болсон шалтгааныг оруулаагүй байна!\n",
                Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbQuantity").Text = "2";
                Ui.Field<TextEdit>(dialog, "tbDesc").Text = "Нүхтэй";
            });
            Assert.Equal("20", Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbUnelgeeJishig").Text));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => records.RowCount == 4));
            Assert.Equal(1, Db.Scalar(@"SELECT COUNT(*) FROM tCDWhoDo cw INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
                WHERE cd.CardID=@p0 AND cw.Quantity=2 AND cw.UnelgeeFirst=100 AND cw.[Desc]=N'Нүхтэй' AND cw.CreatedDateForReDo IS NOT NULL", card));
            Assert.Equal(2, FenlenixCard.common.QuantityReDo);
            // Knitting has a record to do again: it is no longer completed.
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT date_completed FROM tCard_Tseh_Order WHERE CardID=@p0 AND TsehID = dbo.GetTsehByCode('fenlenix')", card));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void EditReDo_SavesTheReworkLineAndRefusesAnotherRecord()
        {
            int card = Card();
            Db.Scalar(@"INSERT INTO tCDWhoDo (CardDamjlagaID, Quantity, UnelgeeFirst, UnelgeeHand, [Desc], CreatedDateForReDo)
                SELECT MAX(CardDamjlagaID), 2, 30, 30, N'Нүхтэй', GETDATE() FROM tCardDamjlaga WHERE CardID = @p0", card);
            FenlenixCard.PMain form = OpenCards(card);
            GridView records = Ui.Field<GridView>(form, "gvWhoDo");
            Assert.True(Ui.WaitFor(() => records.RowCount == 4));
            Ui.Run(() => records.FocusedRowHandle = 0);
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditReDo"));
            Assert.Equal("Дахин хийлтийн мөр сонгоогүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => records.FocusedRowHandle = Modules.RowOf(records, "Desc", "Нүхтэй"));
            Ui.Click(Ui.Field<SimpleButton>(form, "btEditReDo"));
            FenlenixCard.FManageBackReDo dialog = Ui.WaitForm<FenlenixCard.FManageBackReDo>();
            Assert.Equal("2", Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbQuantity").Text));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbQuantity").Text = "3";
                Ui.Field<TextEdit>(dialog, "tbUnelgee").Text = "45";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => 3.Equals(records.GetRowCellValue(Modules.RowOf(records, "Desc", "Нүхтэй"), "Quantity"))));
            Assert.Equal(45.0, Db.Scalar("SELECT UnelgeeHand FROM tCDWhoDo cw INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID WHERE cd.CardID=@p0 AND cw.Quantity=3", card));
            Ui.Run(() => form.Close());
        }
        [Fact]
        public void UpdateQuantity_SavesTheCardsQuantityWeightAndWhatFollowsItWarnsAboveTheOrderAndRefusesTheOldWeightOrLessThanItsSubCards()
        {
            int card = Card();
            Db.Scalar("UPDATE tCard_Move_Line SET weight_out = 2.5 WHERE CardID=@p0", card);
            int sub = Modules.Insert("INSERT INTO tCard (CardNo, Quantity, HeadCardID) VALUES (@p0, 9, @p1)", Db.Unique("S"), card);
            FenlenixCard.PMain form = OpenCards(card);
            Ui.Click(Ui.Field<SimpleButton>(form, "btUpdateQuantity"));
            FenlenixCard.FUpdateQuantity dialog = Ui.WaitForm<FenlenixCard.FUpdateQuantity>();
            Assert.Equal("Картын бүртгэл засах", Ui.Run(() => dialog.Text));
            Assert.Equal("2.5", Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbWeightOld").Text));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbQuantity").Text = "9";
                Ui.Field<TextEdit>(dialog, "tbWeightNew").Text = "2.5";
            });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Картын шинэ жин нь хуучин жинтэй ижил байна. Картаа дахин жинлэнэ үү!\nТоо ширхэг нь энэ картын дэд картууд дахь тоо ширхэгээс багадаа 1 -р илүү байх ёстой!\n",
                Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() =>
            {
                Ui.Field<TextEdit>(dialog, "tbQuantity").Text = "13";
                Ui.Field<TextEdit>(dialog, "tbWeightNew").Text = "3.3";
            });
            // The order line has 12, all of them on this card.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Таны оруулсан тоо ширхэг боломжит тоо ширхэгээс хэтэрсэн байна!\nТа үргэлжлүүлэх үү?", Ui.AnswerMessageBox(DialogResult.No));
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbQuantity").Text = "11");
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(11, Db.Scalar("SELECT Quantity FROM tCard WHERE CardID=@p0", card));
            Assert.Equal(3.3, Db.Scalar("SELECT weight_out FROM tCard_Move_Line WHERE CardID=@p0 AND move_id = dbo.GetCardLastMove(@p0)", card));
            Assert.Equal(11, Db.Scalar("SELECT MIN(Quantity) FROM tCardDamjlaga WHERE CardID=@p0", card));
            Assert.Equal(110.0, Convert.ToDouble(Record(card, "Оёх", "UnelgeeFirst")), 6);
            Assert.Equal(11, Db.Scalar("SELECT p.Quantity FROM tZahialgaPlanList p INNER JOIN tCard c ON p.ZPLID = c.ZPLID WHERE c.CardID=@p0", card));
            Ui.Run(() => form.Close());
        }
    }
}
