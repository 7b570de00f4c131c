using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
namespace UildverTimeInterval
{
    partial class PMain
    {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn colttt;
        private DevExpress.XtraGrid.Columns.GridColumn coleeeeeeeeeeeee;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef;
        private DevExpress.XtraGrid.Columns.GridColumn coltestdef2;
        private DevExpress.XtraEditors.DateEdit deDateEnd;
        private DevExpress.XtraEditors.SimpleButton btFilterWithDateEnd;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit deDateStart;
        private System.Data.DataSet ds = new System.Data.DataSet();
        private string tGrid = "tGrid";
        private string tGrid1= "tGrid1";
        private string tGrid2 = "tGrid2";
        private string tGrid3 = "tGrid3";
        private string tGrid4 = "tGrid4";
        
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbIntervalType;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit lueZahialga;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraPivotGrid.PivotGridControl pvGrid1;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField5;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField6;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private DevExpress.XtraCharts.ChartControl chart1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraPivotGrid.PivotGridControl pvGrid2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField7;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField8;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField10;
        private DevExpress.XtraCharts.ChartControl chart2;
        private DevExpress.XtraEditors.SimpleButton btPrintGrid1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btPrintChart2;
        private System.Windows.Forms.Splitter splitter2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbTseh;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraCharts.ChartControl chart3;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btPrintChart3;
        private System.Windows.Forms.Splitter splitter3;
        private DevExpress.XtraPivotGrid.PivotGridControl pvGrid3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField9;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField11;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField12;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField13;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit lueZagvarGroup;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit lueZagvarSegment;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit cbChartStyle1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit cbChartStyle3;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit cbChartStyle2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraCharts.ChartControl chart4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit cbChartStyle4;
        private DevExpress.XtraEditors.SimpleButton btPrintChart4;
        private System.Windows.Forms.Splitter splitter4;
        private DevExpress.XtraPivotGrid.PivotGridControl pvGrid4;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField14;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField15;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField16;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField17;
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PMain));
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DataFilter dataFilter13 = new DevExpress.XtraCharts.DataFilter("TsehName", "System.String", DevExpress.XtraCharts.DataFilterCondition.Equal, "1. Сүлжсэн");
            DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DataFilter dataFilter14 = new DevExpress.XtraCharts.DataFilter("TsehName", "System.String", DevExpress.XtraCharts.DataFilterCondition.Equal, "2. Оёсон");
            DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DataFilter dataFilter15 = new DevExpress.XtraCharts.DataFilter("TsehName", "System.String", DevExpress.XtraCharts.DataFilterCondition.Equal, "3. Тушаасан");
            DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DataFilter dataFilter16 = new DevExpress.XtraCharts.DataFilter("TsehName", "System.String", DevExpress.XtraCharts.DataFilterCondition.Equal, "4. Акталсан/Ороосон");
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView3 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView4 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            DevExpress.XtraCharts.StackedAreaSeriesView stackedAreaSeriesView5 = new DevExpress.XtraCharts.StackedAreaSeriesView();
            this.colttt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coleeeeeeeeeeeee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltestdef2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btFilterWithDateEnd = new DevExpress.XtraEditors.SimpleButton();
            this.deDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lueZagvarGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lueZagvarSegment = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbTseh = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lueZahialga = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbIntervalType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.deDateStart = new DevExpress.XtraEditors.DateEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.chart1 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btPrintGrid1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbChartStyle1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pvGrid1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField5 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField6 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField4 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField1 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.chart4 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.cbChartStyle4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btPrintChart4 = new DevExpress.XtraEditors.SimpleButton();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.pvGrid4 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField14 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField15 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField16 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField17 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.chart3 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cbChartStyle3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btPrintChart3 = new DevExpress.XtraEditors.SimpleButton();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.pvGrid3 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField9 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField11 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField12 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.chart2 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbChartStyle2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btPrintChart2 = new DevExpress.XtraEditors.SimpleButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pvGrid2 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.pivotGridField2 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField7 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField8 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField10 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField13 = new DevExpress.XtraPivotGrid.PivotGridField();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTseh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZahialga.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntervalType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid1)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid4)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid3)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid2)).BeginInit();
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
            // btFilterWithDateEnd
            // 
            this.btFilterWithDateEnd.Image = ((System.Drawing.Image)(resources.GetObject("btFilterWithDateEnd.Image")));
            this.btFilterWithDateEnd.Location = new System.Drawing.Point(785, 8);
            this.btFilterWithDateEnd.Name = "btFilterWithDateEnd";
            this.btFilterWithDateEnd.Size = new System.Drawing.Size(92, 47);
            this.btFilterWithDateEnd.TabIndex = 14;
            this.btFilterWithDateEnd.Text = "Шүүх";
            this.btFilterWithDateEnd.Click += new System.EventHandler(this.btFilterWithDateEnd_Click);
            // 
            // deDateEnd
            // 
            this.deDateEnd.EditValue = null;
            this.deDateEnd.Location = new System.Drawing.Point(281, 8);
            this.deDateEnd.Name = "deDateEnd";
            this.deDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateEnd.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.deDateEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateEnd.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.deDateEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateEnd.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.deDateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDateEnd.Size = new System.Drawing.Size(106, 20);
            this.deDateEnd.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.lueZagvarGroup);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.lueZagvarSegment);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.cbTseh);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.lueZahialga);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cbIntervalType);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.deDateStart);
            this.panelControl1.Controls.Add(this.btFilterWithDateEnd);
            this.panelControl1.Controls.Add(this.deDateEnd);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(959, 64);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(569, 37);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(83, 13);
            this.labelControl7.TabIndex = 27;
            this.labelControl7.Text = "Загварын бүлэг:";
            // 
            // lueZagvarGroup
            // 
            this.lueZagvarGroup.Location = new System.Drawing.Point(658, 34);
            this.lueZagvarGroup.Name = "lueZagvarGroup";
            this.lueZagvarGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueZagvarGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Бүлэг", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lueZagvarGroup.Properties.DisplayMember = "GroupName";
            this.lueZagvarGroup.Properties.NullText = "";
            this.lueZagvarGroup.Properties.ValueMember = "ZagvarGroupID";
            this.lueZagvarGroup.Size = new System.Drawing.Size(106, 20);
            this.lueZagvarGroup.TabIndex = 26;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(606, 11);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(46, 13);
            this.labelControl6.TabIndex = 25;
            this.labelControl6.Text = "Сегмент:";
            // 
            // lueZagvarSegment
            // 
            this.lueZagvarSegment.Location = new System.Drawing.Point(658, 8);
            this.lueZagvarSegment.Name = "lueZagvarSegment";
            this.lueZagvarSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueZagvarSegment.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Сегмент", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lueZagvarSegment.Properties.DisplayMember = "name";
            this.lueZagvarSegment.Properties.NullText = "";
            this.lueZagvarSegment.Properties.ValueMember = "id";
            this.lueZagvarSegment.Size = new System.Drawing.Size(106, 20);
            this.lueZagvarSegment.TabIndex = 24;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(427, 37);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 13);
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "Цех:";
            // 
            // cbTseh
            // 
            this.cbTseh.Location = new System.Drawing.Point(457, 34);
            this.cbTseh.Name = "cbTseh";
            this.cbTseh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTseh.Properties.Items.AddRange(new object[] {
            "[Бүх цехээр]",
            "Сүлжсэн",
            "Оёсон",
            "Тушаасан",
            "Акталсан/Ороосон"});
            this.cbTseh.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbTseh.Size = new System.Drawing.Size(106, 20);
            this.cbTseh.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(90, 37);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(51, 13);
            this.labelControl4.TabIndex = 21;
            this.labelControl4.Text = "Захиалга:";
            // 
            // lueZahialga
            // 
            this.lueZahialga.Location = new System.Drawing.Point(147, 34);
            this.lueZahialga.Name = "lueZahialga";
            this.lueZahialga.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueZahialga.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ZahDesc", "Захиалга", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lueZahialga.Properties.DisplayMember = "ZahDesc";
            this.lueZahialga.Properties.NullText = "";
            this.lueZahialga.Properties.ValueMember = "DotoodZahialgaID";
            this.lueZahialga.Size = new System.Drawing.Size(240, 20);
            this.lueZahialga.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(412, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(39, 13);
            this.labelControl3.TabIndex = 19;
            this.labelControl3.Text = "Үечлэл:";
            // 
            // cbIntervalType
            // 
            this.cbIntervalType.Location = new System.Drawing.Point(457, 8);
            this.cbIntervalType.Name = "cbIntervalType";
            this.cbIntervalType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbIntervalType.Properties.Items.AddRange(new object[] {
            "Сараар",
            "7 хоногоор",
            "Өдрөөр"});
            this.cbIntervalType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbIntervalType.Size = new System.Drawing.Size(106, 20);
            this.cbIntervalType.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(259, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(16, 13);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = ">>";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(57, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 13);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Хамрах хугацаа:";
            // 
            // deDateStart
            // 
            this.deDateStart.EditValue = null;
            this.deDateStart.Location = new System.Drawing.Point(147, 8);
            this.deDateStart.Name = "deDateStart";
            this.deDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateStart.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.deDateStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateStart.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.deDateStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deDateStart.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.deDateStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDateStart.Size = new System.Drawing.Size(106, 20);
            this.deDateStart.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 64);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(959, 450);
            this.xtraTabControl1.TabIndex = 22;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage4,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.xtraTabControl1.Text = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.chart1);
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Controls.Add(this.splitter1);
            this.xtraTabPage1.Controls.Add(this.pvGrid1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(777, 441);
            this.xtraTabPage1.Text = " Цехээр";
            // 
            // chart1
            // 
            this.chart1.AppearanceName = "Northern Lights";
            xyDiagram3.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram3.AxisY.Range.SideMarginsEnabled = true;
            this.chart1.Diagram = xyDiagram3;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            series9.DataFilters.ClearAndAddRange(new DevExpress.XtraCharts.DataFilter[] {
            dataFilter13});
            series9.Name = "Series 1";
            series9.LegendText = "Сүлжсэн";
            series10.DataFilters.ClearAndAddRange(new DevExpress.XtraCharts.DataFilter[] {
            dataFilter14});
            series10.Name = "Series 2";
            series10.LegendText = "Оёсон";
            series11.DataFilters.ClearAndAddRange(new DevExpress.XtraCharts.DataFilter[] {
            dataFilter15});
            series11.Name = "Series 3";
            series11.LegendText = "Тушаасан";
            series12.DataFilters.ClearAndAddRange(new DevExpress.XtraCharts.DataFilter[] {
            dataFilter16});
            series12.Name = "Series 4";
            series12.LegendText = "Акталсан/Ороосон";
            this.chart1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series9,
            series10,
            series11,
            series12};
            this.chart1.Size = new System.Drawing.Size(777, 205);
            this.chart1.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btPrintGrid1);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.cbChartStyle1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 205);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(777, 38);
            this.panelControl2.TabIndex = 22;
            // 
            // btPrintGrid1
            // 
            this.btPrintGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrintGrid1.Image = ((System.Drawing.Image)(resources.GetObject("btPrintGrid1.Image")));
            this.btPrintGrid1.Location = new System.Drawing.Point(675, 8);
            this.btPrintGrid1.Name = "btPrintGrid1";
            this.btPrintGrid1.Size = new System.Drawing.Size(94, 23);
            this.btPrintGrid1.TabIndex = 0;
            this.btPrintGrid1.Text = "Хэвлэх";
            this.btPrintGrid1.Click += new System.EventHandler(this.btPrintGrid1_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(14, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(97, 13);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "Графикийн хэлбэр:";
            // 
            // cbChartStyle1
            // 
            this.cbChartStyle1.Location = new System.Drawing.Point(117, 9);
            this.cbChartStyle1.Name = "cbChartStyle1";
            this.cbChartStyle1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbChartStyle1.Properties.Items.AddRange(new object[] {
            "Bar",
            "Line",
            "Area",
            "Bar Stacked",
            "Area Stacked",
            "Line 3D",
            "Manhattan Bar"});
            this.cbChartStyle1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbChartStyle1.Size = new System.Drawing.Size(100, 20);
            this.cbChartStyle1.TabIndex = 3;
            this.cbChartStyle1.SelectedIndexChanged += new System.EventHandler(this.cbChartStyle1_SelectedIndexChanged);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 243);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(777, 4);
            this.splitter1.TabIndex = 24;
            this.splitter1.TabStop = false;
            // 
            // pvGrid1
            // 
            this.pvGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pvGrid1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pvGrid1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField5,
            this.pivotGridField6,
            this.pivotGridField4,
            this.pivotGridField1});
            this.pvGrid1.Location = new System.Drawing.Point(0, 247);
            this.pvGrid1.Name = "pvGrid1";
            this.pvGrid1.OptionsSelection.CellSelection = false;
            this.pvGrid1.OptionsView.ShowColumnHeaders = false;
            this.pvGrid1.OptionsView.ShowDataHeaders = false;
            this.pvGrid1.OptionsView.ShowFilterHeaders = false;
            this.pvGrid1.OptionsView.ShowFilterSeparatorBar = false;
            this.pvGrid1.Size = new System.Drawing.Size(777, 194);
            this.pvGrid1.TabIndex = 9;
            // 
            // pivotGridField5
            // 
            this.pivotGridField5.Appearance.Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pivotGridField5.Appearance.Value.Options.UseFont = true;
            this.pivotGridField5.Appearance.Value.Options.UseTextOptions = true;
            this.pivotGridField5.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField5.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField5.AreaIndex = 0;
            this.pivotGridField5.Caption = "Хугацааны үечлэл";
            this.pivotGridField5.FieldName = "interval_name";
            this.pivotGridField5.Name = "pivotGridField5";
            this.pivotGridField5.Width = 90;
            // 
            // pivotGridField6
            // 
            this.pivotGridField6.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField6.AreaIndex = 0;
            this.pivotGridField6.CellFormat.FormatString = "n0";
            this.pivotGridField6.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField6.FieldName = "Quantity";
            this.pivotGridField6.Name = "pivotGridField6";
            this.pivotGridField6.Width = 50;
            // 
            // pivotGridField4
            // 
            this.pivotGridField4.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField4.AreaIndex = 0;
            this.pivotGridField4.Caption = "Захиалга";
            this.pivotGridField4.FieldName = "ZahDesc";
            this.pivotGridField4.Name = "pivotGridField4";
            this.pivotGridField4.Width = 150;
            // 
            // pivotGridField1
            // 
            this.pivotGridField1.Appearance.Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pivotGridField1.Appearance.Value.Options.UseFont = true;
            this.pivotGridField1.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField1.AreaIndex = 1;
            this.pivotGridField1.Caption = "Цех";
            this.pivotGridField1.FieldName = "TsehName";
            this.pivotGridField1.Name = "pivotGridField1";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.chart4);
            this.xtraTabPage4.Controls.Add(this.panelControl3);
            this.xtraTabPage4.Controls.Add(this.splitter4);
            this.xtraTabPage4.Controls.Add(this.pvGrid4);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(777, 441);
            this.xtraTabPage4.Text = "Загварын сегментээр";
            // 
            // chart4
            // 
            this.chart4.AppearanceName = "Northern Lights";
            this.chart4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart4.Location = new System.Drawing.Point(0, 0);
            this.chart4.Name = "chart4";
            this.chart4.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chart4.SeriesTemplate.View = stackedAreaSeriesView3;
            this.chart4.Size = new System.Drawing.Size(777, 169);
            this.chart4.TabIndex = 34;
            // 
            // panelControl3
            // 
            this.panelControl3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl11);
            this.panelControl3.Controls.Add(this.cbChartStyle4);
            this.panelControl3.Controls.Add(this.btPrintChart4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 169);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(777, 38);
            this.panelControl3.TabIndex = 32;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(17, 12);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(97, 13);
            this.labelControl11.TabIndex = 6;
            this.labelControl11.Text = "Графикийн хэлбэр:";
            // 
            // cbChartStyle4
            // 
            this.cbChartStyle4.Location = new System.Drawing.Point(120, 9);
            this.cbChartStyle4.Name = "cbChartStyle4";
            this.cbChartStyle4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbChartStyle4.Properties.Items.AddRange(new object[] {
            "Bar",
            "Line",
            "Area",
            "Bar Stacked",
            "Area Stacked",
            "Line 3D",
            "Manhattan Bar"});
            this.cbChartStyle4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbChartStyle4.Size = new System.Drawing.Size(100, 20);
            this.cbChartStyle4.TabIndex = 5;
            this.cbChartStyle4.SelectedIndexChanged += new System.EventHandler(this.cbChartStyle4_SelectedIndexChanged);
            // 
            // btPrintChart4
            // 
            this.btPrintChart4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrintChart4.Image = ((System.Drawing.Image)(resources.GetObject("btPrintChart4.Image")));
            this.btPrintChart4.Location = new System.Drawing.Point(674, 8);
            this.btPrintChart4.Name = "btPrintChart4";
            this.btPrintChart4.Size = new System.Drawing.Size(94, 23);
            this.btPrintChart4.TabIndex = 0;
            this.btPrintChart4.Text = "Хэвлэх";
            this.btPrintChart4.Click += new System.EventHandler(this.btPrintChart4_Click);
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Location = new System.Drawing.Point(0, 207);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(777, 4);
            this.splitter4.TabIndex = 33;
            this.splitter4.TabStop = false;
            // 
            // pvGrid4
            // 
            this.pvGrid4.Cursor = System.Windows.Forms.Cursors.Default;
            this.pvGrid4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pvGrid4.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField14,
            this.pivotGridField15,
            this.pivotGridField16,
            this.pivotGridField17});
            this.pvGrid4.Location = new System.Drawing.Point(0, 211);
            this.pvGrid4.Name = "pvGrid4";
            this.pvGrid4.OptionsSelection.CellSelection = false;
            this.pvGrid4.OptionsView.ShowColumnHeaders = false;
            this.pvGrid4.OptionsView.ShowDataHeaders = false;
            this.pvGrid4.OptionsView.ShowFilterHeaders = false;
            this.pvGrid4.OptionsView.ShowFilterSeparatorBar = false;
            this.pvGrid4.Size = new System.Drawing.Size(777, 230);
            this.pvGrid4.TabIndex = 31;
            // 
            // pivotGridField14
            // 
            this.pivotGridField14.Appearance.Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pivotGridField14.Appearance.Value.Options.UseFont = true;
            this.pivotGridField14.Appearance.Value.Options.UseTextOptions = true;
            this.pivotGridField14.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField14.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField14.AreaIndex = 0;
            this.pivotGridField14.Caption = "Хугацааны үечлэл";
            this.pivotGridField14.FieldName = "interval_name";
            this.pivotGridField14.Name = "pivotGridField14";
            this.pivotGridField14.Width = 90;
            // 
            // pivotGridField15
            // 
            this.pivotGridField15.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField15.AreaIndex = 0;
            this.pivotGridField15.CellFormat.FormatString = "n0";
            this.pivotGridField15.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField15.FieldName = "Quantity";
            this.pivotGridField15.Name = "pivotGridField15";
            // 
            // pivotGridField16
            // 
            this.pivotGridField16.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField16.AreaIndex = 0;
            this.pivotGridField16.Caption = "Захиалга";
            this.pivotGridField16.FieldName = "ZahDesc";
            this.pivotGridField16.Name = "pivotGridField16";
            this.pivotGridField16.Width = 150;
            // 
            // pivotGridField17
            // 
            this.pivotGridField17.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField17.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField17.Appearance.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pivotGridField17.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField17.AreaIndex = 1;
            this.pivotGridField17.Caption = "Сегмент";
            this.pivotGridField17.FieldName = "SegmentNameShort";
            this.pivotGridField17.Name = "pivotGridField17";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.chart3);
            this.xtraTabPage2.Controls.Add(this.panelControl6);
            this.xtraTabPage2.Controls.Add(this.splitter3);
            this.xtraTabPage2.Controls.Add(this.pvGrid3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(777, 441);
            this.xtraTabPage2.Text = " Загварын сегмент: Эр, Эм, Хүүх";
            // 
            // chart3
            // 
            this.chart3.AppearanceName = "Northern Lights";
            this.chart3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart3.Location = new System.Drawing.Point(0, 0);
            this.chart3.Name = "chart3";
            this.chart3.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chart3.SeriesTemplate.View = stackedAreaSeriesView4;
            this.chart3.Size = new System.Drawing.Size(777, 169);
            this.chart3.TabIndex = 31;
            // 
            // panelControl6
            // 
            this.panelControl6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.labelControl9);
            this.panelControl6.Controls.Add(this.cbChartStyle3);
            this.panelControl6.Controls.Add(this.btPrintChart3);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl6.Location = new System.Drawing.Point(0, 169);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(777, 38);
            this.panelControl6.TabIndex = 28;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(17, 12);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(97, 13);
            this.labelControl9.TabIndex = 6;
            this.labelControl9.Text = "Графикийн хэлбэр:";
            // 
            // cbChartStyle3
            // 
            this.cbChartStyle3.Location = new System.Drawing.Point(120, 9);
            this.cbChartStyle3.Name = "cbChartStyle3";
            this.cbChartStyle3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbChartStyle3.Properties.Items.AddRange(new object[] {
            "Bar",
            "Line",
            "Area",
            "Bar Stacked",
            "Area Stacked",
            "Line 3D",
            "Manhattan Bar"});
            this.cbChartStyle3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbChartStyle3.Size = new System.Drawing.Size(100, 20);
            this.cbChartStyle3.TabIndex = 5;
            this.cbChartStyle3.SelectedIndexChanged += new System.EventHandler(this.cbChartStyle3_SelectedIndexChanged);
            // 
            // btPrintChart3
            // 
            this.btPrintChart3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrintChart3.Image = ((System.Drawing.Image)(resources.GetObject("btPrintChart3.Image")));
            this.btPrintChart3.Location = new System.Drawing.Point(674, 8);
            this.btPrintChart3.Name = "btPrintChart3";
            this.btPrintChart3.Size = new System.Drawing.Size(94, 23);
            this.btPrintChart3.TabIndex = 0;
            this.btPrintChart3.Text = "Хэвлэх";
            this.btPrintChart3.Click += new System.EventHandler(this.btPrintChart3_Click);
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 207);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(777, 4);
            this.splitter3.TabIndex = 30;
            this.splitter3.TabStop = false;
            // 
            // pvGrid3
            // 
            this.pvGrid3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pvGrid3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pvGrid3.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField3,
            this.pivotGridField9,
            this.pivotGridField11,
            this.pivotGridField12});
            this.pvGrid3.Location = new System.Drawing.Point(0, 211);
            this.pvGrid3.Name = "pvGrid3";
            this.pvGrid3.OptionsSelection.CellSelection = false;
            this.pvGrid3.OptionsView.ShowColumnHeaders = false;
            this.pvGrid3.OptionsView.ShowDataHeaders = false;
            this.pvGrid3.OptionsView.ShowFilterHeaders = false;
            this.pvGrid3.OptionsView.ShowFilterSeparatorBar = false;
            this.pvGrid3.Size = new System.Drawing.Size(777, 230);
            this.pvGrid3.TabIndex = 27;
            // 
            // pivotGridField3
            // 
            this.pivotGridField3.Appearance.Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pivotGridField3.Appearance.Value.Options.UseFont = true;
            this.pivotGridField3.Appearance.Value.Options.UseTextOptions = true;
            this.pivotGridField3.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField3.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField3.AreaIndex = 0;
            this.pivotGridField3.Caption = "Хугацааны үечлэл";
            this.pivotGridField3.FieldName = "interval_name";
            this.pivotGridField3.Name = "pivotGridField3";
            this.pivotGridField3.Width = 90;
            // 
            // pivotGridField9
            // 
            this.pivotGridField9.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField9.AreaIndex = 0;
            this.pivotGridField9.CellFormat.FormatString = "n0";
            this.pivotGridField9.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField9.FieldName = "Quantity";
            this.pivotGridField9.Name = "pivotGridField9";
            // 
            // pivotGridField11
            // 
            this.pivotGridField11.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField11.AreaIndex = 0;
            this.pivotGridField11.Caption = "Захиалга";
            this.pivotGridField11.FieldName = "ZahDesc";
            this.pivotGridField11.Name = "pivotGridField11";
            this.pivotGridField11.Width = 150;
            // 
            // pivotGridField12
            // 
            this.pivotGridField12.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField12.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField12.Appearance.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pivotGridField12.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField12.AreaIndex = 1;
            this.pivotGridField12.Caption = "Сегмент";
            this.pivotGridField12.FieldName = "SegmentName";
            this.pivotGridField12.Name = "pivotGridField12";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.chart2);
            this.xtraTabPage3.Controls.Add(this.panelControl4);
            this.xtraTabPage3.Controls.Add(this.splitter2);
            this.xtraTabPage3.Controls.Add(this.pvGrid2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(777, 441);
            this.xtraTabPage3.Text = " Загварын бүлгээр";
            // 
            // chart2
            // 
            this.chart2.AppearanceName = "Northern Lights";
            this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart2.Location = new System.Drawing.Point(0, 0);
            this.chart2.Name = "chart2";
            this.chart2.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chart2.SeriesTemplate.View = stackedAreaSeriesView5;
            this.chart2.Size = new System.Drawing.Size(777, 169);
            this.chart2.TabIndex = 11;
            // 
            // panelControl4
            // 
            this.panelControl4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.labelControl10);
            this.panelControl4.Controls.Add(this.cbChartStyle2);
            this.panelControl4.Controls.Add(this.btPrintChart2);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 169);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(777, 38);
            this.panelControl4.TabIndex = 24;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(12, 12);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(97, 13);
            this.labelControl10.TabIndex = 8;
            this.labelControl10.Text = "Графикийн хэлбэр:";
            // 
            // cbChartStyle2
            // 
            this.cbChartStyle2.Location = new System.Drawing.Point(115, 9);
            this.cbChartStyle2.Name = "cbChartStyle2";
            this.cbChartStyle2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbChartStyle2.Properties.Items.AddRange(new object[] {
            "Bar",
            "Line",
            "Area",
            "Bar Stacked",
            "Area Stacked",
            "Line 3D",
            "Manhattan Bar"});
            this.cbChartStyle2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbChartStyle2.Size = new System.Drawing.Size(100, 20);
            this.cbChartStyle2.TabIndex = 7;
            this.cbChartStyle2.SelectedIndexChanged += new System.EventHandler(this.cbChartStyle2_SelectedIndexChanged);
            // 
            // btPrintChart2
            // 
            this.btPrintChart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrintChart2.Image = ((System.Drawing.Image)(resources.GetObject("btPrintChart2.Image")));
            this.btPrintChart2.Location = new System.Drawing.Point(674, 8);
            this.btPrintChart2.Name = "btPrintChart2";
            this.btPrintChart2.Size = new System.Drawing.Size(94, 23);
            this.btPrintChart2.TabIndex = 0;
            this.btPrintChart2.Text = "Хэвлэх";
            this.btPrintChart2.Click += new System.EventHandler(this.btPrintChart2_Click);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 207);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(777, 4);
            this.splitter2.TabIndex = 26;
            this.splitter2.TabStop = false;
            // 
            // pvGrid2
            // 
            this.pvGrid2.Cursor = System.Windows.Forms.Cursors.Default;
            this.pvGrid2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pvGrid2.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pivotGridField2,
            this.pivotGridField7,
            this.pivotGridField8,
            this.pivotGridField10,
            this.pivotGridField13});
            this.pvGrid2.Location = new System.Drawing.Point(0, 211);
            this.pvGrid2.Name = "pvGrid2";
            this.pvGrid2.OptionsSelection.CellSelection = false;
            this.pvGrid2.OptionsView.ShowColumnHeaders = false;
            this.pvGrid2.OptionsView.ShowDataHeaders = false;
            this.pvGrid2.OptionsView.ShowFilterHeaders = false;
            this.pvGrid2.OptionsView.ShowFilterSeparatorBar = false;
            this.pvGrid2.Size = new System.Drawing.Size(777, 230);
            this.pvGrid2.TabIndex = 10;
            // 
            // pivotGridField2
            // 
            this.pivotGridField2.Appearance.Value.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pivotGridField2.Appearance.Value.Options.UseFont = true;
            this.pivotGridField2.Appearance.Value.Options.UseTextOptions = true;
            this.pivotGridField2.Appearance.Value.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField2.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField2.AreaIndex = 0;
            this.pivotGridField2.Caption = "Хугацааны үечлэл";
            this.pivotGridField2.FieldName = "interval_name";
            this.pivotGridField2.Name = "pivotGridField2";
            this.pivotGridField2.Width = 90;
            // 
            // pivotGridField7
            // 
            this.pivotGridField7.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pivotGridField7.AreaIndex = 0;
            this.pivotGridField7.CellFormat.FormatString = "n0";
            this.pivotGridField7.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pivotGridField7.FieldName = "Quantity";
            this.pivotGridField7.Name = "pivotGridField7";
            // 
            // pivotGridField8
            // 
            this.pivotGridField8.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField8.AreaIndex = 0;
            this.pivotGridField8.Caption = "Захиалга";
            this.pivotGridField8.FieldName = "ZahDesc";
            this.pivotGridField8.Name = "pivotGridField8";
            this.pivotGridField8.Width = 150;
            // 
            // pivotGridField10
            // 
            this.pivotGridField10.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField10.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField10.Appearance.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pivotGridField10.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField10.AreaIndex = 2;
            this.pivotGridField10.Caption = "Бүлэг";
            this.pivotGridField10.FieldName = "GroupName";
            this.pivotGridField10.Name = "pivotGridField10";
            // 
            // pivotGridField13
            // 
            this.pivotGridField13.Appearance.Header.Options.UseTextOptions = true;
            this.pivotGridField13.Appearance.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pivotGridField13.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pivotGridField13.AreaIndex = 1;
            this.pivotGridField13.Caption = "Сегмент";
            this.pivotGridField13.FieldName = "SegmentName";
            this.pivotGridField13.Name = "pivotGridField13";
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 514);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "PMain";
            this.Text = "Сүлжих үйлдвэрийн гүйцэтгэл: График";
            this.Load += new System.EventHandler(this.PMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZagvarSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTseh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueZahialga.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntervalType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid1)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid4)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid3)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(stackedAreaSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbChartStyle2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvGrid2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
