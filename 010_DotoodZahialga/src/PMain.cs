using System;
using System.Data;
using System.Windows.Forms;
using PluginInterface;

namespace DotoodZahialga
{
    /// <summary>
    /// The internal orders: lists tDotoodZahialga and opens FManageZahialga for a new order or the
    /// focused one, refreshing the list when the dialog saved.
    /// </summary>
    public partial class PMain : FormPlugin
    {
        DataSet ds = new DataSet();
        string tZahialga = "Zahialga";

        public PMain()
        {
            InitializeComponent();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        void RefreshGrid()
        {
            DBRes.Fill(ds, "SELECT DotoodZahialgaID, [Date], [Desc], IsProductsBelenClothes, IsHereglegch, DateToEndFenlenix, DateToEndOyox, DateToEnd "
                + "FROM tDotoodZahialga ORDER BY [Date] DESC, DotoodZahialgaID DESC", tZahialga);
            gcZahialga.DataSource = ds.Tables[tZahialga];
        }

        void FocusZahialga(int iDZID)
        {
            DataRow[] rows = ds.Tables[tZahialga].Select("DotoodZahialgaID=" + iDZID.ToString());
            if (rows.Length != 0)
            {
                gvZahialga.FocusedRowHandle = gvZahialga.GetRowHandle(ds.Tables[tZahialga].Rows.IndexOf(rows[0]));
            }
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManageZahialga f = new FManageZahialga();
            f.Conn = Conn;
            if (f.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
            }
            f.Dispose();
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            DataRow row = gvZahialga.GetFocusedDataRow();
            if (row == null) return;
            int iDZID = (int)row["DotoodZahialgaID"];
            FManageZahialga f = new FManageZahialga(iDZID);
            f.Conn = Conn;
            if (f.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
                FocusZahialga(iDZID);
            }
            f.Dispose();
        }

        private void gvZahialga_DoubleClick(object sender, EventArgs e)
        {
            btEditRow_Click(sender, e);
        }
    }
}
