namespace UildverTimeInterval
{
    partial class XtraReport1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbHamrahTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbInterval = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbSegment = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbZahialga = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbTsehName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbGroupName = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChartName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrChart1 = new DevExpress.XtraReports.UI.XRChart();
            ((System.ComponentModel.ISupportInitialize)(this.xrChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Height = 20;
            this.Detail.Name = "Detail";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.lbHamrahTime,
            this.xrLabel2,
            this.lbInterval,
            this.xrLabel3,
            this.lbSegment,
            this.xrLabel4,
            this.lbZahialga,
            this.xrLabel5,
            this.lbTsehName,
            this.xrLabel6,
            this.lbGroupName,
            this.lbChartName,
            this.xrChart1});
            this.ReportHeader.Height = 405;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.Location = new System.Drawing.Point(0, 40);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Size = new System.Drawing.Size(135, 20);
            this.xrLabel1.Text = "Хамрах хугацаа:";
            // 
            // lbHamrahTime
            // 
            this.lbHamrahTime.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbHamrahTime.Location = new System.Drawing.Point(135, 40);
            this.lbHamrahTime.Name = "lbHamrahTime";
            this.lbHamrahTime.Size = new System.Drawing.Size(175, 20);
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel2.Location = new System.Drawing.Point(320, 40);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Size = new System.Drawing.Size(70, 20);
            this.xrLabel2.Text = "Үечлэл:";
            // 
            // lbInterval
            // 
            this.lbInterval.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbInterval.Location = new System.Drawing.Point(390, 40);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(110, 20);
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel3.Location = new System.Drawing.Point(510, 40);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Size = new System.Drawing.Size(130, 20);
            this.xrLabel3.Text = "Сегмент:";
            // 
            // lbSegment
            // 
            this.lbSegment.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbSegment.Location = new System.Drawing.Point(640, 40);
            this.lbSegment.Name = "lbSegment";
            this.lbSegment.Size = new System.Drawing.Size(137, 20);
            // 
            // xrLabel4
            // 
            this.xrLabel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel4.Location = new System.Drawing.Point(0, 62);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Size = new System.Drawing.Size(135, 20);
            this.xrLabel4.Text = "Захиалга:";
            // 
            // lbZahialga
            // 
            this.lbZahialga.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbZahialga.Location = new System.Drawing.Point(135, 62);
            this.lbZahialga.Name = "lbZahialga";
            this.lbZahialga.Size = new System.Drawing.Size(175, 20);
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.Location = new System.Drawing.Point(320, 62);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Size = new System.Drawing.Size(70, 20);
            this.xrLabel5.Text = "Цех:";
            // 
            // lbTsehName
            // 
            this.lbTsehName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbTsehName.Location = new System.Drawing.Point(390, 62);
            this.lbTsehName.Name = "lbTsehName";
            this.lbTsehName.Size = new System.Drawing.Size(110, 20);
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel6.Location = new System.Drawing.Point(510, 62);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Size = new System.Drawing.Size(130, 20);
            this.xrLabel6.Text = "Загварын бүлэг:";
            // 
            // lbGroupName
            // 
            this.lbGroupName.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbGroupName.Location = new System.Drawing.Point(640, 62);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(137, 20);
            // 
            // lbChartName
            // 
            this.lbChartName.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lbChartName.Location = new System.Drawing.Point(0, 0);
            this.lbChartName.Name = "lbChartName";
            this.lbChartName.Size = new System.Drawing.Size(777, 30);
            // 
            // xrChart1
            // 
            this.xrChart1.Location = new System.Drawing.Point(0, 95);
            this.xrChart1.Name = "xrChart1";
            this.xrChart1.Size = new System.Drawing.Size(777, 300);
            // 
            // XtraReport1
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.ReportHeader});
            this.Name = "XtraReport1";
            ((System.ComponentModel.ISupportInitialize)(this.xrChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        public DevExpress.XtraReports.UI.XRLabel lbHamrahTime;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        public DevExpress.XtraReports.UI.XRLabel lbInterval;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        public DevExpress.XtraReports.UI.XRLabel lbSegment;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        public DevExpress.XtraReports.UI.XRLabel lbZahialga;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        public DevExpress.XtraReports.UI.XRLabel lbTsehName;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        public DevExpress.XtraReports.UI.XRLabel lbGroupName;
        public DevExpress.XtraReports.UI.XRLabel lbChartName;
        public DevExpress.XtraReports.UI.XRChart xrChart1;
    }
}
