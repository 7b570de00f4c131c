/*
 * Shows the factor-group hierarchy from tZDCFactorGroup as a tree, where each row's HeadID points
 * to its parent's FactorGroupID. Adding and editing go through an FManageFactorGroup dialog,
 * deleting runs a direct SQL DELETE, and each successful change reloads the tree and sets
 * IsChangedDB. When the host passes parameters, the form runs in choose mode: picking a group
 * writes its key into resultList and closes the dialog, and on close resultList also records
 * whether a choice was made and whether the data changed.
 */
using System;
using PluginInterface;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace ZDCFactorGroup {
    public partial class PMain : PluginInterface.FormPlugin {
        public PMain() {
            InitializeComponent();
        }

        private void InitGrid() {
            // Choose mode starts only when paramList holds at least one value; paramList[0] must
            // be a boxed int, or the cast throws. Slots 0 and 2 start at 0, and slot 1 stays unset
            // until a group is chosen.
            if (paramList != null && paramList.Length > 0) {
                IsChoose = true;
                iFactorGroupID = (int)paramList[0];
                resultList = new object[3];
                resultList[0] = 0;
                resultList[2] = 0;
            }
            RefreshTree();
        }

        private void PMain_Load(object sender, EventArgs e) {
            InitGrid();

            // Edit and delete rights are applied after the first load by hiding the layout items,
            // not only the buttons.
            if (!isEditable) {
                lciNewRow.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciEditRow.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            if (!isDeletable) {
                lciDeleteRow.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        private bool FIsChoose = false;
        private bool IsChoose {
            get { return FIsChoose; }

            // The setter only ever reveals the Choose and Cancel items, so leaving choose mode
            // would not hide them again.
            set {
                if (FIsChoose != value) {
                    FIsChoose = value;

                    if (FIsChoose == true) {
                        lciChoose.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                        lciCancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                }
            }
        }

        private bool IsChangedDB = false;

        private void btNewRow_Click(object sender, EventArgs e) {
            FManageFactorGroup manageFactorGroup = new FManageFactorGroup();
            manageFactorGroup.Conn = Conn;
            if (manageFactorGroup.ShowDialog() == DialogResult.OK) {
                this.RefreshTree();
                IsChangedDB = true;
            }
            manageFactorGroup.Dispose();
        }

        private void btEditRow_Click(object sender, EventArgs e) {
            int iFactorGroupID = -1;
            // If reading the selected node's key throws, for example when nothing is selected, the
            // handler quietly does nothing.
            try {
                iFactorGroupID = (int)(trGroup.Selection[0].GetValue("FactorGroupID"));
            }
            catch {
                return;
            }

            FManageFactorGroup manageFactorGroup = new FManageFactorGroup();
            manageFactorGroup.Conn = Conn;
            manageFactorGroup.iFactorGroupID = iFactorGroupID;
            if (manageFactorGroup.ShowDialog() == DialogResult.OK) {
                this.RefreshTree();
                IsChangedDB = true;
            }
            manageFactorGroup.Dispose();
        }

        private void btDeleteRow_Click(object sender, EventArgs e) {
            int iFactorGroupID = -1;
            try {
                iFactorGroupID = (int)(trGroup.Selection[0].GetValue("FactorGroupID"));
            }
            catch {
                return;
            }

            DialogResult result = MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No) {
                return;
            }

            SqlCommand deleteCommand = new SqlCommand("DELETE FROM tZDCFactorGroup WHERE FactorGroupID=@FactorGroupID", Conn);
            deleteCommand.Parameters.AddWithValue("@FactorGroupID", iFactorGroupID);
            // On a database error the message is reported and the tree is not reloaded, so
            // IsChangedDB stays unchanged.
            try {
                deleteCommand.ExecuteNonQuery();
            }
            catch (SqlException ex) {
                SetOrShowErrMsg(ex.Message);
                return;
            }

            this.RefreshTree();
            IsChangedDB = true;
        }

        private DataSet ds = new DataSet();
        private string tZDCFactorGroup = "ZDCFactorGroup";

        private void RefreshTree() {
            // The ordering by HeadID and then GroupDesc sets the sibling order in the tree.
            DBRes.Fill(ds, "SELECT * FROM tZDCFactorGroup ORDER BY HeadID, GroupDesc", tZDCFactorGroup);
            this.trGroup.DataSource = ds.Tables[tZDCFactorGroup];
            this.trGroup.RefreshDataSource();
            this.trGroup.ExpandAll();
        }

        /// <summary>
        /// Holds the group passed in by the host, or -1. The local variables of the same name in
        /// the handlers shadow it.
        /// </summary>
        private int iFactorGroupID = -1;
        private void PMain_FormClosed(object sender, FormClosedEventArgs e) {
            //resultList[0]: Хэрэглэгч сонголт хийсэн эсэх [1:Cонголт хийсэн]
            //resultList[1]: ZDCFactorGroup=>FactorGroupID
            //resultList[2]: Датаг өөрчилсөн эсэх[1:Өөрчилсөн]

            if (IsChoose) {
                if (IsChangedDB) resultList[2] = 1;
                if (DialogResult == DialogResult.OK)
                    resultList[0] = 1;
            }
        }

        // ==> Dialog form-ийн Enter_Click үйлдлийг хийнэ.
        private void btChoose_Click(object sender, EventArgs e) {
            int iFactorGroupID = -1;
            try {
                iFactorGroupID = (int)(trGroup.Selection[0].GetValue("FactorGroupID"));
            }
            catch {
                return;
            }
            // Re-choosing the group that was passed in counts as a cancel. With 5 passed in,
            // selecting 5 closes with Cancel, while selecting 7 stores 7 in slot 1, closes with
            // OK, and slot 0 becomes 1 on close.
            if (iFactorGroupID != this.iFactorGroupID) {
                resultList[1] = iFactorGroupID;
                DialogResult = DialogResult.OK;
            } else {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void trGroup_DoubleClick(object sender, EventArgs e) {
            // A double-click selects a group only in choose mode.
            if (IsChoose) {
                btChoose_Click(null, new EventArgs());
            }
        }
    }
}
