/*
 * Modal dialog that takes a group name and description and inserts them as one tDamjlagaGroup row
 * through the connection the caller puts in Conn. Only a successful insert in btDone_Click sets
 * DialogResult to OK, which closes the form and tells the caller to reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraEditors;

namespace DamjlagaGroup
{
    public class FNewRow : PluginInterface.FormPlugin
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.TextEdit tbGroupName;
        private DevExpress.XtraEditors.TextEdit tbDesc;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        public FNewRow()
        {
            InitializeComponent();
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // A name that is empty or only whitespace is refused before any database work, and the
            // dialog stays open.
            if (tbGroupName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Бүлгийн нэрийг оруулаагүй байна!\nүүнийг заавал оруулах ёстой!");
                return;
            }
            // The SELECT has no column list, so the name and description fill the table's columns
            // in their declared order.
            string sSql = "INSERT INTO tDamjlagaGroup SELECT" +
                            "    @Name, @Desc";
            SqlCommand sqlSave = new SqlCommand(sSql, Conn);
            sqlSave.Parameters.Add("@Name", SqlDbType.NVarChar, 100).Value = tbGroupName.Text.Trim();
            sqlSave.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = tbDesc.Text.Trim();

            try
            {
                sqlSave.ExecuteNonQuery();
            }
            catch (SqlException er)
            {
                // SqlException.Data may lack this key, so it is checked for null first. Event ID
                // 2627 gets its own user message, and any other failure goes to the shared error
                // reporter.
                if (er.Data["HelpLink.EvtID"] != null && er.Data["HelpLink.EvtID"].ToString() == "2627")
                {
                    MessageBox.Show("Та давхардсан бүлгийн нэр оруулсан байна!");
                }
                else
                {
                    PluginInterface.FormPlugin.SetOrShowErrMsg("tDamjlagaGroup insert error: " + er.Message);
                }
                // Returning without setting DialogResult keeps the dialog open after a failed
                // insert.
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNewRow));
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.tbDesc = new DevExpress.XtraEditors.TextEdit();
            this.tbGroupName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.CustomizationFormText = "panel1item";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem7.Name = "panel1item";
            this.layoutControlItem7.Size = new System.Drawing.Size(397, 47);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 99);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 41);
            this.panel1.TabIndex = 2;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(279, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(192, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(123, 53);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(197, 20);
            this.tbDesc.TabIndex = 4;
            // 
            // tbGroupName
            // 
            this.tbGroupName.Location = new System.Drawing.Point(123, 27);
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new System.Drawing.Size(197, 20);
            this.tbGroupName.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(47, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = " Бүлгийн нэр :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(65, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = " Тайлбар :";
            // 
            // FNewRow
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbGroupName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbDesc);
            this.MaximizeBox = false;
            this.Name = "FNewRow";
            this.ShowIcon = false;
            this.Text = "Шинэ дамжлагын бүлэг үүсгэх";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
