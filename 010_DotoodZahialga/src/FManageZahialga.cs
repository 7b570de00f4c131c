/*
 * Edits one row of tDotoodZahialga. On load, a positive ID reads that row into the date,
 * description, two check boxes and three end-date editors; otherwise the form starts blank with
 * the ready-clothes box checked. Each edit handler sets IsChanged, which tracks unsaved edits and
 * marks the title with an asterisk, and closing with Cancel while edits are pending asks for
 * confirmation. Saving needs a non-empty trimmed description that no other row uses, then runs an
 * INSERT or UPDATE on Conn and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using PluginInterface;

namespace DotoodZahialga
{
    public partial class FManageZahialga : FormPlugin
    {

        /// <summary>
        /// One DataSet holds both the loaded row (table "uz") and the duplicate-description lookup
        /// (table "entry").
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// -1 means a new record, which is what the parameterless constructor leaves; the save
        /// branch tests for exactly -1, while Load and the title logic test for a value above zero.
        /// </summary>
        int iDZID = -1;

        /// <summary>
        /// When false, Load shows lbWarning, the IsChanged setter ignores every assignment so the
        /// flag stays false, and the closing prompt is never raised.
        /// </summary>
        public bool IsCanEdit = true;

        private bool FIsChanged;
        /// <summary>
        /// The title changes only on a transition, chosen by whether iDZID is positive. For
        /// example, the first keystroke on a new record turns false into true and appends " *".
        /// Further keystrokes change nothing, and resetting to false removes the asterisk.
        /// </summary>
        public bool IsChanged
        {
            get { return FIsChanged; }
            set
            {
                if (IsCanEdit)
                {
                    if (iDZID > 0)
                    {
                        if (!FIsChanged)
                        {
                            if (value)
                            {
                                Text = "Дотоод захиалгын бүртгэл засах *";
                            }
                        }
                        if (FIsChanged)
                        {
                            if (!value)
                            {
                                Text = "Дотоод захиалгын бүртгэл засах";
                            }
                        }
                    }
                    else
                    {
                        if (!FIsChanged)
                        {
                            if (value)
                            {
                                Text = "Шинэ Дотоод захиалга бүртгэх *";
                            }
                        }
                        if (FIsChanged)
                        {
                            if (!value)
                            {
                                Text = "Шинэ Дотоод захиалга бүртгэх";
                            }
                        }
                    }
                    // Kept inside the IsCanEdit test, so a read-only form never records a change.
                    FIsChanged = value;
                }
            }
        }

        public FManageZahialga()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens an existing record; the ID is read in FManage_Load and used in the duplicate check
        /// and the UPDATE.
        /// </summary>
        public FManageZahialga(int iDZID)
        {
            InitializeComponent();
            this.iDZID = iDZID;
        }

        private void FManage_Load(object sender, EventArgs e)
        {
            // The server date is the default; for an existing row it is overwritten just below.
            // Setting EditValue fires dtpDate_EditValueChanged, which sets IsChanged, so Load ends
            // by resetting it.
            dtpDate.EditValue = GetServerDate();
            if (iDZID > 0)
            {
                DBRes.Fill(ds, "SELECT * FROM tDotoodZahialga WHERE DotoodZahialgaID=" + iDZID.ToString(), "uz");

                // Assumes the ID exists; if no row matches, Rows[0] throws.
                DataRow r = ds.Tables["uz"].Rows[0];

                dtpDate.EditValue = r["Date"];
                memoDesc.Text = r["Desc"].ToString();
                // Direct casts to bool, so a DBNull in these columns would throw
                // InvalidCastException, while the date columns are assigned as they are.
                chbIsProductsBelenClothes.Checked = (bool)ds.Tables["uz"].Rows[0]["IsProductsBelenClothes"];
                chbIsHereglegch.Checked = (bool)ds.Tables["uz"].Rows[0]["IsHereglegch"];
                dtDateToEndFenlenix.EditValue = ds.Tables["uz"].Rows[0]["DateToEndFenlenix"];
                dtDateToEndOyox.EditValue = ds.Tables["uz"].Rows[0]["DateToEndOyox"];
                dtDateToEnd.EditValue = ds.Tables["uz"].Rows[0]["DateToEnd"];
            }
            else
            {
                // New records start with this box checked.
                chbIsProductsBelenClothes.Checked = true;
            }

            if (IsCanEdit)
            {
                lbWarning.Visible = false;
            }
            else
            {
                lbWarning.Visible = true;
            }

            // Clears the flag that the programmatic assignments above raised through the change
            // handlers, so an untouched form shows no asterisk and closes without a prompt.
            IsChanged = false;
        }

        private void FManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only when the dialog is closing with a Cancel result, as from the Cancel
            // button, Esc via CancelButton, or closing the window. Answering No keeps the form
            // open.
            if (IsChanged && DialogResult == DialogResult.Cancel && IsCanEdit)
            {
                if (MessageBox.Show("Та өөрчлөлтөө хадгалахгүйгээр хаах гэж байна!\nТа үргэлжлүүлэх үү?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            String Message = "";

            // Only the description is validated here; the date editors are not checked.
            if (memoDesc.Text.Trim().Length == 0)
            {
                Message += "Та захиалгын тайлбарыг заавал бичих ёстой!\nУчир энд бичсэн тайлбар цаашид энэ захиалгыг төлөөлнө!";
            }

            if (Message != "")
            {
                MessageBox.Show(Message);
                return;
            }

            DBRes.AddParam(new SqlParameter("@Desc", SqlDbType.NVarChar, 100)).Value = memoDesc.Text.Trim();
            // The parameter added through DBRes.AddParam is used by the Fill that follows.
            // Excluding the current ID lets an unchanged description pass on edit, and for a new
            // record -1 excludes nothing.
            DBRes.Fill(ds, "SELECT DotoodZahialgaID FROM tDotoodZahialga WHERE [Desc]=@Desc AND DotoodZahialgaID <> " + iDZID.ToString(), "entry");
            if (ds.Tables["entry"].Rows.Count > 0)
            {
                MessageBox.Show("Таны оруулсан захиалгын тайлбартай ижил тайлбар бүхий захиалга өмнө нь бүртгэгдсэн байна!\nТа тайлбараа өөрчилнө үү!");
                return;
            }


            SqlCommand command;

            if (iDZID == -1)
            {
                command = new SqlCommand("INSERT INTO tDotoodZahialga ([Date], [Desc], IsProductsBelenClothes, IsHereglegch, DateToEndFenlenix, DateToEndOyox, DateToEnd) SELECT @Date, @Desc, @IsProductsBelenClothes, @IsHereglegch, @DateToEndFenlenix, @DateToEndOyox, @DateToEnd", Conn);
                command.Parameters.Add("@Date", SqlDbType.DateTime).Value = dtpDate.EditValue;
                command.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = memoDesc.Text.Trim();
                command.Parameters.Add("@IsProductsBelenClothes", SqlDbType.Bit).Value = chbIsProductsBelenClothes.Checked;
                command.Parameters.Add("@IsHereglegch", SqlDbType.Bit).Value = chbIsHereglegch.Checked;
                // An empty editor gives null, which ?? turns into SQL NULL; @Date has no such
                // fallback.
                command.Parameters.Add("@DateToEndFenlenix", SqlDbType.DateTime).Value = dtDateToEndFenlenix.EditValue ?? DBNull.Value;
                command.Parameters.Add("@DateToEndOyox", SqlDbType.DateTime).Value = dtDateToEndOyox.EditValue ?? DBNull.Value;
                command.Parameters.Add("@DateToEnd", SqlDbType.DateTime).Value = dtDateToEnd.EditValue ?? DBNull.Value;
                try { command.ExecuteNonQuery(); }
                catch (SqlException exc)
                {
                    // SQL Server error 2627 is a unique or primary key violation, so a duplicate
                    // description that slipped past the earlier lookup gets a specific message.
                    // Any other SqlException goes to SetOrShowErrMsg, and either way the form
                    // stays open.
                    if (exc.Data["HelpLink.EvtID"] != null && exc.Data["HelpLink.EvtID"].ToString() == "2627")
                    {
                        MessageBox.Show("Та захиалгын тайлбарыг давхардуулж оруулсан байна!");
                    }
                    else
                    {
                        SetOrShowErrMsg(exc.Message);
                    }
                    return;
                }

                // Clearing the flag before setting DialogResult resets the title, and setting
                // DialogResult closes the modal form.
                IsChanged = false;
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Same parameters as the INSERT, with the row selected by iDZID built into the
                // text.
                SqlCommand command1 = new SqlCommand("UPDATE tDotoodZahialga SET [Date]=@Date, [Desc]=@Desc, IsProductsBelenClothes=@IsProductsBelenClothes, IsHereglegch=@IsHereglegch, DateToEndFenlenix=@DateToEndFenlenix, DateToEndOyox=@DateToEndOyox, DateToEnd=@DateToEnd WHERE DotoodZahialgaID=" + iDZID.ToString(), Conn);
                command1.Parameters.Add("@Date", SqlDbType.DateTime).Value = dtpDate.EditValue;
                command1.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = memoDesc.Text.Trim();
                command1.Parameters.Add("@IsProductsBelenClothes", SqlDbType.Bit).Value = chbIsProductsBelenClothes.Checked;
                command1.Parameters.Add("@IsHereglegch", SqlDbType.Bit).Value = chbIsHereglegch.Checked;
                command1.Parameters.Add("@DateToEndFenlenix", SqlDbType.DateTime).Value = dtDateToEndFenlenix.EditValue ?? DBNull.Value;
                command1.Parameters.Add("@DateToEndOyox", SqlDbType.DateTime).Value = dtDateToEndOyox.EditValue ?? DBNull.Value;
                command1.Parameters.Add("@DateToEnd", SqlDbType.DateTime).Value = dtDateToEnd.EditValue ?? DBNull.Value;
                try { command1.ExecuteNonQuery(); }
                catch (SqlException exc1)
                {
                    if (exc1.Data["HelpLink.EvtID"] != null && exc1.Data["HelpLink.EvtID"].ToString() == "2627")
                    {
                        MessageBox.Show("Та захиалгын тайлбарыг давхардуулж оруулсан байна!");
                    }
                    else
                    {
                        SetOrShowErrMsg(exc1.Message);
                    }
                    return;
                }

                IsChanged = false;
                DialogResult = DialogResult.OK;
            }
        }

        private void memoDesc_EditValueChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        private void dtpDate_EditValueChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        /// <summary>
        /// The "?" button explains when to leave the ready-clothes box unchecked, so such orders
        /// can be filtered out of ready-product reports.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Хэрэглэгчийн угаалга, дэлгүүрийн угаалга гэх мэт захиалгуудаас бэлэн бүтээгдэхүүн гардаггүй тул\nэнд сонголт хийхгүй байх хэрэгтэй. Ингэснээр жишээ нь бэлэн бүтээгдэхүүний тайланд тэднийг хасж шүүхэд хялбар болно!");
        }

        /// <summary>
        /// Wired to chbIsProductsBelenClothes in InitializeComponent.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        private void chbIsHereglegch_CheckedChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }
    }
}
