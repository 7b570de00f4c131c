namespace FenlenixCardDuudah
{
    partial class FShowEtsesCards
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
            this.gcCards = new DevExpress.XtraGrid.GridControl();
            this.gvCards = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCardNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZagvarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateMoved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCards)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcCards
            // 
            this.gcCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCards.MainView = this.gvCards;
            this.gcCards.Name = "gcCards";
            this.gcCards.Size = new System.Drawing.Size(564, 320);
            this.gcCards.TabIndex = 0;
            this.gcCards.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCards});
            // 
            // gvCards
            // 
            this.gvCards.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCardNo,
            this.colZagvarCode,
            this.colVarName,
            this.colSize,
            this.colQuantity,
            this.colDateMoved});
            this.gvCards.GridControl = this.gcCards;
            this.gvCards.Name = "gvCards";
            this.gvCards.OptionsBehavior.Editable = false;
            this.gvCards.OptionsView.ShowGroupPanel = false;
            this.gvCards.DoubleClick += new System.EventHandler(this.gvCards_DoubleClick);
            // 
            // colCardNo
            // 
            this.colCardNo.Caption = "Картын дугаар";
            this.colCardNo.FieldName = "CardNo";
            this.colCardNo.Name = "colCardNo";
            this.colCardNo.Visible = true;
            this.colCardNo.VisibleIndex = 0;
            this.colCardNo.Width = 90;
            // 
            // colZagvarCode
            // 
            this.colZagvarCode.Caption = "Загвар";
            this.colZagvarCode.FieldName = "ZagvarCode";
            this.colZagvarCode.Name = "colZagvarCode";
            this.colZagvarCode.Visible = true;
            this.colZagvarCode.VisibleIndex = 1;
            this.colZagvarCode.Width = 90;
            // 
            // colVarName
            // 
            this.colVarName.Caption = "Өнгө";
            this.colVarName.FieldName = "VarName";
            this.colVarName.Name = "colVarName";
            this.colVarName.Visible = true;
            this.colVarName.VisibleIndex = 2;
            this.colVarName.Width = 120;
            // 
            // colSize
            // 
            this.colSize.Caption = "Размер";
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 3;
            this.colSize.Width = 60;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Тоо ширхэг";
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            this.colQuantity.Width = 70;
            // 
            // colDateMoved
            // 
            this.colDateMoved.Caption = "Ирсэн";
            this.colDateMoved.FieldName = "date_moved";
            this.colDateMoved.Name = "colDateMoved";
            this.colDateMoved.Visible = true;
            this.colDateMoved.VisibleIndex = 5;
            this.colDateMoved.Width = 110;
            this.colDateMoved.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.colDateMoved.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(564, 38);
            this.panel1.TabIndex = 1;
            // 
            // btDone
            // 
            this.btDone.Location = new System.Drawing.Point(391, 7);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Сонгох";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(477, 7);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FShowEtsesCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(564, 358);
            this.Controls.Add(this.gcCards);
            this.Controls.Add(this.panel1);
            this.Name = "FShowEtsesCards";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Гүйцэтгэхийн мастерийн шивэх картууд";
            this.Load += new System.EventHandler(this.FShowEtsesCards_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCards)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcCards;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCards;
        private DevExpress.XtraGrid.Columns.GridColumn colCardNo;
        private DevExpress.XtraGrid.Columns.GridColumn colZagvarCode;
        private DevExpress.XtraGrid.Columns.GridColumn colVarName;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colDateMoved;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.SimpleButton btCancel;
    }
}
