using System;
using PluginInterface;

namespace LanroRen
{
    /// <summary>
    /// An entry of PMain's entries grid: opened with EntryId for an existing entry, without it for a
    /// new one. The entries' table and columns are named only by hidden strings (StringDecoder), so
    /// this form holds only what its callers use and saves nothing: it closes as Cancel (README).
    /// </summary>
    public partial class FUNZ_detail : FormPlugin
    {
        public int EntryId = -1;

        public FUNZ_detail()
        {
            InitializeComponent();
        }

        private void FUNZ_detail_Load(object sender, EventArgs e)
        {
            lblEntry.Text = EntryId < 0 ? @"Новая запись" : @"Запись № " + EntryId;
        }
    }
}
