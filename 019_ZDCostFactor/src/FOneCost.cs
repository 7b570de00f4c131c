/*
 * Edits the cost and work minutes of one cost factor, either as one pair shared by every color
 * group or as a separate pair for each color group, and saves changes as new dated rows. The Load
 * handler fetches the server date, reads the latest stored values per group, picks the mode, binds
 * the grid and records those values in oldValues. The two radio handlers switch which editors
 * accept input. btDone_Click validates the active mode, compares the input with the recorded
 * values, inserts rows and runs the stored procedure inside one transaction, then closes the
 * dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;
using DevExpress.XtraEditors;

namespace ZDCostFactor
{
    public partial class FOneCost : FormPlugin
    {
        /// <summary>
        /// Holds the cost and minutes a color group had when the form loaded, so the save can tell
        /// which groups the user altered.
        /// </summary>
        struct OldValue
        {
            public int group_id;
            public double cost, work_minute;

            public OldValue(int group_id, double cost, double work_minute)
            {
                this.group_id = group_id;
                this.cost = cost;
                this.work_minute = work_minute;
            }
        }

        /// <summary>
        /// Holds the "entry" table from the first load query and the grid table named by tGrid from
        /// the second.
        /// </summary>
        DataSet ds = new DataSet();
        List<OldValue> oldValues = new List<OldValue>();
        /// <summary>
        /// Server date read once at load and stamped on every row this form inserts.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Read by the Load handler's queries and by every insert, so it must be set before the
        /// form is shown.
        /// </summary>
        public int iZDCostFactorID = -1;
        string tGrid = "tGrid";
        /// <summary>
        /// Holds both null and DBNull.Value, so a single Contains call treats an empty editor value
        /// and a database null alike as missing.
        /// </summary>
        List<object> NULL = new List<object>();

        public FOneCost()
        {
            InitializeComponent();

            NULL.Add(null);
            NULL.Add(DBNull.Value);
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // Only the active mode is validated, so leftover values in the inactive editors or
            // grid never block a save.
            if (rbIsOne.Checked && NULL.Contains(tbCost.EditValue)) { MessageBox.Show("Та өртгөө оруулаагүй эсвэл буруу оруулсан байна!"); return; }
            if (rbIsOne.Checked && NULL.Contains(tbWorkMinute.EditValue)) { MessageBox.Show("Та хийх хугацааг оруулаагүй эсвэл буруу оруулсан байна!"); return; }
            if (rbIsDiffer.Checked)
            {
                foreach (DataRow r in ds.Tables[tGrid].Rows)
                {
                    // Every grid row must carry both values; the first bad row stops the save with
                    // a message and nothing is written.
                    if (NULL.Contains(r["cost"]) || !MiniFunc.isFloat(r["cost"].ToString())) { MessageBox.Show("Зарим өнгөний хэв шинжид харгалзах өртгийг оруулаагүй эсвэл буруу оруулсан байна!"); return; }
                    if (NULL.Contains(r["work_minute"]) || !MiniFunc.isFloat(r["work_minute"].ToString())) { MessageBox.Show("Зарим өнгөний хэв шинжид харгалзах хугацааг оруулаагүй эсвэл буруу оруулсан байна!"); return; }
                }
            }

            if (rbIsOne.Checked)
            {
                // Starts true and is cleared as soon as any group's recorded pair differs from the
                // entered pair; a cleared flag triggers the insert. For example, groups recorded
                // at (5, 2) and (7, 2) with 5 and 2 entered clear it on the second group, so rows
                // are written.
                bool isChange = true;
                foreach (OldValue ov in oldValues)
                {
                    if (ov.cost != Convert.ToDouble(tbCost.EditValue) || ov.work_minute != Convert.ToDouble(tbWorkMinute.EditValue))
                    {
                        isChange = false;
                        break;
                    }
                }
                if (!isChange)
                {
                    // The insert and the stored procedure go out in one batch on this transaction,
                    // so a failure in either rolls both back.
                    SqlTransaction trans = Conn.BeginTransaction();
                    SqlCommand cmd = new SqlCommand("", Conn);
                    cmd.Transaction = trans;
                    cmd.CommandTimeout = 600;

                    // The comma join pairs every clothes size with every color group, so 3 sizes
                    // and 4 groups give 12 new rows, all with the same cost, minutes and date.
                    cmd.CommandText = "INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, work_minute, [Date], UserID, color_group_id) " +
                                      "SELECT @ZDCostFactorID, cs.ClothesSizeID, @Cost, @work_minute, @date, @UserID, g.id " +
                                      "FROM tClothesSize cs, tZagvarVarGroup g " +
                                      "exec spUpdateCardUnelgee_ZDCostFactor @ZDCostFactorID";
                    cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = tbCost.Value;
                    cmd.Parameters.Add("@work_minute", SqlDbType.Float).Value = tbWorkMinute.Value;
                    cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = iZDCostFactorID;
                    cmd.Parameters.Add("@date", SqlDbType.DateTime).Value = date;
                    cmd.Parameters.AddWithValue("@UserID", UserID);

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        trans.Rollback();
                        SetOrShowErrMsg(ex.Message);
                        return;
                    }
                    trans.Commit();
                }
            }
            else
            {
                // One transaction covers every group's insert and the final procedure call, so any
                // SqlException undoes the whole save.
                SqlTransaction trans = Conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand("", Conn);
                cmd.Transaction = trans;
                foreach (DataRow r in ds.Tables[tGrid].Rows)
                {
                    bool isChange = true;
                    // Finds the recorded pair for this row's group; only a difference clears the
                    // flag, so an unaltered group adds no rows.
                    foreach (OldValue ov in oldValues)
                    {
                        if (ov.group_id == Convert.ToInt32(r["id"]))
                        {
                            if (ov.cost != Convert.ToDouble(r["cost"]) || ov.work_minute != Convert.ToDouble(r["work_minute"]))
                            {
                                isChange = false;
                                break;
                            }
                        }
                    }
                    if (!isChange)
                    {
                        // The command is reused for each changed group, so its parameters are
                        // cleared before being added again.
                        cmd.Parameters.Clear();
                        // Writes one row per clothes size for this single color group; 3 sizes
                        // give 3 rows.
                        cmd.CommandText = "INSERT INTO tZDCost (ZDCostFactorID, ClothesSizeID, Cost, work_minute, [Date], UserID, color_group_id) " +
                                          "SELECT @ZDCostFactorID, cs.ClothesSizeID, @Cost, @work_minute, @date, @UserID, " +
                                          "@color_group_id " +
                                          "FROM tClothesSize cs";
                        cmd.Parameters.Add("@Cost", SqlDbType.Float).Value = r["cost"];
                        cmd.Parameters.Add("@work_minute", SqlDbType.Float).Value = r["work_minute"];
                        cmd.Parameters.Add("@date", SqlDbType.DateTime).Value = date;
                        cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = iZDCostFactorID;
                        cmd.Parameters.AddWithValue("@UserID", UserID);
                        cmd.Parameters.Add("@color_group_id", SqlDbType.Int).Value = r["id"];
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqlException ex)
                        {
                            trans.Rollback();
                            SetOrShowErrMsg(ex.Message);
                            return;
                        }
                    }
                }
                // Runs after all groups, including when none changed, and is set up as a stored
                // procedure call on the same command and transaction.
                cmd.Parameters.Clear();
                cmd.CommandTimeout = 600;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "spUpdateCardUnelgee_ZDCostFactor";
                cmd.Parameters.Add("@ZDCostFactorID", SqlDbType.Int).Value = iZDCostFactorID;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    trans.Rollback();
                    SetOrShowErrMsg(ex.Message);
                    return;
                }
                trans.Commit();
            }
            // Setting DialogResult closes the modal dialog; the error paths return before this, so
            // the form stays open after a failure.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void FNewWeight_Load(object sender, EventArgs e)
        {
            date = GetServerDate();
            // Starts in per-group mode, which makes the grid editable through its handler; a
            // single shared value below switches the mode back.
            rbIsDiffer.Checked = true;
            // For each color group, takes the stored rows with the latest date for this factor,
            // then the highest ZDCostID among them, and keeps only distinct cost and minute pairs.
            // The left join adds a null pair for groups with no stored value.
            DBRes.Fill(ds, "SELECT DISTINCT c.Cost cost, c.work_minute " +
                            "FROM " +
                            "	tZagvarVarGroup g left join " +
                            "	(" +
                            "		select c.color_group_id, c.Cost, c.work_minute " +
                            "		from " +
                            "			tZDCost c inner join " +
                            "			(" +
                            "				select c.color_group_id, MAX(c.ZDCostID) mID " +
                            "				from " +
                            "					tZDCost c inner join " +
                            "					(" +
                            "						select c.color_group_id, MAX(c.[Date]) mDate " +
                            "						from tZDCost c " +
                            "						where c.ZDCostFactorID = " + iZDCostFactorID.ToString() + " " +
                            "						group by c.color_group_id " +
                            "					) mc on " +
                            "						c.color_group_id = mc.color_group_id and " +
                            "						c.[Date] = mc.mDate " +
                            "				where c.ZDCostFactorID = " + iZDCostFactorID.ToString() + " " +
                            "				group by c.color_group_id " +
                            "			) mc on c.color_group_id = mc.color_group_id and c.ZDCostID = mc.mID " +
                            "	) c on g.id = c.color_group_id", "entry");
            // Exactly one distinct pair means every group shares it, so single mode is chosen. If
            // all groups hold (5, 2) there is one row; if one group has no value, its null pair
            // makes two rows and per-group mode remains.
            if (ds.Tables["entry"].Rows.Count == 1)
            {
                tbCost.Text = ds.Tables["entry"].Rows[0]["cost"].ToString();
                tbWorkMinute.Text = ds.Tables["entry"].Rows[0]["work_minute"].ToString();
                rbIsOne.Checked = true;
            }

            // Same latest-value lookup, but with one row per group carrying its id and name; this
            // table feeds the grid and the comparison on save.
            DBRes.Fill(ds, "SELECT DISTINCT g.id, g.name groupname, c.Cost cost, c.work_minute, c.color_group_id " +
                            "FROM " +
                            "	tZagvarVarGroup g left join " +
                            "	(" +
                            "		select c.color_group_id, c.Cost, c.work_minute " +
                            "		from " +
                            "			tZDCost c inner join " +
                            "			(" +
                            "				select c.color_group_id, MAX(c.ZDCostID) mID " +
                            "				from " +
                            "					tZDCost c inner join " +
                            "					(" +
                            "						select c.color_group_id, MAX(c.[Date]) mDate " +
                            "						from tZDCost c " +
                            "						where c.ZDCostFactorID = " + iZDCostFactorID.ToString() + " " +
                            "						group by c.color_group_id " +
                            "					) mc on " +
                            "						c.color_group_id = mc.color_group_id and " +
                            "						c.[Date] = mc.mDate " +
                            "				where c.ZDCostFactorID = " + iZDCostFactorID.ToString() + " " +
                            "				group by c.color_group_id " +
                            "			) mc on c.color_group_id = mc.color_group_id and c.ZDCostID = mc.mID " +
                            "	) c on g.id = c.color_group_id", tGrid);
            gcGrid.DataSource = ds.Tables[tGrid];
            foreach (DataRow r in ds.Tables[tGrid].Rows)
            {
                // Missing values are recorded as 0, so a group without stored values that is saved
                // with 0 and 0 counts as unchanged and gets no rows.
                oldValues.Add(new OldValue(Convert.ToInt32(r["id"]),
                                            NULL.Contains(r["cost"]) ? 0.0 : Convert.ToDouble(r["cost"]),
                                            NULL.Contains(r["work_minute"]) ? 0.0 : Convert.ToDouble(r["work_minute"])));
            }
        }

        private void rbIsOne_CheckedChanged(object sender, EventArgs e)
        {
            // The shared editors accept input only in single mode.
            tbCost.Properties.ReadOnly = !rbIsOne.Checked;
            tbWorkMinute.Properties.ReadOnly = !rbIsOne.Checked;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The grid's cost and minute cells are editable only in per-group mode; gray cells
            // show them as locked, while the name column stays gray from the designer.
            gvGrid.OptionsBehavior.Editable = rbIsDiffer.Checked;
            if(!rbIsDiffer.Checked)
            {
                gvGrid.Columns["cost"].AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
                gvGrid.Columns["work_minute"].AppearanceCell.BackColor = System.Drawing.Color.WhiteSmoke;
            }
            else
            {
                gvGrid.Columns["cost"].AppearanceCell.BackColor = System.Drawing.Color.White;
                gvGrid.Columns["work_minute"].AppearanceCell.BackColor = System.Drawing.Color.White;
            }
        }
    }
}
