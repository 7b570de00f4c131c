using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace Zagvar
{
    /// <summary>
    /// The model register: lists tZagvar and opens the model's dialogs (basic data, copy, file
    /// archive) and its sub-modules (accessories, colours and weights) for the focused model.
    /// </summary>
    public partial class PMain : FormPlugin
    {
        DataSet ds = new DataSet();
        string tZagvar = "Zagvar";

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
            DBRes.Fill(ds, "SELECT z.ZagvarID, z.ZagvarCode, z.ZagvarName, g.GroupName, gg.name GageName, zl.LevelName, "
                + "ISNULL(SUBSTRING(l.LastName,1,1)+'.','')+l.FirstName LaborName, z.IsSubmitted "
                + "FROM tZagvar z left join tZagvarGroup g on z.ZagvarGroupID = g.ZagvarGroupID "
                + "left join tGage gg on z.gg_id = gg.id left join tZagvarLevel zl on z.ZagvarLevelID = zl.ZagvarLevelID "
                + "left join tLabor l on z.LaborID = l.LaborID ORDER BY z.ZagvarCode", tZagvar);
            gcZagvar.DataSource = ds.Tables[tZagvar];
        }

        void FocusZagvar(int iZagvarID)
        {
            DataRow[] rows = ds.Tables[tZagvar].Select("ZagvarID=" + iZagvarID.ToString());
            if (rows.Length != 0)
            {
                gvZagvar.FocusedRowHandle = gvZagvar.GetRowHandle(ds.Tables[tZagvar].Rows.IndexOf(rows[0]));
            }
        }

        // The focused model's id, or -1 when no model is focused.
        int FocusedZagvarID()
        {
            DataRow row = gvZagvar.GetFocusedDataRow();
            return row == null ? -1 : (int)row["ZagvarID"];
        }

        bool FocusedIsSubmitted()
        {
            DataRow row = gvZagvar.GetFocusedDataRow();
            return row != null && (bool)row["IsSubmitted"];
        }

        // FEditRow only updates a row, so a new model is a row made here first; it goes again
        // when the dialog is left without saving.
        private void btNewRow_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO tZagvar (ZagvarCode, InDate) SELECT @ZagvarCode, GETDATE() SELECT CAST(SCOPE_IDENTITY() AS int)", Conn);
            cmd.Parameters.Add("@ZagvarCode", SqlDbType.NVarChar, 100).Value = "";
            int iZagvarID;
            try
            {
                iZagvarID = (int)cmd.ExecuteScalar();
            }
            catch (SqlException SQLexc)
            {
                SetOrShowErrMsg(SQLexc.Message);
                return;
            }
            if (!EditZagvar(iZagvarID, false))
            {
                cmd = new SqlCommand("DELETE FROM tZagvar WHERE ZagvarID=@ZagvarID", Conn);
                cmd.Parameters.Add("@ZagvarID", SqlDbType.Int).Value = iZagvarID;
                cmd.ExecuteNonQuery();
            }
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            if (FocusedZagvarID() < 0) return;
            EditZagvar(FocusedZagvarID(), FocusedIsSubmitted());
        }

        private void gvZagvar_DoubleClick(object sender, EventArgs e)
        {
            btEditRow_Click(sender, e);
        }

        bool EditZagvar(int iZagvarID, bool IsSubmitted)
        {
            FEditRow f = new FEditRow();
            f.Conn = Conn;
            f.iZagvarID = iZagvarID;
            f.IsSubmitted = IsSubmitted;
            bool IsSaved = f.ShowDialog() == DialogResult.OK;
            f.Dispose();
            if (IsSaved)
            {
                RefreshGrid();
                FocusZagvar(iZagvarID);
            }
            return IsSaved;
        }

        // The copy runs in the database (spCopyZagvar) in one transaction.
        private void btCopy_Click(object sender, EventArgs e)
        {
            FZagvarCodeForCopy f = new FZagvarCodeForCopy();
            f.Conn = Conn;
            if (f.ShowDialog() != DialogResult.OK)
            {
                f.Dispose();
                return;
            }
            SqlTransaction tran = Conn.BeginTransaction();
            SqlCommand cmd = new SqlCommand("spCopyZagvar", Conn, tran);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@ZagvarCode", SqlDbType.NVarChar, 100).Value = f.NewZagvarCode;
            cmd.Parameters.Add("@CopyZagvarID", SqlDbType.Int).Value = f.CopyZagvarID;
            cmd.Parameters.Add("@IsCopyGeneral", SqlDbType.Bit).Value = f.IsCopyGeneral;
            cmd.Parameters.Add("@IsCopyDamjlaga", SqlDbType.Bit).Value = f.IsCopyDamjlaga;
            cmd.Parameters.Add("@IsCopyTime", SqlDbType.Bit).Value = f.IsCopyTime;
            cmd.Parameters.Add("@IsCopyColor", SqlDbType.Bit).Value = f.IsCopyColor;
            cmd.Parameters.Add("@IsCopyOtherThing", SqlDbType.Bit).Value = f.IsCopyOtherThing;
            f.Dispose();
            int iZagvarID;
            try
            {
                iZagvarID = (int)cmd.ExecuteScalar();
                tran.Commit();
            }
            catch (SqlException SQLexc)
            {
                tran.Rollback();
                if (SQLexc.Number == 2627 || SQLexc.Number == 2601)
                    MessageBox.Show("Ийм кодтой загвар бүртгэгдсэн байна!");
                else
                    SetOrShowErrMsg(SQLexc.Message);
                return;
            }
            RefreshGrid();
            FocusZagvar(iZagvarID);
        }

        private void btArchive_Click(object sender, EventArgs e)
        {
            FManageArchiveFiles f = new FManageArchiveFiles();
            f.Conn = Conn;
            f.ShowDialog();
            f.Dispose();
        }

        // 004 takes the model and its approval; it is a module of its own.
        private void btOtherThing_Click(object sender, EventArgs e)
        {
            if (FocusedZagvarID() < 0) return;
            ShowModule("ZagvarOtherThing", new object[] { FocusedZagvarID(), FocusedIsSubmitted() });
        }

        // 023 takes the model.
        private void btColor_Click(object sender, EventArgs e)
        {
            if (FocusedZagvarID() < 0) return;
            ShowModule("ZagvarColor", new object[] { FocusedZagvarID() });
        }
    }
}
