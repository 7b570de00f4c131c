namespace FenlenixCardDuudah
{
    partial class PMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tbDesc = new DevExpress.XtraEditors.TextEdit();
            this.btToTsehOrder = new DevExpress.XtraEditors.SimpleButton();
            this.chIsSample = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tbDateStr = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.btShowZagvarImage = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tbZahialga = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbVarName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tbUtasNo = new DevExpress.XtraEditors.TextEdit();
            this.tbGage = new DevExpress.XtraEditors.TextEdit();
            this.lbDesc = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbZagvarCode = new DevExpress.XtraEditors.TextEdit();
            this.tbSize = new DevExpress.XtraEditors.TextEdit();
            this.tbQuantity = new DevExpress.XtraEditors.TextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.gcDamjlaga = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.tsmDeleteDamjlaga = new System.Windows.Forms.ToolStripMenuItem();
            this.gvDamjlaga = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWhoDone = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repFenlenixMachine = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDateStart = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDateEnd = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repAjilbarEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSuljmelDetail = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDateChanar = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repChanarShalgagch = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btCallCard = new DevExpress.XtraEditors.SimpleButton();
            this.gcWeight = new DevExpress.XtraEditors.GroupControl();
            this.gcCardWeight = new DevExpress.XtraGrid.GridControl();
            this.gvCardWeight = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCalcWeightIn = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repCalcWeightOut = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbCardNoMonth = new DevExpress.XtraEditors.TextEdit();
            this.lbChangeState = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tbCardNoIndex = new DevExpress.XtraEditors.TextEdit();
            this.cbCardNoYear = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.btAddRow = new DevExpress.XtraEditors.SimpleButton();
            this.lbBarcode = new DevExpress.XtraEditors.LabelControl();
            this.tbBarcode = new DevExpress.XtraEditors.TextEdit();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel5 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.шилжүүлэгToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShiljuuleh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDisSend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShinjuulehDirect = new System.Windows.Forms.ToolStripMenuItem();
            this.msReload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowEtsesCards = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.msManageTimeToFinish = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsSample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateStr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZahialga.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVarName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUtasNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlaga)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlaga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWhoDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFenlenixMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateStart.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEnd.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAjilbarEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSuljmelDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateChanar.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateChanar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChanarShalgagch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWeight)).BeginInit();
            this.gcWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCardWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCardWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCalcWeightIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCalcWeightOut)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCardNoMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCardNoIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCardNoYear.Properties)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarcode.Properties)).BeginInit();
            this.panel5.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colttt
            // 
            this.colttt.Name = "colttt";
            // 
            // coleeeeeeeeeeeee
            // 
            this.coleeeeeeeeeeeee.Name = "coleeeeeeeeeeeee";
            // 
            // coldate
            // 
            this.coldate.Name = "coldate";
            // 
            // coltestdef
            // 
            this.coltestdef.Name = "coltestdef";
            // 
            // coltestdef2
            // 
            this.coltestdef2.Name = "coltestdef2";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.tbDesc);
            this.groupControl1.Controls.Add(this.btToTsehOrder);
            this.groupControl1.Controls.Add(this.chIsSample);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.tbDateStr);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.btShowZagvarImage);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.tbZahialga);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.tbVarName);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.tbUtasNo);
            this.groupControl1.Controls.Add(this.tbGage);
            this.groupControl1.Controls.Add(this.lbDesc);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.tbZagvarCode);
            this.groupControl1.Controls.Add(this.tbSize);
            this.groupControl1.Controls.Add(this.tbQuantity);
            this.groupControl1.Location = new System.Drawing.Point(6, 35);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1014, 108);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Картын толгой хэсэг :";
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(300, 52);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(185, 20);
            this.tbDesc.TabIndex = 34;
            this.tbDesc.EditValueChanged += new System.EventHandler(this.tbDesc_EditValueChanged);
            // 
            // btToTsehOrder
            // 
            this.btToTsehOrder.Appearance.Options.UseTextOptions = true;
            this.btToTsehOrder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btToTsehOrder.Location = new System.Drawing.Point(677, 25);
            this.btToTsehOrder.Name = "btToTsehOrder";
            this.btToTsehOrder.Size = new System.Drawing.Size(96, 73);
            this.btToTsehOrder.TabIndex = 33;
            this.btToTsehOrder.Text = "Картын шилжилтүүд харах";
            this.btToTsehOrder.Click += new System.EventHandler(this.btToTsehOrder_Click);
            // 
            // chIsSample
            // 
            this.chIsSample.Location = new System.Drawing.Point(566, 52);
            this.chIsSample.Name = "chIsSample";
            this.chIsSample.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.chIsSample.Properties.Caption = "";
            this.chIsSample.Properties.ReadOnly = true;
            this.chIsSample.Size = new System.Drawing.Size(21, 21);
            this.chIsSample.TabIndex = 29;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(506, 55);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(57, 13);
            this.labelControl10.TabIndex = 28;
            this.labelControl10.Text = "Эх загвар :";
            // 
            // tbDateStr
            // 
            this.tbDateStr.Location = new System.Drawing.Point(569, 26);
            this.tbDateStr.Name = "tbDateStr";
            this.tbDateStr.Properties.ReadOnly = true;
            this.tbDateStr.Size = new System.Drawing.Size(99, 20);
            this.tbDateStr.TabIndex = 27;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(492, 29);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(71, 13);
            this.labelControl9.TabIndex = 26;
            this.labelControl9.Text = "Үүссэн огноо :";
            // 
            // btShowZagvarImage
            // 
            this.btShowZagvarImage.Image = ((System.Drawing.Image)(resources.GetObject("btShowZagvarImage.Image")));
            this.btShowZagvarImage.Location = new System.Drawing.Point(161, 25);
            this.btShowZagvarImage.Name = "btShowZagvarImage";
            this.btShowZagvarImage.Size = new System.Drawing.Size(67, 23);
            this.btShowZagvarImage.TabIndex = 25;
            this.btShowZagvarImage.Text = "Зураг";
            this.btShowZagvarImage.ToolTip = "Загварын зураг харах";
            this.btShowZagvarImage.Click += new System.EventHandler(this.btShowZagvarImage_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(240, 29);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(54, 13);
            this.labelControl8.TabIndex = 24;
            this.labelControl8.Text = "Захиалга :";
            // 
            // tbZahialga
            // 
            this.tbZahialga.Location = new System.Drawing.Point(300, 26);
            this.tbZahialga.Name = "tbZahialga";
            this.tbZahialga.Properties.ReadOnly = true;
            this.tbZahialga.Size = new System.Drawing.Size(185, 20);
            this.tbZahialga.TabIndex = 23;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 81);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(32, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "Өнгө :";
            // 
            // tbVarName
            // 
            this.tbVarName.Location = new System.Drawing.Point(56, 78);
            this.tbVarName.Name = "tbVarName";
            this.tbVarName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbVarName.Properties.Appearance.Options.UseFont = true;
            this.tbVarName.Properties.ReadOnly = true;
            this.tbVarName.Size = new System.Drawing.Size(172, 20);
            this.tbVarName.TabIndex = 21;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(387, 81);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(31, 13);
            this.labelControl6.TabIndex = 20;
            this.labelControl6.Text = "Гейч :";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(247, 81);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(47, 13);
            this.labelControl7.TabIndex = 19;
            this.labelControl7.Text = "Утас № :";
            // 
            // tbUtasNo
            // 
            this.tbUtasNo.Location = new System.Drawing.Point(300, 78);
            this.tbUtasNo.Name = "tbUtasNo";
            this.tbUtasNo.Properties.ReadOnly = true;
            this.tbUtasNo.Size = new System.Drawing.Size(81, 20);
            this.tbUtasNo.TabIndex = 4;
            // 
            // tbGage
            // 
            this.tbGage.Location = new System.Drawing.Point(424, 78);
            this.tbGage.Name = "tbGage";
            this.tbGage.Properties.ReadOnly = true;
            this.tbGage.Size = new System.Drawing.Size(61, 20);
            this.tbGage.TabIndex = 6;
            // 
            // lbDesc
            // 
            this.lbDesc.Location = new System.Drawing.Point(236, 55);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(58, 13);
            this.lbDesc.TabIndex = 16;
            this.lbDesc.Text = "Тэмдэглэл :";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 55);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(37, 13);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "Тоо.ш :";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(113, 55);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Размер :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 29);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 13);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Загвар :";
            // 
            // tbZagvarCode
            // 
            this.tbZagvarCode.Location = new System.Drawing.Point(56, 26);
            this.tbZagvarCode.Name = "tbZagvarCode";
            this.tbZagvarCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbZagvarCode.Properties.Appearance.Options.UseFont = true;
            this.tbZagvarCode.Properties.ReadOnly = true;
            this.tbZagvarCode.Size = new System.Drawing.Size(99, 20);
            this.tbZagvarCode.TabIndex = 1;
            // 
            // tbSize
            // 
            this.tbSize.Location = new System.Drawing.Point(161, 52);
            this.tbSize.Name = "tbSize";
            this.tbSize.Properties.ReadOnly = true;
            this.tbSize.Size = new System.Drawing.Size(67, 20);
            this.tbSize.TabIndex = 3;
            // 
            // tbQuantity
            // 
            this.tbQuantity.Location = new System.Drawing.Point(56, 52);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbQuantity.Properties.Appearance.Options.UseFont = true;
            this.tbQuantity.Properties.ReadOnly = true;
            this.tbQuantity.Size = new System.Drawing.Size(51, 20);
            this.tbQuantity.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 444);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1026, 37);
            this.panel1.TabIndex = 3;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(92, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            this.btCancel.Visible = false;
            // 
            // btDone
            // 
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(5, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // gcDamjlaga
            // 
            this.gcDamjlaga.ContextMenuStrip = this.contextMenuStrip1;
            this.gcDamjlaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDamjlaga.Location = new System.Drawing.Point(0, 149);
            this.gcDamjlaga.MainView = this.gvDamjlaga;
            this.gcDamjlaga.Name = "gcDamjlaga";
            this.gcDamjlaga.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repWhoDone,
            this.repFenlenixMachine,
            this.repDateStart,
            this.repDateEnd,
            this.repDateChanar,
            this.repChanarShalgagch,
            this.repSuljmelDetail,
            this.repAjilbarEdit});
            this.gcDamjlaga.Size = new System.Drawing.Size(1026, 124);
            this.gcDamjlaga.TabIndex = 0;
            this.gcDamjlaga.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDamjlaga});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDeleteDamjlaga});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(109, 26);
            // 
            // tsmDeleteDamjlaga
            // 
            this.tsmDeleteDamjlaga.Image = ((System.Drawing.Image)(resources.GetObject("tsmDeleteDamjlaga.Image")));
            this.tsmDeleteDamjlaga.Name = "tsmDeleteDamjlaga";
            this.tsmDeleteDamjlaga.Size = new System.Drawing.Size(108, 22);
            this.tsmDeleteDamjlaga.Text = "Устгах";
            this.tsmDeleteDamjlaga.Click += new System.EventHandler(this.tsmDeleteDamjlaga_Click);
            // 
            // gvDamjlaga
            // 
            this.gvDamjlaga.ColumnPanelRowHeight = 35;
            this.gvDamjlaga.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn1,
            this.gridColumn7,
            this.gridColumn2,
            this.gridColumn10,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn13,
            this.gridColumn19,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn8,
            this.gridColumn15});
            this.gvDamjlaga.GridControl = this.gcDamjlaga;
            this.gvDamjlaga.Name = "gvDamjlaga";
            this.gvDamjlaga.OptionsBehavior.AutoPopulateColumns = false;
            this.gvDamjlaga.OptionsCustomization.AllowColumnMoving = false;
            this.gvDamjlaga.OptionsCustomization.AllowFilter = false;
            this.gvDamjlaga.OptionsCustomization.AllowGroup = false;
            this.gvDamjlaga.OptionsCustomization.AllowSort = false;
            this.gvDamjlaga.OptionsView.ColumnAutoWidth = false;
            this.gvDamjlaga.OptionsView.ShowGroupPanel = false;
            this.gvDamjlaga.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvDamjlaga_RowStyle);
            this.gvDamjlaga.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvDamjlaga_ShowingEditor);
            this.gvDamjlaga.HiddenEditor += new System.EventHandler(this.gvDamjlaga_HiddenEditor);
            this.gvDamjlaga.ShownEditor += new System.EventHandler(this.gvDamjlaga_ShownEditor);
            this.gvDamjlaga.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvDamjlaga_FocusedColumnChanged);
            this.gvDamjlaga.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDamjlaga_CellValueChanged);
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.BackColor = System.Drawing.Color.Honeydew;
            this.gridColumn9.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn9.Caption = "Цех";
            this.gridColumn9.FieldName = "TsehName";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.BackColor = System.Drawing.Color.Honeydew;
            this.gridColumn1.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Дамжлага";
            this.gridColumn1.FieldName = "DamjlagaName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 140;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn7.Caption = "Тоо.ш";
            this.gridColumn7.FieldName = "Quantity";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 50;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "Гүйцэтгэгч";
            this.gridColumn2.ColumnEdit = this.repWhoDone;
            this.gridColumn2.FieldName = "WhoDoneID";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            // 
            // repWhoDone
            // 
            this.repWhoDone.AutoHeight = false;
            this.repWhoDone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repWhoDone.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WhoDoneCode", "Код", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EeljName", "Ээлж", 30, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WhoDoneName", "Нэр", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PositionName", "Албан тушаал", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("WhoDoneType", "..", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FiredDate", "Халагдсан", 90, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.repWhoDone.DisplayMember = "WhoDoneName";
            this.repWhoDone.Name = "repWhoDone";
            this.repWhoDone.NullText = "";
            this.repWhoDone.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Simple;
            this.repWhoDone.PopupWidth = 450;
            this.repWhoDone.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repWhoDone.ValueMember = "WhoDoneID";
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn10.Caption = "Сүлжсэн машин";
            this.gridColumn10.ColumnEdit = this.repFenlenixMachine;
            this.gridColumn10.FieldName = "FenlenixMachineID";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 4;
            this.gridColumn10.Width = 90;
            // 
            // repFenlenixMachine
            // 
            this.repFenlenixMachine.AutoHeight = false;
            this.repFenlenixMachine.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repFenlenixMachine.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MachineName", "Машин", 70, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.repFenlenixMachine.DisplayMember = "MachineName";
            this.repFenlenixMachine.Name = "repFenlenixMachine";
            this.repFenlenixMachine.NullText = "";
            this.repFenlenixMachine.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repFenlenixMachine.ValueMember = "FenlenixMachineID";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "Эхэлсэн огноо";
            this.gridColumn3.ColumnEdit = this.repDateStart;
            this.gridColumn3.FieldName = "DateStart";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 5;
            this.gridColumn3.Width = 120;
            // 
            // repDateStart
            // 
            this.repDateStart.AutoHeight = false;
            this.repDateStart.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repDateStart.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.repDateStart.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repDateStart.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.repDateStart.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateStart.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.repDateStart.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateStart.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.repDateStart.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.repDateStart.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.repDateStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateStart.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.repDateStart.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateStart.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.repDateStart.Name = "repDateStart";
            this.repDateStart.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repDateStart.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Дууссан огноо";
            this.gridColumn5.ColumnEdit = this.repDateEnd;
            this.gridColumn5.FieldName = "DateEnd";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 120;
            // 
            // repDateEnd
            // 
            this.repDateEnd.AutoHeight = false;
            this.repDateEnd.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repDateEnd.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.repDateEnd.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repDateEnd.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.repDateEnd.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateEnd.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.repDateEnd.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateEnd.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.repDateEnd.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.repDateEnd.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.repDateEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateEnd.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.repDateEnd.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateEnd.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.repDateEnd.Name = "repDateEnd";
            this.repDateEnd.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repDateEnd.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn13.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn13.Caption = "Минут";
            this.gridColumn13.DisplayFormat.FormatString = "n2";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "TimeWorked";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 7;
            this.gridColumn13.Width = 60;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn19.Caption = "Цалингийн үнэлгээ";
            this.gridColumn19.ColumnEdit = this.repAjilbarEdit;
            this.gridColumn19.DisplayFormat.FormatString = "n2";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "Cost";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 8;
            this.gridColumn19.Width = 100;
            // 
            // repAjilbarEdit
            // 
            this.repAjilbarEdit.AutoHeight = false;
            this.repAjilbarEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repAjilbarEdit.DisplayFormat.FormatString = "n2";
            this.repAjilbarEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repAjilbarEdit.EditFormat.FormatString = "n2";
            this.repAjilbarEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repAjilbarEdit.Name = "repAjilbarEdit";
            this.repAjilbarEdit.ReadOnly = true;
            this.repAjilbarEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repAjilbarEdit_ButtonClick);
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn11.Caption = "Сүлжсэн деталь";
            this.gridColumn11.ColumnEdit = this.repSuljmelDetail;
            this.gridColumn11.FieldName = "SuljmelDetailID";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // repSuljmelDetail
            // 
            this.repSuljmelDetail.AutoHeight = false;
            this.repSuljmelDetail.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repSuljmelDetail.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DetailName", "Деталь", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.repSuljmelDetail.DisplayMember = "DetailName";
            this.repSuljmelDetail.Name = "repSuljmelDetail";
            this.repSuljmelDetail.NullText = "";
            this.repSuljmelDetail.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repSuljmelDetail.ValueMember = "SuljmelDetailID";
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn12.Caption = "...";
            this.gridColumn12.FieldName = "Desc";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 9;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridColumn8.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn8.Caption = "Цалин тооцсон огноо";
            this.gridColumn8.FieldName = "TsalinTootssonDate";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 10;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridColumn15.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn15.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn15.Caption = "Бүртгэл хаагдсан эсэх";
            this.gridColumn15.FieldName = "StrHaalt";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowEdit = false;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 11;
            this.gridColumn15.Width = 100;
            // 
            // repDateChanar
            // 
            this.repDateChanar.AutoHeight = false;
            this.repDateChanar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repDateChanar.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.repDateChanar.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repDateChanar.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.repDateChanar.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateChanar.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.repDateChanar.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateChanar.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.repDateChanar.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.repDateChanar.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.repDateChanar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateChanar.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.repDateChanar.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repDateChanar.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.repDateChanar.Name = "repDateChanar";
            this.repDateChanar.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repDateChanar.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repChanarShalgagch
            // 
            this.repChanarShalgagch.AutoHeight = false;
            this.repChanarShalgagch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repChanarShalgagch.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LaborName", "Нэр", 90, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LaborCode", "Код", 30, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FiredDate", "Халагдсан", 90, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default)});
            this.repChanarShalgagch.DisplayMember = "LaborName";
            this.repChanarShalgagch.Name = "repChanarShalgagch";
            this.repChanarShalgagch.NullText = "";
            this.repChanarShalgagch.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repChanarShalgagch.ValueMember = "LaborID";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelControl1.Location = new System.Drawing.Point(6, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(97, 13);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "Картын дугаар :";
            // 
            // btCallCard
            // 
            this.btCallCard.Image = ((System.Drawing.Image)(resources.GetObject("btCallCard.Image")));
            this.btCallCard.Location = new System.Drawing.Point(253, 8);
            this.btCallCard.Name = "btCallCard";
            this.btCallCard.Size = new System.Drawing.Size(75, 23);
            this.btCallCard.TabIndex = 2;
            this.btCallCard.Text = "Дуудах";
            this.btCallCard.Click += new System.EventHandler(this.btCallCard_Click);
            // 
            // gcWeight
            // 
            this.gcWeight.Appearance.ForeColor = System.Drawing.Color.Black;
            this.gcWeight.Appearance.Options.UseForeColor = true;
            this.gcWeight.Controls.Add(this.gcCardWeight);
            this.gcWeight.Location = new System.Drawing.Point(282, 6);
            this.gcWeight.Name = "gcWeight";
            this.gcWeight.Size = new System.Drawing.Size(313, 132);
            this.gcWeight.TabIndex = 16;
            this.gcWeight.Text = "Картын жин :";
            // 
            // gcCardWeight
            // 
            this.gcCardWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCardWeight.Location = new System.Drawing.Point(2, 20);
            this.gcCardWeight.MainView = this.gvCardWeight;
            this.gcCardWeight.Name = "gcCardWeight";
            this.gcCardWeight.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCalcWeightIn,
            this.repCalcWeightOut});
            this.gcCardWeight.Size = new System.Drawing.Size(309, 110);
            this.gcCardWeight.TabIndex = 0;
            this.gcCardWeight.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCardWeight});
            // 
            // gvCardWeight
            // 
            this.gvCardWeight.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn18});
            this.gvCardWeight.GridControl = this.gcCardWeight;
            this.gvCardWeight.Name = "gvCardWeight";
            this.gvCardWeight.OptionsBehavior.Editable = false;
            this.gvCardWeight.OptionsView.ColumnAutoWidth = false;
            this.gvCardWeight.OptionsView.ShowGroupPanel = false;
            this.gvCardWeight.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvCardWeight_CellValueChanged);
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.BackColor = System.Drawing.Color.Honeydew;
            this.gridColumn4.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Цех";
            this.gridColumn4.FieldName = "WeightName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 115;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn6.Caption = "In";
            this.gridColumn6.ColumnEdit = this.repCalcWeightIn;
            this.gridColumn6.FieldName = "temp_weight_in";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            // 
            // repCalcWeightIn
            // 
            this.repCalcWeightIn.AutoHeight = false;
            this.repCalcWeightIn.Name = "repCalcWeightIn";
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn18.Caption = "Out";
            this.gridColumn18.ColumnEdit = this.repCalcWeightOut;
            this.gridColumn18.FieldName = "temp_weight_out";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 2;
            // 
            // repCalcWeightOut
            // 
            this.repCalcWeightOut.AutoHeight = false;
            this.repCalcWeightOut.Name = "repCalcWeightOut";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbCardNoMonth);
            this.panel2.Controls.Add(this.lbChangeState);
            this.panel2.Controls.Add(this.labelControl13);
            this.panel2.Controls.Add(this.tbCardNoIndex);
            this.panel2.Controls.Add(this.cbCardNoYear);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.groupControl1);
            this.panel2.Controls.Add(this.btCallCard);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1026, 149);
            this.panel2.TabIndex = 0;
            // 
            // tbCardNoMonth
            // 
            this.tbCardNoMonth.EditValue = "";
            this.tbCardNoMonth.Location = new System.Drawing.Point(151, 9);
            this.tbCardNoMonth.Name = "tbCardNoMonth";
            this.tbCardNoMonth.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbCardNoMonth.Properties.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.tbCardNoMonth.Properties.Appearance.Options.UseFont = true;
            this.tbCardNoMonth.Properties.Appearance.Options.UseForeColor = true;
            this.tbCardNoMonth.Size = new System.Drawing.Size(28, 20);
            this.tbCardNoMonth.TabIndex = 0;
            this.tbCardNoMonth.EditValueChanged += new System.EventHandler(this.tbCardNoMonth_EditValueChanged);
            this.tbCardNoMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCardNoMonth_KeyDown);
            // 
            // lbChangeState
            // 
            this.lbChangeState.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbChangeState.Location = new System.Drawing.Point(436, 12);
            this.lbChangeState.Name = "lbChangeState";
            this.lbChangeState.Size = new System.Drawing.Size(78, 13);
            this.lbChangeState.TabIndex = 20;
            this.lbChangeState.Text = "Өөрчлөгдөөгүй";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(393, 12);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(37, 13);
            this.labelControl13.TabIndex = 19;
            this.labelControl13.Text = "Төлөв :";
            // 
            // tbCardNoIndex
            // 
            this.tbCardNoIndex.Location = new System.Drawing.Point(185, 9);
            this.tbCardNoIndex.Name = "tbCardNoIndex";
            this.tbCardNoIndex.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbCardNoIndex.Properties.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.tbCardNoIndex.Properties.Appearance.Options.UseFont = true;
            this.tbCardNoIndex.Properties.Appearance.Options.UseForeColor = true;
            this.tbCardNoIndex.Size = new System.Drawing.Size(62, 20);
            this.tbCardNoIndex.TabIndex = 1;
            this.tbCardNoIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCardNoIndex_KeyDown);
            // 
            // cbCardNoYear
            // 
            this.cbCardNoYear.EditValue = "09";
            this.cbCardNoYear.Location = new System.Drawing.Point(109, 9);
            this.cbCardNoYear.Name = "cbCardNoYear";
            this.cbCardNoYear.Properties.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbCardNoYear.Properties.Appearance.Options.UseForeColor = true;
            this.cbCardNoYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cbCardNoYear.Properties.Items.AddRange(new object[] {
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            this.cbCardNoYear.Size = new System.Drawing.Size(36, 20);
            this.cbCardNoYear.TabIndex = 17;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btRemoveRow);
            this.panel4.Controls.Add(this.btAddRow);
            this.panel4.Controls.Add(this.lbBarcode);
            this.panel4.Controls.Add(this.tbBarcode);
            this.panel4.Controls.Add(this.gcWeight);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 300);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1026, 144);
            this.panel4.TabIndex = 19;
            // 
            // btRemoveRow
            // 
            this.btRemoveRow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btRemoveRow.Location = new System.Drawing.Point(43, 6);
            this.btRemoveRow.Name = "btRemoveRow";
            this.btRemoveRow.Size = new System.Drawing.Size(25, 23);
            this.btRemoveRow.TabIndex = 20;
            this.btRemoveRow.Text = "-";
            this.btRemoveRow.Click += new System.EventHandler(this.btRemoveRow_Click);
            // 
            // btAddRow
            // 
            this.btAddRow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAddRow.Location = new System.Drawing.Point(12, 6);
            this.btAddRow.Name = "btAddRow";
            this.btAddRow.Size = new System.Drawing.Size(25, 23);
            this.btAddRow.TabIndex = 19;
            this.btAddRow.Text = "+";
            this.btAddRow.Click += new System.EventHandler(this.btAddRow_Click);
            // 
            // lbBarcode
            // 
            this.lbBarcode.Location = new System.Drawing.Point(12, 44);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(79, 13);
            this.lbBarcode.TabIndex = 13;
            this.lbBarcode.Text = "GS1-13 баркод:";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Location = new System.Drawing.Point(97, 41);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(177, 20);
            this.tbBarcode.TabIndex = 0;
            this.tbBarcode.EditValueChanged += new System.EventHandler(this.tbBarcode_EditValueChanged);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 297);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1026, 3);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gcDamjlaga);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 24);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1026, 273);
            this.panel5.TabIndex = 17;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Gainsboro;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.шилжүүлэгToolStripMenuItem,
            this.msReload});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1026, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // шилжүүлэгToolStripMenuItem
            // 
            this.шилжүүлэгToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmShiljuuleh,
            this.tsmDisSend,
            this.toolStripSeparator2,
            this.tsmShinjuulehDirect});
            this.шилжүүлэгToolStripMenuItem.Name = "шилжүүлэгToolStripMenuItem";
            this.шилжүүлэгToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.шилжүүлэгToolStripMenuItem.Text = "Шилжүүлэг";
            // 
            // tsmShiljuuleh
            // 
            this.tsmShiljuuleh.Image = ((System.Drawing.Image)(resources.GetObject("tsmShiljuuleh.Image")));
            this.tsmShiljuuleh.Name = "tsmShiljuuleh";
            this.tsmShiljuuleh.Size = new System.Drawing.Size(189, 22);
            this.tsmShiljuuleh.Text = "Шилжүүлэх";
            this.tsmShiljuuleh.Click += new System.EventHandler(this.tsmShiljuuleh_Click);
            // 
            // tsmDisSend
            // 
            this.tsmDisSend.Image = ((System.Drawing.Image)(resources.GetObject("tsmDisSend.Image")));
            this.tsmDisSend.Name = "tsmDisSend";
            this.tsmDisSend.Size = new System.Drawing.Size(189, 22);
            this.tsmDisSend.Text = "Шилжүүлэг цуцлах";
            this.tsmDisSend.Click += new System.EventHandler(this.tsmDisSend_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            // 
            // tsmShinjuulehDirect
            // 
            this.tsmShinjuulehDirect.Image = ((System.Drawing.Image)(resources.GetObject("tsmShinjuulehDirect.Image")));
            this.tsmShinjuulehDirect.Name = "tsmShinjuulehDirect";
            this.tsmShinjuulehDirect.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.tsmShinjuulehDirect.Size = new System.Drawing.Size(189, 22);
            this.tsmShinjuulehDirect.Text = "Шууд шилжүүлэх";
            this.tsmShinjuulehDirect.Click += new System.EventHandler(this.tsmShinjuulehDirect_Click);
            // 
            // msReload
            // 
            this.msReload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmShowEtsesCards,
            this.toolStripSeparator1,
            this.msManageTimeToFinish});
            this.msReload.Name = "msReload";
            this.msReload.Size = new System.Drawing.Size(104, 20);
            this.msReload.Text = "Бусад үйлдлүүд";
            // 
            // tsmShowEtsesCards
            // 
            this.tsmShowEtsesCards.Image = ((System.Drawing.Image)(resources.GetObject("tsmShowEtsesCards.Image")));
            this.tsmShowEtsesCards.Name = "tsmShowEtsesCards";
            this.tsmShowEtsesCards.Size = new System.Drawing.Size(294, 22);
            this.tsmShowEtsesCards.Text = "Гүйцэтгэхийн мастерийн шивэх картууд";
            this.tsmShowEtsesCards.Click += new System.EventHandler(this.tsmShowEtsesCards_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(291, 6);
            // 
            // msManageTimeToFinish
            // 
            this.msManageTimeToFinish.Image = ((System.Drawing.Image)(resources.GetObject("msManageTimeToFinish.Image")));
            this.msManageTimeToFinish.Name = "msManageTimeToFinish";
            this.msManageTimeToFinish.Size = new System.Drawing.Size(294, 22);
            this.msManageTimeToFinish.Text = "Ажилсан минут загварт оруулах";
            this.msManageTimeToFinish.Click += new System.EventHandler(this.msManageTimeToFinish_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 481);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "PMain";
            this.Text = "Карт дуудах ЖД";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chIsSample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateStr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZahialga.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVarName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUtasNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlaga)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlaga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWhoDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFenlenixMachine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateStart.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEnd.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAjilbarEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSuljmelDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateChanar.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDateChanar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChanarShalgagch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWeight)).EndInit();
            this.gcWeight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCardWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCardWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCalcWeightIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCalcWeightOut)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCardNoMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCardNoIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCardNoYear.Properties)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBarcode.Properties)).EndInit();
            this.panel5.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit tbVarName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit tbUtasNo;
        private DevExpress.XtraEditors.TextEdit tbGage;
        private DevExpress.XtraEditors.LabelControl lbDesc;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbZagvarCode;
        private DevExpress.XtraEditors.TextEdit tbSize;
        private DevExpress.XtraEditors.TextEdit tbQuantity;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraGrid.GridControl gcDamjlaga;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDamjlaga;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tbZahialga;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btCallCard;
        private DevExpress.XtraEditors.GroupControl gcWeight;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem msReload;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.ComboBoxEdit cbCardNoYear;
        private DevExpress.XtraEditors.TextEdit tbCardNoIndex;
        private DevExpress.XtraEditors.SimpleButton btShowZagvarImage;
        private DevExpress.XtraEditors.CheckEdit chIsSample;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit tbDateStr;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repWhoDone;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repFenlenixMachine;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDateStart;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDateChanar;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDateEnd;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repChanarShalgagch;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSuljmelDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.LabelControl lbChangeState;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteDamjlaga;
        private DevExpress.XtraEditors.TextEdit tbCardNoMonth;
        private DevExpress.XtraGrid.GridControl gcCardWeight;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCardWeight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.LabelControl lbBarcode;
        private DevExpress.XtraEditors.TextEdit tbBarcode;
        private System.Windows.Forms.ToolStripMenuItem msManageTimeToFinish;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.SimpleButton btToTsehOrder;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private System.Windows.Forms.ToolStripMenuItem шилжүүлэгToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmShiljuuleh;
        private DevExpress.XtraEditors.SimpleButton btRemoveRow;
        private DevExpress.XtraEditors.SimpleButton btAddRow;
        private System.Windows.Forms.ToolStripMenuItem tsmDisSend;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repAjilbarEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repCalcWeightIn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repCalcWeightOut;
        private System.Windows.Forms.ToolStripMenuItem tsmShowEtsesCards;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraEditors.TextEdit tbDesc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmShinjuulehDirect;
    }
}
