/*
 * Adds or edits one color row of a variant in a modal dialog. On load it fills the color lookup,
 * lists the color numbers used by the model's other variants, proposes the next number, and loads
 * an existing row when iZagvarColorID is set. Saving validates the input, then inserts or updates
 * the row and recomputes percent_done for all its siblings in one SQL batch; for new rows it also
 * copies size weights from a matching color of another variant. When iZagvarVarID is -1, every
 * read and write goes to the tTemp_ tables, scoped by CurrentDate and UserID. The caller must set
 * the public ID fields and CurrentDate before the form loads.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ZagvarColor
{
	public class FManageColor : PluginInterface.FormPlugin //System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraEditors.SimpleButton btDone;
		private DevExpress.XtraEditors.SimpleButton btChooseUtasColor;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.CheckEdit chbIsCopyWeight;
		private DevExpress.XtraEditors.ComboBoxEdit tbColorNumber;
		private DevExpress.XtraEditors.LookUpEdit lueColorCode;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.CalcEdit tbPercentProg;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.CalcEdit tbPercentDone;

		/// <summary>
		/// Holds the named tables that DBRes.Fill fills: tUtasColor feeds the lookup, tcolornumber
		/// holds other variants' color numbers, and "entry" is reused for each single-result query.
		/// </summary>
		private DataSet ds=new DataSet();

		// Options
		public DateTime CurrentDate=new DateTime();
		/// <summary>
		/// -1 means a new row is being added; any other value is the row to edit and switches Load
		/// into edit mode.
		/// </summary>
		public int iZagvarColorID=-1;
		/// <summary>
		/// -1 selects the tTemp_ tables keyed by CurrentDate and UserID; a real ID selects
		/// tZagvarColor rows of that variant.
		/// </summary>
		public int iZagvarVarID=-1;
		public int iZagvarID=-1;
		private string tcolornumber="colornumber", tUtasColor="UtasColor";
		/// <summary>
		/// Stays -1 for new rows, so the weight-copy condition in btDone_Click always sees a
		/// changed number when adding.
		/// </summary>
		private int iOldColorNumber=-1;

		#region Windows Form Designer generated code
		public FManageColor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs all checks before writing, gathering the messages into one box, so a failed save
		/// leaves the database untouched.
		/// </summary>
		private void btDone_Click(object sender, System.EventArgs e)
		{
			string err="";

			if(lueColorCode.EditValue==null || lueColorCode.EditValue==DBNull.Value)
			{
				err+="Утасны өнгийг сонгоогүй байна!\n";
			}

			if(!MiniFunc.IsNumeric(tbColorNumber.Text.Trim()))
			{
				err+="Өнгөний дэс бүхэл тоо байх ёстой!\n";
			}

			// өнгөний дэс давхардсан эсэхийг шалгах
			if(iZagvarVarID>-1 && MiniFunc.IsNumeric(tbColorNumber.Text.Trim()))
			{
				// Looks for another row of the same variant with this number, excluding the row
				// being edited (ZagvarColorID <> iZagvarColorID), so re-saving an unchanged row
				// does not count as a duplicate.
				DBRes.AddParam(new SqlParameter("@ColorNumber",SqlDbType.NVarChar)).Value=tbColorNumber.Text.Trim();
				DBRes.Fill(ds, "SELECT * FROM tZagvarColor WHERE ZagvarVarID="+iZagvarVarID.ToString()+" and ZagvarColorID <> "+iZagvarColorID.ToString()+" AND ColorNumber=@ColorNumber", "entry");
				if(ds.Tables["entry"].Rows.Count>0)
				{
					err+="Энэ хувилбарт '"+tbColorNumber.Text.Trim()+"' дэстэй өөр өнгө байна!\nӨнгөний дэс нэг хувилбарт давхардаж болохгүй!";
				}
			}

			if(err!="")
			{
				MessageBox.Show(err);
				return;
			}

			// Asks for confirmation only when other variants have numbers and none equals the
			// typed one; the text is spliced into a DataTable filter, which relies on the numeric
			// check above having passed.
			if(tbColorNumber.Properties.Items.Count>0 && ds.Tables[tcolornumber].Select("ColorNumber="+tbColorNumber.Text.Trim()).Length==0)
			{
				if(MessageBox.Show("Бусад хувилбарт ийм дэс бүхий өнгө байхгүй байна!\nТа үргэлжлүүлэх үү?","Лавлагаа",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
				{
					return;
				}
			}

			if(iZagvarColorID==-1)
			{
				// шинээр бичих үйлдэл
				if(iZagvarVarID>-1)
				{
					// загварын програмаас ажиллаж байна
					SqlCommand command=new SqlCommand("begin tran; INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, ColorNumber, percent_prog) SELECT @var_id, @utas_color_id, @color_number, @percent_prog; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END declare @total_percent_prog float; SELECT @total_percent_prog = SUM(percent_prog) FROM tZagvarColor WHERE ZagvarVarID = @var_id; update tZagvarColor set percent_done = percent_prog / nullif(@total_percent_prog, 0) * 100.0 where ZagvarVarID = @var_id; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END commit tran;", Conn);
					command.Parameters.Add("@var_id", SqlDbType.Int).Value = iZagvarVarID;
					command.Parameters.Add("@utas_color_id", SqlDbType.Int).Value = lueColorCode.EditValue;
					command.Parameters.Add("@color_number", SqlDbType.NVarChar).Value = tbColorNumber.Text.Trim();
					command.Parameters.Add("@percent_prog", SqlDbType.Float).Value = tbPercentProg.EditValue;

					try  
					{
						command.ExecuteNonQuery();
					}
					catch(SqlException exa)
					{	
						// SQL Server error 2627 is a unique-key violation, reported as a duplicate
						// color; any other SQL error goes to SetOrShowErrMsg.
						if(exa.Data["HelpLink.EvtID"]!=null && exa.Data["HelpLink.EvtID"].ToString()=="2627")	
							MessageBox.Show("Та давхардсан өнгө оруулсан байна!");	
						else
							SetOrShowErrMsg(exa.Message);
						return;
					}

					// Takes the highest ZagvarColorID of the variant as the new row's ID, which
					// the weight copy below needs.
					DBRes.Fill(ds, "SELECT MAX(ZagvarColorID) mid FROM tZagvarColor WHERE ZagvarVarID="+iZagvarVarID.ToString(), "entry");
					iZagvarColorID=(int)ds.Tables["entry"].Rows[0][0];
				}
				else
				{
					// Same insert and recompute as above, but totals only the rows sharing this
					// CurrentDate and UserID.
					SqlCommand command=new SqlCommand("begin tran; "
						+"INSERT INTO tTemp_ZagvarColor (CurrentDate, UserID, UtasColorID, ColorNumber, percent_prog) SELECT @CurrentDate, @UserID, @utas_color_id, @color_number, @percent_prog; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END "
						+"DECLARE @total_percent_prog float; SELECT @total_percent_prog = SUM(zc.percent_prog) FROM dbo.tTemp_ZagvarColor zc WHERE zc.CurrentDate = @CurrentDate AND zc.UserID = @UserID; "
						+"update tTemp_ZagvarColor set percent_done = percent_prog / nullif(@total_percent_prog, 0) * 100.0 where CurrentDate = @CurrentDate AND UserID = @UserID; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END "
						+"commit tran;"
					, Conn);
					command.Parameters.Add("@CurrentDate", SqlDbType.DateTime).Value = CurrentDate;
					command.Parameters.Add("@utas_color_id", SqlDbType.Int).Value = lueColorCode.EditValue;
					command.Parameters.Add("@color_number", SqlDbType.NVarChar).Value = tbColorNumber.Text.Trim();
					command.Parameters.Add("@percent_prog", SqlDbType.Float).Value = tbPercentProg.EditValue;
					command.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
					try  
					{
						command.ExecuteNonQuery();
					}
					catch(SqlException exa)
					{	
						if(exa.Data["HelpLink.EvtID"]!=null && exa.Data["HelpLink.EvtID"].ToString()=="2627")	
							MessageBox.Show("Та давхардсан өнгө оруулсан байна!");	
						else
							SetOrShowErrMsg(exa.Message);
						return;
					}

					DBRes.AddParam(new SqlParameter("@CurrentDate",SqlDbType.DateTime)).Value=CurrentDate;
					DBRes.Fill(ds, "SELECT MAX(ZagvarColorID) mid FROM tTemp_ZagvarColor WHERE CurrentDate=@CurrentDate AND UserID="+UserID.ToString(), "entry");
					iZagvarColorID=(int)ds.Tables["entry"].Rows[0][0];
				}
			}
			else
			{
				// засварлах үйлдэл
				if(iZagvarVarID>-1)
				{
					// загварын програмаас ажиллаж байна
					SqlCommand command=new SqlCommand("begin tran; UPDATE tZagvarColor SET ColorNumber=@color_number, percent_prog = @percent_prog WHERE ZagvarColorID="+iZagvarColorID.ToString()+"; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END declare @total_percent_prog float; SELECT @total_percent_prog = SUM(percent_prog) FROM tZagvarColor WHERE ZagvarVarID = @var_id; update tZagvarColor set percent_done = percent_prog / nullif(@total_percent_prog, 0) * 100.0 where ZagvarVarID = @var_id; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END commit tran;", Conn);
					command.Parameters.Add("@var_id", SqlDbType.Int).Value = iZagvarVarID;
					command.Parameters.Add("@color_number", SqlDbType.NVarChar).Value = tbColorNumber.Text.Trim();
					command.Parameters.Add("@percent_prog", SqlDbType.Float).Value = tbPercentProg.EditValue;
					try  
					{
						command.ExecuteNonQuery();
					}
					catch(Exception exa)
					{	
						SetOrShowErrMsg(exa.Message);
						return;
					}
				}
				else
				{
					// Temp-table edit; the recompute is scoped to the rows of this CurrentDate and
					// UserID.
					SqlCommand command=new SqlCommand("begin tran; UPDATE tTemp_ZagvarColor SET ColorNumber=@color_number, percent_prog = @percent_prog WHERE ZagvarColorID="+iZagvarColorID.ToString()+"; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END DECLARE @total_percent_prog float; SELECT @total_percent_prog = SUM(zc.percent_prog) FROM tTemp_ZagvarColor zc WHERE zc.CurrentDate = @CurrentDate AND zc.UserID = @UserID; update tTemp_ZagvarColor set percent_done = percent_prog / nullif(@total_percent_prog, 0) * 100.0 where CurrentDate = @CurrentDate AND UserID = @UserID; IF @@ERROR <> 0 BEGIN ROLLBACK TRAN; RETURN; END commit tran;", Conn);
					command.Parameters.Add("@color_number", SqlDbType.NVarChar).Value = tbColorNumber.Text.Trim();
					command.Parameters.Add("@percent_prog", SqlDbType.Float).Value = tbPercentProg.EditValue;
					command.Parameters.Add("@UserID", SqlDbType.Int).Value = UserID;
					command.Parameters.Add("@CurrentDate", SqlDbType.DateTime).Value = CurrentDate;
					try  
					{
						command.ExecuteNonQuery();
					}
					catch(SqlException exa)
					{	
						SetOrShowErrMsg(exa.Message);
						return;
					}
				}
			}

			// Load unchecks this read-only box in edit mode, so weights are copied only when a row
			// is added.
			if(chbIsCopyWeight.Checked && iOldColorNumber.ToString()!=tbColorNumber.Text.Trim())
			{
				// өнгөний систем жинг хуулах
				if(iZagvarVarID>-1)
				{
					// Clears this row's weights first, so the insert below replaces them instead
					// of adding to them.
					SqlCommand command=new SqlCommand("DELETE FROM tZagvarColorWeight WHERE ZagvarColorID="+iZagvarColorID.ToString(), Conn);
					try  
					{
						command.ExecuteNonQuery();
					}
					catch(Exception exa)
					{	
						SetOrShowErrMsg(exa.Message);
						return;
					}

					// Picks the highest-ID color of the same model in another variant that has
					// this number and has weight rows, then copies all its ClothesSizeID and
					// Weight rows onto this row. If no such color exists, nothing is inserted.
					command.CommandText="INSERT INTO tZagvarColorWeight (ZagvarColorID, ClothesSizeID, Weight) "+
						"SELECT "+iZagvarColorID.ToString()+", zcw.ClothesSizeID, zcw.Weight "+
						"FROM "+
						"	tZagvarColorWeight zcw INNER JOIN "+
						"	( "+
						"		SELECT Max(zc.ZagvarColorID) ZagvarColorID "+
						"		FROM "+
						"			tZagvarColor zc INNER JOIN "+
						"			tZagvarVar zv ON zc.ZagvarVarID=zv.ZagvarVarID INNER JOIN "+
						"			tZagvarColorWeight zcw ON zc.ZagvarColorID = zcw.ZagvarColorID "+
						"		WHERE zv.ZagvarID="+iZagvarID.ToString()+
						"			AND zv.ZagvarVarID<>"+iZagvarVarID.ToString()+
						"			AND zc.ColorNumber=@color_number"+
						"	) zc ON zcw.ZagvarColorID=zc.ZagvarColorID";
					command.Parameters.Add("@color_number", SqlDbType.NVarChar).Value = tbColorNumber.Text.Trim();
		
					try  
					{
						command.ExecuteNonQuery();
					}
					catch(SqlException exa)
					{	
						SetOrShowErrMsg(exa.Message);
						return;
					}
				}
				else
				{
					SqlCommand command=new SqlCommand("DELETE FROM tTemp_ZagvarColorWeight WHERE ZagvarColorID="+iZagvarColorID.ToString(), Conn);
					try  
					{
						command.ExecuteNonQuery();
					}
					catch(SqlException exa)
					{	
						SetOrShowErrMsg(exa.Message);
						return;
					}

					// Copies from the permanent tables into the temp weight table. The variant
					// exclusion is absent here, since iZagvarVarID is -1 in this branch.
					command.CommandText="INSERT INTO tTemp_ZagvarColorWeight (ZagvarColorID, ClothesSizeID, Weight) "+
						"SELECT "+iZagvarColorID.ToString()+", zcw.ClothesSizeID, zcw.Weight "+
						"FROM "+
						"	tZagvarColorWeight zcw INNER JOIN "+
						"	( "+
						"		SELECT Max(zc.ZagvarColorID) ZagvarColorID "+
						"		FROM "+
						"			tZagvarColor zc INNER JOIN "+
						"			tZagvarVar zv ON zc.ZagvarVarID=zv.ZagvarVarID INNER JOIN "+
						"			tZagvarColorWeight zcw ON zc.ZagvarColorID = zcw.ZagvarColorID "+
						"		WHERE zv.ZagvarID="+iZagvarID.ToString()+
						"			AND zc.ColorNumber=@color_number"+
						"	) zc ON zcw.ZagvarColorID=zc.ZagvarColorID";
					command.Parameters.Add("@color_number", SqlDbType.NVarChar).Value = tbColorNumber.Text.Trim();
		
					try  
					{
						command.ExecuteNonQuery();
					}
					catch(SqlException exa)
					{	
						SetOrShowErrMsg(exa.Message);
						return;
					}
				}
			}
		
			// Setting DialogResult closes the modal form with OK, which is reached only when every
			// write succeeded.
			DialogResult=DialogResult.OK;
		}

		/// <summary>
		/// Fill order matters: the lookup source and number list come first, then the proposed
		/// number, and in edit mode the stored row's values overwrite the defaults.
		/// </summary>
		private void FNewWeight_Load(object sender, System.EventArgs e)
		{
			DBRes.Fill(ds, "SELECT * FROM tUtasColor ORDER BY ColorCode", tUtasColor);
			this.lueColorCode.Properties.DataSource=ds.Tables[tUtasColor];

			// өнгөний дэсүүд
			DBRes.Fill(ds, "SELECT DISTINCT zc.ColorNumber FROM "+
				"tZagvarColor zc INNER JOIN tZagvarVar zv ON zc.ZagvarVarID=zv.ZagvarVarID"+
				" WHERE zv.ZagvarID="+iZagvarID.ToString()+" AND zv.ZagvarVarID<>"+iZagvarVarID.ToString(), tcolornumber);
			// These numbers fill the drop-down and also form the list tested by the save-time
			// confirmation.
			foreach(DataRow row in ds.Tables[tcolornumber].Rows)
			{
				tbColorNumber.Properties.Items.Add(row[0].ToString());
			}

			if(iZagvarVarID>-1)
			{
				DBRes.Fill(ds, "SELECT MAX(ColorNumber) mm FROM tZagvarColor WHERE ZagvarVarID = "+iZagvarVarID.ToString(), "entry");
			}
			else
			{
				DBRes.AddParam(new SqlParameter("@CurrentDate",SqlDbType.DateTime)).Value=CurrentDate;
				DBRes.Fill(ds, "SELECT MAX(ColorNumber) mm FROM tTemp_ZagvarColor WHERE CurrentDate = @CurrentDate AND UserID = "+UserID.ToString(), "entry");
			}

			// Proposes the highest existing number plus one, or 1 when the variant or temp set has
			// none. For example, a maximum of 3 gives 4; the cast assumes ColorNumber is an int
			// column.
			tbColorNumber.Text=Convert.ToString(ds.Tables["entry"].Rows[0][0]==DBNull.Value?1:(int)ds.Tables["entry"].Rows[0][0]+1);
			tbPercentProg.Value = 0;

			if(iZagvarColorID>-1)
			{
				if(iZagvarVarID>-1)
				{
					DBRes.Fill(ds, "SELECT * FROM tZagvarColor WHERE ZagvarColorID="+iZagvarColorID.ToString(), "entry");
				}
				else
				{
					DBRes.Fill(ds, "SELECT * FROM tTemp_ZagvarColor WHERE ZagvarColorID="+iZagvarColorID.ToString(), "entry");
				}

				lueColorCode.EditValue=ds.Tables["entry"].Rows[0]["UtasColorID"];
				tbColorNumber.Text=ds.Tables["entry"].Rows[0]["ColorNumber"].ToString();
				tbPercentDone.EditValue = ds.Tables["entry"].Rows[0]["percent_done"];
				tbPercentProg.EditValue = ds.Tables["entry"].Rows[0]["percent_prog"];

				// Keeps the stored number so the save can tell whether it changed; it stays -1
				// when the column is NULL.
				if(ds.Tables["entry"].Rows[0]["ColorNumber"]!=DBNull.Value)
				{
					iOldColorNumber=(int)ds.Tables["entry"].Rows[0]["ColorNumber"];
				}

				// Edit mode locks the color choice and number and disables the weight copy.
				btChooseUtasColor.Enabled=false;
				chbIsCopyWeight.Checked=false;
				tbColorNumber.Properties.ReadOnly=true;
			}
		}

		#endregion

		/// <summary>
		/// Hands the current selection to the "UtasColor" module and reads back flags: element 2
		/// equal to 1 reloads the color table, and element 0 equal to 1 applies element 1 as the
		/// new selection.
		/// </summary>
		private void btChooseUtasColor_Click(object sender, System.EventArgs e)
		{
			object[] param={lueColorCode.EditValue};
			// Clears TopMost so the opened module window is not kept behind this form.
			this.TopMost=false;
			object[] param_res=PluginInterface.FormPlugin.ShowModule("UtasColor",param).resultList;
			if(param_res.Length>0)
			{
				if((int)param_res[2]==1)	
				{
					DBRes.Fill(ds, "SELECT * FROM tUtasColor ORDER BY ColorCode", tUtasColor);
					this.lueColorCode.Properties.DataSource=ds.Tables[tUtasColor];
				}
				if((int)param_res[0]==1)	lueColorCode.EditValue=param_res[1];
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, wires the Load and Click handlers used above, and makes the weight
		/// checkbox read-only and checked by default.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FManageColor));
			this.layoutControlItem7=new DevExpress.XtraLayout.LayoutControlItem();
			this.panel1=new System.Windows.Forms.Panel();
			this.btCancel=new DevExpress.XtraEditors.SimpleButton();
			this.btDone=new DevExpress.XtraEditors.SimpleButton();
			this.lueColorCode=new DevExpress.XtraEditors.LookUpEdit();
			this.tbColorNumber=new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl1=new DevExpress.XtraEditors.LabelControl();
			this.chbIsCopyWeight=new DevExpress.XtraEditors.CheckEdit();
			this.btChooseUtasColor=new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2=new DevExpress.XtraEditors.LabelControl();
			this.labelControl3=new DevExpress.XtraEditors.LabelControl();
			this.tbPercentProg=new DevExpress.XtraEditors.CalcEdit();
			this.labelControl4=new DevExpress.XtraEditors.LabelControl();
			this.labelControl5=new DevExpress.XtraEditors.LabelControl();
			this.labelControl6=new DevExpress.XtraEditors.LabelControl();
			this.labelControl7=new DevExpress.XtraEditors.LabelControl();
			this.tbPercentDone=new DevExpress.XtraEditors.CalcEdit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueColorCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbColorNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbIsCopyWeight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPercentProg.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPercentDone.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.CustomizationFormText="panel1item";
			this.layoutControlItem7.Location=new System.Drawing.Point(0, 152);
			this.layoutControlItem7.Name="panel1item";
			this.layoutControlItem7.Padding=new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem7.Size=new System.Drawing.Size(397, 47);
			this.layoutControlItem7.Spacing=new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem7.Text="panel1item";
			this.layoutControlItem7.TextSize=new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextToControlDistance=0;
			this.layoutControlItem7.TextVisible=false;
			// 
			// panel1
			// 
			this.panel1.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btCancel);
			this.panel1.Controls.Add(this.btDone);
			this.panel1.Dock=System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location=new System.Drawing.Point(0, 207);
			this.panel1.Name="panel1";
			this.panel1.Size=new System.Drawing.Size(422, 36);
			this.panel1.TabIndex=4;
			// 
			// btCancel
			// 
			this.btCancel.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location=new System.Drawing.Point(341, 6);
			this.btCancel.Name="btCancel";
			this.btCancel.Size=new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex=1;
			this.btCancel.Text="Болих";
			// 
			// btDone
			// 
			this.btDone.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDone.Image=((System.Drawing.Image)(resources.GetObject("btDone.Image")));
			this.btDone.Location=new System.Drawing.Point(254, 6);
			this.btDone.Name="btDone";
			this.btDone.Size=new System.Drawing.Size(80, 23);
			this.btDone.TabIndex=0;
			this.btDone.Text="Хадгалах";
			this.btDone.Click+=new System.EventHandler(this.btDone_Click);
			// 
			// lueColorCode
			// 
			this.lueColorCode.Location=new System.Drawing.Point(165, 12);
			this.lueColorCode.Name="lueColorCode";
			this.lueColorCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueColorCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ColorName", "AC Код", 75),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ColorCode", "Өнгө", 100),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", "...", 100)});
			this.lueColorCode.Properties.DisplayMember="ColorName";
			this.lueColorCode.Properties.NullText="";
			this.lueColorCode.Properties.PopupWidth=275;
			this.lueColorCode.Properties.ValueMember="UtasColorID";
			this.lueColorCode.Size=new System.Drawing.Size(152, 20);
			this.lueColorCode.TabIndex=0;
			// 
			// tbColorNumber
			// 
			this.tbColorNumber.Location=new System.Drawing.Point(165, 128);
			this.tbColorNumber.Name="tbColorNumber";
			this.tbColorNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbColorNumber.Size=new System.Drawing.Size(91, 20);
			this.tbColorNumber.TabIndex=2;
			// 
			// labelControl1
			// 
			this.labelControl1.Location=new System.Drawing.Point(89, 157);
			this.labelControl1.Name="labelControl1";
			this.labelControl1.Size=new System.Drawing.Size(269, 13);
			this.labelControl1.TabIndex=9;
			this.labelControl1.Text="Өөр хувилбарын ижил дэстэй өнгөний жинг хуулах :";
			// 
			// chbIsCopyWeight
			// 
			this.chbIsCopyWeight.EditValue=true;
			this.chbIsCopyWeight.Location=new System.Drawing.Point(163, 176);
			this.chbIsCopyWeight.Name="chbIsCopyWeight";
			this.chbIsCopyWeight.Properties.Caption="";
			this.chbIsCopyWeight.Properties.ReadOnly=true;
			this.chbIsCopyWeight.Size=new System.Drawing.Size(27, 19);
			this.chbIsCopyWeight.TabIndex=3;
			// 
			// btChooseUtasColor
			// 
			this.btChooseUtasColor.Location=new System.Drawing.Point(323, 11);
			this.btChooseUtasColor.Name="btChooseUtasColor";
			this.btChooseUtasColor.Size=new System.Drawing.Size(24, 23);
			this.btChooseUtasColor.TabIndex=5;
			this.btChooseUtasColor.Text="...";
			this.btChooseUtasColor.Click+=new System.EventHandler(this.btChooseUtasColor_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Location=new System.Drawing.Point(80, 131);
			this.labelControl2.Name="labelControl2";
			this.labelControl2.Size=new System.Drawing.Size(79, 13);
			this.labelControl2.TabIndex=10;
			this.labelControl2.Text="* Өнгөний дэс :";
			// 
			// labelControl3
			// 
			this.labelControl3.Location=new System.Drawing.Point(118, 15);
			this.labelControl3.Name="labelControl3";
			this.labelControl3.Size=new System.Drawing.Size(41, 13);
			this.labelControl3.TabIndex=11;
			this.labelControl3.Text="* Өнгө :";
			// 
			// tbPercentProg
			// 
			this.tbPercentProg.Location=new System.Drawing.Point(165, 38);
			this.tbPercentProg.Name="tbPercentProg";
			this.tbPercentProg.Properties.DisplayFormat.FormatType=DevExpress.Utils.FormatType.Numeric;
			this.tbPercentProg.Properties.EditFormat.FormatType=DevExpress.Utils.FormatType.Numeric;
			this.tbPercentProg.Size=new System.Drawing.Size(91, 20);
			this.tbPercentProg.TabIndex=1;
			// 
			// labelControl4
			// 
			this.labelControl4.Location=new System.Drawing.Point(25, 41);
			this.labelControl4.Name="labelControl4";
			this.labelControl4.Size=new System.Drawing.Size(134, 13);
			this.labelControl4.TabIndex=13;
			this.labelControl4.Text="Бүтээгдэхүүнд эзлэх хувь:";
			// 
			// labelControl5
			// 
			this.labelControl5.Location=new System.Drawing.Point(165, 64);
			this.labelControl5.Name="labelControl5";
			this.labelControl5.Size=new System.Drawing.Size(166, 13);
			this.labelControl5.TabIndex=14;
			this.labelControl5.Text="(Загварын програмаас гаргасан)";
			// 
			// labelControl6
			// 
			this.labelControl6.Location=new System.Drawing.Point(165, 109);
			this.labelControl6.Name="labelControl6";
			this.labelControl6.Size=new System.Drawing.Size(237, 13);
			this.labelControl6.TabIndex=17;
			this.labelControl6.Text="(Програмын дутуу хувийг автоматаар нөхсөн)";
			// 
			// labelControl7
			// 
			this.labelControl7.Location=new System.Drawing.Point(38, 86);
			this.labelControl7.Name="labelControl7";
			this.labelControl7.Size=new System.Drawing.Size(121, 13);
			this.labelControl7.TabIndex=16;
			this.labelControl7.Text="100% -руу зассан хувь:";
			// 
			// tbPercentDone
			// 
			this.tbPercentDone.Location=new System.Drawing.Point(165, 83);
			this.tbPercentDone.Name="tbPercentDone";
			this.tbPercentDone.Properties.DisplayFormat.FormatString="n2";
			this.tbPercentDone.Properties.DisplayFormat.FormatType=DevExpress.Utils.FormatType.Numeric;
			this.tbPercentDone.Properties.EditFormat.FormatString="n2";
			this.tbPercentDone.Properties.EditFormat.FormatType=DevExpress.Utils.FormatType.Numeric;
			this.tbPercentDone.Properties.ReadOnly=true;
			this.tbPercentDone.Size=new System.Drawing.Size(91, 20);
			this.tbPercentDone.TabIndex=15;
			this.tbPercentDone.TabStop=false;
			// 
			// FManageColor
			// 
			this.AcceptButton=this.btDone;
			this.Appearance.Options.UseTextOptions=true;
			this.Appearance.TextOptions.WordWrap=DevExpress.Utils.WordWrap.Wrap;
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton=this.btCancel;
			this.ClientSize=new System.Drawing.Size(422, 243);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.labelControl7);
			this.Controls.Add(this.tbPercentDone);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.tbPercentProg);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btChooseUtasColor);
			this.Controls.Add(this.chbIsCopyWeight);
			this.Controls.Add(this.lueColorCode);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.tbColorNumber);
			this.MaximizeBox=false;
			this.Name="FManageColor";
			this.ShowIcon=false;
			this.Text="Өнгө оруулах";
			this.Load+=new System.EventHandler(this.FNewWeight_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lueColorCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbColorNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbIsCopyWeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPercentProg.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPercentDone.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
