/*
 * Shows a modal dialog that loads one tZagvar row by iZagvarID, lets the user change its fields,
 * and writes them back with one UPDATE batch. Load fills the lookup lists and combo suggestions
 * into the shared DataSet, copies the row into the editors, then clears IsChanged. Editor change
 * handlers set IsChanged, which puts an asterisk in the title and makes FormClosing ask before a
 * cancel discards edits. Save calls EDIT, which validates, builds parameters, runs the batch and
 * closes with OK on success. Callers set iZagvarID and IsSubmitted before the form loads.
 */
using System;
using System.Data;
using PluginInterface;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;

namespace Zagvar
{
	/// <summary>
	/// Edit dialog for one existing tZagvar row, built on FormPlugin, from which DBRes, Conn,
	/// ShowModule and SetOrShowErrMsg come.
	/// </summary>
	public class FEditRow : FormPlugin     //Инфо
	{
		/// <summary>
		/// Backing flag for IsChanged; only the setter writes it, and only while IsSubmitted is
		/// false.
		/// </summary>
		private bool FIsChanged;
		/// <summary>
		/// Set by the caller before Load; when true, Load disables Save and IsChanged can no longer
		/// change, so the close prompt never appears.
		/// </summary>
		public bool IsSubmitted;

		/// <summary>
		/// Setter updates the title only on a transition: false to true adds " *", true to false
		/// removes it. Repeated true assignments leave the title alone.
		/// </summary>
		public bool IsChanged 
		{ 
			get { return FIsChanged; } 
			set 
			{ 
				if (!IsSubmitted)
				{
					if (!FIsChanged)
					{
						if (value == true) this.Text = "Загварын бүртгэл засах *";					
					}
					if (FIsChanged == true && value == false) this.Text = "Загварын бүртгэл засах";
					FIsChanged = value;
				}
			} 
		}

		#region Form variables
		/// <summary>
		/// One DataSet holds every lookup table under its own name ("zgroup", "smg", "labor" and so
		/// on), and the lookup editors bind to these tables directly.
		/// </summary>
		DataSet ds = new DataSet();
		/// <summary>
		/// Id of the row to edit; Load and EDIT both put it into their SQL, so it must be set
		/// before the form is shown.
		/// </summary>
		public int iZagvarID = -1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		public DevExpress.XtraEditors.MemoEdit memoDesc;
		public DevExpress.XtraEditors.DateEdit dtpDate;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraEditors.SimpleButton btDone;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TextEdit tbZagvarName;
		private DevExpress.XtraEditors.TextEdit tbZagvarNameEng;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LookUpEdit lueLabor;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.TextEdit tbDetailCountIxBie;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit tbDetailCountOther;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.TextEdit tbDetailCountZax;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.ComboBoxEdit tbUtasNo;
		private DevExpress.XtraEditors.ComboBoxEdit tbZagvarCode;
		private DevExpress.XtraEditors.SimpleButton btEmptySMG;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.SimpleButton btChooseSMG;
		private DevExpress.XtraEditors.LookUpEdit lueSMG;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LookUpEdit lueZagvarGroup;
		private DevExpress.XtraEditors.SimpleButton btChooseZagvarGroup;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private DevExpress.XtraEditors.LabelControl lbForbidden;
		private DevExpress.XtraEditors.ComboBoxEdit cbProgrammer;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.ComboBoxEdit tbSuljmelType;
		private DevExpress.XtraEditors.ComboBoxEdit tbLevel;
		private DevExpress.XtraEditors.LookUpEdit lueGage;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.TextEdit tbZagvarNameRus;
		private DevExpress.XtraEditors.CheckEdit chHasOT;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.CalcEdit tbMinuteOther;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.CalcEdit tbMinuteBody;
		private System.ComponentModel.IContainer components;
		#endregion Form variables

		public FEditRow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills all lookups before reading the record, so that the EditValue ids assigned below
		/// can be matched to rows in each lookup's DataSource.
		/// </summary>
		private void FManageStep1_Load(object sender, EventArgs e)
		{			
            // Overwritten below by the record's InDate; the current time shows only until that
            // assignment.
            dtpDate.EditValue = DateTime.Now;
            DBRes.Fill(ds, "SELECT * FROM tZagvarGroup ORDER BY GroupName", "zgroup");
			lueZagvarGroup.Properties.DataSource = ds.Tables["zgroup"];

			DBRes.Fill(ds, "SELECT * FROM tGage ORDER BY name", "tGage");
			lueGage.Properties.DataSource = ds.Tables["tGage"];
			
			// Combo suggestions come from values already used in tZagvar, and the user can still
			// type a new one.
			DBRes.Fill(ds, "SELECT DISTINCT SuljmelType FROM tZagvar ORDER BY SuljmelType", "entry");
			foreach(DataRow row in ds.Tables["entry"].Rows)
			{
				tbSuljmelType.Properties.Items.Add(row[0].ToString());
			}

			// Builds the display name as the first letter of LastName plus "." plus FirstName,
			// e.g. LastName "Ab", FirstName "Cd" gives "A.Cd"; a NULL LastName makes the prefix
			// NULL, and ISNULL turns it into '' so only FirstName shows. Only staff whose position
			// is in tDesignerPosition are listed.
			DBRes.Fill(ds, "SELECT ISNULL(SUBSTRING(LastName,1,1)+'.','')+FirstName LaborName, LaborCode, LaborID "
				+"FROM tLabor WHERE LaborPositionID IN (SELECT LaborPositionID FROM tDesignerPosition) ORDER BY ISNULL(SUBSTRING(LastName,1,1)+'.','')+FirstName", "labor");
			lueLabor.Properties.DataSource = ds.Tables["labor"];

			DBRes.Fill(ds, "SELECT * FROM tFenlenixMachineGroup ORDER BY GroupName", "smg");
			lueSMG.Properties.DataSource = ds.Tables["smg"];

			DBRes.Fill(ds, "SELECT DISTINCT UtasNo FROM tZagvar ORDER BY UtasNo", "utasno");
			foreach(DataRow row in ds.Tables["utasno"].Rows)
			{
				tbUtasNo.Properties.Items.Add(row[0].ToString());
			}

			DBRes.Fill(ds, "select distinct Programmer from tZagvar where Programmer is not null and len(Programmer) > 0 order by Programmer", "programmer");
			foreach(DataRow row in ds.Tables["programmer"].Rows)
			{
				cbProgrammer.Properties.Items.Add(row[0].ToString());
			}

			DBRes.Fill(ds, "SELECT LevelName FROM tZagvarLevel ORDER BY LevelName", "zl");
			foreach (DataRow row in ds.Tables["zl"].Rows)
			{
				tbLevel.Properties.Items.Add(row[0].ToString());
			}

			DBRes.Fill(ds, "SELECT DISTINCT ZagvarCode FROM tZagvar ORDER BY ZagvarCode", "zagvarcode");
			foreach (DataRow row in ds.Tables["zagvarcode"].Rows)
			{
				tbZagvarCode.Properties.Items.Add(row["ZagvarCode"].ToString());
			}
            // The left join keeps the record even without a level, and LevelName is then DBNull;
            // Rows[0] expects iZagvarID to match an existing row.
            DBRes.Fill(ds, "SELECT z.*, zl.LevelName FROM "
				+"   tZagvar z left join   tZagvarLevel zl on z.ZagvarLevelID = zl.ZagvarLevelID WHERE z.ZagvarID="+iZagvarID.ToString(), "zagvar");
			DataRow zagvarRow = ds.Tables["zagvar"].Rows[0];

			//
			// Load zagvar basic info
			//
			dtpDate.EditValue = zagvarRow["InDate"];
            tbZagvarCode.Text = zagvarRow["ZagvarCode"].ToString();
			tbZagvarName.Text = zagvarRow["ZagvarName"].ToString();
			tbZagvarNameEng.Text = zagvarRow["ZagvarNameEng"].ToString();
			tbZagvarNameRus.Text = zagvarRow["ZagvarNameRus"].ToString();
			tbSuljmelType.Text = zagvarRow["SuljmelType"].ToString();
			lueLabor.EditValue = zagvarRow["LaborID"];
            lueGage.EditValue = zagvarRow["gg_id"];       
			tbUtasNo.Text = zagvarRow["UtasNo"].ToString();
			// The level is shown by name rather than by id; EDIT turns the name back into a
			// ZagvarLevelID in SQL.
			tbLevel.EditValue = zagvarRow["LevelName"];
			tbDetailCountIxBie.Text = zagvarRow["DetailCountIxBie"].ToString();
			tbDetailCountZax.Text = zagvarRow["DetailCountZax"].ToString();
			tbDetailCountOther.Text = zagvarRow["DetailCountOther"].ToString();
			lueSMG.EditValue = zagvarRow["SMGID"];
			lueZagvarGroup.EditValue = zagvarRow["ZagvarGroupID"];
			cbProgrammer.Text = zagvarRow["Programmer"].ToString();
			
			tbMinuteBody.EditValue = zagvarRow["minute_body"];
			tbMinuteOther.EditValue = zagvarRow["minute_other"];

			memoDesc.Text = zagvarRow["Desc"].ToString();
			chHasOT.EditValue = zagvarRow["has_OT"];

            #region тусламжтай эсэхийг харуулж байна
				// If any tZagvarOtherThing row points at this record, the box is forced on and
				// locked, whatever has_OT held, so a save then stores 1.
				DBRes.Fill(ds, "select l.OtherThingID from tZagvarOtherThing l with (nolock) where l.ZagvarID = "+iZagvarID.ToString(),"lll");
				if(ds.Tables["lll"].Rows.Count>0){
					chHasOT.Checked = true;
					chHasOT.Properties.ReadOnly = true;
				}
            #endregion    

			// A submitted record still loads fully. The label says it cannot be edited, Save is off,
			// and change tracking is switched off by the IsChanged setter.
			if (IsSubmitted)
			{
				lbForbidden.Visible = true;
				lbForbidden.Text = "Энэ загвар батлагдсан тул засварлах боломжгүй!";
				btDone.Enabled = false;
			}

			// Setting values above fires the change handlers and may have set the flag and the
			// asterisk; this resets both so a freshly loaded form counts as unchanged.
			IsChanged = false;
		}

        /// <summary>
        /// DialogResult is Cancel for the Cancel button and for a window close, but EDIT sets OK
        /// before closing, so only a cancel with pending edits is asked about; answering No keeps
        /// the form open.
        /// </summary>
        private void FManageStep1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.DialogResult == DialogResult.Cancel && IsChanged == true)
				if (System.Windows.Forms.MessageBox.Show("Та энэ цонхыг хадгалахгүйгээр хаах гэж байна! Цонхыг хаах уу?", "Лавлагаа", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					e.Cancel = true;
					return; 
				}
		}

		private void btDone_Click(object sender, System.EventArgs e)
		{
			EDIT();
		}

		/// <summary>
		/// Validates the editors, then saves everything with one parameterised batch on Conn. On
		/// any validation or SQL error the form stays open and DialogResult is left as it was.
		/// </summary>
		private void EDIT()
		{
			// Every failed check appends its own message line, so the user sees all problems
			// together rather than one at a time.
			string s = "";
			if(tbZagvarCode.Text.Trim().Length == 0)
			{	s += "Загварын кодыг оруулаагүй байна!\n";			}
			if(tbZagvarName.Text.Trim().Length == 0)
			{	s += "Загварын нэрийг оруулаагүй байна!\n";			}
			if(tbSuljmelType.Text.Trim().Length == 0)
			{	s += "Сүлжих төрлийг оруулаагүй байна!\n";			}
            // A gage value that NULL.Contains matches counts as not chosen.
            if (NULL.Contains(lueGage.EditValue)) 
			{	s += "Гэйч -ээ сонгоогүй байна!\n";			}
			if(tbUtasNo.Text.Trim().Length == 0)
			{	s += "Утасны номероо сонгоогүй байна!\n";			}
			// At least one of the three detail counts is required. Each non-blank one must pass
			// MiniFunc.IsNumeric (a whole number, as the Int parameters take), and blanks are saved as NULL.
			if(tbDetailCountIxBie.Text.Trim().Length == 0
				&& tbDetailCountZax.Text.Trim().Length == 0
				&& tbDetailCountOther.Text.Trim().Length == 0)
			{	s += "Ядаж нэг төрлийн деталийн тоог оруулах ёстой!\n";			}
			else
			{
				if(tbDetailCountIxBie.Text.Trim().Length > 0 && !MiniFunc.IsNumeric(tbDetailCountIxBie.Text.Trim()))
				{	s += "Их биеийн деталийн тоог буруу оруулсан байна!\n";			}
				if(tbDetailCountZax.Text.Trim().Length > 0 && !MiniFunc.IsNumeric(tbDetailCountZax.Text.Trim()))
				{	s += "Захны деталийн тоог буруу оруулсан байна!\n";			}
				if(tbDetailCountOther.Text.Trim().Length > 0 && !MiniFunc.IsNumeric(tbDetailCountOther.Text.Trim()))
				{	s += "Бусад деталийн тоог буруу оруулсан байна!\n";			}				
			}
			// Group and machine type are checked by the shown text; with NullText "" an empty
			// lookup shows empty text.
			if(lueZagvarGroup.Text.Trim().Length == 0)
			{	s += "Загварын бүлгийг сонгоогүй байна!\n";			}
			
			if(lueSMG.Text.Trim().Length == 0)
			{	s += "Сүлжих машины төрлийг сонгоогүй байна!\n";			}

			if(s.Length > 0){
				MessageBox.Show(s);
				return;
			}
			SqlCommand cmd = new SqlCommand("", Conn);
			// First resolves @LevelName to an id. A known name gives its ZagvarLevelID; an unknown
			// non-null name is inserted into tZagvarLevel and scope_identity() supplies the new
			// id; a NULL name leaves the id NULL, which clears the record's level. Then every
			// editable column is updated in the same batch.
			cmd.CommandText = 
                  "declare @ZagvarLevelID int "
				+ "select @ZagvarLevelID = ZagvarLevelID from tZagvarLevel where LevelName = @LevelName "
				+ "if @ZagvarLevelID is null and @LevelName is not null "
				+ "begin "
				+ "	insert into tZagvarLevel (LevelName) select @LevelName "
				+ "	select @ZagvarLevelID = scope_identity() "
				+ "end "

				+ "UPDATE tZagvar SET " +
                       "	ZagvarCode=@ZagvarCode, ZagvarName=@ZagvarName, ZagvarNameEng=@ZagvarNameEng, ZagvarNameRus=@ZagvarNameRus, "+
                       "	SuljmelType=@SuljmelType, LaborID=@LaborID, IsHyber=@IsHyber, "+ 
                       "	gg_id=@gg_id, UtasNo=@UtasNo, InDate=@InDate, ZagvarLevelID=@ZagvarLevelID, IsInStoll=@IsInStoll, ZagvarGroupID=@ZagvarGroupID, "+
                       "	DetailCountIxBie=@DetailCountIxBie, DetailCountZax=@DetailCountZax, DetailCountOther=@DetailCountOther, "+ 
                       "	[Desc]=@Desc, SMGID=@SMGID, minute_body=@minute_body, minute_other=@minute_other, "+
                       "	Programmer=@programmer, has_OT=@has_OT "+
                       "WHERE ZagvarID="+iZagvarID.ToString();
			
			// Optional text fields are sent as DBNull when blank, so the column holds NULL rather
			// than an empty string.
			cmd.Parameters.Add("@ZagvarCode", SqlDbType.NVarChar, 100).Value = tbZagvarCode.Text.Trim();
            cmd.Parameters.Add("@ZagvarName", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbZagvarName.Text.Trim());
			if(tbZagvarNameEng.Text.Trim().Length > 0) 
                cmd.Parameters.Add("@ZagvarNameEng", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbZagvarNameEng.Text.Trim());
			else 
                cmd.Parameters.Add("@ZagvarNameEng", SqlDbType.NVarChar, 200).Value = DBNull.Value;
			if(tbZagvarNameRus.Text.Trim().Length > 0) 
                cmd.Parameters.Add("@ZagvarNameRus", SqlDbType.NVarChar, 200).Value = ConvertAsciiToUnicode(tbZagvarNameRus.Text.Trim());
			else 
                cmd.Parameters.Add("@ZagvarNameRus", SqlDbType.NVarChar, 200).Value = DBNull.Value;
			cmd.Parameters.Add("@SuljmelType", SqlDbType.NVarChar, 100).Value = tbSuljmelType.Text.Trim();			
			// Empty lookup text means no designer is selected, so LaborID is stored as NULL.
			if(lueLabor.Text != "") 
                cmd.Parameters.Add("@LaborID", SqlDbType.Int).Value = lueLabor.EditValue;			
			else 
                cmd.Parameters.Add("@LaborID", SqlDbType.Int).Value = DBNull.Value;
            cmd.Parameters.Add("@gg_id", SqlDbType.Int).Value = lueGage.EditValue;           
			cmd.Parameters.Add("@UtasNo", SqlDbType.NVarChar, 50).Value = tbUtasNo.Text.Trim();
			cmd.Parameters.Add("@programmer", SqlDbType.NVarChar, 100).Value = cbProgrammer.Text.Trim();
			cmd.Parameters.Add("@InDate", SqlDbType.DateTime).Value = dtpDate.EditValue;
            // A blank level sends NULL, which makes the batch above skip the insert and clear the
            // level.
            if (tbLevel.Text.Trim() != "") 
                cmd.Parameters.Add("@LevelName", SqlDbType.NVarChar, 50).Value = tbLevel.Text.Trim();
            else 
                cmd.Parameters.Add("@LevelName", SqlDbType.NVarChar, 50).Value = DBNull.Value; 
			// The trimmed text goes into an Int parameter and is converted when the command runs;
			// the IsNumeric checks above are what keep that conversion from failing.
			if(tbDetailCountIxBie.Text.Trim().Length > 0)
                cmd.Parameters.Add("@DetailCountIxBie", SqlDbType.Int).Value = tbDetailCountIxBie.Text.Trim();
			else 
                cmd.Parameters.Add("@DetailCountIxBie", SqlDbType.Int).Value = DBNull.Value;
			if(tbDetailCountZax.Text.Trim().Length > 0)
                cmd.Parameters.Add("@DetailCountZax", SqlDbType.Int).Value = tbDetailCountZax.Text.Trim();
			else 
                cmd.Parameters.Add("@DetailCountZax", SqlDbType.Int).Value = DBNull.Value;
			if(tbDetailCountOther.Text.Trim().Length > 0) 
                cmd.Parameters.Add("@DetailCountOther", SqlDbType.Int).Value = tbDetailCountOther.Text.Trim();
			else 
                cmd.Parameters.Add("@DetailCountOther", SqlDbType.Int).Value = DBNull.Value;
			if(lueSMG.Text.Trim().Length > 0) 
                cmd.Parameters.Add("@SMGID", SqlDbType.Int).Value = lueSMG.EditValue;
			else 
                cmd.Parameters.Add("@SMGID", SqlDbType.Int).Value = DBNull.Value;
			// These two flags are written with fixed values on every save, whatever the record
			// held before.
			cmd.Parameters.Add("@IsInStoll", SqlDbType.Bit).Value = 0;
			cmd.Parameters.Add("@IsHyber", SqlDbType.Bit).Value = 1;
			cmd.Parameters.Add("@ZagvarGroupID", SqlDbType.Int).Value = lueZagvarGroup.EditValue;
			// Minutes count as blank when NULL.Contains matches the EditValue; otherwise the
			// calculator's numeric Value is saved as a float.
			if(!NULL.Contains(tbMinuteBody.EditValue)) 
                cmd.Parameters.Add("@minute_body", SqlDbType.Float).Value = tbMinuteBody.Value;
			else 
                cmd.Parameters.Add("@minute_body", SqlDbType.Float).Value = DBNull.Value;
			if(!NULL.Contains(tbMinuteOther.EditValue)) 
                cmd.Parameters.Add("@minute_other", SqlDbType.Float).Value = tbMinuteOther.Value;
			else 
                cmd.Parameters.Add("@minute_other", SqlDbType.Float).Value = DBNull.Value;
			cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = memoDesc.Text.Trim();
			// Checked state is saved directly; when Load locked the box, this is always true.
			cmd.Parameters.Add("@has_OT", SqlDbType.Bit).Value = chHasOT.Checked;
			try
			{
                // A SqlException is shown through SetOrShowErrMsg and the method returns, so the
                // dialog stays open with the user's input intact.
                cmd.ExecuteNonQuery();
			}
            catch (SqlException SQLexc)
            {
                SetOrShowErrMsg(SQLexc.Message);
                return;
            }
			// Assigning OK closes the modal dialog and gets past the prompt in FormClosing.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Each wired editor's change event marks the form as edited; the setter ignores this while
		/// IsSubmitted is true.
		/// </summary>
		private void dtpDate_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbZagvarCode_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbZagvarName_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbZagvarNameEng_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbZagvarNameRus_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbSuljmelType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void lueLabor_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbGage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbUtasNo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void lueLevel_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbCommName_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbDetailCountIxBie_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbDetailCountZax_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbDetailCountOther_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void memoDesc_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void lueSMG_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		/// <summary>
		/// Passes the current machine group id to the chooser, or -1 when nothing is selected.
		/// </summary>
		private void btChooseSMG_Click(object sender, System.EventArgs e)
		{
			object[] parameters = new object[1];
			parameters[0] = -1;
			if (lueSMG.Text.Trim().Length > 0) parameters[0] = lueSMG.EditValue;

			// Cleared so that the module window opened next is not hidden behind this form.
			this.TopMost = false;
			object[] pResult = ShowModule("FenlenixMachineGroup", parameters).resultList;
			// Reads result slots 0 to 2 when the result list is not empty. A 1 in slot 2 means the
			// group list changed and is reloaded; a 1 in slot 0 means slot 1 holds the id to
			// select. Reloading first lets the lookup find a newly added id.
			if (pResult.Length > 0)
			{
				if ((int)pResult[2] == 1)
				{						
					DBRes.Fill(ds, "SELECT * FROM tFenlenixMachineGroup ORDER BY GroupName", "smg");
					lueSMG.Properties.DataSource = ds.Tables["smg"];
				}
				if ((int)pResult[0] == 1)
				{
					lueSMG.EditValue = pResult[1];
				}
			}
		}

		/// <summary>
		/// Clears the machine group; EDIT then stores SMGID as NULL, but its empty-text check
		/// reports the field as missing.
		/// </summary>
		private void btEmptySMG_Click(object sender, System.EventArgs e)
		{
			lueSMG.EditValue = null;
			IsChanged = true;
		}

		/// <summary>
		/// Same chooser protocol as btChooseSMG_Click, here for the model group module and the
		/// "zgroup" table.
		/// </summary>
		private void btChooseZagvarGroup_Click(object sender, System.EventArgs e)
		{
			object[] parameters = new object[1];
			parameters[0] = -1;
			if (lueZagvarGroup.Text.Trim().Length > 0) parameters[0] = lueZagvarGroup.EditValue;

			this.TopMost = false;
			object[] pResult = ShowModule("ZagvarGroup", parameters).resultList;
			if (pResult.Length > 0)
			{
				if ((int)pResult[2] == 1)
				{						
					DBRes.Fill(ds, "SELECT * FROM tZagvarGroup ORDER BY GroupName", "zgroup");
					lueZagvarGroup.Properties.DataSource = ds.Tables["zgroup"];
				}
				if ((int)pResult[0] == 1)
				{
					lueZagvarGroup.EditValue = pResult[1];
				}
			}
		}

		private void tbUNZtogtmol_EditValueChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbSuljmelType_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

		private void tbLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			IsChanged = true;
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's component container when disposing, then passes on to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Creates and lays out the editors and wires the events, including Load, FormClosing and
		/// the change handlers. AcceptButton makes Enter run btDone_Click, and CancelButton with
		/// btCancel's Cancel result makes Esc close with Cancel, which passes through the prompt in
		/// FormClosing.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zagvar.FEditRow));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbForbidden = new DevExpress.XtraEditors.LabelControl();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btDone = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.memoDesc = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.dtpDate = new DevExpress.XtraEditors.DateEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.tbZagvarName = new DevExpress.XtraEditors.TextEdit();
			this.tbZagvarNameEng = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.lueLabor = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.tbDetailCountIxBie = new DevExpress.XtraEditors.TextEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tbDetailCountOther = new DevExpress.XtraEditors.TextEdit();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.tbDetailCountZax = new DevExpress.XtraEditors.TextEdit();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.tbUtasNo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tbZagvarCode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btEmptySMG = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.btChooseSMG = new DevExpress.XtraEditors.SimpleButton();
			this.lueSMG = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.lueZagvarGroup = new DevExpress.XtraEditors.LookUpEdit();
			this.btChooseZagvarGroup = new DevExpress.XtraEditors.SimpleButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.cbProgrammer = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.tbSuljmelType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tbLevel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lueGage = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.tbZagvarNameRus = new DevExpress.XtraEditors.TextEdit();
			this.chHasOT = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.tbMinuteOther = new DevExpress.XtraEditors.CalcEdit();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.tbMinuteBody = new DevExpress.XtraEditors.CalcEdit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarNameEng.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueLabor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDetailCountIxBie.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbDetailCountOther.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDetailCountZax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUtasNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueSMG.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueZagvarGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbProgrammer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSuljmelType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lueGage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarNameRus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chHasOT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMinuteOther.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMinuteBody.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lbForbidden);
			this.panel1.Controls.Add(this.btCancel);
			this.panel1.Controls.Add(this.btDone);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 498);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(370, 36);
			this.panel1.TabIndex = 15;
			// 
			// lbForbidden
			// 
			this.lbForbidden.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.lbForbidden.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lbForbidden.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lbForbidden.Location = new System.Drawing.Point(7, 3);
			this.lbForbidden.Name = "lbForbidden";
			this.lbForbidden.Size = new System.Drawing.Size(255, 28);
			this.lbForbidden.TabIndex = 18;
			this.lbForbidden.Text = "Энэ бүртгэлийг засварлах боломжгүй!";
			this.lbForbidden.Visible = false;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(289, 6);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Буцах";
			// 
			// btDone
			// 
			this.btDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btDone.Image = ((System.Drawing.Image)(resources.GetObject("btDone.Image")));
			this.btDone.Location = new System.Drawing.Point(202, 6);
			this.btDone.Name = "btDone";
			this.btDone.Size = new System.Drawing.Size(80, 23);
			this.btDone.TabIndex = 0;
			this.btDone.Text = "Хадгалах";
			this.btDone.Click += new System.EventHandler(this.btDone_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(53, 15);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(107, 13);
			this.labelControl2.TabIndex = 7;
			this.labelControl2.Text = "* Зохиогдсон огноо :";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(73, 37);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(87, 13);
			this.labelControl3.TabIndex = 9;
			this.labelControl3.Text = "* Загварын код :";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(75, 59);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(85, 13);
			this.labelControl5.TabIndex = 13;
			this.labelControl5.Text = "* Загварын нэр :";
			// 
			// memoDesc
			// 
			this.memoDesc.Location = new System.Drawing.Point(166, 402);
			this.memoDesc.Name = "memoDesc";
			this.memoDesc.Size = new System.Drawing.Size(183, 86);
			this.memoDesc.TabIndex = 17;
			this.memoDesc.EditValueChanged += new System.EventHandler(this.memoDesc_EditValueChanged);
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(102, 405);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(58, 13);
			this.labelControl10.TabIndex = 26;
			this.labelControl10.Text = "Тэмдэглэл :";
			// 
			// dtpDate
			// 
			this.dtpDate.EditValue = null;
			this.dtpDate.Location = new System.Drawing.Point(166, 12);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtpDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dtpDate.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
			this.dtpDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.dtpDate.Properties.EditFormat.FormatString = "yyyy/MM/dd";
			this.dtpDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.dtpDate.Properties.Mask.EditMask = "yyyy/MM/dd";
			this.dtpDate.Size = new System.Drawing.Size(183, 20);
			this.dtpDate.TabIndex = 0;
			this.dtpDate.EditValueChanged += new System.EventHandler(this.dtpDate_EditValueChanged);
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(65, 26);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(59, 13);
			this.labelControl7.TabIndex = 31;
			this.labelControl7.Text = "Их биений :";
			// 
			// tbZagvarName
			// 
			this.tbZagvarName.Location = new System.Drawing.Point(166, 56);
			this.tbZagvarName.Name = "tbZagvarName";
			this.tbZagvarName.Size = new System.Drawing.Size(183, 20);
			this.tbZagvarName.TabIndex = 2;
			this.tbZagvarName.EditValueChanged += new System.EventHandler(this.tbZagvarName_EditValueChanged);
			// 
			// tbZagvarNameEng
			// 
			this.tbZagvarNameEng.Location = new System.Drawing.Point(166, 78);
			this.tbZagvarNameEng.Name = "tbZagvarNameEng";
			this.tbZagvarNameEng.Size = new System.Drawing.Size(183, 20);
			this.tbZagvarNameEng.TabIndex = 3;
			this.tbZagvarNameEng.EditValueChanged += new System.EventHandler(this.tbZagvarNameEng_EditValueChanged);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(51, 81);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(109, 13);
			this.labelControl1.TabIndex = 35;
			this.labelControl1.Text = "Загварын Англи нэр :";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(73, 125);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(87, 13);
			this.labelControl4.TabIndex = 37;
			this.labelControl4.Text = "* Сүлжих төрөл :";
			// 
			// lueLabor
			// 
			this.lueLabor.Location = new System.Drawing.Point(166, 144);
			this.lueLabor.Name = "lueLabor";
			this.lueLabor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueLabor.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LaborName", 100, "Нэр"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LaborCode", 100, "Код")});
			this.lueLabor.Properties.DisplayMember = "LaborName";
			this.lueLabor.Properties.NullText = "";
			this.lueLabor.Properties.ValueMember = "LaborID";
			this.lueLabor.Size = new System.Drawing.Size(183, 20);
			this.lueLabor.TabIndex = 6;
			this.lueLabor.EditValueChanged += new System.EventHandler(this.lueLabor_EditValueChanged);
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(75, 147);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(85, 13);
			this.labelControl8.TabIndex = 39;
			this.labelControl8.Text = "Загвар зохиогч :";
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(121, 169);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(39, 13);
			this.labelControl9.TabIndex = 41;
			this.labelControl9.Text = "* Гэйч :";
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(73, 191);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(87, 13);
			this.labelControl11.TabIndex = 44;
			this.labelControl11.Text = "* Утасны номер :";
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(65, 213);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(95, 13);
			this.labelControl12.TabIndex = 46;
			this.labelControl12.Text = "Хүндрэлийн зэрэг :";
			// 
			// tbDetailCountIxBie
			// 
			this.tbDetailCountIxBie.Location = new System.Drawing.Point(130, 23);
			this.tbDetailCountIxBie.Name = "tbDetailCountIxBie";
			this.tbDetailCountIxBie.Size = new System.Drawing.Size(34, 20);
			this.tbDetailCountIxBie.TabIndex = 0;
			this.tbDetailCountIxBie.EditValueChanged += new System.EventHandler(this.tbDetailCountIxBie_EditValueChanged);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.tbDetailCountOther);
			this.groupControl1.Controls.Add(this.labelControl14);
			this.groupControl1.Controls.Add(this.tbDetailCountZax);
			this.groupControl1.Controls.Add(this.labelControl13);
			this.groupControl1.Controls.Add(this.tbDetailCountIxBie);
			this.groupControl1.Controls.Add(this.labelControl7);
			this.groupControl1.Location = new System.Drawing.Point(8, 258);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(357, 51);
			this.groupControl1.TabIndex = 11;
			this.groupControl1.Text = "  * Деталийн тоо";
			// 
			// tbDetailCountOther
			// 
			this.tbDetailCountOther.Location = new System.Drawing.Point(307, 23);
			this.tbDetailCountOther.Name = "tbDetailCountOther";
			this.tbDetailCountOther.Size = new System.Drawing.Size(34, 20);
			this.tbDetailCountOther.TabIndex = 2;
			this.tbDetailCountOther.EditValueChanged += new System.EventHandler(this.tbDetailCountOther_EditValueChanged);
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(264, 26);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(37, 13);
			this.labelControl14.TabIndex = 51;
			this.labelControl14.Text = "Бусад :";
			// 
			// tbDetailCountZax
			// 
			this.tbDetailCountZax.Location = new System.Drawing.Point(220, 23);
			this.tbDetailCountZax.Name = "tbDetailCountZax";
			this.tbDetailCountZax.Size = new System.Drawing.Size(34, 20);
			this.tbDetailCountZax.TabIndex = 1;
			this.tbDetailCountZax.EditValueChanged += new System.EventHandler(this.tbDetailCountZax_EditValueChanged);
			// 
			// labelControl13
			// 
			this.labelControl13.Location = new System.Drawing.Point(175, 26);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(39, 13);
			this.labelControl13.TabIndex = 49;
			this.labelControl13.Text = "Захны :";
			// 
			// tbUtasNo
			// 
			this.tbUtasNo.Location = new System.Drawing.Point(166, 188);
			this.tbUtasNo.Name = "tbUtasNo";
			this.tbUtasNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbUtasNo.Size = new System.Drawing.Size(183, 20);
			this.tbUtasNo.TabIndex = 8;
			this.tbUtasNo.SelectedIndexChanged += new System.EventHandler(this.tbUtasNo_SelectedIndexChanged);
			// 
			// tbZagvarCode
			// 
			this.tbZagvarCode.Location = new System.Drawing.Point(166, 34);
			this.tbZagvarCode.Name = "tbZagvarCode";
			this.tbZagvarCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbZagvarCode.Size = new System.Drawing.Size(183, 20);
			this.tbZagvarCode.TabIndex = 1;
			this.tbZagvarCode.EditValueChanged += new System.EventHandler(this.tbZagvarCode_EditValueChanged);
			// 
			// btEmptySMG
			// 
			this.btEmptySMG.Image = ((System.Drawing.Image)(resources.GetObject("btEmptySMG.Image")));
			this.btEmptySMG.Location = new System.Drawing.Point(316, 315);
			this.btEmptySMG.Name = "btEmptySMG";
			this.btEmptySMG.Size = new System.Drawing.Size(33, 20);
			this.btEmptySMG.TabIndex = 61;
			this.btEmptySMG.Click += new System.EventHandler(this.btEmptySMG_Click);
			// 
			// labelControl17
			// 
			this.labelControl17.Location = new System.Drawing.Point(39, 318);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(121, 13);
			this.labelControl17.TabIndex = 60;
			this.labelControl17.Text = "Сүлжих машины төрөл :";
			// 
			// btChooseSMG
			// 
			this.btChooseSMG.Location = new System.Drawing.Point(277, 315);
			this.btChooseSMG.Name = "btChooseSMG";
			this.btChooseSMG.Size = new System.Drawing.Size(33, 20);
			this.btChooseSMG.TabIndex = 59;
			this.btChooseSMG.Text = "...";
			this.btChooseSMG.Click += new System.EventHandler(this.btChooseSMG_Click);
			// 
			// lueSMG
			// 
			this.lueSMG.Location = new System.Drawing.Point(166, 315);
			this.lueSMG.Name = "lueSMG";
			this.lueSMG.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueSMG.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", 100, "Бүлэг"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 100, "...")});
			this.lueSMG.Properties.DisplayMember = "GroupName";
			this.lueSMG.Properties.NullText = "";
			this.lueSMG.Properties.ValueMember = "SMGID";
			this.lueSMG.Size = new System.Drawing.Size(105, 20);
			this.lueSMG.TabIndex = 12;
			this.lueSMG.EditValueChanged += new System.EventHandler(this.lueSMG_EditValueChanged);
			// 
			// labelControl18
			// 
			this.labelControl18.Location = new System.Drawing.Point(65, 340);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(95, 13);
			this.labelControl18.TabIndex = 63;
			this.labelControl18.Text = "* Загварын бүлэг :";
			// 
			// lueZagvarGroup
			// 
			this.lueZagvarGroup.Location = new System.Drawing.Point(166, 337);
			this.lueZagvarGroup.Name = "lueZagvarGroup";
			this.lueZagvarGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueZagvarGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", 100, "Бүлэг"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Desc", 60, "...")});
			this.lueZagvarGroup.Properties.DisplayMember = "GroupName";
			this.lueZagvarGroup.Properties.NullText = "";
			this.lueZagvarGroup.Properties.ValueMember = "ZagvarGroupID";
			this.lueZagvarGroup.Size = new System.Drawing.Size(144, 20);
			this.lueZagvarGroup.TabIndex = 13;
			// 
			// btChooseZagvarGroup
			// 
			this.btChooseZagvarGroup.Location = new System.Drawing.Point(316, 337);
			this.btChooseZagvarGroup.Name = "btChooseZagvarGroup";
			this.btChooseZagvarGroup.Size = new System.Drawing.Size(33, 20);
			this.btChooseZagvarGroup.TabIndex = 65;
			this.btChooseZagvarGroup.Text = "...";
			this.btChooseZagvarGroup.Click += new System.EventHandler(this.btChooseZagvarGroup_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "JPEG|*.Jpg|BITMAP|*.bmp";
			// 
			// cbProgrammer
			// 
			this.cbProgrammer.Location = new System.Drawing.Point(166, 232);
			this.cbProgrammer.Name = "cbProgrammer";
			this.cbProgrammer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbProgrammer.Size = new System.Drawing.Size(183, 20);
			this.cbProgrammer.TabIndex = 10;
			// 
			// labelControl22
			// 
			this.labelControl22.Location = new System.Drawing.Point(46, 235);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(114, 13);
			this.labelControl22.TabIndex = 79;
			this.labelControl22.Text = "Загварын програмист:";
			// 
			// tbSuljmelType
			// 
			this.tbSuljmelType.Location = new System.Drawing.Point(166, 122);
			this.tbSuljmelType.Name = "tbSuljmelType";
			this.tbSuljmelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbSuljmelType.Size = new System.Drawing.Size(183, 20);
			this.tbSuljmelType.TabIndex = 5;
			this.tbSuljmelType.SelectedIndexChanged += new System.EventHandler(this.tbSuljmelType_SelectedIndexChanged_1);
			// 
			// tbLevel
			// 
			this.tbLevel.Location = new System.Drawing.Point(166, 210);
			this.tbLevel.Name = "tbLevel";
			this.tbLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbLevel.Size = new System.Drawing.Size(183, 20);
			this.tbLevel.TabIndex = 9;
			this.tbLevel.SelectedIndexChanged += new System.EventHandler(this.tbLevel_SelectedIndexChanged);
			// 
			// lueGage
			// 
			this.lueGage.Location = new System.Drawing.Point(166, 166);
			this.lueGage.Name = "lueGage";
			this.lueGage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueGage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Гэйч")});
			this.lueGage.Properties.DisplayMember = "name";
			this.lueGage.Properties.NullText = "";
			this.lueGage.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lueGage.Properties.ValueMember = "id";
			this.lueGage.Size = new System.Drawing.Size(183, 20);
			this.lueGage.TabIndex = 7;
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(56, 103);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(104, 13);
			this.labelControl15.TabIndex = 81;
			this.labelControl15.Text = "Загварын Орос нэр :";
			// 
			// tbZagvarNameRus
			// 
			this.tbZagvarNameRus.Location = new System.Drawing.Point(166, 100);
			this.tbZagvarNameRus.Name = "tbZagvarNameRus";
			this.tbZagvarNameRus.Size = new System.Drawing.Size(183, 20);
			this.tbZagvarNameRus.TabIndex = 4;
			this.tbZagvarNameRus.EditValueChanged += new System.EventHandler(this.tbZagvarNameRus_EditValueChanged);
			// 
			// chHasOT
			// 
			this.chHasOT.Location = new System.Drawing.Point(166, 381);
			this.chHasOT.Name = "chHasOT";
			this.chHasOT.Properties.Caption = " Туслах материалтай эсэх";
			this.chHasOT.Size = new System.Drawing.Size(163, 19);
			this.chHasOT.TabIndex = 16;
			// 
			// labelControl19
			// 
			this.labelControl19.Location = new System.Drawing.Point(218, 362);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(84, 13);
			this.labelControl19.TabIndex = 100;
			this.labelControl19.Text = " Бусад (Зах г.м):";
			// 
			// tbMinuteOther
			// 
			this.tbMinuteOther.Location = new System.Drawing.Point(308, 359);
			this.tbMinuteOther.Name = "tbMinuteOther";
			this.tbMinuteOther.Properties.DisplayFormat.FormatString = "n2";
			this.tbMinuteOther.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbMinuteOther.Properties.EditFormat.FormatString = "n2";
			this.tbMinuteOther.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbMinuteOther.Properties.Mask.EditMask = "n2";
			this.tbMinuteOther.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.tbMinuteOther.Size = new System.Drawing.Size(41, 20);
			this.tbMinuteOther.TabIndex = 15;
			// 
			// labelControl16
			// 
			this.labelControl16.Location = new System.Drawing.Point(17, 362);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(143, 13);
			this.labelControl16.TabIndex = 99;
			this.labelControl16.Text = " Программын минут: Их бие:";
			// 
			// tbMinuteBody
			// 
			this.tbMinuteBody.Location = new System.Drawing.Point(166, 359);
			this.tbMinuteBody.Name = "tbMinuteBody";
			this.tbMinuteBody.Properties.DisplayFormat.FormatString = "n2";
			this.tbMinuteBody.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbMinuteBody.Properties.EditFormat.FormatString = "n2";
			this.tbMinuteBody.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbMinuteBody.Properties.Mask.EditMask = "n2";
			this.tbMinuteBody.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.tbMinuteBody.Size = new System.Drawing.Size(46, 20);
			this.tbMinuteBody.TabIndex = 14;
			// 
			// FEditRow
			// 
			this.AcceptButton = this.btDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(370, 534);
			this.Controls.Add(this.labelControl19);
			this.Controls.Add(this.tbMinuteOther);
			this.Controls.Add(this.labelControl16);
			this.Controls.Add(this.tbMinuteBody);
			this.Controls.Add(this.chHasOT);
			this.Controls.Add(this.labelControl15);
			this.Controls.Add(this.tbZagvarNameRus);
			this.Controls.Add(this.lueGage);
			this.Controls.Add(this.tbLevel);
			this.Controls.Add(this.tbSuljmelType);
			this.Controls.Add(this.cbProgrammer);
			this.Controls.Add(this.labelControl22);
			this.Controls.Add(this.btChooseZagvarGroup);
			this.Controls.Add(this.labelControl18);
			this.Controls.Add(this.lueZagvarGroup);
			this.Controls.Add(this.btEmptySMG);
			this.Controls.Add(this.labelControl17);
			this.Controls.Add(this.btChooseSMG);
			this.Controls.Add(this.lueSMG);
			this.Controls.Add(this.tbZagvarCode);
			this.Controls.Add(this.tbUtasNo);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.labelControl12);
			this.Controls.Add(this.labelControl11);
			this.Controls.Add(this.labelControl9);
			this.Controls.Add(this.labelControl8);
			this.Controls.Add(this.lueLabor);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.tbZagvarNameEng);
			this.Controls.Add(this.tbZagvarName);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.labelControl10);
			this.Controls.Add(this.memoDesc);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FEditRow";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Загварын үндсэн өгөгдөл";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FManageStep1_FormClosing);
			this.Load += new System.EventHandler(this.FManageStep1_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarNameEng.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueLabor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDetailCountIxBie.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbDetailCountOther.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbDetailCountZax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUtasNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueSMG.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueZagvarGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbProgrammer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSuljmelType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbLevel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lueGage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbZagvarNameRus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chHasOT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMinuteOther.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMinuteBody.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
