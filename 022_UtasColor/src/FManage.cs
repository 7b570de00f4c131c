/*
 * Creates or edits one thread-colour record and its list of cost rows. The record is new when
 * iUtasColorID is -1 at load time; otherwise the existing row is read into the editors and the
 * colour code is locked. For a new colour, cost rows are added before the colour exists, so they
 * are tied to it through the SystemDate taken at load. btDone_Click's insert then moves every cost
 * row with that SystemDate onto the new identity. The shared DataSet holds the group lookup, the
 * loaded record and the cost rows, each in its own named table.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using PluginInterface;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace UtasColor
{
    public partial class FManage : FormPlugin
    {
        /// <summary>
        /// Shared by the load, LoadPrice and group-refresh steps; Fill targets the tables
        /// "UtasGroup", "entry" and "Price" by name.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Must be set by the caller before the form loads; -1 selects create mode. After a
        /// successful insert it holds the new identity.
        /// </summary>
        public int iUtasColorID = -1;
        /// <summary>
        /// Set only in create mode and used as a temporary key for cost rows saved before the
        /// colour row exists. Example: prices added at load time T are stored with SystemDate T;
        /// when the insert returns id 42, the update gives all of them UtasColorID 42.
        /// </summary>
        DateTime SystemDate;
        private string tUtasGroup = "UtasGroup";
        private string tPrice = "Price";

        public FManage()
        {
            InitializeComponent();
        }

        private void FManageUtasColor_Load(object sender, EventArgs e)
        {
            //Utas group
            DBRes.Fill(ds, "SELECT * FROM tUtasGroup ORDER BY UtasGroupName", tUtasGroup);
            // The lookup shows UtasGroupName and stores UtasGroupID, as set in the designer, so
            // EditValue is a group id.
            lueUtasGroup.Properties.DataSource = ds.Tables[tUtasGroup];

            if (iUtasColorID == -1)
            {
                Text = "Утасны өнгө үүсгэх";
                SystemDate = DateTime.Now;
                // New colours start active; in edit mode the stored flag replaces this only when
                // it is not null.
                chIsActive.Checked = true;
            }
            else
            {
                Text = "Утасны өнгө засах";
                DBRes.Fill(ds, "SELECT * FROM tUtasColor WHERE UtasColorID= " + iUtasColorID.ToString(), "entry");
                // Reads row 0 of the query on UtasColorID, which returns at most one row.
                tbColorCode.Text = ds.Tables["entry"].Rows[0]["ColorCode"].ToString();
                tbColorName.Text = ds.Tables["entry"].Rows[0]["ColorName"].ToString();
                tbColorNameEng.Text = ds.Tables["entry"].Rows[0]["ColorNameEng"].ToString();
                lueUtasGroup.EditValue = ds.Tables["entry"].Rows[0]["UtasGroupID"];
                memoDesc.Text = ds.Tables["entry"].Rows[0]["Desc"].ToString();
                tbGroupNumOF.EditValue = ds.Tables["entry"].Rows[0]["group_num_of"];
                // A non-blank stored value makes the field read-only, so the value cannot be
                // changed once it is set.
                if (!NULL.Contains(tbGroupNumOF.EditValue) && tbGroupNumOF.EditValue.ToString().Trim() != "")
                {
                    tbGroupNumOF.Properties.ReadOnly = true;
                }
                if (!NULL.Contains(ds.Tables["entry"].Rows[0]["is_active"]))
                {
                    chIsActive.Checked = Convert.ToBoolean(ds.Tables["entry"].Rows[0]["is_active"]);
                }

                // Loads the cost rows by colour id, because iUtasColorID is already set here.
                LoadPrice();
                // The code is the record's visible key and can be set only on creation; duplicates
                // are caught on save.
                tbColorCode.Properties.ReadOnly = true;
            }

            // Read-only users lose save, new-row and both delete entries. Editing a row still
            // opens, but the price form receives isEditable too.
            if (!isEditable)
            {
                btDone.Enabled = false;
                btNewRow.Enabled = false;
                btDeleteRow.Enabled = false;
                tsmDeleteRow.Enabled = false;
            }

            // The group_num_of field and its label are hidden in the designer and are shown only
            // when this setting is on.
            if (DefaultSettings.IsConnectedOF)
            {
                lbGroupNumOF.Visible = true;
                tbGroupNumOF.Visible = true;
            }
        }

        //Утасны өнгөний өртөг
        private void LoadPrice()
        {
            // Cost rows are filtered by colour id once the colour exists, and by the load-time
            // SystemDate before it does. In both cases they are sorted newest first, with the part
            // name joined in and the date formatted as DateStr for the grid.
            if (iUtasColorID > -1)
            {
                DBRes.Fill(ds, "SELECT u.*, dbo.DateToStr(u.[Date]) DateStr, p.name part FROM tUtasPrice u with (nolock) left join tUtasColorPart p with (nolock) on u.part_id = p.id WHERE u.UtasColorID=" + iUtasColorID.ToString() + " ORDER BY u.[Date] DESC", tPrice);
            }
            else
            {
                // The parameter is added to DBRes before the Fill call that uses it.
                DBRes.AddParam(new SqlParameter("@SystemDate", SqlDbType.DateTime)).Value = SystemDate;
                DBRes.Fill(ds, "SELECT u.*, dbo.DateToStr(u.[Date]) DateStr, p.name part FROM tUtasPrice u with (nolock) left join tUtasColorPart p with (nolock) on u.part_id = p.id WHERE u.SystemDate=@SystemDate ORDER BY u.[Date] DESC", tPrice);
            }

            gcPrice.DataSource = ds.Tables[tPrice];
            // Forces the grid to redraw, because the same DataTable object may be refilled and
            // rebound.
            gcPrice.RefreshDataSource();
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // The colour code is the only required field. It is checked after trimming, so
            // whitespace alone is rejected.
            if (tbColorCode.Text.Trim().Length == 0)
            {
                MessageBox.Show("Өнгөний кодыг оруулаагүй байна!\nүүнийг заавал оруулах ёстой!");
                return;
            }
            if (iUtasColorID == -1)
            {
                // One batch inserts the colour, takes its identity with scope_identity, and
                // reassigns the pending cost rows keyed by SystemDate. It then selects the id,
                // which ExecuteScalar returns.
                SqlCommand cmd = new SqlCommand("declare @new_id int INSERT INTO tUtasColor (ColorCode, ColorName, ColorNameEng, UtasGroupID, [Desc], group_num_of, is_active) SELECT @ColorCode, @ColorName, @ColorNameEng, @UtasGroupID, @Desc, @group_num_of, @is_active select @new_id = scope_identity() UPDATE tUtasPrice SET UtasColorID = @new_id WHERE SystemDate=@SystemDate select @new_id", Conn);
                cmd.Parameters.Add("@ColorName", SqlDbType.NVarChar, 100).Value = tbColorName.Text.Trim();
                cmd.Parameters.Add("@ColorCode", SqlDbType.NVarChar, 20).Value = tbColorCode.Text.Trim();
                cmd.Parameters.Add("@ColorNameEng", SqlDbType.NVarChar, 100).Value = tbColorNameEng.Text.Trim();
                // An empty lookup text means no group was chosen, so the column is stored as NULL.
                if (lueUtasGroup.Text.Trim().Length > 0)
                {
                    cmd.Parameters.Add("@UtasGroupID", SqlDbType.Int).Value = lueUtasGroup.EditValue;
                }
                else
                {
                    cmd.Parameters.Add("@UtasGroupID", SqlDbType.Int).Value = DBNull.Value;
                }
                cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = memoDesc.Text.Trim();
                cmd.Parameters.Add("@SystemDate", SqlDbType.DateTime).Value = SystemDate;
                // A blank or null value is stored as NULL, not as an empty string.
                if (!NULL.Contains(tbGroupNumOF.EditValue) && tbGroupNumOF.EditValue.ToString().Trim() != "")
                {
                    cmd.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = tbGroupNumOF.EditValue.ToString().Trim();
                }
                else
                {
                    cmd.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                }
                cmd.Parameters.Add("@is_active", SqlDbType.Bit).Value = chIsActive.Checked;
                try
                {
                    iUtasColorID = Convert.ToInt32(cmd.ExecuteScalar());
                }
                catch (SqlException error)
                {
                    // SQL Server numbers 2627 and 2601 are unique-key violations. They are
                    // reported as a duplicate colour code, and the form stays open.
                    if (error.Data["HelpLink.EvtID"] != null)
                    {
                        if (error.Data["HelpLink.EvtID"].ToString() == "2627" || error.Data["HelpLink.EvtID"].ToString() == "2601")
                        {
                            MessageBox.Show("Та давхардсан өнгөний код оруулсан байна!");
                            return;
                        }
                    }
                    SetOrShowErrMsg("tUtasColor insert error: " + error.Message);
                    return;
                }
            }
            else
            {
                // Same fields as the insert except SystemDate, because cost rows of an existing
                // colour are already linked by id.
                SqlCommand cmd = new SqlCommand("UPDATE tUtasColor SET 	ColorCode=@ColorCode, ColorName=@ColorName, ColorNameEng=@ColorNameEng, 	UtasGroupID=@UtasGroupID, [Desc]=@Desc, group_num_of = @group_num_of, is_active=@is_active WHERE UtasColorID=" + iUtasColorID.ToString(), Conn);
                cmd.Parameters.Add("@ColorName", SqlDbType.NVarChar, 100).Value = tbColorName.Text.Trim();
                cmd.Parameters.Add("@ColorCode", SqlDbType.NVarChar, 20).Value = tbColorCode.Text.Trim();
                cmd.Parameters.Add("@ColorNameEng", SqlDbType.NVarChar, 100).Value = tbColorNameEng.Text.Trim();
                if (lueUtasGroup.Text.Trim().Length > 0)
                {
                    cmd.Parameters.Add("@UtasGroupID", SqlDbType.Int).Value = lueUtasGroup.EditValue;
                }
                else
                {
                    cmd.Parameters.Add("@UtasGroupID", SqlDbType.Int).Value = DBNull.Value;
                }
                cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = memoDesc.Text.Trim();
                if (!NULL.Contains(tbGroupNumOF.EditValue) && tbGroupNumOF.EditValue.ToString().Trim() != "")
                {
                    cmd.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = tbGroupNumOF.EditValue.ToString().Trim();
                }
                else
                {
                    cmd.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                }
                cmd.Parameters.Add("@is_active", SqlDbType.Bit).Value = chIsActive.Checked;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException error)
                {
                    if (error.Data["HelpLink.EvtID"] != null)
                    {
                        if (error.Data["HelpLink.EvtID"].ToString() == "2627" || error.Data["HelpLink.EvtID"].ToString() == "2601")
                        {
                            MessageBox.Show("Та давхардсан өнгөний код оруулсан байна!");
                            return;
                        }
                    }
                    SetOrShowErrMsg("tUtasColor update error: " + error.Message);
                    return;
                }
            }
            // The caller sees IsDBChanged and an OK result only after a successful insert or
            // update; every error path returns before this point.
            IsDBChanged = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btChooseUtasGroup_Click(object sender, EventArgs e)
        {
            object[] oParam = new object[1];
            // -1 tells the group module that no group is currently selected.
            oParam[0] = -1;
            if (lueUtasGroup.Text.Trim().Length > 0)
            {
                oParam[0] = lueUtasGroup.EditValue;
            }

            // Lowers this form so the module's window can appear above it.
            TopMost = false;
            var res = ShowModule("UtasGroup", oParam);
            if (res.resultList.Length != 0)
            {
                // resultList[2] == 1 means the groups changed. The lookup is reloaded before the
                // selection is applied, so a newly created group id is present in the data source.
                if ((int)res.resultList[2] == 1)
                {
                    DBRes.Fill(ds, "SELECT * FROM tUtasGroup ORDER BY UtasGroupName", tUtasGroup);
                    lueUtasGroup.Properties.DataSource = ds.Tables[tUtasGroup];
                }
                // resultList[0] == 1 means a group was picked, and its id is in resultList[1].
                if ((int)res.resultList[0] == 1)
                {
                    lueUtasGroup.EditValue = res.resultList[1];
                }
            }
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManageUtasPrice frmManage = new FManageUtasPrice();
            frmManage.Conn = Conn;
            // Before the colour is saved, the new price is tied to SystemDate; afterwards it is
            // tied to the colour id. This matches the two filters in LoadPrice.
            if (iUtasColorID == -1)
            {
                frmManage.SystemDate = SystemDate;
            }
            else
            {
                frmManage.iUtasColorID = iUtasColorID;
            }
            frmManage.isEditable = isEditable;

            // The list is reloaded and the change flagged only when the price form reports OK.
            if (frmManage.ShowDialog() == DialogResult.OK)
            {
                LoadPrice();
                IsDBChanged = true;
            }
            frmManage.Dispose();
        }

        private void btEditRow_Click(object sender, EventArgs e)
        {
            int ID = -1;
            try
            {
                // With no focused row, the cell value is not an int and the cast throws, so the
                // handler exits silently.
                ID = (int)gvPrice.GetRowCellValue(gvPrice.FocusedRowHandle, "UtasPriceID");
            }
            catch
            {
                return;
            }
            FManageUtasPrice frmManage = new FManageUtasPrice();
            frmManage.Conn = Conn;
            frmManage.iUtasPriceID = ID;
            frmManage.isEditable = isEditable;

            if (frmManage.ShowDialog() == DialogResult.OK)
            {
                LoadPrice();
                IsDBChanged = true;
            }
            frmManage.Dispose();
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            int ID = -1;
            try
            {
                // The same focused-row check as editing; a failed cast ends the handler before the
                // confirmation prompt.
                ID = (int)gvPrice.GetRowCellValue(gvPrice.FocusedRowHandle, "UtasPriceID");
            }
            catch
            {
                return;
            }

            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            SqlCommand cmd = new SqlCommand("DELETE FROM tUtasPrice WHERE UtasPriceID=" + ID.ToString(), Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException error)
            {
                // 547 is the SQL Server constraint-conflict number. Here it means the price is
                // still referenced elsewhere, so the row is kept and explained to the user.
                if (error.Data["HelpLink.EvtID"] != null && error.Data["HelpLink.EvtID"].ToString() == "547")
                {
                    MessageBox.Show("Таны устгах гэж буй үнэ системийн бусад хэсэгт ашиглагдаж байгаа тул устгах боломжгүй!");
                    return;
                }
                SetOrShowErrMsg("tUtasPrice delete error: " + error.Message);
                return;
            }
            LoadPrice();
            IsDBChanged = true;
        }

        private void tsmEditRow_Click(object sender, EventArgs e)
        {
            // The context menu reuses the button logic, which does not use sender or e.
            btEditRow_Click(null, null);
        }

        private void tsmDeleteRow_Click(object sender, EventArgs e)
        {
            btDeleteRow_Click(null, null);
        }

        private void tbColorCode_EditValueChanged(object sender, EventArgs e)
        {
            // tbColorName is read-only and mirrors the code, so the saved ColorName always equals
            // the entered code text.
            tbColorName.Text = tbColorCode.Text;
        }
    }
}
