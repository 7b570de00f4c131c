using System;
using System.IO;
using System.Linq;
using System.Net;
using FOnlineFileStaffs;
using Xunit;

namespace BeldeFen.Tests
{
    /// <summary>
    /// webdata's file calls against the servers scripts/servers.sh starts: the file-archive stand-in
    /// over HTTP and vsftpd over FTP and FTPS, each on 127.0.0.1 with its own folder and user.
    /// </summary>
    public class FileArchiveTests
    {
        private static string Setting(string name, string value)
        {
            return Environment.GetEnvironmentVariable(name) ?? value;
        }

        private static readonly string ArchiveUrl = "http://127.0.0.1:" + Setting("FILEARCHIVE_PORT", "8089") + "/";
        private static readonly string ArchiveRoot = Setting("FILEARCHIVE_ROOT", "/tmp/beldefen-filearchive");
        private static readonly string ArchiveUser = Setting("FILEARCHIVE_USER", "archive");
        private static readonly string ArchivePassword = Setting("FILEARCHIVE_PASSWORD", "archive");
        private static readonly string FtpPort = Setting("BELDEFEN_FTP_PORT", "2121");
        private static readonly string FtpDir = Setting("BELDEFEN_FTP_DIR", "/tmp/beldefen-ftp");
        private static readonly string FtpUser = Setting("BELDEFEN_FTP_USER", "beldefenftp");
        private static readonly string FtpPassword = Setting("BELDEFEN_FTP_PASSWORD", "beldefenftp");

        [Fact]
        public void Http_UploadThenExistsThenRenameThenDelete()
        {
            string folder = @"D:\" + Db.Unique("arch");
            string local = Path.Combine(ArchiveRoot, "D", folder.Substring(3));
            string source = Path.GetTempFileName();
            File.WriteAllText(source, "drawing of a model");

            Assert.True(webdata.CreateDirectoryHttp(folder + @"\", ArchiveUrl, ArchiveUser, ArchivePassword).is_succeeded);
            Assert.True(Directory.Exists(local));
            webdata.UploadFile_OutPut upload = webdata.UploadFileHttp(source, "model.txt", folder + @"\", ArchiveUrl, ArchiveUser, ArchivePassword, null, null);
            Assert.True(upload.is_succeeded, upload.msg);
            Assert.Equal("drawing of a model", File.ReadAllText(local + "/model.txt"));

            webdata.FileExists_OutPut exists = webdata.FileExistsHttp("model.txt", folder, ArchiveUrl, ArchiveUser, ArchivePassword);
            Assert.True(exists.is_succeeded && exists.is_exists);
            Assert.True(webdata.RenameFileHttp(folder + @"\model.txt", "renamed.txt", ArchiveUrl, ArchiveUser, ArchivePassword).is_succeeded);
            Assert.Equal(new[] { "renamed.txt" }, Directory.GetFiles(local).Select(Path.GetFileName));
            Assert.False(webdata.FileExistsHttp("model.txt", folder, ArchiveUrl, ArchiveUser, ArchivePassword).is_exists);

            Assert.True(webdata.DeleteFileHttp("renamed.txt", folder + @"\", ArchiveUrl, ArchiveUser, ArchivePassword).is_succeeded);
            Assert.Empty(Directory.GetFiles(local));
            File.Delete(source);
        }

        [Fact]
        public void Http_DirectoryExistsPostsToItsPlaceholderAndGetsNoAnswer()
        {
            string folder = @"D:\" + Db.Unique("dir");
            Assert.True(webdata.CreateDirectoryHttp(folder, ArchiveUrl, ArchiveUser, ArchivePassword).is_succeeded);
            webdata.DirectoryExists_OutPut exists = webdata.DirectoryExistsHttp(folder, ArchiveUrl, ArchiveUser, ArchivePassword);
            Assert.False(exists.is_succeeded);
            Assert.StartsWith("404-", exists.msg);
        }

        [Fact]
        public void Http_RefusedLoginAndMissingFile()
        {
            webdata.FileExists_OutPut refused = webdata.FileExistsHttp("a.txt", @"D:\arch", ArchiveUrl, ArchiveUser, "wrong");
            Assert.False(refused.is_succeeded);
            Assert.StartsWith("401-", refused.msg);
            Assert.EndsWith("|invalid user name or password", refused.msg);

            webdata.DeleteFile_OutPut missing = webdata.DeleteFileHttp(Db.Unique("none") + ".txt", @"D:\arch", ArchiveUrl, ArchiveUser, ArchivePassword);
            Assert.False(missing.is_succeeded);
            Assert.StartsWith("file not found", missing.msg);
        }

        [Fact]
        public void Ftp_CreateDirectoryThenFileExistsRenameAndDelete()
        {
            string url = "ftp://127.0.0.1:" + FtpPort + "/";
            string directory = Db.Unique("dir");
            string name = Db.Unique("old") + ".txt";
            string renamed = Db.Unique("new") + ".txt";

            Assert.Equal(string.Empty, webdata.CreateDirectory(url, directory, FtpUser, FtpPassword));
            Assert.True(Directory.Exists(FtpDir + "/files/" + directory));
            Assert.Equal("True", webdata.DirectoryExists(url, directory, FtpUser, FtpPassword));

            File.WriteAllText(FtpDir + "/files/" + name, "on ftp");
            Assert.Equal("yes", webdata.FileExistsFtp(url, name, FtpUser, FtpPassword));
            Assert.True(webdata.RenameFileFtp(url, name, renamed, FtpUser, FtpPassword));
            Assert.Equal("on ftp", File.ReadAllText(FtpDir + "/files/" + renamed));
            Assert.Equal("no_file_not_exist", webdata.FileExistsFtp(url, name, FtpUser, FtpPassword));
            Assert.True(webdata.DeleteFileFtp(url, renamed, FtpUser, FtpPassword));
            Assert.False(File.Exists(FtpDir + "/files/" + renamed));
        }

        [Fact]
        public void FtpS_CreateDirectoryThenFileExistsRenameAndDelete()
        {
            // The server's certificate is made at its start; the client accepts that one alone.
            string pem = File.ReadAllText(FtpDir + "/cert.pem");
            byte[] certificate = Convert.FromBase64String(string.Concat(pem.Split('\n').Where(l => !l.StartsWith("-----"))));
            int handshakes = 0;
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) =>
            {
                handshakes++;
                return cert.GetRawCertData().SequenceEqual(certificate);
            };
            try
            {
                string url = "ftps://127.0.0.1:" + FtpPort + "/";
                string directory = Db.Unique("dir");
                string name = Db.Unique("old") + ".txt";
                string renamed = Db.Unique("new") + ".txt";

                Assert.Equal(string.Empty, webdata.CreateDirectoryFtpS(url, directory, FtpUser, FtpPassword));
                Assert.True(Directory.Exists(FtpDir + "/files/" + directory));
                Assert.Equal("directory exists", webdata.DirectoryExistsFtpS(url, directory, FtpUser, FtpPassword));

                File.WriteAllText(FtpDir + "/files/" + name, "on ftps");
                Assert.Equal("yes", webdata.FileExistsFtpS(url, name, FtpUser, FtpPassword));
                Assert.True(webdata.RenameFileFtpS(url, name, renamed, FtpUser, FtpPassword));
                Assert.Equal("on ftps", File.ReadAllText(FtpDir + "/files/" + renamed));
                Assert.True(webdata.DeleteFileFtpS(url, renamed, FtpUser, FtpPassword));
                Assert.False(File.Exists(FtpDir + "/files/" + renamed));

                // The FTP functions hand an ftps address to these over TLS.
                File.WriteAllText(FtpDir + "/files/" + name, "on ftps");
                int before = handshakes;
                Assert.Equal("yes", webdata.FileExistsFtp(url, name, FtpUser, FtpPassword));
                Assert.True(webdata.DeleteFileFtp(url, name, FtpUser, FtpPassword));
                Assert.Equal(before + 2, handshakes);
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        [Fact]
        public void Ftp_RefusedLoginAndMissingFile()
        {
            string url = "ftp://127.0.0.1:" + FtpPort + "/";
            string logged = null;
            PluginInterface.TOnWriteLog log = (text, toDb, noPopup) => logged = text;
            webdata.onWriteLog += log;
            try
            {
                Assert.Equal("no_dir_invalid", webdata.FileExistsFtp(url, "a.txt", FtpUser, "wrong"));
                Assert.Equal("no_file_not_exist", webdata.FileExistsFtp(url, Db.Unique("none") + ".txt", FtpUser, FtpPassword));
                Assert.False(webdata.DeleteFileFtp(url, Db.Unique("none") + ".txt", FtpUser, FtpPassword));
                Assert.StartsWith("delete file from ftp been failed: ", logged);
                Assert.Contains("550", logged);
            }
            finally
            {
                webdata.onWriteLog -= log;
            }
        }
    }
}
