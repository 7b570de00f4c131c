/*
 * Shows the rows of the tUtasGroup table in a grid and lets the user add, edit and delete them, or
 * pick one when the form is opened with parameters. Load calls InitGrid, which reads paramList; a
 * non-empty paramList switches the form to choose mode, records the currently assigned ID and
 * builds a three-slot resultList. Add and edit open FManageUtasGroup on the shared Conn, and
 * delete runs a parameterized DELETE. Each success reloads the grid through RefreshGrid and sets
 * IsChangedDB. On close in choose mode, slot 2 reports changes, slot 0 reports a choice, and slot
 * 1 holds the chosen ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using PluginInterface;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace UtasGroup
{
    public partial class PMain : FormPlugin
    {
        #region Variable
        private bool FIsChoose;
        /// <summary>
        /// The setter acts only when the value changes; turning it on shows the Choose and Cancel
        /// buttons, which the designer starts hidden.
        /// </summary>
        private bool IsChoose
        {
            get { return FIsChoose; }
            set
            {
                if (FIsChoose != value)
                {
                    FIsChoose = value;
                    if (FIsChoose)
                    {
                        btChoose.Visible = true;
                        btCancel.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the single table named by tUtasGroup, which is refilled on every reload.
        /// </summary>
        DataSet ds = new DataSet();
        string tUtasGroup = "UtasGroup";
        /// <summary>
        /// -1 means no current group was passed in; btChoose_Click compares the picked ID against
        /// this value.
        /// </summary>
        int iUtasGroupID = -1;
        /// <summary>
        /// Set after any successful add, edit or delete, and reported through resultList only in
        /// choose mode.
        /// </summary>
        bool IsChangedDB = false;
        #endregion

        public PMain()
        {
            InitializeComponent();
        }

        void InitGrid()
        {
            // resultList is created here, so PMain_FormClosed and btChoose_Click can write into it
            // only when paramList was given.
            if (paramList != null && paramList.Length > 0)
            {
                this.IsChoose = true;
                if (paramList[0] != null)
                {
                    // A null first element leaves the ID at -1, so any row picked counts as a
                    // different group.
                    this.iUtasGroupID = (int)paramList[0];
                }

                // Slots 0 and 2 start at 0; slot 1 is filled only when a different group is
                // chosen.
                resultList = new object[3];
                resultList[0] = 0; // default
                resultList[2] = 0; // default
            }

            DBRes.Fill(ds, "SELECT * FROM tUtasGroup ORDER BY UtasGroupName", tUtasGroup);
            gcUtasGroup.DataSource = ds.Tables[tUtasGroup];
        }

        #region Event Handler

        private void PMain_Load(object sender, EventArgs e)
        {
            InitGrid();

            // Edit stays blocked from both the button and the context menu; delete is handled the
            // same way below.
            if (!base.isEditable) //Утасны бүлэг бүртгэхийг шалгах
            {
                btNewRow.Enabled = false;
                btEditRow.Enabled = false;
                tsmEditRow.Enabled = false;
            }
            if (!base.isDeletable) //Утасны бүлэг устгахыг шалгах
            {
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManageUtasGroup fNew = new FManageUtasGroup();
            fNew.Conn = base.Conn;
            // The grid and the change flag are updated only on OK; cancelling the dialog leaves
            // both untouched.
            if (fNew.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
                IsChangedDB = true;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            fNew.Dispose();
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                // If no row yields a value, unboxing null throws, and the catch ends the handler
                // without opening the dialog.
                iID = (int)gvUtasGroup.GetRowCellValue(gvUtasGroup.FocusedRowHandle, "UtasGroupID");
            }
            catch
            {
                return;
            }

            FManageUtasGroup fEdit = new FManageUtasGroup();
            fEdit.Conn = base.Conn;
            fEdit.iUtasGroupID = iID;
            if (fEdit.ShowDialog() == DialogResult.OK)
            {
                RefreshGrid();
                IsChangedDB = true;
            }
            fEdit.Dispose();
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                iID = (int)gvUtasGroup.GetRowCellValue(gvUtasGroup.FocusedRowHandle, "UtasGroupID");
            }
            catch
            {
                return;
            }

            // Answering No returns before any SQL runs.
            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            SqlCommand cmd = new SqlCommand("DELETE FROM tUtasGroup WHERE UtasGroupID=@UtasGroupID", Conn);
            cmd.Parameters.AddWithValue("@UtasGroupID", iID);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                // A failed delete skips the refresh and leaves IsChangedDB unchanged.
                SetOrShowErrMsg("tUtasGroup delete error: " + exc.Message);
                return;
            }

            RefreshGrid();
            IsChangedDB = true;
        }

        private void RefreshGrid()
        {
            DBRes.Fill(ds, "SELECT * FROM tUtasGroup ORDER BY UtasGroupName", tUtasGroup);
            gcUtasGroup.DataSource = ds.Tables[tUtasGroup];
            // Repaints the grid from the refilled table, which already had the same table bound as
            // DataSource.
            gcUtasGroup.RefreshDataSource();
        }

        private void PMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.IsChoose)
            {
                if (IsChangedDB)
                    resultList[2] = 1;  // db-д өөрчлөлт орсон
                // OK comes only from btChoose_Click when a group other than iUtasGroupID was
                // picked.
                if (this.DialogResult == DialogResult.OK)
                    resultList[0] = 1;  // choose
            }
        }

        private void gvColor_DoubleClick(object sender, EventArgs e)
        {
            if (this.IsChoose)
            {
                // Double-clicking the grid acts as Choose only in choose mode.
                btChoose_Click(this.btChoose, new EventArgs());
            }
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            int iID = -1;
            try
            {
                // Reads the first selected row rather than the focused one.
                iID = (int)gvUtasGroup.GetRowCellValue(gvUtasGroup.GetSelectedRows()[0], "UtasGroupID");

            }
            catch
            {
                return;
            }

            // Example: opened with paramList[0]=5, picking ID 5 closes with Cancel and slot 0
            // stays 0; picking 7 stores 7 in slot 1, closes with OK, and slot 0 becomes 1 at
            // close.
            if (iID != iUtasGroupID)
            {
                resultList[1] = iID;
                DialogResult = DialogResult.OK;
            }
            else
                DialogResult = DialogResult.Cancel;
        }

        private void tsmEditRow_Click(object sender, EventArgs e)
        {
            // Null sender and arguments are passed; the button handler uses neither.
            this.btEditRow_Click(null, null);
        }

        private void tsmDeleteRow_Click(object sender, EventArgs e)
        {
            this.btDeleteRow_Click(null, null);
        }

        #endregion
    }
}
