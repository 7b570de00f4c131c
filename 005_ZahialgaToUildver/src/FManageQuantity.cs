using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace ZahialgaToUildver
{
    /// <summary>
    /// The quantity of one cell of an order's list (an order line's size, iZahListID = its
    /// OMListCSID). With no T-card (iZPLID = -1) it makes a plan line (a T-card) for part or all of
    /// the cell's quantity not yet planned; with one, it changes that T-card's quantity. The change
    /// is saved at once; OK means the data changed.
    /// </summary>
    public partial class FManageQuantity : FormPlugin
    {
        DataSet ds = new DataSet();
        public int iZahialgaID = -1;
        public int iZagvarID = -1;
        public int iZahListID = -1;
        public int iZPLID = -1;
        // The most the T-card may hold: the cell's quantity not on other T-cards.
        int iMaxQuantity;
        int iCardCount;

        public FManageQuantity()
        {
            InitializeComponent();
        }

        private void FManageQuantity_Load(object sender, EventArgs e)
        {
            DBRes.AddParam(new SqlParameter("@OMListCSID", SqlDbType.Int)).Value = iZahListID;
            DBRes.Fill(ds, "SELECT z.ZagvarCode, v.VarName, s.[Size], cs.Quantity, "
                + "ISNULL((SELECT SUM(p.Quantity) FROM tZahialgaPlanList p WHERE p.OMListCSID = cs.OMListCSID), 0) Planned "
                + "FROM tOMListCS cs INNER JOIN tOMListDotood ol ON cs.OMListDotoodID = ol.OMListDotoodID "
                + "INNER JOIN tZagvarVar v ON ol.ZagvarVarID = v.ZagvarVarID INNER JOIN tZagvar z ON v.ZagvarID = z.ZagvarID "
                + "INNER JOIN tClothesSize s ON cs.ClothesSizeID = s.ClothesSizeID WHERE cs.OMListCSID = @OMListCSID", "cell");
            DataRow r = ds.Tables["cell"].Rows[0];
            lbZagvar.Text = r["ZagvarCode"].ToString();
            lbColor.Text = r["VarName"].ToString();
            lbSize.Text = r["Size"].ToString();
            lbOrdered.Text = r["Quantity"].ToString();
            iMaxQuantity = (int)r["Quantity"] - (int)r["Planned"];
            lbNotPlanned.Text = iMaxQuantity.ToString();
            tbQuantity.Text = iMaxQuantity.ToString();
            if (iZPLID > 0)
            {
                Text = "Т-Картын тоо ширхэг засах";
                DBRes.AddParam(new SqlParameter("@ZPLID", SqlDbType.Int)).Value = iZPLID;
                DBRes.Fill(ds, "SELECT p.Quantity, (SELECT COUNT(*) FROM tCard c WHERE c.ZPLID = p.ZPLID) CardCount FROM tZahialgaPlanList p WHERE p.ZPLID = @ZPLID", "tcard");
                iMaxQuantity += (int)ds.Tables["tcard"].Rows[0]["Quantity"];
                iCardCount = (int)ds.Tables["tcard"].Rows[0]["CardCount"];
                tbQuantity.Text = ds.Tables["tcard"].Rows[0]["Quantity"].ToString();
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            if (iCardCount > 0)
            {
                MessageBox.Show("Уг Т-Картаас карт үүссэн байгаа тул тоо ширхэгийг өөрчлөх боломжгүй!");
                return;
            }
            if (!MiniFunc.IsNumeric(tbQuantity.Text.Trim()) || Convert.ToInt32(tbQuantity.Text.Trim()) <= 0)
            {
                MessageBox.Show("Тоо ширхэгийг оруулаагүй эсвэл буруу оруулсан байна!");
                return;
            }
            int iQuantity = Convert.ToInt32(tbQuantity.Text.Trim());
            if (iQuantity > iMaxQuantity)
            {
                MessageBox.Show("Тоо ширхэг нь Т-Карт үүсээгүй тоо ширхэгээс (" + iMaxQuantity.ToString() + ") их байж болохгүй!");
                return;
            }

            SqlCommand cmd;
            if (iZPLID > 0)
            {
                cmd = new SqlCommand("UPDATE tZahialgaPlanList SET Quantity = @Quantity WHERE ZPLID = @ZPLID", Conn);
                cmd.Parameters.Add("@ZPLID", SqlDbType.Int).Value = iZPLID;
            }
            else
            {
                cmd = new SqlCommand("INSERT INTO tZahialgaPlanList (ZahialgaID, ZagvarID, OMListCSID, Quantity) VALUES (@ZahialgaID, @ZagvarID, @OMListCSID, @Quantity)", Conn);
                cmd.Parameters.Add("@ZahialgaID", SqlDbType.Int).Value = iZahialgaID;
                cmd.Parameters.Add("@ZagvarID", SqlDbType.Int).Value = iZagvarID;
                cmd.Parameters.Add("@OMListCSID", SqlDbType.Int).Value = iZahListID;
            }
            cmd.Parameters.Add("@Quantity", SqlDbType.Int).Value = iQuantity;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                SetOrShowErrMsg(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
