using System.Windows.Forms;
namespace PluginForms
{
    public partial class ucArchive : UserControl
    {
        public ucArchive() { }
        public void UCLoad() { }
    }
}
