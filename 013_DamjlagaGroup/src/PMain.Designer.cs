namespace DamjlagaGroup
{
    partial class PMain
    {
        /// <summary>
        /// Designer-ийн бүрэлдэхүүн хэсгийг заагч.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Data.DataSet ds = new System.Data.DataSet();
        private string tDamjlagaGroup = "DamjlagaGroup";
        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraGrid.GridControl gcDamjlagaGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDamjlagaGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton btDeleteRow;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        
        /// <summary> 
        /// Ашиглагдаж байгаа бүх нөөцийг цэвэрлэнэ үү.
        /// </summary>
        /// <param name="disposing">Удирдәлтлэгдсэн нөөц устгагдвал үнэн байх ёстой, удирдлагагүй нөөц устгагдвал худал.</param>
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
        /// Дизайнерын дэмжлэг үзүүлэхэд шаардлагатай арга - 
        /// энэ аргын агуулгыг код засварлагчаар өөрчлөхгүй.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDamjlagaGroup = new DevExpress.XtraGrid.GridControl();
            this.gvDamjlagaGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlagaGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlagaGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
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
            // gcDamjlagaGroup
            // 
            this.gcDamjlagaGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDamjlagaGroup.Location = new System.Drawing.Point(0, 0);
            this.gcDamjlagaGroup.MainView = this.gvDamjlagaGroup;
            this.gcDamjlagaGroup.Name = "gcDamjlagaGroup";
            this.gcDamjlagaGroup.Size = new System.Drawing.Size(344, 339);
            this.gcDamjlagaGroup.TabIndex = 4;
            this.gcDamjlagaGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDamjlagaGroup});
            // 
            // gvDamjlagaGroup
            // 
            this.gvDamjlagaGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvDamjlagaGroup.GridControl = this.gcDamjlagaGroup;
            this.gvDamjlagaGroup.Name = "gvDamjlagaGroup";
            this.gvDamjlagaGroup.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvDamjlagaGroup.OptionsView.ColumnAutoWidth = false;
            this.gvDamjlagaGroup.OptionsView.ShowGroupPanel = false;
            this.gvDamjlagaGroup.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvAccountType_RowUpdated);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridColumn1.Caption = "Бүлгийн нэр";
            this.gridColumn1.FieldName = "GroupName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 200;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "...";
            this.gridColumn2.FieldName = "Desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // btDeleteRow
            // 
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(116, 12);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(97, 25);
            this.btDeleteRow.TabIndex = 10;
            this.btDeleteRow.Text = "устгах";
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // btNewRow
            // 
            this.btNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btNewRow.Image")));
            this.btNewRow.Location = new System.Drawing.Point(12, 12);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(94, 25);
            this.btNewRow.TabIndex = 9;
            this.btNewRow.Text = "Нэмэх";
            this.btNewRow.Visible = false;
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Right;
            this.groupControl1.Controls.Add(this.btDeleteRow);
            this.groupControl1.Controls.Add(this.btNewRow);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 339);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(344, 51);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "layoutControlGroup1";
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 390);
            this.Controls.Add(this.gcDamjlagaGroup);
            this.Controls.Add(this.groupControl1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Дамжлагын бүлэг";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcDamjlagaGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDamjlagaGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
