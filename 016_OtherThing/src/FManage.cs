/*
 * A dialog that creates or edits one tOtherThing record and the price rows in tOTPrice that belong
 * to it. The caller sets Conn, isEditable and iOtherThingID before showing it, where -1 means a
 * new record. On Load the form fills the unit lookup and, for an existing record, loads its fields
 * and prices. Prices entered before the record exists are found by the form's SystemDate stamp.
 * The insert in btDone_Click links those rows to the new id in the same transaction. A successful
 * save sets DialogResult to OK.
 */
namespace OtherThing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using PluginInterface;

    public class FManage : FormPlugin
    {
        private IContainer components;
        private LayoutControlItem layoutControlItem7;
        private Panel panel1;
        private SimpleButton btCancel;
        private SimpleButton btDone;
        private TextEdit tbOtherThingName;
        private TextEdit tbDesc;
        private TextEdit tbOtherThingCode;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LookUpEdit lueUnitName;
        private GroupControl groupControl2;
        private SimpleButton btNewRow;
        private SimpleButton btEditRow;
        private SimpleButton btDeleteRow;
        private DevExpress.XtraGrid.GridControl gcPrice;
        private GridView gvPrice;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        /// <summary>
        /// Shared cache for every query on this form, holding the tables "UnitName", "ot" and
        /// "Price". Each Fill into an existing name reloads that table.
        /// </summary>
        private DataSet ds = new DataSet();
        private string tUnitName = "UnitName";
        /// <summary>
        /// -1 marks a record not yet in the database. It changes to the new id after a successful
        /// insert, which moves the form into edit mode.
        /// </summary>
        public int iOtherThingID = -1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmEditRow;
        private ToolStripMenuItem tsmDeleteRow;
        private string tPrice = "Price";
        /// <summary>
        /// Stamp that ties price rows to a record that has no id yet. It is reset on Load for new
        /// records and passed to the price dialog and to the insert batch.
        /// </summary>
        private DateTime SystemDate = DateTime.Now;
        private TextEdit tbGroupNumOF;
        private LabelControl lbGroupNumOF;
        private CheckEdit chIsActive;

        public FManage()
        {
            this.InitializeComponent();
        }

        private void btDeleteRow_Click(object sender, EventArgs e)
        {
            int iRow = -1;
            try
            {
                // Unboxing throws when no row is focused or the grid is empty, so the handler
                // quietly does nothing.
                iRow = (int) this.gvPrice.GetRowCellValue(this.gvPrice.FocusedRowHandle, "OTPriceID");
            }
            catch
            {
                return;
            }
            // The delete goes ahead unless the user answers No to the confirmation.
            if (MessageBox.Show("Та устгахдаа итгэлтэй байна уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
            {
                SqlCommand command = new SqlCommand("DELETE FROM tOTPrice WHERE OTPriceID=" + iRow.ToString(), base.Conn);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // Error 547 is SQL Server's constraint-conflict error, taken to mean other
                    // tables still reference this price. Every other SQL error goes to the general
                    // error handler.
                    if ((ex.Data["HelpLink.EvtID"] != null) && (ex.Data["HelpLink.EvtID"].ToString() == "547"))
                    {
                        MessageBox.Show("Таны устгах гэж буй үнэ системийн бусад хэсэгт ашиглагдаж байгаа тул устгах боломжгүй!");
                    }
                    else
                    {
                        FormPlugin.SetOrShowErrMsg("tOTPrice delete error: " + ex.Message);
                    }
                    return;
                }
                // The grid is reloaded only after a successful delete.
                this.LoadPrice();
            }
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            // Checks run in the order name, unit, then code. The first empty field shows its
            // message and nothing is saved.
            if (this.tbOtherThingName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Материалын нэрийг оруулаагүй байна!\nүүнийг заавал оруулах ёстой!");
            }
            else if (this.lueUnitName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Хэмжих нэгж хоосон байж болохгүй!");
            }
            else if (this.tbOtherThingCode.Text.Trim().Length == 0)
            {
                MessageBox.Show("Материалын кодыг оруулаагүй байна!\nүүнийг заавал оруулах ёстой!");
            }
            else
            {
                if (this.iOtherThingID == -1)
                {
                    // One batch inserts the record, reads its id with scope_identity and moves
                    // every tOTPrice row stamped with this form's SystemDate onto that id. The
                    // final select returns the id, which ExecuteScalar reads.
                    SqlCommand command = new SqlCommand("INSERT INTO tOtherThing (OtherThingName, OtherThingCode, UnitInfoID, [Desc], group_num_of, is_active) SELECT @OtherThingName, @OtherThingCode, @UnitInfoID, @Desc, @group_num_of, @is_active; declare @new_id int; select @new_id = scope_identity(); UPDATE tOTPrice SET OtherThingID = @new_id WHERE SystemDate = @SystemDate; select @new_id", base.Conn);
                    // The insert and the price re-linking commit or roll back together. SqlClient
                    // requires the command to join the transaction open on its connection, which
                    // the next line does.
                    SqlTransaction transaction = base.Conn.BeginTransaction();
                    command.Transaction = transaction;
                    command.Parameters.Add("@OtherThingName", SqlDbType.NVarChar, 100).Value = base.ConvertAsciiToUnicode(this.tbOtherThingName.Text.Trim());
                    command.Parameters.Add("@OtherThingCode", SqlDbType.NVarChar, 50).Value = base.ConvertAsciiToUnicode(this.tbOtherThingCode.Text.Trim());
                    // EditValue is the lookup's ValueMember, UnitInfoID, not the displayed unit
                    // name.
                    command.Parameters.Add("@UnitInfoID", SqlDbType.Int).Value = this.lueUnitName.EditValue;
                    command.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = base.ConvertAsciiToUnicode(this.tbDesc.Text.Trim());
                    command.Parameters.Add("@SystemDate", SqlDbType.DateTime).Value = this.SystemDate;
                    // An empty or whitespace group number is stored as DBNull rather than an empty
                    // string.
                    if (!NULL.Contains(this.tbGroupNumOF.EditValue) && (this.tbGroupNumOF.EditValue.ToString().Trim() != ""))
                    {
                        command.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = this.tbGroupNumOF.EditValue.ToString().Trim();
                    }
                    else
                    {
                        command.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                    }
                    command.Parameters.Add("@is_active", SqlDbType.Bit).Value = this.chIsActive.Checked;
                    try
                    {
                        // Storing the new id means a later save on this form updates the record
                        // instead of inserting it again.
                        this.iOtherThingID = Convert.ToInt32(command.ExecuteScalar());
                    }
                    catch (SqlException ex)
                    {
                        transaction.Rollback();
                        FormPlugin.SetOrShowErrMsg("tOtherThing insert error: " + ex.Message);
                        return;
                    }
                    transaction.Commit();
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Prices of an existing record are already linked by OtherThingID, so the
                    // update touches only tOtherThing and runs without a transaction.
                    SqlCommand command2 = new SqlCommand("UPDATE tOtherThing SET \tOtherThingName=@OtherThingName, OtherThingCode=@OtherThingCode, \tUnitInfoID=@UnitInfoID, [Desc]=@Desc, group_num_of = @group_num_of, is_active=@is_active WHERE OtherThingID=" + this.iOtherThingID.ToString(), base.Conn);
                    command2.Parameters.Add("@OtherThingName", SqlDbType.NVarChar, 100).Value = base.ConvertAsciiToUnicode(this.tbOtherThingName.Text.Trim());
                    command2.Parameters.Add("@OtherThingCode", SqlDbType.NVarChar, 50).Value = base.ConvertAsciiToUnicode(this.tbOtherThingCode.Text.Trim());
                    command2.Parameters.Add("@UnitInfoID", SqlDbType.Int).Value = this.lueUnitName.EditValue;
                    command2.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = base.ConvertAsciiToUnicode(this.tbDesc.Text.Trim());
                    if (!NULL.Contains(this.tbGroupNumOF.EditValue) && (this.tbGroupNumOF.EditValue.ToString().Trim() != ""))
                    {
                        command2.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = this.tbGroupNumOF.EditValue.ToString().Trim();
                    }
                    else
                    {
                        command2.Parameters.Add("@group_num_of", SqlDbType.NVarChar, 200).Value = DBNull.Value;
                    }
                    command2.Parameters.Add("@is_active", SqlDbType.Bit).Value = this.chIsActive.Checked;
                    try
                    {
                        command2.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        FormPlugin.SetOrShowErrMsg("tOtherThing update error: " + ex.Message);
                        return;
                    }
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Opens the price dialog on the focused price row and reloads the grid only if that dialog
        /// returns OK. It uses the same focused-row guard as delete.
        /// </summary>
        private void btEditRow_Click(object sender, EventArgs e)
        {
            int iRow = -1;
            try
            {
                iRow = (int) this.gvPrice.GetRowCellValue(this.gvPrice.FocusedRowHandle, "OTPriceID");
            }
            catch
            {
                return;
            }
            FManageOTPrice price = new FManageOTPrice {
                Conn = base.Conn,
                iOTPriceID = iRow,
                isEditable = base.isEditable
            };
            if (price.ShowDialog() == DialogResult.OK)
            {
                this.LoadPrice();
            }
            price.Dispose();
        }

        private void btNewRow_Click(object sender, EventArgs e)
        {
            FManageOTPrice price = new FManageOTPrice();
            price.Conn = base.Conn;
            // A record without an id passes its SystemDate stamp. A saved record passes its id,
            // matching the two query modes in LoadPrice.
            if (this.iOtherThingID == -1)
            {
                price.SystemDate = this.SystemDate;
            }
            else
            {
                price.iOtherThingID = this.iOtherThingID;
            }
            price.isEditable = base.isEditable;
            if (price.ShowDialog() == DialogResult.OK)
            {
                this.LoadPrice();
            }
            price.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The unit table is bound before the record loads, so the lookup can show the stored
        /// UnitInfoID as a unit name.
        /// </summary>
        private void FNewRow_Load(object sender, EventArgs e)
        {
            FormPlugin.DBRes.Fill(this.ds, "SELECT UnitName, UnitInfoID FROM tUnitInfo ORDER BY UnitName", this.tUnitName);
            this.lueUnitName.Properties.DataSource = this.ds.Tables[this.tUnitName];
            if (this.iOtherThingID > -1)
            {
                FormPlugin.DBRes.Fill(this.ds, "SELECT * FROM vOtherThing WHERE OtherThingID=" + this.iOtherThingID.ToString(), "ot");
                DataRow row = this.ds.Tables["ot"].Rows[0];
                this.tbOtherThingName.Text = row["OtherThingName"].ToString();
                this.tbOtherThingCode.Text = row["OtherThingCode"].ToString();
                this.lueUnitName.EditValue = row["UnitInfoID"];
                this.tbDesc.Text = row["Desc"].ToString();
                this.tbGroupNumOF.EditValue = row["group_num_of"];
                // A group number that has already been stored is locked against further edits.
                if (!NULL.Contains(this.tbGroupNumOF.EditValue) && (this.tbGroupNumOF.EditValue.ToString().Trim() != ""))
                {
                    this.tbGroupNumOF.Properties.ReadOnly = true;
                }
                if (!NULL.Contains(row["is_active"]))
                {
                    this.chIsActive.Checked = Convert.ToBoolean(row["is_active"]);
                }
                this.LoadPrice();
                // The code of an existing record is read-only. It can only be set when the record
                // is created.
                this.tbOtherThingCode.Properties.ReadOnly = true;
            }
            else
            {
                // For a new record the stamp becomes the time the form opened, so the price rows
                // added now share this value.
                this.SystemDate = DateTime.Now;
            }
            // Read-only mode disables saving, adding and deleting. Edit stays enabled because the
            // price dialog receives isEditable itself.
            if (!base.isEditable)
            {
                this.btDone.Enabled = false;
                this.btNewRow.Enabled = false;
                this.btDeleteRow.Enabled = false;
                this.tsmDeleteRow.Enabled = false;
            }
            // The group number field and its label are hidden at design time and appear only when
            // IsConnectedOF is set.
            if (FormPlugin.DefaultSettings.IsConnectedOF)
            {
                this.lbGroupNumOF.Visible = true;
                this.tbGroupNumOF.Visible = true;
            }
        }

        /// <summary>
        /// Designer-style setup. It wires the save button, the three row buttons, both context-menu
        /// items and the Load handler. Enter triggers btDone and Esc triggers btCancel, which
        /// closes with Cancel. The price grid is read-only and shows the Price, DateStr and Desc
        /// fields.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FManage));
            this.layoutControlItem7 = new LayoutControlItem();
            this.panel1 = new Panel();
            this.btCancel = new SimpleButton();
            this.btDone = new SimpleButton();
            this.tbOtherThingCode = new TextEdit();
            this.tbDesc = new TextEdit();
            this.tbOtherThingName = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.lueUnitName = new LookUpEdit();
            this.groupControl2 = new GroupControl();
            this.btNewRow = new SimpleButton();
            this.btEditRow = new SimpleButton();
            this.btDeleteRow = new SimpleButton();
            this.gcPrice = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.tsmEditRow = new ToolStripMenuItem();
            this.tsmDeleteRow = new ToolStripMenuItem();
            this.gvPrice = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.tbGroupNumOF = new TextEdit();
            this.lbGroupNumOF = new LabelControl();
            this.chIsActive = new CheckEdit();
            this.layoutControlItem7.BeginInit();
            this.panel1.SuspendLayout();
            this.tbOtherThingCode.Properties.BeginInit();
            this.tbDesc.Properties.BeginInit();
            this.tbOtherThingName.Properties.BeginInit();
            this.lueUnitName.Properties.BeginInit();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.gcPrice.BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.gvPrice.BeginInit();
            this.tbGroupNumOF.Properties.BeginInit();
            this.chIsActive.Properties.BeginInit();
            base.SuspendLayout();
            this.layoutControlItem7.CustomizationFormText = "panel1item";
            this.layoutControlItem7.Location = new Point(0, 0x98);
            this.layoutControlItem7.Name = "panel1item";
            this.layoutControlItem7.Size = new Size(0x18d, 0x2f);
            this.layoutControlItem7.TextLocation = Locations.Left;
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2e2, 0x25);
            this.panel1.TabIndex = 5;
            this.btCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(0x291, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x4b, 0x17);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            this.btDone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btDone.Image = (Image) manager.GetObject("btDone.Image");
            this.btDone.Location = new Point(0x23a, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new Size(80, 0x17);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Хадгалах";
            this.btDone.Click += new EventHandler(this.btDone_Click);
            this.tbOtherThingCode.Location = new Point(0x87, 0x36);
            this.tbOtherThingCode.Name = "tbOtherThingCode";
            this.tbOtherThingCode.Size = new Size(0xde, 20);
            this.tbOtherThingCode.TabIndex = 1;
            this.tbDesc.Location = new Point(0x87, 0x62);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new Size(0xde, 20);
            this.tbDesc.TabIndex = 3;
            this.tbOtherThingName.Location = new Point(0x87, 0x20);
            this.tbOtherThingName.Name = "tbOtherThingName";
            this.tbOtherThingName.Size = new Size(0xde, 20);
            this.tbOtherThingName.TabIndex = 0;
            this.labelControl1.Location = new Point(0x1d, 0x23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(100, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "* Материалын нэр :";
            this.labelControl2.Location = new Point(80, 0x65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0x31, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Тайлбар :";
            this.labelControl3.Location = new Point(0x1b, 0x39);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(0x66, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "* Материалын код :";
            this.labelControl4.Location = new Point(0x31, 0x4f);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(80, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "* Хэмжих нэгж :";
            this.lueUnitName.Location = new Point(0x87, 0x4c);
            this.lueUnitName.Name = "lueUnitName";
            this.lueUnitName.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lueUnitName.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("UnitName", "Нэгж") });
            this.lueUnitName.Properties.DisplayMember = "UnitName";
            this.lueUnitName.Properties.NullText = "";
            this.lueUnitName.Properties.ValueMember = "UnitInfoID";
            this.lueUnitName.Size = new Size(0xde, 20);
            this.lueUnitName.TabIndex = 2;
            this.groupControl2.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl2.AppearanceCaption.TextOptions.HAlignment = HorzAlignment.Center;
            this.groupControl2.Controls.Add(this.btNewRow);
            this.groupControl2.Controls.Add(this.btEditRow);
            this.groupControl2.Controls.Add(this.btDeleteRow);
            this.groupControl2.Controls.Add(this.gcPrice);
            this.groupControl2.Location = new Point(0x179, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(0x15f, 0xff);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "Туслах материалын ҮНЭ";
            this.btNewRow.Image = (Image) manager.GetObject("btNewRow.Image");
            this.btNewRow.Location = new Point(7, 0xe2);
            this.btNewRow.Name = "btNewRow";
            this.btNewRow.Size = new Size(0x35, 0x18);
            this.btNewRow.TabIndex = 0x39;
            this.btNewRow.Click += new EventHandler(this.btNewRow_Click);
            this.btEditRow.Image = (Image) manager.GetObject("btEditRow.Image");
            this.btEditRow.Location = new Point(0x42, 0xe2);
            this.btEditRow.Name = "btEditRow";
            this.btEditRow.Size = new Size(0x35, 0x18);
            this.btEditRow.TabIndex = 0x3b;
            this.btEditRow.Click += new EventHandler(this.btEditRow_Click);
            this.btDeleteRow.Image = (Image) manager.GetObject("btDeleteRow.Image");
            this.btDeleteRow.Location = new Point(0x7d, 0xe2);
            this.btDeleteRow.Name = "btDeleteRow";
            this.btDeleteRow.Size = new Size(50, 0x18);
            this.btDeleteRow.TabIndex = 0x3a;
            this.btDeleteRow.Click += new EventHandler(this.btDeleteRow_Click);
            this.gcPrice.ContextMenuStrip = this.contextMenuStrip1;
            this.gcPrice.Location = new Point(7, 0x17);
            this.gcPrice.MainView = this.gvPrice;
            this.gcPrice.Name = "gcPrice";
            this.gcPrice.Size = new Size(0x151, 0xc5);
            this.gcPrice.TabIndex = 0;
            this.gcPrice.ViewCollection.AddRange(new BaseView[] { this.gvPrice });
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.tsmEditRow, this.tsmDeleteRow });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(110, 0x30);
            this.tsmEditRow.Image = (Image) manager.GetObject("tsmEditRow.Image");
            this.tsmEditRow.Name = "tsmEditRow";
            this.tsmEditRow.Size = new Size(0x6d, 0x16);
            this.tsmEditRow.Text = "Засах";
            this.tsmEditRow.Click += new EventHandler(this.tsmEditRow_Click);
            this.tsmDeleteRow.Image = (Image) manager.GetObject("tsmDeleteRow.Image");
            this.tsmDeleteRow.Name = "tsmDeleteRow";
            this.tsmDeleteRow.Size = new Size(0x6d, 0x16);
            this.tsmDeleteRow.Text = "Устгах";
            this.tsmDeleteRow.Click += new EventHandler(this.tsmDeleteRow_Click);
            this.gvPrice.Columns.AddRange(new GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3 });
            this.gvPrice.GridControl = this.gcPrice;
            this.gvPrice.Name = "gvPrice";
            this.gvPrice.OptionsBehavior.Editable = false;
            this.gvPrice.OptionsView.ColumnAutoWidth = false;
            this.gvPrice.OptionsView.ShowGroupPanel = false;
            this.gridColumn1.AppearanceCell.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.gridColumn1.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
            this.gridColumn1.Caption = "Үнэ";
            this.gridColumn1.FieldName = "Price";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
            this.gridColumn2.Caption = "Огноо";
            this.gridColumn2.FieldName = "DateStr";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            this.gridColumn3.Caption = "..";
            this.gridColumn3.FieldName = "Desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 90;
            this.tbGroupNumOF.Location = new Point(0xad, 0x79);
            this.tbGroupNumOF.Name = "tbGroupNumOF";
            this.tbGroupNumOF.Size = new Size(0xb8, 20);
            this.tbGroupNumOF.TabIndex = 12;
            this.tbGroupNumOF.Visible = false;
            this.lbGroupNumOF.Location = new Point(0x1b, 0x7c);
            this.lbGroupNumOF.Name = "lbGroupNumOF";
            this.lbGroupNumOF.Size = new Size(140, 13);
            this.lbGroupNumOF.TabIndex = 13;
            this.lbGroupNumOF.Text = " Орион дээрхи дотоод код:";
            this.lbGroupNumOF.Visible = false;
            this.chIsActive.Location = new Point(0x87, 0x8f);
            this.chIsActive.Name = "chIsActive";
            this.chIsActive.Properties.Appearance.Options.UseTextOptions = true;
            this.chIsActive.Properties.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.chIsActive.Properties.Caption = "Идэвхитэй ашиглаж байгаа бол сонго!";
            this.chIsActive.Size = new Size(0xde, 0x13);
            this.chIsActive.TabIndex = 14;
            base.AcceptButton = this.btDone;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x2e2, 0x13a);
            base.Controls.Add(this.chIsActive);
            base.Controls.Add(this.tbGroupNumOF);
            base.Controls.Add(this.lbGroupNumOF);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.tbOtherThingCode);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.tbDesc);
            base.Controls.Add(this.tbOtherThingName);
            base.Controls.Add(this.lueUnitName);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.labelControl4);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FManage";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Туслах материал";
            base.Load += new EventHandler(this.FNewRow_Load);
            this.layoutControlItem7.EndInit();
            this.panel1.ResumeLayout(false);
            this.tbOtherThingCode.Properties.EndInit();
            this.tbDesc.Properties.EndInit();
            this.tbOtherThingName.Properties.EndInit();
            this.lueUnitName.Properties.EndInit();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.gcPrice.EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gvPrice.EndInit();
            this.tbGroupNumOF.Properties.EndInit();
            this.chIsActive.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Loads prices by OtherThingID for a saved record, or by the SystemDate stamp for an
        /// unsaved one, newest Date first. DateStr is built on the server by dbo.DateToStr.
        /// </summary>
        private void LoadPrice()
        {
            if (this.iOtherThingID > -1)
            {
                FormPlugin.DBRes.Fill(this.ds, "SELECT *, dbo.DateToStr([Date]) DateStr FROM tOTPrice WHERE OtherThingID=" + this.iOtherThingID.ToString() + " ORDER BY [Date] DESC", this.tPrice);
            }
            else
            {
                // The parameter is added to the shared DBRes just before the Fill that uses it.
                FormPlugin.DBRes.AddParam(new SqlParameter("@SystemDate", SqlDbType.DateTime)).Value = this.SystemDate;
                FormPlugin.DBRes.Fill(this.ds, "SELECT *, dbo.DateToStr([Date]) DateStr FROM tOTPrice WHERE SystemDate=@SystemDate ORDER BY [Date] DESC", this.tPrice);
            }
            // Rebinding and refreshing make the grid show the reloaded table.
            this.gcPrice.DataSource = this.ds.Tables[this.tPrice];
            this.gcPrice.RefreshDataSource();
        }

        /// <summary>
        /// Context-menu delete reuses the button handler, which ignores its arguments.
        /// </summary>
        private void tsmDeleteRow_Click(object sender, EventArgs e)
        {
            this.btDeleteRow_Click(null, null);
        }

        /// <summary>
        /// Context-menu edit reuses the button handler, which ignores its arguments.
        /// </summary>
        private void tsmEditRow_Click(object sender, EventArgs e)
        {
            this.btEditRow_Click(null, null);
        }
    }
}
