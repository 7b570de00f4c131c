using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using tModulePermission;
using Xunit;

namespace BeldeFen.Tests
{
    public class ModulePermissionTests
    {
        /// <summary>Types path into the open-file dialog that is up and presses its Open button.</summary>
        internal static void ChooseFile(string path)
        {
            Form form = Ui.WaitForm<Form>(f => f.GetType().Name == "DialogForm");
            Ui.Run(() =>
            {
                FileDialog dialog = Ui.Field<FileDialog>(form, "owner");
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
            });
        }

        [Fact]
        public void AddModule_RegistersAModuleDllThatTheListAndTheHostShowAndRefusesOthers()
        {
            // The host's images, named as the tests' Host names them (Program.Main's name is hidden).
            _static.rm = new ResourceManager("BeldeFen._resource", typeof(MainForm).Assembly);
            int last = (int)Db.Scalar("SELECT MAX(ModuleID) FROM Rm_Module");
            string image = Path.Combine(Path.GetTempPath(), Db.Unique("module") + ".png");
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(image, ImageFormat.Png);
            }
            PMain form = Modules.Open<PMain>("tModulePermission");
            GridView view = Ui.Field<GridView>(form, "gvModule");
            Assert.True(Modules.RowOf(view, "ModuleName", "OtherThing") >= 0);
            int rows = Ui.Run(() => view.RowCount);

            Ui.Click(Ui.Field<SimpleButton>(form, "btnAdd"));
            FAddModule dialog = Ui.WaitForm<FAddModule>();
            Ui.Click(Ui.Field<SimpleButton>(dialog, "sbtOk"));
            Assert.Equal(MESSAGE.NO_MODULE_FILE + Environment.NewLine + MESSAGE.NO_MODULE_IMAGE + Environment.NewLine, Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "simpleButton1"));
            ChooseFile(image);
            Assert.True(Ui.WaitFor(() => Ui.Field<PictureEdit>(dialog, "picImage").Image != null));
            Ui.Click(Ui.Field<SimpleButton>(dialog, "btnSelect"));
            ChooseFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginInterface.dll"));
            Assert.Equal("PluginInterface.dll" + MESSAGE.LOAD_CLASS_ERROR, Ui.AnswerMessageBox(DialogResult.OK));
            // The refused file is not kept as the module file.
            Ui.Click(Ui.Field<SimpleButton>(dialog, "sbtOk"));
            Assert.Equal(MESSAGE.NO_MODULE_FILE + Environment.NewLine, Ui.AnswerMessageBox(DialogResult.OK));

            Ui.Click(Ui.Field<SimpleButton>(dialog, "btnSelect"));
            ChooseFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OtherThing.dll"));
            Assert.True(Ui.WaitFor(() => Ui.Field<FAddModule.OneModuleM>(dialog, "thisMod").ModuleGUID == "c3e58f61-2a7d-4b90-9e14-5d6f0a7b0016"));
            Ui.Run(() => Ui.Field<CheckBox>(dialog, "checkBox2").Checked = true);
            Ui.Click(Ui.Field<SimpleButton>(dialog, "sbtOk"));
            Assert.True(Ui.WaitFor(() => view.RowCount == rows + 1));

            int id = (int)Db.Scalar("SELECT MAX(ModuleID) FROM Rm_Module");
            Assert.True(id > last);
            Assert.Equal("OtherThing|Туслах материал|c3e58f61-2a7d-4b90-9e14-5d6f0a7b0016|OtherThing.dll|1.0.0.0|-13676721",
                Db.Scalar("SELECT ModuleName + N'|' + ModuleNameMon + N'|' + ModuleGuid + N'|' + FileName + N'|' + [Version] + N'|' + CAST(LeftColumnColor AS nvarchar(20)) FROM Rm_Module WHERE ModuleID=@p0 AND IsAdd=0 AND IsOperate=1", id));
            using (Image saved = Image.FromStream(new MemoryStream((byte[])Db.Scalar("SELECT moduleImage FROM Rm_Module WHERE ModuleID=@p0", id))))
            {
                Assert.Equal(new Size(40, 30), saved.Size);
            }
            Assert.Contains(Ui.Run(() => Host.LoadLaunchers()), l => l.GetModuleKey() == "OtherThing" && l.GetAssemblyPath().EndsWith("OtherThing.dll") && l.isActive);
            Assert.Equal(2, Ui.Run(() => Host.LoadLaunchers()).Count(l => l.GetModuleKey() == "OtherThing"));
            Db.Scalar("DELETE FROM Rm_Module WHERE ModuleID > @p0", last);
            Ui.Run(() => form.Close());
            File.Delete(image);
        }
    }
}
