using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace UildverTimeInterval
{
    // The printout of a tab: the filters and the chart in the report header; PMain adds the tab's
    // pivot to the detail band.
    public partial class XtraReport1 : DevExpress.XtraReports.UI.XtraReport
    {
        public XtraReport1()
        {
            InitializeComponent();
        }
    }
}
