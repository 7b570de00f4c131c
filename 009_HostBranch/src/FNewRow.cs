using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace HostBranch
{
	public partial class FNewRow : PluginInterface.FormPlugin
	{
		/// <summary>
		/// The BranchID of each cbParent item after item 0 ("no parent"): item i is BranchIDList[i-1].
		/// PMain fills both.
		/// </summary>
		public List<int> BranchIDList = new List<int>();

		public FNewRow()
		{
			InitializeComponent();
		}

		private void btDone_Click(object sender, EventArgs e)
		{
			string s = "";
			if (tbBranchName.Text.Trim().Length == 0) s += "Салбар нэгжийн нэрийг оруулаагүй байна!\n";
			if (tbBranchCode.Text.Trim().Length == 0) s += "Кодыг оруулаагүй байна!\n";
			if (s != "")
			{
				MessageBox.Show(s);
				return;
			}

			SqlCommand cmd = new SqlCommand("INSERT INTO tHostBranch (BranchName, BranchCode, [Desc], ParentID) " +
				"VALUES (@BranchName, @BranchCode, @Desc, @ParentID)", base.Conn);
			cmd.Parameters.Add("@BranchName", SqlDbType.NVarChar, 100).Value = tbBranchName.Text.Trim();
			cmd.Parameters.Add("@BranchCode", SqlDbType.NVarChar, 50).Value = tbBranchCode.Text.Trim();
			cmd.Parameters.Add("@Desc", SqlDbType.NVarChar, 100).Value = tbDesc.Text.Trim();
			// Item 0 is "no parent": the new branch is a top-level one.
			if (cbParent.SelectedIndex > 0)
				cmd.Parameters.Add("@ParentID", SqlDbType.Int).Value = BranchIDList[cbParent.SelectedIndex - 1];
			else
				cmd.Parameters.Add("@ParentID", SqlDbType.Int).Value = DBNull.Value;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (SqlException er)
			{
				if (er.Data["HelpLink.EvtID"] != null && er.Data["HelpLink.EvtID"].ToString() == "2627")
				{
					MessageBox.Show("Та давхардсан Код оруулсан байна!");
				}
				else
				{
					SetOrShowErrMsg("tHostBranch insert error: " + er.Message);
				}
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
