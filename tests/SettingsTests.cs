using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using tSettings;
using Xunit;

namespace BeldeFen.Tests
{
    /// <summary>
    /// 003 opens behind FPasswordPromt, which takes only the daily password (no typed password
    /// matches it here): the tests create PMain as the host does and show it as it stands once the
    /// prompt has let the user in, without the prompt's Shown handler.
    /// </summary>
    public class SettingsTests
    {
        private static PMain Create()
        {
            // The host's images, named as the tests' Host names them (Program.Main's name is hidden).
            _static.rm = new ResourceManager("BeldeFen._resource", typeof(MainForm).Assembly);
            return Modules.Create<PMain>("tSettings");
        }

        private static PMain OpenPastPrompt()
        {
            PMain form = Create();
            Ui.Run(() =>
            {
                form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "shownEvent");
                form.Show();
            });
            return form;
        }

        private static T Field<T>(PMain form, string name)
        {
            return Ui.Field<T>(form, name);
        }

        [Fact]
        public void Open_AsksForThePasswordAndClosesWhenItIsRefused()
        {
            PMain form = Create();
            Ui.Post(() => form.Show());
            FPasswordPromt prompt = Ui.WaitForm<FPasswordPromt>();
            Assert.Equal("打开设置管理系统", Ui.Run(() => Ui.Field<Label>(prompt, "lbAction").Text));
            Ui.Run(() => Ui.Field<TextBox>(prompt, "tbPassword").Text = "master");
            Ui.Click(Ui.Field<Button>(prompt, "btOk"));
            Assert.Equal("密码错误", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.True(Ui.Run(() => prompt.Visible));
            Ui.Click(Ui.Field<Button>(prompt, "btCancel"));
            Assert.True(Ui.WaitFor(() => form.IsDisposed));
        }

        [Fact]
        public void Load_ShowsTheSettingsTheFinanceServerThePhotoAndTheFileTypes()
        {
            int rid = Modules.Insert("INSERT INTO GroupProperty (FileArchive_FileType_FileTypeId, FileArchive_FileType_CategoryId, IsForSearch, IsAsDefault, IsFavorite) VALUES (2, 1, 1, 0, 1)");
            MemoryStream photo = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(20, 10))
            {
                bitmap.Save(photo, ImageFormat.Png);
            }
            Db.Scalar("UPDATE rtFO_SettlementCenterBankSetting SET LogonPhoto=@p0", photo.ToArray());
            Db.Scalar("UPDATE raltadex_organization_params SET feedback_emailtextbox=N'help@factory.mn', is_use_strict_pass=1 WHERE params_id=1");
            try
            {
                PMain form = OpenPastPrompt();
                Assert.Equal("127.0.0.1|1433|ORIONFinance|sa", Ui.Run(() => Field<TextEdit>(form, "tbWebAddress").Text + "|" + Field<TextEdit>(form, "tbWebPort").Text + "|" + Field<TextEdit>(form, "tbWebDatabase").Text + "|" + Field<TextEdit>(form, "tbWebUsername").Text));
                Assert.Equal(new Size(20, 10), Ui.Run(() => Field<PictureEdit>(form, "pictureEdit1").Image.Size));
                Assert.Equal("help@factory.mn", Ui.Run(() => Field<TextEdit>(form, "tbFeedback").Text));
                Assert.True(Ui.Run(() => Field<CheckEdit>(form, "chUseStrictPass").Checked));
                Assert.Equal(FormPlugin.DefaultSettings.UpdateURL, Ui.Run(() => Field<TextEdit>(form, "tbUpdateURL").Text));
                Assert.True(Ui.Run(() => Field<SimpleButton>(form, "btn_createFolder").Enabled));
                GridView types = Field<GridView>(form, "gridView3");
                int row = Modules.RowOf(types, "FileArchive_FileType_RId", rid);
                Assert.True(row >= 0);
                // The file type and the category by name.
                Assert.Equal("照片|款式资料", Ui.Run(() => types.GetRowCellDisplayText(row, Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colFileArchive_FileType_FileTypeId"))
                    + "|" + types.GetRowCellDisplayText(row, Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colFileArchive_FileType_CategoryId"))));
                Ui.Run(() => form.Close());
            }
            finally
            {
                Db.Scalar("UPDATE rtFO_SettlementCenterBankSetting SET LogonPhoto=NULL");
                Db.Scalar("UPDATE raltadex_organization_params SET feedback_emailtextbox=NULL, is_use_strict_pass=0 WHERE params_id=1");
                Db.Scalar("DELETE FROM GroupProperty WHERE FileArchive_FileType_RId=@p0", rid);
            }
        }

        /// <summary>The open settings row and the finance-server row as they are, to put back after a test.</summary>
        private static DataTable[] Snapshot()
        {
            DataTable settings = new DataTable(), server = new DataTable();
            using (System.Data.SqlClient.SqlConnection connection = Db.Open())
            {
                new System.Data.SqlClient.SqlDataAdapter("SELECT * FROM raltadex_organization_params WHERE params_id=1", connection).Fill(settings);
                new System.Data.SqlClient.SqlDataAdapter("SELECT FO_Orion_ServerName, FO_Orion_Port, FO_Orion_Database, FO_Orion_Remark, FO_Orion_User, FO_Orion_Password FROM rtFO_SettlementCenterBankSetting", connection).Fill(server);
            }
            return new[] { settings, server };
        }

        private static void Restore(DataTable[] snapshot)
        {
            foreach (DataTable table in snapshot)
            {
                string sql = string.Empty;
                object[] values = new object[table.Columns.Count];
                for (int i = 0; i < values.Length; i++)
                {
                    sql += (i == 0 ? "" : ", ") + "[" + table.Columns[i].ColumnName + "]=@p" + i;
                    values[i] = table.Rows[0][i] == DBNull.Value ? null : table.Rows[0][i];
                }
                Db.Scalar(table == snapshot[0] ? "UPDATE raltadex_organization_params SET " + sql.Substring(sql.IndexOf(", ") + 2) + " WHERE params_id=@p0" : "UPDATE rtFO_SettlementCenterBankSetting SET " + sql, values);
            }
        }

        [Fact]
        public void Save_ChecksTheServerFieldsThenSavesWhatTheNextStartLoads()
        {
            DataTable[] snapshot = Snapshot();
            DefaultSettings before = (DefaultSettings)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(FormPlugin.DefaultSettings, null);
            try
            {
                PMain form = OpenPastPrompt();
                SimpleButton save = Field<SimpleButton>(form, "btnCommitT");
                Ui.Run(() =>
                {
                    Field<TextEdit>(form, "tbWebAddress").Text = "";
                    Field<TextEdit>(form, "tbWebDatabase").Text = " ";
                    Field<TextEdit>(form, "tbWebPort").Text = "";
                });
                Ui.Click(save);
                Assert.Equal("“数据保存路径”未设置;“连接密码”未设置;“FTP路径”未设置;", Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Run(() =>
                {
                    Field<TextEdit>(form, "tbWebAddress").Text = "10.0.0.5";
                    Field<TextEdit>(form, "tbWebDatabase").Text = "FinanceDB";
                    Field<TextEdit>(form, "tbWebPort").Text = "1444";
                    Field<TextEdit>(form, "tbUpdateURL").Text = "http://127.0.0.1:9/upd/";
                    Field<CheckEdit>(form, "cbOFConnectionOn").Checked = true;
                    Field<TextEdit>(form, "tbOFDB").Text = "ORIONFinance";
                    Field<CheckEdit>(form, "chIsForSmall").Checked = true;
                    Field<CheckEdit>(form, "chIsPrintTasalbar").Checked = true;
                    Field<TextEdit>(form, "tbFileArchive_UploadPath").Text = "arch2";
                    Field<TextEdit>(form, "tbFTPPath").Text = "ftp://127.0.0.1/";
                    Field<TextEdit>(form, "tbUser").Text = "uploader";
                    Field<CalcEdit>(form, "tbUpdateInterval").Text = "25";
                    Field<CheckEdit>(form, "chIsShowPassword").Checked = true;
                });
                Ui.Click(save);
                Assert.Equal("保存成功", Ui.AnswerMessageBox(DialogResult.OK));
                Assert.True(Ui.WaitFor(() => form.IsDisposed));
                Assert.Equal("10.0.0.5|1444|FinanceDB", Db.Scalar("SELECT FO_Orion_ServerName + N'|' + FO_Orion_Port + N'|' + FO_Orion_Database FROM rtFO_SettlementCenterBankSetting"));
                Assert.NotEqual("uploader", Db.Scalar("SELECT fileArchive_upload_username FROM raltadex_organization_params WHERE params_id=1"));

                FormPlugin.DefaultSettings = new DefaultSettings();
                try
                {
                    Assert.Throws<FormatException>(() => com_actions.com_actions.LoadParams());
                    Assert.Contains("update_interval|25;", File.ReadAllText(Application.StartupPath + @"\params.txt"));
                }
                finally
                {
                    File.Delete(Application.StartupPath + @"\params.txt");
                }
                DefaultSettings loaded = FormPlugin.DefaultSettings;
                Assert.Equal("http://127.0.0.1:9/upd/|True|ORIONFinance|True|True|arch2|ftp://127.0.0.1/|25|True",
                    string.Join("|", loaded.UpdateURL, loaded.IsConnectedOF, loaded.OF_DBName, loaded.IsForSmall, loaded.IsPrintTasalbar, loaded.FileArchive_Folder, loaded.FileArchive_UploadURL, loaded.update_interval, loaded.is_show_pass));
            }
            finally
            {
                Restore(snapshot);
                FormPlugin.DefaultSettings = before;
            }
        }

        [Fact]
        public void LogonPhoto_IsSavedAtMost75PixelsAndCleared()
        {
            string image = Path.Combine(Path.GetTempPath(), Db.Unique("photo") + ".png");
            using (Bitmap bitmap = new Bitmap(150, 100))
            {
                bitmap.Save(image, ImageFormat.Png);
            }
            PMain form = OpenPastPrompt();
            Ui.Click(Field<SimpleButton>(form, "btnAddImage"));
            ModulePermissionTests.ChooseFile(image);
            Assert.True(Ui.WaitFor(() => Field<PictureEdit>(form, "pictureEdit1").Image != null));
            using (Image saved = Image.FromStream(new MemoryStream((byte[])Db.Scalar("SELECT LogonPhoto FROM rtFO_SettlementCenterBankSetting"))))
            {
                Assert.Equal(new Size(75, 50), saved.Size);
            }
            // A GIF, which the dialog offers too, is stored as a GIF.
            string gif = Path.ChangeExtension(image, ".gif");
            using (Bitmap bitmap = new Bitmap(150, 100))
            {
                bitmap.Save(gif, ImageFormat.Gif);
            }
            Ui.Click(Field<SimpleButton>(form, "btnAddImage"));
            ModulePermissionTests.ChooseFile(gif);
            Func<byte[]> stored = () => (byte[])Db.Scalar("SELECT LogonPhoto FROM rtFO_SettlementCenterBankSetting");
            Assert.True(Ui.WaitFor(() =>
            {
                byte[] photo = stored();
                return photo.Length >= 3 && System.Text.Encoding.ASCII.GetString(photo, 0, 3) == "GIF";
            }));
            using (Image saved = Image.FromStream(new MemoryStream(stored())))
            {
                Assert.Equal(new Size(75, 50), saved.Size);
            }
            File.Delete(gif);

            Ui.Click(Field<SimpleButton>(form, "btnDeletePic"));
            Assert.Equal("确定要将照片删除吗？", Ui.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Ui.WaitFor(() => Field<PictureEdit>(form, "pictureEdit1").Image == null));
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT LogonPhoto FROM rtFO_SettlementCenterBankSetting"));
            Ui.Run(() => form.Close());
            File.Delete(image);
        }

        [Fact]
        public void FileTypes_AddAskForBothIdsThenSaveAndDelete()
        {
            int other = Modules.Insert("INSERT INTO GroupProperty (FileArchive_FileType_FileTypeId, FileArchive_FileType_CategoryId, IsForSearch, IsAsDefault, IsFavorite) VALUES (1, 1, 0, 0, 1)");
            int last = (int)Db.Scalar("SELECT MAX(FileArchive_FileType_RId) FROM GroupProperty");
            PMain form = OpenPastPrompt();
            GridControl grid = Field<GridControl>(form, "gridControl3");
            GridView view = Field<GridView>(form, "gridView3");
            Ui.Run(() => Field<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, "xtraTabPage_FileType"));
            Ui.Click(Field<SimpleButton>(form, "gridAddwp"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "FileArchive_FileType_RId", "") >= 0));
            int row = Modules.RowOf(view, "FileArchive_FileType_RId", "");
            Modules.EditCell(grid, row, "IsForSearch", true);
            Assert.Equal("请将内容填写完整", Ui.AnswerMessageBox(DialogResult.OK));
            Modules.EditCell(grid, row, "FileArchive_FileType_FileTypeId", 2);
            Assert.True(Ui.WaitFor(() => (int)Db.Scalar("SELECT MAX(FileArchive_FileType_RId) FROM GroupProperty") > last));
            int rid = (int)Db.Scalar("SELECT MAX(FileArchive_FileType_RId) FROM GroupProperty");
            Assert.Equal("2|1|True|False|True", Db.Scalar("SELECT CAST(FileArchive_FileType_FileTypeId AS nvarchar(10)) + N'|' + CAST(FileArchive_FileType_CategoryId AS nvarchar(10)) + N'|' + CASE IsForSearch WHEN 1 THEN N'True' ELSE N'False' END + N'|' + CASE IsAsDefault WHEN 1 THEN N'True' ELSE N'False' END + N'|' + CASE IsFavorite WHEN 1 THEN N'True' ELSE N'False' END FROM GroupProperty WHERE FileArchive_FileType_RId=@p0", rid));

            Ui.Run(() => view.FocusedRowHandle = Modules.RowOf(view, "FileArchive_FileType_RId", rid));
            Ui.Click(Field<SimpleButton>(form, "gridDeletewp"));
            Assert.True(Ui.WaitFor(() => Modules.RowOf(view, "FileArchive_FileType_RId", rid) < 0));
            Assert.Equal(0, Db.Scalar("SELECT COUNT(*) FROM GroupProperty WHERE FileArchive_FileType_RId=@p0", rid));
            Ui.Run(() => form.Close());
            Db.Scalar("DELETE FROM GroupProperty WHERE FileArchive_FileType_RId=@p0", other);
        }

        [Fact]
        public void CreateFolder_ChecksTheNameThenStopsAtThePlaceholderUrl()
        {
            DefaultSettings settings = FormPlugin.DefaultSettings;
            string[] before = { settings.Http_Upload_BaseURL, settings.Http_Upload_Username, settings.Http_Upload_Password };
            // What LoadParams would set could it decrypt its hidden credentials: the file-archive stand-in.
            settings.Http_Upload_BaseURL = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("FILEARCHIVE_PORT") ?? "8089") + "/";
            settings.Http_Upload_Username = Environment.GetEnvironmentVariable("FILEARCHIVE_USER") ?? "archive";
            settings.Http_Upload_Password = Environment.GetEnvironmentVariable("FILEARCHIVE_PASSWORD") ?? "archive";
            try
            {
                PMain form = OpenPastPrompt();
                TextEdit folder = Field<TextEdit>(form, "tbFileArchive_UploadPath");
                SimpleButton create = Field<SimpleButton>(form, "btn_createFolder");
                Ui.Run(() => folder.Text = " ");
                Ui.Click(create);
                Assert.Equal("folder name can't be empty!", Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Run(() => folder.Text = "a/b");
                Ui.Click(create);
                Assert.Equal("不能包含 / 和 \\ 符号", Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Run(() => folder.Text = Db.Unique("folder"));
                Ui.Click(create);
                Assert.StartsWith("404-", Ui.AnswerMessageBox(DialogResult.OK));
                Ui.Run(() => form.Close());
            }
            finally
            {
                settings.Http_Upload_BaseURL = before[0];
                settings.Http_Upload_Username = before[1];
                settings.Http_Upload_Password = before[2];
            }
        }
    }
}
