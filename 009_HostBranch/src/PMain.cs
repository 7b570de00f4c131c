/*
 * Shows the branch hierarchy from tHostBranch as an editable tree and writes each change straight
 * back to the database over the plugin's shared connection. Cell edits become single-column
 * UPDATEs, and deletes go out directly. Adding a branch, re-parenting one or choosing the head
 * branch is done in dialogs. Each dialog gets a flat, indented list of branch names plus a
 * parallel ID list built from the tree. The dataset ds and iHeadBranchID are shared by every
 * handler. The tree is reloaded after a dialog returns OK or a write fails, and the Load handler
 * must fill it before any button works.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using PluginInterface;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;

namespace HostBranch 
{
	public class PMain : PluginInterface.FormPlugin 
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraTreeList.Columns.TreeListColumn BranchName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn BranchCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn Desc;
		private DevExpress.XtraEditors.SimpleButton btDeleteRow;
		private DevExpress.XtraEditors.SimpleButton btNewRow;
		private DevExpress.XtraTreeList.TreeList trvBranch;
		private DevExpress.XtraEditors.SimpleButton btChangeParent;
		private DevExpress.XtraEditors.SimpleButton btHeadBranch;
		private DevExpress.XtraEditors.LabelControl lbHeadBranch;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl groupControl1;

		/// <summary>
		/// Holds the branch table (named by tHostBranch) and the "h" table read from tHeadBranch;
		/// RefreshTree replaces only the branch table.
		/// </summary>
		DataSet ds=new DataSet();
		string tHostBranch="HOSTBRANCH";
		/// <summary>
		/// -1 means no head branch is set; otherwise it is a BranchID taken from tHeadBranch or
		/// from the head-branch dialog.
		/// </summary>
		int	iHeadBranchID=-1;

		public PMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void InitTree()
		{   		
			SqlDataAdapter adapter = new SqlDataAdapter(
				"SELECT * FROM tHostBranch ORDER BY BranchName", base.Conn);
			adapter.Fill(ds,tHostBranch);
			// The tree must be bound before the head label is set below, because that label is
			// found by searching tree nodes for the head BranchID.
			trvBranch.DataSource=ds.Tables[tHostBranch];
			trvBranch.ExpandAll();

			FormPlugin.DBRes.Fill(ds,"SELECT * FROM tHeadBranch","h");
			// Only the first row's first column is used as the head branch ID.
			if (ds.Tables["h"].Rows.Count>0)
			{
				iHeadBranchID=(int)(ds.Tables["h"].Rows[0][0]);
				lbHeadBranch.Text=trvBranch.FindNodeByFieldValue("BranchID",iHeadBranchID).GetValue("BranchName").ToString();
			}
			else
			{
				lbHeadBranch.Text="< Удирдах салбар сонгогдоогүй байна! >";
			}
		}

		private void PMain_Load(object sender, System.EventArgs e)
		{
			InitTree();
			// isEditable and isDeletable come from the plugin base; deleting is gated separately
			// from editing and adding.
			if (!isEditable)
			{
				trvBranch.OptionsBehavior.Editable=false;
				this.btNewRow.Enabled=false;
				this.btChangeParent.Enabled=false;
			}
			if (!isDeletable)
			{
				this.btDeleteRow.Enabled=false;
			}
		}

		private void trvBranch_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			string sqlstr="";
			SqlCommand cmd=new SqlCommand("",base.Conn);
			cmd.Parameters.Add("@BranchID",SqlDbType.Int).Value=e.Node.GetValue("BranchID");
			switch(e.Column.FieldName)
			{
					case "ParentID":
						sqlstr="ParentID=@ParentID";
						cmd.Parameters.Add("@ParentID",SqlDbType.Int).Value=e.Node.GetValue("ParentID");
						break;
					case "BranchName":
						sqlstr="BranchName=@BranchName";
						cmd.Parameters.Add("@BranchName",SqlDbType.NVarChar,100).Value=e.Node.GetValue("BranchName");
						break;
					case "BranchCode":
						sqlstr="BranchCode=@BranchCode";
						cmd.Parameters.Add("@BranchCode",SqlDbType.NVarChar,50).Value=e.Node.GetValue("BranchCode");
						break;
					case "Desc":
						// Desc is bracketed because DESC is an SQL keyword.
						sqlstr="[Desc]=@Desc";
						cmd.Parameters.Add("@Desc",SqlDbType.NVarChar,100).Value=e.Node.GetValue("Desc");
						break;
			}

			sqlstr="UPDATE tHostBranch SET "+sqlstr+" WHERE BranchID=@BranchID";
			cmd.CommandText=sqlstr;
			try
			{
				SqlDataReader sqlreader=cmd.ExecuteReader();
				// Zero affected rows means the branch no longer exists; the reader is closed
				// before reloading so the reload's query can run on the same connection.
				if (sqlreader.RecordsAffected==0) 
				{
					MessageBox.Show("Таны засварлаж буй салбарын мэдээллийг системийн өөр хэсэгт устгасан байна!\nОдоо систем салбарын жагсаалтаас энэ мөрийг хасна!");
					sqlreader.Close();
					RefreshTree();
				}
				sqlreader.Close();
			}
			catch(SqlException er)
			{
				// Event id 2627 gets its own message; every other SQL error goes to
				// SetOrShowErrMsg.
				if (er.Data["HelpLink.EvtID"]!=null && er.Data["HelpLink.EvtID"].ToString()=="2627")
				{
					MessageBox.Show("Та давхардсан Код оруулсан байна!");
				}
				else
				{
					SetOrShowErrMsg("tHostBranch update error: "+er.Message);
				}
				// Reloading discards the value the grid still shows for the rejected edit.
				RefreshTree();
			}
		}

		private void RefreshTree()
		{
			//Жагсаалт refresh хийх
			ds.Tables.Remove(tHostBranch);
			SqlDataAdapter adapter = new SqlDataAdapter(
				"SELECT * FROM tHostBranch ORDER BY BranchName",base.Conn);
			adapter.Fill(ds, tHostBranch);
			// Rebinds to the new DataTable object, since the previous one was removed from the
			// dataset.
			trvBranch.DataSource=ds.Tables[tHostBranch];
			trvBranch.RefreshDataSource();
			trvBranch.ExpandAll();
			adapter.Dispose();
		}

		private void btDeleteRow_Click(object sender, System.EventArgs e)
		{
			// Only the first selected node is acted on.
			if (trvBranch.Selection.Count==0)
				return;

			if (MessageBox.Show("Та энэ салбарыг устгавал үүнд харъялагдах ажилчдын бүртгэл мөн устах болно !!!\n"+
				"Та устгахдаа итгэлтэй байна уу?","Лавлагаа",MessageBoxButtons.YesNo,MessageBoxIcon.Question )==DialogResult.No)
				return;

			SqlCommand cmd=new SqlCommand("DELETE FROM tHostBranch WHERE BranchID=@BranchID",base.Conn);
			cmd.Parameters.Add("@BranchID",SqlDbType.Int).Value=trvBranch.Selection[0].GetValue("BranchID");
			try
			{
				SqlDataReader sqlreader=cmd.ExecuteReader();
				if (sqlreader.RecordsAffected==0)
				{
					MessageBox.Show("Таны устгах гэж буй салбарын мэдээллийг системийн өөр хэсэгт устгасан байна!\nОдоо систем салбарын жагсаалтаас энэ мөрийг хасна!");
				}
				sqlreader.Close();
				// The tree is reloaded whether or not a row was actually deleted.
				RefreshTree();
			}
			catch(SqlException er)
			{
				SetOrShowErrMsg("tHostBranch delete error: "+er.Message);
			}
		}

		private void btNewRow_Click(object sender, System.EventArgs e)
		{
			FNewRow frm=new FNewRow();
			frm.Conn=base.Conn;
			// The placeholder takes combo index 0, so combo index i+1 corresponds to
			// BranchIDList[i].
			frm.cbParent.Properties.Items.Add("- Толгой салбар байхгүй -");
			CreateComboList(trvBranch.Nodes,frm.cbParent,frm.BranchIDList);

			if (frm.cbParent.Properties.Items.Count>0)
				frm.cbParent.SelectedIndex=0;

			if(frm.ShowDialog()==DialogResult.OK) 
				RefreshTree();

			frm.Dispose();
		}

		private void btHeadBranch_Click(object sender, System.EventArgs e)
		{
			FChangeHead frm=new FChangeHead();
			frm.Conn=base.Conn;
			frm.cbParent.Properties.Items.Add("- Удирдах салбар байхгүй -");
			CreateComboList(trvBranch.Nodes,frm.cbParent,frm.BranchIDList);

			// A placeholder is always present, so with no head branch the placeholder is selected;
			// otherwise the head's ID is searched for.
			if (frm.cbParent.Properties.Items.Count>0 && iHeadBranchID<0)
				frm.cbParent.SelectedIndex=0;
			else
			{
				for(int i=0; i<frm.BranchIDList.Count; i++)
				{
					if (frm.BranchIDList[i]==iHeadBranchID)
					{
						// Example: a head ID found at BranchIDList[0] selects combo index 1. If
						// the ID is not found, the selection is left unchanged.
						frm.cbParent.SelectedIndex=i+1;
						break;
					}
				}
			}
			
			if(frm.ShowDialog()==DialogResult.OK) 
			{
				// Undo the offset of the leading "no head branch" item: combo index 3 maps to
				// BranchIDList[2]; index 0 clears the head branch.
				iHeadBranchID=frm.cbParent.SelectedIndex>0 ? frm.BranchIDList[frm.cbParent.SelectedIndex-1] : -1;
				lbHeadBranch.Text=iHeadBranchID<0 ? "< Удирдах салбар сонгогдоогүй байна! >" : trvBranch.FindNodeByFieldValue("BranchID",iHeadBranchID).GetValue("BranchName").ToString();
			}

			frm.Dispose();		
		}

		/// <summary>
		/// Walks the nodes depth-first in display order, prefixing "... " once per level, so a
		/// level-2 node shows as "... ... Name". IDs are appended in the same order, which keeps
		/// item positions and ID positions aligned.
		/// </summary>
		private void CreateComboList(TreeListNodes nodes,ComboBoxEdit cb,List<int> IDs)
		{
			foreach(TreeListNode nod in nodes)
			{
				string s="";

				for(int i=0;i<nod.Level;i++)
					s+="... "; 

				cb.Properties.Items.Add(s+nod.GetValue("BranchName").ToString());
				IDs.Add((int)nod.GetValue("BranchID"));

				if (nod.Nodes.Count>0)
					CreateComboList(nod.Nodes,cb,IDs);
			}
		}

		/// <summary>
		/// Same walk as the combo-box overload, but fills a list box for the change-parent dialog.
		/// </summary>
		private void CreateComboList(TreeListNodes nodes,ListBoxControl lb,List<int> IDs)
		{
			foreach(TreeListNode nod in nodes)
			{
				string s="";

				for(int i=0;i<nod.Level;i++)
					s+="... "; 

                lb.Items.Add(s+nod.GetValue("BranchName").ToString());
				IDs.Add((int)nod.GetValue("BranchID"));

				if (nod.Nodes.Count>0)
					CreateComboList(nod.Nodes,lb,IDs);
			}
		}

		private void btChangeParent_Click(object sender, System.EventArgs e)
		{
			if (trvBranch.Selection.Count==0)
				return;

			FChangeParent frm=new FChangeParent();
			frm.Conn=base.Conn;
			frm.ThisBranchID=(int)trvBranch.Selection[0].GetValue("BranchID");
			frm.lThisBranchName.Text="Та '"+trvBranch.Selection[0].GetValue("BranchName").ToString()+"'"+" салбарын толгой салбарыг доорхи салбаруудаас сонгож солино уу!";
			frm.lbBranch.Items.Add("- Толгой салбар байхгүй -");
			CreateComboList(trvBranch.Nodes,frm.lbBranch,frm.BranchIDList);

			// A branch with a DBNull parent selects the placeholder; otherwise the parent's ID is
			// located and offset by one.
			if (trvBranch.Selection[0].GetValue("ParentID")==System.DBNull.Value)
				frm.lbBranch.SelectedIndex=0;
			else
			{
				for(int i=0; i<frm.BranchIDList.Count; i++)
				{
					if (frm.BranchIDList[i]==(int)trvBranch.Selection[0].GetValue("ParentID"))
					{
						frm.lbBranch.SelectedIndex=i+1;
						break;
					}
				}
			}
			
			if(frm.ShowDialog()==DialogResult.OK) 
				RefreshTree();

			frm.Dispose();					
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            this.lbHeadBranch = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btHeadBranch = new DevExpress.XtraEditors.SimpleButton();
            this.btChangeParent = new DevExpress.XtraEditors.SimpleButton();
            this.btNewRow = new DevExpress.XtraEditors.SimpleButton();
            this.trvBranch = new DevExpress.XtraTreeList.TreeList();
            this.BranchName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.BranchCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Desc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btDeleteRow = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.trvBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbHeadBranch
            // 
            this.lbHeadBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeadBranch.Location = new System.Drawing.Point(111, 232);
            this.lbHeadBranch.Name = "lbHeadBranch";
            this.lbHeadBranch.Size = new System.Drawing.Size(63, 13);
            this.lbHeadBranch.TabIndex = 11;
            this.lbHeadBranch.Text = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(12, 232);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(93, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = " Удирдах салбар :";
            // 
            // btHeadBranch
            // 
            this.btHeadBranch.Image = ((System.Drawing.Image)(resources.GetObject("btHeadBranch.Image")));
            this.btHeadBranch.Location = new System.Drawing.Point(494, 12);
            this.btHeadBranch.Name = "btHeadBranch";
            this.btHeadBranch.Size = new System.Drawing.Size(141, 25);
            this.btHeadBranch.TabIndex = 9;
            this.btHeadBranch.Text = "Удирдах салбар";
            this.btHeadBranch.Click += new System.EventHandler(this.btHeadBranch_Click);
            // 
            // btChangeParent
            // 
            this.btChangeParent.Image = ((System.Drawing.Image)(resources.GetObject("btChangeParent.Image")));
            this.btChangeParent.Location = new System.Drawing.Point(333, 12);
            this.btChangeParent.Name = "btChangeParent";
            this.btChangeParent.Size = new System.Drawing.Size(151, 25);
            this.btChangeParent.TabIndex = 8;
            this.btChangeParent.Text = "Толгой салбарыг солих";
            this.btChangeParent.Click += new System.EventHandler(this.btChangeParent_Click);
            // 
            // btNewRow
            // 
            this.btNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btNewRow.Image")));
            this.btNewRow.Location = new System.Drawing.Point(12, 12);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new System.Drawing.Size(163, 25);
            this.btNewRow.TabIndex = 6;
            this.btNewRow.Text = "Шинэ салбар нэгж үүсгэх";
            this.btNewRow.Click += new System.EventHandler(this.btNewRow_Click);
            // 
            // trvBranch
            // 
            this.trvBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trvBranch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.BranchName,
            this.BranchCode,
            this.Desc});
            this.trvBranch.Cursor = System.Windows.Forms.Cursors.Default;
            this.trvBranch.KeyFieldName = "BranchID";
            this.trvBranch.Location = new System.Drawing.Point(12, 12);
            this.trvBranch.Name = "trvBranch";
            this.trvBranch.Size = new System.Drawing.Size(631, 214);
            this.trvBranch.TabIndex = 4;
            this.trvBranch.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.trvBranch_CellValueChanged);
            // 
            // BranchName
            // 
            this.BranchName.Caption = "Салбар нэгж";
            this.BranchName.FieldName = "BranchName";
            this.BranchName.Name = "BranchName";
            this.BranchName.OptionsColumn.AllowMove = false;
            this.BranchName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.BranchName.OptionsColumn.AllowSort = false;
            this.BranchName.Visible = true;
            this.BranchName.VisibleIndex = 0;
            this.BranchName.Width = 145;
            // 
            // BranchCode
            // 
            this.BranchCode.Caption = "Код";
            this.BranchCode.FieldName = "BranchCode";
            this.BranchCode.Name = "BranchCode";
            this.BranchCode.OptionsColumn.AllowMove = false;
            this.BranchCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.BranchCode.OptionsColumn.AllowSort = false;
            this.BranchCode.Visible = true;
            this.BranchCode.VisibleIndex = 1;
            this.BranchCode.Width = 54;
            // 
            // Desc
            // 
            this.Desc.Caption = "...";
            this.Desc.FieldName = "Desc";
            this.Desc.Name = "Desc";
            this.Desc.OptionsColumn.AllowMove = false;
            this.Desc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.Desc.OptionsColumn.AllowSort = false;
            this.Desc.Visible = true;
            this.Desc.VisibleIndex = 2;
            this.Desc.Width = 201;
            // 
            // btDeleteRow
            // 
            this.btDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteRow.Image")));
            this.btDeleteRow.Location = new System.Drawing.Point(185, 12);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new System.Drawing.Size(138, 25);
            this.btDeleteRow.TabIndex = 7;
            this.btDeleteRow.Text = "Салбар нэгж устгах";
            this.btDeleteRow.Click += new System.EventHandler(this.btDeleteRow_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Right;
            this.groupControl1.Controls.Add(this.btDeleteRow);
            this.groupControl1.Controls.Add(this.btNewRow);
            this.groupControl1.Controls.Add(this.btChangeParent);
            this.groupControl1.Controls.Add(this.btHeadBranch);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 251);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(655, 50);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "layoutControlGroup1";
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 301);
            this.Controls.Add(this.trvBranch);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.lbHeadBranch);
            this.Controls.Add(this.labelControl1);
            this.Name = "PMain";
            this.Text = "PMain";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trvBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
