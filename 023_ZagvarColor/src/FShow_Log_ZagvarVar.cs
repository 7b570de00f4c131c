using System;
using System.Data;
using System.Data.SqlClient;

namespace ZagvarColor
{
    /// <summary>
    /// The colour changes of a variant, oldest first, as the database logs them (tZagvarColorLog,
    /// filled by a trigger on tZagvarColor): a colour added, changed or removed, with its share.
    /// </summary>
    public partial class FShow_Log_ZagvarVar : PluginInterface.FormPlugin
    {
        private DataSet ds = new DataSet();
        private string tLog = "log";
        public int iZagvarVarID = -1;

        public FShow_Log_ZagvarVar()
        {
            InitializeComponent();
        }

        private void FShow_Log_ZagvarVar_Load(object sender, EventArgs e)
        {
            DBRes.AddParam(new SqlParameter("@var_id", SqlDbType.Int)).Value = iZagvarVarID;
            DBRes.Fill(ds, @"SELECT
                    l.LogDate,
                    case when l.UtasColorID_old is null then N'Нэмсэн' when l.UtasColorID_new is null then N'Хассан' else N'Зассан' end
                        action_str,
                    l.ColorNumber,
                    oc.ColorName old_color,
                    nc.ColorName new_color,
                    l.percent_done_old,
                    l.percent_done_new
                FROM
                    tZagvarColorLog l with (nolock) left join
                    tUtasColor oc with (nolock) on l.UtasColorID_old = oc.UtasColorID left join
                    tUtasColor nc with (nolock) on l.UtasColorID_new = nc.UtasColorID
                WHERE l.ZagvarVarID = @var_id
                order by l.id", tLog, CommandType.Text, false, Conn);
            gcLog.DataSource = ds.Tables[tLog];
        }
    }
}
