using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace ZahialgaToUildver
{
    /// <summary>
    /// The internal orders and the plan lines (T-cards) of the focused order. Opens, for the focused
    /// order, its list by model, colour and size (FManageZahListPivot) and the cards of all its
    /// T-cards (FCreateCards); for the focused plan line, its cards (FCreateCard). Refreshes on OK.
    /// </summary>
    public partial class PMain : FormPlugin
    {
        DataSet ds = new DataSet();
        string tZahialga = "Zahialga";
        string tPlanList = "PlanList";

        public PMain()
        {
            InitializeComponent();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "SELECT DotoodZahialgaID, [Date], [Desc], DateToEndFenlenix, DateToEndOyox, DateToEnd "
                + "FROM tDotoodZahialga ORDER BY [Date] DESC, DotoodZahialgaID DESC", tZahialga);
            gcZahialga.DataSource = ds.Tables[tZahialga];
            RefreshPlanList();
        }

        int FocusedZahialgaID()
        {
            DataRow row = gvZahialga.GetFocusedDataRow();
            return row == null ? -1 : (int)row["DotoodZahialgaID"];
        }

        void RefreshPlanList()
        {
            DBRes.AddParam(new SqlParameter("@ZahialgaID", SqlDbType.Int)).Value = FocusedZahialgaID();
            DBRes.Fill(ds, "SELECT p.ZPLID, z.ZagvarCode, v.VarName, s.[Size], p.Quantity, "
                + "(SELECT STRING_AGG(c.CardNo, N', ') FROM tCard c WHERE c.ZPLID = p.ZPLID) CardNo "
                + "FROM tZahialgaPlanList p INNER JOIN tZagvar z ON p.ZagvarID = z.ZagvarID "
                + "LEFT JOIN tOMListCS cs ON p.OMListCSID = cs.OMListCSID LEFT JOIN tOMListDotood ol ON cs.OMListDotoodID = ol.OMListDotoodID "
                + "LEFT JOIN tZagvarVar v ON ol.ZagvarVarID = v.ZagvarVarID LEFT JOIN tClothesSize s ON cs.ClothesSizeID = s.ClothesSizeID "
                + "WHERE p.ZahialgaID = @ZahialgaID ORDER BY z.ZagvarCode, p.ZPLID", tPlanList);
            gcPlanList.DataSource = ds.Tables[tPlanList];
        }

        private void gvZahialga_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RefreshPlanList();
        }

        private void btZahList_Click(object sender, EventArgs e)
        {
            if (FocusedZahialgaID() < 0) return;
            FManageZahListPivot f = new FManageZahListPivot();
            f.Conn = Conn;
            f.iZahialgaID = FocusedZahialgaID();
            if (f.ShowDialog() == DialogResult.OK)
            {
                RefreshPlanList();
            }
            f.Dispose();
        }

        private void btCreateCards_Click(object sender, EventArgs e)
        {
            if (FocusedZahialgaID() < 0) return;
            FCreateCards f = new FCreateCards();
            f.Conn = Conn;
            f.iZahialgaID = FocusedZahialgaID();
            if (f.ShowDialog() == DialogResult.OK)
            {
                RefreshPlanList();
            }
            f.Dispose();
        }

        private void btCreateCard_Click(object sender, EventArgs e)
        {
            DataRow row = gvPlanList.GetFocusedDataRow();
            if (row == null) return;
            FCreateCard f = new FCreateCard();
            f.Conn = Conn;
            f.iZPLID = (int)row["ZPLID"];
            if (f.ShowDialog() == DialogResult.OK)
            {
                RefreshPlanList();
            }
            f.Dispose();
        }
    }
}
