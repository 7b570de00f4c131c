/*
 * Edits the list of other things attached to one zagvar in a grid, then writes the changes back in
 * one transaction. On load, the zagvar id and a submitted flag come from paramList. The zagvar's
 * rows fill the grid table, and a list of selectable things fills the repOT lookup. Edits stay in
 * the DataSet until SaveOT runs: it inserts new rows, updates stored ones, and deletes rows whose
 * ZOTID the remove button queued in deleted_ot_ids. The close handler hands DialogResult and
 * IsDBChanged back through resultList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


namespace ZagvarOtherThing
{
	public partial class PMain : FormPlugin
	{
		#region Defenitions

		/// <summary>
		/// Holds both tables, tOtherThing for the grid rows and tRepOT for the lookup list; both
		/// loaders fill into it under these names.
		/// </summary>
		DataSet ds = new DataSet();
		string tOtherThing = "OtherThing";
		string tRepOT = "tRepOT";
		bool IsSubmitted;
		/// <summary>
		/// Stays -1 when no parameters arrive, and that value is then passed to both loaders
		/// unchanged.
		/// </summary>
		int iZagvarID = -1;
		/// <summary>
		/// SaveOT deletes these in its transaction and clears the list only after commit, so a
		/// failed save keeps them queued.
		/// </summary>
		List<int> deleted_ot_ids = new List<int>();
		/// <summary>
		/// Filtered view laid over the lookup source while its editor is open; gvOT_HiddenEditor
		/// disposes it.
		/// </summary>
		DataView dvRepOT;

		#endregion

		#region Loadin

		public PMain()
		{
			InitializeComponent();
		}

		private void PMain_Load(object sender, EventArgs e)
		{
			if (paramList!=null && paramList.Length > 0)
			{
				// paramList must hold an int at 0 and a bool at 1; a one-element array throws at
				// index 1.
				iZagvarID = (int)paramList[0];
				IsSubmitted = (bool)paramList[1];

				// resultList gets two slots only when parameters came in; PMain_FormClosed writes
				// nothing back while it is null.
				resultList = new object[2];
				resultList[1] = IsDBChanged;
			}


			LoadOtherThing();
			LoadRepOT();

			#region User Permission

			// Rights and the submitted flag only disable controls, and a submitted zagvar locks
			// everything, removal included, whatever the rights.
			if (!isEditable)
			{
				btAddOT.Enabled = false;
				btCopyFrom.Enabled = false;
				gvOT.OptionsBehavior.Editable = false;

				btDone.Enabled = false;
			}
			if (!isDeletable)
			{
				btRemoveOT.Enabled = false;
			}
			if (IsSubmitted)
			{
				btAddOT.Enabled = false;
				btCopyFrom.Enabled = false;
				gvOT.OptionsBehavior.Editable = false;

				btDone.Enabled = false;
				btRemoveOT.Enabled = false;
			}

			#endregion
		}

		private void PMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (resultList == null) return;
			resultList[0] = DialogResult;
			resultList[1] = IsDBChanged;
		}

		void LoadOtherThing()
		{
			DBRes.AddParam(new SqlParameter("@ZagvarID", SqlDbType.Int)).Value = iZagvarID;
			DBRes.Fill(ds, "spLoadOneZagvarOtherThing", tOtherThing, CommandType.StoredProcedure);
			gcOT.DataSource = ds.Tables[tOtherThing];
		}

		void LoadRepOT()
		{
            DBRes.AddParam(new SqlParameter("@zagvar_id", SqlDbType.Int)).Value = iZagvarID;
            // Lists active things plus any inactive ones already used by this zagvar, with
            // has_chosen marking the used ones. The innermost query finds each thing's newest
            // Date, and the middle one takes the largest OTPriceID on that date. So two prices on
            // the same latest date resolve to the higher id. Things with no price still appear,
            // with a null Price.
            string q = @"select
	                ot.OtherThingID,
	                ot.OtherThingName + isnull(': ' + ot.OtherThingCode, '') name,
	                ui.UnitName,
	                p.Price,
	                ot.is_active,
	                ot.group_num_of,
	                cast(case when zt.OtherThingID is not null then 1 else 0 end as bit)
		                has_chosen
                from
	                tOtherThing ot with (nolock) inner join
	                tUnitInfo ui with (nolock) on ot.UnitInfoID = ui.UnitInfoID left join
	                (
		                select p.OtherThingID, p.Price
		                from
			                tOTPrice p with (nolock) inner join
			                (
				                select p.OtherThingID, MAX(p.OTPriceID) mID
				                from
                	                tOTPrice p with (nolock) inner join
                	                (
                		                select p.OtherThingID, MAX(p.[Date]) mDate
                		                from tOTPrice p group by p.OtherThingID
                	                ) l on p.OtherThingID = l.OtherThingID and p.[Date] = l.mDate
				                group by p.OtherThingID
			                ) l on p.OTPriceID = l.mID
	                ) p on ot.OtherThingID = p.OtherThingID left join
	                (
		                select distinct l.OtherThingID
		                from
			                tZagvarOtherThing l with (nolock)
		                where l.ZagvarID = @zagvar_id
	                ) zt on ot.OtherThingID = zt.OtherThingID
                where ot.is_active = 1 or zt.OtherThingID is not null
                order by ot.OtherThingName + ': ' + ot.OtherThingCode";
			DBRes.Fill(ds, q, tRepOT);
			repOT.DataSource = ds.Tables[tRepOT];
		}

		/// <summary>
		/// Validates first, then writes inside one transaction; returns false with nothing
		/// committed on any validation message or SQL error.
		/// </summary>
		bool SaveOT()
		{
			string sMsg = "";

			// Rows with no thing chosen block the save.
			if (ds.Tables[tOtherThing].Select("OtherThingID is null").Length > 0)
			{
				sMsg += "Туслах материалын зарим мөр дэх материалыг сонгоогүй байна!\n";
			}
			List<int> ot_ids = new List<int>();

			foreach (DataRow row in ds.Tables[tOtherThing].Select("OtherThingID is not null"))
			{
				if (!MiniFunc.isFloat(row["Quantity"].ToString()))
				{
					sMsg += "Туслах материалын зарим мөр дэх тоо хэмжээг оруулаагүй эсвэл буруу оруулсан байна!\n";
				}
				// For ids 5, 7, 5, the third row matches the first and adds the duplicate message;
				// each further repeat adds it again.
				foreach (int id in ot_ids)
				{
					if (id == Convert.ToInt32(row["OtherThingID"]))
					{
						sMsg += "Зарим туслах материал нэгээс олон удаа сонгогдсон байна!\n";
						break;
					}
				}
				ot_ids.Add(Convert.ToInt32(row["OtherThingID"]));
			}
			if (sMsg != "")
			{
				MessageBox.Show(sMsg);
				return false;
			}



			// One command is reused for every statement, so its parameters are cleared before each
			// one to drop the previous row's values.
			SqlCommand cmd = new SqlCommand("", Conn);
			SqlTransaction tr = Conn.BeginTransaction();
			cmd.Transaction = tr;


			foreach(DataRow row in ds.Tables[tOtherThing].Select("OtherThingID is not null"))
			{
				cmd.Parameters.Clear();
				// Rows for which NULL.Contains the ZOTID are inserted with this zagvar's id. The
				// rest are updated by ZOTID, which can also change their OtherThingID.
				if (NULL.Contains(row["ZOTID"]))
				{
					cmd.CommandText = "insert into tZagvarOtherThing (ZagvarID, OtherThingID, Quantity) select @ZagvarID, @OtherThingID, @Quantity";
					cmd.Parameters.Add("@ZagvarID", SqlDbType.Int).Value = iZagvarID;
					cmd.Parameters.Add("@OtherThingID", SqlDbType.Int).Value = row["OtherThingID"];
					cmd.Parameters.Add("@Quantity", SqlDbType.Float).Value = row["Quantity"];

					try { cmd.ExecuteNonQuery(); }
					catch (SqlException er)
					{
						// Any failure rolls back every earlier insert and update and returns
						// before deleted_ot_ids is cleared.
						tr.Rollback();
						SetOrShowErrMsg(er.Message);
						return false;
					}
				}
				else
				{
					cmd.CommandText = "update tZagvarOtherThing set "+
						"OtherThingID=@OtherThingID" +
						", Quantity=@Quantity where ZOTID = @ZOTID";
					cmd.Parameters.Add("@OtherThingID", SqlDbType.Int).Value = row["OtherThingID"];
					cmd.Parameters.Add("@Quantity", SqlDbType.Float).Value = row["Quantity"];
					cmd.Parameters.Add("@ZOTID", SqlDbType.Int).Value = row["ZOTID"];

					try { cmd.ExecuteNonQuery(); }
					catch (SqlException er)
					{
						tr.Rollback();
						SetOrShowErrMsg(er.Message);
						return false;
					}
				}
			}

			cmd.Parameters.Clear();
			string str = "";

			// Queued ids 3 and 8 give ", 3, 8"; Substring(2) then drops the leading separator,
			// leaving "3, 8".
			foreach (int id in deleted_ot_ids)
			{
				str += ", " + id;
			}
			if (str != "")
			{
				str = str.Substring(2);

				// The ZagvarID condition limits the delete to this zagvar's rows.
				cmd.CommandText = "delete from tZagvarOtherThing where ZagvarID=@ZagvarID" +
					" and ZOTID in (" + str + ")";
				cmd.Parameters.Add("@ZagvarID", SqlDbType.Int).Value = iZagvarID;

				try { cmd.ExecuteNonQuery(); }
				catch (SqlException er)
				{
					tr.Rollback();
					SetOrShowErrMsg(er.Message);
					return false;
				}
			}




			// Only after the commit is IsDBChanged set and the delete queue emptied.
			tr.Commit();
			IsDBChanged = true;
			deleted_ot_ids.Clear();
			return true;
		}

		#endregion

		#region Ehnii dorld

		private void btDone_Click(object sender, EventArgs e)
		{
			// The dialog stays open when saving fails, so the rows can be corrected.
			if (!SaveOT()) return;

			DialogResult = DialogResult.OK;
		}

		#endregion

		#region OtherThing

		private void btAddOT_Click(object sender, EventArgs e)
		{
			DataRow row = ds.Tables[tOtherThing].NewRow();

			// ZagvarID is filled only when a focused row already has one; inserts in SaveOT take
			// iZagvarID regardless.
			if(gvOT.FocusedRowHandle >= 0 &&
				!NULL.Contains(gvOT.GetRowCellValue(gvOT.FocusedRowHandle, "ZagvarID")))
			{
				row["ZagvarID"] = iZagvarID;
			}

			ds.Tables[tOtherThing].Rows.Add(row);
			gvOT.RefreshData();
			// Focuses the new last row and opens the editor in the first visible column, which is
			// the OtherThingID lookup.
			gvOT.FocusedRowHandle = gvOT.RowCount - 1;
			gvOT.FocusedColumn = gvOT.VisibleColumns[0];
			gvOT.ShowEditor();
		}

		private void btRemoveOT_Click(object sender, EventArgs e)
		{
			if (gvOT.FocusedRowHandle < 0) return;

			// Only stored rows, those with a ZOTID, need a delete in SaveOT; unsaved rows just
			// leave the table.
			if(!NULL.Contains(gvOT.GetRowCellValue(gvOT.FocusedRowHandle,"ZOTID")))
			{
				deleted_ot_ids.Add(Convert.ToInt32(gvOT.GetRowCellValue(gvOT.FocusedRowHandle,"ZOTID")));
			}
			ds.Tables[tOtherThing].Rows.Remove(gvOT.GetDataRow(gvOT.FocusedRowHandle));
		}

		private void btCopyFrom_Click(object sender, EventArgs e)
		{
			FZagvarCode f = new FZagvarCode();
			f.Conn = Conn;
			f.iZagvarID = iZagvarID;
			f.IsFromOtherThing = true;

			if (f.ShowDialog() == DialogResult.OK)
			{
				// The chosen zagvar comes back in the same iZagvarID field, so it is read before
				// Dispose.
				int pnZagvarID = f.iZagvarID;
				f.Dispose();

				// Pending edits are written first, and nothing is copied if that save fails; after
				// the procedure the grid reloads from the database even on error.
				if (!SaveOT()) return;

				SqlCommand cmd = new SqlCommand("spCopyOT_From_OtherZagvar", Conn);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.Add("@CopyZagvarID", SqlDbType.Int).Value = pnZagvarID;
				cmd.Parameters.Add("@ZagvarID", SqlDbType.Int).Value = iZagvarID;

				try { cmd.ExecuteNonQuery(); }
				catch (SqlException er)
				{
					SetOrShowErrMsg(er.Message);
					LoadOtherThing();
					return;
				}

				LoadOtherThing();
			}
			else
			{
				f.Dispose();
			}
		}

		/// <summary>
		/// Keeps UnitName, UnitCost and TotalCost in step with edits. Choosing a thing copies its
		/// unit and latest price from tRepOT, and setting UnitCost raises this handler again to
		/// recompute TotalCost. For example, Quantity 4 with UnitCost 2.5 gives a TotalCost of 10.
		/// </summary>
		private void gvOT_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			if (e.Column.FieldName == "OtherThingID")
			{
				if (NULL.Contains(e.Value))
				{
					gvOT.SetRowCellValue(e.RowHandle, "UnitName", DBNull.Value);
					gvOT.SetRowCellValue(e.RowHandle, "UnitCost", DBNull.Value);
				}
				else
				{
					// The first tRepOT row with the chosen id supplies the unit and price.
					DataRow[] list = ds.Tables[tRepOT].Select("OtherThingID=" + e.Value.ToString());
					gvOT.SetRowCellValue(e.RowHandle, "UnitName", list[0]["UnitName"]);
					gvOT.SetRowCellValue(e.RowHandle, "UnitCost", list[0]["Price"]);
				}
			}

			if (e.Column.FieldName == "UnitCost")
			{
				if (NULL.Contains(e.Value))
				{
					gvOT.SetRowCellValue(e.RowHandle, "TotalCost", DBNull.Value);
				}
				else if (!NULL.Contains(gvOT.GetRowCellValue(e.RowHandle, "Quantity")))
				{
					gvOT.SetRowCellValue(e.RowHandle, "TotalCost",
						Convert.ToDouble(e.Value) * Convert.ToDouble(
						gvOT.GetRowCellValue(e.RowHandle, "Quantity")));
				}
			}

			if (e.Column.FieldName == "Quantity")
			{
				if (NULL.Contains(e.Value))
				{
					gvOT.SetRowCellValue(e.RowHandle, "TotalCost", DBNull.Value);
				}
				else if (!NULL.Contains(gvOT.GetRowCellValue(e.RowHandle, "UnitCost")))
				{
					gvOT.SetRowCellValue(e.RowHandle, "TotalCost",
						Convert.ToDouble(e.Value) * Convert.ToDouble(
						gvOT.GetRowCellValue(e.RowHandle, "UnitCost")));
				}
			}
		}

		private void repOT_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
			{
				int pnOTID = -1;
				// Uses the focused row's id, or -1 when the cell is empty or not convertible.
				try { pnOTID = Convert.ToInt32(gvOT.GetRowCellValue(gvOT.FocusedRowHandle, "OtherThingID")); }
				catch { pnOTID = -1; }

				object[] param = new object[] { pnOTID };
				TopMost = false;
				object[] result = ShowModule("OtherThing", param).resultList;
				if (result.Length > 0)
				{
					// The lookup source is reloaded before the returned id in result[1] is
					// written, so the CellValueChanged lookup can find a newly added thing in
					// tRepOT.
					if ((int)result[2] == 1)
					{
						LoadRepOT();
					}
					if ((int)result[0] == 1)
					{
						gvOT.SetRowCellValue(gvOT.FocusedRowHandle, "OtherThingID", result[1]);
					}
				}
			}
		}

		private void btPrint_Click(object sender, EventArgs e)
		{
			ShowPrint(gcOT, "Загварын туслах материал");
		}

		private void gvOT_ShownEditor(object sender, EventArgs e)
		{
			// While the lookup is open, it shows active things plus those already chosen. With
			// IsConnectedOF, only active things that have a group_num_of are shown, again plus
			// chosen ones, since AND binds tighter than OR in the filter.
			GridView view = sender as GridView;
			if (view.FocusedColumn.FieldName == "OtherThingID" && view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
			{
				DevExpress.XtraEditors.LookUpEdit edit = (DevExpress.XtraEditors.LookUpEdit)view.ActiveEditor;
				dvRepOT = new DataView(edit.Properties.DataSource as DataTable);

				if(!DefaultSettings.IsConnectedOF)
				{
					dvRepOT.RowFilter = "is_active = 1 or has_chosen = 1";
				}
				else
				{
					dvRepOT.RowFilter = "is_active = 1 and group_num_of is not null or has_chosen = 1";
				}

				edit.Properties.DataSource = dvRepOT;
			}
		}

		private void gvOT_HiddenEditor(object sender, EventArgs e)
		{
			// Releases the filtered view once editing ends; the next ShownEditor builds a new one.
			if(dvRepOT != null)
			{
				dvRepOT.Dispose();
				dvRepOT = null;
			}
		}

		#endregion
	}
}
