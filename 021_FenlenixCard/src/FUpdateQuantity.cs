/*
 * Dialog that changes a card's quantity and records a new card weight on the card's last move. On
 * load it reads the current quantity into tbQuantity, clears the changed flag, then reads a
 * possible quantity and the last move's outgoing weight. btDone checks the inputs and the sub-card
 * total, asks for confirmation when the possible quantity is exceeded, then runs one transactional
 * SQL batch that writes the quantity into the card and its related rows. Callers must set iCardID
 * before the form loads, because every query filters by it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using PluginInterface;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace FenlenixCard
{
    public partial class FUpdateQuantity : FormPlugin
    {
        /// <summary>
        /// The setter adds the asterisk to the title only on a false-to-true change and removes it
        /// only on true-to-false, so setting the same value twice leaves the title alone.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return FIsChanged;
            }
            set
            {
                if (!FIsChanged)
                {
                    if (value)
                    {
                        Text = "Картын бүртгэл засах *";
                    }
                }
                if (FIsChanged && !value)
                {
                    Text = "Картын бүртгэл засах";
                }
                FIsChanged = value;
            }
        }

        private DataSet ds = new DataSet();
        private bool FIsChanged = false;
        /// <summary>
        /// Stays -1 unless the caller sets it, and then every query filters on CardID=-1.
        /// </summary>
        public int iCardID = -1;
        /// <summary>
        /// Set in Load and only compared in btDone; going over it asks the user to confirm instead
        /// of refusing.
        /// </summary>
        private int QuantityPossible;

        public FUpdateQuantity()
        {
            InitializeComponent();
        }

        private void InitAll()
        {
            // Rows[0] expects the card to exist; an empty result throws IndexOutOfRangeException
            // here.
            DBRes.Fill(ds, "SELECT Quantity FROM tCard WHERE CardID=" + iCardID.ToString(), "card");
            var drc = ds.Tables["card"].Rows[0];
            tbQuantity.Text = drc["Quantity"].ToString();
        }

        private void FManageStep1_Load(object sender, EventArgs e)
        {
            InitAll();
            // Filling tbQuantity above marked the card as changed.
            IsChanged = false;
            // The RIGHT OUTER JOIN keeps card properties with no matching vPosibleZahialga row,
            // and ISNULL turns that into 0 plus the card quantity, e.g. possible 5 and card 20
            // give 25. The LEFT JOIN picks only the move line of the card's last move, so
            // weight_to is DBNull when there is none.
            DBRes.Fill(ds, "SELECT ISNULL(p.Quantity,0) + c.Quantity Quantity, l.weight_out weight_to FROM    vPosibleZahialga p RIGHT OUTER JOIN    tCardProperty cp ON p.ListID = cp.ListID INNER JOIN    tCard c ON cp.CardID = c.CardID LEFT JOIN    tCard_Move_Line l on c.CardID = l.CardID AND l.move_id = dbo.GetCardLastMove(c.CardID) WHERE cp.CardID=" + iCardID.ToString(), "pz");
            var dr = ds.Tables["pz"].Rows[0];
            // The unboxing cast requires the SQL expression to come back as int.
            QuantityPossible = (int)dr["Quantity"];
            tbWeightOld.Text = dr["weight_to"].ToString();
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // Only edits to tbQuantity set IsChanged, so changing only the weight closes with OK
            // and writes nothing.
            if (!IsChanged)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }

            // Errors are collected so the user sees every problem in one message box.
            string sErr = "";
            if (tbQuantity.Text.Trim().Length == 0)
            {
                sErr += "Тоо ширхэгийг оруулаагүй байна!\n";
            }
            if (tbQuantity.Text.Trim().Length > 0 && !MiniFunc.IsNumeric(tbQuantity.Text.Trim()))
            {
                sErr += "Тоо ширхэгийг буруу оруулсан байна!\n";
            }
            if (!MiniFunc.isFloat(tbWeightNew.Text.Trim()))
            {
                sErr += "Картын шинэ жинг оруулаагүй эсвэл буруу оруулсан байна!\n";
            }
            // The comparison is on trimmed text, so "12" and "12.0" count as different weights.
            if (MiniFunc.isFloat(tbWeightNew.Text.Trim()) && tbWeightNew.Text.Trim() == tbWeightOld.Text.Trim())
            {
                sErr += "Картын шинэ жин нь хуучин жинтэй ижил байна. Картаа дахин жинлэнэ үү!\n";
            }
            // SUM over no sub cards still returns one row holding NULL, which is why the DBNull
            // test follows. With sub cards totalling 9, 9 + 1 > 9 rejects 9 and the minimum
            // accepted is 10.
            DBRes.Fill(ds, "SELECT SUM(Quantity) Quantity FROM tCard WHERE HeadCardID=" + iCardID.ToString(), "checksub");
            if (MiniFunc.IsNumeric(tbQuantity.Text.Trim()) && ds.Tables["checksub"].Rows.Count > 0 && ds.Tables["checksub"].Rows[0][0] != DBNull.Value && ((int)ds.Tables["checksub"].Rows[0][0] + 1) > Convert.ToInt32(tbQuantity.Text.Trim()))
            {
                sErr += "Тоо ширхэг нь энэ картын дэд картууд дахь тоо ширхэгээс багадаа 1 -р илүү байх ёстой!\n";
            }
            if (sErr != "")
            {
                System.Windows.Forms.MessageBox.Show(sErr);
                return;
            }

            if (QuantityPossible < Convert.ToInt32(tbQuantity.Text.Trim()))
            {
                if(System.Windows.Forms.MessageBox.Show("Таны оруулсан тоо ширхэг боломжит тоо ширхэгээс хэтэрсэн байна!\nТа үргэлжлүүлэх үү?", "Лавлагаа", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            // tCard is updated first because the later statements copy c.Quantity from it.
            // tCDWhoDo rescales cost and time by cdr.Quantity / QuantityOld, e.g. 10 / 20 * 100 =
            // 50, and nullif turns a zero QuantityOld into 0. UnelgeeHand is overwritten only
            // where it was already above 0. The CATCH block rolls back and re-raises at severity
            // 16, so ExecuteNonQuery throws.
            SqlCommand cmd = new SqlCommand(@"BEGIN TRY
                BEGIN TRANSACTION;
                UPDATE    tCard SET    Quantity = @Quantity WHERE CardID=@CardID;
                UPDATE tCard_Move_Line SET weight_out = @weight WHERE move_id = dbo.GetCardLastMove(@CardID) AND CardID=@CardID;
                UPDATE    tCardDamjlagaRouter SET    Quantity = c.Quantity FROM    tCardDamjlagaRouter cdr INNER JOIN    tCardRouter cr ON cdr.CardRouterID = cr.CardRouterID INNER JOIN    tCard c ON cr.CardID = c.CardID WHERE cr.CardID=@CardID;
                UPDATE tCardDamjlaga  SET  Quantity = c.Quantity FROM    tCardDamjlaga cd INNER JOIN    tCard c ON cd.CardID = c.CardID WHERE c.CardID=@CardID;
                UPDATE    tCDWhoDo SET    Quantity = c.Quantity,    UnelgeeFirst = isnull(cdr.Quantity / nullif(cast(c.QuantityOld as float), 0.0) * cdr.Cost, 0),    TimeWorked = isnull(cdr.Quantity / nullif(cast(c.QuantityOld as float), 0.0) * cdr.TimeToWork, 0) FROM    tCDWhoDo cw INNER JOIN    tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID INNER JOIN    tCard c ON cd.CardID = c.CardID INNER JOIN    tCardDamjlagaRouter cdr ON cd.CardDamjlagaID=cdr.CardDamjlagaID WHERE c.CardID=@CardID;
                UPDATE tCDWhoDo SET UnelgeeHand = cw.UnelgeeFirst FROM    tCDWhoDo cw INNER JOIN    tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID WHERE cw.UnelgeeHand > 0 AND cd.CardID=@CardID;
                UPDATE tCDCompleted SET QuantityCompleted = cw.Quantity FROM    tCDCompleted cc INNER JOIN    tCDWhoDo cw ON cc.CDWhoDoID = cw.CDWhoDoID INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID WHERE cd.CardID=@CardID;
                UPDATE dbo.tZahialgaPlanList SET    Quantity = c.Quantity FROM    tZahialgaPlanList zp INNER JOIN    tCard c ON zp.ZPLID = c.ZPLID WHERE c.CardID=@CardID;
                COMMIT TRANSACTION;
                END TRY
                BEGIN CATCH
                IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION;
                DECLARE @msg nvarchar(2048);
                SET @msg = ERROR_MESSAGE();
                RAISERROR('%s', 16, 1, @msg);
                END CATCH;", Conn);
            cmd.Parameters.Add("@CardID", SqlDbType.Int).Value = iCardID;
            cmd.Parameters.Add("@weight", SqlDbType.Float).Value = tbWeightNew.Text.Trim();
            cmd.Parameters.Add("@Quantity", SqlDbType.Int).Value = tbQuantity.Text.Trim();
            try {
                cmd.ExecuteNonQuery();
            }
            catch (Exception x)
            {
                // On failure the dialog stays open with the user's input intact.
                SetOrShowErrMsg(x.Message);
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// This also fires when InitAll fills the box, which is why Load resets IsChanged
        /// afterwards.
        /// </summary>
        private void tbQuantity_EditValueChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }
    }
}
