/*
 * Main MDI window of the application. It hosts plugin module forms as tabs behind a pinned home
 * diagram page, and it routes module calls raised through FormPlugin's static events to the
 * matching ModuleLauncher. Background work goes through one FIFO queue of BackgroundWorkers
 * (wkrs), which a UI timer pumps one worker at a time. A second, one-second timer feeds that
 * queue: module loading once, a notification count on every 60th tick until that count has
 * started, and the update worker every update_interval minutes. The update worker fetches the
 * remote Update.xml and puts the numbers newer than the last row of the local Update.xml into
 * FormPlugin._XMLLIST. It then shows UpdateForm for urgent updates, or else downloads and extracts
 * each archive and rewrites the local list. The calls run in this order: Load registers events and
 * the home page, Shown needs an open connection and starts the cycle, and FormClosed saves one
 * setting and exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using PluginInterface;
using com_actions;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraNavBar;
using System.Diagnostics;
using Ionic.Zip;
using System.Threading;


public sealed class MainForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Each path below is appended to Application.StartupPath. The Update folder holds the
    /// extracted update folders, the local Update.xml listing installed updates (its last row gives
    /// the last installed number), and the updater.
    /// </summary>
    private const string update_dir = "/Update/";
    private const string update_xml = "/Update/Update.xml";
    /// <summary>
    /// Receives the downloaded remote list. checkUPDATE deletes it at the start of every check, and
    /// again when nothing is pending and nothing was installed this session.
    /// </summary>
    private const string running_update_xml = "/RunningUpdate.xml";
    /// <summary>
    /// Only tested for existence here. Together with RunningUpdate.xml it makes the update button
    /// start the updater, and after a check with pending updates it causes a log entry.
    /// </summary>
    private const string running_update_path = "/PendingUpdate.xml";
    /// <summary>
    /// Overwritten when an extracted update folder contains runningupdater.exe.
    /// </summary>
    private const string updater_path = "/Update/SymeliaOF2K_Updater.exe";

    /// <summary>
    /// Set from outside through SetNavModules. Every lookup here (by description, GUID or plugin
    /// instance) walks it in order and takes the first match; a null list makes those loops throw.
    /// </summary>
    private List<ModuleLauncher> _FormPlugins;

    public List<ModuleLauncher> GetNavModules()
    {
        return _FormPlugins;
    }

    public void SetNavModules(List<ModuleLauncher> value)
    {
        _FormPlugins = value;
    }

    /// <summary>
    /// Created in Load as the first MDI child, so it becomes tab page 0, which Load pins and
    /// PageAdded keeps in front.
    /// </summary>
    DiagramViewerPlugin diagramViewer;
    /// <summary>
    /// Set by the notification worker as soon as it starts, before it connects. From then on the
    /// timer stops queuing that worker, so it runs once per session whether or not it succeeds.
    /// </summary>
    private bool firststart;
    /// <summary>
    /// Download progress in bytes. readytodownload is the current file's total, onepercent the
    /// bytes counted for it so far, maxpercent the sum of finished files, and completedpartno the
    /// number of finished files. webdata_bytesDownloaded writes them, the update button reports
    /// them, and bgr_update_RunWorkerCompleted zeroes them.
    /// </summary>
    private int maxpercent;
    private int onepercent;
    private int readytodownload;
    private int completedpartno;
    /// <summary>
    /// True while an update check runs or the UpdateForm dialog opened by the button is open.
    /// bgr_update_DoWork returns at once while it is set.
    /// </summary>
    private bool is_inupdatebgr;
    /// <summary>
    /// One-shot flag, so the module-loading worker is queued only on the first timer tick.
    /// </summary>
    private bool isPendingUpdated;
    /// <summary>
    /// Counts timer ticks while firststart is false; every 60th tick queues the notification
    /// worker.
    /// </summary>
    private int update_watingcount;
    /// <summary>
    /// Created on the first tick and kept, so the queue can recognise it by reference.
    /// </summary>
    BackgroundWorker update_checker_bgr = null;

    /// <summary>
    /// FIFO queue pumped by openNextWaitedModuleAsync. Only the head runs, and it is removed once
    /// it has finished.
    /// </summary>
    List<PendingWork> wkrs = new List<PendingWork>();

    /// <summary>
    /// started tells "not yet run" apart from "ran and finished", because IsBusy is false in both
    /// cases.
    /// </summary>
    private sealed class PendingWork
    {
        public PendingWork(BackgroundWorker bgr)
        {
            this.worker = bgr;
        }

        public BackgroundWorker worker;
        public bool started;
    }

    /// <summary>
    /// Updates handled by silent downloads this session, copied from _XMLLIST whether or not their
    /// download succeeded. checkUPDATE skips their numbers, and while the list is non-empty
    /// extracted folders are kept and the button may start the updater.
    /// </summary>
    private List<FormPlugin._XML> allversions = new List<FormPlugin._XML>();
    /// <summary>
    /// Starts at 3 and is incremented before the test, so with update_interval 5 (300 ticks) the
    /// first scheduled update check comes on tick 297, then every 300 ticks.
    /// </summary>
    int intercount = 3;
    /// <summary>
    /// Stack of busy marks: SetBusy(true) pushes, SetBusy(false) pops, and Count is the nesting
    /// depth.
    /// </summary>
    List<bool> Opened = new List<bool>();

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
    private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    private System.ComponentModel.BackgroundWorker update_bgwkr;
    private System.Windows.Forms.Timer tmr_checkupdate;
    private DevExpress.XtraBars.BarButtonItem bbi_Information;
    private DevExpress.XtraBars.BarButtonItem bbi_infoo;
    private DevExpress.XtraBars.BarButtonItem bbi_generatestaffcode;
    private DevExpress.XtraBars.BarButtonItem bbi_dashboard;
    private System.ComponentModel.BackgroundWorker update_checker_bgrx;
    private System.Windows.Forms.Timer tmr_waitforwwmdls;

    public MainForm()
    {
        InitializeComponent();
    }

    #region "EVENTS"

    /// <summary>
    /// Runs before Shown. It starts the queue pump, wires the static events, opens the home page
    /// and reads the last installed update number.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        tmr_waitforwwmdls.Start();

        // icon setting
        bbi_Information.Glyph = (System.Drawing.Image)_static.rm.GetObject("General_Sync_16x16small.png");
        bbi_infoo.Glyph = (System.Drawing.Image)_static.rm.GetObject("Image_info_16x16.png");
        bbi_generatestaffcode.Glyph = (System.Drawing.Image)_static.rm.GetObject("assign_to_contractor_16x16.png");
        bbi_dashboard.Glyph = (System.Drawing.Image)_static.rm.GetObject("generate_order_16x16.png");

        // Each handler is removed before it is added, so running Load again leaves one
        // subscription on these static events, not two.
        FormPlugin.onSenderCallModule -= new TOnSenderCallModule(CallModule);
        FormPlugin.onSenderCallModule += new TOnSenderCallModule(CallModule);
        FormPlugin.onCallModuleWithParent -= new TOnCallModuleWithParent(CallModule);
        FormPlugin.onCallModuleWithParent += new TOnCallModuleWithParent(CallModule);
        FormPlugin.onSRLOG -= new TOnSRLOG(_static_onSRLOG);
        FormPlugin.onSRLOG += new TOnSRLOG(_static_onSRLOG);
        FormPlugin.onWriteLog -= new TOnWriteLog(LogMessage);
        FormPlugin.onWriteLog += new TOnWriteLog(LogMessage);
        com_actions.com_actions.onWriteLog -= new TOnWriteLog(LogMessage);
        com_actions.com_actions.onWriteLog += new TOnWriteLog(LogMessage);

        com_actions.com_actions.LoadParams();

        // Shown as the first MDI child, it becomes tab page 0; the page settings below index
        // Pages[0] and rely on that.
        diagramViewer = new DiagramViewerPlugin();
        diagramViewer.Conn = FormPlugin.DBRes.conn;

        diagramViewer.DiagramSource = this;
        diagramViewer.MdiParent = this;
        diagramViewer.Show();

        this.xtraTabbedMdiManager1.Pages[0].AllowPin = true;
        this.xtraTabbedMdiManager1.Pages[0].Pinned = true;
        this.xtraTabbedMdiManager1.Pages[0].Image = (System.Drawing.Image)_static.rm.GetObject("home_16x16.png");
        this.xtraTabbedMdiManager1.Pages[0].Appearance.Header.Font = new Font(this.xtraTabbedMdiManager1.Pages[0].Appearance.Header.Font.FontFamily, this.xtraTabbedMdiManager1.Pages[0].Appearance.Header.Font.Size, FontStyle.Bold);
        this.xtraTabbedMdiManager1.Pages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;

        DataSet ds = new DataSet();

        try
        {
            // Only the last row is used. A missing file, an empty table or a missing UPDATENO
            // column lands in the catch and leaves last_successfull_update_no unchanged.
            ds.ReadXml(Application.StartupPath + update_xml, XmlReadMode.Auto);
            FormPlugin.last_successfull_update_no = ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["UPDATENO"].ToString();
        }
        catch (Exception ex)
        {
            MessageBox.Show("CAN NOT OPEN Update/Update.xml because :: " + ex.Message + "\r\nShut It Next Time To Solve The Problem.");
        }
    }

    /// <summary>
    /// Finishes startup once the window is visible. It cleans old archives, hooks download
    /// progress, queues the first update check, localizes the DevExpress controls, loads staff, may
    /// ask for a password, and starts the one-second timer.
    /// </summary>
    private void MainForm_Shown(object sender, EventArgs e)
    {
        // Without an open connection nothing is queued and the one-second timer never starts, so
        // no background checks happen this session.
        if (FormPlugin.DBRes.conn == null || FormPlugin.DBRes.conn.State != ConnectionState.Open)
        {
            return;
        }

        // Leftover archives in the startup folder are deleted. The first locked file is logged and
        // ends the loop, so the files after it stay.
        foreach (string i in Directory.GetFiles(Application.StartupPath + "\\", "*.zip", SearchOption.TopDirectoryOnly))
        {
            try
            {
                System.IO.File.Delete(i);
            }
            catch (IOException ex)
            {
                LogMessage("CAN NOT CLEAN write locked FILE ::" + ex.Message, true, true);
                break;
            }
        }

        FOnlineFileStaffs.webdata.bytesDownloaded += new FOnlineFileStaffs.BytesDownloadedEventHandler(webdata_bytesDownloaded);
        FOnlineFileStaffs.webdata.onWriteLog += new TOnWriteLog(LogMessage);

        FormPlugin._XMLLIST.Clear();

        // Queued at once, so the first update check runs as soon as the pump reaches it instead of
        // after update_interval minutes.
        wkrs.Add(new PendingWork(this.update_bgwkr));

        GridLocalizer.Active = new LocalizedGridStrings();
        DevExpress.XtraEditors.Controls.Localizer.Active = new EditorStrings();
        BarLocalizer.Active = new BarStringLocalizer();
        PreviewLocalizer.Active = new PreviewStringLocalizer();
        com_actions.com_actions.LoadStaffs();
        diagramViewer.Reload();

        // Only users whose STAFF_DEPT_ID belongs to a department whose name matches @pd are asked
        // for the password. Any result other than OK closes the connection and exits the
        // application.
        if (FormPlugin.DefaultSettings.is_use_strict_pass)
        {
            var dsm = new DataSet();
            FormPlugin.DBRes.AddParam(new SqlParameter("@pd", SqlDbType.NVarChar, 200)).Value = "/RPS/HI_OFOnline/CDMF.txt";
            FormPlugin.DBRes.AddParam(new SqlParameter("@uid", SqlDbType.NVarChar, 50)).Value = FormPlugin.UserID.ToString();
            FormPlugin.DBRes.Fill(dsm, "SELECT STAFF_INOF.STAFF_DEPT_ID FROM STAFF_INOF WHERE STAFF_INOF.STAFF_DEPT_ID IN (SELECT DEPT_INFO.DEPT_ID FROM DEPT_INFO WHERE DEPT_INFO.DEPT_NAME LIKE @pd) AND STAFF_INOF.STAFF_ID = @uid", "dept_INFO");
            if (dsm.Tables["dept_INFO"].Rows.Count > 0)
            {
                PasswordDialog passwordDialog = new PasswordDialog();
                passwordDialog.Conn = FormPlugin.DBRes.conn;
                if (passwordDialog.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("Welcome");
                    passwordDialog.Dispose();
                }
                else
                {
                    if (FormPlugin.DBRes.conn != null && FormPlugin.DBRes.conn.State != ConnectionState.Closed)
                    {
                        FormPlugin.DBRes.conn.Close();
                    }
                    Application.ExitThread();
                    Application.Exit();
                }
            }
        }
        tmr_checkupdate.Start();
    }

    /// <summary>
    /// Saves the diagram type into cnfdef.sav, whose entries have the form "key|value;", keeping
    /// every other entry, then closes the connection and ends the application.
    /// </summary>
    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        string[] lines1;
        List<string> lines = new List<string>();
        // Added first so the setting is written even when the file lacks it. Example with
        // ActiveDiagramTypeID 5 and a file of "A|1;" and "DefaultSettings.skinName|3;": the list
        // ends as "A|1;" then "DefaultSettings.skinName|5;", because the early copy is removed and
        // the file's entry is kept with the new value.
        lines.Add("DefaultSettings.skinName|" + FormPlugin.DefaultSettings.ActiveDiagramTypeID.ToString() + ";");

        string path = Application.StartupPath + "/cnf/cnfdef.sav";
        string readText = string.Empty;

        if (File.Exists(path))
        {
            readText = File.ReadAllText(path).Trim();
        }

        // WriteAllLines puts each entry on its own line, and Trim strips those line breaks on the
        // next read. Pieces without '|', such as the empty one after the last ';', are dropped.
        string[] readTextArray = readText.Split(';');

        foreach (string item in readTextArray)
        {
            lines1 = item.Trim().Split('|');

            if (lines1[0] == "DefaultSettings.skinName")
            {
                lines1[1] = FormPlugin.DefaultSettings.ActiveDiagramTypeID.ToString();
                lines.Remove("DefaultSettings.skinName|" + FormPlugin.DefaultSettings.ActiveDiagramTypeID.ToString() + ";");
            }

            if (lines1.Length > 1)
            {
                lines.Add(lines1[0] + "|" + lines1[1] + ";");
            }
        }

        string[] outxml = lines.ToArray();
        // Write errors are ignored so the connection is still closed and the application still
        // exits.
        try
        {
            System.IO.File.WriteAllLines(path, outxml, Encoding.UTF8);
        }
        catch { }

        if (FormPlugin.DBRes.conn != null && FormPlugin.DBRes.conn.State == ConnectionState.Open)
        {
            FormPlugin.DBRes.conn.Close();
        }
        Application.ExitThread();
        Application.Exit();
    }

    /// <summary>
    /// Adapts the tab header buttons to the selected child: a FormPlugin tagged "nodock" gets the
    /// default close mode and no Close header button, any other gets Close. If the cast fails, the
    /// exception is swallowed and the previous settings stay.
    /// </summary>
    private void xtraTabbedMdiManager1_SelectedPageChanged(object sender, EventArgs e)
    {
        if (this.xtraTabbedMdiManager1.SelectedPage != null)
        {
            FormPlugin cc = null;

            try
            {
                cc = (FormPlugin)this.xtraTabbedMdiManager1.SelectedPage.MdiChild;

                if (cc.Tag != null && cc.Tag.ToString() == "nodock")
                {
                    this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.Default;
                    this.xtraTabbedMdiManager1.HeaderButtons = DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next;
                }
                else
                {
                    this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;
                    this.xtraTabbedMdiManager1.HeaderButtons = DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next | DevExpress.XtraTab.TabButtons.Close;
                }
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Puts each new tab right after the home page and gives it the module's icon scaled to 16
    /// pixels high.
    /// </summary>
    private void xtraTabbedMdiManager1_PageAdded(object sender, MdiTabPageEventArgs e)
    {
        try
        {
            // Moving every new page to index 1 keeps the pinned home page at 0, with the newest
            // tab just right of it.
            if (this.xtraTabbedMdiManager1.Pages.Count > 1)
            {
                this.xtraTabbedMdiManager1.Pages.Remove(e.Page);
                this.xtraTabbedMdiManager1.Pages.Insert(1, e.Page);
            }

            FormPlugin act = (FormPlugin)e.Page.MdiChild;
            ModuleLauncher rr = search_forminfos(act);
            if (rr != null)
            {
                Image nb = null;

                // The width keeps the aspect ratio at height 16 and is capped at 32. A 48×24 icon
                // gives 32 (capped), and a 20×40 icon gives 8. A 1×40 icon gives 0, so the page
                // image is cleared.
                if (rr.GetIcon() != null && rr.GetIcon().Height > 0)
                {
                    int width = (16 * rr.GetIcon().Width) / rr.GetIcon().Height;
                    if (width > 0)
                    {
                        if (width > 32) width = 32;
                        nb = new Bitmap(rr.GetIcon(), width, 16);
                    }
                }

                // Reached only when a launcher owns this form; otherwise the page image is left as
                // it is.
                e.Page.Image = nb;
            }
        }
        catch (Exception ex)
        {
            LogMessage("Add Page Error :: " + ex.Message, true, true);
        }
    }

    /// <summary>
    /// Writes a log line to the srlogs table and/or shows it through FormPlugin.SetOrShowErrMsg;
    /// LogMessage(text, true, true) only stores it.
    /// </summary>
    public void LogMessage(string text, bool toDb, bool noPopup)
    {
        // Workers log too; the status bar is the window's thread's.
        if (InvokeRequired) { Invoke(new TOnWriteLog(LogMessage), text, toDb, noPopup); return; }
        if (toDb)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO srlogs (logtext, createdate) VALUES (@log_text, @createdate)", FormPlugin.DBRes.conn);
            cmd.Parameters.Add("log_text", SqlDbType.NVarChar, 500).Value = text;
            cmd.Parameters.Add("createdate", SqlDbType.DateTime).Value = DateTime.Now;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // On a failed insert the method returns here, so neither the status button reset
                // nor the popup happens.
                MessageBox.Show("LOG CANNOT WRITEN TO DB :" + ex.Message);
                return;
            }
            cmd.Dispose();

            // A stored log restores the info caption and glyph, replacing the "refresh" state set
            // by bbi_checkrefresh_ItemClick.
            bbi_Information.Caption = "BİLGİLER";
            bbi_Information.Glyph = (System.Drawing.Image)_static.rm.GetObject("Image_info_16x16.png");
        }

        if (!noPopup) FormPlugin.SetOrShowErrMsg(text);
    }

    /// <summary>
    /// Opens SelectionGridForm as a tab and switches the status button to its refresh caption and
    /// glyph until the next stored log.
    /// </summary>
    private void bbi_checkrefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        SelectionGridForm selectionForm = new SelectionGridForm();
        selectionForm.MdiParent = this;
        selectionForm.Show();
        selectionForm.Activate();
        bbi_Information.Caption = "BAĞLANTI İÇİN YENİLE";
        bbi_Information.Glyph = (System.Drawing.Image)_static.rm.GetObject("General_Sync_16x16small.png");
    }

    /// <summary>
    /// Picks one random id from staff_list (not deleted, not locked, LOGDONE set, id not 0) and
    /// opens every module whose GUID equals that id; with no row, nothing opens.
    /// </summary>
    private void bsi_infoo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DataTable ds = new DataTable();
        SqlDataAdapter adp = new SqlDataAdapter("SELECT TOP(1) id FROM staff_list WHERE isnull(is_deleted, 0) = 0 AND isnull(is_locked, 0) = 0 and LOGDONE is not null AND id <> 0 ORDER BY NEWID()", FormPlugin.DBRes.conn);
        adp.Fill(ds);

        if (ds.Rows.Count > 0)
        {
            string iid = ds.Rows[0][0].ToString();

            foreach (ModuleLauncher module in GetNavModules())
            {
                if (module.GetModuleGuid().Value == iid)
                {
                    module.OnNavBarLinkClick(this, null);
                }
            }
        }

        ds.Dispose();
        adp.Dispose();
    }

    /// <summary>
    /// Runs on update_checker_bgrx: counts rows of the notifications table in the database reached
    /// through ConnectToInnerDB("INNERDB") and marks the info button when there are any.
    /// </summary>
    private void bgr_innerdb_DoWork(object sender, DoWorkEventArgs e)
    {
        // Set before connecting, so a failed connection or query also stops the timer from queuing
        // this worker again.
        firststart = true;
        Common_Output result = FormPlugin.ConnectToInnerDB("INNERDB");
        SqlConnection conn = null;

        if (result.is_succeeded)
        {
            conn = (SqlConnection)result.object_result;
        }
        else
        {
            LogMessage(result.msg, true, true);
            return;
        }

        DataTable dt = new DataTable();
        SqlDataAdapter adp = new SqlDataAdapter("SELECT COUNT(*) AS CNT FROM notifications", conn);
        // A timeout of 600 seconds; the queue pump waits for this worker, so later queued work
        // waits too.
        adp.SelectCommand.CommandTimeout = 600;

        try
        {
            adp.Fill(dt);
        }
        catch (SqlException ex)
        {
            try
            {
                conn.Close();
            }
            catch { }
            LogMessage(result.msg + " :: " + ex.Message, true, true);
            return;
        }

        try
        {
            conn.Close();
        }
        catch { }

        // Only a positive, non-null count changes the button: the glyph is switched and the
        // tooltip shows "COUNT: n". A count of 0 leaves it untouched.
        if (dt.Rows.Count > 0 && dt.Rows[0]["CNT"] != null && dt.Rows[0]["CNT"] != DBNull.Value && Convert.ToInt32(dt.Rows[0]["CNT"]) > 0)
        {
            // The status bar is the window's thread's.
            Invoke(new MethodInvoker(delegate
            {
                bbi_infoo.Glyph = (System.Drawing.Image)_static.rm.GetObject("notification_16x16.png");
                bbi_infoo.SuperTip.Items.Clear();
                bbi_infoo.SuperTip.Items.Add("COUNT: " + dt.Rows[0]["CNT"].ToString());
            }));
        }

        dt.Dispose();
        adp.Dispose();
    }

    private void bgr_innerdb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
    }

    /// <summary>
    /// Opens the first manual that exists, trying manuel.pdf, then SymeLiaOF2K_userman.pdf, then
    /// SymeLiaOF2K_userman1.pdf under /user/. If none exists it shows a message and returns.
    /// </summary>
    private void bbi_generatestaffcode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        string xx = Application.StartupPath + "/user/manuel.pdf";

        if (!File.Exists(xx))
        {
            xx = Application.StartupPath + "/user/SymeLiaOF2K_userman.pdf";

            if (!File.Exists(xx))
            {
                xx = Application.StartupPath + "/user/SymeLiaOF2K_userman1.pdf";

                if (!File.Exists(xx))
                {
                    MessageBox.Show("MANUEL BULUNAMADI");
                    return;
                }
            }
        }

        ProcessWaitDialog viewer = new ProcessWaitDialog();
        viewer.ProcessPath = xx;
        viewer.ProcessName = "SERVICE";
        viewer.ShowDialog();
        viewer.Dispose();
    }

    private void bbi_dashboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The call is skipped once the home viewer has been closed and disposed.
        if (diagramViewer != null && !diagramViewer.IsDisposed)
        {
            diagramViewer.OpenUserManuals();
        }
    }

    #endregion


    #region "functions"

    /// <summary>
    /// Opens the first module whose description equals formname, as if its navigation link had been
    /// clicked.
    /// </summary>
    private void OpenForms(string formname)
    {
        foreach (ModuleLauncher pg in _FormPlugins)
        {
            if (pg.GetDescription() == formname)
            {
                pg.OnNavBarLinkClick(this, new NavBarLinkEventArgs(null));
                return;
            }
        }
    }

    #endregion


    #region "Modules.ji.x"

    /// <summary>
    /// Compares uid with each module's GUID value, not its name, and returns the first match or
    /// null.
    /// </summary>
    public ModuleLauncher FindModuleByName(string uid)
    {
        foreach (ModuleLauncher pg in _FormPlugins)
        {
            if (pg.GetModuleGuid().Value == uid)
            {
                return pg;
            }
        }

        return null;

    }

    public void SetBusy(bool w)
    {
        if (w)
        {
            Opened.Add(true);
        }
        else
        {
            if (Opened.Count > 0)
            {
                Opened.RemoveAt(Opened.Count - 1);
            }
        }
    }

    /// <summary>
    /// If the update worker is running, reports its progress. Otherwise it either starts the
    /// external updater or opens UpdateForm in the foreground.
    /// </summary>
    public void OnUpdateItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (update_bgwkr.IsBusy)
        {
            // Shows finished files over queued updates, then the current file's counted and total
            // size in KB. For example, 512000 of 1024000 bytes gives "500/1000".
            MessageBox.Show("There Are Pending Updates is_inupdatebgr dsds" + completedpartno.ToString() + "/" + FormPlugin._XMLLIST.Count.ToString() + "\r\n" + Math.Round(onepercent / 1024d, 2).ToString() + "/" + Math.Round(readytodownload / 1024d, 2).ToString());
        }
        else
        {
            bool shoe = true;

            // The updater is started only when this session has already handled updates and both
            // marker files exist; the dialog is then skipped.
            if (allversions.Count > 0 && File.Exists(Application.StartupPath + running_update_xml) && File.Exists(Application.StartupPath + running_update_path))
            {
                shoe = false;
                ProcessStartInfo proc = new ProcessStartInfo();
                proc.FileName = Application.StartupPath + updater_path;
                Process.Start(proc);
            }

            if (shoe)
            {
                // Holding is_inupdatebgr while the modal dialog is open makes a queued
                // bgr_update_DoWork return without checking.
                is_inupdatebgr = true;
                if (FormPlugin._XMLLIST.Count > 0) FormPlugin._XMLLIST.Clear();
                UpdateForm updateForm = new UpdateForm();
                updateForm.runInBackground = false;
                updateForm.Conn = FormPlugin.DBRes.conn;
                updateForm.ShowDialog();
                updateForm.Dispose();
                is_inupdatebgr = false;
            }
        }
    }

    /// <summary>
    /// Extracts every entry, overwriting existing files. Returns false and logs, without a popup,
    /// on any exception.
    /// </summary>
    private bool ExtractFileToDirectory(string zipFileName, string outDirectory)
    {
        try
        {
            using (ZipFile zip = ZipFile.Read(zipFileName))
            {
                zip.ExtractAll(outDirectory, ExtractExistingFileAction.OverwriteSilently);
            }
        }
        catch (Exception ex)
        {
            LogMessage("CAN NOT OPEN  REQUESTED FILE: " + ex.Message, true, true);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Turns per-chunk download events into file progress. With total 1000 and chunks of 400, 400
    /// and 400, onepercent goes 400, then 800. The third chunk would pass the total, so it is taken
    /// as a new file: maxpercent becomes 800, onepercent 0, completedpartno 1, and that chunk is
    /// not counted.
    /// </summary>
    void webdata_bytesDownloaded(FOnlineFileStaffs.ByteArgs e)
    {
        readytodownload = e.total;

        if (onepercent + e.downloaded <= readytodownload)
        {
            onepercent = onepercent + e.downloaded;
        }
        else
        {
            maxpercent = maxpercent + onepercent;
            onepercent = 0;
            completedpartno++;
        }
    }

    /// <summary>
    /// Fills FormPlugin._XMLLIST with the remote updates still to install. It leaves the list empty
    /// if the remote Update.xml cannot be downloaded or read, or if the update folder cannot be
    /// cleaned.
    /// </summary>
    private void checkUPDATE()
    {
        if (File.Exists(Application.StartupPath + running_update_xml))
        {
            try
            {
                File.Delete(Application.StartupPath + running_update_xml);
            }
            catch { }
        }

        // Extracted folders from earlier sessions are cleared only while nothing was installed
        // this session; a locked folder aborts the check with _XMLLIST untouched.
        if (Directory.Exists(Application.StartupPath + update_dir) && allversions.Count == 0)
        {
            System.IO.DirectoryInfo myDirInfo = new DirectoryInfo(Application.StartupPath + update_dir);

            // The extracted updates go; the local update list (the updates installed) and the updater stay.
            try
            {
                foreach (DirectoryInfo extracted in myDirInfo.GetDirectories()) extracted.Delete(true);
            }
            catch (IOException ex)
            {
                LogMessage("deleting /update/ folder :" + ex.Message, true, false);
                return;
            }
        }

        FormPlugin._XMLLIST.Clear();

        #region "load updates file"

        bool r1r = false;
        string struri = FormPlugin.DefaultSettings.UpdateURL;

        // The file name is appended to this base, so it needs a trailing '/'.
        if (struri.Length > 0 && struri[struri.Length - 1] != '/')
        {
            struri += "/";
        }

        r1r = FOnlineFileStaffs.webdata.downloadFromWeb(struri, "Update.xml", Application.StartupPath + running_update_xml);

        // The retry turns every "//" into "/", including the one after a URL scheme.
        if (r1r == false && struri.Contains("//"))
        {
            struri = struri.Replace("//", "/");
            r1r = FOnlineFileStaffs.webdata.downloadFromWeb(struri, "Update.xml", Application.StartupPath + running_update_xml);
        }

        // _XMLLIST was cleared above, so a failed download leaves nothing pending and
        // bgr_update_DoWork does nothing.
        if (r1r == false)
        {
            return;
        }

        DataSet dsxx = new DataSet();

        try
        {
            dsxx.ReadXml(Application.StartupPath + running_update_xml, XmlReadMode.Auto);
        }
        catch (Exception ex)
        {
            LogMessage("Checkx: CAN NOT OPEN Update/Update.xml FILE ::" + ex.Message, true, false);
            return;
        }

        if (File.Exists(Application.StartupPath + update_xml))
        {
            DataSet ds = new DataSet();

            try
            {
                ds.ReadXml(Application.StartupPath + update_xml, XmlReadMode.Auto);
            }
            catch (Exception ex)
            {
                LogMessage("CAN NOT OPEN Update/Update.xml because :: " + ex.Message, true, false);
                return;
            }

            // Example: a local last row of 12 and remote numbers 11, 12, 13 and 14 list only 13
            // and 14, minus any already in allversions. Read errors of the local file abort the
            // check.
            FormPlugin.last_successfull_update_no = ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["UPDATENO"].ToString();

            foreach (DataRow dr in dsxx.Tables["Updates"].Rows)
            {
                int uy = -1;

                try
                {
                    // Rows whose UPDATENO is not a number are skipped in this branch.
                    uy = Convert.ToInt32(dr["UPDATENO"]);
                }
                catch
                {
                    continue;
                }

                if (Convert.ToInt32(FormPlugin.last_successfull_update_no) < uy)
                {
                    bool exists = false;

                    // Numbers handled earlier this session are skipped, so a second check does not
                    // list them again.
                    foreach (FormPlugin._XML known in allversions)
                    {
                        if (known.NO.ToString() == dr["UPDATENO"].ToString().Trim())
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (exists == false)
                    {
                        FormPlugin._XML dsm = new FormPlugin._XML();
                        dsm.NO = Convert.ToInt32(dr["UPDATENO"]);
                        dsm.CREATEDDATE = dr["CREATEDDATE"].ToString().Trim();
                        dsm.FILENAME = dr["FILENAME"].ToString().Trim();
                        dsm.DESC = dr["DESC"].ToString().Trim();

                        // URGENT is optional; without the column or with a null value the entry
                        // keeps the default of FormPlugin._XML.
                        if (dsxx.Tables["Updates"].Columns.Contains("URGENT") && dr["URGENT"] != null && dr["URGENT"] != DBNull.Value)
                        {
                            dsm.URGENT = Convert.ToInt32(dr["URGENT"]);
                        }

                        FormPlugin._XMLLIST.Add(dsm);
                    }
                }
            }
        }
        else
        {
            // Without a local list, every remote row not handled this session is listed, and a
            // non-numeric UPDATENO throws here.
            foreach (DataRow dr in dsxx.Tables["Updates"].Rows)
            {
                bool exists = false;

                foreach (FormPlugin._XML known in allversions)
                {
                    if (known.NO.ToString() == dr["UPDATENO"].ToString().Trim())
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists == false)
                {
                    FormPlugin._XML dsm = new FormPlugin._XML();
                    dsm.NO = Convert.ToInt32(dr["UPDATENO"]);
                    dsm.CREATEDDATE = dr["CREATEDDATE"].ToString().Trim();
                    dsm.FILENAME = dr["FILENAME"].ToString().Trim();
                    dsm.DESC = dr["DESC"].ToString().Trim();

                    if (dsxx.Tables["Updates"].Columns.Contains("URGENT") && dr["URGENT"] != null && dr["URGENT"] != DBNull.Value)
                    {
                        dsm.URGENT = Convert.ToInt32(dr["URGENT"]);
                    }

                    FormPlugin._XMLLIST.Add(dsm);
                }
            }
        }

        // The remote list file is kept only when something is pending or was installed this
        // session, which is what the update button tests.
        if (FormPlugin._XMLLIST.Count == 0 && allversions.Count == 0 && File.Exists(Application.StartupPath + running_update_xml))
        {
            try
            {
                File.Delete(Application.StartupPath + running_update_xml);
            }
            catch { }
        }

        #endregion
    }

    /// <summary>
    /// Downloads and extracts each listed update into the update folder, rewrites the local
    /// Update.xml, and records the whole list in allversions.
    /// </summary>
    private void downloadandextractupdates()
    {
        // Sorted with the default comparer of FormPlugin._XML; the last entry written becomes the
        // row Load and checkUPDATE read as the last installed number.
        FormPlugin._XMLLIST.Sort();

        StringBuilder builder = new StringBuilder("<RevisionsHistory>");
        string strru = null;
        string spath = Application.StartupPath + update_dir;
        bool s1;

        // The file is rewritten, not appended, so it holds this session's entries only: first
        // those from earlier checks, then the ones installed now.
        foreach (FormPlugin._XML xm in allversions)
        {
            builder.Append("<XMLUpdate>");
            builder.Append("<UPDATENO>" + xm.NO.ToString() + "</UPDATENO>");
            builder.Append("<CREATEDDATE>" + xm.CREATEDDATE + "</CREATEDDATE>");
            builder.Append("<FILENAME>" + xm.FILENAME + "</FILENAME>");
            builder.Append("<DESC>" + xm.DESC + "</DESC>");
            builder.Append("<URGENT>" + xm.URGENT.ToString() + "</URGENT>");
            builder.Append("</XMLUpdate>");
        }

        foreach (FormPlugin._XML xm in FormPlugin._XMLLIST)
        {
            // A name from the remote list is a file of the update folder, not a path.
            if (xm.FILENAME != Path.GetFileName(xm.FILENAME.Replace('\\', '/'))) continue;
            s1 = false;
            strru = FormPlugin.DefaultSettings.UpdateURL;

            if (strru.Length > 0 && strru[strru.Length - 1] != '/')
            {
                strru += "/";
            }

            // Same base URL and "//" retry as checkUPDATE; a failed download just skips this
            // update.
            s1 = FOnlineFileStaffs.webdata.downloadFromWeb(strru, xm.FILENAME, spath + xm.FILENAME);

            if (s1 == false && strru.Contains("//"))
            {
                strru = strru.Replace("//", "/");
                s1 = FOnlineFileStaffs.webdata.downloadFromWeb(strru, xm.FILENAME, spath + xm.FILENAME);
            }

            if (s1)
            {
                // The target folder is the archive name minus its last four characters, so
                // "u13.zip" extracts into "Update/u13\".
                string fs = (spath + xm.FILENAME).Substring(0, (spath + xm.FILENAME).Length - 4) + @"\";
                if (!Directory.Exists(fs)) Directory.CreateDirectory(fs);
                // An archive that can't be extracted stays, and is not listed as installed.
                if (!ExtractFileToDirectory((spath + @"\" + xm.FILENAME), fs)) continue;
                // A short pause before the just-extracted archive is deleted.
                Thread.Sleep(100);
                File.Delete((spath + @"\" + xm.FILENAME));

                builder.Append("<XMLUpdate>");
                builder.Append("<UPDATENO>" + xm.NO.ToString() + "</UPDATENO>");
                builder.Append("<CREATEDDATE>" + xm.CREATEDDATE + "</CREATEDDATE>");
                builder.Append("<FILENAME>" + xm.FILENAME + "</FILENAME>");
                builder.Append("<DESC>" + xm.DESC + "</DESC>");
                builder.Append("<URGENT>" + xm.URGENT.ToString() + "</URGENT>");
                builder.Append("</XMLUpdate>");

                // An update carrying runningupdater.exe replaces the updater the update button
                // starts; a copy failure is logged and the loop goes on.
                if (File.Exists(fs + "\\runningupdater.exe"))
                {
                    #region "copy low steam"

                    try
                    {
                        File.Copy(fs + "\\runningupdater.exe", Application.StartupPath + updater_path, true);
                    }
                    catch (IOException ex)
                    {
                        LogMessage("Updates: CAN NOT AUTOMATICIALLY COPY AS AN SELF-UPDATEING MODE" + ex.Message, true, false);
                    }

                    System.Threading.Thread.Sleep(100);

                    #endregion

                }
            }
        }

        builder.Append("</RevisionsHistory>");

        try
        {
            // With no update to list (none installed at a session's first check), the local list stays as it is.
            if (builder.ToString().Contains("<XMLUpdate>")) File.WriteAllText(spath + "Update.xml", builder.ToString());
        }
        catch (IOException ex)
        {
            LogMessage("Updates: CAN NOT WRITE Update.xml TO HDD FILE :: " + ex.Message, true, false);
        }

        // Every listed entry is recorded, whether or not its download or extraction succeeded, so
        // later checks this session skip it.
        foreach (FormPlugin._XML xm in FormPlugin._XMLLIST)
        {
            FormPlugin._XML dsm = new FormPlugin._XML();
            dsm.NO = xm.NO;
            dsm.CREATEDDATE = xm.CREATEDDATE;
            dsm.FILENAME = xm.FILENAME;
            dsm.DESC = xm.DESC;
            dsm.URGENT = xm.URGENT;
            allversions.Add(dsm);
        }
    }

    /// <summary>
    /// Update worker body, run from the queue. It checks for updates, then shows UpdateForm when
    /// any pending one is urgent, or else installs them all silently.
    /// </summary>
    private void bgr_update_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // Returns while another check runs or the button's dialog is open.
        if (is_inupdatebgr) return;
        is_inupdatebgr = true;
        checkUPDATE();

        if (FormPlugin._XMLLIST.Count > 0)
        {
            bool isurgent = false;

            foreach (FormPlugin._XML dsm in FormPlugin._XMLLIST)
            {
                // One update with URGENT equal to 1 sends the whole list to the dialog instead of
                // the silent download.
                if (Convert.ToInt32(dsm.URGENT) == 1)
                {
                    isurgent = true;
                    break;
                }
            }

            if (isurgent)
            {
                // A form is shown by the window's thread.
                Invoke(new MethodInvoker(delegate
                {
                    UpdateForm updateForm = new UpdateForm();
                    updateForm.runInBackground = true;
                    updateForm.Conn = FormPlugin.DBRes.conn;
                    updateForm.ShowDialog();
                    updateForm.Dispose();
                }));
            }
            else
            {
                downloadandextractupdates();
            }
        }

        is_inupdatebgr = false;
    }

    /// <summary>
    /// Runs on the UI thread after each update check and zeroes the progress counters for the next
    /// one.
    /// </summary>
    private void bgr_update_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        if (FormPlugin._XMLLIST.Count > 0 && File.Exists(Application.StartupPath + running_update_path))
        {
            LogMessage("There Are Pending Updates 2 Install = ", true, true);
        }

        maxpercent = 0;
        readytodownload = 0;
        completedpartno = 0;
        onepercent = 0;
    }

    #endregion


    #region "CLASS OPERATION LOCATED HERE"

    /// <summary>
    /// Fires every 1000 ms once Shown has started the timer, and only adds workers to the queue;
    /// openNextWaitedModuleAsync runs them.
    /// </summary>
    private void tmr_checkupdate_Tick(object sender, EventArgs e)
    {
        // Counts ticks toward the update interval; it is reset to 0 each time the update worker is
        // queued.
        intercount++;

        if (!isPendingUpdated)
        {
            isPendingUpdated = true;

            if (update_checker_bgr == null)
            {
                update_checker_bgr = new BackgroundWorker();
                update_checker_bgr.DoWork += new DoWorkEventHandler(bgr_checker_DoWork);
            }

            if (!ischkbgrinwkrs(update_checker_bgr))
            {
                wkrs.Add(new PendingWork(update_checker_bgr));
            }
        }

        if (!firststart)
        {
            // Example: the notification worker is queued on ticks 60, 120 and so on, until it
            // starts and sets firststart.
            update_watingcount++;

            if (update_watingcount % 60 == 0)
            {
                if (!ischkbgrinwkrs(update_checker_bgrx))
                {
                    wkrs.Add(new PendingWork(update_checker_bgrx));
                }
            }
        }

        // update_interval is in minutes, so it is multiplied by 60 one-second ticks; a value of 0
        // or less disables scheduled checks.
        if (FormPlugin.DefaultSettings.update_interval > 0 && intercount % (FormPlugin.DefaultSettings.update_interval * 60) == 0)
        {
            intercount = 0;
            if (!ischkbgrinwkrs(update_bgwkr))
            {
                wkrs.Add(new PendingWork(update_bgwkr));
            }
        }
    }

    void _static_onSRLOG(string action, string msg)
    {
        com_actions.com_actions.SRLOG(action, msg);
    }

    /// <summary>
    /// Module-loading worker: loads each launcher whose assembly is still null, in list order.
    /// </summary>
    private void bgr_checker_DoWork(object sender, DoWorkEventArgs e)
    {
        foreach (ModuleLauncher fordinfos in _FormPlugins)
        {
            if (fordinfos.PluginAssembly == null)
            {
                fordinfos.EnsureModuleLoaded();
            }
        }
    }

    /// <summary>
    /// Queue pump on tmr_waitforwwmdls. On each tick it either starts the head worker or, once that
    /// worker has finished, removes it, so workers run one after another.
    /// </summary>
    void openNextWaitedModuleAsync(object sender, EventArgs e)
    {
        // While Program.IsEnabled() returns true the queue is paused; queued workers wait.
        if (Program.IsEnabled()) return;

        if (wkrs.Count == 0)
        {
            return;
        }

        if (!wkrs[0].started)
        {
            // A head worker already running from elsewhere is not started again; the pump waits
            // for it.
            if (!wkrs[0].worker.IsBusy)
            {
                wkrs[0].started = true;
                wkrs[0].worker.RunWorkerAsync();
            }
        }
        else
        {
            if (!wkrs[0].worker.IsBusy)
            {
                wkrs.Remove(wkrs[0]);
            }
        }
    }

    /// <summary>
    /// Reference test over the whole queue, used so a worker is not queued twice while waiting or
    /// running.
    /// </summary>
    private bool ischkbgrinwkrs(BackgroundWorker xwkr)
    {
        foreach (PendingWork lm in wkrs)
        {
            if (lm.worker == xwkr)
            {
                return true;
            }
        }

        return false;
    }

    #endregion


    #region "DISPOSING POINT"

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion


    #region "CALLMODULES"

    /// <summary>
    /// Resolves "Module" or "Module.Form" from a FormPlugin call. "Mod" runs the module's default
    /// dialog, and "Mod.Form" runs the named dialog of the first module described as "Mod". A name
    /// with more dots, or no match, returns Result_Err.
    /// </summary>
    private ModuleResult CallModule(string call_module, object[] param)
    {
        string[] call_module_array = call_module.Split('.');

        foreach (ModuleLauncher mi in _FormPlugins)
        {
            if (call_module_array[0].Equals(mi.GetDescription()))
            {
                if (call_module_array.Length == 1)
                {
                    return mi.RunModuleDialog(mi, param);
                }
                else if (call_module_array.Length == 2)
                {
                    return mi.RunModuleDialogByName(mi, call_module_array[1], param);
                }
            }
        }

        return new ModuleResult(ModuleResultType.Result_Err);
    }

    /// <summary>
    /// The parented form of the call accepts only "Module.Form"; a bare module name or more parts
    /// returns Result_Err.
    /// </summary>
    private ModuleResult CallModule(string call_module, DevExpress.XtraEditors.XtraForm parent, object[] param)
    {
        string[] call_module_array = call_module.Split('.');

        foreach (ModuleLauncher mi in _FormPlugins)
        {
            if (call_module_array[0].Equals(mi.GetDescription()) && call_module_array.Length == 2)
            {
                return mi.RunModuleDialogByNameWithParent(mi, call_module_array[1], parent, param);
            }
        }

        return new ModuleResult(ModuleResultType.Result_Err);
    }

    /// <summary>
    /// Finds the launcher whose plugin instance is this very form (reference comparison), or null
    /// for forms no launcher owns.
    /// </summary>
    private ModuleLauncher search_forminfos(FormPlugin act)
    {
        foreach (ModuleLauncher module in _FormPlugins)
        {
            if (module.GetPlugin() != null && module.GetPlugin() == act)
            {
                return module;
            }
        }

        return null;
    }

    #endregion


    #region "DESIGNER"

    /// <summary>
    /// Designer setup: bbi_Information, bbi_infoo, bbi_generatestaffcode and bbi_dashboard sit on
    /// the status bar. update_bgwkr runs the update check, update_checker_bgrx runs the
    /// notification count, and tmr_checkupdate ticks every 1000 ms. tmr_waitforwwmdls keeps the
    /// default interval of the Windows Forms timer.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.bar3 = new DevExpress.XtraBars.Bar();
        this.bbi_Information = new DevExpress.XtraBars.BarButtonItem();
        this.bbi_infoo = new DevExpress.XtraBars.BarButtonItem();
        this.bbi_generatestaffcode = new DevExpress.XtraBars.BarButtonItem();
        this.bbi_dashboard = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
        this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
        this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
        this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
        this.update_bgwkr = new System.ComponentModel.BackgroundWorker();
        this.tmr_checkupdate = new System.Windows.Forms.Timer(this.components);
        this.update_checker_bgrx = new System.ComponentModel.BackgroundWorker();
        this.tmr_waitforwwmdls = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
        this.SuspendLayout();
        // 
        // barManager1
        // 
        this.barManager1.AllowQuickCustomization = false;
        this.barManager1.AllowShowToolbarsPopup = false;
        this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
        this.barManager1.CloseButtonAffectAllTabs = false;
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbi_Information,
            this.bbi_infoo,
            this.bbi_generatestaffcode,
            this.bbi_dashboard});
        this.barManager1.MaxItemId = 33;
        this.barManager1.MdiMenuMergeStyle = DevExpress.XtraBars.BarMdiMenuMergeStyle.Never;
        this.barManager1.OptionsLayout.LayoutVersion = "1";
        this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemTextEdit2});
        this.barManager1.StatusBar = this.bar3;
        // 
        // bar3
        // 
        this.bar3.BarName = "Status bar";
        this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        this.bar3.DockCol = 0;
        this.bar3.DockRow = 0;
        this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_Information),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_infoo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_generatestaffcode),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbi_dashboard)});
        this.bar3.OptionsBar.AllowQuickCustomization = false;
        this.bar3.OptionsBar.DrawBorder = false;
        this.bar3.OptionsBar.DrawDragBorder = false;
        this.bar3.OptionsBar.UseWholeRow = true;
        this.bar3.Text = "Status bar";
        // 
        // bbi_Information
        // 
        this.bbi_Information.Caption = "BAĞLANTI İÇİN YENİLE";
        this.bbi_Information.Id = 27;
        this.bbi_Information.Name = "bbi_Information";
        this.bbi_Information.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_checkrefresh_ItemClick);
        // 
        // bbi_infoo
        // 
        this.bbi_infoo.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        this.bbi_infoo.Caption = "INFO";
        this.bbi_infoo.Id = 28;
        this.bbi_infoo.Name = "bbi_infoo";
        toolTipTitleItem1.Text = "INFO";
        superToolTip1.Items.Add(toolTipTitleItem1);
        this.bbi_infoo.SuperTip = superToolTip1;
        this.bbi_infoo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bsi_infoo_ItemClick);
        // 
        // bbi_generatestaffcode
        // 
        this.bbi_generatestaffcode.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
        this.bbi_generatestaffcode.Caption = "SERVICE";
        this.bbi_generatestaffcode.Id = 29;
        this.bbi_generatestaffcode.Name = "bbi_generatestaffcode";
        this.bbi_generatestaffcode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_generatestaffcode_ItemClick);
        // 
        // bbi_dashboard
        // 
        this.bbi_dashboard.Caption = "USER MANUALS";
        this.bbi_dashboard.Id = 32;
        this.bbi_dashboard.Name = "bbi_dashboard";
        this.bbi_dashboard.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        toolTipTitleItem2.Text = "USER MANUALS";
        superToolTip2.Items.Add(toolTipTitleItem2);
        this.bbi_dashboard.SuperTip = superToolTip2;
        this.bbi_dashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbi_dashboard_ItemClick);
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(684, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 338);
        this.barDockControlBottom.Size = new System.Drawing.Size(684, 23);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 338);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(684, 0);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 338);
        // 
        // repositoryItemTextEdit1
        // 
        this.repositoryItemTextEdit1.AutoHeight = false;
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // repositoryItemHyperLinkEdit1
        // 
        this.repositoryItemHyperLinkEdit1.AutoHeight = false;
        this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
        // 
        // repositoryItemTextEdit2
        // 
        this.repositoryItemTextEdit2.AutoHeight = false;
        this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
        // 
        // dockManager1
        // 
        this.dockManager1.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.Standard;
        this.dockManager1.Form = this;
        this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar"});
        // 
        // xtraTabbedMdiManager1
        // 
        this.xtraTabbedMdiManager1.Appearance.BackColor = System.Drawing.Color.LightSkyBlue;
        this.xtraTabbedMdiManager1.Appearance.BackColor2 = System.Drawing.Color.Salmon;
        this.xtraTabbedMdiManager1.Appearance.Options.UseBackColor = true;
        this.xtraTabbedMdiManager1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.xtraTabbedMdiManager1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.xtraTabbedMdiManager1.FloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
        this.xtraTabbedMdiManager1.FloatOnDrag = DevExpress.Utils.DefaultBoolean.False;
        this.xtraTabbedMdiManager1.HeaderButtons = DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next | DevExpress.XtraTab.TabButtons.Close;
        this.xtraTabbedMdiManager1.MdiParent = this;
        this.xtraTabbedMdiManager1.ShowFloatingDropHint = DevExpress.Utils.DefaultBoolean.False;
        this.xtraTabbedMdiManager1.ShowToolTips = DevExpress.Utils.DefaultBoolean.True;
        this.xtraTabbedMdiManager1.SelectedPageChanged += new System.EventHandler(this.xtraTabbedMdiManager1_SelectedPageChanged);
        this.xtraTabbedMdiManager1.PageAdded += new DevExpress.XtraTabbedMdi.MdiTabPageEventHandler(this.xtraTabbedMdiManager1_PageAdded);
        // 
        // update_bgwkr
        // 
        this.update_bgwkr.WorkerSupportsCancellation = true;
        this.update_bgwkr.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgr_update_DoWork);
        this.update_bgwkr.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgr_update_RunWorkerCompleted);
        // 
        // tmr_checkupdate
        // 
        this.tmr_checkupdate.Interval = 1000;
        this.tmr_checkupdate.Tick += new System.EventHandler(this.tmr_checkupdate_Tick);
        // 
        // update_checker_bgrx
        // 
        this.update_checker_bgrx.WorkerSupportsCancellation = true;
        this.update_checker_bgrx.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgr_innerdb_DoWork);
        this.update_checker_bgrx.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgr_innerdb_RunWorkerCompleted);
        // 
        // tmr_waitforwwmdls
        // 
        this.tmr_waitforwwmdls.Tick += new System.EventHandler(this.openNextWaitedModuleAsync);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(684, 361);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.DoubleBuffered = true;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.IsMdiContainer = true;
        this.MinimumSize = new System.Drawing.Size(700, 400);
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "OF2K";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.Shown += new System.EventHandler(this.MainForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

}
