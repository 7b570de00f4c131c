using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZagvarDamjlaga
{
    partial class FManageRow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageRow));
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbForbidden = new DevExpress.XtraEditors.LabelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.btChooseDamjlaga = new DevExpress.XtraEditors.SimpleButton();
            this.chbIsFirst = new DevExpress.XtraEditors.CheckEdit();
            this.memoDesc = new DevExpress.XtraEditors.MemoEdit();
            this.lueDamjlagaBefore = new DevExpress.XtraEditors.LookUpEdit();
            this.tbZagvarCode = new DevExpress.XtraEditors.TextEdit();
            this.lueDamjlaga = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.gcZDCF = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmEditRow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.gvZDCF = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btAddCF = new DevExpress.XtraEditors.SimpleButton();
            this.btEditCF = new DevExpress.XtraEditors.SimpleButton();
            this.btRemoveCF = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lueTseh = new DevExpress.XtraEditors.LookUpEdit();
            this.lueZagvarVarGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.lueClothesSize = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsFirst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDamjlagaBefore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDamjlaga.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcZDCF)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvZDCF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTseh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarVarGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClothesSize.Properties)).BeginInit();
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
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbForbidden);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Location = new System.Drawing.Point(5, 376);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(785, 37);
            this.panel1.TabIndex = 6;
            // 
            // lbForbidden
            // 
            this.lbForbidden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbForbidden.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lbForbidden.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbForbidden.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbForbidden.Location = new System.Drawing.Point(307, 3);
            this.lbForbidden.Name = "lbForbidden";
            this.lbForbidden.Size = new System.Drawing.Size(391, 29);
            this.lbForbidden.TabIndex = 77;
            this.lbForbidden.Text = "Энэ бүртгэлийг засварлах боломжгүй!";
            this.lbForbidden.Visible = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(704, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(617, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // btChooseDamjlaga
            // 
            this.btChooseDamjlaga.Location = new System.Drawing.Point(277, 42);
            this.btChooseDamjlaga.Name = "btChooseDamjlaga";
            this.btChooseDamjlaga.Size = new System.Drawing.Size(36, 22);
            this.btChooseDamjlaga.TabIndex = 8;
            this.btChooseDamjlaga.Text = "...";
            this.btChooseDamjlaga.Click += new System.EventHandler(this.btChooseDamjlaga_Click);
            // 
            // chbIsFirst
            // 
            this.chbIsFirst.Location = new System.Drawing.Point(319, 76);
            this.chbIsFirst.Name = "chbIsFirst";
            this.chbIsFirst.Properties.Caption = "Эхнийх";
            this.chbIsFirst.Size = new System.Drawing.Size(104, 19);
            this.chbIsFirst.TabIndex = 3;
            this.chbIsFirst.CheckedChanged += new System.EventHandler(this.chbIsFirst_CheckedChanged);
            // 
            // memoDesc
            // 
            this.memoDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.memoDesc.Location = new System.Drawing.Point(123, 322);
            this.memoDesc.Name = "memoDesc";
            this.memoDesc.Size = new System.Drawing.Size(261, 45);
            this.memoDesc.TabIndex = 5;
            // 
            // lueDamjlagaBefore
            // 
            this.lueDamjlagaBefore.Location = new System.Drawing.Point(123, 76);
            this.lueDamjlagaBefore.Name = "lueDamjlagaBefore";
            this.lueDamjlagaBefore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDamjlagaBefore.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DamjlagaName", 100, "Нэр"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("tseh", 100, "Цех")});
            this.lueDamjlagaBefore.Properties.DisplayMember = "DamjlagaName";
            this.lueDamjlagaBefore.Properties.NullText = "";
            this.lueDamjlagaBefore.Properties.PopupWidth = 200;
            this.lueDamjlagaBefore.Properties.ValueMember = "DamjlagaInfoID";
            this.lueDamjlagaBefore.Size = new System.Drawing.Size(190, 20);
            this.lueDamjlagaBefore.TabIndex = 3;
            // 
            // tbZagvarCode
            // 
            this.tbZagvarCode.Location = new System.Drawing.Point(123, 12);
            this.tbZagvarCode.Name = "tbZagvarCode";
            this.tbZagvarCode.Properties.ReadOnly = true;
            this.tbZagvarCode.Size = new System.Drawing.Size(190, 20);
            this.tbZagvarCode.TabIndex = 0;
            // 
            // lueDamjlaga
            // 
            this.lueDamjlaga.Location = new System.Drawing.Point(123, 43);
            this.lueDamjlaga.Name = "lueDamjlaga";
            this.lueDamjlaga.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lueDamjlaga.Properties.Appearance.Options.UseFont = true;
            this.lueDamjlaga.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDamjlaga.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DamjlagaName", 100, "Нэр"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("tseh", 100, "Цех")});
            this.lueDamjlaga.Properties.DisplayMember = "DamjlagaName";
            this.lueDamjlaga.Properties.NullText = "";
            this.lueDamjlaga.Properties.PopupWidth = 200;
            this.lueDamjlaga.Properties.ValueMember = "DamjlagaInfoID";
            this.lueDamjlaga.Size = new System.Drawing.Size(148, 20);
            this.lueDamjlaga.TabIndex = 1;
            this.lueDamjlaga.EditValueChanged += new System.EventHandler(this.lueDamjlaga_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Location = new System.Drawing.Point(38, 46);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(79, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "* Дамжлага :";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(39, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(78, 13);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Загварын код :";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(17, 79);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(101, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "* Өмнөх дамжлага :";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl5.Location = new System.Drawing.Point(68, 325);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(49, 13);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Тайлбар :";
            // 
            // gcZDCF
            // 
            this.gcZDCF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcZDCF.ContextMenuStrip = this.contextMenuStrip1;
            this.gcZDCF.Location = new System.Drawing.Point(5, 102);
            this.gcZDCF.MainView = this.gvZDCF;
            this.gcZDCF.Name = "gcZDCF";
            this.gcZDCF.Size = new System.Drawing.Size(785, 182);
            this.gcZDCF.TabIndex = 4;
            this.gcZDCF.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvZDCF});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEditRow,
            this.tsmDeleteRow});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(109, 48);
            // 
            // tsmEditRow
            // 
            this.tsmEditRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmEditRow.Image")));
            this.tsmEditRow.Name = "tsmEditRow";
            this.tsmEditRow.Size = new System.Drawing.Size(108, 22);
            this.tsmEditRow.Text = "Засах";
            this.tsmEditRow.Click += new System.EventHandler(this.tsmEditRow_Click);
            // 
            // tsmDeleteRow
            // 
            this.tsmDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("tsmDeleteRow.Image")));
            this.tsmDeleteRow.Name = "tsmDeleteRow";
            this.tsmDeleteRow.Size = new System.Drawing.Size(108, 22);
            this.tsmDeleteRow.Text = "Устгах";
            this.tsmDeleteRow.Click += new System.EventHandler(this.tsmDeleteRow_Click);
            // 
            // gvZDCF
            // 
            this.gvZDCF.ColumnPanelRowHeight = 35;
            this.gvZDCF.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6});
            this.gvZDCF.GridControl = this.gcZDCF;
            this.gvZDCF.Name = "gvZDCF";
            this.gvZDCF.OptionsBehavior.Editable = false;
            this.gvZDCF.OptionsView.ColumnAutoWidth = false;
            this.gvZDCF.OptionsView.RowAutoHeight = true;
            this.gvZDCF.OptionsView.ShowFooter = true;
            this.gvZDCF.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn7.Caption = "Дугаар";
            this.gridColumn7.FieldName = "code";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 50;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Өртгийн хүчин зүйл";
            this.gridColumn1.FieldName = "FactorDesc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 300;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn4.Caption = "Тоо хэмжээ";
            this.gridColumn4.FieldName = "ZDCostFactorCount";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Нэгж";
            this.gridColumn2.FieldName = "UnitName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 55;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Өртөг";
            this.gridColumn3.FieldName = "Cost";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Cost", "{0:n2}")});
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn5.Caption = "Өнгөний хэв шинж";
            this.gridColumn5.FieldName = "color_group";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn6.Caption = "Размер";
            this.gridColumn6.FieldName = "size";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            // 
            // btAddCF
            // 
            this.btAddCF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddCF.Image = ((System.Drawing.Image)(resources.GetObject("btAddCF.Image")));
            this.btAddCF.Location = new System.Drawing.Point(661, 290);
            this.btAddCF.Name = "btAddCF";
            this.btAddCF.Size = new System.Drawing.Size(39, 23);
            this.btAddCF.TabIndex = 13;
            this.btAddCF.Click += new System.EventHandler(this.btAddCF_Click);
            // 
            // btEditCF
            // 
            this.btEditCF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditCF.Image = ((System.Drawing.Image)(resources.GetObject("btEditCF.Image")));
            this.btEditCF.Location = new System.Drawing.Point(706, 290);
            this.btEditCF.Name = "btEditCF";
            this.btEditCF.Size = new System.Drawing.Size(39, 23);
            this.btEditCF.TabIndex = 14;
            this.btEditCF.Click += new System.EventHandler(this.btEditCF_Click);
            // 
            // btRemoveCF
            // 
            this.btRemoveCF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRemoveCF.Image = ((System.Drawing.Image)(resources.GetObject("btRemoveCF.Image")));
            this.btRemoveCF.Location = new System.Drawing.Point(751, 290);
            this.btRemoveCF.Name = "btRemoveCF";
            this.btRemoveCF.Size = new System.Drawing.Size(39, 23);
            this.btRemoveCF.TabIndex = 15;
            this.btRemoveCF.Click += new System.EventHandler(this.btRemoveCF_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(338, 46);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 13);
            this.labelControl7.TabIndex = 19;
            this.labelControl7.Text = "Цех:";
            // 
            // lueTseh
            // 
            this.lueTseh.Location = new System.Drawing.Point(368, 43);
            this.lueTseh.Name = "lueTseh";
            this.lueTseh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTseh.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TsehName", 100, "Цех")});
            this.lueTseh.Properties.DisplayMember = "TsehName";
            this.lueTseh.Properties.NullText = "";
            this.lueTseh.Properties.ValueMember = "TsehID";
            this.lueTseh.Size = new System.Drawing.Size(160, 20);
            this.lueTseh.TabIndex = 2;
            // 
            // lueZagvarVarGroup
            // 
            this.lueZagvarVarGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lueZagvarVarGroup.Location = new System.Drawing.Point(123, 290);
            this.lueZagvarVarGroup.Name = "lueZagvarVarGroup";
            this.lueZagvarVarGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueZagvarVarGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Бүлэг", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Descending)});
            this.lueZagvarVarGroup.Properties.DisplayMember = "name";
            this.lueZagvarVarGroup.Properties.NullText = "";
            this.lueZagvarVarGroup.Properties.ValueMember = "id";
            this.lueZagvarVarGroup.Size = new System.Drawing.Size(88, 20);
            this.lueZagvarVarGroup.TabIndex = 23;
            this.lueZagvarVarGroup.EditValueChanged += new System.EventHandler(this.lueZagvarVarGroup_EditValueChanged);
            // 
            // lueClothesSize
            // 
            this.lueClothesSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lueClothesSize.Location = new System.Drawing.Point(29, 290);
            this.lueClothesSize.Name = "lueClothesSize";
            this.lueClothesSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueClothesSize.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Size", "Размер", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Descending)});
            this.lueClothesSize.Properties.DisplayMember = "Size";
            this.lueClothesSize.Properties.NullText = "";
            this.lueClothesSize.Properties.ValueMember = "ClothesSizeID";
            this.lueClothesSize.Size = new System.Drawing.Size(88, 20);
            this.lueClothesSize.TabIndex = 22;
            this.lueClothesSize.EditValueChanged += new System.EventHandler(this.lueClothesSize_EditValueChanged);
            // 
            // FManageRow
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(796, 419);
            this.Controls.Add(this.lueZagvarVarGroup);
            this.Controls.Add(this.lueClothesSize);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.lueTseh);
            this.Controls.Add(this.btRemoveCF);
            this.Controls.Add(this.btEditCF);
            this.Controls.Add(this.btAddCF);
            this.Controls.Add(this.gcZDCF);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tbZagvarCode);
            this.Controls.Add(this.lueDamjlaga);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lueDamjlagaBefore);
            this.Controls.Add(this.btChooseDamjlaga);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.chbIsFirst);
            this.Controls.Add(this.memoDesc);
            this.MaximizeBox = false;
            this.Name = "FManageRow";
            this.ShowIcon = false;
            this.Text = "Дамжлага";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FManageRow_FormClosed);
            this.Load += new System.EventHandler(this.FNewRow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbIsFirst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDamjlagaBefore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDamjlaga.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcZDCF)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvZDCF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTseh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarVarGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClothesSize.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.Panel panel1;
        private SimpleButton btCancel;
        private SimpleButton btDone;
        private TextEdit tbZagvarCode;
        private MemoEdit memoDesc;
        private LookUpEdit lueDamjlagaBefore;
        private CheckEdit chbIsFirst;
        private SimpleButton btChooseDamjlaga;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraGrid.GridControl gcZDCF;
        private DevExpress.XtraGrid.Views.Grid.GridView gvZDCF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private SimpleButton btAddCF;
        private SimpleButton btEditCF;
        private SimpleButton btRemoveCF;
        private LabelControl lbForbidden;
        private LookUpEdit lueDamjlaga;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private LabelControl labelControl7;
        private LookUpEdit lueTseh;
        private LookUpEdit lueZagvarVarGroup;
        private LookUpEdit lueClothesSize;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmEditRow;
        private ToolStripMenuItem tsmDeleteRow;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    }
}
