/*
 * Creates or edits one tDamjlagaInfo row in a dialog, along with its links to tTseh rows
 * (tDamjlaga_Tseh) and to tZDCFactorGroup rows (tDamjlaga_FG). iURID picks the mode: -1, set by
 * the parameterless constructor, means a new record, and any non-negative value is the
 * DamjlagaInfoID being edited. FManage_Load, both loaders and every add or remove handler branch
 * on that mode. Link rows are written to the database as soon as they are added or removed. For a
 * new record they carry the time held in systemdate instead of an ID, and the insert in
 * btDone_Click later stamps the new identity onto every link row tagged with that time.
 */
using PluginInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace DamjlagaInfo
{
    public class FManage : FormPlugin
    {
        /// <summary>
        /// -1 selects new-record mode. Otherwise it is the DamjlagaInfoID of the row being edited,
        /// and it is concatenated straight into the SQL text of the edit-mode queries.
        /// </summary>
        private int iURID = -1;
        /// <summary>
        /// Shared DataSet: "dg" feeds the group lookup, "di" holds tDamjlagaInfo rows for the edit
        /// load, and the two link tables named below back the grids.
        /// </summary>
        private DataSet ds = new DataSet();

        /// <summary>
        /// Set on load in new mode only. It tags link rows inserted before the main row exists, and
        /// it is the key the save uses to attach them to the new ID.
        /// </summary>
        public DateTime systemdate;
        /// <summary>
        /// DataTable names in ds for the tseh and factor-group grids. Each loader fills its table
        /// under this name and rebinds its grid to it.
        /// </summary>
        private string tDamjlagaTseh = "tDamjlagaTseh";
        private string tDamjalgaFG = "tDamjalgaFG";

        private IContainer components;
        private LayoutControlItem layoutControlItem7;
        private Panel panel1;
        private SimpleButton btCancel;
        private SimpleButton btDone;
        private TextEdit tbDamjlagaName;
        private MemoEdit memoDesc;
        private LookUpEdit lueGroup;
        private CheckEdit chbIsInUse;
        private CheckEdit chbIsNotTimeFromQuantity;
        private CheckEdit chbIsChanarDamjlaga;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private GridControl gcTseh;
        private GridView gvTseh;
        private GridColumn gridColumn1;
        private SimpleButton btRemoveTseh;
        private SimpleButton btAddTseh;
        private CheckEdit chbIsAfterCost;
        private LabelControl labelControl9;
        private GroupControl groupControl2;
        private GroupControl groupControl3;
        private GridControl gcFactorGroup;
        private GridView gvFactorGroup;
        private GridColumn gridColumn2;
        private SimpleButton btAddFactorGroup;
        private SimpleButton btDeleteFactorGroup;
        private LabelControl labelControl8;
        private TextEdit tbOrder;
        private LabelControl labelControl10;
        private CheckEdit chbIsCanIgnore;
        private LabelControl labelControl11;

        /// <summary>
        /// Leaves iURID at -1, so the form opens in new-record mode.
        /// </summary>
        public FManage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Edit mode: iURID must be the DamjlagaInfoID of an existing row, because FManage_Load
        /// takes the first match.
        /// </summary>
        public FManage(int iURID)
        {
            this.InitializeComponent();

            this.iURID = iURID;
        }

        private void FManage_Load(object sender, EventArgs e)
        {
            // Loaded in both modes. The lookup displays GroupName and stores DamjlagaGroupID as
            // its EditValue.
            DBRes.Fill(ds, "SELECT * FROM tDamjlagaGroup ORDER BY GroupName", "dg");
            lueGroup.Properties.DataSource = ds.Tables["dg"];

            if (iURID >= 0)
            {
                // Reads every tDamjlagaInfo row and filters in memory. If no row has this ID,
                // Select returns an empty array and indexing [0] throws.
                DBRes.Fill(ds, "SELECT * FROM tDamjlagaInfo", "di");
                DataRow dr = ds.Tables["di"].Select("DamjlagaInfoID=" + iURID.ToString())[0];
                tbDamjlagaName.Text = dr["DamjlagaName"].ToString();
                lueGroup.EditValue = dr["DamjlagaGroupID"];
                memoDesc.Text = dr["Desc"].ToString();
                // A null NotInUseDate means the record is in use, so the box is checked; any date
                // unchecks it.
                if (dr["NotInUseDate"] != DBNull.Value)
                    chbIsInUse.Checked = false;
                else
                    chbIsInUse.Checked = true;
                chbIsNotTimeFromQuantity.Checked = Convert.ToBoolean(dr["IsNotTimeFromQuantity"]);
                chbIsChanarDamjlaga.Checked = Convert.ToBoolean(dr["IsChanarDamjlaga"]);
                chbIsAfterCost.Checked = Convert.ToBoolean(dr["IsAfterCost"]);
                chbIsCanIgnore.Checked = Convert.ToBoolean(dr["IsCanIgnore"]);
                tbOrder.Text = dr["Order"].ToString();

                this.Text = "Дамжлагын бүртгэл засах";

                // Only edit mode fills the grids here. In new mode they stay empty until the first
                // add reloads them by systemdate.
                LoadDamjlagaTseh();
                LoadDamjlagaFG();
            }
            else
            {
                this.Text = "Шинэ дамжлага бүртгэх";
                // The insert in btDone_Click does not write NotInUseDate, so this box has no
                // effect for a new record.
                chbIsInUse.Enabled = false;
                // Taken once per form. Every link row added while this form is open carries this
                // exact value.
                systemdate = GetServerDate();
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // NullText is empty, so an empty Text means no group was picked.
            if (lueGroup.Text.Length == 0)
            {
                MessageBox.Show("Та дамжлагын бүлгийг сонгоогүй байна!");
                return;
            }
            if (tbDamjlagaName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Та дамжлагын нэрийг оруулаагүй байна!");
                return;
            }
            // Checked with MiniFunc.isFloat because the trimmed text is later bound unchanged to a
            // Float parameter.
            if (!MiniFunc.isFloat(tbOrder.Text.Trim()))
            {
                MessageBox.Show("Та дамжлагыг Эрэмбийг оруулаагүй эсвэл буруу оруулсан байна!");
                return;
            }

            if (iURID == -1)
            {
                // Runs as one batch: the insert, then both UPDATEs set DamjlagaInfoID to the
                // identity just created on link rows whose systemdate equals @date. Example: with
                // systemdate T and two tseh rows added, the insert yields ID 57. Both
                // tDamjlaga_Tseh rows tagged T get DamjlagaInfoID 57, and so do any tDamjlaga_FG
                // rows tagged T.
                SqlCommand cmd = new SqlCommand(@"INSERT INTO tDamjlagaInfo (DamjlagaName, DamjlagaGroupID, [Desc], IsNotTimeFromQuantity, IsChanarDamjlaga, IsAfterCost, IsCanIgnore, [Order])
                SELECT @DamjlagaName, @DamjlagaGroupID, @Desc, @IsNotTimeFromQuantity, @IsChanarDamjlaga, @IsAfterCost, @IsCanIgnore, @Order
                UPDATE tDamjlaga_Tseh SET DamjlagaInfoID=SCOPE_IDENTITY() WHERE systemdate=@date
                UPDATE tDamjlaga_FG SET DamjlagaInfoID=SCOPE_IDENTITY() WHERE systemdate=@date", Conn);
                cmd.Parameters.AddWithValue("@DamjlagaGroupID", lueGroup.EditValue);
                cmd.Parameters.Add("@DamjlagaName", SqlDbType.NVarChar, 100).Value = tbDamjlagaName.Text.Trim();
                cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = memoDesc.Text.Trim();
                cmd.Parameters.Add("@IsNotTimeFromQuantity", SqlDbType.Bit).Value = chbIsNotTimeFromQuantity.Checked;
                cmd.Parameters.Add("@IsChanarDamjlaga", SqlDbType.Bit).Value = chbIsChanarDamjlaga.Checked;
                cmd.Parameters.Add("@IsAfterCost", SqlDbType.Bit).Value = chbIsAfterCost.Checked;
                cmd.Parameters.Add("@IsCanIgnore", SqlDbType.Bit).Value = chbIsCanIgnore.Checked;
                cmd.Parameters.Add("@date", SqlDbType.DateTime).Value = systemdate;
                cmd.Parameters.Add("@Order", SqlDbType.Float).Value = tbOrder.Text.Trim();

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException msgError)
                {
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                    // DialogResult stays unset, so the form remains open and the user can correct
                    // the input and press Done again.
                    SetOrShowErrMsg("tDamjlagaInfo insert error: " + msgError.Message);
                    return;
                }
                cmd.Parameters.Clear();
                cmd.Dispose();

                // Setting DialogResult on the modal form closes it and reports OK to the caller.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Rewrites every editable column of the row whose DamjlagaInfoID equals iURID.
                // Links are not touched here because their handlers have already saved them.
                SqlCommand cmd = new SqlCommand(@"UPDATE tDamjlagaInfo SET DamjlagaGroupID=@DamjlagaGroupID" +
                    ", DamjlagaName=@DamjlagaName, IsAfterCost=@IsAfterCost, IsCanIgnore=@IsCanIgnore, NotInUseDate=@NotInUseDate, [Desc]=@Desc, IsNotTimeFromQuantity=@IsNotTimeFromQuantity, " +
                    "IsChanarDamjlaga=@IsChanarDamjlaga, [Order]=@Order WHERE DamjlagaInfoID=" + iURID.ToString(), Conn);
                cmd.Parameters.AddWithValue("@DamjlagaGroupID", lueGroup.EditValue);
                cmd.Parameters.Add("@DamjlagaName", SqlDbType.NVarChar, 100).Value = tbDamjlagaName.Text.Trim();
                // Each save with the box unchecked writes the client's current time, replacing any
                // earlier NotInUseDate. Saving with it checked clears the date back to null.
                if (!chbIsInUse.Checked)
                    cmd.Parameters.Add("@NotInUseDate", SqlDbType.DateTime).Value = DateTime.Now;
                else
                    cmd.Parameters.Add("@NotInUseDate", SqlDbType.DateTime).Value = DBNull.Value;
                cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = memoDesc.Text.Trim();
                cmd.Parameters.Add("@IsNotTimeFromQuantity", SqlDbType.Bit).Value = chbIsNotTimeFromQuantity.Checked;
                cmd.Parameters.Add("@IsChanarDamjlaga", SqlDbType.Bit).Value = chbIsChanarDamjlaga.Checked;
                cmd.Parameters.Add("@IsAfterCost", SqlDbType.Bit).Value = chbIsAfterCost.Checked;
                cmd.Parameters.Add("@IsCanIgnore", SqlDbType.Bit).Value = chbIsCanIgnore.Checked;
                cmd.Parameters.Add("@Order", SqlDbType.Float).Value = tbOrder.Text.Trim();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException msgError)
                {
                    SetOrShowErrMsg("tDamjlagaInfo update error: " + msgError.Message);
                    return;
                }
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Дамжлагын цехүүдийг харуулах
        /// </summary>
        private void LoadDamjlagaTseh()
        {
            // Edit mode selects links by DamjlagaInfoID, while new mode selects the rows tagged
            // with this form's systemdate. The inner join drops any link whose TsehID has no tTseh
            // row.
            if (iURID > -1)
                DBRes.Fill(ds, "SELECT dt.*, t.TsehName FROM tDamjlaga_Tseh dt INNER JOIN tTseh t ON dt.TsehID=t.TsehID WHERE dt.DamjlagaInfoID=" + iURID.ToString(), tDamjlagaTseh);
            else
            {
                // The parameter is registered on DBRes before Fill runs the query that uses @date.
                DBRes.AddParam(new SqlParameter("@date", SqlDbType.DateTime)).Value = systemdate;
                DBRes.Fill(ds, "SELECT dt.*, t.TsehName FROM tDamjlaga_Tseh dt INNER JOIN tTseh t ON dt.TsehID=t.TsehID WHERE dt.systemdate=@date", tDamjlagaTseh);
            }
            gcTseh.DataSource = ds.Tables[tDamjlagaTseh];
        }

        /// <summary>
        /// Цех нэмэх
        /// </summary>
        private void btAddTseh_Click(object sender, EventArgs e)
        {
            // FTseh uses this form's connection, and its iTsehID is read only after the dialog
            // returns OK.
            FTseh dlgTseh = new FTseh();
            dlgTseh.Conn = Conn;
            if (dlgTseh.ShowDialog() == DialogResult.OK)
            {
                SqlCommand cmd = new SqlCommand("", Conn);
                // Edit mode links straight to the existing record. New mode stores systemdate so
                // the save can attach the row later.
                if (iURID > -1)
                    cmd.CommandText = "INSERT INTO tDamjlaga_Tseh (TsehID, DamjlagaInfoID) SELECT " + dlgTseh.iTsehID.ToString() + ", " + iURID.ToString();
                else
                {
                    cmd.CommandText = "INSERT INTO tDamjlaga_Tseh (TsehID, systemdate) SELECT " + dlgTseh.iTsehID.ToString() + ", @date";
                    cmd.Parameters.Add("@date", SqlDbType.DateTime).Value = systemdate;
                }
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException msgError)
                {
                    // SQL Server reports unique key and unique index violations with error numbers
                    // 2627 and 2601. When the insert breaks one, the duplicate message is shown
                    // instead of the raw error.
                    if (msgError.Data["HelpLink.EvtID"] != null)
                    {
                        if (msgError.Data["HelpLink.EvtID"].ToString() == "2627" ||
                            msgError.Data["HelpLink.EvtID"].ToString() == "2601")
                        {
                            MessageBox.Show("Та давхардсан цех оруулсан байна!");
                            return;
                        }
                    }
                    SetOrShowErrMsg("tDamjlaga_Tseh insert error: " + msgError.Message);
                    return;
                }
                // Reloads from the database so the grid shows the new link with its id and
                // TsehName.
                LoadDamjlagaTseh();
            }
            dlgTseh.Dispose();
        }

        /// <summary>
        /// Сонгогдсон цехийг хасах
        /// </summary>
        private void btRemoveTseh_Click(object sender, EventArgs e)
        {
            // Stays -1 only when reading fails. With no selection, GetSelectedRows returns an
            // empty array, indexing throws and the click is ignored.
            Int32 iID = -1;
            try
            {
                iID = (Int32)gvTseh.GetRowCellValue(gvTseh.GetSelectedRows()[0], "id");
            }
            catch
            {
                return;
            }
            // Only edit mode asks for confirmation; rows added for a not-yet-saved record are
            // deleted at once.
            if (iURID > -1 && MessageBox.Show("Та хасахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            SqlCommand cmd = new SqlCommand("", Conn);
            // Deletes by the link row's own id, so it works the same in both modes.
            cmd.CommandText = "DELETE FROM tDamjlaga_Tseh WHERE id=" + iID.ToString();
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException msgError)
            {
                SetOrShowErrMsg("tDamjlaga_Tseh delete error: " + msgError.Message);
                return;
            }
            LoadDamjlagaTseh();
        }


        /// <summary>
        /// Mirrors LoadDamjlagaTseh for factor groups, with the same mode split. It joins to
        /// tZDCFactorGroup for the GroupDesc shown in gcFactorGroup.
        /// </summary>
        private void LoadDamjlagaFG()
        {
            if (iURID > -1)
                DBRes.Fill(ds, "SELECT dt.*, t.GroupDesc FROM tDamjlaga_FG dt INNER JOIN tZDCFactorGroup t ON dt.FactorGroupID=t.FactorGroupID WHERE dt.DamjlagaInfoID=" + iURID.ToString(), tDamjalgaFG);
            else
            {
                DBRes.AddParam(new SqlParameter("@date", SqlDbType.DateTime)).Value = systemdate;
                DBRes.Fill(ds, "SELECT dt.*, t.GroupDesc FROM tDamjlaga_FG dt INNER JOIN tZDCFactorGroup t ON dt.FactorGroupID=t.FactorGroupID WHERE dt.systemdate=@date", tDamjalgaFG);
            }
            gcFactorGroup.DataSource = ds.Tables[tDamjalgaFG];
        }

        /// <summary>
        /// Үнэлгээний хүчин зүйлийн бүлэг нэмэх
        /// </summary>
        private void btAddFactorGroup_Click(object sender, EventArgs e)
        {
            // The module is opened with -1 as its single argument. TopMost is cleared first so
            // this form no longer stays above other windows while the module is shown.
            object[] val = new object[] { -1 };
            this.TopMost = false;
            object[] obj = ShowModule("ZDCFactorGroup", val).resultList;
            // A result whose first item is 1 counts as a pick, and its second item is taken as the
            // FactorGroupID. An empty result list or any other first value adds nothing.
            if (obj.Length > 0 && (int)obj[0] == 1)
            {
                int iID = (int)obj[1];
                SqlCommand cmd = new SqlCommand("", Conn);

                if (iURID > -1)
                    cmd.CommandText = "INSERT INTO tDamjlaga_FG (FactorGroupID, DamjlagaInfoID) SELECT " + iID.ToString() + ", " + iURID.ToString();
                else
                {
                    cmd.CommandText = "INSERT INTO tDamjlaga_FG (FactorGroupID, systemdate) SELECT " + iID.ToString() + ", @date";
                    cmd.Parameters.Add("@date", SqlDbType.DateTime).Value = systemdate;
                }
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException msgError)
                {
                    // Same duplicate handling as btAddTseh_Click, on the same two error numbers.
                    if (msgError.Data["HelpLink.EvtID"] != null)
                    {
                        if (msgError.Data["HelpLink.EvtID"].ToString() == "2627" ||
                            msgError.Data["HelpLink.EvtID"].ToString() == "2601")
                        {
                            MessageBox.Show("Та давхардсан утга оруулсан байна!");
                            return;
                        }
                    }
                    SetOrShowErrMsg("tDamjlaga_FG insert error: " + msgError.Message);
                    return;
                }
                LoadDamjlagaFG();
            }
        }

        /// <summary>
        /// Сонгогдсон үнэлгээний хүчин зүйлийн бүлгээс хасах
        /// </summary>
        private void btDeleteFactorGroup_Click(object sender, EventArgs e)
        {
            // Same selection and confirmation rules as btRemoveTseh_Click, applied to
            // tDamjlaga_FG.
            Int32 iID = -1;
            try
            {
                iID = (Int32)gvFactorGroup.GetRowCellValue(gvFactorGroup.GetSelectedRows()[0], "id");
            }
            catch
            {
                return;
            }
            if (iURID > -1 && MessageBox.Show("Та хасахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            SqlCommand cmd = new SqlCommand("", Conn);
            cmd.CommandText = "DELETE FROM tDamjlaga_FG WHERE id=" + iID.ToString();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException msgError)
            {
                SetOrShowErrMsg("tDamjlaga_FG delete error: " + msgError.Message);
                return;
            }

            LoadDamjlagaFG();
        }

        /// <summary>
        /// Disposes the designer components when called with disposing true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btDone is the AcceptButton, so Enter runs btDone_Click. btCancel is the CancelButton
        /// with DialogResult Cancel, so it closes the form without writing the main row. Both grids
        /// are read-only and show one column each, bound by field name to TsehName and GroupDesc
        /// from the loader queries.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FManage));
            this.layoutControlItem7 = new LayoutControlItem();
            this.panel1 = new Panel();
            this.btCancel = new SimpleButton();
            this.btDone = new SimpleButton();
            this.chbIsChanarDamjlaga = new CheckEdit();
            this.chbIsNotTimeFromQuantity = new CheckEdit();
            this.chbIsInUse = new CheckEdit();
            this.lueGroup = new LookUpEdit();
            this.memoDesc = new MemoEdit();
            this.tbDamjlagaName = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.gcTseh = new GridControl();
            this.gvTseh = new GridView();
            this.gridColumn1 = new GridColumn();
            this.btRemoveTseh = new SimpleButton();
            this.btAddTseh = new SimpleButton();
            this.chbIsAfterCost = new CheckEdit();
            this.labelControl9 = new LabelControl();
            this.groupControl2 = new GroupControl();
            this.groupControl3 = new GroupControl();
            this.gcFactorGroup = new GridControl();
            this.gvFactorGroup = new GridView();
            this.gridColumn2 = new GridColumn();
            this.btAddFactorGroup = new SimpleButton();
            this.btDeleteFactorGroup = new SimpleButton();
            this.labelControl8 = new LabelControl();
            this.tbOrder = new TextEdit();
            this.labelControl10 = new LabelControl();
            this.chbIsCanIgnore = new CheckEdit();
            this.labelControl11 = new LabelControl();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.chbIsChanarDamjlaga.Properties)).BeginInit();
            ((ISupportInitialize)(this.chbIsNotTimeFromQuantity.Properties)).BeginInit();
            ((ISupportInitialize)(this.chbIsInUse.Properties)).BeginInit();
            ((ISupportInitialize)(this.lueGroup.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbDamjlagaName.Properties)).BeginInit();
            ((ISupportInitialize)(this.gcTseh)).BeginInit();
            ((ISupportInitialize)(this.gvTseh)).BeginInit();
            ((ISupportInitialize)(this.chbIsAfterCost.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)(this.gcFactorGroup)).BeginInit();
            ((ISupportInitialize)(this.gvFactorGroup)).BeginInit();
            ((ISupportInitialize)(this.tbOrder.Properties)).BeginInit();
            ((ISupportInitialize)(this.chbIsCanIgnore.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.CustomizationFormText = "panel1item";
            this.layoutControlItem7.Location = new Point(0, 152);
            this.layoutControlItem7.Name = "panel1item";
            this.layoutControlItem7.Size = new Size(397, 47);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 419);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(542, 36);
            this.panel1.TabIndex = 2;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(461, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btDone.Image = (Image)resources.GetObject("btDone.Image");
            this.btDone.Location = new Point(374, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new Size(80, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new EventHandler(this.btDone_Click);
            // 
            // chbIsChanarDamjlaga
            // 
            this.chbIsChanarDamjlaga.Location = new Point(217, 271);
            this.chbIsChanarDamjlaga.Name = "chbIsChanarDamjlaga";
            this.chbIsChanarDamjlaga.Properties.Caption = "";
            this.chbIsChanarDamjlaga.Size = new Size(27, 19);
            this.chbIsChanarDamjlaga.TabIndex = 10;
            // 
            // chbIsNotTimeFromQuantity
            // 
            this.chbIsNotTimeFromQuantity.Location = new Point(217, 246);
            this.chbIsNotTimeFromQuantity.Name = "chbIsNotTimeFromQuantity";
            this.chbIsNotTimeFromQuantity.Properties.Caption = "";
            this.chbIsNotTimeFromQuantity.Size = new Size(27, 19);
            this.chbIsNotTimeFromQuantity.TabIndex = 9;
            // 
            // chbIsInUse
            // 
            this.chbIsInUse.EditValue = true;
            this.chbIsInUse.Location = new Point(456, 243);
            this.chbIsInUse.Name = "chbIsInUse";
            this.chbIsInUse.Properties.Caption = "";
            this.chbIsInUse.Size = new Size(26, 19);
            this.chbIsInUse.TabIndex = 8;
            // 
            // lueGroup
            // 
            this.lueGroup.Location = new Point(125, 220);
            this.lueGroup.Name = "lueGroup";
            this.lueGroup.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lueGroup.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("GroupName", 100, "Нэр"),
                new LookUpColumnInfo("Desc", 100, "...")});
            this.lueGroup.Properties.DisplayMember = "GroupName";
            this.lueGroup.Properties.NullText = "";
            this.lueGroup.Properties.ValueMember = "DamjlagaGroupID";
            this.lueGroup.Size = new Size(174, 20);
            this.lueGroup.TabIndex = 7;
            // 
            // memoDesc
            // 
            this.memoDesc.Location = new Point(125, 330);
            this.memoDesc.Name = "memoDesc";
            this.memoDesc.Size = new Size(174, 48);
            this.memoDesc.TabIndex = 6;
            // 
            // tbDamjlagaName
            // 
            this.tbDamjlagaName.Location = new Point(125, 12);
            this.tbDamjlagaName.Name = "tbDamjlagaName";
            this.tbDamjlagaName.Size = new Size(407, 20);
            this.tbDamjlagaName.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.labelControl1.Location = new Point(17, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(102, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "Дамжлагын нэр :";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(70, 333);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(49, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Тайлбар :";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(85, 223);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(34, 13);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "Бүлэг :";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(389, 245);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(61, 13);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "Идэвхитэй :";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(25, 248);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(186, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Хийх хугацаа тооноос хамаарахгүй :";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(57, 273);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(154, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Чанар шалгагчийн дамжлага :";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.ForeColor = Color.Silver;
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl7.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl7.Location = new Point(98, 145);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(154, 26);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "Энэ хэсэгт хийгдсэн өөрчлөлт шууд системд хадгалагдана!";
            // 
            // gcTseh
            // 
            this.gcTseh.Location = new Point(5, 23);
            this.gcTseh.MainView = this.gvTseh;
            this.gcTseh.Name = "gcTseh";
            this.gcTseh.Size = new Size(247, 116);
            this.gcTseh.TabIndex = 32;
            this.gcTseh.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvTseh});
            // 
            // gvTseh
            // 
            this.gvTseh.Columns.AddRange(new GridColumn[] {
                this.gridColumn1});
            this.gvTseh.GridControl = this.gcTseh;
            this.gvTseh.Name = "gvTseh";
            this.gvTseh.OptionsBehavior.Editable = false;
            this.gvTseh.OptionsView.ColumnAutoWidth = false;
            this.gvTseh.OptionsView.ShowColumnHeaders = false;
            this.gvTseh.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn13";
            this.gridColumn1.FieldName = "TsehName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // btRemoveTseh
            // 
            this.btRemoveTseh.Image = (Image)resources.GetObject("btRemoveTseh.Image");
            this.btRemoveTseh.Location = new Point(46, 148);
            this.btRemoveTseh.Name = "btRemoveTseh";
            this.btRemoveTseh.Size = new Size(35, 23);
            this.btRemoveTseh.TabIndex = 35;
            this.btRemoveTseh.Click += new EventHandler(this.btRemoveTseh_Click);
            // 
            // btAddTseh
            // 
            this.btAddTseh.Image = (Image)resources.GetObject("btAddTseh.Image");
            this.btAddTseh.Location = new Point(5, 148);
            this.btAddTseh.Name = "btAddTseh";
            this.btAddTseh.Size = new Size(35, 23);
            this.btAddTseh.TabIndex = 34;
            this.btAddTseh.Click += new EventHandler(this.btAddTseh_Click);
            // 
            // chbIsAfterCost
            // 
            this.chbIsAfterCost.Location = new Point(456, 268);
            this.chbIsAfterCost.Name = "chbIsAfterCost";
            this.chbIsAfterCost.Properties.Caption = "";
            this.chbIsAfterCost.Size = new Size(26, 19);
            this.chbIsAfterCost.TabIndex = 37;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl9.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl9.Location = new Point(267, 264);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(183, 26);
            this.labelControl9.TabIndex = 36;
            this.labelControl9.Text = "Цалингийн үнэлгээг урьдчилан тодорхойлох боломжгүй бол сонго";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gcTseh);
            this.groupControl2.Controls.Add(this.btAddTseh);
            this.groupControl2.Controls.Add(this.btRemoveTseh);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Location = new Point(12, 38);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(257, 176);
            this.groupControl2.TabIndex = 39;
            this.groupControl2.Text = "Харьяалагдах цех";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.gcFactorGroup);
            this.groupControl3.Controls.Add(this.btAddFactorGroup);
            this.groupControl3.Controls.Add(this.btDeleteFactorGroup);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Location = new Point(275, 38);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(257, 176);
            this.groupControl3.TabIndex = 40;
            this.groupControl3.Text = "Холбогдох үнэлгээний хүчин зүйлийн бүлэг";
            // 
            // gcFactorGroup
            // 
            this.gcFactorGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gcFactorGroup.Location = new Point(5, 23);
            this.gcFactorGroup.MainView = this.gvFactorGroup;
            this.gcFactorGroup.Name = "gcFactorGroup";
            this.gcFactorGroup.Size = new Size(247, 116);
            this.gcFactorGroup.TabIndex = 32;
            this.gcFactorGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvFactorGroup});
            // 
            // gvFactorGroup
            // 
            this.gvFactorGroup.Columns.AddRange(new GridColumn[] {
                this.gridColumn2});
            this.gvFactorGroup.GridControl = this.gcFactorGroup;
            this.gvFactorGroup.Name = "gvFactorGroup";
            this.gvFactorGroup.OptionsBehavior.Editable = false;
            this.gvFactorGroup.OptionsView.ColumnAutoWidth = false;
            this.gvFactorGroup.OptionsView.ShowColumnHeaders = false;
            this.gvFactorGroup.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Үнэлгээний бүлэг";
            this.gridColumn2.FieldName = "GroupDesc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 120;
            // 
            // btAddFactorGroup
            // 
            this.btAddFactorGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btAddFactorGroup.Image = (Image)resources.GetObject("btAddFactorGroup.Image");
            this.btAddFactorGroup.Location = new Point(5, 148);
            this.btAddFactorGroup.Name = "btAddFactorGroup";
            this.btAddFactorGroup.Size = new Size(35, 23);
            this.btAddFactorGroup.TabIndex = 34;
            this.btAddFactorGroup.Click += new EventHandler(this.btAddFactorGroup_Click);
            // 
            // btDeleteFactorGroup
            // 
            this.btDeleteFactorGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btDeleteFactorGroup.Image = (Image)resources.GetObject("btDeleteFactorGroup.Image");
            this.btDeleteFactorGroup.Location = new Point(46, 148);
            this.btDeleteFactorGroup.Name = "btDeleteFactorGroup";
            this.btDeleteFactorGroup.Size = new Size(35, 23);
            this.btDeleteFactorGroup.TabIndex = 35;
            this.btDeleteFactorGroup.Click += new EventHandler(this.btDeleteFactorGroup_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelControl8.Appearance.ForeColor = Color.Silver;
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl8.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new Point(98, 145);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(154, 26);
            this.labelControl8.TabIndex = 33;
            this.labelControl8.Text = "Энэ хэсэгт хийгдсэн өөрчлөлт шууд системд хадгалагдана!";
            // 
            // tbOrder
            // 
            this.tbOrder.Location = new Point(125, 384);
            this.tbOrder.Name = "tbOrder";
            this.tbOrder.Size = new Size(174, 20);
            this.tbOrder.TabIndex = 41;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new Point(77, 386);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new Size(42, 13);
            this.labelControl10.TabIndex = 42;
            this.labelControl10.Text = "Эрэмбэ :";
            // 
            // chbIsCanIgnore
            // 
            this.chbIsCanIgnore.Location = new Point(217, 296);
            this.chbIsCanIgnore.Name = "chbIsCanIgnore";
            this.chbIsCanIgnore.Properties.Caption = "";
            this.chbIsCanIgnore.Size = new Size(27, 19);
            this.chbIsCanIgnore.TabIndex = 43;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new Point(27, 298);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new Size(184, 13);
            this.labelControl11.TabIndex = 44;
            this.labelControl11.Text = "Карт дээр бүртгэхгүй орхиж болно :";
            // 
            // FManage
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(542, 455);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.chbIsCanIgnore);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.tbOrder);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.chbIsAfterCost);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.tbDamjlagaName);
            this.Controls.Add(this.chbIsChanarDamjlaga);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.memoDesc);
            this.Controls.Add(this.chbIsNotTimeFromQuantity);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.lueGroup);
            this.Controls.Add(this.chbIsInUse);
            this.Controls.Add(this.labelControl4);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FManage";
            this.ShowIcon = false;
            this.Text = "Шинэ дамжлага бүртгэх";
            this.Load += new EventHandler(this.FManage_Load);
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.chbIsChanarDamjlaga.Properties)).EndInit();
            ((ISupportInitialize)(this.chbIsNotTimeFromQuantity.Properties)).EndInit();
            ((ISupportInitialize)(this.chbIsInUse.Properties)).EndInit();
            ((ISupportInitialize)(this.lueGroup.Properties)).EndInit();
            ((ISupportInitialize)(this.memoDesc.Properties)).EndInit();
            ((ISupportInitialize)(this.tbDamjlagaName.Properties)).EndInit();
            ((ISupportInitialize)(this.gcTseh)).EndInit();
            ((ISupportInitialize)(this.gvTseh)).EndInit();
            ((ISupportInitialize)(this.chbIsAfterCost.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.gcFactorGroup)).EndInit();
            ((ISupportInitialize)(this.gvFactorGroup)).EndInit();
            ((ISupportInitialize)(this.tbOrder.Properties)).EndInit();
            ((ISupportInitialize)(this.chbIsCanIgnore.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
