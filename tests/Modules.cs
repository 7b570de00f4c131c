using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;

namespace BeldeFen.Tests
{
    /// <summary>Creates module forms as the host's ModuleLauncher does, and drives their grids.</summary>
    public static class Modules
    {
        /// <summary>A module's PMain (or another form) with its connection, title and rights set.</summary>
        public static T Create<T>(string baseName) where T : FormPlugin, new()
        {
            return Ui.Run(() =>
            {
                if (FormPlugin.DBRes.conn == null || FormPlugin.DBRes.conn.State != ConnectionState.Open)
                {
                    FormPlugin.DBRes.conn = Db.Open();
                }
                // The "no value" list the host fills at login.
                if (!FormPlugin.NULL.Contains(DBNull.Value))
                {
                    FormPlugin.NULL.Add(DBNull.Value);
                    FormPlugin.NULL.Add(null);
                }
                T form = new T();
                form.Text = baseName;
                form.Conn = FormPlugin.DBRes.conn;
                form.SetPermissionVars(baseName);
                return form;
            });
        }

        /// <summary>Shows the form as the host shows a module (modeless) and waits until it is up.</summary>
        public static T Open<T>(string baseName) where T : FormPlugin, new()
        {
            T form = Create<T>(baseName);
            Ui.Run(() => form.Show());
            return form;
        }

        /// <summary>Runs the form as a picker (the host's RunModuleDialog); the result arrives in the returned holder.</summary>
        public static ModuleResult[] Pick(FormPlugin form, params object[] args)
        {
            ModuleResult[] result = new ModuleResult[1];
            Ui.Post(() => result[0] = form.ShowDialog(null, args));
            Ui.WaitFor(() => form.Visible);
            return result;
        }

        /// <summary>The grid row that shows the row whose field equals value, or -1.</summary>
        public static int RowOf(GridView view, string field, object value)
        {
            return Ui.Run(() =>
            {
                for (int i = 0; i < view.RowCount; i++)
                {
                    if (Equals(view.GetRowCellValue(i, field)?.ToString(), value.ToString()))
                    {
                        return i;
                    }
                }
                return -1;
            });
        }

        /// <summary>Types value into a cell as a user would (ending an edit left open first), then moves to another row.</summary>
        public static void EditCell(GridControl grid, int row, string field, object value)
        {
            Ui.Run(() =>
            {
                DataGridView cells = grid.Controls.OfType<DataGridView>().First();
                cells.EndEdit();
                DataGridViewColumn column = cells.Columns.Cast<DataGridViewColumn>().First(c => string.Equals(c.DataPropertyName, field, StringComparison.OrdinalIgnoreCase));
                cells.CurrentCell = cells.Rows[row].Cells[column.Index];
                cells.CurrentCell.Value = value;
                cells.CurrentCell = cells.Rows[row == 0 ? 1 : 0].Cells[column.Index];
            });
        }

        /// <summary>Runs an INSERT with values @p0, @p1 ... and returns the new identity (0 for a table without one).</summary>
        public static int Insert(string sql, params object[] values)
        {
            object id = Db.Scalar(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values);
            return id is int ? (int)id : 0;
        }
    }
}
