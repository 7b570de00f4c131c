// Stand-in for the namespace DevExpress.XtraEditors.Popup (011 FManage names it in a using, no type of it).
// Its one type here is the base of an editor's drop-down window: a borderless form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupBaseForm : Form
    {
        public PopupBaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
        }
    }
}
