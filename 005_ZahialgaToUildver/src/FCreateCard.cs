/*
 * Calls a stored procedure that creates cards for one plan row, as a modal plugin dialog. The
 * caller must set iZPLID before the form loads. On Load the form reads that row's quantity, model
 * and list IDs and the model's flag, and fills four date pickers from the server date. The done
 * button sends those values, the chosen dates and the trimmed note to spCreateCardByFullAction
 * over the plugin's connection. The dialog closes with OK only after that call succeeds.
 */
using DevExpress.XtraEditors;
using PluginInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZahialgaToUildver
{
    public class FCreateCard : PluginInterface.FormPlugin
    {
        /// <summary>
        /// Shared by both Load queries, which fill its tables "zzz" and "sss".
        /// </summary>
        DataSet ds = new DataSet();
        int iURCommID = -1;
        /// <summary>
        /// Set by the caller before showing the form, because the Rows[0] reads in Load need a plan
        /// row with this ID.
        /// </summary>
        public int iZPLID = -1;
        int iQuantity = -1;
        int iZagvarID = -1;
        int iZahListID = -1;
        DateTime dtStart;
        bool IsInStoll = false;
        /// <summary>
        /// Compared with the event ID of a failed call in btDone_Click; a match makes the procedure
        /// run again.
        /// </summary>
        string ErrorEvtID_ProcessID = "1205";

        public FCreateCard()
        {
            InitializeComponent();
        }

        private void FManageStep1_Load(object sender, EventArgs e)
        {
            // Each picker gets its own server-date call; with a server date of the 10th, the
            // pickers get the 10th, 11th, 12th and 14th.
            dtpDateStart.EditValue = GetServerDate();
            dtpDateToEndFenlenix.EditValue = GetServerDate().AddDays(1);
            dtpDateToEndOyox.EditValue = GetServerDate().AddDays(2);
            dtpDateToEnd.EditValue = GetServerDate().AddDays(4);
            // Only the first matching row is used; Quantity, ZagvarID and OMListCSID must be
            // non-null ints or the casts throw.
            DBRes.Fill(ds, "SELECT * FROM tZahialgaPlanList WHERE ZPLID=" + iZPLID, "zzz");
            iQuantity = (int)ds.Tables["zzz"].Rows[0]["Quantity"];
            iZagvarID = (int)ds.Tables["zzz"].Rows[0]["ZagvarID"];
            iZahListID = (int)ds.Tables["zzz"].Rows[0]["OMListCSID"];
            DBRes.Fill(ds, "SELECT IsInStoll FROM tZagvar WHERE ZagvarID=" + iZagvarID, "sss");
            IsInStoll = Convert.ToBoolean(ds.Tables["sss"].Rows[0][0]);
        }

        private void btDone_Click(object sender, EventArgs e)
        {
            string ss = "";
            SqlCommand cmd = new SqlCommand("spCreateCardByFullAction", Conn);
            cmd.CommandType = CommandType.StoredProcedure;
            // The start picker must hold a date here; a cleared picker leaves EditValue null and
            // the cast throws.
            dtStart = (DateTime)dtpDateStart.EditValue;

            cmd.Parameters.Clear();
            cmd.Parameters.Add("@CreatedDate", SqlDbType.DateTime).Value = dtStart;
            cmd.Parameters.Add("@Quantity", SqlDbType.Int).Value = iQuantity;
            cmd.Parameters.Add("@ListID", SqlDbType.Int).Value = iZahListID;
            cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
            cmd.Parameters.Add("@ManualDateToEnd", SqlDbType.DateTime).Value = dtpDateToEnd.EditValue;
            cmd.Parameters.Add("@ManualDateToEndOyox", SqlDbType.DateTime).Value = dtpDateToEndOyox.EditValue;
            cmd.Parameters.Add("@ManualDateToEndFenlenix", SqlDbType.DateTime).Value = dtpDateToEndFenlenix.EditValue;
            cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = this.mDesc.Text.Trim();
            cmd.Parameters.Add("@ZPLID", SqlDbType.Int).Value = iZPLID;
            
            // Left out entirely while the field holds its -1 default.
            if (iURCommID > -1)
                cmd.Parameters.Add("@URCommID", SqlDbType.Int).Value = iURCommID;

            // Runs the procedure again for as long as it fails with the event ID in
            // ErrorEvtID_ProcessID; any success or other error ends the loop.
            bool retry = true;
            while (retry)
            {
                try
                {
                    cmd.ExecuteNonQuery();
                    retry = false;
                }
                catch (SqlException ex)
                {
                    ss += ex.Message + "\n";
                    // The event ID is read from the exception's Data under "HelpLink.EvtID", not
                    // from its Number.
                    if (ex.Data["HelpLink.EvtID"] != null && ex.Data["HelpLink.EvtID"].ToString() == "2627")
                    {
                        MessageBox.Show("Ижил дугаартай картууд үүсэх боломжгүй байна!");
                    }
                    else if (ex.Data["HelpLink.EvtID"] != null && ex.Data["HelpLink.EvtID"].ToString() == ErrorEvtID_ProcessID)
                    {
                        // Goes back to the loop and runs the same command with unchanged
                        // parameters.
                        continue;
                    }
                    else
                        SetOrShowErrMsg(ex.Message);
                    // After any error other than the retried one, returns without setting
                    // DialogResult, so the dialog stays open.
                    return;
                }
            }
            // Setting DialogResult closes the modal form and reports success to the caller.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not on
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCreateCard));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btDone = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.dtpDateToEndOyox = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dtpDateToEnd = new DevExpress.XtraEditors.DateEdit();
            this.dtpDateToEndFenlenix = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtpDateStart = new DevExpress.XtraEditors.DateEdit();
            this.mDesc = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDesc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btDone);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 40);
            this.panel1.TabIndex = 2;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(214, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Болих";
            // 
            // btDone
            // 
            this.btDone.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
            this.btDone.Location = new System.Drawing.Point(107, 6);
            this.btDone.Name = "btDone";
            this.btDone.Size = new System.Drawing.Size(100, 23);
            this.btDone.TabIndex = 0;
            this.btDone.Text = "Карт үүсгэх";
            this.btDone.Click += new System.EventHandler(this.btDone_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.dtpDateToEndOyox);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.dtpDateToEnd);
            this.panelControl2.Controls.Add(this.dtpDateToEndFenlenix);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Location = new System.Drawing.Point(7, 34);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(285, 85);
            this.panelControl2.TabIndex = 5;
            // 
            // dtpDateToEndOyox
            // 
            this.dtpDateToEndOyox.EditValue = null;
            this.dtpDateToEndOyox.Location = new System.Drawing.Point(152, 30);
            this.dtpDateToEndOyox.Name = "dtpDateToEndOyox";
            this.dtpDateToEndOyox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateToEndOyox.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.dtpDateToEndOyox.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.dtpDateToEndOyox.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.dtpDateToEndOyox.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndOyox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndOyox.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndOyox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndOyox.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndOyox.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.dtpDateToEndOyox.Size = new System.Drawing.Size(126, 20);
            this.dtpDateToEndOyox.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(39, 32);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(107, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Оёж дуусгах огноо :";
            // 
            // dtpDateToEnd
            // 
            this.dtpDateToEnd.EditValue = null;
            this.dtpDateToEnd.Location = new System.Drawing.Point(152, 55);
            this.dtpDateToEnd.Name = "dtpDateToEnd";
            this.dtpDateToEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateToEnd.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dtpDateToEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateToEnd.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.dtpDateToEnd.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEnd.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.dtpDateToEnd.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEnd.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.dtpDateToEnd.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.dtpDateToEnd.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.dtpDateToEnd.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEnd.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEnd.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.dtpDateToEnd.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.dtpDateToEnd.Size = new System.Drawing.Size(126, 20);
            this.dtpDateToEnd.TabIndex = 2;
            // 
            // dtpDateToEndFenlenix
            // 
            this.dtpDateToEndFenlenix.EditValue = null;
            this.dtpDateToEndFenlenix.Location = new System.Drawing.Point(152, 5);
            this.dtpDateToEndFenlenix.Name = "dtpDateToEndFenlenix";
            this.dtpDateToEndFenlenix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateToEndFenlenix.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.EditFormat.FormatString = "HH:mm";
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.Mask.EditMask = "HH:mm";
            this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties.ValidateOnEnterKey = true;
            this.dtpDateToEndFenlenix.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.dtpDateToEndFenlenix.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndFenlenix.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndFenlenix.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndFenlenix.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateToEndFenlenix.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
            this.dtpDateToEndFenlenix.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.dtpDateToEndFenlenix.Size = new System.Drawing.Size(126, 20);
            this.dtpDateToEndFenlenix.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(23, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(123, 13);
            this.labelControl3.TabIndex = 20;
            this.labelControl3.Text = "Сүлжиж дуусгах огноо :";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 57);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(135, 13);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "Гүйцэтгэж дуусгах огноо :";
            // 
            // layoutConverter1
            // 
            this.layoutConverter1.HiddenItems.AddRange(new string[] {
            "emptySpaceItem",
            "emptySpaceItem1",
            "emptySpaceItem2",
            "emptySpaceItem3",
            "emptySpaceItem4",
            "emptySpaceItem5",
            "emptySpaceItem6",
            "emptySpaceItem7",
            "emptySpaceItem8",
            "emptySpaceItem9",
            "emptySpaceItem10",
            "emptySpaceItem11",
            "emptySpaceItem12",
            "emptySpaceItem13",
            "emptySpaceItem14",
            "emptySpaceItem15",
            "emptySpaceItem16",
            "emptySpaceItem17",
            "emptySpaceItem18",
            "emptySpaceItem19",
            "emptySpaceItem20",
            "emptySpaceItem21",
            "emptySpaceItem22",
            "emptySpaceItem23",
            "emptySpaceItem24",
            "emptySpaceItem25",
            "emptySpaceItem26",
            "emptySpaceItem27",
            "emptySpaceItem28",
            "emptySpaceItem29",
            "emptySpaceItem30",
            "emptySpaceItem31",
            "emptySpaceItem32",
            "emptySpaceItem33",
            "emptySpaceItem34",
            "emptySpaceItem35",
            "emptySpaceItem36",
            "emptySpaceItem37",
            "emptySpaceItem38"});
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(32, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(121, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Карт үүсгэж буй огноо :";
            // 
            // dtpDateStart
            // 
            this.dtpDateStart.EditValue = null;
            this.dtpDateStart.Location = new System.Drawing.Point(159, 8);
            this.dtpDateStart.Name = "dtpDateStart";
            this.dtpDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpDateStart.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.dtpDateStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateStart.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.dtpDateStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpDateStart.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.dtpDateStart.Size = new System.Drawing.Size(126, 20);
            this.dtpDateStart.TabIndex = 19;
            // 
            // mDesc
            // 
            this.mDesc.Location = new System.Drawing.Point(89, 125);
            this.mDesc.Name = "mDesc";
            this.mDesc.Size = new System.Drawing.Size(196, 34);
            this.mDesc.TabIndex = 21;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(28, 129);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(55, 13);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "Тэмдэглэл:";
            // 
            // FCreateCard
            // 
            this.AcceptButton = this.btDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(299, 214);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.mDesc);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dtpDateStart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FCreateCard";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Карт үүсгэх";
            this.Load += new System.EventHandler(this.FManageStep1_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndOyox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateToEndFenlenix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDesc.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btDone;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.DateEdit dtpDateToEndOyox;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dtpDateToEnd;
        private DevExpress.XtraEditors.DateEdit dtpDateToEndFenlenix;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.Converter.LayoutConverter layoutConverter1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dtpDateStart;
        private DevExpress.XtraEditors.MemoEdit mDesc;
        private DevExpress.XtraEditors.LabelControl labelControl5;

        #endregion
    }
}
