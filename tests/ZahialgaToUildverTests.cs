using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting.Preview;
using Xunit;
using ZahialgaToUildver;

namespace BeldeFen.Tests
{
    public class ZahialgaToUildverTests
    {
        // An order of two models, the first in two colours, each line in three sizes (quantities 10+s,
        // 20+s, 30+s by line and size); the models knit then sew, knitting priced 5 a unit of a factor
        // counted twice. Returns the order; codes, sizes and cells (OMListCSID by line and size) come out.
        private static int Order(out string[] codes, out string[] sizes, out int[,] cells)
        {
            int colourGroup = Modules.Insert("INSERT INTO tZagvarVarGroup (name) VALUES (@p0)", Db.Unique("cg"));
            sizes = new[] { Db.Unique("S"), Db.Unique("S"), Db.Unique("S") };
            int[] sizeIds = new int[3];
            int factor = Modules.Insert("INSERT INTO tZDCostFactor (code, FactorDesc, FactorGroupID) VALUES (@p0, 'knit', @p1)",
                Db.Unique("F"), Modules.Insert("INSERT INTO tZDCFactorGroup (GroupDesc) VALUES (@p0)", Db.Unique("fg")));
            for (int s = 0; s < 3; s++)
            {
                // Shown in the order of [Order]: the third size first.
                sizeIds[s] = Modules.Insert("INSERT INTO tClothesSize ([Size], [Order]) VALUES (@p0, @p1)", sizes[s], new[] { 2, 3, 1 }[s]);
                Db.Scalar("INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, work_minute, [Date], color_group_id) VALUES (@p0, @p1, 5, 1.5, GETDATE(), @p2)", factor, sizeIds[s], colourGroup);
            }
            int knit = Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (@p0)", Db.Unique("knit"));
            int sew = Modules.Insert("INSERT INTO tDamjlagaInfo (DamjlagaName) VALUES (@p0)", Db.Unique("sew"));
            int order = Modules.Insert("INSERT INTO tDotoodZahialga ([Date], [Desc], DateToEndFenlenix, DateToEndOyox, DateToEnd) VALUES (GETDATE(), @p0, '2030-01-01', '2030-01-02', '2030-01-03')", Db.Unique("order "));
            codes = new[] { Db.Unique("Z"), Db.Unique("Z") };
            cells = new int[3, 3];
            int line = 0;
            for (int m = 0; m < 2; m++)
            {
                int model = Modules.Insert("INSERT INTO tZagvar (ZagvarCode, IsInStoll) VALUES (@p0, 0)", codes[m]);
                int stage = Modules.Insert("INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], TsehID) SELECT @p0, @p1, 8, TsehID FROM tTseh WHERE code = 'fenlenix'", model, knit);
                Db.Scalar("INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount) VALUES (@p0, @p1, 2)", stage, factor);
                Db.Scalar("INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], TsehID) SELECT @p0, @p1, 16, TsehID FROM tTseh WHERE code = 'oyox'", model, sew);
                foreach (string colour in m == 0 ? new[] { "black", "white" } : new[] { "black" })
                {
                    int variant = Modules.Insert("INSERT INTO tZagvarVar (ZagvarID, VarName, group_id) VALUES (@p0, @p1, @p2)", model, colour, colourGroup);
                    int omList = Modules.Insert("INSERT INTO tOMListDotood (DotoodZahialgaID, ZagvarVarID) VALUES (@p0, @p1)", order, variant);
                    for (int s = 0; s < 3; s++)
                    {
                        cells[line, s] = Modules.Insert("INSERT INTO tOMListCS (OMListDotoodID, ClothesSizeID, Quantity) VALUES (@p0, @p1, @p2)", omList, sizeIds[s], 10 * (line + 1) + s);
                    }
                    line++;
                }
            }
            return order;
        }

        // A T-card of a cell.
        private static int TCard(int order, int cell, int quantity)
        {
            return Modules.Insert("INSERT INTO tZahialgaPlanList (ZahialgaID, ZagvarID, OMListCSID, Quantity) "
                + "SELECT @p0, v.ZagvarID, cs.OMListCSID, @p2 FROM tOMListCS cs INNER JOIN tOMListDotood ol ON cs.OMListDotoodID = ol.OMListDotoodID "
                + "INNER JOIN tZagvarVar v ON ol.ZagvarVarID = v.ZagvarVarID WHERE cs.OMListCSID = @p1", order, cell, quantity);
        }

        private static PMain OpenOn(int order)
        {
            PMain form = Modules.Open<PMain>("ZahialgaToUildver");
            GridView view = Ui.Field<GridView>(form, "gvZahialga");
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "DotoodZahialgaID", order));
            return form;
        }

        private static T OpenDialog<T>(PMain form, string button) where T : Form
        {
            Ui.Click(Ui.Field<SimpleButton>(form, button));
            return Ui.WaitForm<T>();
        }

        // Focuses the pivot's cell of a size on the line of an order line's cell (and T-card); false when there is none.
        private static bool Focus(PivotGridControl pivot, int cell, string size, object tCard = null)
        {
            int variant = (int)Db.Scalar("SELECT ol.ZagvarVarID FROM tOMListCS cs INNER JOIN tOMListDotood ol ON cs.OMListDotoodID = ol.OMListDotoodID WHERE cs.OMListCSID=@p0", cell);
            return Ui.Run(() =>
            {
                for (int y = 0; pivot.GetFieldValue(pivot.Fields["ZagvarVarID"], y) != null; y++)
                {
                    for (int x = 0; pivot.GetFieldValue(pivot.Fields["Размер"], x) != null; x++)
                    {
                        if (variant.Equals(pivot.GetFieldValue(pivot.Fields["ZagvarVarID"], y)) && size.Equals(pivot.GetFieldValue(pivot.Fields["Размер"], x))
                            && (tCard == null || tCard.Equals(pivot.GetFieldValue(pivot.Fields["Т-Карт"], y))))
                        {
                            pivot.Cells.FocusedCell = new Point(x, y);
                            return true;
                        }
                    }
                }
                return false;
            });
        }

        // The text the pivot shows in the focused cell.
        private static string Shown(PivotGridControl pivot)
        {
            return Ui.Run(() => Convert.ToString(pivot.Controls.OfType<DataGridView>().First().CurrentCell.Value));
        }

        private static void SetQuantity(FManageZahListPivot pivot, string quantity)
        {
            Ui.Click(Ui.Field<SimpleButton>(pivot, "btSetQuantity"));
            FManageQuantity dialog = Ui.WaitForm<FManageQuantity>();
            Ui.Run(() => Ui.Field<TextEdit>(dialog, "tbQuantity").Text = quantity);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
        }

        // Another user's card of a T-card, made in a transaction left open: it holds the number the
        // next card of the month gets.
        private static SqlTransaction CardInOpenTransaction(SqlConnection other, int zpl, int cell)
        {
            SqlTransaction tran = other.BeginTransaction();
            SqlCommand cmd = new SqlCommand("spCreateCardByFullAction", other, tran) { CommandType = CommandType.StoredProcedure };
            cmd.Parameters.AddWithValue("@CreatedDate", DateTime.Now);
            cmd.Parameters.AddWithValue("@Quantity", 1);
            cmd.Parameters.AddWithValue("@ListID", cell);
            cmd.Parameters.AddWithValue("@UserID", 1);
            cmd.Parameters.AddWithValue("@Desc", "");
            cmd.Parameters.AddWithValue("@ZPLID", zpl);
            cmd.ExecuteNonQuery();
            return tran;
        }

        // Waits until a statement waits for a lock another transaction holds.
        private static void WaitForALockWait()
        {
            for (int i = 0; i < 400 && (int)Db.Scalar("SELECT COUNT(*) FROM pg_stat_activity WHERE wait_event_type = 'Lock'") == 0; i++)
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void PMain_ListsTheOrdersAndThePlanLinesOfTheFocusedOne()
        {
            int order = Order(out string[] codes, out string[] sizes, out int[,] cells);
            int zpl = TCard(order, cells[1, 2], 7);
            PMain form = OpenOn(order);
            GridView plan = Ui.Field<GridView>(form, "gvPlanList");
            Assert.True(Ui.WaitFor(() => plan.RowCount == 1));
            Assert.Equal(zpl, Ui.Run(() => plan.GetRowCellValue(0, "ZPLID")));
            Assert.Equal(new object[] { codes[0], "white", sizes[2], 7 }, Ui.Run(() => new[] { "ZagvarCode", "VarName", "Size", "Quantity" }.Select(f => plan.GetRowCellValue(0, f)).ToArray()));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void Pivot_ShowsTheOrderBySizeTheTCardsOrOneModelAndPrints()
        {
            int order = Order(out string[] codes, out string[] sizes, out int[,] cells);
            int zpl = TCard(order, cells[0, 1], 5);
            PMain form = OpenOn(order);
            FManageZahListPivot dialog = OpenDialog<FManageZahListPivot>(form, "btZahList");
            PivotGridControl pivot = Ui.Field<PivotGridControl>(dialog, "pgcZahList");
            Assert.Equal(new object[] { sizes[2], sizes[0], sizes[1], null }, Ui.Run(() => Enumerable.Range(0, 4).Select(x => pivot.GetFieldValue(pivot.Fields["Размер"], x)).ToArray()));
            Assert.True(Focus(pivot, cells[0, 1], sizes[1]));
            Assert.Equal("6", Shown(pivot));
            Assert.True(Ui.Run(() => pivot.Controls.OfType<DataGridView>().First().CurrentCell.Style.BackColor == Color.PaleGreen));
            Assert.True(Focus(pivot, cells[2, 0], sizes[0]));

            Ui.Run(() => Ui.Field<ComboBoxEdit>(dialog, "tbZagvarCode").Text = codes[0]);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "tbCallZagvar"));
            Assert.True(Ui.WaitFor(() => !Focus(pivot, cells[2, 0], sizes[0])));
            Assert.True(Focus(pivot, cells[1, 0], sizes[0]));

            Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbShowTCard").Checked = true);
            Assert.True(Ui.WaitFor(() => Focus(pivot, cells[0, 1], sizes[1], zpl)));
            Assert.Equal("5", Shown(pivot));
            Assert.False(Focus(pivot, cells[1, 0], sizes[0]));

            Ui.Click(Ui.Field<SimpleButton>(dialog, "simpleButton1"));
            PrintPreviewFormEx preview = Ui.WaitForm<PrintPreviewFormEx>();
            Assert.Equal(2, Ui.Run(() => preview.Controls.OfType<ListView>().First().Items.Count));
            Ui.Run(() => preview.Close());
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void SetQuantity_MakesATCardOfTheCellAndChangesIt()
        {
            int order = Order(out string[] codes, out string[] sizes, out int[,] cells);
            TCard(order, cells[0, 2], 2);
            PMain form = OpenOn(order);
            FManageZahListPivot dialog = OpenDialog<FManageZahListPivot>(form, "btZahList");
            PivotGridControl pivot = Ui.Field<PivotGridControl>(dialog, "pgcZahList");
            Assert.True(Focus(pivot, cells[0, 2], sizes[2]));
            Assert.Equal("10", Shown(pivot));

            SetQuantity(dialog, "x");
            Assert.Equal("Тоо ширхэгийг оруулаагүй эсвэл буруу оруулсан байна!", Ui.AnswerMessageBox(DialogResult.OK));
            FManageQuantity quantity = Ui.WaitForm<FManageQuantity>();
            Assert.Equal("10", Ui.Run(() => Ui.Field<LabelControl>(quantity, "lbNotPlanned").Text));
            Ui.Run(() => Ui.Field<TextEdit>(quantity, "tbQuantity").Text = "11");
            Ui.Click(Ui.Field<SimpleButton>(quantity, "btDone"));
            Assert.Equal("Тоо ширхэг нь Т-Карт үүсээгүй тоо ширхэгээс (10) их байж болохгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => Ui.Field<TextEdit>(quantity, "tbQuantity").Text = "4");
            Ui.Click(Ui.Field<SimpleButton>(quantity, "btDone"));
            Assert.True(Ui.WaitFor(() => Focus(pivot, cells[0, 2], sizes[2]) && Shown(pivot) == "6"));
            int zpl = (int)Db.Scalar("SELECT ZPLID FROM tZahialgaPlanList WHERE OMListCSID=@p0 AND Quantity=4 AND ZahialgaID=@p1", cells[0, 2], order);

            Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbShowTCard").Checked = true);
            Assert.True(Ui.WaitFor(() => Focus(pivot, cells[0, 2], sizes[2], zpl)));
            SetQuantity(dialog, "9");
            Assert.True(Ui.WaitFor(() => Focus(pivot, cells[0, 2], sizes[2], zpl) && Shown(pivot) == "9"));
            // The data changed: the order's window lists the new T-card when the list closes.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
            GridView plan = Ui.Field<GridView>(form, "gvPlanList");
            Assert.True(Ui.WaitFor(() => Modules.RowOf(plan, "ZPLID", zpl) >= 0));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void DeleteTCard_IsRefusedWhileItHasCards()
        {
            int order = Order(out string[] codes, out string[] sizes, out int[,] cells);
            int used = TCard(order, cells[0, 0], 3);
            int free = TCard(order, cells[0, 1], 3);
            Db.Scalar("INSERT INTO tCard (CardNo, Quantity, ZPLID) VALUES (@p0, 3, @p1)", Db.Unique("c"), used);
            PMain form = OpenOn(order);
            FManageZahListPivot dialog = OpenDialog<FManageZahListPivot>(form, "btZahList");
            PivotGridControl pivot = Ui.Field<PivotGridControl>(dialog, "pgcZahList");
            Ui.Run(() => Ui.Field<RadioButton>(dialog, "rbShowTCard").Checked = true);
            ToolStripMenuItem delete = Ui.Field<ToolStripMenuItem>(dialog, "tsmDeleteTCard");

            Assert.True(Ui.WaitFor(() => Focus(pivot, cells[0, 0], sizes[0], used)));
            Ui.Post(() => delete.PerformClick());
            Assert.Equal("Уг Т-Картаас карт үүссэн байгаа тул устгах боломжгүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.True(Focus(pivot, cells[0, 1], sizes[1], free));
            Ui.Post(() => delete.PerformClick());
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => !Focus(pivot, cells[0, 1], sizes[1], free)));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZahialgaPlanList WHERE ZPLID IN (@p0, @p1)", used, free));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void CreateCards_MakesACardForEveryTCardWithItsStepsRouteAndManualDeadlinesAndRefusesAClearedOne()
        {
            int order = Order(out string[] codes, out string[] sizes, out int[,] cells);
            int[] zpls = { TCard(order, cells[0, 0], 4), TCard(order, cells[1, 1], 5), TCard(order, cells[2, 2], 6) };
            PMain form = OpenOn(order);
            FCreateCards dialog = OpenDialog<FCreateCards>(form, "btCreateCards");
            DateEdit sewing = Ui.Field<DateEdit>(dialog, "dtpDateToEndOyox");
            Ui.Run(() => sewing.EditValue = null);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Дуусгах огноонуудыг заавал оруулах ёстой!", Ui.AnswerMessageBox(DialogResult.OK));
            DateEdit start = Ui.Field<DateEdit>(dialog, "dtpDateStart");
            object today = Ui.Run(() => start.EditValue);
            Ui.Run(() => { sewing.EditValue = new DateTime(2031, 5, 6, 7, 8, 0); start.EditValue = null; });
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Карт үүсгэж буй огноог заавал оруулах ёстой!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => start.EditValue = today);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(3, Db.Scalar("SELECT COUNT(*) FROM tCard WHERE ZPLID IN (@p0, @p1, @p2)", zpls[0], zpls[1], zpls[2]));
            GridView plan = Ui.Field<GridView>(form, "gvPlanList");
            Assert.True(Ui.WaitFor(() => Ui.Run(() => plan.GetRowCellValue(Modules.RowOf(plan, "ZPLID", zpls[1]), "CardNo")) is string));

            int card = (int)Db.Scalar("SELECT CardID FROM tCard WHERE ZPLID=@p0", zpls[1]);
            string number = (string)Db.Scalar("SELECT CardNo FROM tCard WHERE CardID=@p0 AND Quantity=5 AND QuantityOld=5 AND IsSample=0", card);
            Assert.Equal(DateTime.Now.ToString("yy.MM-"), number.Substring(0, 6));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tCardProperty cp INNER JOIN tZagvarVar v ON cp.ZagvarVarID = v.ZagvarVarID "
                + "WHERE cp.CardID=@p0 AND cp.ListID=@p1 AND v.VarName='white' AND cp.ZagvarID=v.ZagvarID", card, cells[1, 1]));
            // Knitting: 5 a unit counted twice, 1.5 minutes each, for 5 pieces; sewing has no rate.
            string step = "SELECT {0} FROM tCardDamjlaga cd INNER JOIN tCDWhoDo w ON cd.CardDamjlagaID = w.CardDamjlagaID AND w.Quantity = 5 "
                + "INNER JOIN tCardDamjlagaRouter r ON cd.CardDamjlagaID = r.CardDamjlagaID AND r.Cost = w.UnelgeeFirst WHERE cd.CardID=@p0 AND cd.[Order]=@p1";
            Assert.Equal(50.0, Db.Scalar(string.Format(step, "w.UnelgeeFirst"), card, 8));
            Assert.Equal(15.0, Db.Scalar(string.Format(step, "r.TimeToWork"), card, 8));
            Assert.Equal(0.0, Db.Scalar(string.Format(step, "w.UnelgeeFirst"), card, 16));
            Assert.Equal(3, Db.Scalar("SELECT COUNT(*) FROM tCard_Tseh_Order o INNER JOIN tTseh t ON o.TsehID = t.TsehID WHERE o.CardID=@p0 "
                + "AND ((t.code='created' AND o.[Order]=0 AND o.date_completed IS NOT NULL) OR (t.code='fenlenix' AND o.[Order]=8) OR (t.code='oyox' AND o.[Order]=16))", card));
            Assert.Equal(new DateTime(2031, 5, 6, 7, 8, 0), Db.Scalar("SELECT o.date_to_end FROM tCard_Tseh_Order o INNER JOIN tTseh t ON o.TsehID = t.TsehID WHERE o.CardID=@p0 AND t.code='oyox'", card));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tCard_Move_Line l INNER JOIN tCard_Move m ON l.move_id = m.id WHERE l.CardID=@p0 AND m.to_tseh_id = (SELECT TsehID FROM tTseh WHERE code='created')", card));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void CreateCards_StopsOnADuplicateCardNumberOrWhenClosed()
        {
            int order = Order(out string[] codes, out string[] sizes, out int[,] cells);
            int other = Order(out codes, out sizes, out int[,] otherCells);
            int[] zpls = { TCard(order, cells[0, 0], 4), TCard(order, cells[1, 1], 5) };
            PMain form = OpenOn(order);
            using (SqlConnection user = Db.Open())
            {
                // The other user's card takes the number first: the run stops at its first card.
                SqlTransaction tran = CardInOpenTransaction(user, TCard(other, otherCells[0, 0], 1), otherCells[0, 0]);
                FCreateCards dialog = OpenDialog<FCreateCards>(form, "btCreateCards");
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                WaitForALockWait();
                tran.Commit();
                Assert.Equal("Ижил дугаартай картууд үүсэх боломжгүй байна!", Ui.AnswerMessageBox(DialogResult.OK));
                Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
                Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM tCard WHERE ZPLID IN (@p0, @p1)", zpls[0], zpls[1]));

                // Closed while it waits, the run ends after the card it is making.
                tran = CardInOpenTransaction(user, TCard(other, otherCells[0, 1], 1), otherCells[0, 1]);
                dialog = OpenDialog<FCreateCards>(form, "btCreateCards");
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                WaitForALockWait();
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btCancel"));
                Assert.True(Ui.WaitFor(() => Ui.Field<bool>(dialog, "is_closing")));
                tran.Rollback();
                Assert.True(Ui.WaitFor(() => dialog.IsDisposed && !Ui.Field<System.ComponentModel.BackgroundWorker>(dialog, "bwCreateCards").IsBusy));
                Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tCard WHERE ZPLID IN (@p0, @p1)", zpls[0], zpls[1]));
            }
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void CreateCard_MakesTheCardOfOnePlanLineRetryingADeadlock()
        {
            int order = Order(out string[] codes, out string[] sizes, out int[,] cells);
            int zpl = TCard(order, cells[2, 1], 8);
            PMain form = OpenOn(order);
            GridView plan = Ui.Field<GridView>(form, "gvPlanList");
            Ui.Run(() => plan.FocusedRowHandle = Modules.RowOf(plan, "ZPLID", zpl));
            FCreateCard dialog = OpenDialog<FCreateCard>(form, "btCreateCard");
            Ui.Run(() => Ui.Field<MemoEdit>(dialog, "mDesc").Text = "rush");
            using (SqlConnection user = Db.Open())
            {
                // The other user holds the card number; this card waits for it, holding its own new
                // row, which the other user then needs: a deadlock, whose victim is the card that waited first.
                SqlTransaction tran = CardInOpenTransaction(user, TCard(order, cells[0, 0], 1), cells[0, 0]);
                int next = (int)new SqlCommand("SELECT MAX(CardID) FROM tCard", user, tran).ExecuteScalar() + 1;
                Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
                WaitForALockWait();
                SqlCommand take = new SqlCommand("SET IDENTITY_INSERT tCard ON; INSERT INTO tCard (CardID, CardNo) VALUES (@id, @no); SET IDENTITY_INSERT tCard OFF", user, tran);
                take.Parameters.AddWithValue("@id", next);
                take.Parameters.AddWithValue("@no", Db.Unique("x"));
                take.ExecuteNonQuery();
                tran.Rollback();
            }
            Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tCard WHERE ZPLID=@p0 AND [Desc]=N'rush' AND Quantity=8", zpl));
            Assert.True(Ui.WaitFor(() => Ui.Run(() => plan.GetRowCellValue(Modules.RowOf(plan, "ZPLID", zpl), "CardNo")) is string));
            Ui.Run(() => form.Close());
        }
    }
}
