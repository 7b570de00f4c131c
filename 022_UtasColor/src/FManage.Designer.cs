namespace UtasColor
{
    partial class FManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManage));
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.memoDesc = new DevExpress.XtraEditors.MemoEdit();
            this.tbColorNameEng = new DevExpress.XtraEditors.TextEdit();
            this.tbColorCode = new DevExpress.XtraEditors.TextEdit();
            this.tbColorName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lueUtasGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btChooseUtasGroup = new DevExpress.XtraEditors.SimpleButton();
            this.gcPrice = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.tsmEditRow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.gvPrice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tbGroupNumOF = new DevExpress.XtraEditors.TextEdit();
            this.lbGroupNumOF = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.chIsActive = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorNameEng.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUtasGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrice)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupNumOF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chIsActive.Properties)).BeginInit();
            this.SuspendLayout();
            this.layoutControlItem7.CustomizationFormText = "panel1item";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem7.Name = "panel1item";
            this.layoutControlItem7.Size = new System.Drawing.Size(397, 47);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 267);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 36);
            this.panel1.TabIndex = 2;
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(663, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(576, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            this.memoDesc.Location = new System.Drawing.Point(104, 107);
            this.memoDesc.Name = "memoDesc";
            this.memoDesc.Size = new System.Drawing.Size(129, 48);
            this.memoDesc.TabIndex = 2;
            this.tbColorNameEng.Location = new System.Drawing.Point(104, 161);
            this.tbColorNameEng.Name = "tbColorNameEng";
            this.tbColorNameEng.Size = new System.Drawing.Size(129, 20);
            this.tbColorNameEng.TabIndex = 5;
            this.tbColorNameEng.Visible = false;
            this.tbColorCode.Location = new System.Drawing.Point(104, 29);
            this.tbColorCode.Name = "tbColorCode";
            this.tbColorCode.Size = new System.Drawing.Size(129, 20);
            this.tbColorCode.TabIndex = 0;
            this.tbColorCode.EditValueChanged += new System.EventHandler(this.tbColorCode_EditValueChanged);
            this.tbColorName.Location = new System.Drawing.Point(104, 55);
            this.tbColorName.Name = "tbColorName";
            this.tbColorName.Properties.ReadOnly = true;
            this.tbColorName.Size = new System.Drawing.Size(129, 20);
            this.tbColorName.TabIndex = 3;
            this.labelControl1.Location = new System.Drawing.Point(45, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(53, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "* AC Код :";
            this.labelControl2.Location = new System.Drawing.Point(41, 164);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(57, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "Англи нэр :";
            this.labelControl2.Visible = false;
            this.labelControl3.Location = new System.Drawing.Point(17, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(81, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "* Өнгөний код :";
            this.labelControl4.Location = new System.Drawing.Point(49, 110);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(49, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Тайлбар :";
            this.lueUtasGroup.Location = new System.Drawing.Point(104, 81);
            this.lueUtasGroup.Name = "lueUtasGroup";
            this.lueUtasGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUtasGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UtasGroupName", "Бүлэг")});
            this.lueUtasGroup.Properties.DisplayMember = "UtasGroupName";
            this.lueUtasGroup.Properties.NullText = "";
            this.lueUtasGroup.Properties.ValueMember = "UtasGroupID";
            this.lueUtasGroup.Size = new System.Drawing.Size(129, 20);
            this.lueUtasGroup.TabIndex = 1;
            this.labelControl5.Location = new System.Drawing.Point(23, 84);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(75, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Утасны бүлэг :";
            this.btChooseUtasGroup.Location = new System.Drawing.Point(240, 80);
            this.btChooseUtasGroup.Name = "btChooseUtasGroup";
            this.btChooseUtasGroup.Size = new System.Drawing.Size(33, 23);
            this.btChooseUtasGroup.TabIndex = 4;
            this.btChooseUtasGroup.Text = "...";
            this.btChooseUtasGroup.Click += new System.EventHandler(this.btChooseUtasGroup_Click);
            this.gcPrice.ContextMenuStrip = this.contextMenuStrip1;
            this.gcPrice.Location = new System.Drawing.Point(7, 23);
            this.gcPrice.MainView = this.gvPrice;
            this.gcPrice.Name = "gcPrice";
            this.gcPrice.Size = new System.Drawing.Size(430, 197);
            this.gcPrice.TabIndex = 11;
            this.gcPrice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrice});
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEditRow,
            this.tsmDeleteRow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(110, 48);
            this.tsmEditRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmEditRow.Image")));
            this.tsmEditRow.Name = "tsmEditRow";
            this.tsmEditRow.Size = new System.Drawing.Size(109, 22);
            this.tsmEditRow.Text = "Засах";
            this.tsmEditRow.Click += new System.EventHandler(this.tsmEditRow_Click);
            this.tsmDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmDeleteRow.Image")));
            this.tsmDeleteRow.Name = "tsmDeleteRow";
            this.tsmDeleteRow.Size = new System.Drawing.Size(109, 22);
            this.tsmDeleteRow.Text = "Устгах";
            this.tsmDeleteRow.Click += new System.EventHandler(this.tsmDeleteRow_Click);
            this.gvPrice.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvPrice.GridControl = this.gcPrice;
            this.gvPrice.Name = "gvPrice";
            this.gvPrice.OptionsBehavior.Editable = false;
            this.gvPrice.OptionsView.ColumnAutoWidth = false;
            this.gvPrice.OptionsView.ShowGroupPanel = false;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Парт";
            this.gridColumn4.FieldName = "part";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn1.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Өртөг";
            this.gridColumn1.FieldName = "Price";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 100;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "Огноо";
            this.gridColumn2.FieldName = "DateStr";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 100;
            this.gridColumn3.Caption = "..";
            this.gridColumn3.FieldName = "Desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 90;
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.Controls.Add(this.chIsActive);
            this.groupControl1.Controls.Add(this.tbGroupNumOF);
            this.groupControl1.Controls.Add(this.lbGroupNumOF);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.tbColorCode);
            this.groupControl1.Controls.Add(this.btChooseUtasGroup);
            this.groupControl1.Controls.Add(this.tbColorNameEng);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.lueUtasGroup);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.memoDesc);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.tbColorName);
            this.groupControl1.Location = new System.Drawing.Point(12, 6);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(276, 255);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Утасны ерөнхий мэдээлэл";
            this.tbGroupNumOF.Location = new System.Drawing.Point(104, 200);
            this.tbGroupNumOF.Name = "tbGroupNumOF";
            this.tbGroupNumOF.Size = new System.Drawing.Size(129, 20);
            this.tbGroupNumOF.TabIndex = 10;
            this.tbGroupNumOF.Visible = false;
            this.lbGroupNumOF.Location = new System.Drawing.Point(17, 184);
            this.lbGroupNumOF.Name = "lbGroupNumOF";
            this.lbGroupNumOF.Size = new System.Drawing.Size(140, 13);
            this.lbGroupNumOF.TabIndex = 11;
            this.lbGroupNumOF.Text = " Орион дээрхи дотоод код:";
            this.lbGroupNumOF.Visible = false;
            this.groupControl2.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl2.Controls.Add(this.btNewRow);
            this.groupControl2.Controls.Add(this.btEditRow);
            this.groupControl2.Controls.Add(this.btDeleteRow);
            this.groupControl2.Controls.Add(this.gcPrice);
            this.groupControl2.Location = new System.Drawing.Point(295, 6);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(443, 255);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Утасны ӨРТӨГ";
            this.btNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btNewRow.Image")));
            this.btNewRow.Location = new System.Drawing.Point(7, 226);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(53, 24);
            this.btNewRow.TabIndex = 57;
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            this.btEditRow.Image = ((System.Drawing.Image)(resources.GetObject("btEditRow.Image")));
            this.btEditRow.Location = new System.Drawing.Point(66, 226);
            this.btEditRow.Name = "btEditRow";
            this.btEditRow.Size = new System.Drawing.Size(53, 24);
            this.btEditRow.TabIndex = 59;
            this.btEditRow.Click += new System.EventHandler(this.btEditRow_Click);
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(125, 226);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(50, 24);
            this.btDeleteRow.TabIndex = 58;
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            this.chIsActive.Location = new System.Drawing.Point(104, 222);
            this.chIsActive.Name = "chIsActive";
            this.chIsActive.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsActive.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chIsActive.Properties.Caption = "Идэвхитэй ашиглаж байгаа бол сонго!";
            this.chIsActive.Size = new System.Drawing.Size(129, 30);
            this.chIsActive.TabIndex = 2;
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(744, 303);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FManage";
            this.ShowIcon = false;
            this.Text = "Шинэ утасны өнгө үүсгэх";
            this.Load += new System.EventHandler(this.FManageUtasColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorNameEng.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUtasGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrice)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbGroupNumOF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chIsActive.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.TextEdit tbColorName;
        private DevExpress.XtraEditors.TextEdit tbColorCode;
        private DevExpress.XtraEditors.MemoEdit memoDesc;
        private DevExpress.XtraEditors.TextEdit tbColorNameEng;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit lueUtasGroup;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btChooseUtasGroup;
        private DevExpress.XtraGrid.GridControl gcPrice;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrice;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
        private DevExpress.XtraEditors.SimpleButton btDeleteRow;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmEditRow;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteRow;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.TextEdit tbGroupNumOF;
        private DevExpress.XtraEditors.LabelControl lbGroupNumOF;
        private DevExpress.XtraEditors.CheckEdit chIsActive;
    }
}
