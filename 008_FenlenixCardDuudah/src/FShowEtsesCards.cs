using System;
using System.Data;
using System.Windows.Forms;

using PluginInterface;

namespace FenlenixCardDuudah
{
    /// <summary>
    /// The cards now in the finishing workshop ('etses') whose work there is not done yet, for the
    /// finishing master to enter; the one picked comes back as CardNo (yy.mm-index).
    /// </summary>
    public partial class FShowEtsesCards : FormPlugin
    {
        public string CardNo = "";
        DataSet ds = new DataSet();

        public FShowEtsesCards()
        {
            InitializeComponent();
        }

        private void FShowEtsesCards_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, @"SELECT c.CardNo, z.ZagvarCode, zv.VarName, s.[Size], c.Quantity, m.date_moved
                FROM tCard c
                    INNER JOIN tCard_Move m ON m.id = dbo.GetCardLastMove(c.CardID)
                    LEFT JOIN tCardProperty cp ON c.CardID = cp.CardID
                    LEFT JOIN tZagvar z ON cp.ZagvarID = z.ZagvarID
                    LEFT JOIN tZagvarVar zv ON cp.ZagvarVarID = zv.ZagvarVarID
                    LEFT JOIN tClothesSize s ON cp.ClothesSizeID = s.ClothesSizeID
                WHERE m.to_tseh_id = dbo.GetTsehByCode('etses')
                    AND NOT EXISTS (SELECT 1 FROM tCard_Tseh_Order o
                        WHERE o.CardID = c.CardID AND o.TsehID = m.to_tseh_id AND o.date_completed IS NOT NULL)
                ORDER BY m.date_moved, c.CardNo", "Cards", CommandType.Text, false, Conn);
            gcCards.DataSource = ds.Tables["Cards"];
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            object cardNo = gvCards.GetRowCellValue(gvCards.FocusedRowHandle, "CardNo");
            if (NULL.Contains(cardNo))
            {
                MessageBox.Show("Карт сонгоогүй байна!");
                return;
            }
            CardNo = cardNo.ToString();
            DialogResult = DialogResult.OK;
        }

        private void gvCards_DoubleClick(object sender, EventArgs e)
        {
            btDone_Click(sender, e);
        }
    }
}
