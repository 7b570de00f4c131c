using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace PluginInterface
{
    /// <summary>The program's shared resources (images, texts) and small UI helpers.</summary>
    public static class _static
    {
        public static ResourceManager rm;

        /// <summary>Takes the resources named resBaseName from asm, in the current culture.</summary>
        public static void _Culture(string resBaseName, Assembly asm)
        {
            rm = new ResourceManager(resBaseName, asm);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
        }

        /// <summary>True when the mouse event e lies on a data row of view.</summary>
        public static bool _MouseCheck(MouseEventArgs e, GridView view)
        {
            return view.CalcHitInfo(e.Location).InRow;
        }
    }
}
