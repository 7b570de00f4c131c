using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PluginInterface;
using DevExpress.XtraGrid.Views.Base;

namespace ZagvarDamjlaga
{
    /// <summary>
    /// The models with a tick column (the other models FManageRow and FManageCostFactor repeat a
    /// change for) and the focused model's stages in their order; opens FManageRow for a new or
    /// the focused stage and FOneCost for the stage's direct rate.
    /// </summary>
    public partial class PMain : FormPlugin
    {
        DataSet ds = new DataSet();
        string tZagvar = "Zagvar";
        string tDamjlaga = "Damjlaga";
        /// <summary>
        /// The focused model, whose stages gcDamjlaga shows; -1 when none.
        /// </summary>
        public int iZagvarID = -1;
        /// <summary>
        /// The size FOneCost was last left on, which it opens on the next time.
        /// </summary>
        int iSize_ID = -1;

        public PMain()
        {
            InitializeComponent();
        }

        private void PMain_Load(object sender, EventArgs e)
        {
            DBRes.Fill(ds, "SELECT cast(0 as bit) IsChoosed, ZagvarID, ZagvarCode, ZagvarName, IsSubmitted FROM tZagvar ORDER BY ZagvarCode", tZagvar);
            gcZagvar.DataSource = ds.Tables[tZagvar];
            LoadDamjlaga(-1);

            if (!isEditable)
            {
                btNewRow.Enabled = false;
            }
        }

        /// <summary>
        /// The focused model's stages with their workshop and their cost: the sum of their cost
        /// factors for the size M and the first colour group, as FManageRow first shows it.
        /// </summary>
        private void LoadDamjlaga(int iFocusID)
        {
            DataRow row = gvZagvar.GetFocusedDataRow();
            iZagvarID = row == null ? -1 : (int)row["ZagvarID"];
            DBRes.AddParam(new SqlParameter("@ZagvarID", SqlDbType.Int)).Value = iZagvarID;
            DBRes.Fill(ds, "SELECT zd.ZagvarDamjlagaID, zd.[Order], di.DamjlagaName, t.TsehName, zd.[Desc], " +
                "   (SELECT SUM(v.Cost) FROM vZDCF v INNER JOIN tClothesSize s ON v.ClothesSizeID = s.ClothesSizeID " +
                "    WHERE v.ZagvarDamjlagaID = zd.ZagvarDamjlagaID AND s.[Size] = 'M' " +
                "      AND v.color_group_id = (SELECT MIN(g.id) FROM tZagvarVarGroup g)) Cost " +
                "FROM tZagvarDamjlaga zd INNER JOIN tDamjlagaInfo di ON zd.DamjlagaInfoID = di.DamjlagaInfoID " +
                "   LEFT JOIN tTseh t ON zd.TsehID = t.TsehID " +
                "WHERE zd.ZagvarID = @ZagvarID ORDER BY zd.[Order]", tDamjlaga);
            gcDamjlaga.DataSource = ds.Tables[tDamjlaga];
            DataRow[] rows = ds.Tables[tDamjlaga].Select("ZagvarDamjlagaID=" + iFocusID.ToString());
            if (rows.Length != 0)
                gvDamjlaga.FocusedRowHandle = gvDamjlaga.GetRowHandle(ds.Tables[tDamjlaga].Rows.IndexOf(rows[0]));
        }

        bool FocusedIsSubmitted()
        {
            DataRow row = gvZagvar.GetFocusedDataRow();
            return row != null && (bool)row["IsSubmitted"];
        }

        private void gvZagvar_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow row = gvZagvar.GetFocusedDataRow();
            if (row == null || (int)row["ZagvarID"] != iZagvarID)
                LoadDamjlaga(-1);
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            if (iZagvarID < 0) return;
            ManageRow(-1);
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            DataRow row = gvDamjlaga.GetFocusedDataRow();
            if (row == null) return;
            ManageRow((int)row["ZagvarDamjlagaID"]);
        }

        private void gvDamjlaga_DoubleClick(object sender, EventArgs e)
        {
            btEditRow_Click(sender, e);
        }

        /// <summary>
        /// The list is read again when the stage was saved, or when its cost factors changed even
        /// though the dialog was cancelled.
        /// </summary>
        private void ManageRow(int iZagvarDamjlagaID)
        {
            FManageRow f = new FManageRow(this);
            f.Conn = Conn;
            f.iZagvarID = iZagvarID;
            f.iZagvarDamjlagaID = iZagvarDamjlagaID;
            f.IsSubmitted = FocusedIsSubmitted();
            f.isEditable = isEditable;
            if (f.ShowDialog() == DialogResult.OK || f.IsZDCF_Changed)
                LoadDamjlaga(f.iZagvarDamjlagaID);
            f.Dispose();
        }

        private void btOneCost_Click(object sender, EventArgs e)
        {
            DataRow row = gvDamjlaga.GetFocusedDataRow();
            if (row == null) return;

            FOneCost f = new FOneCost();
            f.Conn = Conn;
            f.iZagvarDamjlagaID = (int)row["ZagvarDamjlagaID"];
            f.iSize_ID = iSize_ID;
            f.IsSubmitted = FocusedIsSubmitted();
            f.isEditable = isEditable;
            f.ShowDialog();
            if (!NULL.Contains(f.lueClothesSize.EditValue))
                iSize_ID = Convert.ToInt32(f.lueClothesSize.EditValue);
            f.Dispose();
        }
    }
}
