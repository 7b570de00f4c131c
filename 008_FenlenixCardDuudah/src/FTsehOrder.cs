using System;
using System.Data;
using System.Data.SqlClient;

using PluginInterface;

namespace FenlenixCardDuudah
{
    /// <summary>
    /// The workshops of a card's route (when it entered each, when its work there was done, the
    /// weights) and the moves it made. Read-only; PMain sets no Conn, so the shared connection serves.
    /// </summary>
    public partial class FTsehOrder : FormPlugin
    {
        public int iCardID = -1;
        DataSet ds = new DataSet();

        public FTsehOrder()
        {
            InitializeComponent();
        }

        private void FTsehOrder_Load(object sender, EventArgs e)
        {
            DBRes.AddParam(new SqlParameter("@CardID", SqlDbType.Int)).Value = iCardID;
            DBRes.Fill(ds, @"SELECT o.[Order], t.TsehName, o.date_moved, o.date_completed, o.temp_weight_in, o.temp_weight_out
                FROM tCard_Tseh_Order o INNER JOIN tTseh t ON o.TsehID = t.TsehID
                WHERE o.CardID = @CardID ORDER BY o.[Order]", "TsehOrder");
            gcTsehOrder.DataSource = ds.Tables["TsehOrder"];

            DBRes.AddParam(new SqlParameter("@CardID", SqlDbType.Int)).Value = iCardID;
            DBRes.Fill(ds, @"SELECT m.date_moved, f.TsehName FromTsehName, t.TsehName ToTsehName, l.weight_out
                FROM tCard_Move_Line l
                    INNER JOIN tCard_Move m ON l.move_id = m.id
                    LEFT JOIN tTseh f ON m.from_tseh_id = f.TsehID
                    INNER JOIN tTseh t ON m.to_tseh_id = t.TsehID
                WHERE l.CardID = @CardID ORDER BY m.date_moved, m.id", "Move");
            gcMove.DataSource = ds.Tables["Move"];
        }
    }
}
