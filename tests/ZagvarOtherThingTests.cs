using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using PluginInterface;
using Xunit;
using ZagvarOtherThing;

namespace BeldeFen.Tests
{
    public class ZagvarOtherThingTests
    {
        private static int Model()
        {
            return Modules.Insert("INSERT INTO tZagvar (ZagvarCode, ZagvarName) VALUES (@p0, N'model')", Db.Unique("Z"));
        }

        // A material with its unit and a price.
        private static int Material(decimal price)
        {
            int unit = Modules.Insert("INSERT INTO tUnitInfo (UnitName) VALUES (@p0)", Db.Unique("u"));
            int id = Modules.Insert("INSERT INTO tOtherThing (OtherThingName, OtherThingCode, UnitInfoID, is_active) VALUES (@p0, @p0, @p1, 1)", Db.Unique("ot"), unit);
            Db.Scalar("INSERT INTO tOTPrice (OtherThingID, Price, [Date]) VALUES (@p0, @p1, '2026-01-01')", id, price);
            return id;
        }

        private static void Accessory(int model, int material, double quantity)
        {
            Db.Scalar("INSERT INTO tZagvarOtherThing (ZagvarID, OtherThingID, Quantity) VALUES (@p0, @p1, @p2)", model, material, quantity);
        }

        // PMain as 001 opens it: the model and whether it is submitted.
        private static PMain Open(int model, bool submitted, out ModuleResult[] result, out GridView view)
        {
            PMain form = Modules.Create<PMain>("ZagvarOtherThing");
            result = Modules.Pick(form, model, submitted);
            view = Ui.Field<GridView>(form, "gvOT");
            return form;
        }

        [Fact]
        public void AddRemoveAndSave_FillUnitPriceAndTotalAndStoreTheRows()
        {
            int model = Model();
            int kept = Material(3m), removed = Material(1m), added = Material(2.5m);
            Accessory(model, kept, 2);
            Accessory(model, removed, 1);
            PMain form = Open(model, false, out ModuleResult[] result, out GridView view);
            Assert.Equal(2, Ui.Run(() => view.RowCount));
            Assert.Equal(6.0, Ui.Run(() => view.GetRowCellValue(Modules.RowOf(view, "OtherThingID", kept), "TotalCost")));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "OtherThingID", removed));
            Ui.Click(Ui.Field<SimpleButton>(form, "btRemoveOT"));
            Ui.Click(Ui.Field<SimpleButton>(form, "btAddOT"));
            Assert.True(Ui.WaitFor(() => view.RowCount == 2 && Modules.RowOf(view, "OtherThingID", removed) < 0));
            GridControl grid = Ui.Field<GridControl>(form, "gcOT");
            Modules.EditCell(grid, 1, "OtherThingID", added);
            Modules.EditCell(grid, 1, "Quantity", 4.0);
            Assert.Equal(2.5m, Ui.Run(() => view.GetRowCellValue(1, "UnitCost")));
            Assert.Equal(10.0, Ui.Run(() => view.GetRowCellValue(1, "TotalCost")));
            Assert.Equal(Db.Scalar("SELECT UnitName FROM tOtherThing o JOIN tUnitInfo u ON u.UnitInfoID=o.UnitInfoID WHERE OtherThingID=@p0", added), Ui.Run(() => view.GetRowCellValue(1, "UnitName")));

            Ui.Click(Ui.Field<SimpleButton>(form, "btDone"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { DialogResult.OK, true }, result[0].resultList);
            Assert.Equal(2, Db.Scalar("SELECT COUNT(*) FROM tZagvarOtherThing WHERE ZagvarID=@p0", model));
            Assert.Equal(4.0, Db.Scalar("SELECT Quantity FROM tZagvarOtherThing WHERE ZagvarID=@p0 AND OtherThingID=@p1", model, added));
        }

        [Fact]
        public void Save_RefusesARowWithoutMaterialOrQuantityAndAMaterialTwice()
        {
            int model = Model(), material = Material(1m);
            Accessory(model, material, 1);
            PMain form = Open(model, false, out ModuleResult[] result, out GridView view);
            SimpleButton done = Ui.Field<SimpleButton>(form, "btDone");
            Ui.Click(Ui.Field<SimpleButton>(form, "btAddOT"));
            Assert.True(Ui.WaitFor(() => view.RowCount == 2));
            Ui.Click(done);
            Assert.Equal("Туслах материалын зарим мөр дэх материалыг сонгоогүй байна!\n", Ui.AnswerMessageBox(DialogResult.OK));
            Modules.EditCell(Ui.Field<GridControl>(form, "gcOT"), 1, "OtherThingID", material);
            Ui.Click(done);
            Assert.Equal("Туслах материалын зарим мөр дэх тоо хэмжээг оруулаагүй эсвэл буруу оруулсан байна!\nЗарим туслах материал нэгээс олон удаа сонгогдсон байна!\n",
                Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM tZagvarOtherThing WHERE ZagvarID=@p0", model));
            Ui.Click(Ui.Field<SimpleButton>(form, "btCancel"));
            Assert.True(Ui.WaitFor(() => result[0] != null));
            Assert.Equal(new object[] { DialogResult.Cancel, false }, result[0].resultList);
        }

        [Fact]
        public void CopyFrom_AddsTheMaterialsOfAModelChosenAmongThoseWithAccessories()
        {
            int model = Model(), other = Model(), without = Model();
            int shared = Material(1m), more = Material(2m);
            Accessory(model, shared, 1);
            Accessory(other, shared, 5);
            Accessory(other, more, 3);
            PMain form = Open(model, false, out ModuleResult[] result, out GridView view);
            Ui.Click(Ui.Field<SimpleButton>(form, "btCopyFrom"));
            FZagvarCode dialog = Ui.WaitForm<FZagvarCode>();
            LookUpEdit code = Ui.Field<LookUpEdit>(dialog, "lueZagvar");
            int[] offered = Ui.Run(() => ((System.Data.DataTable)code.Properties.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (int)r["ZagvarID"]).ToArray());
            Assert.Contains(other, offered);
            Assert.DoesNotContain(model, offered);
            Assert.DoesNotContain(without, offered);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));
            Assert.Equal("Загвараа сонгоно уу!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => code.EditValue = other);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btDone"));

            Assert.True(Ui.WaitFor(() => view.RowCount == 2));
            Assert.Equal(1.0, Db.Scalar("SELECT Quantity FROM tZagvarOtherThing WHERE ZagvarID=@p0 AND OtherThingID=@p1", model, shared));
            Assert.Equal(3.0, Db.Scalar("SELECT Quantity FROM tZagvarOtherThing WHERE ZagvarID=@p0 AND OtherThingID=@p1", model, more));
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void MaterialButton_PicksTheMaterialThroughModule016()
        {
            int model = Model(), picked = Material(4m);
            System.Collections.Generic.List<string> calls = new System.Collections.Generic.List<string>();
            TOnSenderCallModule host = (module, args) =>
            {
                calls.Add(module);
                return Modules.Create<OtherThing.PMain>(module).ShowDialog(null, args);
            };
            FormPlugin.onSenderCallModule += host;
            try
            {
                PMain form = Open(model, false, out ModuleResult[] result, out GridView view);
                Ui.Click(Ui.Field<SimpleButton>(form, "btAddOT"));
                DataGridView cells = Ui.Run(() => Ui.Field<GridControl>(form, "gcOT").Controls.OfType<DataGridView>().First());
                Button ellipsis = null;
                Assert.True(Ui.WaitFor(() => (ellipsis = cells.Controls.OfType<Button>().FirstOrDefault(b => b.Visible)) != null));
                Ui.Click(ellipsis);
                OtherThing.PMain picker = Ui.WaitForm<OtherThing.PMain>();
                GridView list = Ui.Field<GridView>(picker, "gvOtherThing");
                Ui.Run(() => list.FocusedRowHandle = Modules.RowOf(list, "OtherThingID", picked));
                Ui.Click(Ui.Field<SimpleButton>(picker, "btChoose"));
                Assert.True(Ui.WaitFor(() => Equals(view.GetRowCellValue(0, "OtherThingID"), picked)));
                Assert.Equal(new[] { "OtherThing" }, calls.ToArray());
                Assert.Equal(4m, Ui.Run(() => view.GetRowCellValue(0, "UnitCost")));
                Ui.Run(() => form.Close());
            }
            finally
            {
                FormPlugin.onSenderCallModule -= host;
            }
        }

        [Fact]
        public void Print_ShowsTheAccessoriesUnderTheTitle()
        {
            int model = Model(), material = Material(1m);
            Accessory(model, material, 2);
            PMain form = Open(model, false, out ModuleResult[] result, out GridView view);
            Ui.Click(Ui.Field<SimpleButton>(form, "btPrint"));
            PrintPreviewFormEx preview = Ui.WaitForm<PrintPreviewFormEx>();
            Assert.Equal("Загварын туслах материал", Ui.Run(() => preview.Controls["lbTitle"].Text));
            Assert.Equal(1, Ui.Run(() => ((ListView)preview.Controls["lvDocument"]).Items.Count));
            Ui.Run(() => preview.Close());
            Ui.Run(() => form.Close());
        }

        [Fact]
        public void ReadOnly_WhenTheModelIsSubmittedOrTheUserMayNotEdit()
        {
            PMain form = Open(Model(), true, out ModuleResult[] result, out GridView view);
            string[] buttons = { "btAddOT", "btRemoveOT", "btCopyFrom", "btDone" };
            Assert.All(buttons, b => Assert.False(Ui.Run(() => Ui.Field<SimpleButton>(form, b).Enabled)));
            Assert.False(Ui.Run(() => view.OptionsBehavior.Editable));
            Ui.Run(() => form.Close());

            form = Modules.Create<PMain>("ZagvarOtherThing");
            Ui.Run(() => { form.isEditable = false; form.isDeletable = false; });
            Modules.Pick(form, Model(), false);
            Assert.All(buttons, b => Assert.False(Ui.Run(() => Ui.Field<SimpleButton>(form, b).Enabled)));
            Ui.Run(() => form.Close());

            // Opened from a tile, with no parameters, it closes with nothing to answer.
            form = Modules.Open<PMain>("ZagvarOtherThing");
            Ui.Run(() => form.Close());
        }
    }
}
