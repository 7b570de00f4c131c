using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;

namespace ZagvarOtherThing
{
	/// <summary>
	/// Picks a model by its code, from every model but iZagvarID, or with IsFromOtherThing from the
	/// models that have accessories. OK gives the chosen model in iZagvarID.
	/// </summary>
	public partial class FZagvarCode : FormPlugin
	{
		DataSet ds = new DataSet();
		string tZagvar = "tZagvar";
		public int iZagvarID = -1;
		public bool IsFromOtherThing;

		public FZagvarCode()
		{
			InitializeComponent();
		}

		private void FZagvarCode_Load(object sender, EventArgs e)
		{
			DBRes.AddParam(new SqlParameter("@zagvar_id", SqlDbType.Int)).Value = iZagvarID;
			DBRes.AddParam(new SqlParameter("@is_from_ot", SqlDbType.Bit)).Value = IsFromOtherThing;
			DBRes.Fill(ds, @"select z.ZagvarID, z.ZagvarCode, z.ZagvarName
				from tZagvar z
				where z.ZagvarID <> @zagvar_id
					and (@is_from_ot = 0 or exists (select 1 from tZagvarOtherThing t where t.ZagvarID = z.ZagvarID))
				order by z.ZagvarCode", tZagvar, CommandType.Text, false, Conn);
			lueZagvar.Properties.DataSource = ds.Tables[tZagvar];
		}

		private void btDone_Click(object sender, EventArgs e)
		{
			if (NULL.Contains(lueZagvar.EditValue))
			{
				MessageBox.Show("Загвараа сонгоно уу!");
				return;
			}

			iZagvarID = Convert.ToInt32(lueZagvar.EditValue);
			DialogResult = DialogResult.OK;
		}
	}
}
