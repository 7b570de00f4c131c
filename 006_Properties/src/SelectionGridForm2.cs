using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;

public sealed class SelectionGridForm2 : FormPlugin
{
    private IContainer components;

    private PanelControl panelButtons;

    private SimpleButton buttonCancel;

    private SimpleButton buttonOk;

    private GridControl gridControl;

    private GridColumn columnFirst;

    private GridColumn columnSecond;

    private GridColumn columnThird;

    public GridView ResultsView;

    private DataSet dataSet = new DataSet();

    public SelectionGridForm2()
    {
        InitializeComponent();
        buttonOk.Image = (Image) _static.rm.GetObject(CallerStackProbe.oz(-1145365932));
        buttonCancel.Image = (Image) _static.rm.GetObject(CallerStackProbe.oz(-1145365983));
        ResultsView.RowCellStyle += new RowCellStyleEventHandler(ResultsView_RowCellStyle);
        ResultsView.KeyDown += new KeyEventHandler(ResultsView_KeyDown);
    }

    private void ResultsView_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
        if ((sender as GridView).IsCellSelected(e.RowHandle, e.Column))
        {
            e.Appearance.BackColor = Color.Blue;
            e.Appearance.ForeColor = Color.White;
        }
    }

    private string GetSelectedText(GridView view)
    {
        string cellSeparator = CallerStackProbe.oz(-1145363049);
        string rowSeparator = CallerStackProbe.oz(-1145363089);
        string selectedText = string.Empty;
        for (int i = 0; i < view.SelectedRowsCount; i++)
        {
            int rowHandle = view.GetSelectedRows()[i];
            string rowText = string.Empty;
            foreach (GridColumn gridColumn in view.GetSelectedCells(rowHandle))
            {
                rowText = rowText + ((rowText != string.Empty) ? cellSeparator : string.Empty) +
                        view.GetRowCellDisplayText(rowHandle, gridColumn);
            }

            selectedText = selectedText + ((selectedText != string.Empty) ? rowSeparator : string.Empty) + rowText;
        }

        return selectedText;
    }

    private void ResultsView_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            base.DialogResult = DialogResult.Cancel;
            return;
        }

        GridView gridView = sender as GridView;
        if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert) &&
            !gridView.IsEditing)
        {
            Clipboard.SetDataObject(this.GetSelectedText(gridView));
            e.Handled = true;
        }
    }

    private void SelectionGridForm2_Load(object sender, EventArgs e)
    {
        FormPlugin.DBRes.Fill(dataSet, CallerStackProbe.oz(-1145365956), CallerStackProbe.oz(-1145371302));
        gridControl.DataSource = dataSet.Tables[CallerStackProbe.oz(-1145371302)];
    }

    private void ButtonOk_Click(object sender, EventArgs e)
    {
        if (ResultsView.FocusedRowHandle < 0)
        {
            MessageBox.Show(CallerStackProbe.oz(-1145371349));
            return;
        }

        base.DialogResult = DialogResult.OK;
    }

    private void GridControl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (!_static._MouseCheck(e, this.ResultsView))
        {
            return;
        }

        this.ButtonOk_Click(null, null);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.panelButtons = new PanelControl();
        this.buttonCancel = new SimpleButton();
        this.buttonOk = new SimpleButton();
        this.gridControl = new GridControl();
        this.ResultsView = new GridView();
        this.columnFirst = new GridColumn();
        this.columnSecond = new GridColumn();
        this.columnThird = new GridColumn();
        ((ISupportInitialize) this.panelButtons).BeginInit();
        this.panelButtons.SuspendLayout();
        ((ISupportInitialize) this.gridControl).BeginInit();
        ((ISupportInitialize) this.ResultsView).BeginInit();
        base.SuspendLayout();
        this.panelButtons.BorderStyle = BorderStyles.NoBorder;
        this.panelButtons.Controls.Add(this.buttonCancel);
        this.panelButtons.Controls.Add(this.buttonOk);
        this.panelButtons.Dock = DockStyle.Bottom;
        this.panelButtons.Location = new Point(0, 290);
        this.panelButtons.Name = CallerStackProbe.oz(-1145371374);
        this.panelButtons.Size = new Size(509, 39);
        this.panelButtons.TabIndex = 10;
        this.buttonCancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Location = new Point(428, 8);
        this.buttonCancel.Name = CallerStackProbe.oz(-1145356845);
        this.buttonCancel.Size = new Size(73, 23);
        this.buttonCancel.TabIndex = 1;
        this.buttonCancel.Text = CallerStackProbe.oz(-1145371418);
        this.buttonOk.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.buttonOk.Location = new Point(329, 8);
        this.buttonOk.Name = CallerStackProbe.oz(-1145356801);
        this.buttonOk.Size = new Size(93, 23);
        this.buttonOk.TabIndex = 0;
        this.buttonOk.Text = CallerStackProbe.oz(-1145371447);
        this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
        this.gridControl.Dock = DockStyle.Fill;
        this.gridControl.Location = new Point(0, 0);
        this.gridControl.MainView = this.ResultsView;
        this.gridControl.Name = CallerStackProbe.oz(-1145363115);
        this.gridControl.Size = new Size(509, 290);
        this.gridControl.TabIndex = 11;
        this.gridControl.ViewCollection.AddRange(new BaseView[]
        {
            this.ResultsView
        });
        this.gridControl.MouseDoubleClick += new MouseEventHandler(this.GridControl_MouseDoubleClick);
        this.ResultsView.ColumnPanelRowHeight = 35;
        this.ResultsView.Columns.AddRange(new GridColumn[]
        {
            this.columnFirst,
            this.columnSecond,
            this.columnThird
        });
        this.ResultsView.GridControl = this.gridControl;
        this.ResultsView.Name = CallerStackProbe.oz(-1145363168);
        this.ResultsView.OptionsBehavior.Editable = false;
        this.ResultsView.OptionsSelection.MultiSelect = true;
        this.ResultsView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
        this.ResultsView.OptionsView.ColumnAutoWidth = false;
        this.ResultsView.OptionsView.ShowAutoFilterRow = true;
        this.ResultsView.OptionsView.ShowFooter = true;
        this.ResultsView.OptionsView.ShowGroupPanel = false;
        this.columnFirst.AppearanceHeader.Options.UseTextOptions = true;
        this.columnFirst.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.columnFirst.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
        this.columnFirst.Caption = CallerStackProbe.oz(-1145371430);
        this.columnFirst.FieldName = CallerStackProbe.oz(-1145360688);
        this.columnFirst.Name = CallerStackProbe.oz(-1145363227);
        this.columnFirst.Summary.AddRange(new GridSummaryItem[]
        {
            new GridColumnSummaryItem(SummaryItemType.Count, CallerStackProbe.oz(-1145360688), CallerStackProbe.oz(-1145371461))
        });
        this.columnFirst.Visible = true;
        this.columnFirst.VisibleIndex = 0;
        this.columnFirst.Width = 200;
        this.columnSecond.AppearanceHeader.Options.UseTextOptions = true;
        this.columnSecond.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.columnSecond.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
        this.columnSecond.Caption = CallerStackProbe.oz(-1145371520);
        this.columnSecond.FieldName = CallerStackProbe.oz(-1145360642);
        this.columnSecond.Name = CallerStackProbe.oz(-1145363246);
        this.columnSecond.Visible = true;
        this.columnSecond.VisibleIndex = 1;
        this.columnSecond.Width = 130;
        this.columnThird.AppearanceHeader.Options.UseTextOptions = true;
        this.columnThird.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.columnThird.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
        this.columnThird.Caption = CallerStackProbe.oz(-1145371529);
        this.columnThird.FieldName = CallerStackProbe.oz(-1145360623);
        this.columnThird.Name = CallerStackProbe.oz(-1145371614);
        this.columnThird.Visible = true;
        this.columnThird.VisibleIndex = 2;
        this.columnThird.Width = 130;
        base.AcceptButton = this.buttonOk;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.CancelButton = this.buttonCancel;
        base.ClientSize = new Size(509, 329);
        base.Controls.Add(this.gridControl);
        base.Controls.Add(this.panelButtons);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = CallerStackProbe.oz(-1145371596);
        base.ShowIcon = false;
        this.Text = CallerStackProbe.oz(-1145371617);
        base.Load += new EventHandler(this.SelectionGridForm2_Load);
        ((ISupportInitialize) this.panelButtons).EndInit();
        this.panelButtons.ResumeLayout(false);
        ((ISupportInitialize) this.gridControl).EndInit();
        ((ISupportInitialize) this.ResultsView).EndInit();
        base.ResumeLayout(false);
    }
}
