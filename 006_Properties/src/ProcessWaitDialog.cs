using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PluginInterface;

public sealed class ProcessWaitDialog : FormPlugin
{
	public bool WaitForWindow;

	public string ProcessPath = string.Empty;

	public string ProcessName = string.Empty;

	private bool isCancelled;

	private IContainer components;

	private Label labelStatus;

	private MarqueeProgressBarControl progressBar;

	private SimpleButton buttonClose;

	private Timer timerCheck;

	public ProcessWaitDialog()
	{
		InitializeComponent();
	}

	private void ProcessWaitDialog_Load(object sender, EventArgs e)
	{
		progressBar.Select();
		labelStatus.Text = ProcessName + CallerStackProbe.oz(-1145372108);
	}

	private void ProcessWaitDialog_Shown(object sender, EventArgs e)
	{
		timerCheck.Start();
		Process.Start(new ProcessStartInfo
		{
			FileName = ProcessPath
		});
	}

	private void buttonClose_Click(object sender, EventArgs e)
	{
		isCancelled = true;
	}

	private void timerCheck_Tick(object sender, EventArgs e)
	{
		if (isCancelled)
		{
			base.DialogResult = DialogResult.Cancel;
			return;
		}
		Process[] processes = Process.GetProcesses();
		foreach (Process process in processes)
		{
			if (!WaitForWindow)
			{
				if (process.ProcessName.Contains(ProcessName) && process.MainWindowHandle != IntPtr.Zero && process.MainWindowTitle.Contains(ProcessName))
				{
					try
					{
						API.BringWindowToTop(process.MainWindowHandle);
						API.SetForegroundWindow(process.MainWindowHandle);
					}
					catch
					{
					}
					base.DialogResult = DialogResult.OK;
					timerCheck.Stop();
					break;
				}
			}
			else if (process.ProcessName.Contains(ProcessName) && process.MainWindowHandle == IntPtr.Zero)
			{
				try
				{
					API.BringWindowToTop(process.Handle);
					API.SetForegroundWindow(process.Handle);
				}
				catch
				{
				}
				base.DialogResult = DialogResult.OK;
				timerCheck.Stop();
				break;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		labelStatus = new Label();
		progressBar = new MarqueeProgressBarControl();
		buttonClose = new SimpleButton();
		timerCheck = new Timer(components);
		((ISupportInitialize)progressBar.Properties).BeginInit();
		SuspendLayout();
		labelStatus.Cursor = Cursors.Default;
		labelStatus.Font = new Font(CallerStackProbe.oz(-1145359823), 10f);
		labelStatus.ForeColor = Color.White;
		labelStatus.Location = new Point(12, 18);
		labelStatus.Name = CallerStackProbe.oz(-1145356789);
		labelStatus.Size = new Size(277, 25);
		labelStatus.TabIndex = 6;
		labelStatus.Text = CallerStackProbe.oz(-1145369119);
		labelStatus.TextAlign = ContentAlignment.MiddleCenter;
		progressBar.EditValue = 0;
		progressBar.Location = new Point(12, 46);
		progressBar.Name = CallerStackProbe.oz(-1145369170);
		progressBar.Properties.Appearance.BackColor = Color.White;
		progressBar.Properties.BorderStyle = BorderStyles.NoBorder;
		progressBar.Properties.EndColor = SystemColors.Desktop;
		progressBar.Properties.StartColor = SystemColors.ControlText;
		progressBar.Size = new Size(277, 10);
		progressBar.TabIndex = 8;
		buttonClose.Appearance.BackColor = Color.FromArgb(255, 116, 83);
		buttonClose.Appearance.BackColor2 = Color.FromArgb(255, 116, 83);
		buttonClose.Appearance.BorderColor = Color.FromArgb(255, 116, 83);
		buttonClose.Appearance.Options.UseBackColor = true;
		buttonClose.Appearance.Options.UseBorderColor = true;
		buttonClose.ButtonStyle = BorderStyles.Simple;
		buttonClose.DialogResult = DialogResult.Cancel;
		buttonClose.Location = new Point(274, 3);
		buttonClose.Name = CallerStackProbe.oz(-1145369215);
		buttonClose.Size = new Size(25, 23);
		buttonClose.TabIndex = 9;
		buttonClose.Text = CallerStackProbe.oz(-1145360715);
		buttonClose.Click += buttonClose_Click;
		timerCheck.Tick += timerCheck_Tick;
		base.Appearance.BackColor = Color.FromArgb(255, 116, 83);
		base.Appearance.Options.UseBackColor = true;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = buttonClose;
		base.ClientSize = new Size(301, 77);
		base.Controls.Add(buttonClose);
		base.Controls.Add(progressBar);
		base.Controls.Add(labelStatus);
		base.FormBorderStyle = FormBorderStyle.None;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = CallerStackProbe.oz(-1145369185);
		base.ShowIcon = false;
		Text = CallerStackProbe.oz(-1145358012);
		Load += ProcessWaitDialog_Load;
		Shown += ProcessWaitDialog_Shown;
		((ISupportInitialize)progressBar.Properties).EndInit();
		ResumeLayout(false);
	}
}
