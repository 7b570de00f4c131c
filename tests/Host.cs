using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;

namespace BeldeFen.Tests
{
    /// <summary>
    /// Starts the host's main window as Program.Main does after a valid login. The login's own
    /// queries and the resource name Program.Main hands to _static are hidden strings, so the
    /// fixture opens the connection, names the host's resources and builds the launchers itself.
    /// </summary>
    public sealed class Host : IDisposable
    {
        public MainForm Main;

        public List<ModuleLauncher> Launchers;

        /// <summary>The local update history as the build ships it beside BeldeFen.exe.</summary>
        public static readonly string Shipped = AppDomain.CurrentDomain.BaseDirectory + "/Update/Update.xml";

        /// <summary>
        /// The program's folder is the test host's, which outlives a run: what an earlier run left
        /// there (update files, params.txt, cnf/) is removed before the first start.
        /// </summary>
        static Host()
        {
            foreach (string name in new[] { "Update", "cnf" })
            {
                if (Directory.Exists(Application.StartupPath + "/" + name))
                {
                    Directory.Delete(Application.StartupPath + "/" + name, true);
                }
            }
            foreach (string name in new[] { "RunningUpdate.xml", "PendingUpdate.xml", "params.txt" })
            {
                File.Delete(Application.StartupPath + "/" + name);
            }
        }

        /// <param name="settle">
        /// Wait until MainForm's start-up work (the update check, module loading) has ended too;
        /// update tests that hold the check at their server say false.
        /// </param>
        public Host(string role = FormPlugin.ADMINISTRATOR, int userId = 1, bool settle = true)
        {
            // LoadParams stops at the hidden file-archive credentials while the settings row is open.
            Db.Scalar("UPDATE raltadex_organization_params SET date_end = GETDATE() WHERE date_end IS NULL AND params_id = 1");
            // The program's folder is the test host's: the update history the build puts beside the exe goes there too.
            string history = Application.StartupPath + "/Update/Update.xml";
            if (!File.Exists(history))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(history));
                File.Copy(Shipped, history);
            }
            // A start that fails half-way is undone, as the main window's closing would.
            try
            {
                Start(role, userId, settle);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Start(string role, int userId, bool settle)
        {
            // A test that starts the host on the UI thread (behind a modal dialog) doesn't wait.
            bool waits = Thread.CurrentThread.GetApartmentState() != ApartmentState.STA;
            Ui.Run(() =>
            {
                _static.rm = new ResourceManager("BeldeFen._resource", typeof(MainForm).Assembly);
                FormPlugin.DBRes.conn = (SqlConnection)FormPlugin.ConnectToInnerDB(Db.ConnectionString, string.Empty).object_result;
                FormPlugin.UserID = userId;
                FormPlugin.UserRole = role;
                ModuleLauncher.SharedConnection = FormPlugin.DBRes.conn;
                Launchers = LoadLaunchers();
                Main = new MainForm { Text = "BeldeFen", Width = 1200, Height = 900 };
                Main.SetNavModules(Launchers);
                foreach (ModuleLauncher launcher in Main.GetNavModules())
                {
                    launcher.SetParentForm(Main);
                }
                Main.Show();
                if (waits)
                {
                    Ui.Field<System.Windows.Forms.Timer>(Main, "tmr_waitforwwmdls").Stop();
                }
            });
            // com_actions' start-up workers and MainForm's (update check, module loading) log
            // through the shared connection from their own threads, and two at once break it. Here
            // they run one queue after the other, and the test goes on once they are done, so its
            // own queries don't run beside them.
            if (waits)
            {
                ICollection startUpWork = (ICollection)StartUpField("backgroundWorkerList").GetValue(null);
                ICollection mainWork = Ui.Field<ICollection>(Main, "wkrs");
                Ui.Assert(Ui.WaitFor(() => mainWork.Count > 0 && startUpWork.Count == 0), "com_actions' start-up work did not end");
                Ui.Run(() => Ui.Field<System.Windows.Forms.Timer>(Main, "tmr_waitforwwmdls").Start());
                if (settle)
                {
                    Ui.Assert(Ui.WaitFor(() => Ui.Field<bool>(Main, "isPendingUpdated") && mainWork.Count == 0), "MainForm's start-up work did not end");
                }
            }
        }

        private static FieldInfo StartUpField(string name)
        {
            return typeof(com_actions.com_actions).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
        }

        /// <summary>One launcher per row of Rm_Module, with its tile, as the login's module list gives them.</summary>
        public static List<ModuleLauncher> LoadLaunchers()
        {
            DataTable rows = new DataTable();
            new SqlDataAdapter("SELECT m.ModuleName, m.ModuleNameMon, m.ModuleGuid, m.FileName, m.IsOperate, m.moduleImage, c.dgcshemaid, c.dgcpointx, c.dgcpointy, c.dgcwidth, c.dgcheight, c.dgccolor " +
                "FROM Rm_Module m LEFT JOIN cbDiagraCoordinate c ON c.dgcobjectid = m.ModuleGuid ORDER BY m.ModuleID", FormPlugin.DBRes.conn).Fill(rows);
            List<ModuleLauncher> launchers = new List<ModuleLauncher>();
            foreach (DataRow row in rows.Rows)
            {
                ModuleLauncher launcher = new ModuleLauncher();
                launcher.SetAssemblyPath(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\\" + row["FileName"]);
                launcher.SetBaseName(Path.GetFileNameWithoutExtension(launcher.GetAssemblyPath()));
                launcher.SetModuleKey(row["ModuleName"].ToString());
                launcher.SetDescription(row["ModuleName"].ToString());
                launcher.SetModuleGuid(new GuidAttribute(row["ModuleGuid"].ToString()));
                launcher.SetFormTitle(row["ModuleNameMon"].ToString());
                launcher.isActive = row["IsOperate"] != DBNull.Value && (bool)row["IsOperate"];
                if (row["dgcshemaid"] != DBNull.Value)
                {
                    launcher.SetDiagramTypeId((int)row["dgcshemaid"]);
                    launcher.TileX = (int)row["dgcpointx"];
                    launcher.TileY = (int)row["dgcpointy"];
                    launcher.TileWidth = (int)row["dgcwidth"];
                    launcher.TileHeight = (int)row["dgcheight"];
                    // The tile's back colour (ARGB); without one the painter's default stays (-1).
                    if (row["dgccolor"] != DBNull.Value)
                    {
                        launcher.TileNormalBackColor = (int)row["dgccolor"];
                    }
                }
                launchers.Add(launcher);
            }
            return launchers;
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                if (Main != null && !Main.IsDisposed)
                {
                    Main.Dispose();
                }
                // The program ends with its main window; the next test starts afresh.
                foreach (string name in new[] { "onSenderCallModule", "onCallModuleWithParent", "onSRLOG", "onWriteLog" })
                {
                    typeof(FormPlugin).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
                foreach (string name in new[] { "bytesDownloaded", "onWriteLog" })
                {
                    typeof(FOnlineFileStaffs.webdata).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
                StartUpField("onWriteLogEvent").SetValue(null, null);
                // com_actions' timer and workers as a new process has them (each start adds handlers to them).
                ((System.Windows.Forms.Timer)StartUpField("tmr").GetValue(null)).Dispose();
                StartUpField("tmr").SetValue(null, new System.Windows.Forms.Timer());
                StartUpField("backgroundWorkerOrionSuulgatsToken").SetValue(null, new System.ComponentModel.BackgroundWorker());
                StartUpField("backgroundWorkerOrionSuulgatsTokenSRLOG").SetValue(null, new System.ComponentModel.BackgroundWorker());
                ((IList)StartUpField("backgroundWorkerList").GetValue(null)).Clear();
            });
            Db.Scalar("UPDATE raltadex_organization_params SET date_end = NULL WHERE params_id = 1");
        }
    }
}
