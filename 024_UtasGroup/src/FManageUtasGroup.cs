/*
 * Shows a dialog that creates or edits one row of tUtasGroup with code, name and description
 * fields. The caller sets iUtasGroupID before showing it: -1 means create, and any other value
 * makes Load read that row into the editors. Saving checks that the name is not empty, then runs a
 * parameterized INSERT or UPDATE on base.Conn. It sets DialogResult to OK only after the command
 * succeeds, which closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginInterface;

namespace UtasGroup
{
    public class FManageUtasGroup : FormPlugin
    {
        private IContainer components;
        private Panel panel1;
        private SimpleButton btCancel;
        private SimpleButton btDone;
        private TextEdit tbName;
        private MemoEdit tbNote;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl1;
        private TextEdit tbCode;

        private DataSet ds=new DataSet();

        /// <summary>
        /// -1 means create mode. Any other value is the UtasGroupID to load and update, so it must
        /// be set before the form loads.
        /// </summary>
        public int iUtasGroupID=-1;

        public FManageUtasGroup()
        {
            this.InitializeComponent();
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // Only the name is required. The code and description may be empty.
            if (this.tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Өнгөний кодыг оруулаагүй байна!\nүүнийг заавал оруулах ёстой!", "");
                return;
            }
            SqlCommand command = new SqlCommand("", base.Conn);
            if (this.iUtasGroupID == -1)
            {
                command.CommandText = "INSERT INTO tUtasGroup (code, UtasGroupName, [Desc]) SELECT @code, @UtasGroupName, @Desc";
            }
            else
            {
                command.CommandText = "UPDATE tUtasGroup SET code=@code, UtasGroupName=@UtasGroupName, [Desc]=@Desc WHERE UtasGroupID=@UtasGroupID";
                // Only UPDATE binds the key, because the INSERT statement supplies no ID column.
                command.Parameters.Add("@UtasGroupID", SqlDbType.Int).Value = this.iUtasGroupID;
            }
            command.Parameters.Add("@code", SqlDbType.NVarChar, 50).Value = base.ConvertAsciiToUnicode(this.tbCode.Text.Trim());
            command.Parameters.Add("@UtasGroupName", SqlDbType.NVarChar, 200).Value = base.ConvertAsciiToUnicode(this.tbName.Text.Trim());
            command.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = base.ConvertAsciiToUnicode(this.tbNote.Text.Trim());
            try
            {
                command.ExecuteNonQuery();
            }
            catch (SqlException t)
            {
                // 2627 and 2601 are SQL Server's unique constraint and unique index violations, so
                // a duplicate shows a message. Any other SQL error goes to SetOrShowErrMsg, and
                // both paths return with the dialog still open.
                if ((t.Data["HelpLink.EvtID"] != null) && ((t.Data["HelpLink.EvtID"].ToString() == "2627") || (t.Data["HelpLink.EvtID"].ToString() == "2601")))
                {
                    MessageBox.Show("Та давхардсан бүлгийн нэр оруулсан байна!", "");
                }
                else
                {
                    SetOrShowErrMsg("tUtasGroup save error: " + t.Message);
                }
                return;
            }
            // Setting DialogResult closes the modal form. btCancel closes it with Cancel and saves
            // nothing.
            base.DialogResult = DialogResult.OK;
        }

        private void FManageUtasGroup_Load(object sender, EventArgs e)
        {
            if (this.iUtasGroupID == -1)
            {
                this.Text = "Утасны бүлэг үүсгэх";
            }
            else
            {
                // Rows[0] assumes the ID matches an existing row.
                FormPlugin.DBRes.Fill(this.ds, "SELECT * FROM tUtasGroup WHERE UtasGroupID=" + this.iUtasGroupID, "entry");
                this.tbCode.EditValue = this.ds.Tables["entry"].Rows[0]["code"];
                this.tbName.Text = this.ds.Tables["entry"].Rows[0]["UtasGroupName"].ToString();
                this.tbNote.Text = this.ds.Tables["entry"].Rows[0]["Desc"].ToString();
                this.Text = "Утасны бүлэг засах";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run btDone_Click, and CancelButton makes Esc act as btCancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FManageUtasGroup));
            this.panel1 = new Panel();
            this.btCancel = new SimpleButton();
            this.btDone = new SimpleButton();
            this.tbNote = new MemoEdit();
            this.tbName = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.tbCode = new TextEdit();
            this.panel1.SuspendLayout();
            this.tbNote.Properties.BeginInit();
            this.tbName.Properties.BeginInit();
            this.tbCode.Properties.BeginInit();
            base.SuspendLayout();
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x8a);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x11b, 0x24);
            this.panel1.TabIndex = 2;
            this.btCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(0xca, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x4b, 0x17);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            this.btDone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btDone.Image = (Image) resources.GetObject("btDone.Image");
            this.btDone.Location = new Point(0x73, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new Size(80, 0x17);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new EventHandler(this.btDone_Click);
            this.tbNote.Location = new Point(0x49, 0x42);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new Size(0xbd, 0x30);
            this.tbNote.TabIndex = 2;
            this.tbName.Location = new Point(0x49, 0x2c);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(0xbd, 20);
            this.tbName.TabIndex = 1;
            this.labelControl3.Location = new Point(0x2a, 0x2f);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(0x19, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = " Нэр:";
            this.labelControl4.Location = new Point(0x12, 0x44);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(0x31, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = " Тайлбар:";
            this.labelControl1.Location = new Point(0x28, 0x19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x1b, 13);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = " Код:";
            this.tbCode.Location = new Point(0x49, 0x16);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size(0xbd, 20);
            this.tbCode.TabIndex = 0;
            base.AcceptButton = this.btDone;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x11b, 0xae);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.tbCode);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.tbNote);
            base.Controls.Add(this.labelControl4);
            base.Controls.Add(this.tbName);
            base.MaximizeBox = false;
            base.Name = "FManageUtasGroup";
            base.ShowIcon = false;
            this.Text = "Утасны бүлэг";
            base.Load += new EventHandler(this.FManageUtasGroup_Load);
            this.panel1.ResumeLayout(false);
            this.tbNote.Properties.EndInit();
            this.tbName.Properties.EndInit();
            this.tbCode.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
