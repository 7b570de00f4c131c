namespace ManageLabor
{
    partial class FManageLabor
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageLabor));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbFirstName = new DevExpress.XtraEditors.TextEdit();
            this.tbLastName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbLaborCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.luePosition = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btChoosePosition = new DevExpress.XtraEditors.SimpleButton();
            this.lueBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tbRemoveDamjlaga = new DevExpress.XtraEditors.SimpleButton();
            this.btAddDamjlaga = new DevExpress.XtraEditors.SimpleButton();
            this.gcLaborDamjlaga = new DevExpress.XtraGrid.GridControl();
            this.gvLaborDamjlaga = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDamjlaga = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btEmptyLaborLevel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lueLaborLevel = new DevExpress.XtraEditors.LookUpEdit();
            this.tbPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chIsGadniih = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.luePartnerOF = new DevExpress.XtraEditors.LookUpEdit();
            this.lbPartnerOF = new DevExpress.XtraEditors.LabelControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLaborCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLaborDamjlaga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLaborDamjlaga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDamjlaga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLaborLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsGadniih.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePartnerOF.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 452);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 36);
            this.panel1.TabIndex = 7;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(287, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(187, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(94, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(56, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(83, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "* Ажилтны нэр :";
            // 
            // tbFirstName
            // 
            this.tbFirstName.Location = new System.Drawing.Point(145, 13);
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.Size = new System.Drawing.Size(158, 20);
            this.tbFirstName.TabIndex = 0;
            // 
            // tbLastName
            // 
            this.tbLastName.Location = new System.Drawing.Point(145, 35);
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(158, 20);
            this.tbLastName.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(47, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(92, 13);
            this.labelControl2.TabIndex = 13;
            this.labelControl2.Text = "* Эцэг/эхийн нэр :";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(103, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 13);
            this.labelControl3.TabIndex = 15;
            this.labelControl3.Text = "* Код :";
            // 
            // cbLaborCode
            // 
            this.cbLaborCode.Location = new System.Drawing.Point(145, 57);
            this.cbLaborCode.Name = "cbLaborCode";
            this.cbLaborCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLaborCode.Size = new System.Drawing.Size(158, 20);
            this.cbLaborCode.TabIndex = 2;
            // 
            // luePosition
            // 
            this.luePosition.Location = new System.Drawing.Point(145, 79);
            this.luePosition.Name = "luePosition";
            this.luePosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePosition.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PositionName", 150, "Албан тушаал"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 100, "Тайлбар")});
            this.luePosition.Properties.DisplayMember = "PositionName";
            this.luePosition.Properties.NullText = "";
            this.luePosition.Properties.PopupWidth = 250;
            this.luePosition.Properties.ValueMember = "LaborPositionID";
            this.luePosition.Size = new System.Drawing.Size(158, 20);
            this.luePosition.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(51, 82);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(88, 13);
            this.labelControl4.TabIndex = 18;
            this.labelControl4.Text = "* Албан тушаал :";
            // 
            // btChoosePosition
            // 
            this.btChoosePosition.Location = new System.Drawing.Point(309, 78);
            this.btChoosePosition.Name = "btChoosePosition";
            this.btChoosePosition.Size = new System.Drawing.Size(47, 23);
            this.btChoosePosition.TabIndex = 6;
            this.btChoosePosition.Text = "...";
            this.btChoosePosition.Click += new System.EventHandler(this.btChoosePosition_Click);
            // 
            // lueBranch
            // 
            this.lueBranch.Location = new System.Drawing.Point(145, 101);
            this.lueBranch.Name = "lueBranch";
            this.lueBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBranch.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BranchName", 150, "Салбар")});
            this.lueBranch.Properties.DisplayMember = "BranchName";
            this.lueBranch.Properties.NullText = "";
            this.lueBranch.Properties.ValueMember = "BranchID";
            this.lueBranch.Size = new System.Drawing.Size(158, 20);
            this.lueBranch.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(28, 104);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(111, 13);
            this.labelControl5.TabIndex = 21;
            this.labelControl5.Text = "* Ажилладаг салбар :";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.tbRemoveDamjlaga);
            this.groupControl1.Controls.Add(this.btAddDamjlaga);
            this.groupControl1.Controls.Add(this.gcLaborDamjlaga);
            this.groupControl1.Controls.Add(this.btEmptyLaborLevel);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.lueLaborLevel);
            this.groupControl1.Location = new System.Drawing.Point(12, 149);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(344, 219);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "Бусад";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new System.Drawing.Point(5, 57);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(326, 39);
            this.labelControl8.TabIndex = 28;
            this.labelControl8.Text = "Ажилтан нь зөвхөн Индүү, Угаалга, Савлагааны дамжлагууд дээр ажилдаг бол уг дамжлагыг нь сонгож өгөх ба бусад тохиолдолд хоосон орхино уу!";
            // 
            // tbRemoveDamjlaga
            // 
            this.tbRemoveDamjlaga.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRemoveDamjlaga.Location = new System.Drawing.Point(306, 191);
            this.tbRemoveDamjlaga.Name = "tbRemoveDamjlaga";
            this.tbRemoveDamjlaga.Size = new System.Drawing.Size(25, 23);
            this.tbRemoveDamjlaga.TabIndex = 27;
            this.tbRemoveDamjlaga.Text = "-";
            this.tbRemoveDamjlaga.Click += new System.EventHandler(this.tbRemoveDamjlaga_Click);
            // 
            // btAddDamjlaga
            // 
            this.btAddDamjlaga.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddDamjlaga.Location = new System.Drawing.Point(277, 191);
            this.btAddDamjlaga.Name = "btAddDamjlaga";
            this.btAddDamjlaga.Size = new System.Drawing.Size(25, 23);
            this.btAddDamjlaga.TabIndex = 26;
            this.btAddDamjlaga.Text = "+";
            this.btAddDamjlaga.Click += new System.EventHandler(this.btAddDamjlaga_Click);
            // 
            // gcLaborDamjlaga
            // 
            this.gcLaborDamjlaga.Location = new System.Drawing.Point(5, 102);
            this.gcLaborDamjlaga.MainView = this.gvLaborDamjlaga;
            this.gcLaborDamjlaga.Name = "gcLaborDamjlaga";
            this.gcLaborDamjlaga.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repDamjlaga});
            this.gcLaborDamjlaga.Size = new System.Drawing.Size(326, 85);
            this.gcLaborDamjlaga.TabIndex = 25;
            this.gcLaborDamjlaga.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLaborDamjlaga});
            // 
            // gvLaborDamjlaga
            // 
            this.gvLaborDamjlaga.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3});
            this.gvLaborDamjlaga.GridControl = this.gcLaborDamjlaga;
            this.gvLaborDamjlaga.Name = "gvLaborDamjlaga";
            this.gvLaborDamjlaga.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvLaborDamjlaga.OptionsView.ColumnAutoWidth = false;
            this.gvLaborDamjlaga.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Ажилладаг дамжлага";
            this.gridColumn3.ColumnEdit = this.repDamjlaga;
            this.gridColumn3.FieldName = "DamjlagaInfoID";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 280;
            // 
            // repDamjlaga
            // 
            this.repDamjlaga.AutoHeight = false;
            this.repDamjlaga.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDamjlaga.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DamjlagaName", 100, "Дамжлага"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", 100, "Бүлэг")});
            this.repDamjlaga.DisplayMember = "DamjlagaName";
            this.repDamjlaga.Name = "repDamjlaga";
            this.repDamjlaga.NullText = "";
            this.repDamjlaga.PopupWidth = 200;
            this.repDamjlaga.ValueMember = "DamjlagaInfoID";
            // 
            // btEmptyLaborLevel
            // 
            this.btEmptyLaborLevel.Image = ((System.Drawing.Image)(resources.GetObject("btEmptyLaborLevel.Image")));
            this.btEmptyLaborLevel.Location = new System.Drawing.Point(297, 30);
            this.btEmptyLaborLevel.Name = "btEmptyLaborLevel";
            this.btEmptyLaborLevel.Size = new System.Drawing.Size(34, 23);
            this.btEmptyLaborLevel.TabIndex = 24;
            this.btEmptyLaborLevel.Click += new System.EventHandler(this.btEmptyLaborLevel_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(39, 34);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(88, 13);
            this.labelControl6.TabIndex = 23;
            this.labelControl6.Text = "Чадварын зэрэг :";
            // 
            // lueLaborLevel
            // 
            this.lueLaborLevel.Location = new System.Drawing.Point(133, 31);
            this.lueLaborLevel.Name = "lueLaborLevel";
            this.lueLaborLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueLaborLevel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LevelName", 150, "Зэрэглэл")});
            this.lueLaborLevel.Properties.DisplayMember = "LevelName";
            this.lueLaborLevel.Properties.NullText = "";
            this.lueLaborLevel.Properties.ValueMember = "LaborLevelID";
            this.lueLaborLevel.Size = new System.Drawing.Size(158, 20);
            this.lueLaborLevel.TabIndex = 0;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(145, 123);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Properties.DisplayFormat.FormatString = "n";
            this.tbPassword.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbPassword.Properties.EditFormat.FormatString = "n";
            this.tbPassword.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbPassword.Properties.Mask.EditMask = "n";
            this.tbPassword.Size = new System.Drawing.Size(77, 20);
            this.tbPassword.TabIndex = 5;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(32, 126);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(107, 13);
            this.labelControl7.TabIndex = 24;
            this.labelControl7.Text = "Ажил хянах нууц үг :";
            // 
            // chIsGadniih
            // 
            this.chIsGadniih.Location = new System.Drawing.Point(119, 379);
            this.chIsGadniih.Name = "chIsGadniih";
            this.chIsGadniih.Properties.Caption = "";
            this.chIsGadniih.Size = new System.Drawing.Size(20, 19);
            this.chIsGadniih.TabIndex = 25;
            // 
            // labelControl9
            // 
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl9.Location = new System.Drawing.Point(145, 374);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(160, 26);
            this.labelControl9.TabIndex = 26;
            this.labelControl9.Text = "Ажилтан гадны байгууллагыг төлөөлж байгаа бол сонго!";
            // 
            // luePartnerOF
            // 
            this.luePartnerOF.Location = new System.Drawing.Point(145, 425);
            this.luePartnerOF.Name = "luePartnerOF";
            this.luePartnerOF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePartnerOF.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("code", 60, "Код"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("fullname", 200, "Нэр")});
            this.luePartnerOF.Properties.DisplayMember = "fullname";
            this.luePartnerOF.Properties.NullText = "";
            this.luePartnerOF.Properties.ValueMember = "id";
            this.luePartnerOF.Size = new System.Drawing.Size(158, 20);
            this.luePartnerOF.TabIndex = 27;
            this.luePartnerOF.Visible = false;
            // 
            // lbPartnerOF
            // 
            this.lbPartnerOF.Location = new System.Drawing.Point(47, 406);
            this.lbPartnerOF.Name = "lbPartnerOF";
            this.lbPartnerOF.Size = new System.Drawing.Size(218, 13);
            this.lbPartnerOF.TabIndex = 28;
            this.lbPartnerOF.Text = " ORION Finance дээр харгалзах харилцагч:";
            this.lbPartnerOF.Visible = false;
            // 
            // FManageLabor
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(368, 488);
            this.Controls.Add(this.lbPartnerOF);
            this.Controls.Add(this.luePartnerOF);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.chIsGadniih);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lueBranch);
            this.Controls.Add(this.btChoosePosition);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.luePosition);
            this.Controls.Add(this.cbLaborCode);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.tbFirstName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FManageLabor";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ажилчны бүртгэл";
            this.Load += new System.EventHandler(this.FManageLabor_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLaborCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLaborDamjlaga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLaborDamjlaga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDamjlaga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueLaborLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsGadniih.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePartnerOF.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbFirstName;
        private DevExpress.XtraEditors.TextEdit tbLastName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbLaborCode;
        private DevExpress.XtraEditors.LookUpEdit luePosition;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btChoosePosition;
        private DevExpress.XtraEditors.LookUpEdit lueBranch;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit lueLaborLevel;
        private DevExpress.XtraEditors.SimpleButton btEmptyLaborLevel;
        private DevExpress.XtraEditors.TextEdit tbPassword;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton tbRemoveDamjlaga;
        private DevExpress.XtraEditors.SimpleButton btAddDamjlaga;
        private DevExpress.XtraGrid.GridControl gcLaborDamjlaga;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLaborDamjlaga;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repDamjlaga;
        private DevExpress.XtraEditors.CheckEdit chIsGadniih;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LookUpEdit luePartnerOF;
        private DevExpress.XtraEditors.LabelControl lbPartnerOF;
    }
}
