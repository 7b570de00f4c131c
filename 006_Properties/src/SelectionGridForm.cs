/*
 * Shows a read-only grid in which single cells can be multi-selected. It is filled through
 * DBRes.Fill when the form is first shown. The constructor hooks two grid events. One paints
 * selected cells white on blue. The other cancels the dialog on Escape and copies the selected
 * cells to the clipboard on Ctrl+C or Ctrl+Insert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using PluginInterface;
using FOnlineFileStaffs;

public sealed class SelectionGridForm : FormPlugin {
	public SelectionGridForm() {
		InitializeComponent();
		gv.RowCellStyle += new RowCellStyleEventHandler(gv_RowCellStyle);
		gv.KeyDown += new KeyEventHandler(gv_KeyDown);
	}

	void gv_RowCellStyle(object sender, RowCellStyleEventArgs e) {
		GridView View = (sender as GridView);
		// Negative handles belong to non-data rows such as the auto-filter row, which keep their
		// normal look.
		if(e.RowHandle < 0) return;	

		if(View.IsCellSelected(e.RowHandle, e.Column)) {
			e.Appearance.BackColor = Color.Blue;
			e.Appearance.ForeColor = Color.White;
		}
	} 

	private string Get_Data(GridView View) {
		string S = Credentials.CellSplitChar;
		string R = Credentials.RowSplitChar;
		string Data = string.Empty;
		// Cells within a row are joined with CellSplitChar and rows are joined with RowSplitChar,
		// with a separator only before non-first items. For example, rows with cells A, B and C
		// give A, S, B, R, C.
		for(int i=0; i<View.SelectedRowsCount; i++) {
			int RowIndex = View.GetSelectedRows()[i];
			string RowText = string.Empty;
			foreach(GridColumn Column in View.GetSelectedCells(RowIndex)) {
				RowText += (RowText!=string.Empty? S : string.Empty) + View.GetRowCellDisplayText(RowIndex, Column);
			}		
			Data += (Data!=string.Empty? R : string.Empty) + RowText;
		}
		return Data;
	}

	void gv_KeyDown(object sender, KeyEventArgs e) {
		if(e.KeyCode == Keys.Escape) {
			// Setting DialogResult closes the form when it is shown modally.
			this.DialogResult = DialogResult.Cancel;
			return;
		}
		GridView View = (sender as GridView);
		if(e.Control) {
			if(e.KeyCode  == Keys.C || e.KeyCode == Keys.Insert) {
				// Copying is skipped while a cell editor is open. Marking the key as handled keeps
				// the grid from running its own copy.
				if(!View.IsEditing) {
					Clipboard.SetDataObject(Get_Data(View));
					e.Handled = true;
				}
			}
		}
	}

	private DataSet DS = new DataSet();

	private void frmCategories_Load(object sender, EventArgs e) {
	}
	private void frmCategories_Shown(object sender, EventArgs e) {
		// The data is loaded in Shown, so the form is already visible while the stored procedure
		// runs.
		DBRes.Fill(DS, "Sp_Admin_DiagonalView", "View_Category");
		gc.DataSource = DS.Tables["View_Category"];
	}
	#region --------------------------------------------------------------------------------------------------------- عمومی
	// از بین رفتن فرم
	protected override void Dispose(bool disposing) {
		if(disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion ------------------------------------------------------------------------------------------- عمومی

	#region Windows Form Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.gc = new DevExpress.XtraGrid.GridControl();
		this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.gcCaption = new DevExpress.XtraGrid.Columns.GridColumn();
		this.gcMemo = new DevExpress.XtraGrid.Columns.GridColumn();
		this.repositoryMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
		this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
		((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryMemoEdit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
		this.SuspendLayout();
		// 
		// gc
		// 
		this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gc.Location = new System.Drawing.Point(0, 0);
		this.gc.MainView = this.gv;
		this.gc.Name = "gc";
		this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryMemoEdit1});
		this.gc.Size = new System.Drawing.Size(722, 350);
		this.gc.TabIndex = 9;
		this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gv,
        this.gridView2});
		// 
		// gv
		// 
		this.gv.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
		this.gv.Appearance.Empty.Options.UseBackColor = true;
		this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gcCaption,
        this.gcMemo});
		this.gv.GridControl = this.gc;
		this.gv.Name = "gv";
		this.gv.OptionsBehavior.Editable = false;
		this.gv.OptionsSelection.MultiSelect = true;
		this.gv.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
		this.gv.OptionsView.RowAutoHeight = true;
		this.gv.OptionsView.ShowAutoFilterRow = true;
		this.gv.OptionsView.ShowGroupPanel = false;
		// 
		// gcCaption
		// 
		this.gcCaption.AppearanceHeader.Options.UseTextOptions = true;
		this.gcCaption.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.gcCaption.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.gcCaption.Caption = "کد سنگ";
		this.gcCaption.DisplayFormat.FormatString = "f0";
		this.gcCaption.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		this.gcCaption.FieldName = "SangCode";
		this.gcCaption.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
		this.gcCaption.Name = "gcCaption";
		this.gcCaption.Visible = true;
		this.gcCaption.VisibleIndex = 0;
		this.gcCaption.Width = 100;
		// 
		// gcMemo
		// 
		this.gcMemo.AppearanceHeader.Options.UseTextOptions = true;
		this.gcMemo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.gcMemo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.gcMemo.Caption = "تخفیف";
		this.gcMemo.ColumnEdit = this.repositoryMemoEdit1;
		this.gcMemo.FieldName = "Tanzilat";
		this.gcMemo.Name = "gcMemo";
		this.gcMemo.Visible = true;
		this.gcMemo.VisibleIndex = 1;
		this.gcMemo.Width = 604;
		// 
		// repositoryMemoEdit1
		// 
		this.repositoryMemoEdit1.Name = "repositoryMemoEdit1";
		// 
		// gridView2
		// 
		this.gridView2.GridControl = this.gc;
		this.gridView2.Name = "gridView2";
		// 
		// SelectionGridForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(722, 350);
		this.Controls.Add(this.gc);
		this.Name = "SelectionGridForm";
		this.ShowIcon = false;
		this.Text = "تخفیفات سنگ های مادر";
		this.Load += new System.EventHandler(this.frmCategories_Load);
		this.Shown += new System.EventHandler(this.frmCategories_Shown);
		((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryMemoEdit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion

	private System.ComponentModel.IContainer components;
	private DevExpress.XtraGrid.GridControl gc;
	private DevExpress.XtraGrid.Views.Grid.GridView gv;
	private DevExpress.XtraGrid.Columns.GridColumn gcCaption;
	private DevExpress.XtraGrid.Columns.GridColumn gcMemo;
	private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryMemoEdit1;
	private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
}
