using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace ZDCFactorGroup {
    public partial class FManageFactorGroup : PluginInterface.FormPlugin {
        /// <summary>
        /// -1 creates a new group; any other value is the FactorGroupID to load and update.
        /// </summary>
        public int iFactorGroupID = -1;

        private DataSet ds = new DataSet();

        public FManageFactorGroup() {
            InitializeComponent();
        }

        private void FManageFactorGroup_Load(object sender, EventArgs e) {
            DBRes.Fill(ds, "SELECT FactorGroupID, HeadID, GroupDesc FROM tZDCFactorGroup ORDER BY GroupDesc", "groups");
            DataTable heads = new DataTable();
            heads.Columns.Add("FactorGroupID", typeof(int));
            heads.Columns.Add("GroupDesc", typeof(string));
            heads.Rows.Add(-1, "- Толгой бүлэггүй -");
            // A group can't be put under itself or under one of its own sub-groups.
            foreach (DataRow row in ds.Tables["groups"].Rows) {
                if (!IsUnder((int)row["FactorGroupID"])) {
                    heads.Rows.Add(row["FactorGroupID"], row["GroupDesc"]);
                }
            }
            lueHead.Properties.DataSource = heads;
            lueHead.Properties.DisplayMember = "GroupDesc";
            lueHead.Properties.ValueMember = "FactorGroupID";
            lueHead.EditValue = -1;

            if (iFactorGroupID == -1) {
                Text = "Бүлэг нэмэх";
            } else {
                DataRow[] rows = ds.Tables["groups"].Select("FactorGroupID=" + iFactorGroupID);
                tbGroupDesc.Text = rows[0]["GroupDesc"].ToString();
                if (rows[0]["HeadID"] != DBNull.Value) {
                    lueHead.EditValue = (int)rows[0]["HeadID"];
                }
                Text = "Бүлэг засах";
            }
        }

        // True when the group id is this group or lies below it.
        private bool IsUnder(int id) {
            for (int i = 0; i < ds.Tables["groups"].Rows.Count && id != -1; i++) {
                if (id == iFactorGroupID) {
                    return true;
                }
                DataRow[] rows = ds.Tables["groups"].Select("FactorGroupID=" + id);
                id = (rows.Length == 0 || rows[0]["HeadID"] == DBNull.Value) ? -1 : (int)rows[0]["HeadID"];
            }
            return false;
        }

        private void btDone_Click(object sender, EventArgs e) {
            if (tbGroupDesc.Text.Trim().Length == 0) {
                MessageBox.Show("Бүлгийн нэрийг оруулаагүй байна!\nүүнийг заавал оруулах ёстой!", "");
                return;
            }
            SqlCommand command = new SqlCommand("", Conn);
            if (iFactorGroupID == -1) {
                command.CommandText = "INSERT INTO tZDCFactorGroup (HeadID, GroupDesc) VALUES (@HeadID, @GroupDesc)";
            } else {
                command.CommandText = "UPDATE tZDCFactorGroup SET HeadID=@HeadID, GroupDesc=@GroupDesc WHERE FactorGroupID=@FactorGroupID";
                command.Parameters.Add("@FactorGroupID", SqlDbType.Int).Value = iFactorGroupID;
            }
            int iHeadID = lueHead.EditValue == null ? -1 : Convert.ToInt32(lueHead.EditValue);
            command.Parameters.Add("@HeadID", SqlDbType.Int).Value = iHeadID == -1 ? (object)DBNull.Value : iHeadID;
            command.Parameters.Add("@GroupDesc", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbGroupDesc.Text.Trim());
            try {
                command.ExecuteNonQuery();
            }
            catch (SqlException ex) {
                if (ex.Number == 2627 || ex.Number == 2601) {
                    MessageBox.Show("Та давхардсан бүлгийн нэр оруулсан байна!", "");
                } else {
                    SetOrShowErrMsg("tZDCFactorGroup save error: " + ex.Message);
                }
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
