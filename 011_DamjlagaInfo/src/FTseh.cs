/*
 * A modal picker for a Tseh row: on load it fills a DataSet table from tTseh and binds it to a
 * one-column grid of TsehName. Choosing, by button, grid double-click or the accept key, reads
 * TsehID from the first selected row. A different ID is stored in the public iTsehID and closes
 * the dialog with OK. The same ID closes it with Cancel. iTsehID starts at -1, so any value set
 * beforehand counts as the current choice.
 */
namespace DamjlagaInfo
{
    using System;
    using System.ComponentModel;
    using DevExpress.XtraEditors;

    public class FTseh : PluginInterface.FormPlugin
    {
        private IContainer components;
        private System.Data.DataSet ds;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private SimpleButton btChoose;
        private SimpleButton btCancel;
        private DevExpress.XtraGrid.GridControl gcTseh;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTseh;
        public int iTsehID;
        private PanelControl panelControl1;
        /// <summary>
        /// Table name used both to fill ds and to look the table up again for binding.
        /// </summary>
        private string tTseh;

        public FTseh()
        {
            this.ds = new System.Data.DataSet();
            this.tTseh = "Tseh";
            this.iTsehID = -1;
            this.InitializeComponent();
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            // With no row selected nothing happens and the dialog stays open.
            if (this.gvTseh.GetSelectedRows().Length != 0)
            {
                // Unboxing assumes TsehID holds an int; a null cell would throw here.
                if (this.iTsehID != (int)this.gvTseh.GetRowCellValue(this.gvTseh.GetSelectedRows()[0], "TsehID"))
                {
                    this.iTsehID = (int)this.gvTseh.GetRowCellValue(this.gvTseh.GetSelectedRows()[0], "TsehID");
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // Picking the already-current ID returns Cancel, so no change is reported.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void gvUser_DoubleClick(object sender, EventArgs e)
        {
            // Routes a double-click through the same selection logic as the button.
            this.btChoose_Click(this.btChoose, new EventArgs());
        }

        private void InitAll()
        {
            // Rows with any of the four listed codes are excluded, and rows are sorted by name.
            PluginInterface.FormPlugin.DBRes.Fill(this.ds, "SELECT * FROM tTseh where code not in ('orooson', 'rejected', 'created', 'nyrav') ORDER BY TsehName", this.tTseh);
            this.gcTseh.DataSource = this.ds.Tables[this.tTseh];
            this.gcTseh.RefreshDataSource();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            this.InitAll();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FTseh));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new PanelControl();
            this.btCancel = new SimpleButton();
            this.btChoose = new SimpleButton();
            this.gcTseh = new DevExpress.XtraGrid.GridControl();
            this.gvTseh = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)this.gcTseh).BeginInit();
            ((ISupportInitialize)this.gvTseh).BeginInit();
            this.SuspendLayout();
            this.colttt.Name = "colttt";
            this.coleeeeeeeeeeeee.Name = "coleeeeeeeeeeeee";
            this.coldate.Name = "coldate";
            this.coltestdef.Name = "coltestdef";
            this.coltestdef2.Name = "coltestdef2";
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Controls.Add(this.btChoose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 354);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(256, 40);
            this.panelControl1.TabIndex = 2;
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(182, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(69, 24);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Буцах";
            this.btChoose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btChoose.Image = (System.Drawing.Image)resources.GetObject("btChoose.Image");
            this.btChoose.Location = new System.Drawing.Point(97, 8);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(79, 24);
            this.btChoose.TabIndex = 6;
            this.btChoose.Text = "Сонгох";
            this.btChoose.Click += new EventHandler(this.btChoose_Click);
            this.gcTseh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTseh.EmbeddedNavigator.Name = "";
            this.gcTseh.Location = new System.Drawing.Point(0, 0);
            this.gcTseh.MainView = this.gvTseh;
            this.gcTseh.Name = "gcTseh";
            this.gcTseh.Size = new System.Drawing.Size(256, 354);
            this.gcTseh.TabIndex = 5;
            this.gcTseh.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvTseh });
            this.gvTseh.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn2 });
            this.gvTseh.GridControl = this.gcTseh;
            this.gvTseh.Name = "gvTseh";
            this.gvTseh.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvTseh.OptionsBehavior.Editable = false;
            this.gvTseh.OptionsView.ColumnAutoWidth = false;
            this.gvTseh.OptionsView.ShowGroupPanel = false;
            this.gvTseh.DoubleClick += new EventHandler(this.gvUser_DoubleClick);
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn2.Caption = "Цехийн нэр";
            this.gridColumn2.FieldName = "TsehName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 200;
            this.AcceptButton = this.btChoose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(256, 394);
            this.Controls.Add(this.gcTseh);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.Name = "FTseh";
            this.ShowIcon = false;
            this.Text = "Цехүүд";
            this.Load += new EventHandler(this.PMain_Load);
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)this.gcTseh).EndInit();
            ((ISupportInitialize)this.gvTseh).EndInit();
            this.ResumeLayout(false);
        }
    }
}
