// Stand-in for DevExpress.XtraTab: XtraTabControl is a TabControl, XtraTabPage a TabPage.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum TabOrientation
    {
        Default,
        Horizontal,
        Vertical
    }

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public TabHeaderLocation HeaderLocation
        {
            get { return (TabHeaderLocation)Alignment; }
            set { Alignment = (TabAlignment)value; }
        }

        public TabOrientation HeaderOrientation { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraTabPage : TabPage
    {
    }
}
