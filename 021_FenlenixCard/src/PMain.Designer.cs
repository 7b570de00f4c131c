namespace FenlenixCard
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCreateReDo = new DevExpress.XtraEditors.SimpleButton();
            this.btEditReDo = new DevExpress.XtraEditors.SimpleButton();
            this.btUpdateQuantity = new DevExpress.XtraEditors.SimpleButton();
            this.gcCard = new DevExpress.XtraGrid.GridControl();
            this.gvCard = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCardNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZagvarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVarName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTsehName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.gcWhoDo = new DevExpress.XtraGrid.GridControl();
            this.gvWhoDo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDamjlagaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWhoDoneCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWhoDoQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnelgeeFirst = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedDateForReDo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWhoDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWhoDo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btCreateReDo);
            this.panel1.Controls.Add(this.btEditReDo);
            this.panel1.Controls.Add(this.btUpdateQuantity);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 40);
            this.panel1.TabIndex = 0;
            // 
            // btCreateReDo
            // 
            this.btCreateReDo.Location = new System.Drawing.Point(7, 8);
            this.btCreateReDo.Name = "btCreateReDo";
            this.btCreateReDo.Size = new System.Drawing.Size(140, 25);
            this.btCreateReDo.TabIndex = 0;
            this.btCreateReDo.Text = "Дахин хийлт үүсгэх";
            this.btCreateReDo.Click += new System.EventHandler(this.btCreateReDo_Click);
            // 
            // btEditReDo
            // 
            this.btEditReDo.Location = new System.Drawing.Point(153, 8);
            this.btEditReDo.Name = "btEditReDo";
            this.btEditReDo.Size = new System.Drawing.Size(140, 25);
            this.btEditReDo.TabIndex = 1;
            this.btEditReDo.Text = "Дахин хийлт засах";
            this.btEditReDo.Click += new System.EventHandler(this.btEditReDo_Click);
            // 
            // btUpdateQuantity
            // 
            this.btUpdateQuantity.Location = new System.Drawing.Point(299, 8);
            this.btUpdateQuantity.Name = "btUpdateQuantity";
            this.btUpdateQuantity.Size = new System.Drawing.Size(170, 25);
            this.btUpdateQuantity.TabIndex = 2;
            this.btUpdateQuantity.Text = "Картын тоо, жин засах";
            this.btUpdateQuantity.Click += new System.EventHandler(this.btUpdateQuantity_Click);
            // 
            // gcCard
            // 
            this.gcCard.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcCard.MainView = this.gvCard;
            this.gcCard.Name = "gcCard";
            this.gcCard.Size = new System.Drawing.Size(744, 230);
            this.gcCard.TabIndex = 1;
            this.gcCard.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCard});
            // 
            // gvCard
            // 
            this.gvCard.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCardNo,
            this.colZagvarCode,
            this.colVarName,
            this.colSize,
            this.colQuantity,
            this.colTsehName});
            this.gvCard.GridControl = this.gcCard;
            this.gvCard.Name = "gvCard";
            this.gvCard.OptionsBehavior.Editable = false;
            this.gvCard.OptionsView.ShowGroupPanel = false;
            this.gvCard.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCard_FocusedRowChanged);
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
            // colTsehName
            // 
            this.colTsehName.Caption = "Одоо байгаа цех";
            this.colTsehName.FieldName = "TsehName";
            this.colTsehName.Name = "colTsehName";
            this.colTsehName.Visible = true;
            this.colTsehName.VisibleIndex = 5;
            this.colTsehName.Width = 110;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Name = "splitter1";
            this.splitter1.TabIndex = 2;
            // 
            // gcWhoDo
            // 
            this.gcWhoDo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcWhoDo.MainView = this.gvWhoDo;
            this.gcWhoDo.Name = "gcWhoDo";
            this.gcWhoDo.Size = new System.Drawing.Size(744, 250);
            this.gcWhoDo.TabIndex = 3;
            this.gcWhoDo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWhoDo});
            // 
            // gvWhoDo
            // 
            this.gvWhoDo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDamjlagaName,
            this.colWhoDoneCode,
            this.colWhoDoQuantity,
            this.colUnelgeeFirst,
            this.colDateEnd,
            this.colCreatedDateForReDo,
            this.colDesc});
            this.gvWhoDo.GridControl = this.gcWhoDo;
            this.gvWhoDo.Name = "gvWhoDo";
            this.gvWhoDo.OptionsBehavior.Editable = false;
            this.gvWhoDo.OptionsView.ShowGroupPanel = false;
            // 
            // colDamjlagaName
            // 
            this.colDamjlagaName.Caption = "Дамжлага";
            this.colDamjlagaName.FieldName = "DamjlagaName";
            this.colDamjlagaName.Name = "colDamjlagaName";
            this.colDamjlagaName.Visible = true;
            this.colDamjlagaName.VisibleIndex = 0;
            this.colDamjlagaName.Width = 130;
            // 
            // colWhoDoneCode
            // 
            this.colWhoDoneCode.Caption = "Гүйцэтгэгч";
            this.colWhoDoneCode.FieldName = "WhoDoneCode";
            this.colWhoDoneCode.Name = "colWhoDoneCode";
            this.colWhoDoneCode.Visible = true;
            this.colWhoDoneCode.VisibleIndex = 1;
            this.colWhoDoneCode.Width = 90;
            // 
            // colWhoDoQuantity
            // 
            this.colWhoDoQuantity.Caption = "Тоо ширхэг";
            this.colWhoDoQuantity.FieldName = "Quantity";
            this.colWhoDoQuantity.Name = "colWhoDoQuantity";
            this.colWhoDoQuantity.Visible = true;
            this.colWhoDoQuantity.VisibleIndex = 2;
            this.colWhoDoQuantity.Width = 70;
            // 
            // colUnelgeeFirst
            // 
            this.colUnelgeeFirst.Caption = "Үнэлгээ";
            this.colUnelgeeFirst.FieldName = "UnelgeeFirst";
            this.colUnelgeeFirst.Name = "colUnelgeeFirst";
            this.colUnelgeeFirst.Visible = true;
            this.colUnelgeeFirst.VisibleIndex = 3;
            this.colUnelgeeFirst.Width = 70;
            // 
            // colDateEnd
            // 
            this.colDateEnd.Caption = "Дууссан";
            this.colDateEnd.FieldName = "DateEnd";
            this.colDateEnd.Name = "colDateEnd";
            this.colDateEnd.Visible = true;
            this.colDateEnd.VisibleIndex = 4;
            this.colDateEnd.Width = 110;
            // 
            // colCreatedDateForReDo
            // 
            this.colCreatedDateForReDo.Caption = "Дахин хийлт";
            this.colCreatedDateForReDo.FieldName = "CreatedDateForReDo";
            this.colCreatedDateForReDo.Name = "colCreatedDateForReDo";
            this.colCreatedDateForReDo.Visible = true;
            this.colCreatedDateForReDo.VisibleIndex = 5;
            this.colCreatedDateForReDo.Width = 110;
            // 
            // colDesc
            // 
            this.colDesc.Caption = "Тайлбар";
            this.colDesc.FieldName = "Desc";
            this.colDesc.Name = "colDesc";
            this.colDesc.Visible = true;
            this.colDesc.VisibleIndex = 6;
            this.colDesc.Width = 150;
            this.colDateEnd.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.colDateEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreatedDateForReDo.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.colCreatedDateForReDo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 523);
            this.Controls.Add(this.gcWhoDo);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gcCard);
            this.Controls.Add(this.panel1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Сүлжих карт";
            this.Load += new System.EventHandler(this.PMain_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWhoDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWhoDo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCreateReDo;
        private DevExpress.XtraEditors.SimpleButton btEditReDo;
        private DevExpress.XtraEditors.SimpleButton btUpdateQuantity;
        private DevExpress.XtraGrid.GridControl gcCard;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCard;
        private DevExpress.XtraGrid.Columns.GridColumn colCardNo;
        private DevExpress.XtraGrid.Columns.GridColumn colZagvarCode;
        private DevExpress.XtraGrid.Columns.GridColumn colVarName;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colTsehName;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraGrid.GridControl gcWhoDo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWhoDo;
        private DevExpress.XtraGrid.Columns.GridColumn colDamjlagaName;
        private DevExpress.XtraGrid.Columns.GridColumn colWhoDoneCode;
        private DevExpress.XtraGrid.Columns.GridColumn colWhoDoQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colUnelgeeFirst;
        private DevExpress.XtraGrid.Columns.GridColumn colDateEnd;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedDateForReDo;
        private DevExpress.XtraGrid.Columns.GridColumn colDesc;
    }
}
