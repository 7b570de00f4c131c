using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace HostBranch
{
	public partial class FChangeParent : PluginInterface.FormPlugin
	{
		/// <summary>The branch whose parent is changed.</summary>
		public int ThisBranchID = -1;
		/// <summary>
		/// The BranchID of each lbBranch item after item 0 ("no parent"): item i is BranchIDList[i-1].
		/// PMain fills both.
		/// </summary>
		public List<int> BranchIDList = new List<int>();

		public FChangeParent()
		{
			InitializeComponent();
		}

		private void FChangeParent_Load(object sender, EventArgs e)
		{
			// A branch can't be its own parent, nor its descendants' child: it and the branches under
			// it are taken out of the list PMain filled, and the parent PMain selected is selected again.
			int selectedID = lbBranch.SelectedIndex > 0 ? BranchIDList[lbBranch.SelectedIndex - 1] : -1;
			DataTable branches = new DataTable();
			new SqlDataAdapter("SELECT BranchID, ParentID FROM tHostBranch", base.Conn).Fill(branches);
			List<int> under = new List<int>();
			under.Add(ThisBranchID);
			for (int k = 0; k < under.Count; k++)
				foreach (DataRow row in branches.Select("ParentID = " + under[k]))
					if (!under.Contains((int)row["BranchID"]))
						under.Add((int)row["BranchID"]);
			for (int i = BranchIDList.Count - 1; i >= 0; i--)
			{
				if (under.Contains(BranchIDList[i]))
				{
					lbBranch.Items.RemoveAt(i + 1);
					BranchIDList.RemoveAt(i);
				}
			}
			lbBranch.SelectedIndex = BranchIDList.IndexOf(selectedID) + 1;
		}

		private void btDone_Click(object sender, EventArgs e)
		{
			if (lbBranch.SelectedIndex < 0)
			{
				MessageBox.Show("Толгой салбарыг сонгоогүй байна!");
				return;
			}

			SqlCommand cmd = new SqlCommand("UPDATE tHostBranch SET ParentID=@ParentID WHERE BranchID=@ThisBranchID", base.Conn);
			cmd.Parameters.Add("@ThisBranchID", SqlDbType.Int).Value = ThisBranchID;
			// Item 0 is "no parent": the branch becomes a top-level one.
			if (lbBranch.SelectedIndex > 0)
				cmd.Parameters.Add("@ParentID", SqlDbType.Int).Value = BranchIDList[lbBranch.SelectedIndex - 1];
			else
				cmd.Parameters.Add("@ParentID", SqlDbType.Int).Value = DBNull.Value;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (SqlException er)
			{
				SetOrShowErrMsg("tHostBranch update error: " + er.Message);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
