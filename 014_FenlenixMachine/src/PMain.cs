/*
 * Keeps a list of machines from table tFenlenixMachine in a grid, with a group lookup loaded from
 * tFenlenixMachineGroup. New rows go through the FNewRow dialog, deletes run a DELETE, and in-grid
 * edits are saved by an UPDATE when the grid raises RowUpdated. Every write ends by reloading the
 * grid from the database. When paramList is non-empty the form acts as a picker: IsChoose turns
 * on, and resultList returns flags and the picked ID to the caller. One DataSet holds both the
 * lookup table and the machine table, and IsChangedDB records any change so it can be reported on
 * close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PluginInterface;
using System.Data;
using System.Data.SqlClient;


namespace FenlenixMachine
{
	public class PMain : FormPlugin
	{
        bool FIsChoose = false;
        /// <summary>
        /// Set after a delete or update succeeds, or after FNewRow reports a group change; copied
        /// to resultList[2] on close in choose mode.
        /// </summary>
        bool IsChangedDB = false;

        /// <summary>
        /// Holds the group table "smg" and the machine table named by tFenlenixMachine; each reload
        /// refills the same DataSet.
        /// </summary>
        DataSet ds = new DataSet();
        string tFenlenixMachine = "FenlenixMachine";
        /// <summary>
        /// Receives paramList[0] in choose mode; btChoose_Click treats picking this same ID as a
        /// cancel.
        /// </summary>
        int iFenlenixMachineID = -1;

        private bool IsChoose
        {
            get { return FIsChoose; }
            set
            {
                // The setter acts only when the value changes, and only the switch to true changes
                // the UI. Setting it back to false clears the flag but leaves the buttons and the
                // read-only grid as they are.
                if (FIsChoose != value)
                {
                    FIsChoose = value;
                    if (FIsChoose)
                    {
                        btChoose.Visible = true;
                        btCancel.Visible = true;
                        gvFenlenixMachine.OptionsBehavior.Editable = false;
                    }
                }                
            }
        }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraGrid.GridControl gcFenlenixMachine;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFenlenixMachine;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton btDeleteRow;
        private DevExpress.XtraEditors.SimpleButton btNewRow;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueSMG;
        private DevExpress.XtraEditors.SimpleButton btChoose;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btPrint;

		public PMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btChoose = new DevExpress.XtraEditors.SimpleButton();
            this.gcFenlenixMachine = new DevExpress.XtraGrid.GridControl();
            this.gvFenlenixMachine = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueSMG = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcFenlenixMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFenlenixMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSMG)).BeginInit();
            this.panel1.SuspendLayout();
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
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(383, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(44, 25);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "Буцах";
            this.btCancel.Visible = false;
            // 
            // btChoose
            // 
            this.btChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btChoose.Image = ((System.Drawing.Image)(resources.GetObject("btChoose.Image")));
            this.btChoose.Location = new System.Drawing.Point(308, 8);
            this.btChoose.Name = "btChoose";
            this.btChoose.Size = new System.Drawing.Size(69, 25);
            this.btChoose.TabIndex = 8;
            this.btChoose.Text = "Сонгох";
            this.btChoose.Visible = false;
            this.btChoose.Click += new System.EventHandler(this.btChoose_Click);
            // 
            // gcFenlenixMachine
            // 
            this.gcFenlenixMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFenlenixMachine.Location = new System.Drawing.Point(0, 0);
            this.gcFenlenixMachine.MainView = this.gvFenlenixMachine;
            this.gcFenlenixMachine.Name = "gcFenlenixMachine";
            this.gcFenlenixMachine.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueSMG});
            this.gcFenlenixMachine.Size = new System.Drawing.Size(435, 312);
            this.gcFenlenixMachine.TabIndex = 4;
            this.gcFenlenixMachine.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFenlenixMachine});
            // 
            // gvFenlenixMachine
            // 
            this.gvFenlenixMachine.ColumnPanelRowHeight = 35;
            this.gvFenlenixMachine.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn2});
            this.gvFenlenixMachine.GridControl = this.gcFenlenixMachine;
            this.gvFenlenixMachine.Name = "gvFenlenixMachine";
            this.gvFenlenixMachine.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvFenlenixMachine.OptionsView.ColumnAutoWidth = false;
            this.gvFenlenixMachine.OptionsView.ShowGroupPanel = false;
            this.gvFenlenixMachine.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvAccountType_RowUpdated);
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn3.Caption = "Машины дугаар";
            this.gridColumn3.FieldName = "IDNo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn1.Caption = "Машины нэр";
            this.gridColumn1.FieldName = "MachineName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Бүлэг";
            this.gridColumn4.ColumnEdit = this.lueSMG;
            this.gridColumn4.FieldName = "SMGID";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            // 
            // lueSMG
            // 
            this.lueSMG.AutoHeight = false;
            this.lueSMG.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSMG.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", 100, "Бүлэг"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 100, "...")});
            this.lueSMG.DisplayMember = "GroupName";
            this.lueSMG.Name = "lueSMG";
            this.lueSMG.NullText = "";
            this.lueSMG.ValueMember = "SMGID";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "...";
            this.gridColumn2.FieldName = "Desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 100;
            // 
            // btDeleteRow
            // 
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(107, 8);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(97, 25);
            this.btDeleteRow.TabIndex = 10;
            this.btDeleteRow.Text = "устгах";
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // btNewRow
            // 
            this.btNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btNewRow.Image")));
            this.btNewRow.Location = new System.Drawing.Point(7, 8);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(94, 25);
            this.btNewRow.TabIndex = 9;
            this.btNewRow.Text = "Нэмэх";
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btPrint);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDeleteRow);
            this.panel1.Controls.Add(this.btChoose);
            this.panel1.Controls.Add(this.btNewRow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 312);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(435, 42);
            this.panel1.TabIndex = 2;
            // 
            // btPrint
            // 
            this.btPrint.Image = ((System.Drawing.Image)(resources.GetObject("btPrint.Image")));
            this.btPrint.Location = new System.Drawing.Point(210, 8);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(27, 25);
            this.btPrint.TabIndex = 11;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(435, 354);
            this.Controls.Add(this.gcFenlenixMachine);
            this.Controls.Add(this.panel1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = "Сүлжих болон бусад машинуудын бүртгэл";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PMain_FormClosed);
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcFenlenixMachine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFenlenixMachine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSMG)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
        
        /// <summary>
        /// The groups are loaded into the lookup before RefreshGrid, so the SMGID column can show
        /// group names once the rows bind.
        /// </summary>
        private void InitGrid()
        {
            if (paramList != null && paramList.Length > 0)
            {
                IsChoose = true;
                iFenlenixMachineID = (int)(paramList[0]);
                // resultList has three slots: [0] is the chosen flag and [2] the changed flag,
                // both starting at 0. Slot [1] stays empty until a machine is picked.
                resultList = new object[3];
                resultList[0] = 0;
                resultList[2] = 0;
            }
            DBRes.Fill(ds, "SELECT * FROM tFenlenixMachineGroup ORDER BY GroupName", "smg");
            lueSMG.DataSource = ds.Tables["smg"];

            RefreshGrid();
        }
		private void PMain_Load(object sender, System.EventArgs e)
		{
            InitGrid();
            // Runs after InitGrid, so these permission checks add to the read-only grid that
            // choose mode may already have set.
            if (!isEditable)
            {
                gvFenlenixMachine.OptionsBehavior.Editable = false;
                btNewRow.Enabled = false;
            }
            if (!isDeletable)
            {
                btDeleteRow.Enabled = false;
            }
		}

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FNewRow frm = new FNewRow();
            frm.Conn = Conn;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
            }
            // The group lookup is reloaded whenever FNewRow reports a group change, even if that
            // dialog was cancelled.
            if (frm.IsGroupChanged)
            {
                DBRes.Fill(ds, "SELECT * FROM tFenlenixMachineGroup ORDER BY GroupName", "smg");
                lueSMG.DataSource = ds.Tables["smg"];
                IsChangedDB = true;
            }
            frm.Dispose();
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            // With several rows selected, only the first selected row is deleted.
            if (gvFenlenixMachine.GetSelectedRows().Length == 0) 
            {
                return;
            }

			if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", 
				"Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question)!=DialogResult.Yes)
			{
				return;
			}
			
			String str=(gvFenlenixMachine.GetRowCellValue(gvFenlenixMachine.GetSelectedRows()[0],"FenlenixMachineID")).ToString();

			SqlCommand comm=new SqlCommand("DELETE FROM tFenlenixMachine WHERE FenlenixMachineID=@ID",Conn);
			comm.Parameters.Add("@ID", SqlDbType.Int).Value = str;
			try
			{
				comm.ExecuteNonQuery();
			}
			catch (SqlException SqlE)
			{
				// The server error number is read from the exception's Data under
				// "HelpLink.EvtID". Number 547 gets its own message; any other SQL error goes to
				// SetOrShowErrMsg.
				if (SqlE.Data["HelpLink.EvtID"] != null && 
					SqlE.Data["HelpLink.EvtID"].ToString()=="547")
				{
					MessageBox.Show("Таны устгах гэж буй машины бүртгэл системийн бусад хэсэгт ашиглагдаж байгаа тул устах боломжгүй!");
				}
				else
				{
					SetOrShowErrMsg("tFenlenixMachine delete error: "+SqlE.Message);
				}
				// Returns without refreshing, so after a failed delete the row stays in the grid.
				return;
			}
			this.RefreshGrid();
            IsChangedDB = true;
        }

        /// <summary>
        /// Fires after the grid commits a row edit. An empty MachineName is rejected by reloading
        /// the grid, which throws away the edit.
        /// </summary>
        private void gvAccountType_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            if ((gvFenlenixMachine.GetRowCellValue(e.RowHandle, "MachineName")).ToString().Length == 0)
            {
                MessageBox.Show("Машины нэр хоосон байж болохгүй!");
                RefreshGrid();
                return;
            }

			SqlCommand comm=new SqlCommand("UPDATE tFenlenixMachine SET MachineName=@Name, SMGID=@SMGID, [Desc]=@Desc "+
                "WHERE FenlenixMachineID=@ID", Conn);
			comm.Parameters.Add("@Name",SqlDbType.NVarChar,100).Value=gvFenlenixMachine.GetRowCellValue(e.RowHandle, "MachineName"); 
            comm.Parameters.Add("@SMGID", SqlDbType.Int).Value = gvFenlenixMachine.GetRowCellValue(e.RowHandle, "SMGID");
			comm.Parameters.Add("@Desc",SqlDbType.NVarChar,100).Value=gvFenlenixMachine.GetRowCellValue(e.RowHandle, "Desc");
            comm.Parameters.Add("@ID", SqlDbType.Int).Value = gvFenlenixMachine.GetRowCellValue(e.RowHandle, "FenlenixMachineID");

			try
			{	
				// The reader is used only for RecordsAffected. A count of zero means no row had
				// that FenlenixMachineID, so the grid is reloaded to drop it.
				SqlDataReader res=comm.ExecuteReader();     
				if (res.RecordsAffected==0)
				{
					MessageBox.Show("Таны засварлаж буй машиныг системийн өөр хэсэгт устгасан байна!\nОдоо систем жагсаалтаас энэ мөрийг хасна!");
					res.Close();
					this.RefreshGrid();
				}
				res.Close();
			}
			catch (SqlException sqlE)
			{
				if (sqlE.Data["HelpLink.EvtID"] != null &&
					sqlE.Data["HelpLink.EvtID"].ToString()=="2627") //Duplicate value
                {
                    MessageBox.Show("Та давхардсан машины нэр оруулсан байна!");
                }
                else
                {
					SetOrShowErrMsg("tFenlenixMachine update error: "+sqlE.Message);
                }
				// After any SQL error the grid is reloaded, so the edit that failed is not left
				// showing.
				this.RefreshGrid();
				return;
			}
            IsChangedDB = true;
        }

        private void RefreshGrid()
        {
            // Adds a computed IDNo column, which the first grid column shows, and sorts the rows
            // by MachineName.
            DBRes.Fill(ds, "SELECT *, dbo.MakeIDNo(FenlenixMachineID) IDNo FROM tFenlenixMachine ORDER BY MachineName", tFenlenixMachine);

            gcFenlenixMachine.DataSource = ds.Tables[tFenlenixMachine];
            gcFenlenixMachine.RefreshDataSource();
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            int ID = -1;
            try
            {
                // Any failure here, such as no selected row or a value that is not an int, returns
                // quietly and leaves the form open.
                ID = (int)gvFenlenixMachine.GetRowCellValue(gvFenlenixMachine.GetSelectedRows()[0], "FenlenixMachineID");
            }
            catch 
            {
                return;
            }

            // For example, if the form opened with paramList[0]=5, picking 7 stores 7 in
            // resultList[1] and closes with OK. Picking 5 closes with Cancel and leaves
            // resultList[0] at 0.
            if (ID != iFenlenixMachineID)
            {
                resultList[1] = ID;
                DialogResult = DialogResult.OK;
                return;
            }
            DialogResult = DialogResult.Cancel;
        }

        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // resultList exists only in choose mode, so these flags are set only then. [2] can
            // become 1 even when the dialog was cancelled.
            if (IsChoose)
            {
                if (IsChangedDB)
                    resultList[2] = 1;

                if (DialogResult == DialogResult.OK)
                {
                    resultList[0] = 1;
                }
            }
        }

        private void btPrint_Click(object sender, EventArgs e)
        {
            ShowPrint(gcFenlenixMachine, "Сүлжих машинууд");
        }
    }
}
