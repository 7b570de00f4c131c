using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using FOnlineFileStaffs;
using PluginInterface;

namespace PluginForms
{
    /// <summary>
    /// The file archive: the files of the archive folder (DefaultSettings.FileArchive_Folder) on
    /// the archive server, listed from FOnlineFileArchives. Files are uploaded, renamed and deleted
    /// through the server's web API (FileArchive_UploadURL with the upload user) and downloaded
    /// from FileArchive_DownloadURL, where the folder's files are served.
    /// </summary>
    public partial class ucArchive : UserControl
    {
        DataSet ds = new DataSet();
        string tFiles = "FileArchives";

        public ucArchive()
        {
            InitializeComponent();
        }

        /// <summary>Fills the list; called when the window that holds the control opens.</summary>
        public void UCLoad()
        {
            RefreshGrid();
        }

        static DefaultSettings Settings
        {
            get { return FormPlugin.DefaultSettings; }
        }

        // The folder as a path on the server, ending with "\".
        static string Folder
        {
            get { return Settings.FileArchive_Folder.TrimEnd('\\') + @"\"; }
        }

        // webdata's HTTP calls wait for their own requests' tasks; on the window's thread they would
        // wait for that thread itself, so they run on another and the window waits for the answer.
        static T OffUiThread<T>(Func<T> call)
        {
            return System.Threading.Tasks.Task.Run(call).Result;
        }

        void RefreshGrid()
        {
            FormPlugin.DBRes.AddParam(new SqlParameter("@FolderPath", SqlDbType.NVarChar, 500)).Value = Settings.FileArchive_Folder;
            FormPlugin.DBRes.Fill(ds, "SELECT FOnlineFileArchivesId, FileName, FileSize, UploadDate FROM FOnlineFileArchives WHERE FolderPath=@FolderPath ORDER BY FileName", tFiles);
            gcFiles.DataSource = ds.Tables[tFiles];
        }

        private void btUpload_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            string name = Path.GetFileName(openFileDialog1.FileName);
            if (ds.Tables[tFiles].Select("FileName='" + name.Replace("'", "''") + "'").Length > 0)
            {
                MessageBox.Show("Ийм нэртэй файл архивт байна!");
                return;
            }
            string path = openFileDialog1.FileName;
            webdata.CreateDir_OutPut dir = OffUiThread(() => webdata.CreateDirectoryHttp(Folder, Settings.FileArchive_UploadURL, Settings.FileArchive_Upload_UserName, Settings.FileArchive_Upload_Password));
            webdata.UploadFile_OutPut upload = dir.is_succeeded
                ? OffUiThread(() => webdata.UploadFileHttp(path, name, Folder, Settings.FileArchive_UploadURL, Settings.FileArchive_Upload_UserName, Settings.FileArchive_Upload_Password, null, null))
                : new webdata.UploadFile_OutPut { msg = dir.msg };
            if (!upload.is_succeeded)
            {
                MessageBox.Show("Файлыг архивт хуулж чадсангүй!\n" + upload.msg);
                return;
            }
            SqlCommand cmd = new SqlCommand("INSERT INTO FOnlineFileArchives (FileName, FolderPath, FileSize, UploadDate, UserID) SELECT @FileName, @FolderPath, @FileSize, GETDATE(), @UserID", FormPlugin.DBRes.conn);
            cmd.Parameters.Add("@FileName", SqlDbType.NVarChar, 250).Value = name;
            cmd.Parameters.Add("@FolderPath", SqlDbType.NVarChar, 500).Value = Settings.FileArchive_Folder;
            cmd.Parameters.Add("@FileSize", SqlDbType.BigInt).Value = new FileInfo(openFileDialog1.FileName).Length;
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = FormPlugin.UserID;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException SQLexc)
            {
                FormPlugin.SetOrShowErrMsg(SQLexc.Message);
            }
            RefreshGrid();
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            DataRow row = gvFiles.GetFocusedDataRow();
            if (row == null) return;
            saveFileDialog1.FileName = row["FileName"].ToString();
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            if (!webdata.downloadFromWeb(Settings.FileArchive_DownloadURL, Uri.EscapeDataString(row["FileName"].ToString()), saveFileDialog1.FileName))
            {
                MessageBox.Show("Файлыг архиваас татаж чадсангүй!");
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            DataRow row = gvFiles.GetFocusedDataRow();
            if (row == null) return;
            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            string name = row["FileName"].ToString();
            webdata.DeleteFile_OutPut delete = OffUiThread(() => webdata.DeleteFileHttp(name, Folder, Settings.FileArchive_UploadURL, Settings.FileArchive_Upload_UserName, Settings.FileArchive_Upload_Password));
            if (!delete.is_succeeded)
            {
                MessageBox.Show("Файлыг архиваас устгаж чадсангүй!\n" + delete.msg);
                return;
            }
            SqlCommand cmd = new SqlCommand("DELETE FROM FOnlineFileArchives WHERE FOnlineFileArchivesId=@id", FormPlugin.DBRes.conn);
            cmd.Parameters.Add("@id", SqlDbType.Int).Value = row["FOnlineFileArchivesId"];
            cmd.ExecuteNonQuery();
            RefreshGrid();
        }

        // A name edited in the list renames the file on the server.
        private void gvFiles_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            DataRow row = gvFiles.GetDataRow(e.RowHandle);
            string oldName = row["FileName", DataRowVersion.Original].ToString();
            string newName = row["FileName"].ToString().Trim();
            if (newName.Length == 0)
            {
                MessageBox.Show("Файлын нэр хоосон байж болохгүй!");
                RefreshGrid();
                return;
            }
            webdata.RenameFile_OutPut rename = OffUiThread(() => webdata.RenameFileHttp(Folder + oldName, newName, Settings.FileArchive_UploadURL, Settings.FileArchive_Upload_UserName, Settings.FileArchive_Upload_Password));
            if (!rename.is_succeeded)
            {
                MessageBox.Show("Файлын нэрийг сольж чадсангүй!\n" + rename.msg);
                RefreshGrid();
                return;
            }
            SqlCommand cmd = new SqlCommand("UPDATE FOnlineFileArchives SET FileName=@FileName WHERE FOnlineFileArchivesId=@id", FormPlugin.DBRes.conn);
            cmd.Parameters.Add("@FileName", SqlDbType.NVarChar, 250).Value = newName;
            cmd.Parameters.Add("@id", SqlDbType.Int).Value = row["FOnlineFileArchivesId"];
            cmd.ExecuteNonQuery();
            RefreshGrid();
        }
    }
}
