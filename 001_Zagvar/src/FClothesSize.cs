/*
 * Shows a dialog that lists clothes sizes and returns the one the user picks. On load, rows from
 * tClothesSize sorted by Size are bound to a read-only grid showing Size and Desc. Choosing, by
 * button, Enter or double-click, reads ClothesSizeID from the first selected row into the public
 * iClothesSizeID. The form closes with OK only when that ID differs from the one already held,
 * otherwise with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginInterface;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;

namespace Zagvar
{
    public class FClothesSize : FormPlugin
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// tClothesSize is the DataSet table key, which differs from the SQL table name;
        /// iClothesSizeID starts at -1 and holds the last chosen ID.
        /// </summary>
        private System.Data.DataSet ds = new DataSet(); string tClothesSize = "ClothesSize"; public int iClothesSizeID = -1;

        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private PanelControl panelControl1; private SimpleButton btChoose;
        private SimpleButton btCancel; 
        private DevExpress.XtraGrid.GridControl gcClothesSize;
        private DevExpress.XtraGrid.Views.Grid.GridView gvClothesSize;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;         

        public FClothesSize()
        {
            InitializeComponent();           
        }

        #region Function
        void InitAll()
        {
            DBRes.Fill(ds, "SELECT * FROM tClothesSize ORDER BY [Size]", tClothesSize);
            gcClothesSize.DataSource = ds.Tables[tClothesSize];
        }      
        #endregion

        #region Control Event
        private void PMain_Load(object sender, EventArgs e)
        {
            InitAll(); 
        }
        private void btChoose_Click(object sender, EventArgs e)
        {
            // With no selected row, DialogResult is left unset, so the form stays open.
            if (gvClothesSize.GetSelectedRows().Length == 0) { return; }
            // If iClothesSizeID is 3 and the selected row is also 3, the result is Cancel and the
            // ID stays 3.
            if (iClothesSizeID != (int)gvClothesSize.GetRowCellValue(gvClothesSize.GetSelectedRows()[0], "ClothesSizeID"))
            {
                iClothesSizeID = (int)gvClothesSize.GetRowCellValue(gvClothesSize.GetSelectedRows()[0], "ClothesSizeID");
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            } 
        }
        private void gvClothesSize_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking runs the same path as the Choose button.
            btChoose_Click(this.btChoose, new EventArgs());
        }
        #endregion        
       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FClothesSize));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btChoose = new DevExpress.XtraEditors.SimpleButton();
            this.gcClothesSize = new DevExpress.XtraGrid.GridControl();
            this.gvClothesSize = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcClothesSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClothesSize)).BeginInit();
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
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Controls.Add(this.btChoose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 202);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(248, 40);
            this.panelControl1.TabIndex = 2;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(171, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(69, 24);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Буцах";
            // 
            // btChoose
            // 
            this.btChoose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btChoose.Image = ((System.Drawing.Image)(resources.GetObject("btChoose.Image")));
            this.btChoose.Location = new System.Drawing.Point(86, 8);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(79, 24);
            this.btChoose.TabIndex = 6;
            this.btChoose.Text = "Сонгох";
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // gcClothesSize
            // 
            this.gcClothesSize.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcClothesSize.EmbeddedNavigator
            // 
            this.gcClothesSize.EmbeddedNavigator.Name = "";
            this.gcClothesSize.Location = new System.Drawing.Point(0, 0);
            this.gcClothesSize.MainView = this.gvClothesSize;
            this.gcClothesSize.Name = "gcClothesSize";
            this.gcClothesSize.Size = new System.Drawing.Size(248, 202);
            this.gcClothesSize.TabIndex = 5;
            this.gcClothesSize.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvClothesSize});
            // 
            // gvClothesSize
            // 
            this.gvClothesSize.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn5});
            this.gvClothesSize.GridControl = this.gcClothesSize;
            this.gvClothesSize.Name = "gvClothesSize";
            this.gvClothesSize.OptionsBehavior.Editable = false;
            this.gvClothesSize.OptionsView.ColumnAutoWidth = false;
            this.gvClothesSize.OptionsView.ShowGroupPanel = false;
            this.gvClothesSize.DoubleClick += new System.EventHandler(this.gvClothesSize_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Хэмжээ";
            this.gridColumn1.FieldName = "Size";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "...";
            this.gridColumn5.FieldName = "Desc";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 100;
            // 
            // FClothesSize
            // 
            this.AcceptButton = this.btChoose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(248, 242);
            this.Controls.Add(this.gcClothesSize);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.Name = "FClothesSize";
            this.ShowIcon = false;
            this.Text = "Хувцасны хэмжээ (размер)";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcClothesSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClothesSize)).EndInit();
            this.ResumeLayout(false);
        } 
    }
}
