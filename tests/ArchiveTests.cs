using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginForms;
using PluginInterface;
using Xunit;
using Zagvar;

namespace BeldeFen.Tests
{
    /// <summary>001's file archive (PluginForms.ucArchive) against the file-archive stand-in.</summary>
    public class ArchiveTests
    {
        private static string Setting(string name, string value)
        {
            return Environment.GetEnvironmentVariable(name) ?? value;
        }

        private static readonly string Url = "http://127.0.0.1:" + Setting("FILEARCHIVE_PORT", "8089") + "/";
        private static readonly string Root = Setting("FILEARCHIVE_ROOT", "/tmp/beldefen-filearchive");

        // Chooses path in the open or save dialog the control shows, as a user types it.
        private static void Choose(FileDialog dialog, string path)
        {
            Form form = (Form)typeof(FileDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            Assert.True(Ui.WaitFor(() => Ui.Run(() => form.Visible)));
            Ui.Run(() => ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path);
            Ui.Click((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
        }

        private static string Upload(ucArchive archive, string path)
        {
            Ui.Click(Ui.Field<SimpleButton>(archive, "btUpload"));
            Choose(Ui.Field<OpenFileDialog>(archive, "openFileDialog1"), path);
            return path;
        }

        [Fact]
        public void Archive_UploadsDownloadsRenamesAndDeletesItsFiles()
        {
            string name = Db.Unique("arch");
            string local = Path.Combine(Root, "D", name);
            string work = Path.Combine(Path.GetTempPath(), Db.Unique("files"));
            Directory.CreateDirectory(work);
            File.WriteAllText(Path.Combine(work, "model.txt"), "drawing of a model");
            File.WriteAllText(Path.Combine(work, "other.txt"), "sizes");
            DefaultSettings settings = FormPlugin.DefaultSettings;
            // As LoadParams would set them from the settings row and the credentials.
            settings.FileArchive_Folder = @"D:\" + name;
            settings.FileArchive_UploadURL = Url;
            settings.FileArchive_Upload_UserName = Setting("FILEARCHIVE_USER", "archive");
            settings.FileArchive_Upload_Password = "wrong";
            settings.FileArchive_DownloadURL = Url + "files/D/" + name + "/";

            PMain form = Modules.Open<PMain>("Zagvar");
            Ui.Click(Ui.Field<SimpleButton>(form, "btArchive"));
            ucArchive archive = Ui.WaitForm<FManageArchiveFiles>().ucArchive1;
            GridView view = Ui.Field<GridView>(archive, "gvFiles");

            Upload(archive, Path.Combine(work, "model.txt"));
            Assert.StartsWith("Файлыг архивт хуулж чадсангүй!\n401-", Ui.AnswerMessageBox(DialogResult.OK));
            settings.FileArchive_Upload_Password = Setting("FILEARCHIVE_PASSWORD", "archive");
            Upload(archive, Path.Combine(work, "model.txt"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "FileName", "model.txt") >= 0));
            Assert.Equal("drawing of a model", File.ReadAllText(Path.Combine(local, "model.txt")));
            Assert.Equal(18L, Db.Scalar("SELECT FileSize FROM FOnlineFileArchives WHERE FolderPath=@p0 AND FileName=@p1", settings.FileArchive_Folder, "model.txt"));
            Upload(archive, Path.Combine(work, "model.txt"));
            Assert.Equal("Ийм нэртэй файл архивт байна!", Ui.AnswerMessageBox(DialogResult.OK));
            Upload(archive, Path.Combine(work, "other.txt"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "FileName", "other.txt") >= 0));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "FileName", "model.txt"));
            Ui.Click(Ui.Field<SimpleButton>(archive, "btDownload"));
            Choose(Ui.Field<SaveFileDialog>(archive, "saveFileDialog1"), Path.Combine(work, "down.txt"));
            Assert.True(Ui.WaitFor(() => File.Exists(Path.Combine(work, "down.txt"))));
            Assert.Equal("drawing of a model", File.ReadAllText(Path.Combine(work, "down.txt")));

            Modules.EditCell(Ui.Field<GridControl>(archive, "gcFiles"), Modules.RowOf(view, "FileName", "model.txt"), "FileName", "renamed.txt");
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "FileName", "renamed.txt") >= 0));
            Assert.True(File.Exists(Path.Combine(local, "renamed.txt")) && !File.Exists(Path.Combine(local, "model.txt")));
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "FileName", "renamed.txt"));
            Ui.Click(Ui.Field<SimpleButton>(archive, "btDelete"));
            Assert.Equal("Та устгахдаа итгэлтэй байна уу?", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "FileName", "renamed.txt") < 0));
            Assert.False(File.Exists(Path.Combine(local, "renamed.txt")));

            // A file gone from the server: neither downloaded nor deleted.
            File.Delete(Path.Combine(local, "other.txt"));
            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "FileName", "other.txt"));
            Ui.Click(Ui.Field<SimpleButton>(archive, "btDownload"));
            Choose(Ui.Field<SaveFileDialog>(archive, "saveFileDialog1"), Path.Combine(work, "gone.txt"));
            Assert.Equal("Файлыг архиваас татаж чадсангүй!", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Click(Ui.Field<SimpleButton>(archive, "btDelete"));
            Ui.AnswerMessageBox(DialogResult.Yes);
            Assert.StartsWith("Файлыг архиваас устгаж чадсангүй!\nfile not found", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM FOnlineFileArchives WHERE FolderPath=@p0", settings.FileArchive_Folder));
            Ui.Run(() => form.Close());
        }
    }
}
