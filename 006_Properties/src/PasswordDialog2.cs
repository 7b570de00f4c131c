using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginInterface;

/// <summary>
/// The activation dialog LoginForm shows when this disk has no activation. Activation keys are
/// issued and checked by the maker's licence service, which is not part of this repository: this
/// dialog never accepts a key and never writes an activation row, so the licence check stays in force.
/// </summary>
public sealed class PasswordDialog2 : FormPlugin
{
	public LabelControl kq;

	public LabelControl ks;

	private TextEdit textKey;

	private SimpleButton buttonOk;

	private SimpleButton buttonCancel;

	public PasswordDialog2()
	{
		InitializeComponent();
	}

	private void buttonOk_Click(object sender, EventArgs e)
	{
		MessageBox.Show(this, "The licence service that checks activation keys is not available.", Text);
	}

	private void buttonCancel_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
	}

	private void InitializeComponent()
	{
		kq = new LabelControl();
		ks = new LabelControl();
		textKey = new TextEdit();
		buttonOk = new SimpleButton();
		buttonCancel = new SimpleButton();
		SuspendLayout();
		kq.Location = new Point(12, 12);
		kq.Size = new Size(360, 20);
		kq.Name = "kq";
		ks.Location = new Point(12, 40);
		ks.Size = new Size(360, 20);
		ks.Name = "ks";
		textKey.Location = new Point(12, 68);
		textKey.Size = new Size(360, 20);
		textKey.Name = "textKey";
		buttonOk.Location = new Point(216, 100);
		buttonOk.Size = new Size(75, 23);
		buttonOk.Name = "buttonOk";
		buttonOk.Text = "OK";
		buttonOk.Click += new EventHandler(buttonOk_Click);
		buttonCancel.Location = new Point(297, 100);
		buttonCancel.Size = new Size(75, 23);
		buttonCancel.Name = "buttonCancel";
		buttonCancel.Text = "Cancel";
		buttonCancel.Click += new EventHandler(buttonCancel_Click);
		ClientSize = new Size(384, 135);
		Controls.Add(kq);
		Controls.Add(ks);
		Controls.Add(textKey);
		Controls.Add(buttonOk);
		Controls.Add(buttonCancel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "PasswordDialog2";
		StartPosition = FormStartPosition.CenterScreen;
		ResumeLayout(false);
	}
}
