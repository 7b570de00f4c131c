/*
 * Edits one labor record in a dialog. On load it fills lookup tables into one shared DataSet, and
 * when iLaborID is positive it also loads that record and its Damjlaga rows. Saving runs in a
 * single transaction that btDone_Click opens. Save checks the fields and inserts or updates the
 * tLabor row, then Save_LaborDamjlaga checks the grid and writes, updates and deletes
 * tLaborDamjlaga rows. Each of these methods rolls the transaction back itself on failure, so the
 * caller commits only when both succeed. Rows removed from the grid are remembered in deleted_ids,
 * because they leave the table and would otherwise never reach the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ManageLabor
{
    public partial class FManageLabor : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Holds every table the form loads, each under its own name, so the lookups, the grid and
        /// the save code all read the same rows.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// -1 means a new labor. Load treats any value above zero as an existing LaborID to edit,
        /// and Save replaces -1 with the new identity after the insert.
        /// </summary>
        public int iLaborID = -1;

        /// <summary>
        /// These are table names inside ds, not database table names.
        /// </summary>
        string tPosition = "Position";
        string tBranch = "Branch";
        string tLaborCode="LaborCode";
        string tLaborLevel="LaborLevel";

        /// <summary>
        /// tLaborDamjlaga holds the grid's rows of LaborDamjlagaID and DamjlagaInfoID, edited in
        /// memory until Save_LaborDamjlaga writes them.
        /// </summary>
        string tDamjlagaInfo = "tDamjlagaInfo";
        string tLaborDamjlaga = "tLaborDamjlaga";
        /// <summary>
        /// Holds the LaborDamjlagaID of each saved row the user removed from the grid; rows removed
        /// before they were ever saved have no ID and are not added.
        /// </summary>
        List<int> deleted_ids = new List<int>();

        public FManageLabor()
        {
            InitializeComponent();
        }

        private void FManageLabor_Load(object sender, EventArgs e)
        {
            // Each lookup is bound right after its table is filled, so the DisplayMember and
            // ValueMember set in the designer find their columns.
            DBRes.Fill(ds, "SELECT BranchID, BranchName FROM tHostBranch ORDER BY BranchName", tBranch);
            lueBranch.Properties.DataSource = ds.Tables[tBranch];

            DBRes.Fill(ds, "SELECT * FROM tLaborPosition ORDER BY PositionName", tPosition);
            luePosition.Properties.DataSource = ds.Tables[tPosition];

            // Existing codes only fill the combo's drop-down; the combo still accepts free text,
            // and a duplicate code is caught from the database error in Save.
            DBRes.Fill(ds, "SELECT LaborCode FROM tLabor ORDER BY LaborCode", tLaborCode);
            foreach (DataRow d in ds.Tables[tLaborCode].Rows)
            {
                cbLaborCode.Properties.Items.Add(d[0].ToString());
            }

            DBRes.Fill(ds, "SELECT * FROM tLaborLevel ORDER BY LevelName", tLaborLevel);
            lueLaborLevel.Properties.DataSource = ds.Tables[tLaborLevel];

            // The left join keeps Damjlaga rows that have no group, with GroupName null; rows are
            // sorted by group, then by name.
            DBRes.Fill(ds, "select di.DamjlagaInfoID, di.DamjlagaName, dg.GroupName from " +
                "   tDamjlagaInfo di left join " +
                "   tDamjlagaGroup dg on di.DamjlagaGroupID = dg.DamjlagaGroupID " +
                "order by dg.GroupName, di.DamjlagaName", tDamjlagaInfo);
            repDamjlaga.DataSource = ds.Tables[tDamjlagaInfo];

            // Харилцагч татах
            if (DefaultSettings.IsConnectedOF)
            {
                // The partner label and lookup start hidden in the designer and are shown only in
                // this connected case.
                this.lbPartnerOF.Visible = true;
                this.luePartnerOF.Visible = true;

                string order_by_sqlcode = @"select p.id, p.code, p.name,
	                    p.name + isnull('.' + SUBSTRING(nullif(ltrim(rtrim(p.last_name)), ''), 1, 1), '')
		                    fullname
                    from
	                    [ORIONFinance].dbo.Acc_Partner p with (nolock) inner join
	                    [ORIONFinance].dbo.Acc_Partner_Type t with (nolock) on p.type_id = t.id
                    where p.deleteddate is null and p.is_active = 1 and t.code = 'Worker'
                    order by p.name, p.last_name";
                // The configured database name is wrapped in brackets if they are missing: Fin
                // becomes Fin], then [Fin]; a name already in brackets is left as it is.
                string orion_db_name = DefaultSettings.OF_DBName;
                if (orion_db_name[orion_db_name.Length - 1] != ']')
                    orion_db_name += "]";
                if (orion_db_name[0] != '[')
                    orion_db_name = "[" + orion_db_name;

                // Every occurrence of the bracketed default name in the query is swapped for the
                // configured one, so both joined tables are read from that database.
                order_by_sqlcode = order_by_sqlcode.Replace("[ORIONFinance]", orion_db_name);

                DBRes.Fill(ds, order_by_sqlcode, "tPartnerOF");
                this.luePartnerOF.Properties.DataSource = ds.Tables["tPartnerOF"];
            }

            // Fields are copied from the single row matching iLaborID into the editors.
            if (iLaborID > 0)
            {
                DBRes.Fill(ds, "SELECT * FROM tLabor WHERE LaborID=" + iLaborID.ToString(), "entry");
                luePosition.EditValue = ds.Tables["entry"].Rows[0]["LaborPositionID"];
                lueBranch.EditValue = ds.Tables["entry"].Rows[0]["BranchID"];
                tbFirstName.EditValue = ds.Tables["entry"].Rows[0]["FirstName"];
                tbLastName.EditValue = ds.Tables["entry"].Rows[0]["LastName"];
                cbLaborCode.Text = ds.Tables["entry"].Rows[0]["LaborCode"].ToString();
                tbPassword.Text = ds.Tables["entry"].Rows[0]["Password"].ToString();
                // is_gadniih is applied only when NULL.Contains rejects it, so for a null value
                // the checkbox keeps its unchecked default.
                if(!NULL.Contains(ds.Tables["entry"].Rows[0]["is_gadniih"]))
                    chIsGadniih.Checked = Convert.ToBoolean(ds.Tables["entry"].Rows[0]["is_gadniih"]);
                if (ds.Tables["entry"].Rows[0]["LaborLevelID"] != DBNull.Value)
                    lueLaborLevel.EditValue = ds.Tables["entry"].Rows[0]["LaborLevelID"];

                // Харилцагч
                if (DefaultSettings.IsConnectedOF)
                {
                    this.luePartnerOF.EditValue = ds.Tables["entry"].Rows[0]["partner_id_of"];
                }

                this.Text = "Ажилтан засах";
            }
            else
                this.Text = "Ажилтан нэмэх";

            // LoadDamjlaga runs in both modes. With iLaborID -1 the query matches no rows but
            // still gives the table its two columns, which btAddDamjlaga_Click needs.
            LoadDamjlaga();
            // When isEditable is false, every button that changes data is disabled and the form
            // can only be viewed.
            btDone.Enabled = isEditable;
            btAddDamjlaga.Enabled = isEditable;
            tbRemoveDamjlaga.Enabled = isEditable;
            btEmptyLaborLevel.Enabled = isEditable;
            btChoosePosition.Enabled = isEditable;
        }

        private void LoadDamjlaga()
        {
            // The column order here, LaborDamjlagaID then DamjlagaInfoID, is the order
            // btAddDamjlaga_Click passes values in.
            DBRes.Fill(ds, "select LaborDamjlagaID, DamjlagaInfoID from tLaborDamjlaga where LaborID=" + iLaborID.ToString(), tLaborDamjlaga);
            gcLaborDamjlaga.DataSource = ds.Tables[tLaborDamjlaga];
        }

        private bool Save_LaborDamjlaga(SqlTransaction tran)
        {
            string s="";
            // All checks run before any write, and every problem found is collected into one
            // message.
            if (ds.Tables[tLaborDamjlaga].Select("DamjlagaInfoID is null").Length != 0)
                s += "Зарим мөрийн дамжлагыг сонгоогүй байна!\n";

            // Each DamjlagaInfoID is compared with the earlier ones. For 3, 5, 3 the duplicate
            // message is added once; for 3, 3, 3 it is added twice, once for each repeat.
            List<int> temp = new List<int>();
            foreach (DataRow d in ds.Tables[tLaborDamjlaga].Select("DamjlagaInfoID is not null"))
            {
                foreach (int i in temp)
                {
                    if (i == Convert.ToInt32(d["DamjlagaInfoID"]))
                    {
                        s += "Зарим дамжлага нэгээс олон удаа сонгогдсон байна!\n";
                        break;
                    }
                }
                temp.Add(Convert.ToInt32(d["DamjlagaInfoID"]));
            
            }

            // Rolling back here also undoes the tLabor write that Save already made in the same
            // transaction.
            if (s != "")
            {
                tran.Rollback();
                MessageBox.Show(s);
                return false;
            }


            // One command is reused for every row, and its parameters are cleared each time so
            // values from the previous row do not carry over.
            SqlCommand c = new SqlCommand("", Conn);
            c.Transaction = tran;

            foreach (DataRow d in ds.Tables[tLaborDamjlaga].Rows)
            {
                c.Parameters.Clear();
                // A null LaborDamjlagaID marks a row added in the grid. It is inserted under
                // iLaborID, which Save has already set for a new labor. Every other row is updated
                // in place, even if it did not change.
                if (NULL.Contains(d["LaborDamjlagaID"]))
                {
                    c.CommandText = "INSERT INTO tLaborDamjlaga (LaborID, DamjlagaInfoID) " +
                        "select " + iLaborID.ToString() + ", @DamjlagaInfoID";
                    c.Parameters.Add("@DamjlagaInfoID", SqlDbType.Int).Value = d["DamjlagaInfoID"];
                    try
                    {
                        c.ExecuteNonQuery();
                    }
                    catch (SqlException SQLex)
                    {
                        tran.Rollback();
                        SetOrShowErrMsg("tLaborDamjlaga INSERT error: " + SQLex.Message);
                        return false;
                    }
                }
                else
                {
                    c.CommandText = "update tLaborDamjlaga set DamjlagaInfoID=@DamjlagaInfoID where LaborDamjlagaID=@LaborDamjlagaID";
                    c.Parameters.Add("@LaborDamjlagaID", SqlDbType.Int).Value = d["LaborDamjlagaID"];
                    c.Parameters.Add("@DamjlagaInfoID", SqlDbType.Int).Value = d["DamjlagaInfoID"];
                    try
                    {
                        c.ExecuteNonQuery();
                    }
                    catch (SqlException SQLex)
                    {
                        tran.Rollback();
                        SetOrShowErrMsg("tLaborDamjlaga update error: " + SQLex.Message);
                        return false;
                    }
                }
            }

            c.Parameters.Clear();
            // Builds a comma list from deleted_ids: 4 and 9 give ", 4, 9", and Substring(2) trims
            // this to "4, 9". When the list is empty, no delete is run.
            string id_list = "";
            foreach (int i in deleted_ids)
            {
                id_list += ", " + i.ToString();
            }
            if (id_list != "")
            {
                id_list = id_list.Substring(2);
                // The LaborID condition limits the delete to this labor's rows.
                c.CommandText = "delete from tLaborDamjlaga where LaborID=" + iLaborID.ToString() + " and LaborDamjlagaID in (" + id_list + ")";
                try
                {
                    c.ExecuteNonQuery();
                }
                catch (SqlException SQLex)
                {
                    tran.Rollback();
                    SetOrShowErrMsg("tLaborDamjlaga delete error: " + SQLex.Message);
                    return false;
                }
            }
            return true;
        }

        private bool Save(SqlTransaction tran)
        {
            string s = "";
            // Every required field is checked, so one message lists all the gaps before anything
            // is written.
            if (tbFirstName.Text.Trim().Length == 0) s += "Ажилтны нэрийг оруулаагүй байна!\n";
            if(tbLastName.Text.Trim().Length==0)s += "Ажилтны эцэг/эхийн нэрийг оруулаагүй байна!\n";
            if (cbLaborCode.Text.Trim().Length==0) s+= "Кодыг оруулаагүй байна!\n";
            if(NULL.Contains(luePosition.EditValue))s+="Албан тушаалыг сонгоогүй байна!\n";
            if(NULL.Contains(lueBranch.EditValue))s+="Салбарыг сонгоогүй байна!\n";
            // The partner becomes required only when the finance connection is on.
            if (DefaultSettings.IsConnectedOF && NULL.Contains(luePartnerOF.EditValue))
                s += "ORION Finance дээр харгалзах харилцагчийг заавал сонгоно уу!\n";

            if (s != "")
            {
                tran.Rollback();
                MessageBox.Show(s);
                return false;
            }

            SqlCommand c = new SqlCommand("", Conn);
            c.Transaction = tran;
            // For a new labor, scope_identity returns the generated LaborID as the command's
            // scalar result; an update targets the current iLaborID.
            if (iLaborID == -1)
            {
                c.CommandText =
                "INSERT INTO tLabor (FirstName, LastName, LaborCode, BranchID, LaborPositionID, LaborLevelID, UserIDWorked, LastEditedDate, [Password], is_gadniih, partner_id_of) " +
                "SELECT @FirstName, @LastName, @LaborCode, @BranchID, @LaborPositionID, @LaborLevelID, @UserID, GETDATE(), @Password, @is_gadniih, @partner_id_of; " +
                "select scope_identity()";
            }
            else
            {
                c.CommandText =
                "UPDATE tLabor SET " +
                "   FirstName=@FirstName, LastName=@LastName, LaborCode=@LaborCode, " +
                "   BranchID=@BranchID, LaborPositionID=@LaborPositionID, LaborLevelID=@LaborLevelID, " +
                "   UserIDWorked=@UserID, LastEditedDate=GETDATE(), [Password]=@Password, " +
                "   is_gadniih=@is_gadniih, partner_id_of=@partner_id_of " +
                "WHERE LaborID=" + iLaborID.ToString();
            }

            c.Parameters.Add("@FirstName", SqlDbType.NVarChar, 100).Value = tbFirstName.Text.Trim();
            c.Parameters.Add("@LastName", SqlDbType.NVarChar, 100).Value = tbLastName.Text.Trim();
            c.Parameters.Add("@LaborCode", SqlDbType.NVarChar, 100).Value = cbLaborCode.Text.Trim();
            c.Parameters.Add("@BranchID", SqlDbType.Int).Value = lueBranch.EditValue;
            c.Parameters.Add("@LaborPositionID", SqlDbType.Int).Value = luePosition.EditValue;
            // Empty display text in the level lookup, for example after btEmptyLaborLevel_Click,
            // stores NULL instead of a level.
            if(lueLaborLevel.Text.Trim().Length>0)
                c.Parameters.Add("@LaborLevelID", SqlDbType.Int).Value = lueLaborLevel.EditValue;
            else
                c.Parameters.Add("@LaborLevelID", SqlDbType.Int).Value = DBNull.Value;
            c.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;

            // A blank password is saved as NULL, not as an empty string.
            if (tbPassword.Text.Trim().Length > 0)
                c.Parameters.Add("@Password", SqlDbType.NVarChar, 50).Value = tbPassword.Text.Trim();
            else
                c.Parameters.Add("@Password", SqlDbType.NVarChar, 50).Value = DBNull.Value;
            c.Parameters.Add("@is_gadniih", SqlDbType.Bit).Value = chIsGadniih.Checked;
            // Without the finance connection, partner_id_of is written as NULL, even if the lookup
            // holds a value.
            if(DefaultSettings.IsConnectedOF && !NULL.Contains(luePartnerOF.EditValue))
                c.Parameters.Add("@partner_id_of", SqlDbType.Int).Value = luePartnerOF.EditValue;
            else
                c.Parameters.Add("@partner_id_of", SqlDbType.Int).Value = DBNull.Value;

            try
            {
                // iLaborID gets the new key here, before Save_LaborDamjlaga uses it to insert the
                // child rows.
                if (iLaborID == -1)
                    iLaborID = Convert.ToInt32(c.ExecuteScalar());
                else
                    c.ExecuteNonQuery();
            }
            catch (SqlException SQLex)
            {
                tran.Rollback();
                // SQL Server error numbers 2627 and 2601 are unique constraint and unique index
                // violations; both are reported as a duplicate labor code.
                if (SQLex.Data["HelpLink.EvtID"] != null)
                {
                    if (SQLex.Data["HelpLink.EvtID"].ToString() == "2627" ||
                        SQLex.Data["HelpLink.EvtID"].ToString() == "2601")
                    {
                        MessageBox.Show("Та давхардсан ажилтны код оруулсан байна!");
                        return false;
                    }
                }

                SetOrShowErrMsg("tLabor save error: " + SQLex.Message);
                return false;
            }

            return true;
        }

        private void btChoosePosition_Click(object sender, EventArgs e)
        {
            // The position module is passed the current selection, or -1 when nothing is selected.
            object[] p = new object[] { NULL.Contains(luePosition.EditValue) ? -1 : luePosition.EditValue };
            TopMost = false;
            object[] r = ShowModule("Labor Position", p).resultList;
            if (r.Length > 0)
            {
                // A true first result reloads the position list. If the selected position is no
                // longer in the new list, the selection is cleared.
                if (Convert.ToBoolean(r[0]))
                {
                    // The data source is detached first so that the lookup binds again to the
                    // refilled table.
                    luePosition.Properties.DataSource = null;
                    DBRes.Fill(ds, "SELECT * FROM tLaborPosition ORDER BY PositionName", tPosition);
                    luePosition.Properties.DataSource = ds.Tables[tPosition];
                    if (!NULL.Contains(luePosition.EditValue) &&
                        ds.Tables[tPosition].Select("LaborPositionID=" + luePosition.EditValue.ToString()).Length == 0)
                    {
                        luePosition.EditValue = null;
                    }
                }
                // A non-null second result becomes the new selected position.
                if (!NULL.Contains(r[1])) luePosition.EditValue = r[1];
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // One transaction covers both saves. Each failure path inside them has already rolled
            // it back, so this method simply returns on failure.
            SqlTransaction tran = Conn.BeginTransaction();
            int oldLaborID = iLaborID;
            if (!Save(tran)) return;
            // Save may already have replaced iLaborID with the key of an insert that has just been
            // rolled back. Restoring the old value makes a retry insert again, instead of updating
            // a row that does not exist.
            if (!Save_LaborDamjlaga(tran))
            {
                iLaborID = oldLaborID;
                return;
            }
            tran.Commit();
            // IsDBChanged is set only after the commit, so it reports a save that actually reached
            // the database.
            IsDBChanged = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btEmptyLaborLevel_Click(object sender, EventArgs e)
        {
            lueLaborLevel.EditValue = null;
        }

        private void btAddDamjlaga_Click(object sender, EventArgs e)
        {
            // Values follow the table's column order, LaborDamjlagaID then DamjlagaInfoID. The
            // null ID marks the row for insert at save time.
            ds.Tables[tLaborDamjlaga].Rows.Add(new object[]{
                DBNull.Value, DBNull.Value
            });
            // The new row is taken to be the last one in the view; it gets focus on its only
            // visible column, and the editor opens at once.
            gvLaborDamjlaga.FocusedRowHandle = gvLaborDamjlaga.RowCount - 1;
            gvLaborDamjlaga.FocusedColumn = gvLaborDamjlaga.VisibleColumns[0];
            gvLaborDamjlaga.ShowEditor();
        }

        private void tbRemoveDamjlaga_Click(object sender, EventArgs e)
        {
            if (gvLaborDamjlaga.FocusedRowHandle >= 0)
            {
                // Only a row that has a LaborDamjlagaID exists in the database, so only then is
                // its ID queued for deletion.
                if (!NULL.Contains(gvLaborDamjlaga.GetRowCellValue(gvLaborDamjlaga.FocusedRowHandle, "LaborDamjlagaID")))
                {
                    deleted_ids.Add(Convert.ToInt32(gvLaborDamjlaga.GetRowCellValue(gvLaborDamjlaga.FocusedRowHandle, "LaborDamjlagaID")));
                }
                // The view handle is converted to a table index, because the grid's row order can
                // differ from the table's. RemoveAt drops the row completely, so the save loop
                // never sees it, and only deleted_ids carries the deletion.
                ds.Tables[tLaborDamjlaga].Rows.RemoveAt(gvLaborDamjlaga.GetDataSourceRowIndex(gvLaborDamjlaga.FocusedRowHandle));
            }
        }
    }
}
