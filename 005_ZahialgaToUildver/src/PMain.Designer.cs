namespace ZahialgaToUildver
{
    partial class PMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gcZahialga = new DevExpress.XtraGrid.GridControl();
            this.gvZahialga = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPlanList = new DevExpress.XtraGrid.GridControl();
            this.gvPlanList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btZahList = new DevExpress.XtraEditors.SimpleButton();
            this.btCreateCards = new DevExpress.XtraEditors.SimpleButton();
            this.btCreateCard = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcZahialga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZahialga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPlanList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPlanList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcZahialga
            // 
            this.gcZahialga.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcZahialga.Location = new System.Drawing.Point(0, 0);
            this.gcZahialga.MainView = this.gvZahialga;
            this.gcZahialga.Name = "gcZahialga";
            this.gcZahialga.Size = new System.Drawing.Size(812, 180);
            this.gcZahialga.TabIndex = 0;
            this.gcZahialga.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvZahialga});
            // 
            // gvZahialga
            // 
            this.gvZahialga.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gvZahialga.GridControl = this.gcZahialga;
            this.gvZahialga.Name = "gvZahialga";
            this.gvZahialga.OptionsBehavior.Editable = false;
            this.gvZahialga.OptionsView.ShowGroupPanel = false;
            this.gvZahialga.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvZahialga_FocusedRowChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Огноо";
            this.gridColumn1.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "Date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Захиалга";
            this.gridColumn2.FieldName = "Desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Сүлжиж дуусгах";
            this.gridColumn3.FieldName = "DateToEndFenlenix";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 110;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Оёж дуусгах";
            this.gridColumn4.FieldName = "DateToEndOyox";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Бэлэн рүү шилжих";
            this.gridColumn5.FieldName = "DateToEnd";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 110;
            // 
            // gcPlanList
            // 
            this.gcPlanList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPlanList.Location = new System.Drawing.Point(0, 180);
            this.gcPlanList.MainView = this.gvPlanList;
            this.gcPlanList.Name = "gcPlanList";
            this.gcPlanList.Size = new System.Drawing.Size(812, 195);
            this.gcPlanList.TabIndex = 1;
            this.gcPlanList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPlanList});
            // 
            // gvPlanList
            // 
            this.gvPlanList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11});
            this.gvPlanList.GridControl = this.gcPlanList;
            this.gvPlanList.Name = "gvPlanList";
            this.gvPlanList.OptionsBehavior.Editable = false;
            this.gvPlanList.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Т-Карт";
            this.gridColumn6.FieldName = "ZPLID";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 70;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Загвар";
            this.gridColumn7.FieldName = "ZagvarCode";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Өнгө";
            this.gridColumn8.FieldName = "VarName";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 150;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Размер";
            this.gridColumn9.FieldName = "Size";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 3;
            this.gridColumn9.Width = 70;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Тоо";
            this.gridColumn10.FieldName = "Quantity";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 4;
            this.gridColumn10.Width = 70;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Карт";
            this.gridColumn11.FieldName = "CardNo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 250;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btZahList);
            this.panelControl1.Controls.Add(this.btCreateCards);
            this.panelControl1.Controls.Add(this.btCreateCard);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 375);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(812, 37);
            this.panelControl1.TabIndex = 2;
            // 
            // btZahList
            // 
            this.btZahList.Location = new System.Drawing.Point(8, 7);
            this.btZahList.Name = "btZahList";
            this.btZahList.Size = new System.Drawing.Size(130, 23);
            this.btZahList.TabIndex = 0;
            this.btZahList.Text = "Захиалгын жагсаалт";
            this.btZahList.Click += new System.EventHandler(this.btZahList_Click);
            // 
            // btCreateCards
            // 
            this.btCreateCards.Location = new System.Drawing.Point(144, 7);
            this.btCreateCards.Name = "btCreateCards";
            this.btCreateCards.Size = new System.Drawing.Size(160, 23);
            this.btCreateCards.TabIndex = 1;
            this.btCreateCards.Text = "Бүх Т-Картад карт үүсгэх";
            this.btCreateCards.Click += new System.EventHandler(this.btCreateCards_Click);
            // 
            // btCreateCard
            // 
            this.btCreateCard.Location = new System.Drawing.Point(310, 7);
            this.btCreateCard.Name = "btCreateCard";
            this.btCreateCard.Size = new System.Drawing.Size(100, 23);
            this.btCreateCard.TabIndex = 2;
            this.btCreateCard.Text = "Карт үүсгэх";
            this.btCreateCard.Click += new System.EventHandler(this.btCreateCard_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 412);
            this.Controls.Add(this.gcPlanList);
            this.Controls.Add(this.gcZahialga);
            this.Controls.Add(this.panelControl1);
            this.Name = "PMain";
            this.Text = "Захиалгыг үйлдвэрлэлд";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcZahialga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvZahialga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPlanList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPlanList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcZahialga;
        private DevExpress.XtraGrid.Views.Grid.GridView gvZahialga;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.GridControl gcPlanList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPlanList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btZahList;
        private DevExpress.XtraEditors.SimpleButton btCreateCards;
        private DevExpress.XtraEditors.SimpleButton btCreateCard;
    }
}
