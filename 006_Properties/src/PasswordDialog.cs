using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PluginInterface;

public sealed class PasswordDialog : FormPlugin
{
	private System.ComponentModel.IContainer components;

	private Label labelInfo;

	private TextEdit textPassword;

	private LabelControl labelPassword;

	private Panel panelButtons;

	private SimpleButton buttonOk;

	private SimpleButton buttonCancel;

	public PasswordDialog()
	{
		InitializeComponent();
	}

	private void PasswordDialog_Load(object sender, EventArgs e)
	{
	}

	private void PasswordDialog_Shown(object sender, EventArgs e)
	{
	}

	private void buttonOk_Click(object sender, EventArgs e)
	{
		if (textPassword.Text.Length <= 3)
		{
			MessageBox.Show(CallerStackProbe.oz(-1145356534));
			return;
		}
		SqlCommand sqlCommand = new SqlCommand(CallerStackProbe.oz(-1145356627) + FormPlugin.UserID, base.Conn);
		sqlCommand.Parameters.Add(CallerStackProbe.oz(-1145356650), SqlDbType.NVarChar, 200).Value = FormPlugin.getHashSha256(textPassword.Text);
		try
		{
			sqlCommand.ExecuteNonQuery();
		}
		catch (SqlException ex)
		{
			MessageBox.Show(CallerStackProbe.oz(-1145356702) + ex.Message);
			return;
		}
		sqlCommand.Parameters.Clear();
		sqlCommand.Dispose();
		IsDBChanged = true;
		base.DialogResult = DialogResult.OK;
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
		labelInfo = new Label();
		textPassword = new TextEdit();
		labelPassword = new LabelControl();
		panelButtons = new Panel();
		buttonCancel = new SimpleButton();
		buttonOk = new SimpleButton();
		((System.ComponentModel.ISupportInitialize)textPassword.Properties).BeginInit();
		panelButtons.SuspendLayout();
		SuspendLayout();
		labelInfo.Cursor = Cursors.Default;
		labelInfo.Font = new Font(CallerStackProbe.oz(-1145359823), 10f);
		labelInfo.ForeColor = Color.White;
		labelInfo.Location = new Point(12, 18);
		labelInfo.Name = CallerStackProbe.oz(-1145356789);
		labelInfo.Size = new Size(277, 50);
		labelInfo.TabIndex = 6;
		labelInfo.Text = CallerStackProbe.oz(-1145356793);
		labelInfo.TextAlign = ContentAlignment.MiddleCenter;
		textPassword.Location = new Point(83, 102);
		textPassword.Name = CallerStackProbe.oz(-1145357894);
		textPassword.Properties.PasswordChar = '*';
		textPassword.Size = new Size(141, 20);
		textPassword.TabIndex = 10;
		labelPassword.Appearance.ForeColor = Color.White;
		labelPassword.Location = new Point(83, 83);
		labelPassword.Name = CallerStackProbe.oz(-1145359860);
		labelPassword.Size = new Size(74, 13);
		labelPassword.TabIndex = 11;
		labelPassword.Text = CallerStackProbe.oz(-1145357942);
		panelButtons.BorderStyle = BorderStyle.FixedSingle;
		panelButtons.Controls.Add(buttonOk);
		panelButtons.Controls.Add(buttonCancel);
		panelButtons.Dock = DockStyle.Bottom;
		panelButtons.Location = new Point(0, 140);
		panelButtons.Name = CallerStackProbe.oz(-1145356990);
		panelButtons.Size = new Size(301, 49);
		panelButtons.TabIndex = 12;
		buttonCancel.Appearance.BackColor = Color.FromArgb(255, 116, 83);
		buttonCancel.Appearance.BackColor2 = Color.FromArgb(255, 116, 83);
		buttonCancel.Appearance.BorderColor = Color.FromArgb(255, 116, 83);
		buttonCancel.Appearance.Options.UseBackColor = true;
		buttonCancel.Appearance.Options.UseBorderColor = true;
		buttonCancel.ButtonStyle = BorderStyles.Simple;
		buttonCancel.DialogResult = DialogResult.Cancel;
		buttonCancel.Location = new Point(225, 13);
		buttonCancel.Name = CallerStackProbe.oz(-1145356845);
		buttonCancel.Size = new Size(63, 23);
		buttonCancel.TabIndex = 13;
		buttonCancel.Text = CallerStackProbe.oz(-1145357969);
		buttonOk.Appearance.BackColor = Color.FromArgb(255, 116, 83);
		buttonOk.Appearance.BackColor2 = Color.FromArgb(255, 116, 83);
		buttonOk.Appearance.BorderColor = Color.FromArgb(255, 116, 83);
		buttonOk.Appearance.Options.UseBackColor = true;
		buttonOk.Appearance.Options.UseBorderColor = true;
		buttonOk.ButtonStyle = BorderStyles.Simple;
		buttonOk.Location = new Point(125, 13);
		buttonOk.Name = CallerStackProbe.oz(-1145356801);
		buttonOk.Size = new Size(94, 23);
		buttonOk.TabIndex = 14;
		buttonOk.Text = CallerStackProbe.oz(-1145356854);
		buttonOk.Click += buttonOk_Click;
		base.AcceptButton = buttonOk;
		base.Appearance.BackColor = Color.FromArgb(255, 116, 83);
		base.Appearance.Options.UseBackColor = true;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = buttonCancel;
		base.ClientSize = new Size(301, 189);
		base.Controls.Add(panelButtons);
		base.Controls.Add(labelPassword);
		base.Controls.Add(textPassword);
		base.Controls.Add(labelInfo);
		base.FormBorderStyle = FormBorderStyle.None;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = CallerStackProbe.oz(-1145357954);
		base.ShowIcon = false;
		Text = CallerStackProbe.oz(-1145358012);
		Load += PasswordDialog_Load;
		Shown += PasswordDialog_Shown;
		((System.ComponentModel.ISupportInitialize)textPassword.Properties).EndInit();
		panelButtons.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
