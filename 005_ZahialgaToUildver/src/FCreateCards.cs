/*
 * Creates cards in bulk for the order in iZahialgaID by calling the stored procedure
 * spCreateCardByFullAction once per plan-list row. The Load handler fills in the start date and
 * three end dates from GetServerDate. btDone_Click checks the editors, copies their values into
 * fields and starts a BackgroundWorker. On that worker, CreateCards reads the rows that have a
 * list id and no tCard row, calls the procedure for each, and updates progress through Invoke.
 * Errors collect in ErrorMsgs; the completion handler shows them and sets DialogResult, and
 * is_closing lets a close during the run stop the loop between rows.
 */
using System;
using System.Windows.Forms;
using PluginInterface;

namespace ZahialgaToUildver
{
    public class FCreateCards : FormPlugin
    {
        /// <summary>
        /// FormClosed sets this on the UI thread, and the worker reads it before and after each
        /// row; once it is true, CreateCards returns and completion yields Cancel.
        /// </summary>
        bool is_closing = false;
        System.Data.DataSet ds = new System.Data.DataSet();
        string ErrorEvtID_ProcessID = "1205";
        /// <summary>
        /// The worker appends to this, and the completion handler shows it whenever it is
        /// non-empty.
        /// </summary>
        string ErrorMsgs = "";

        private int iURCommID = -1;
        public int iZahialgaID = -1;

        /// <summary>
        /// btDone_Click takes these values on the UI thread so that the worker never reads the
        /// controls.
        /// </summary>
        private object oDateStart = null;
        private bool bIsManualDateToEnd = false;
        private object oDateToEnd = null;
        private object oDateToEndOyox = null;
        private object oDateToEndFenlenix = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.DateEdit dtpDateToEnd;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.CheckEdit chbIsManualDateToEnd;
        private DevExpress.XtraEditors.DateEdit dtpDateStart;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dtpDateToEndFenlenix;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.DateEdit dtpDateToEndOyox;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.ProgressBar pbLoading;
        private System.ComponentModel.BackgroundWorker bwCreateCards;

        public FCreateCards()
        {
            InitializeComponent();
        }

        private void FManageStep1_Load(object sender, EventArgs e)
        {
            // With server date D, the start date is D and the end editors become D+1 (Fenlenix),
            // D+2 (Oyox) and D+4 (the general end date).
            dtpDateStart.EditValue = GetServerDate();
            chbIsManualDateToEnd.Checked = true;
            dtpDateToEndFenlenix.EditValue = GetServerDate().AddDays(1);
            dtpDateToEndOyox.EditValue = GetServerDate().AddDays(2);
            dtpDateToEnd.EditValue = GetServerDate().AddDays(4);
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            if (dtpDateStart.EditValue == null)
            {
                MessageBox.Show("Карт үүсгэж буй огноог заавал оруулах ёстой!");
                return;
            }
            // The end dates are required only in manual mode; when the box is unchecked, nulls
            // pass and the procedure gets no end-date parameters.
            if (chbIsManualDateToEnd.Checked)
                if (dtpDateToEnd.EditValue == null || dtpDateToEndOyox.EditValue == null || dtpDateToEndFenlenix.EditValue == null)
                {
                    MessageBox.Show("Дуусгах огноонуудыг заавал оруулах ёстой!");
                    return;
                }
            // Stays disabled until RunWorkerCompleted, so a second click cannot call
            // RunWorkerAsync while the worker is busy, which would throw.
            btDone.Enabled = false;
            oDateStart = dtpDateStart.EditValue;
            bIsManualDateToEnd = chbIsManualDateToEnd.Checked;
            oDateToEnd = dtpDateToEnd.EditValue;
            oDateToEndOyox = dtpDateToEndOyox.EditValue;
            oDateToEndFenlenix = dtpDateToEndFenlenix.EditValue;
            bwCreateCards.RunWorkerAsync();
        }

        void CreateCards()
        {
            int ZPLID = -1;
            DateTime dtCreatedDate;
            int Quantity = -1;
            int ZahListID = -1;

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("spCreateCardByFullAction", Conn);
            cmd.CommandType = System.Data.CommandType.StoredProcedure;

            // The left join with CardID IS NULL keeps only plan rows that have no card yet, so a
            // rerun skips rows already done. The ZagvarID, ZPLID ordering sets the order of the
            // procedure calls.
            DBRes.Fill(ds, "SELECT z.ZPLID, z.Quantity, z.OMListCSID ZahListID " +
                "FROM " + "\t" + "tZahialgaPlanList z with (nolock) " +
                "LEFT JOIN " + "\t" + "tCard c with (nolock) " +
                "ON z.ZPLID = c.ZPLID " +
                "WHERE c.CardID IS NULL " +
                "AND z.OMListCSID IS NOT NULL AND z.ZahialgaID=" + this.iZahialgaID.ToString() +
                " ORDER BY z.ZagvarID, z.ZPLID", "zzz");
            
            // The progress bar belongs to the UI thread, so the worker sets it through Invoke;
            // with 3 rows, Maximum is 3 and each row adds a step of 1.
            this.Invoke((MethodInvoker)delegate
            {
                pbLoading.Maximum = ds.Tables["zzz"].Rows.Count;
                pbLoading.Value = 0;
            });

            foreach (System.Data.DataRow r in ds.Tables["zzz"].Rows)
            {
                // The step comes before the call, so the bar is full as soon as the last row
                // starts.
                this.Invoke((MethodInvoker)delegate { pbLoading.PerformStep(); });
                if (is_closing) return;
                ZPLID = (int)r["ZPLID"];
                dtCreatedDate = (DateTime)oDateStart;
                Quantity = (int)r["Quantity"];
                ZahListID = (int)r["ZahListID"];

                cmd.Parameters.Clear();

                cmd.Parameters.Add("@CreatedDate", System.Data.SqlDbType.DateTime).Value = dtCreatedDate;
                cmd.Parameters.Add("@Quantity", System.Data.SqlDbType.Int).Value = Quantity;
                cmd.Parameters.Add("@ListID", System.Data.SqlDbType.Int).Value = ZahListID;
                cmd.Parameters.Add("@UserID", System.Data.SqlDbType.Int).Value = FormPlugin.UserID;
                if (bIsManualDateToEnd)
                {
                    cmd.Parameters.Add("@ManualDateToEnd", System.Data.SqlDbType.DateTime).Value = oDateToEnd;
                    cmd.Parameters.Add("@ManualDateToEndOyox", System.Data.SqlDbType.DateTime).Value = oDateToEndOyox;
                    cmd.Parameters.Add("@ManualDateToEndFenlenix", System.Data.SqlDbType.DateTime).Value = oDateToEndFenlenix;
                }
                cmd.Parameters.Add("@Desc", System.Data.SqlDbType.NVarChar, 200).Value = "";
                cmd.Parameters.Add("@ZPLID", System.Data.SqlDbType.Int).Value = ZPLID;
                if (this.iURCommID > -1)
                    cmd.Parameters.Add("@URCommID", System.Data.SqlDbType.Int).Value = this.iURCommID;

                // The loop ends after one successful call. A SqlException returns from CreateCards
                // instead, so the failing row and those after it stay without cards for a later
                // run.
                bool is_var = true;
                while (is_var)
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                        is_var = false;
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // When the exception's Data holds HelpLink.EvtID equal to 2627, a fixed
                        // message is appended without a newline; otherwise ex.Message is appended
                        // with one.
                        if (ex.Data["HelpLink.EvtID"] != null && ex.Data["HelpLink.EvtID"].ToString() == "2627")
                        {
                            this.ErrorMsgs = this.ErrorMsgs + "Ижил дугаартай картууд үүсэх боломжгүй байна!";
                        }
                        else
                        {
                            this.ErrorMsgs = this.ErrorMsgs + ex.Message + "\n";
                        }
                        return;
                    }
                }

                // Set after each successful row, so a run that fails partway still reports a
                // changed database.
                this.IsDBChanged = true;

                if (is_closing) return;
            }
        }

        /// <summary>
        /// Any exception that CreateCards does not catch reaches the completion handler as e.Error.
        /// </summary>
        private void bwCreateCards_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {           
            CreateCards();
        }

        /// <summary>
        /// Runs on the UI thread, in this order: collected messages first; then a close during the
        /// run gives Cancel; then a worker exception is shown and DialogResult is left unset; only
        /// otherwise does the dialog close with OK.
        /// </summary>
        private void bwCreateCards_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btDone.Enabled = true;
            // The result is OK whenever the user did not close the form and the worker did not
            // throw, even if errors were collected.
            if (this.ErrorMsgs != "") MessageBox.Show(this, this.ErrorMsgs);
            if (is_closing)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message);
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void chbIsManualDateToEnd_CheckedChanged(object sender, EventArgs e)
        {
            dtpDateToEndFenlenix.Properties.ReadOnly = !chbIsManualDateToEnd.Checked;
            dtpDateToEndOyox.Properties.ReadOnly = !chbIsManualDateToEnd.Checked;
            dtpDateToEnd.Properties.ReadOnly = !chbIsManualDateToEnd.Checked;
        }

        /// <summary>
        /// btCancel sets DialogResult to Cancel. If the worker is still running, this raises
        /// is_closing so the worker stops at its next check, and resets DialogResult to None.
        /// </summary>
        private void FCreateCards_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel && bwCreateCards.IsBusy)
            {
                is_closing = true;
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panelControl2 groups the three end-date editors with HH:mm time
        /// editing, btDone and btCancel are the accept and cancel buttons, and the worker's
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCreateCards));
            this.dtpDateToEnd = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chbIsManualDateToEnd = new DevExpress.XtraEditors.CheckEdit();
            this.dtpDateStart = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtpDateToEndFenlenix = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.dtpDateToEndOyox = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pbLoading = new System.Windows.Forms.ProgressBar();
            this.bwCreateCards = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbIsManualDateToEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties)).BeginInit();
            this.SuspendLayout();

            this.dtpDateToEnd.EditValue = null;
            this.dtpDateToEnd.Location = new System.Drawing.Point(152, 57);
            this.dtpDateToEnd.Name = "dtpDateToEnd";
            this.dtpDateToEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateToEnd.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dtpDateToEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateToEnd.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.dtpDateToEnd.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEnd.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.dtpDateToEnd.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEnd.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.dtpDateToEnd.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.dtpDateToEnd.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.dtpDateToEnd.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEnd.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEnd.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.dtpDateToEnd.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dtpDateToEnd.Size = new System.Drawing.Size(126, 20);
            this.dtpDateToEnd.TabIndex = 2;

            this.labelControl1.Location = new System.Drawing.Point(11, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(135, 13);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Гүйцэтгэж дуусгах огноо :";

            this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(95, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(113, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Картууд үүсгэх";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);

            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(214, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 37);
            this.panel1.TabIndex = 3;

            this.chbIsManualDateToEnd.Location = new System.Drawing.Point(3, 31);
            this.chbIsManualDateToEnd.Name = "chbIsManualDateToEnd";
            this.chbIsManualDateToEnd.Properties.Caption = "Дуусгах огноог гараас оруулах бол сонго!";
            this.chbIsManualDateToEnd.Size = new System.Drawing.Size(285, 19);
            this.chbIsManualDateToEnd.TabIndex = 1;
            this.chbIsManualDateToEnd.CheckedChanged += new System.EventHandler(this.chbIsManualDateToEnd_CheckedChanged);

            this.dtpDateStart.EditValue = null;
            this.dtpDateStart.Location = new System.Drawing.Point(157, 5);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateStart.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtpDateStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateStart.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtpDateStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateStart.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.dtpDateStart.Size = new System.Drawing.Size(126, 20);
            this.dtpDateStart.TabIndex = 0;

            this.labelControl2.Location = new System.Drawing.Point(30, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(121, 13);
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = "Карт үүсгэж буй огноо :";

            this.dtpDateToEndFenlenix.EditValue = null;
            this.dtpDateToEndFenlenix.Location = new System.Drawing.Point(152, 5);
            this.dtpDateToEndFenlenix.Name = "dtpDateToEndFenlenix";
            this.dtpDateToEndFenlenix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateToEndFenlenix.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.dtpDateToEndFenlenix.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.dtpDateToEndFenlenix.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndFenlenix.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndFenlenix.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndFenlenix.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndFenlenix.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndFenlenix.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dtpDateToEndFenlenix.Size = new System.Drawing.Size(126, 20);
            this.dtpDateToEndFenlenix.TabIndex = 0;

            this.labelControl3.Location = new System.Drawing.Point(23, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(123, 13);
            this.labelControl3.TabIndex = 20;
            this.labelControl3.Text = "Сүлжиж дуусгах огноо :";

            this.panelControl2.Controls.Add(this.dtpDateToEndOyox);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.dtpDateToEnd);
            this.panelControl2.Controls.Add(this.dtpDateToEndFenlenix);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Location = new System.Drawing.Point(5, 56);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(285, 84);
            this.panelControl2.TabIndex = 2;

            this.dtpDateToEndOyox.EditValue = null;
            this.dtpDateToEndOyox.Location = new System.Drawing.Point(152, 31);
            this.dtpDateToEndOyox.Name = "dtpDateToEndOyox";
            this.dtpDateToEndOyox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateToEndOyox.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.dtpDateToEndOyox.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.dtpDateToEndOyox.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndOyox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndOyox.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndOyox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtpDateToEndOyox.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndOyox.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.dtpDateToEndOyox.Size = new System.Drawing.Size(126, 20);
            this.dtpDateToEndOyox.TabIndex = 1;

            this.labelControl4.Location = new System.Drawing.Point(41, 34);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(105, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Оёж дуусгах огноо :";

            this.pbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbLoading.Location = new System.Drawing.Point(5, 150);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(285, 10);
            this.pbLoading.Step = 1;
            this.pbLoading.TabIndex = 19;

            this.bwCreateCards.WorkerSupportsCancellation = true;
            this.bwCreateCards.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCreateCards_DoWork);
            this.bwCreateCards.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCreateCards_RunWorkerCompleted);

            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(295, 203);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chbIsManualDateToEnd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCreateCards";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Бүх Т-Картуудад картууд үүсгэх";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FCreateCards_FormClosed);
            this.Load += new System.EventHandler(this.FManageStep1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbIsManualDateToEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
