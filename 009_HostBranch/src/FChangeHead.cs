using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace HostBranch
{
	public partial class FChangeHead : PluginInterface.FormPlugin
	{
		/// <summary>
		/// The BranchID of each cbParent item after item 0 ("no head branch"): item i is
		/// BranchIDList[i-1]. PMain fills both.
		/// </summary>
		public List<int> BranchIDList = new List<int>();

		public FChangeHead()
		{
			InitializeComponent();
		}

		private void btDone_Click(object sender, EventArgs e)
		{
			if (cbParent.SelectedIndex < 0)
			{
				MessageBox.Show("Удирдах салбарыг сонгоогүй байна!");
				return;
			}

			// tHeadBranch holds at most one row; "no head branch" (item 0) leaves it empty.
			SqlCommand cmd = new SqlCommand("DELETE FROM tHeadBranch; " +
				"IF @BranchID IS NOT NULL INSERT INTO tHeadBranch (BranchID) VALUES (@BranchID)", base.Conn);
			if (cbParent.SelectedIndex > 0)
				cmd.Parameters.Add("@BranchID", SqlDbType.Int).Value = BranchIDList[cbParent.SelectedIndex - 1];
			else
				cmd.Parameters.Add("@BranchID", SqlDbType.Int).Value = DBNull.Value;
			SqlTransaction tran = base.Conn.BeginTransaction();
			cmd.Transaction = tran;
			try
			{
				cmd.ExecuteNonQuery();
				tran.Commit();
			}
			catch (SqlException er)
			{
				tran.Rollback();
				SetOrShowErrMsg("tHeadBranch save error: " + er.Message);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
