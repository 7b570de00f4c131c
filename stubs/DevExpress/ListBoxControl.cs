// Stand-in for DevExpress.XtraEditors.ListBoxControl: a ListBox of items with the selected index.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox
    {
        public ListBoxControl()
        {
            IntegralHeight = false;
        }
    }
}
