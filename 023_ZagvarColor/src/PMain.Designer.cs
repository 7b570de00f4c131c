using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZagvarColor
{
    partial class PMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Designer ашиглаж байгаа шаардлагатай арга - энд байгаа заавраар солихгүй, 
        /// эх сурвалж кодоор энэ аргыг өөрчлөхгүйгээр хувиргаж болно.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.btAddVar = new DevExpress.XtraEditors.SimpleButton();
            this.btEditVar = new DevExpress.XtraEditors.SimpleButton();
            this.gcVariant = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmShow_Log_ZagvarVar = new System.Windows.Forms.ToolStripMenuItem();
            this.gvVariant = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repSize = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.btDeleteVar = new DevExpress.XtraEditors.SimpleButton();
            this.gcUtasColor = new DevExpress.XtraGrid.GridControl();
            this.gvUtasColor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btChoose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tbZagvarCode = new DevExpress.XtraEditors.TextEdit();
            this.tbZagvarName = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btUpdateAllColorPercents = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcVariant)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUtasColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUtasColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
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
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(5, 45);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(77, 13);
            this.labelControl15.TabIndex = 74;
            this.labelControl15.Text = " Хувилбарууд :";
            // 
            // btAddVar
            // 
            this.btAddVar.Image = ((System.Drawing.Image)(resources.GetObject("btAddVar.Image")));
            this.btAddVar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btAddVar.Location = new System.Drawing.Point(12, 5);
            this.btAddVar.Name = "btAddVar";
            this.btAddVar.Size = new System.Drawing.Size(33, 23);
            this.btAddVar.TabIndex = 73;
            this.btAddVar.Click += new System.EventHandler(this.btAddVar_Click);
            // 
            // btEditVar
            // 
            this.btEditVar.Image = ((System.Drawing.Image)(resources.GetObject("btEditVar.Image")));
            this.btEditVar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btEditVar.Location = new System.Drawing.Point(51, 5);
            this.btEditVar.Name = "btEditVar";
            this.btEditVar.Size = new System.Drawing.Size(33, 23);
            this.btEditVar.TabIndex = 72;
            this.btEditVar.Click += new System.EventHandler(this.btEditVar_Click);
            // 
            // gcVariant
            // 
            this.gcVariant.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVariant.ContextMenuStrip = this.contextMenuStrip1;
            this.gcVariant.Location = new System.Drawing.Point(5, 64);
            this.gcVariant.MainView = this.gvVariant;
            this.gcVariant.Name = "gcVariant";
            this.gcVariant.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repSize});
            this.gcVariant.Size = new System.Drawing.Size(503, 233);
            this.gcVariant.TabIndex = 71;
            this.gcVariant.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVariant});
            this.gcVariant.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gcVariant_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmShow_Log_ZagvarVar});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(269, 26);
            // 
            // tsmShow_Log_ZagvarVar
            // 
            this.tsmShow_Log_ZagvarVar.Image = ((System.Drawing.Image)(resources.GetObject("tsmShow_Log_ZagvarVar.Image")));
            this.tsmShow_Log_ZagvarVar.Name = "tsmShow_Log_ZagvarVar";
            this.tsmShow_Log_ZagvarVar.Size = new System.Drawing.Size(268, 22);
            this.tsmShow_Log_ZagvarVar.Text = "Хувилбарын өнгөний өөрчлөлтүүд";
            this.tsmShow_Log_ZagvarVar.Click += new System.EventHandler(this.tsmShow_Log_ZagvarVar_Click);
            // 
            // gvVariant
            // 
            this.gvVariant.ColumnPanelRowHeight = 35;
            this.gvVariant.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn3});
            this.gvVariant.GridControl = this.gcVariant;
            this.gvVariant.Name = "gvVariant";
            this.gvVariant.OptionsView.ColumnAutoWidth = false;
            this.gvVariant.OptionsView.ShowFooter = true;
            this.gvVariant.OptionsView.ShowGroupPanel = false;
            this.gvVariant.HiddenEditor += new System.EventHandler(this.gvVariant_HiddenEditor);
            this.gvVariant.ShownEditor += new System.EventHandler(this.gvVariant_ShownEditor);
            this.gvVariant.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvVariant_FocusedRowChanged);
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn9.Caption = "Хувилбар";
            this.gridColumn9.FieldName = "VarName";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "VarName", "{0:n0} ш")});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 210;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn6.Caption = "Хэв шинж";
            this.gridColumn6.FieldName = "groupname";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 60;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn7.Caption = "Хувь оруулсан эсэх";
            this.gridColumn7.FieldName = "has_percent_str";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn3.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Размер";
            this.gridColumn3.ColumnEdit = this.repSize;
            this.gridColumn3.FieldName = "ClothesSizeID";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 100;
            // 
            // repSize
            // 
            this.repSize.AutoHeight = false;
            this.repSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repSize.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size", "Размер")});
            this.repSize.DisplayMember = "Size";
            this.repSize.Name = "repSize";
            this.repSize.NullText = "";
            this.repSize.ValueMember = "ClothesSizeID";
            this.repSize.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repSize_EditValueChanging);
            // 
            // labelControl16
            // 
            this.labelControl16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl16.Location = new System.Drawing.Point(514, 45);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(109, 13);
            this.labelControl16.TabIndex = 70;
            this.labelControl16.Text = " Хувилбарын өнгүүд :";
            // 
            // btDeleteVar
            // 
            this.btDeleteVar.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteVar.Image")));
            this.btDeleteVar.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btDeleteVar.Location = new System.Drawing.Point(90, 5);
            this.btDeleteVar.Name = "btDeleteVar";
            this.btDeleteVar.Size = new System.Drawing.Size(33, 23);
            this.btDeleteVar.TabIndex = 69;
            this.btDeleteVar.Click += new System.EventHandler(this.btDeleteVar_Click);
            // 
            // gcUtasColor
            // 
            this.gcUtasColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcUtasColor.Location = new System.Drawing.Point(514, 64);
            this.gcUtasColor.MainView = this.gvUtasColor;
            this.gcUtasColor.Name = "gcUtasColor";
            this.gcUtasColor.Size = new System.Drawing.Size(360, 233);
            this.gcUtasColor.TabIndex = 64;
            this.gcUtasColor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUtasColor});
            // 
            // gvUtasColor
            // 
            this.gvUtasColor.ColumnPanelRowHeight = 35;
            this.gvUtasColor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn4});
            this.gvUtasColor.GridControl = this.gcUtasColor;
            this.gvUtasColor.Name = "gvUtasColor";
            this.gvUtasColor.OptionsBehavior.Editable = false;
            this.gvUtasColor.OptionsView.ColumnAutoWidth = false;
            this.gvUtasColor.OptionsView.ShowFooter = true;
            this.gvUtasColor.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Өнгө";
            this.gridColumn5.FieldName = "ColorName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ColorName", "{0:n0} ш")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Дэс";
            this.gridColumn2.FieldName = "ColorNumber";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 45;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Эзлэх хувь %";
            this.gridColumn1.DisplayFormat.FormatString = "n2";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "percent_done";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "percent_done", "{0:n2}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 85;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Жин (кг)";
            this.gridColumn4.DisplayFormat.FormatString = "n3";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "weight";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "weight", "{0:n3}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 100;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(799, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 76;
            this.btCancel.Text = "Буцах";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btUpdateAllColorPercents);
            this.panelControl1.Controls.Add(this.btChoose);
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Controls.Add(this.btAddVar);
            this.panelControl1.Controls.Add(this.btDeleteVar);
            this.panelControl1.Controls.Add(this.btEditVar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 303);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(879, 33);
            this.panelControl1.TabIndex = 77;
            // 
            // btChoose
            // 
            this.btChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btChoose.Image = ((System.Drawing.Image)(resources.GetObject("btChoose.Image")));
            this.btChoose.Location = new System.Drawing.Point(675, 5);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(118, 23);
            this.btChoose.TabIndex = 78;
            this.btChoose.Text = "Хувилбар сонгох";
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(78, 13);
            this.labelControl1.TabIndex = 78;
            this.labelControl1.Text = "Загварын код :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(246, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(76, 13);
            this.labelControl2.TabIndex = 79;
            this.labelControl2.Text = "Загварын нэр :";
            // 
            // tbZagvarCode
            // 
            this.tbZagvarCode.Location = new System.Drawing.Point(95, 9);
            this.tbZagvarCode.Name = "tbZagvarCode";
            this.tbZagvarCode.Properties.ReadOnly = true;
            this.tbZagvarCode.Size = new System.Drawing.Size(124, 20);
            this.tbZagvarCode.TabIndex = 80;
            // 
            // tbZagvarName
            // 
            this.tbZagvarName.Location = new System.Drawing.Point(328, 9);
            this.tbZagvarName.Name = "tbZagvarName";
            this.tbZagvarName.Properties.ReadOnly = true;
            this.tbZagvarName.Size = new System.Drawing.Size(124, 20);
            this.tbZagvarName.TabIndex = 81;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.tbZagvarName);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.tbZagvarCode);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(879, 39);
            this.panelControl2.TabIndex = 82;
            // 
            // btUpdateAllColorPercents
            // 
            this.btUpdateAllColorPercents.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateAllColorPercents.Image")));
            this.btUpdateAllColorPercents.Location = new System.Drawing.Point(129, 5);
            this.btUpdateAllColorPercents.Name = "btUpdateAllColorPercents";
            this.btUpdateAllColorPercents.Size = new System.Drawing.Size(209, 23);
            this.btUpdateAllColorPercents.TabIndex = 79;
            this.btUpdateAllColorPercents.Text = "Хувиудыг нөхөж оруулах";
            this.btUpdateAllColorPercents.ToolTip = "Хувиудыг нөхөж оруулахдаа, хувьтай хувилбараас хувьгүй руу хуулна. Хуулахдаа өнгөний тоо" +
    " нь таарч байгаагаар нь хуулна.";
            this.btUpdateAllColorPercents.Click += new System.EventHandler(this.btUpdateAllColorPercents_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(879, 336);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.gcVariant);
            this.Controls.Add(this.gcUtasColor);
            this.Controls.Add(this.labelControl16);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Загварын өнгө ба жин";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVariant)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUtasColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUtasColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SimpleButton btAddVar;
        private DevExpress.XtraEditors.SimpleButton btEditVar;
        private DevExpress.XtraGrid.GridControl gcVariant;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVariant;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton btDeleteVar;
        private DevExpress.XtraGrid.GridControl gcUtasColor;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUtasColor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btChoose;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit tbZagvarCode;
        private DevExpress.XtraEditors.TextEdit tbZagvarName;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmShow_Log_ZagvarVar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repSize;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.SimpleButton btUpdateAllColorPercents;
    }
}
