namespace ZagvarColor
{
    partial class FManageZagvarVar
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageZagvarVar));
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.btRemoveColor = new DevExpress.XtraEditors.SimpleButton();
            this.btAddColor = new DevExpress.XtraEditors.SimpleButton();
            this.gcGrid = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.tsmNew = new System.Windows.Forms.ToolStripMenuItem();
            this.gvGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repUtas = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWeight = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.tbVarName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.lueZagvarVarGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lueSize = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.rbWeightToPercent = new System.Windows.Forms.RadioButton();
            this.rbPercentToWeight = new System.Windows.Forms.RadioButton();
            this.lbWarning = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUtas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVarName.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarVarGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSize.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(12, 81);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(70, 13);
            this.labelControl16.TabIndex = 61;
            this.labelControl16.Text = " Өнгө ба жин:";
            // 
            // btRemoveColor
            // 
            this.btRemoveColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRemoveColor.Image = ((System.Drawing.Image)(resources.GetObject("btRemoveColor.Image")));
            this.btRemoveColor.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btRemoveColor.Location = new System.Drawing.Point(51, 292);
            this.btRemoveColor.Name = "btRemoveColor";
            this.btRemoveColor.Size = new System.Drawing.Size(33, 23);
            this.btRemoveColor.TabIndex = 60;
            this.btRemoveColor.Click += new System.EventHandler(this.btRemoveColor_Click);
            // 
            // btAddColor
            // 
            this.btAddColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddColor.Image = ((System.Drawing.Image)(resources.GetObject("btAddColor.Image")));
            this.btAddColor.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btAddColor.Location = new System.Drawing.Point(12, 292);
            this.btAddColor.Name = "btAddColor";
            this.btAddColor.Size = new System.Drawing.Size(33, 23);
            this.btAddColor.TabIndex = 59;
            this.btAddColor.Click += new System.EventHandler(this.btAddColor_Click);
            // 
            // gcGrid
            // 
            this.gcGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.gcGrid.Location = new System.Drawing.Point(11, 100);
            this.gcGrid.MainView = this.gvGrid;
            this.gcGrid.Name = "gcGrid";
            this.gcGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repUtas,
            this.repWeight});
            this.gcGrid.Size = new System.Drawing.Size(516, 186);
            this.gcGrid.TabIndex = 58;
            this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNew});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(214, 26);
            // 
            // tsmNew
            // 
            this.tsmNew.Name = "tsmNew";
            this.tsmNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmNew.Size = new System.Drawing.Size(213, 22);
            this.tsmNew.Text = "Шинэ өнгө нэмэх";
            this.tsmNew.Click += new System.EventHandler(this.tsmNew_Click);
            // 
            // gvGrid
            // 
            this.gvGrid.ColumnPanelRowHeight = 35;
            this.gvGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn2,
            this.gridColumn7,
            this.gridColumn6,
            this.gridColumn1});
            this.gvGrid.GridControl = this.gcGrid;
            this.gvGrid.Name = "gvGrid";
            this.gvGrid.OptionsView.ColumnAutoWidth = false;
            this.gvGrid.OptionsView.ShowFooter = true;
            this.gvGrid.OptionsView.ShowGroupPanel = false;
            this.gvGrid.HiddenEditor += new System.EventHandler(this.gvGrid_HiddenEditor);
            this.gvGrid.ShownEditor += new System.EventHandler(this.gvGrid_ShownEditor);
            this.gvGrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvUtasColor_CellValueChanged);
            this.gvGrid.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvGrid_RowUpdated);
            this.gvGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvUtasColor_KeyDown);
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Утасны код";
            this.gridColumn5.ColumnEdit = this.repUtas;
            this.gridColumn5.FieldName = "UtasColorID";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.OptionsColumn.AllowShowHide = false;
            this.gridColumn5.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn5.OptionsFilter.AllowFilter = false;
            this.gridColumn5.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ColorName", "{0:n0} ш")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 150;
            // 
            // repUtas
            // 
            this.repUtas.AutoHeight = false;
            this.repUtas.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repUtas.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ColorName", 90, "Утасны код"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", 100, "Бүлэг")});
            this.repUtas.DisplayMember = "ColorName";
            this.repUtas.Name = "repUtas";
            this.repUtas.NullText = "";
            this.repUtas.PopupWidth = 200;
            this.repUtas.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repUtas.ValueMember = "UtasColorID";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "Дэс";
            this.gridColumn2.FieldName = "ColorNumber";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowShowHide = false;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 45;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn7.Caption = "Програм хувь %";
            this.gridColumn7.DisplayFormat.FormatString = "n2";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "percent_prog";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowMove = false;
            this.gridColumn7.OptionsColumn.AllowShowHide = false;
            this.gridColumn7.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn7.OptionsFilter.AllowFilter = false;
            this.gridColumn7.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn7.ToolTip = "Загварын програмаас гаргасан хувь. Эндээс \"Эзлэх хувь %\" баганын утгыг тооцож га" +
                "ргана.";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 85;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridColumn6.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn6.Caption = "Эзлэх хувь %";
            this.gridColumn6.DisplayFormat.FormatString = "n2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "percent_done";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowMove = false;
            this.gridColumn6.OptionsColumn.AllowShowHide = false;
            this.gridColumn6.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn6.OptionsFilter.AllowFilter = false;
            this.gridColumn6.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "percent_done", "{0:n2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 85;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Жин (Кг)";
            this.gridColumn1.ColumnEdit = this.repWeight;
            this.gridColumn1.DisplayFormat.FormatString = "n3";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "weight";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowShowHide = false;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "weight", "{0:n3}")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 4;
            this.gridColumn1.Width = 100;
            // 
            // repWeight
            // 
            this.repWeight.AutoHeight = false;
            this.repWeight.DisplayFormat.FormatString = "n3";
            this.repWeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repWeight.EditFormat.FormatString = "n3";
            this.repWeight.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repWeight.Mask.EditMask = "n3";
            this.repWeight.Name = "repWeight";
            this.repWeight.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repWeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repWeight_EditValueChanging);
            // 
            // tbVarName
            // 
            this.tbVarName.Location = new System.Drawing.Point(12, 34);
            this.tbVarName.Name = "tbVarName";
            this.tbVarName.Properties.ReadOnly = true;
            this.tbVarName.Size = new System.Drawing.Size(203, 20);
            this.tbVarName.TabIndex = 62;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(106, 13);
            this.labelControl1.TabIndex = 63;
            this.labelControl1.Text = "Хувилбарын өнгүүд :";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbWarning);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 327);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 36);
            this.panel1.TabIndex = 72;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(460, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(374, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // lueZagvarVarGroup
            // 
            this.lueZagvarVarGroup.Location = new System.Drawing.Point(221, 34);
            this.lueZagvarVarGroup.Name = "lueZagvarVarGroup";
            this.lueZagvarVarGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueZagvarVarGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Бүлэг", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Descending)});
            this.lueZagvarVarGroup.Properties.DisplayMember = "name";
            this.lueZagvarVarGroup.Properties.NullText = "";
            this.lueZagvarVarGroup.Properties.ValueMember = "id";
            this.lueZagvarVarGroup.Size = new System.Drawing.Size(133, 20);
            this.lueZagvarVarGroup.TabIndex = 74;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(221, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(107, 13);
            this.labelControl2.TabIndex = 75;
            this.labelControl2.Text = "* Өнгөний хэв шинж:";
            // 
            // lueSize
            // 
            this.lueSize.Location = new System.Drawing.Point(360, 34);
            this.lueSize.Name = "lueSize";
            this.lueSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSize.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size", "Размер")});
            this.lueSize.Properties.DisplayMember = "Size";
            this.lueSize.Properties.NullText = "";
            this.lueSize.Properties.ValueMember = "ClothesSizeID";
            this.lueSize.Size = new System.Drawing.Size(133, 20);
            this.lueSize.TabIndex = 76;
            this.lueSize.EditValueChanged += new System.EventHandler(this.lueSize_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(360, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(96, 13);
            this.labelControl3.TabIndex = 77;
            this.labelControl3.Text = "* Жингийн размер:";
            // 
            // rbWeightToPercent
            // 
            this.rbWeightToPercent.AutoSize = true;
            this.rbWeightToPercent.Location = new System.Drawing.Point(88, 79);
            this.rbWeightToPercent.Name = "rbWeightToPercent";
            this.rbWeightToPercent.Size = new System.Drawing.Size(133, 17);
            this.rbWeightToPercent.TabIndex = 78;
            this.rbWeightToPercent.TabStop = true;
            this.rbWeightToPercent.Text = "Жингээс хувь тооцно";
            this.rbWeightToPercent.UseVisualStyleBackColor = true;
            this.rbWeightToPercent.CheckedChanged += new System.EventHandler(this.rbWeightToPercent_CheckedChanged);
            // 
            // rbPercentToWeight
            // 
            this.rbPercentToWeight.AutoSize = true;
            this.rbPercentToWeight.Location = new System.Drawing.Point(227, 79);
            this.rbPercentToWeight.Name = "rbPercentToWeight";
            this.rbPercentToWeight.Size = new System.Drawing.Size(122, 17);
            this.rbPercentToWeight.TabIndex = 79;
            this.rbPercentToWeight.TabStop = true;
            this.rbPercentToWeight.Text = "Хувиас жин тооцно";
            this.rbPercentToWeight.UseVisualStyleBackColor = true;
            // 
            // lbWarning
            // 
            this.lbWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lbWarning.Location = new System.Drawing.Point(11, 11);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(357, 13);
            this.lbWarning.TabIndex = 64;
            this.lbWarning.Text = "[ warning ]";
            this.lbWarning.Visible = false;
            // 
            // FManageZagvarVar
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(541, 363);
            this.Controls.Add(this.rbPercentToWeight);
            this.Controls.Add(this.rbWeightToPercent);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.lueSize);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lueZagvarVarGroup);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbVarName);
            this.Controls.Add(this.btRemoveColor);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.btAddColor);
            this.Controls.Add(this.gcGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FManageZagvarVar";
            this.ShowIcon = false;
            this.Text = " Загварын өнгөтэй ажиллах";
            this.Load += new System.EventHandler(this.FManageZagvarVar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUtas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVarName.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarVarGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSize.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton btRemoveColor;
        private DevExpress.XtraEditors.SimpleButton btAddColor;
        private DevExpress.XtraGrid.GridControl gcGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGrid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.TextEdit tbVarName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.LookUpEdit lueZagvarVarGroup;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repUtas;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmNew;
        private DevExpress.XtraEditors.LookUpEdit lueSize;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repWeight;
        private System.Windows.Forms.RadioButton rbWeightToPercent;
        private System.Windows.Forms.RadioButton rbPercentToWeight;
        private DevExpress.XtraEditors.LabelControl lbWarning;
    }
}
