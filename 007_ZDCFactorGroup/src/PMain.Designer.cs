namespace ZDCFactorGroup {
    partial class PMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btChoose = new DevExpress.XtraEditors.SimpleButton();
            this.btEditRow = new DevExpress.XtraEditors.SimpleButton();
            this.trGroup = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDeleteRow = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciNewRow = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEditRow = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciChoose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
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
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btCancel);
            this.layoutControl1.Controls.Add(this.btChoose);
            this.layoutControl1.Controls.Add(this.btEditRow);
            this.layoutControl1.Controls.Add(this.trGroup);
            this.layoutControl1.Controls.Add(this.btDeleteRow);
            this.layoutControl1.Controls.Add(this.btNewRow);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(374, 462);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(295, 432);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(73, 22);
            this.btCancel.StyleController = this.layoutControl1;
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "Буцах";
            // 
            // btChoose
            // 
            this.btChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btChoose.Image = ((System.Drawing.Image)(resources.GetObject("btChoose.Image")));
            this.btChoose.Location = new System.Drawing.Point(201, 432);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(83, 24);
            this.btChoose.StyleController = this.layoutControl1;
            this.btChoose.TabIndex = 8;
            this.btChoose.Text = "Сонгох";
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // btEditRow
            // 
            this.btEditRow.Image = ((System.Drawing.Image)(resources.GetObject("btEditRow.Image")));
            this.btEditRow.Location = new System.Drawing.Point(111, 397);
            this.btEditRow.Name = "btEditRow";
            this.btEditRow.Size = new System.Drawing.Size(93, 24);
            this.btEditRow.StyleController = this.layoutControl1;
            this.btEditRow.TabIndex = 13;
            this.btEditRow.Text = "Засах";
            this.btEditRow.Visible = false;
            this.btEditRow.Click += new System.EventHandler(this.btEditRow_Click);
            // 
            // trGroup
            // 
            this.trGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.trGroup.KeyFieldName = "FactorGroupID";
            this.trGroup.Location = new System.Drawing.Point(7, 7);
            this.trGroup.Name = "trGroup";
            this.trGroup.OptionsBehavior.Editable = false;
            this.trGroup.ParentFieldName = "HeadID";
            this.trGroup.Size = new System.Drawing.Size(361, 379);
            this.trGroup.TabIndex = 11;
            this.trGroup.DoubleClick += new System.EventHandler(this.trGroup_DoubleClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Бүлэг";
            this.treeListColumn1.FieldName = "GroupDesc";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // btDeleteRow
            // 
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(215, 397);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(96, 24);
            this.btDeleteRow.StyleController = this.layoutControl1;
            this.btDeleteRow.TabIndex = 10;
            this.btDeleteRow.Text = "устгах";
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // btNewRow
            // 
            this.btNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btNewRow.Image")));
            this.btNewRow.Location = new System.Drawing.Point(7, 397);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(93, 24);
            this.btNewRow.StyleController = this.layoutControl1;
            this.btNewRow.TabIndex = 9;
            this.btNewRow.Text = "Нэмэх";
            this.btNewRow.Visible = false;
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDeleteRow,
            this.emptySpaceItem1,
            this.lciNewRow,
            this.layoutControlItem1,
            this.lciEditRow,
            this.emptySpaceItem2,
            this.lciChoose,
            this.lciCancel});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(374, 462);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciDeleteRow
            // 
            this.lciDeleteRow.Control = this.btDeleteRow;
            this.lciDeleteRow.CustomizationFormText = "layoutControlItem3";
            this.lciDeleteRow.Location = new System.Drawing.Point(208, 390);
            this.lciDeleteRow.MaxSize = new System.Drawing.Size(107, 35);
            this.lciDeleteRow.MinSize = new System.Drawing.Size(107, 35);
            this.lciDeleteRow.Name = "lciDeleteRow";
            this.lciDeleteRow.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciDeleteRow.Size = new System.Drawing.Size(107, 35);
            this.lciDeleteRow.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDeleteRow.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciDeleteRow.Text = "lciDeleteRow";
            this.lciDeleteRow.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeleteRow.TextToControlDistance = 0;
            this.lciDeleteRow.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(315, 390);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(57, 35);
            this.emptySpaceItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciNewRow
            // 
            this.lciNewRow.Control = this.btNewRow;
            this.lciNewRow.CustomizationFormText = "layoutControlItem2";
            this.lciNewRow.Location = new System.Drawing.Point(0, 390);
            this.lciNewRow.MaxSize = new System.Drawing.Size(104, 35);
            this.lciNewRow.MinSize = new System.Drawing.Size(104, 35);
            this.lciNewRow.Name = "lciNewRow";
            this.lciNewRow.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciNewRow.Size = new System.Drawing.Size(104, 35);
            this.lciNewRow.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNewRow.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciNewRow.Text = "lciNewRow";
            this.lciNewRow.TextSize = new System.Drawing.Size(0, 0);
            this.lciNewRow.TextToControlDistance = 0;
            this.lciNewRow.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.trGroup;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(372, 390);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciEditRow
            // 
            this.lciEditRow.Control = this.btEditRow;
            this.lciEditRow.CustomizationFormText = "lciEditRow";
            this.lciEditRow.Location = new System.Drawing.Point(104, 390);
            this.lciEditRow.MaxSize = new System.Drawing.Size(104, 35);
            this.lciEditRow.MinSize = new System.Drawing.Size(104, 35);
            this.lciEditRow.Name = "lciEditRow";
            this.lciEditRow.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciEditRow.Size = new System.Drawing.Size(104, 35);
            this.lciEditRow.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciEditRow.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciEditRow.Text = "lciEditRow";
            this.lciEditRow.TextSize = new System.Drawing.Size(0, 0);
            this.lciEditRow.TextToControlDistance = 0;
            this.lciEditRow.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 425);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem2.Size = new System.Drawing.Size(194, 35);
            this.emptySpaceItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciChoose
            // 
            this.lciChoose.Control = this.btChoose;
            this.lciChoose.CustomizationFormText = "lciChoose";
            this.lciChoose.Location = new System.Drawing.Point(194, 425);
            this.lciChoose.MaxSize = new System.Drawing.Size(94, 35);
            this.lciChoose.MinSize = new System.Drawing.Size(94, 35);
            this.lciChoose.Name = "lciChoose";
            this.lciChoose.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciChoose.Size = new System.Drawing.Size(94, 35);
            this.lciChoose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciChoose.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciChoose.Text = "lciChoose";
            this.lciChoose.TextSize = new System.Drawing.Size(0, 0);
            this.lciChoose.TextToControlDistance = 0;
            this.lciChoose.TextVisible = false;
            this.lciChoose.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.btCancel;
            this.lciCancel.CustomizationFormText = "lciCancel";
            this.lciCancel.Location = new System.Drawing.Point(288, 425);
            this.lciCancel.MaxSize = new System.Drawing.Size(84, 35);
            this.lciCancel.MinSize = new System.Drawing.Size(84, 35);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.lciCancel.Size = new System.Drawing.Size(84, 35);
            this.lciCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCancel.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lciCancel.Text = "lciCancel";
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            this.lciCancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(374, 462);
            this.Controls.Add(this.layoutControl1);
            this.isLayoutCustomizable = true;
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Загварын үнэлгээний хүчин зүйлийн бүлэг";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeleteRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEditRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btDeleteRow;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraLayout.LayoutControlItem lciDeleteRow;
        private DevExpress.XtraLayout.LayoutControlItem lciNewRow;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTreeList.TreeList trGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btEditRow;
        private DevExpress.XtraLayout.LayoutControlItem lciEditRow;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SimpleButton btChoose;
        private DevExpress.XtraLayout.LayoutControlItem lciChoose;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
    }
}
