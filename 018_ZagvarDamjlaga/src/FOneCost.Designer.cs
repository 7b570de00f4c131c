namespace ZagvarDamjlaga
{
    partial class FOneCost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOneCost));
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbForbidden = new DevExpress.XtraEditors.LabelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.gcGrid = new DevExpress.XtraGrid.GridControl();
            this.gvGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rbIsOne = new System.Windows.Forms.RadioButton();
            this.rbIsDiffer = new System.Windows.Forms.RadioButton();
            this.tbCost = new DevExpress.XtraEditors.CalcEdit();
            this.lueClothesSize = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tbMinute = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbTimeParam = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.tbMinuteOther = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.tbMinuteBody = new DevExpress.XtraEditors.CalcEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tbMinuteTotal = new DevExpress.XtraEditors.CalcEdit();
            this.btSetMinuteByPercent = new DevExpress.XtraEditors.SimpleButton();
            this.tbConvertPercent = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClothesSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeParam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinuteOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinuteBody.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinuteTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConvertPercent.Properties)).BeginInit();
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
            this.panel1.Controls.Add(this.lbForbidden);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 489);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(405, 38);
            this.panel1.TabIndex = 5;
            // 
            // lbForbidden
            // 
            this.lbForbidden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbForbidden.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbForbidden.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbForbidden.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbForbidden.Location = new System.Drawing.Point(117, 2);
            this.lbForbidden.Name = "lbForbidden";
            this.lbForbidden.Size = new System.Drawing.Size(201, 29);
            this.lbForbidden.TabIndex = 78;
            this.lbForbidden.Text = "Энэ бүртгэлийг засварлах боломжгүй!";
            this.lbForbidden.Visible = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(324, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(237, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // gcGrid
            // 
            this.gcGrid.Location = new System.Drawing.Point(29, 282);
            this.gcGrid.MainView = this.gvGrid;
            this.gcGrid.Name = "gcGrid";
            this.gcGrid.Size = new System.Drawing.Size(347, 151);
            this.gcGrid.TabIndex = 4;
            this.gcGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGrid});
            // 
            // gvGrid
            // 
            this.gvGrid.ColumnPanelRowHeight = 35;
            this.gvGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvGrid.GridControl = this.gcGrid;
            this.gvGrid.Name = "gvGrid";
            this.gvGrid.OptionsView.ColumnAutoWidth = false;
            this.gvGrid.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn1.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Өнгөний хэв шинж";
            this.gridColumn1.FieldName = "groupname";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn2.Caption = "Өртөг";
            this.gridColumn2.FieldName = "cost";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridColumn3.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn3.Caption = "Минут";
            this.gridColumn3.DisplayFormat.FormatString = "n3";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "work_minute";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // rbIsOne
            // 
            this.rbIsOne.AutoSize = true;
            this.rbIsOne.Checked = true;
            this.rbIsOne.Location = new System.Drawing.Point(29, 38);
            this.rbIsOne.Name = "rbIsOne";
            this.rbIsOne.Size = new System.Drawing.Size(193, 17);
            this.rbIsOne.TabIndex = 1;
            this.rbIsOne.TabStop = true;
            this.rbIsOne.Text = "Өнгө хамаарахгүй, нэг өртөгтэй:";
            this.rbIsOne.UseVisualStyleBackColor = true;
            this.rbIsOne.CheckedChanged += new System.EventHandler(this.rbIsOne_CheckedChanged);
            // 
            // rbIsDiffer
            // 
            this.rbIsDiffer.AutoSize = true;
            this.rbIsDiffer.Location = new System.Drawing.Point(29, 259);
            this.rbIsDiffer.Name = "rbIsDiffer";
            this.rbIsDiffer.Size = new System.Drawing.Size(244, 17);
            this.rbIsDiffer.TabIndex = 3;
            this.rbIsDiffer.Text = "Өртөг нь өнгөнөөс хамаарч өөр өөр байна:";
            this.rbIsDiffer.UseVisualStyleBackColor = true;
            this.rbIsDiffer.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tbCost
            // 
            this.tbCost.Location = new System.Drawing.Point(176, 61);
            this.tbCost.Name = "tbCost";
            this.tbCost.Properties.DisplayFormat.FormatString = "n2";
            this.tbCost.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbCost.Properties.EditFormat.FormatString = "n2";
            this.tbCost.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbCost.Properties.Mask.EditMask = "n2";
            this.tbCost.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbCost.Size = new System.Drawing.Size(97, 20);
            this.tbCost.TabIndex = 2;
            this.tbCost.EditValueChanged += new System.EventHandler(this.tbCost_EditValueChanged);
            // 
            // lueClothesSize
            // 
            this.lueClothesSize.Location = new System.Drawing.Point(176, 12);
            this.lueClothesSize.Name = "lueClothesSize";
            this.lueClothesSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueClothesSize.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size", "Размер", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Descending)});
            this.lueClothesSize.Properties.DisplayMember = "Size";
            this.lueClothesSize.Properties.NullText = "";
            this.lueClothesSize.Properties.ValueMember = "ClothesSizeID";
            this.lueClothesSize.Size = new System.Drawing.Size(97, 20);
            this.lueClothesSize.TabIndex = 0;
            this.lueClothesSize.EditValueChanged += new System.EventHandler(this.lueClothesSize_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(122, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "* Размер:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(29, 457);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(347, 26);
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "Энд өртгөөс минут бодох бол: [Таны оруулсан өртөг] / [Сүлжихийн Тохиргоо модуль д" +
    "ээрхи Цалингийн үнэлгээ] * 60.0";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(132, 64);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(38, 13);
            this.labelControl3.TabIndex = 26;
            this.labelControl3.Text = " Өртөг:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(131, 108);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 13);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = " Минут:";
            // 
            // tbMinute
            // 
            this.tbMinute.Location = new System.Drawing.Point(176, 105);
            this.tbMinute.Name = "tbMinute";
            this.tbMinute.Properties.DisplayFormat.FormatString = "n2";
            this.tbMinute.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinute.Properties.EditFormat.FormatString = "n2";
            this.tbMinute.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinute.Properties.Mask.EditMask = "n2";
            this.tbMinute.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbMinute.Size = new System.Drawing.Size(97, 20);
            this.tbMinute.TabIndex = 27;
            this.tbMinute.EditValueChanged += new System.EventHandler(this.tbMinute_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(86, 86);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(84, 13);
            this.labelControl5.TabIndex = 30;
            this.labelControl5.Text = " Цагийн үнэлгээ:";
            // 
            // tbTimeParam
            // 
            this.tbTimeParam.Location = new System.Drawing.Point(176, 83);
            this.tbTimeParam.Name = "tbTimeParam";
            this.tbTimeParam.Properties.DisplayFormat.FormatString = "n2";
            this.tbTimeParam.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbTimeParam.Properties.EditFormat.FormatString = "n2";
            this.tbTimeParam.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbTimeParam.Properties.Mask.EditMask = "n2";
            this.tbTimeParam.Properties.ReadOnly = true;
            this.tbTimeParam.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbTimeParam.Size = new System.Drawing.Size(97, 20);
            this.tbTimeParam.TabIndex = 29;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(25, 45);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(84, 13);
            this.labelControl19.TabIndex = 104;
            this.labelControl19.Text = " Бусад (Зах г.м):";
            // 
            // tbMinuteOther
            // 
            this.tbMinuteOther.Location = new System.Drawing.Point(115, 42);
            this.tbMinuteOther.Name = "tbMinuteOther";
            this.tbMinuteOther.Properties.DisplayFormat.FormatString = "n2";
            this.tbMinuteOther.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinuteOther.Properties.EditFormat.FormatString = "n2";
            this.tbMinuteOther.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinuteOther.Properties.Mask.EditMask = "n2";
            this.tbMinuteOther.Properties.ReadOnly = true;
            this.tbMinuteOther.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbMinuteOther.Size = new System.Drawing.Size(97, 20);
            this.tbMinuteOther.TabIndex = 102;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(68, 23);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(41, 13);
            this.labelControl16.TabIndex = 103;
            this.labelControl16.Text = " Их бие:";
            // 
            // tbMinuteBody
            // 
            this.tbMinuteBody.Location = new System.Drawing.Point(115, 20);
            this.tbMinuteBody.Name = "tbMinuteBody";
            this.tbMinuteBody.Properties.DisplayFormat.FormatString = "n2";
            this.tbMinuteBody.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinuteBody.Properties.EditFormat.FormatString = "n2";
            this.tbMinuteBody.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinuteBody.Properties.Mask.EditMask = "n2";
            this.tbMinuteBody.Properties.ReadOnly = true;
            this.tbMinuteBody.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbMinuteBody.Size = new System.Drawing.Size(97, 20);
            this.tbMinuteBody.TabIndex = 101;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl6);
            this.groupBox1.Controls.Add(this.tbMinuteTotal);
            this.groupBox1.Controls.Add(this.labelControl16);
            this.groupBox1.Controls.Add(this.labelControl19);
            this.groupBox1.Controls.Add(this.tbMinuteBody);
            this.groupBox1.Controls.Add(this.tbMinuteOther);
            this.groupBox1.Location = new System.Drawing.Point(61, 145);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(266, 96);
            this.groupBox1.TabIndex = 105;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Загвар дээрхи Программын минут";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(75, 67);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(34, 13);
            this.labelControl6.TabIndex = 106;
            this.labelControl6.Text = " НИЙТ:";
            // 
            // tbMinuteTotal
            // 
            this.tbMinuteTotal.Location = new System.Drawing.Point(115, 64);
            this.tbMinuteTotal.Name = "tbMinuteTotal";
            this.tbMinuteTotal.Properties.DisplayFormat.FormatString = "n2";
            this.tbMinuteTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinuteTotal.Properties.EditFormat.FormatString = "n2";
            this.tbMinuteTotal.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMinuteTotal.Properties.Mask.EditMask = "n2";
            this.tbMinuteTotal.Properties.ReadOnly = true;
            this.tbMinuteTotal.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbMinuteTotal.Size = new System.Drawing.Size(97, 20);
            this.tbMinuteTotal.TabIndex = 105;
            // 
            // btSetMinuteByPercent
            // 
            this.btSetMinuteByPercent.Location = new System.Drawing.Point(279, 103);
            this.btSetMinuteByPercent.Name = "btSetMinuteByPercent";
            this.btSetMinuteByPercent.Size = new System.Drawing.Size(25, 23);
            this.btSetMinuteByPercent.TabIndex = 106;
            this.btSetMinuteByPercent.Text = "...";
            this.btSetMinuteByPercent.ToolTip = "Програмын минут хувиргах хувийн дагуу масс хийх минут бодож оруулах";
            this.btSetMinuteByPercent.Click += new System.EventHandler(this.btSetMinuteByPercent_Click);
            // 
            // tbConvertPercent
            // 
            this.tbConvertPercent.Location = new System.Drawing.Point(310, 105);
            this.tbConvertPercent.Name = "tbConvertPercent";
            this.tbConvertPercent.Properties.DisplayFormat.FormatString = "n2";
            this.tbConvertPercent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbConvertPercent.Properties.EditFormat.FormatString = "n2";
            this.tbConvertPercent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbConvertPercent.Properties.Mask.EditMask = "n2";
            this.tbConvertPercent.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.tbConvertPercent.Size = new System.Drawing.Size(37, 20);
            this.tbConvertPercent.TabIndex = 107;
            this.tbConvertPercent.ToolTip = "Програмын минут хувиргах хувь";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(353, 108);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(11, 13);
            this.labelControl7.TabIndex = 108;
            this.labelControl7.Text = "%";
            // 
            // FOneCost
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(405, 527);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.tbConvertPercent);
            this.Controls.Add(this.btSetMinuteByPercent);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.tbTimeParam);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.tbMinute);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lueClothesSize);
            this.Controls.Add(this.tbCost);
            this.Controls.Add(this.rbIsDiffer);
            this.Controls.Add(this.rbIsOne);
            this.Controls.Add(this.gcGrid);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FOneCost";
            this.ShowIcon = false;
            this.Text = "Дамжлагын шууд үнэлгээ";
            this.Load += new System.EventHandler(this.FNewWeight_Load);
            this.Shown += new System.EventHandler(this.FOneCost_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClothesSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeParam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinuteOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinuteBody.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinuteTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbConvertPercent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
