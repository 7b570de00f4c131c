namespace FenlenixCardDuudah
{
    partial class FTsehOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.gcTsehOrder = new DevExpress.XtraGrid.GridControl();
            this.gvTsehOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTsehName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateMoved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateCompleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeightIn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeightOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.gcMove = new DevExpress.XtraGrid.GridControl();
            this.gvMove = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMoveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFromTseh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colToTseh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMoveWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcTsehOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTsehOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMove)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcTsehOrder
            // 
            this.gcTsehOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcTsehOrder.MainView = this.gvTsehOrder;
            this.gcTsehOrder.Name = "gcTsehOrder";
            this.gcTsehOrder.Size = new System.Drawing.Size(564, 180);
            this.gcTsehOrder.TabIndex = 0;
            this.gcTsehOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTsehOrder});
            // 
            // gvTsehOrder
            // 
            this.gvTsehOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrder,
            this.colTsehName,
            this.colDateMoved,
            this.colDateCompleted,
            this.colWeightIn,
            this.colWeightOut});
            this.gvTsehOrder.GridControl = this.gcTsehOrder;
            this.gvTsehOrder.Name = "gvTsehOrder";
            this.gvTsehOrder.OptionsBehavior.Editable = false;
            this.gvTsehOrder.OptionsView.ShowGroupPanel = false;
            // 
            // colOrder
            // 
            this.colOrder.Caption = "Дараалал";
            this.colOrder.FieldName = "Order";
            this.colOrder.Name = "colOrder";
            this.colOrder.Visible = true;
            this.colOrder.VisibleIndex = 0;
            this.colOrder.Width = 60;
            // 
            // colTsehName
            // 
            this.colTsehName.Caption = "Цех";
            this.colTsehName.FieldName = "TsehName";
            this.colTsehName.Name = "colTsehName";
            this.colTsehName.Visible = true;
            this.colTsehName.VisibleIndex = 1;
            this.colTsehName.Width = 110;
            // 
            // colDateMoved
            // 
            this.colDateMoved.Caption = "Орсон";
            this.colDateMoved.FieldName = "date_moved";
            this.colDateMoved.Name = "colDateMoved";
            this.colDateMoved.Visible = true;
            this.colDateMoved.VisibleIndex = 2;
            this.colDateMoved.Width = 110;
            // 
            // colDateCompleted
            // 
            this.colDateCompleted.Caption = "Дууссан";
            this.colDateCompleted.FieldName = "date_completed";
            this.colDateCompleted.Name = "colDateCompleted";
            this.colDateCompleted.Visible = true;
            this.colDateCompleted.VisibleIndex = 3;
            this.colDateCompleted.Width = 110;
            // 
            // colWeightIn
            // 
            this.colWeightIn.Caption = "Орсон жин";
            this.colWeightIn.FieldName = "temp_weight_in";
            this.colWeightIn.Name = "colWeightIn";
            this.colWeightIn.Visible = true;
            this.colWeightIn.VisibleIndex = 4;
            this.colWeightIn.Width = 70;
            // 
            // colWeightOut
            // 
            this.colWeightOut.Caption = "Гарсан жин";
            this.colWeightOut.FieldName = "temp_weight_out";
            this.colWeightOut.Name = "colWeightOut";
            this.colWeightOut.Visible = true;
            this.colWeightOut.VisibleIndex = 5;
            this.colWeightOut.Width = 70;
            this.colDateMoved.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.colDateMoved.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateCompleted.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.colDateCompleted.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Name = "splitter1";
            this.splitter1.TabIndex = 1;
            // 
            // gcMove
            // 
            this.gcMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMove.MainView = this.gvMove;
            this.gcMove.Name = "gcMove";
            this.gcMove.Size = new System.Drawing.Size(564, 150);
            this.gcMove.TabIndex = 2;
            this.gcMove.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMove});
            // 
            // gvMove
            // 
            this.gvMove.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMoveDate,
            this.colFromTseh,
            this.colToTseh,
            this.colMoveWeight});
            this.gvMove.GridControl = this.gcMove;
            this.gvMove.Name = "gvMove";
            this.gvMove.OptionsBehavior.Editable = false;
            this.gvMove.OptionsView.ShowGroupPanel = false;
            // 
            // colMoveDate
            // 
            this.colMoveDate.Caption = "Шилжүүлсэн";
            this.colMoveDate.FieldName = "date_moved";
            this.colMoveDate.Name = "colMoveDate";
            this.colMoveDate.Visible = true;
            this.colMoveDate.VisibleIndex = 0;
            this.colMoveDate.Width = 110;
            // 
            // colFromTseh
            // 
            this.colFromTseh.Caption = "Хаанаас";
            this.colFromTseh.FieldName = "FromTsehName";
            this.colFromTseh.Name = "colFromTseh";
            this.colFromTseh.Visible = true;
            this.colFromTseh.VisibleIndex = 1;
            this.colFromTseh.Width = 110;
            // 
            // colToTseh
            // 
            this.colToTseh.Caption = "Хаашаа";
            this.colToTseh.FieldName = "ToTsehName";
            this.colToTseh.Name = "colToTseh";
            this.colToTseh.Visible = true;
            this.colToTseh.VisibleIndex = 2;
            this.colToTseh.Width = 110;
            // 
            // colMoveWeight
            // 
            this.colMoveWeight.Caption = "Жин";
            this.colMoveWeight.FieldName = "weight_out";
            this.colMoveWeight.Name = "colMoveWeight";
            this.colMoveWeight.Visible = true;
            this.colMoveWeight.VisibleIndex = 3;
            this.colMoveWeight.Width = 70;
            this.colMoveDate.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.colMoveDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(564, 38);
            this.panel1.TabIndex = 3;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(477, 7);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 0;
            this.btClose.Text = "Хаах";
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FTsehOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(564, 400);
            this.Controls.Add(this.gcMove);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gcTsehOrder);
            this.Controls.Add(this.panel1);
            this.Name = "FTsehOrder";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Картын шилжилтүүд";
            this.Load += new System.EventHandler(this.FTsehOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTsehOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTsehOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMove)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcTsehOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTsehOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colTsehName;
        private DevExpress.XtraGrid.Columns.GridColumn colDateMoved;
        private DevExpress.XtraGrid.Columns.GridColumn colDateCompleted;
        private DevExpress.XtraGrid.Columns.GridColumn colWeightIn;
        private DevExpress.XtraGrid.Columns.GridColumn colWeightOut;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraGrid.GridControl gcMove;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMove;
        private DevExpress.XtraGrid.Columns.GridColumn colMoveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFromTseh;
        private DevExpress.XtraGrid.Columns.GridColumn colToTseh;
        private DevExpress.XtraGrid.Columns.GridColumn colMoveWeight;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btClose;
    }
}
