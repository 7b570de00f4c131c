// Stand-in for DevExpress.XtraPrinting: the printing system component, with no settings of its own.
using System.ComponentModel;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component, ISupportInitialize
    {
        public PrintingSystem()
        {
        }

        public PrintingSystem(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
