using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PluginInterface;

namespace FenlenixCard
{
    /// <summary>
    /// The cards with the records of their steps: a rework line for the focused record or the edit of
    /// a rework line (FManageBackReDo), and the correction of the focused card's quantity and weight
    /// (FUpdateQuantity).
    /// </summary>
    public partial class PMain : FormPlugin
    {
        DataSet ds = new DataSet();
        string tCard = "Card";
        string tWhoDo = "WhoDo";

        public PMain()
        {
            InitializeComponent();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            if (!isEditable)
            {
                btCreateReDo.Enabled = false;
                btEditReDo.Enabled = false;
                btUpdateQuantity.Enabled = false;
            }
            RefreshCards(-1);
        }

        /// <summary>Lists the cards, newest first, with the workshop their latest move took them to.</summary>
        private void RefreshCards(int iCardID)
        {
            DBRes.Fill(ds, @"SELECT c.CardID, c.CardNo, z.ZagvarCode, zv.VarName, s.[Size], c.Quantity, t.TsehName
                FROM tCard c
                    LEFT JOIN tCardProperty cp ON c.CardID = cp.CardID
                    LEFT JOIN tZagvar z ON cp.ZagvarID = z.ZagvarID
                    LEFT JOIN tZagvarVar zv ON cp.ZagvarVarID = zv.ZagvarVarID
                    LEFT JOIN tClothesSize s ON cp.ClothesSizeID = s.ClothesSizeID
                    LEFT JOIN tCard_Move m ON m.id = dbo.GetCardLastMove(c.CardID)
                    LEFT JOIN tTseh t ON m.to_tseh_id = t.TsehID
                ORDER BY c.CardID DESC", tCard);
            gcCard.DataSource = ds.Tables[tCard];
            for (int i = 0; i < gvCard.RowCount; i++)
            {
                if ((int)gvCard.GetRowCellValue(i, "CardID") == iCardID)
                {
                    gvCard.FocusedRowHandle = i;
                }
            }
            RefreshWhoDo();
        }

        /// <summary>Lists the step records of the focused card, reworks under the record they redo.</summary>
        private void RefreshWhoDo()
        {
            DBRes.AddParam(new SqlParameter("@CardID", SqlDbType.Int)).Value = FocusedCardID();
            DBRes.Fill(ds, @"SELECT cw.CDWhoDoID, di.DamjlagaName, ISNULL(l.LaborCode, vc.CommName) WhoDoneCode, cw.Quantity,
                    cw.UnelgeeFirst, cc.DateInState DateEnd, cw.CreatedDateForReDo, cw.[Desc]
                FROM tCDWhoDo cw
                    INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
                    INNER JOIN tDamjlagaInfo di ON cd.DamjlagaInfoID = di.DamjlagaInfoID
                    LEFT JOIN tCDCompleted cc ON cw.CDWhoDoID = cc.CDWhoDoID
                    LEFT JOIN tLabor l ON cw.LaborID = l.LaborID
                    LEFT JOIN vCommunicator vc ON cw.CommID = vc.CommunicatorID
                WHERE cd.CardID = @CardID
                ORDER BY cd.CardDamjlagaID, cw.CDWhoDoID", tWhoDo);
            gcWhoDo.DataSource = ds.Tables[tWhoDo];
        }

        private int FocusedCardID()
        {
            object id = gvCard.GetRowCellValue(gvCard.FocusedRowHandle, "CardID");
            return NULL.Contains(id) ? -1 : (int)id;
        }

        private int FocusedCDWhoDoID()
        {
            object id = gvWhoDo.GetRowCellValue(gvWhoDo.FocusedRowHandle, "CDWhoDoID");
            return NULL.Contains(id) ? -1 : (int)id;
        }

        private void gvCard_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (ds.Tables.Contains(tCard))
            {
                RefreshWhoDo();
            }
        }

        private void btCreateReDo_Click(object sender, EventArgs e)
        {
            ShowReDo(true);
        }

        private void btEditReDo_Click(object sender, EventArgs e)
        {
            if (FocusedCDWhoDoID() != -1 && NULL.Contains(gvWhoDo.GetRowCellValue(gvWhoDo.FocusedRowHandle, "CreatedDateForReDo")))
            {
                MessageBox.Show("Дахин хийлтийн мөр сонгоогүй байна!");
                return;
            }
            ShowReDo(false);
        }

        private void ShowReDo(bool IsCreateReDo)
        {
            int iCardID = FocusedCardID();
            if (FocusedCDWhoDoID() == -1)
            {
                MessageBox.Show("Дамжлагын бүртгэлийн мөр сонгоогүй байна!");
                return;
            }
            FManageBackReDo frm = new FManageBackReDo();
            frm.Conn = Conn;
            frm.iCardID = iCardID;
            frm.iCDWhoDoID = FocusedCDWhoDoID();
            frm.IsCreateReDo = IsCreateReDo;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshCards(iCardID);
            }
            frm.Dispose();
        }

        private void btUpdateQuantity_Click(object sender, EventArgs e)
        {
            int iCardID = FocusedCardID();
            if (iCardID == -1)
            {
                MessageBox.Show("Карт сонгоогүй байна!");
                return;
            }
            FUpdateQuantity frm = new FUpdateQuantity();
            frm.Conn = Conn;
            frm.iCardID = iCardID;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshCards(iCardID);
            }
            frm.Dispose();
        }
    }
}
