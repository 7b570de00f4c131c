using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ionic.Zip;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    /// <summary>
    /// The host's program update: MainForm's check at start and on its timer, the download and
    /// extraction into Update/, the update list, and the viewer's update button. The update folder is
    /// served on 127.0.0.1; the code works in Application.StartupPath (the test host's folder), and
    /// each test leaves that folder as it found it.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        private static readonly string Startup = Application.StartupPath;
        private static readonly string History = Startup + "/Update/Update.xml";

        private readonly string savedHistory;
        private readonly string savedUrl = FormPlugin.DefaultSettings.UpdateURL;
        private readonly int savedInterval = FormPlugin.DefaultSettings.update_interval;
        /// <summary>Names UpdateForm's hidden folder gives to what it writes beside the test host's folder.</summary>
        private readonly List<string> prefixes = new List<string>();

        public UpdateTests()
        {
            savedHistory = File.Exists(History) ? File.ReadAllText(History) : string.Empty;
            if (!savedHistory.Contains("<UPDATENO>"))
            {
                savedHistory = File.ReadAllText(Host.Shipped);
            }
        }

        public void Dispose()
        {
            FormPlugin.DefaultSettings.UpdateURL = savedUrl;
            FormPlugin.DefaultSettings.update_interval = savedInterval;
            FormPlugin._XMLLIST.Clear();
            if (Directory.Exists(Startup + "/Update"))
            {
                Directory.Delete(Startup + "/Update", true);
            }
            List<string> made = new List<string> { Startup + "/RunningUpdate.xml", Startup + "/PendingUpdate.xml" };
            foreach (string prefix in prefixes.Where(p => p.Length > Path.GetFileName(Startup).Length))
            {
                made.AddRange(Directory.GetFileSystemEntries(Path.GetDirectoryName(Startup), prefix + "*"));
            }
            foreach (string path in made)
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
                else if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            Directory.CreateDirectory(Startup + "/Update");
            File.WriteAllText(History, savedHistory);
        }

        /// <summary>The remote list: rows of (UPDATENO, FILENAME, URGENT), table "Updates".</summary>
        private static byte[] List(params object[][] rows)
        {
            StringBuilder xml = new StringBuilder("<UpdateList>");
            foreach (object[] row in rows)
            {
                xml.Append("<Updates><UPDATENO>" + row[0] + "</UPDATENO><CREATEDDATE>2024-05-01</CREATEDDATE><FILENAME>" + row[1] +
                    "</FILENAME><DESC>update " + row[0] + "</DESC><URGENT>" + row[2] + "</URGENT></Updates>");
            }
            return Encoding.UTF8.GetBytes(xml.Append("</UpdateList>").ToString());
        }

        private static byte[] Zip(params string[] entries)
        {
            using (ZipFile zip = new ZipFile())
            using (MemoryStream output = new MemoryStream())
            {
                foreach (string entry in entries)
                {
                    zip.AddEntry(entry, Encoding.ASCII.GetBytes(entry.EndsWith(".exe") ? "#!/bin/sh\ntouch \"$0.ran\"\n" : "content of " + entry));
                }
                zip.Save(output);
                return output.ToArray();
            }
        }

        private static DataTable ReadList()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(History, XmlReadMode.Auto);
            return ds.Tables[0];
        }

        private static bool Checking(Host host)
        {
            return Ui.Field<BackgroundWorker>(host.Main, "update_bgwkr").IsBusy || Ui.Field<bool>(host.Main, "is_inupdatebgr");
        }

        /// <summary>
        /// Opens the update folder once the start-up check has asked it (Host lets the check start
        /// only after com_actions' start-up work has ended).
        /// </summary>
        private static void AnswerAfterStartUp(UpdateServer server, int before = 0)
        {
            Assert.True(Ui.WaitFor(() => server.All().Length > before), "the start-up check did not ask");
            server.Gate.Set();
        }

        /// <summary>Waits until the check has asked for the list and has ended.</summary>
        private static void WaitForCheck(Host host, UpdateServer server, int lists = 1)
        {
            Assert.True(Ui.WaitFor(() => server.Count("Update.xml") >= lists), "the check did not ask for Update.xml");
            Assert.True(Ui.WaitFor(() => !Checking(host)), "the check did not end");
        }

        /// <summary>Starts the host on the server's folder and waits for its start-up check to end.</summary>
        private static Host StartChecked(UpdateServer server)
        {
            FormPlugin.DefaultSettings.UpdateURL = server.Url;
            Host host = new Host(settle: false);
            try
            {
                AnswerAfterStartUp(server);
                WaitForCheck(host, server);
                return host;
            }
            catch
            {
                host.Dispose();
                throw;
            }
        }

        /// <summary>Lets the update timer queue the next check at its next tick (interval of 1 minute).</summary>
        private static void DueNextTick(Host host)
        {
            FormPlugin.DefaultSettings.update_interval = 1;
            Ui.Run(() => typeof(MainForm).GetField("intercount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host.Main, 59));
        }

        /// <summary>Waits for a message box (other than seen) on whichever thread shows it.</summary>
        private static Form WaitBox(Form seen = null)
        {
            return Ui.WaitForm<Form>(f => f.GetType().Name == "MessageBoxForm" && f != seen);
        }

        /// <summary>Answers a message box on its own thread and returns its text.</summary>
        private static string Answer(Form box, DialogResult answer)
        {
            string text = Ui.Field<string>(box, "msgbox_text");
            box.Invoke(new Action(() => box.DialogResult = answer));
            return text;
        }

        private static SimpleButton UpdateButton(Host host)
        {
            return Ui.Field<SimpleButton>(Ui.Field<DiagramViewerPlugin>(host.Main, "diagramViewer"), "simpleButton2");
        }

        [Fact]
        public void CheckAtStart_DownloadsAndExtractsNonUrgentUpdatesAndWritesTheList()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }, new object[] { 2, "u2.zip", 0 }));
                server.Put("u1.zip", Zip("readme.txt"));
                server.Put("u2.zip", Zip("lib.dll", "runningupdater.exe"));
                FormPlugin.DefaultSettings.UpdateURL = server.Url.TrimEnd('/');
                using (Host host = new Host(settle: false))
                {
                    AnswerAfterStartUp(server);
                    WaitForCheck(host, server);
                    Assert.Equal(new[] { 1, 2 }, FormPlugin._XMLLIST.Select(x => x.NO));
                    Assert.Equal("content of readme.txt", File.ReadAllText(Startup + "/Update/u1/readme.txt"));
                    Assert.Equal("content of lib.dll", File.ReadAllText(Startup + "/Update/u2/lib.dll"));
                    Assert.False(File.Exists(Startup + "/Update/u1.zip") || File.Exists(Startup + "/Update/u2.zip"));
                    Assert.True(File.Exists(Startup + "/Update/SymeliaOF2K_Updater.exe"));
                    Assert.True(File.Exists(Startup + "/RunningUpdate.xml"));

                    DataTable list = ReadList();
                    Assert.Equal(new[] { "1", "2" }, list.Rows.Cast<DataRow>().Select(r => r["UPDATENO"].ToString()));
                    Assert.Equal("u2.zip", list.Rows[1]["FILENAME"]);
                    Assert.Equal("update 2", list.Rows[1]["DESC"]);
                    Assert.Equal("0", list.Rows[1]["URGENT"]);
                }
            }
        }

        [Fact]
        public void TimerCheck_TakesOnlyEntriesNewerThanTheLocalList()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }, new object[] { 2, "u2.zip", 0 }));
                server.Put("u1.zip", Zip("a.txt"));
                server.Put("u2.zip", Zip("b.txt"));
                server.Put("u3.zip", Zip("c.txt"));
                using (Host host = StartChecked(server))
                {
                    server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }, new object[] { "x", "bad.zip", 0 }, new object[] { 2, "u2.zip", 0 }, new object[] { 3, "u3.zip", 0 }));

                    DueNextTick(host);
                    WaitForCheck(host, server, 2);

                    Assert.Equal(new[] { 3 }, FormPlugin._XMLLIST.Select(x => x.NO));
                    Assert.Equal(1, server.Count("u1.zip"));
                    Assert.Equal(1, server.Count("u3.zip"));
                    Assert.Equal(0, server.Count("bad.zip"));
                    Assert.Equal("content of c.txt", File.ReadAllText(Startup + "/Update/u3/c.txt"));
                    Assert.Equal(new[] { "1", "2", "3" }, ReadList().Rows.Cast<DataRow>().Select(r => r["UPDATENO"].ToString()));
                    Assert.Equal("2", FormPlugin.last_successfull_update_no);
                }
            }
        }

        [Fact]
        public void ListWrittenByACheck_IsReadBackAtTheNextStart()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 7, "u7.zip", 0 }));
                server.Put("u7.zip", Zip("a.txt"));
                StartChecked(server).Dispose();
                FormPlugin.last_successfull_update_no = string.Empty;
                server.Gate.Reset();
                int before = server.All().Length;

                using (Host host = new Host(settle: false))
                {
                    Assert.Equal("7", FormPlugin.last_successfull_update_no);
                    AnswerAfterStartUp(server, before);
                    WaitForCheck(host, server, 2);
                }
            }
        }

        [Fact]
        public void CheckAtStart_KeepsTheListOfEarlierSessionsAndTakesOnlyNewerEntries()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }, new object[] { 2, "u2.zip", 0 }, new object[] { 3, "u3.zip", 0 }));
                server.Put("u1.zip", Zip("a.txt"));
                server.Put("u2.zip", Zip("b.txt"));
                server.Put("u3.zip", Zip("c.txt"));
                // An earlier session installed up to 2 and left its extracted update behind.
                Directory.CreateDirectory(Startup + "/Update/u2");
                File.WriteAllText(History, "<RevisionsHistory><XMLUpdate><UPDATENO>2</UPDATENO><CREATEDDATE></CREATEDDATE><FILENAME>u2.zip</FILENAME><DESC></DESC><URGENT>0</URGENT></XMLUpdate></RevisionsHistory>");
                using (Host host = StartChecked(server))
                {
                    Assert.Equal(new[] { 3 }, FormPlugin._XMLLIST.Select(x => x.NO));
                    Assert.Equal(0, server.Count("u1.zip") + server.Count("u2.zip"));
                    Assert.False(Directory.Exists(Startup + "/Update/u2"));
                    Assert.Equal(new[] { "3" }, ReadList().Rows.Cast<DataRow>().Select(r => r["UPDATENO"].ToString()));
                }
            }
        }

        [Fact]
        public void UrgentEntry_OpensTheUpdateFormInTheBackground()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 4, "u4.zip", 0 }, new object[] { 5, "u5.zip", 1 }));
                server.Put("u4.zip", Zip("a.txt"));
                server.Put("u5.zip", Zip("b.txt"));
                FormPlugin.DefaultSettings.UpdateURL = server.Url;
                using (Host host = new Host(settle: false))
                {
                    AnswerAfterStartUp(server);
                    UpdateForm form = Ui.WaitForm<UpdateForm>();
                    string folder = Ui.Field<string>(form, "updateFolder");
                    prefixes.Add(Path.GetFileName(folder));
                    // MainForm hands both entries to the form and downloads nothing itself.
                    Assert.Equal(new[] { 4, 5 }, FormPlugin._XMLLIST.Select(x => x.NO));
                    Assert.False(Directory.Exists(Startup + "/Update/u4"));

                    // The form downloads each zip (the names come from the list). Its folder, its
                    // separator and its own list are hidden strings: the zips land beside the test
                    // host's folder, and extraction finds no zip (one message per entry).
                    Form first = WaitBox();
                    Assert.Contains("Could not find", Answer(first, DialogResult.OK));
                    // The progress follows the bytes of the current download.
                    ProgressBar files = Ui.Field<ProgressBar>(form, "totalDownloadProgressBar");
                    ProgressBar bytes = Ui.Field<ProgressBar>(form, "totalDownloadSizeProgressBar");
                    Label status = Ui.Field<Label>(form, "statusLabel");
                    Form second = WaitBox(first);
                    Assert.Equal(1, server.Count("u5.zip"));
                    Assert.Equal(2, files.Value);
                    Assert.Equal(server.Files["u5.zip"].Length, bytes.Maximum);
                    Assert.Equal(bytes.Maximum, bytes.Value);
                    string extracting = status.Text;
                    Assert.Contains("Could not find", Answer(second, DialogResult.OK));
                    Assert.True(Ui.WaitFor(() => status.Text != extracting));
                    // Neither zip was extracted, so no file the form wrote lists either for the updater.
                    Assert.DoesNotContain(Directory.GetFiles(Path.GetDirectoryName(folder), Path.GetFileName(folder) + "*"),
                        f => File.ReadAllText(f).Contains("u4.zip") || File.ReadAllText(f).Contains("u5.zip"));

                    ToolStripMenuItem close = Ui.Field<ToolStripMenuItem>(form, "closeToolStripMenuItem");
                    form.Invoke(new Action(() => close.PerformClick()));
                    Assert.True(Ui.WaitFor(() => form.IsDisposed && !Checking(host)));

                    // Downloads go on after the form is closed (its progress handler is unhooked).
                    string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
                    Assert.True(FOnlineFileStaffs.webdata.downloadFromWeb(server.Url, "u5.zip", copy));
                    File.Delete(copy);
                    server.Put("Update.xml", List(new object[] { 6, "u6.zip", 0 }));
                    server.Put("u6.zip", Zip("c.txt"));
                    DueNextTick(host);
                    WaitForCheck(host, server, 2);
                    Assert.Equal("content of c.txt", File.ReadAllText(Startup + "/Update/u6/c.txt"));
                }
            }
        }

        [Fact]
        public void ZeroInterval_RunsOnlyTheCheckAtStart()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }));
                server.Put("u1.zip", Zip("a.txt"));
                using (Host host = StartChecked(server))
                {
                    // As params.txt gives it (read at Load): "update_interval|0;".
                    FormPlugin.DefaultSettings.update_interval = 0;
                    int ticks = Ui.Field<int>(host.Main, "intercount");
                    Assert.True(Ui.WaitFor(() => Ui.Field<int>(host.Main, "intercount") >= ticks + 3));
                    Assert.True(Ui.WaitFor(() => true));
                    Assert.Equal(1, server.Count("Update.xml"));
                }
            }
        }

        [Fact]
        public void MissingList_ListsNothing()
        {
            using (UpdateServer server = new UpdateServer())
            {
                using (Host host = StartChecked(server))
                {
                    Assert.Empty(FormPlugin._XMLLIST);
                    Assert.False(File.Exists(Startup + "/RunningUpdate.xml"));
                    Assert.Equal(File.ReadAllText(Host.Shipped), File.ReadAllText(History));
                }
            }
        }

        [Fact]
        public void UnreadableList_IsLoggedAndShown()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", Encoding.UTF8.GetBytes("not a list"));
                FormPlugin.DefaultSettings.UpdateURL = server.Url;
                string logged = "SELECT COUNT(*) FROM srlogs WHERE logtext LIKE 'Checkx: CAN NOT OPEN Update/Update.xml FILE ::%'";
                int before = (int)Db.Scalar(logged);
                using (Host host = new Host(settle: false))
                {
                    AnswerAfterStartUp(server);
                    Assert.StartsWith("Checkx: CAN NOT OPEN Update/Update.xml FILE ::", Answer(WaitBox(), DialogResult.OK));
                    Assert.True(Ui.WaitFor(() => !Checking(host)));
                    Assert.Empty(FormPlugin._XMLLIST);
                    Assert.Equal(before + 1, (int)Db.Scalar(logged));
                }
            }
        }

        [Fact]
        public void MissingOrCorruptZip_IsLeftOutOfTheList()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }, new object[] { 2, "u2.zip", 0 }, new object[] { 3, "u3.zip", 0 }));
                server.Put("u1.zip", Zip("a.txt"));
                server.Put("u3.zip", Encoding.ASCII.GetBytes("not a zip"));
                string logged = "SELECT COUNT(*) FROM srlogs WHERE logtext LIKE 'CAN NOT OPEN  REQUESTED FILE: %'";
                int before = (int)Db.Scalar(logged);
                using (Host host = StartChecked(server))
                {
                    Assert.True(server.Count("u2.zip") >= 1);
                    Assert.True(File.Exists(Startup + "/Update/u1/a.txt"));
                    Assert.False(Directory.Exists(Startup + "/Update/u2"));
                    // The corrupt zip is logged and stays.
                    Assert.Equal(before + 1, (int)Db.Scalar(logged));
                    Assert.True(File.Exists(Startup + "/Update/u3.zip"));
                    Assert.Equal(new[] { "1" }, ReadList().Rows.Cast<DataRow>().Select(r => r["UPDATENO"].ToString()));
                }
            }
        }

        [Fact]
        public void NoZipDownloaded_LeavesTheLocalListAsItWas()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }));
                using (Host host = StartChecked(server))
                {
                    Assert.Equal(1, server.Count("u1.zip"));
                    Assert.Equal(File.ReadAllText(Host.Shipped), File.ReadAllText(History));
                }
            }
        }

        [Fact]
        public void UpdateButton_WhileTheCheckRuns_ShowsItsProgress()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }));
                server.Put("u1.zip", Zip("a.txt"));
                FormPlugin.DefaultSettings.UpdateURL = server.Url;
                using (Host host = new Host(settle: false))
                {
                    Assert.True(Ui.WaitFor(() => server.Count("Update.xml") == 1));
                    Ui.Click(UpdateButton(host));
                    Assert.StartsWith("There Are Pending Updates", Ui.AnswerMessageBox(DialogResult.OK));
                    AnswerAfterStartUp(server);
                    WaitForCheck(host, server);
                }
            }
        }

        [Fact]
        public void UpdateButton_WithoutAPendingList_OpensTheUpdateForm()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }));
                server.Put("u1.zip", Zip("a.txt"));
                using (Host host = StartChecked(server))
                {
                    Ui.Click(UpdateButton(host));
                    UpdateForm form = Ui.WaitForm<UpdateForm>();
                    Assert.False(Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "updateToolStripMenuItem").Visible));
                    // The form asks for its own list, whose name is a hidden string: the server has
                    // no such file, so nothing is listed.
                    Assert.True(Ui.WaitFor(() => server.All().Any(r => r != "Update.xml" && r != "u1.zip")));
                    Assert.Empty(FormPlugin._XMLLIST);

                    Ui.Run(() => Ui.Field<ToolStripMenuItem>(form, "closeToolStripMenuItem").PerformClick());
                    Assert.True(Ui.WaitFor(() => form.IsDisposed && !Checking(host)));
                }
            }
        }

        [Fact]
        public void UpdateButton_AfterADownloadWithAPendingList_StartsTheUpdater()
        {
            using (UpdateServer server = new UpdateServer())
            {
                server.Put("Update.xml", List(new object[] { 1, "u1.zip", 0 }));
                server.Put("u1.zip", Zip("runningupdater.exe"));
                using (Host host = StartChecked(server))
                {
                    string updater = Startup + "/Update/SymeliaOF2K_Updater.exe";
                    // Nothing in this repository writes the pending list (the updater's work), and a
                    // file on Linux runs only with its execute bit, which a zip does not carry.
                    File.WriteAllText(Startup + "/PendingUpdate.xml", "<Updates/>");
                    Process.Start("chmod", "+x " + updater).WaitForExit();

                    Ui.Click(UpdateButton(host));
                    Assert.True(Ui.WaitFor(() => File.Exists(updater + ".ran")));
                    Assert.Empty(Application.OpenForms.Cast<Form>().OfType<UpdateForm>());
                }
            }
        }
    }
}
