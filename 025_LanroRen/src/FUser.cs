using System;
using System.Data;
using System.Windows.Forms;
using PluginInterface;

namespace LanroRen
{
    /// <summary>
    /// Picks one of the program's staff (staff_list, with the department of STAFF_INOF/DEPT_INFO).
    /// After OK, iUserID holds the chosen staff id.
    /// </summary>
    public partial class FUser : FormPlugin
    {
        /// <summary>The staff that are not deleted: id, department and both as one text.</summary>
        internal const string StaffSql = @"SELECT s.id, d.DEPT_NAME,
                CAST(s.id AS nvarchar(20)) + ISNULL(N' - ' + d.DEPT_NAME, N'') StaffName
            FROM staff_list s
                LEFT JOIN STAFF_INOF si ON si.STAFF_ID = s.id
                LEFT JOIN DEPT_INFO d ON d.DEPT_ID = si.STAFF_DEPT_ID
            WHERE ISNULL(s.is_deleted, 0) = 0
            ORDER BY s.id";

        private DataSet ds = new DataSet();
        public int iUserID = -1;

        public FUser()
        {
            InitializeComponent();
        }

        private void FUser_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, StaffSql, "staff", CommandType.Text, false, Conn);
            gcUser.DataSource = ds.Tables["staff"];
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            if (gvUser.FocusedRowHandle < 0)
            {
                return;
            }
            iUserID = Convert.ToInt32(gvUser.GetFocusedRowCellValue("id"));
            DialogResult = DialogResult.OK;
        }
    }
}
