/*
 * Dialog that creates or edits a redo entry in tCDWhoDo for one card. On load it shows the card
 * number and the card's quantity from tCard, then reads the tCDWhoDo row identified by iCDWhoDoID.
 * In edit mode that row prefills the fields; in create mode the quantity comes from
 * common.QuantityReDo and the date is the current time. Saving validates the inputs and then
 * either inserts a new row and runs spUpdateCardCanGoToNext, or updates the existing row. Callers
 * set iCardID, iCDWhoDoID and IsCreateReDo before the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginInterface;

namespace FenlenixCard
{
	public class FManageBackReDo : FormPlugin
	{
		public int iCardID = -1;
		public int iCDWhoDoID = -1;
		/// <summary>
		/// True inserts a new row modelled on the iCDWhoDoID row; false overwrites that row.
		/// </summary>
		public bool IsCreateReDo = true;

		DataSet ds = new DataSet();
		/// <summary>
		/// Base rating for the reference value in tbUnelgeeJishig; stays 0 when the loaded column
		/// is null.
		/// </summary>
		double UnelgeeFirst = 0;

		public FManageBackReDo()
		{
			InitializeComponent();
		}

		private void FAddBack_Load(object sender, EventArgs e)
		{
			// Rows[0] is read with no row-count check, so a card ID that matches nothing throws
			// here.
			DBRes.Fill(ds, "SELECT c.CardNo, c.Quantity FROM tCard c WHERE c.CardID="
				+ this.iCardID.ToString(), "entry");

			this.tbCardNo.EditValue = ds.Tables["entry"].Rows[0]["CardNo"];
			this.tbQuantityDamjlaga.EditValue = ds.Tables["entry"].Rows[0]["Quantity"];

			DBRes.Fill(ds, "SELECT Quantity, [Desc], CreatedDateForReDo, UnelgeeFirst, UnelgeeHand FROM tCDWhoDo WHERE CDWhoDoID = " + this.iCDWhoDoID.ToString(), "entry");

			tbUnelgee.Text = ds.Tables["entry"].Rows[0]["UnelgeeFirst"].ToString();

			if (ds.Tables["entry"].Rows[0]["UnelgeeFirst"] != null && 
				ds.Tables["entry"].Rows[0]["UnelgeeFirst"] != System.DBNull.Value)				
			{
				UnelgeeFirst = Convert.ToDouble(ds.Tables["entry"].Rows[0]["UnelgeeFirst"]);
			}

			if (this.IsCreateReDo == false)
			{
				this.tbQuantity.Text = ds.Tables["entry"].Rows[0]["Quantity"].ToString();
				this.deDate.EditValue = ds.Tables["entry"].Rows[0]["CreatedDateForReDo"];
				this.tbDesc.Text = ds.Tables["entry"].Rows[0]["Desc"].ToString();
			}
			else
			{
				// In create mode the quantity prefills with the value saved after the previous
				// successful insert (see the end of the insert branch).
				tbQuantity.Text = common.QuantityReDo.ToString();
				this.deDate.EditValue = DateTime.Now;
			}
		}

		private void btDone_Click(object sender, EventArgs e)
		{
			string sErr = "";
			if (MiniFunc.IsNumeric(this.tbQuantity.Text.Trim()) == false)
			{
				sErr += "Дахин хийх тоо ширхэгийг оруулаагүй эсвэл буруу оруулсан байна!\n";
			}

			// With a card quantity of 10, entering 12 adds this error; entering 0 or -3 instead
			// trips the next check.
			if (MiniFunc.IsNumeric(this.tbQuantity.Text.Trim()) == true
				&& Convert.ToInt32(this.tbQuantity.Text.Trim()) > Convert.ToInt32(this.tbQuantityDamjlaga.Text.Trim()))
			{
				sErr += "Дахин хийх тоо ширхэг нь карт дахь хувцасны тоо ширхэгээс их байна!\n";
			}

			if (MiniFunc.IsNumeric(this.tbQuantity.Text.Trim()) == true
					&& Convert.ToInt32(this.tbQuantity.Text.Trim()) <= 0)
			{
				sErr += "Дахин хийх тоо ширхэг нь 0 -с их байх ёстой!\n";
			}

			if (this.tbDesc.Text.Trim().Length == 0)
			{
				sErr += "Дамжлагын дахин хийх болсон шалтгааныг оруулаагүй байна!\n";
			}

			// Only a number is required for the rating; its value is not range-checked.
			if (MiniFunc.isFloat(this.tbUnelgee.Text.Trim()) == false)
			{
				sErr += "Ажлын үнэлгээг оруулаагүй байна!\n";
			}

			// Алдаа байвал мэдээлэл харуулаад буцаана
			if (sErr != "")
			{
				MessageBox.Show(sErr);
				return;
			}


			if (IsCreateReDo == true)
			{
				SqlCommand cmd = new SqlCommand("", this.Conn);

				// The INSERT selects from the source row, so the new row inherits CardDamjlagaID
				// and CDWhoDoIDChanar. The stored procedure runs inside the same transaction,
				// after the insert.
				cmd.CommandText =
					"begin transaction " +
					"INSERT INTO dbo.tCDWhoDo (CardDamjlagaID, Quantity, UnelgeeFirst, UnelgeeHand, [Desc], CDWhoDoIDChanar, CreatedDateForReDo) " +
					"SELECT " +
					"	cw.CardDamjlagaID, " +
					"	@Quantity, " +
					"	@Unelgee, " +
					"	@Unelgee, " +
					"	@Desc, " +
					"	cw.CDWhoDoIDChanar, " +
					"	@Date " +
					"FROM " +
					"	dbo.tCDWhoDo cw " +
					"WHERE cw.CDWhoDoID = @CDWhoDoID " +
					"EXEC dbo.spUpdateCardCanGoToNext @CardID " +
					"commit transaction";

				
				cmd.Parameters.Add("@CardID", SqlDbType.Int).Value = this.iCardID;
				cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = this.iCDWhoDoID;
				// Text is bound to Int and Float parameters and converted when the command runs,
				// which relies on the checks above.
				cmd.Parameters.Add("@Quantity", SqlDbType.Int).Value = this.tbQuantity.Text;
				cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = this.tbDesc.Text;
				cmd.Parameters.Add("@Date", SqlDbType.DateTime).Value = this.deDate.EditValue;
				cmd.Parameters.Add("@Unelgee", SqlDbType.Float).Value = this.tbUnelgee.Text;

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					// On failure the method returns early, so the dialog stays open and
					// DialogResult is not set.
					SetOrShowErrMsg(exc.Message);
					return;
				}

				cmd.Dispose();

				// Remembers the quantity so the next create dialog starts with it.
				common.QuantityReDo = Convert.ToInt32(tbQuantity.Text);
			}
			else
			{
				SqlCommand cmd = new SqlCommand("", this.Conn);

				cmd.CommandText =
					"update tCDWhoDo set Quantity=@Quantity, UnelgeeFirst=@Unelgee, UnelgeeHand=@Unelgee, [Desc]=@Desc, CreatedDateForReDo=@Date " +
					"WHERE CDWhoDoID = @CDWhoDoID";

				cmd.Parameters.Add("@CDWhoDoID", SqlDbType.Int).Value = this.iCDWhoDoID;
				cmd.Parameters.Add("@Quantity", SqlDbType.Int).Value = this.tbQuantity.Text;
				cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 200).Value = this.tbDesc.Text;
				cmd.Parameters.Add("@Date", SqlDbType.DateTime).Value = this.deDate.EditValue;
				cmd.Parameters.Add("@Unelgee", SqlDbType.Float).Value = this.tbUnelgee.Text;
				
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					SetOrShowErrMsg(exc.Message);
					return;
				}

				cmd.Dispose();

			}

			// Setting DialogResult closes the modal dialog and reports success to the caller.
			this.DialogResult = DialogResult.OK;
		
		}

		private void tbQuantity_EditValueChanged(object sender, EventArgs e)
		{
			if (MiniFunc.IsNumeric(this.tbQuantity.Text.Trim()) == true)
			{
				// Reference rating = UnelgeeFirst / card quantity × redo quantity, computed in
				// double. For example, 50 / 10 × 4 gives 20. A card quantity of 0 yields Infinity
				// rather than an exception.
				this.tbUnelgeeJishig.Text = Convert.ToString(UnelgeeFirst / Convert.ToInt32(this.tbQuantityDamjlaga.Text) * Convert.ToInt32(this.tbQuantity.Text));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the controls and wires up the Load, btDone Click and tbQuantity EditValueChanged
		/// handlers. btCancel closes the dialog with Cancel through its DialogResult and the form's
		/// CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FManageBackReDo));
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btDone = new DevExpress.XtraEditors.SimpleButton();
			this.tbQuantityDamjlaga = new DevExpress.XtraEditors.TextEdit();
			this.tbCardNo = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.tbQuantity = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.deDate = new DevExpress.XtraEditors.DateEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.tbDesc = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.tbUnelgee = new DevExpress.XtraEditors.TextEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.tbUnelgeeJishig = new DevExpress.XtraEditors.TextEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbQuantityDamjlaga.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCardNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUnelgee.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUnelgeeJishig.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.CustomizationFormText = "panel1item";
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 152);
			this.layoutControlItem7.Name = "panel1item";
			this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem7.Size = new System.Drawing.Size(397, 47);
			this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem7.Text = "panel1item";
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextToControlDistance = 0;
			this.layoutControlItem7.TextVisible = false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btCancel);
			this.panel1.Controls.Add(this.btDone);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 180);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(635, 37);
			this.panel1.TabIndex = 4;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(554, 6);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Болих";
			// 
			// btDone
			// 
			this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
			this.btDone.Location = new System.Drawing.Point(467, 6);
			this.btDone.Name = "btDone";
			this.btDone.Size = new System.Drawing.Size(80, 23);
			this.btDone.TabIndex = 0;
			this.btDone.Text = "Хадгалах";
			this.btDone.Click += new System.EventHandler(this.btDone_Click);
			// 
			// tbQuantityDamjlaga
			// 
			this.tbQuantityDamjlaga.Location = new System.Drawing.Point(187, 38);
			this.tbQuantityDamjlaga.Name = "tbQuantityDamjlaga";
			this.tbQuantityDamjlaga.Properties.ReadOnly = true;
			this.tbQuantityDamjlaga.Size = new System.Drawing.Size(196, 20);
			this.tbQuantityDamjlaga.TabIndex = 32;
			// 
			// tbCardNo
			// 
			this.tbCardNo.Location = new System.Drawing.Point(187, 12);
			this.tbCardNo.Name = "tbCardNo";
			this.tbCardNo.Properties.ReadOnly = true;
			this.tbCardNo.Size = new System.Drawing.Size(196, 20);
			this.tbCardNo.TabIndex = 29;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.Location = new System.Drawing.Point(389, 32);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(243, 78);
			this.labelControl1.TabIndex = 29;
			this.labelControl1.Text = "Буцааж буй тоо ширхэг нь деталийн тоо биш бөгөөд харин гологдол деталь нь хэдэн х" +
    "увцасных болохыг заана. \r\nӨөрөөр хэлбэл 2 хувцасны 3 деталь буцааж байгаа бол д" +
    "оорхи нүдэнд 2 гэж бөглөгдөх ёстой!";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(96, 15);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(85, 13);
			this.labelControl5.TabIndex = 35;
			this.labelControl5.Text = "Картын дугаар :";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(104, 41);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(77, 13);
			this.labelControl8.TabIndex = 38;
			this.labelControl8.Text = "Хувцасны тоо :";
			// 
			// tbQuantity
			// 
			this.tbQuantity.Location = new System.Drawing.Point(187, 64);
			this.tbQuantity.Name = "tbQuantity";
			this.tbQuantity.Size = new System.Drawing.Size(196, 20);
			this.tbQuantity.TabIndex = 0;
			this.tbQuantity.EditValueChanged += new System.EventHandler(this.tbQuantity_EditValueChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(85, 67);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(96, 13);
			this.labelControl2.TabIndex = 40;
			this.labelControl2.Text = "Дахин хийх тоо.ш:";
			// 
			// deDate
			// 
			this.deDate.EditValue = null;
			this.deDate.Location = new System.Drawing.Point(187, 90);
			this.deDate.Name = "deDate";
			this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.deDate.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
			this.deDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.deDate.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
			this.deDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.deDate.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm";
			// 
			// 
			// 
			this.deDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.deDate.Size = new System.Drawing.Size(196, 20);
			this.deDate.TabIndex = 1;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(48, 93);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(133, 13);
			this.labelControl3.TabIndex = 42;
			this.labelControl3.Text = "Дахин хийх болсон огноо:";
			// 
			// tbDesc
			// 
			this.tbDesc.Location = new System.Drawing.Point(187, 116);
			this.tbDesc.Name = "tbDesc";
			this.tbDesc.Size = new System.Drawing.Size(407, 20);
			this.tbDesc.TabIndex = 2;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(28, 119);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(153, 13);
			this.labelControl4.TabIndex = 44;
			this.labelControl4.Text = "Дахин хийх болсон шалтгаан:";
			// 
			// tbUnelgee
			// 
			this.tbUnelgee.Location = new System.Drawing.Point(187, 142);
			this.tbUnelgee.Name = "tbUnelgee";
			this.tbUnelgee.Size = new System.Drawing.Size(111, 20);
			this.tbUnelgee.TabIndex = 3;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(17, 145);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(164, 13);
			this.labelControl6.TabIndex = 46;
			this.labelControl6.Text = "Дахин хийлтийн ажлын үнэлгээ:";
			// 
			// tbUnelgeeJishig
			// 
			this.tbUnelgeeJishig.Location = new System.Drawing.Point(389, 142);
			this.tbUnelgeeJishig.Name = "tbUnelgeeJishig";
			this.tbUnelgeeJishig.Properties.ReadOnly = true;
			this.tbUnelgeeJishig.Size = new System.Drawing.Size(69, 20);
			this.tbUnelgeeJishig.TabIndex = 47;
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(304, 145);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(79, 13);
			this.labelControl7.TabIndex = 48;
			this.labelControl7.Text = "Жишиг үнэлгээ:";
			// 
			// FManageBackReDo
			// 
			this.AcceptButton = this.btDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(635, 217);
			this.Controls.Add(this.labelControl7);
			this.Controls.Add(this.tbUnelgeeJishig);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.tbUnelgee);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.tbDesc);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.deDate);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.tbQuantity);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.tbCardNo);
			this.Controls.Add(this.tbQuantityDamjlaga);
			this.Controls.Add(this.labelControl8);
			this.Controls.Add(this.labelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FManageBackReDo";
			this.ShowIcon = false;
			this.Text = "Дахин хийлт үүсгэх";
			this.Load += new System.EventHandler(this.FAddBack_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbQuantityDamjlaga.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCardNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbQuantity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDesc.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUnelgee.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUnelgeeJishig.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Panel panel1;
		private SimpleButton btCancel;
		private SimpleButton btDone;
		private LabelControl labelControl1;
		private TextEdit tbCardNo;
		private TextEdit tbQuantityDamjlaga;
		private LabelControl labelControl5;
		private LabelControl labelControl8;
		private TextEdit tbQuantity;
		private LabelControl labelControl2;
		private DateEdit deDate;
		private LabelControl labelControl3;
		private TextEdit tbDesc;
		private LabelControl labelControl4;
		private TextEdit tbUnelgee;
		private LabelControl labelControl6;
		private TextEdit tbUnelgeeJishig;
		private LabelControl labelControl7;

	}
}
