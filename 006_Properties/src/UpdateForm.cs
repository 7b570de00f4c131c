/*
 * Checks a remote list of updates, downloads each new archive, extracts it, writes a listing of
 * the extracted entries and then starts a program from the startup path. On load, when
 * runInBackground is false, a worker runs CheckForUpdates, which fills _XMLLIST from the remote
 * XML list; its completion handler starts the download only when the list isn't empty. Otherwise
 * the load handler calls UpdateMenuItem_Click at once, which empties the update folder and runs
 * DownloadWorker_DoWork on a second worker. Worker threads reach the controls only through
 * OnFormThread, SetStatusText and OnBytesDownloaded, which hand the work to the form's thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using _resource;
using FOnlineFileStaffs;
using Ionic.Zip;
using PluginInterface;

public sealed class UpdateForm : FormPlugin
{
	/// <summary>
	/// Lets SetStatusText pass itself to Label.Invoke when it is called off the label's thread.
	/// </summary>
	private delegate void LabelTextSetter(Label lbl, string desc);

	private IContainer components = null;

	private Panel updatePanel;

	private MenuStrip menuStripView;

	private ToolStripMenuItem closeToolStripMenuItem;

	private Panel panel2;

	private Label progressLabel;

	private Label statusLabel;

	private ProgressBar totalDownloadSizeProgressBar;

	private ProgressBar totalDownloadProgressBar;

	public Label messageLabel;

	private ToolStripMenuItem updateToolStripMenuItem;

	/// <summary>
	/// ResetUpdateFolder deletes and recreates this folder; downloads, extracted folders and the
	/// written listing all go under it. CheckForUpdates builds the same path itself.
	/// </summary>
	private String updateFolder = Application.StartupPath + CallerStackProbe.oz(-1145365078);

	private Panel panel1;

	/// <summary>
	/// While true, loading the form skips the check and downloads whatever _XMLLIST already holds.
	/// </summary>
	public bool runInBackground = true;

	public UpdateForm()
	{
		InitializeComponent();
	}

	private void UpdateForm_Load(object sender, EventArgs e)
	{
		updatePanel.BackgroundImage = (System.Drawing.Image)_static.rm.GetObject(CallerStackProbe.oz(-1145369245));

		if (runInBackground == false)
		{
			// With the item hidden, the download can only be started by the check worker's
			// completion handler.
			updateToolStripMenuItem.Visible = false;

			BackgroundWorker bw2;
			bw2 = new BackgroundWorker();
			bw2.DoWork -= new DoWorkEventHandler(CheckWorker_DoWork);
			bw2.DoWork += new DoWorkEventHandler(CheckWorker_DoWork);
			bw2.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(CheckWorker_RunWorkerCompleted);
			bw2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckWorker_RunWorkerCompleted);
			bw2.WorkerSupportsCancellation = true;
			bw2.RunWorkerAsync();
		}
		else
		{
			System.Threading.Thread.Sleep(100);
			UpdateMenuItem_Click(null, null);
		}
	}

	public void SetStatusText(Label lbl, String desc)
	{
		// From a worker thread the call re-enters itself synchronously on the label's thread, so
		// the second call takes the else branch; Refresh repaints at once instead of waiting for
		// the message loop.
		if (lbl.InvokeRequired)
		{
			LabelTextSetter d = new LabelTextSetter(SetStatusText);
			lbl.Invoke(d, new object[] { lbl, desc });
		}
		else
		{
			lbl.Text = desc;
			lbl.Refresh();
			Invalidate();
		}
	}

	private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		_XMLLIST.Sort();
		// Value rises once per accepted entry, so the bar is full only if no name is skipped: with
		// 3 entries and one skipped it stops at 2 of 3.
		OnFormThread(delegate { totalDownloadProgressBar.Maximum = _XMLLIST.Count; });

		String url;
		// Holds a fixed header, then one block per extracted archive, then the footer added after
		// the loop; the whole text is written to one file in the update folder.
		StringBuilder swml = new StringBuilder(CallerStackProbe.oz(-1145369228));
		bool extracted = false;
		foreach (_XML _x in _XMLLIST)
		{
			// A name from the remote list is a file of the update folder, not a path.
			if (_x.FILENAME != Path.GetFileName(_x.FILENAME.Replace('\\', '/'))) continue;
			OnFormThread(delegate { totalDownloadProgressBar.Value++; });
			SetStatusText(statusLabel, CallerStackProbe.oz(-1145369284) + _x.FILENAME);

			// Each file's byte bar starts empty; OnBytesDownloaded sets its Maximum on every
			// event.
			OnFormThread(delegate { totalDownloadSizeProgressBar.Maximum = 0; totalDownloadSizeProgressBar.Value = 0; });

			// Removing before adding keeps exactly one subscription although this runs once per
			// file.
			webdata.bytesDownloaded -= new BytesDownloadedEventHandler(OnBytesDownloaded);
			webdata.bytesDownloaded += new BytesDownloadedEventHandler(OnBytesDownloaded);
			bool success = false;
			url = DefaultSettings.UpdateURL;
			// A suffix is added only to a non-empty URL whose last character isn't '/'.
			if (url.Length > 0 && url[url.Length - 1] != '/') url += CallerStackProbe.oz(-1145369327);
			success = webdata.downloadFromWeb(url, _x.FILENAME, updateFolder + _x.FILENAME);
			// On failure, and only if the URL contains the given text, that text is replaced and
			// the download is tried once more; CheckForUpdates uses the same rule.
			if (!success && url.Contains(CallerStackProbe.oz(-1145369367))) { url = url.Replace(CallerStackProbe.oz(-1145369367), CallerStackProbe.oz(-1145369371)); success = webdata.downloadFromWeb(url, _x.FILENAME, updateFolder + _x.FILENAME); }
			if (success == true)
			{
				System.Threading.Thread.Sleep(100);
				SetStatusText(statusLabel, CallerStackProbe.oz(-1145369360));

				// The folder name drops the last four characters of the file name, so a
				// 10-character name keeps its first 6; a name shorter than four characters makes
				// Substring throw.
				String sfp = updateFolder + _x.FILENAME.Substring(0, _x.FILENAME.Length - 4) + CallerStackProbe.oz(-1145358224);
				if (!Directory.Exists(sfp))
					Directory.CreateDirectory(sfp);

				// An archive that can't be extracted stays, and is not listed for the updater.
				if (!ExtractZipToDirectory(updateFolder + CallerStackProbe.oz(-1145358224) + _x.FILENAME, sfp)) continue;
				extracted = true;
				System.Threading.Thread.Sleep(100);

				// Reached only after a successful extraction, so a failed archive keeps its file.
				File.Delete(updateFolder + CallerStackProbe.oz(-1145358224) + _x.FILENAME);

				// Each block records the entry's NO, CREATEDDATE, FILENAME, DESC and URGENT
				// between fixed strings.
				swml.Append(CallerStackProbe.oz(-1145369413));
				swml.Append(CallerStackProbe.oz(-1145369461) + _x.NO + CallerStackProbe.oz(-1145369468));
				swml.Append(CallerStackProbe.oz(-1145369453) + _x.CREATEDDATE + CallerStackProbe.oz(-1145369497));
				swml.Append(CallerStackProbe.oz(-1145369523) + _x.FILENAME + CallerStackProbe.oz(-1145369508));
				swml.Append(CallerStackProbe.oz(-1145369567) + _x.DESC + CallerStackProbe.oz(-1145369540));
				swml.Append(CallerStackProbe.oz(-1145369587) + _x.URGENT + CallerStackProbe.oz(-1145369574));

				swml.Append(CallerStackProbe.oz(-1145368595));

				// When the extracted folder holds this file, it overwrites the program in the
				// startup path that is started after the loop; Parent must be a MainForm or the
				// logging cast throws.
				if (System.IO.File.Exists(sfp + CallerStackProbe.oz(-1145368580)))
				{
					try
					{
						File.Copy(sfp + CallerStackProbe.oz(-1145368580), Application.StartupPath + CallerStackProbe.oz(-1145362662), true);
					}
					catch (IOException ex)
					{
						((MainForm)Parent).LogMessage(CallerStackProbe.oz(-1145368635) + ex.Message, true, true);
					}
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		swml.Append(CallerStackProbe.oz(-1145368772));
		try
		{
			// The listing is written even when nothing was extracted; a write failure is only
			// logged.
			File.WriteAllText(updateFolder + CallerStackProbe.oz(-1145368818), swml.ToString());
		}
		catch (IOException ex)
		{
			((MainForm)Parent).LogMessage(CallerStackProbe.oz(-1145368801) + ex.Message, true, true);
		}
		SetStatusText(statusLabel, CallerStackProbe.oz(-1145368958));

		// With no update extracted there is nothing for the updater to install.
		if (!extracted) return;
		ProcessStartInfo processInfo = new ProcessStartInfo();
		processInfo.FileName = Application.StartupPath + CallerStackProbe.oz(-1145362662);
		// The program is started without waiting for it to exit.
		Process.Start(processInfo);
	}

	private bool ExtractZipToDirectory(String sourceZip, String dest)
	{
		try
		{
			// The using block disposes the archive even when ExtractAll throws; existing files in
			// dest are overwritten.
			using (ZipFile zipFile = ZipFile.Read(sourceZip))
			{
				zipFile.ExtractAll(dest, ExtractExistingFileAction.OverwriteSilently);
			}
		}
		catch (Exception ex)
		{
			// The download worker extracts; its message is shown by the form's thread.
			OnFormThread(delegate { MessageBox.Show(ex.Message); });
			return false;
		}
		return true;
	}

	private void ResetUpdateFolder()
	{
		// Deleting recursively and recreating gives every download run an empty folder; a failing
		// delete throws to the caller.
		System.IO.DirectoryInfo downloadedMessageInfo = new DirectoryInfo(updateFolder);

		if (downloadedMessageInfo.Exists)
			downloadedMessageInfo.Delete(true);

		Directory.CreateDirectory(updateFolder);
	}

	// The progress bars are painted by the form's thread: the download worker sets them through it.
	private void OnFormThread(MethodInvoker set)
	{
		// Invoke blocks the worker until the delegate has run, so bar updates happen in the order
		// the loop issues them.
		if (InvokeRequired) Invoke(set);
		else set();
	}

	private void OnBytesDownloaded(ByteArgs e)
	{
		// The event may come from a download thread, so the handler re-invokes itself on the
		// form's thread and returns.
		if (InvokeRequired) { Invoke(new BytesDownloadedEventHandler(OnBytesDownloaded), e); return; }
		totalDownloadSizeProgressBar.Maximum = e.total;
		// Value grows only while it stays within Maximum: with Maximum 1000 and Value 900, a chunk
		// of 200 would give 1100, so Value stays and the other status text is shown.
		if (totalDownloadSizeProgressBar.Value + e.downloaded <= totalDownloadSizeProgressBar.Maximum)
		{
			totalDownloadSizeProgressBar.Value += e.downloaded;
			SetStatusText(statusLabel, CallerStackProbe.oz(-1145369007));
		}
		else
		{
			SetStatusText(statusLabel, CallerStackProbe.oz(-1145369060));
		}
		totalDownloadSizeProgressBar.Refresh();
		Invalidate();
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Escape closes the form; returning true for Return marks the key as handled so no control
		// receives it.
		if (keyData == Keys.Escape)
		{
			this.Close();
			return true;
		}
		if (keyData == Keys.Return)
		{ return true; }

		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void UpdateMenuItem_Click(object sender, EventArgs e)
	{
		// Disabling the item stops a second click from starting another worker.
		updateToolStripMenuItem.Enabled = false;

		messageLabel.Text = String.Empty;
		// The folder is emptied on the calling thread, before the worker starts.
		ResetUpdateFolder();

		BackgroundWorker bw;
		bw = new BackgroundWorker();
		bw.DoWork -= new DoWorkEventHandler(DownloadWorker_DoWork);
		bw.DoWork += new DoWorkEventHandler(DownloadWorker_DoWork);

		bw.WorkerSupportsCancellation = true;
		bw.RunWorkerAsync();
	}

	private void CloseMenuItem_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void CheckForUpdates()
	{
		// A failing delete shows a message and returns before _XMLLIST is cleared, so entries from
		// an earlier check remain.
		if (Directory.Exists(Application.StartupPath + CallerStackProbe.oz(-1145365078)))
		{
			DirectoryInfo downloadedMessageInfo = new DirectoryInfo(Application.StartupPath + CallerStackProbe.oz(-1145365078));

			try
			{
				downloadedMessageInfo.Delete(true);
			}
			catch (IOException ex)
			{
				MessageBox.Show(CallerStackProbe.oz(-1145370151) + ex.Message, CallerStackProbe.oz(-1145370326));
				return;
			}
		}
		if (File.Exists(Application.StartupPath + CallerStackProbe.oz(-1145365114)))
		{
			try
			{
				File.Delete(Application.StartupPath + CallerStackProbe.oz(-1145365114));
			}
			catch
			{
			}
		}

		_XMLLIST.Clear();
		SetStatusText(statusLabel, CallerStackProbe.oz(-1145370393));

		bool success = false;
		String url;

		url = DefaultSettings.UpdateURL;
		if (url.Length > 0 && url[url.Length - 1] != '/') url += CallerStackProbe.oz(-1145369327);
		success = webdata.downloadFromWeb(url, CallerStackProbe.oz(-1145370404), Application.StartupPath + CallerStackProbe.oz(-1145365114));
		if (!success && url.Contains(CallerStackProbe.oz(-1145369367))) { url = url.Replace(CallerStackProbe.oz(-1145369367), CallerStackProbe.oz(-1145369371)); success = webdata.downloadFromWeb(url, CallerStackProbe.oz(-1145370404), Application.StartupPath + CallerStackProbe.oz(-1145365114)); }

		if (success == true)
		{
			DataSet dsXMLFile = new DataSet();
			try
			{
				// XmlReadMode.Auto infers the tables from the file; a read failure ends the check
				// with _XMLLIST empty.
				dsXMLFile.ReadXml(Application.StartupPath + CallerStackProbe.oz(-1145365114), XmlReadMode.Auto);
			}
			catch (Exception ex)
			{
				MessageBox.Show(CallerStackProbe.oz(-1145370440) + ex.Message, CallerStackProbe.oz(-1145370326));
				return;
			}

			// When the local file exists, only remote rows numbered above its last row are added:
			// with a last row of 12, remote rows 11, 13 and 14 add 13 and 14.
			if (File.Exists(Application.StartupPath + CallerStackProbe.oz(-1145370573)))
			{
				DataSet dsXMLFile1 = new DataSet();
				try
				{
					dsXMLFile1.ReadXml(Application.StartupPath + CallerStackProbe.oz(-1145370573), XmlReadMode.Auto);
				}
				catch (Exception ex)
				{
					MessageBox.Show(CallerStackProbe.oz(-1145370606) + ex.Message, CallerStackProbe.oz(-1145370326));
					return;
				}

				String systemID;
				// An empty first table makes the index -1 throw; a value that isn't a whole number
				// makes the conversion below throw outside the try.
				systemID = dsXMLFile1.Tables[0].Rows[dsXMLFile1.Tables[0].Rows.Count - 1][CallerStackProbe.oz(-1145369747)].ToString();

				foreach (DataRow dr in dsXMLFile.Tables[CallerStackProbe.oz(-1145365062)].Rows)
				{
					int systemIDXML = -1;
					try
					{
						systemIDXML = Convert.ToInt32(dr[CallerStackProbe.oz(-1145369747)]);
					}
					catch
					{
						// A remote row whose number doesn't convert is skipped.
						continue;
					}
					if (Convert.ToInt32(systemID) < systemIDXML)
					{
						_XML x = new _XML();
						x.NO = Convert.ToInt32(dr[CallerStackProbe.oz(-1145369747)]);
						x.CREATEDDATE = dr[CallerStackProbe.oz(-1145369756)].ToString().Trim();
						x.FILENAME = dr[CallerStackProbe.oz(-1145365111)].ToString().Trim();
						x.DESC = dr[CallerStackProbe.oz(-1145369738)].ToString().Trim();

						// URGENT is set only when the column exists and the value isn't in NULL;
						// otherwise it keeps the default of _XML.
						if (dsXMLFile.Tables[CallerStackProbe.oz(-1145365062)].Columns.Contains(CallerStackProbe.oz(-1145369789)) && !NULL.Contains(dr[CallerStackProbe.oz(-1145369789)])) x.URGENT = Convert.ToInt32(dr[CallerStackProbe.oz(-1145369789)]);

						_XMLLIST.Add(x);
					}
				}
			}
			else
			{
				// Without a local file every row is added, and a number that doesn't convert
				// throws, since no try guards it here.
				foreach (DataRow dr in dsXMLFile.Tables[CallerStackProbe.oz(-1145365062)].Rows)
				{
					_XML x = new _XML();
					x.NO = Convert.ToInt32(dr[CallerStackProbe.oz(-1145369747)]);
					x.CREATEDDATE = dr[CallerStackProbe.oz(-1145369756)].ToString().Trim();
					x.FILENAME = dr[CallerStackProbe.oz(-1145365111)].ToString().Trim();
					x.DESC = dr[CallerStackProbe.oz(-1145369738)].ToString().Trim();

					if (dsXMLFile.Tables[CallerStackProbe.oz(-1145365062)].Columns.Contains(CallerStackProbe.oz(-1145369789)) && !NULL.Contains(dr[CallerStackProbe.oz(-1145369789)])) x.URGENT = Convert.ToInt32(dr[CallerStackProbe.oz(-1145369789)]);

					_XMLLIST.Add(x);
				}
			}
			// When nothing new was found, the downloaded list is deleted.
			if (_XMLLIST.Count == 0 && File.Exists(Application.StartupPath + CallerStackProbe.oz(-1145365114)))
			{
				try
				{
					File.Delete(Application.StartupPath + CallerStackProbe.oz(-1145365114));
				}
				catch
				{
				}
			}
		}
	}

	private void CheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// The worker was started on the form's thread, so this handler runs there and can start
		// the next worker directly.
		if (_XMLLIST.Count > 0) UpdateMenuItem_Click(null, null);
		else SetStatusText(statusLabel, CallerStackProbe.oz(-1145369762));
	}

	private void CheckWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		CheckForUpdates();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		// Unsubscribing means webdata's event no longer refers to this form once it is disposed.
		webdata.bytesDownloaded -= new BytesDownloadedEventHandler(OnBytesDownloaded);
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds a borderless form with a top panel holding the Close and upgrade items, and a filling
	/// panel with the message label, status labels and both progress bars; Load is wired last.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
		this.updatePanel = new System.Windows.Forms.Panel();
		this.menuStripView = new System.Windows.Forms.MenuStrip();
		this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.panel2 = new System.Windows.Forms.Panel();
		this.messageLabel = new System.Windows.Forms.Label();
		this.totalDownloadProgressBar = new System.Windows.Forms.ProgressBar();
		this.progressLabel = new System.Windows.Forms.Label();
		this.statusLabel = new System.Windows.Forms.Label();
		this.totalDownloadSizeProgressBar = new System.Windows.Forms.ProgressBar();
		this.panel1 = new System.Windows.Forms.Panel();
		this.updatePanel.SuspendLayout();
		this.menuStripView.SuspendLayout();
		this.panel2.SuspendLayout();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// updatePanel
		// 
		this.updatePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.updatePanel.Controls.Add(this.menuStripView);
		this.updatePanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.updatePanel.Location = new System.Drawing.Point(0, 0);
		this.updatePanel.Name = "updatePanel";
		this.updatePanel.Size = new System.Drawing.Size(477, 40);
		this.updatePanel.TabIndex = 24;
		// 
		// menuStripView
		// 
		this.menuStripView.AllowMerge = false;
		this.menuStripView.BackColor = System.Drawing.Color.Transparent;
		this.menuStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.closeToolStripMenuItem,
        this.updateToolStripMenuItem});
		this.menuStripView.Location = new System.Drawing.Point(0, 0);
		this.menuStripView.Name = "menuStripView";
		this.menuStripView.Padding = new System.Windows.Forms.Padding(0);
		this.menuStripView.ShowItemToolTips = true;
		this.menuStripView.Size = new System.Drawing.Size(477, 40);
		this.menuStripView.TabIndex = 20;
		// 
		// closeToolStripMenuItem
		// 
		this.closeToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.closeToolStripMenuItem.AutoSize = false;
		this.closeToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F);
		this.closeToolStripMenuItem.ForeColor = System.Drawing.Color.White;
		this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
		this.closeToolStripMenuItem.Size = new System.Drawing.Size(55, 40);
		this.closeToolStripMenuItem.Text = "&Close";
		this.closeToolStripMenuItem.ToolTipText = "Close this update form.";

		this.closeToolStripMenuItem.Click += this.CloseMenuItem_Click;

		// 
		// updateToolStripMenuItem
		// 
		this.updateToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.updateToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
		this.updateToolStripMenuItem.ForeColor = System.Drawing.Color.White;
		this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
		this.updateToolStripMenuItem.Size = new System.Drawing.Size(111, 40);
		this.updateToolStripMenuItem.Text = "&Upgrade Orion";
		this.updateToolStripMenuItem.ToolTipText = "Check for and download new updates for Orion.";

		this.updateToolStripMenuItem.Click += this.UpdateMenuItem_Click;

		// 
		// panel2
		// 
		this.panel2.Controls.Add(this.messageLabel);
		this.panel2.Controls.Add(this.totalDownloadProgressBar);
		this.panel2.Controls.Add(this.progressLabel);
		this.panel2.Controls.Add(this.statusLabel);
		this.panel2.Controls.Add(this.totalDownloadSizeProgressBar);
		this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel2.Location = new System.Drawing.Point(0, 40);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(477, 113);
		this.panel2.TabIndex = 23;
		// 
		// label3
		// 
		this.messageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.messageLabel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
		this.messageLabel.Location = new System.Drawing.Point(11, 2);
		this.messageLabel.Name = "label3";
		this.messageLabel.Size = new System.Drawing.Size(455, 50);
		this.messageLabel.TabIndex = 11;
		// 
		// totalDownloadProgressBar
		// 
		this.totalDownloadProgressBar.Location = new System.Drawing.Point(11, 75);
		this.totalDownloadProgressBar.Name = "totalDownloadProgressBar";
		this.totalDownloadProgressBar.Size = new System.Drawing.Size(455, 10);
		this.totalDownloadProgressBar.Step = 1;
		this.totalDownloadProgressBar.TabIndex = 10;
		// 
		// progressLabel
		// 
		this.progressLabel.AutoSize = true;
		this.progressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.progressLabel.Location = new System.Drawing.Point(25, 52);
		this.progressLabel.Name = "progressLabel";
		this.progressLabel.Size = new System.Drawing.Size(0, 16);
		this.progressLabel.TabIndex = 7;
		// 
		// progresslbl
		// 
		this.statusLabel.AutoSize = true;
		this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.statusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.statusLabel.Location = new System.Drawing.Point(37, 52);
		this.statusLabel.Name = "progresslbl";
		this.statusLabel.Size = new System.Drawing.Size(12, 16);
		this.statusLabel.TabIndex = 6;
		this.statusLabel.Text = "-";
		// 
		// totalDownloadSizeProgressBar
		// 
		this.totalDownloadSizeProgressBar.Location = new System.Drawing.Point(11, 91);
		this.totalDownloadSizeProgressBar.Name = "totalDownloadSizeProgressBar";
		this.totalDownloadSizeProgressBar.Size = new System.Drawing.Size(455, 10);
		this.totalDownloadSizeProgressBar.TabIndex = 5;
		// 
		// UpdateForm
		// 
		panel1.BorderStyle = BorderStyle.FixedSingle;
		this.panel1.Controls.Add(this.panel2);
		this.panel1.Controls.Add(this.updatePanel);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(479, 155);
		this.panel1.TabIndex = 12;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(479, 155);
		this.Controls.Add(this.panel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "CE103";
		this.ShowIcon = false;
		this.Text = "Orion Software Updater";

		this.Load += new EventHandler(this.UpdateForm_Load);
		this.updatePanel.ResumeLayout(false);
		this.updatePanel.PerformLayout();
		this.menuStripView.ResumeLayout(false);
		this.menuStripView.PerformLayout();
		this.panel2.ResumeLayout(false);
		this.panel2.PerformLayout();
		this.panel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
