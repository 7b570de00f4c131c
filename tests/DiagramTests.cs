using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using Xunit;

namespace BeldeFen.Tests
{
    /// <summary>
    /// The home diagram (DiagramViewerPlugin), its editor (DiagramEditorForm, ShapePropertiesDialog)
    /// and the status-bar grid (SelectionGridForm).
    /// </summary>
    public class DiagramTests
    {
        /// <summary>
        /// A scheme of the listed type, open to user 1, holding one tile of a module of its own
        /// (UtasGroup.dll) at 40,200 sized 140x60. Made before the host starts, so the host's
        /// launchers include the module.
        /// </summary>
        private sealed class OwnScheme : IDisposable
        {
            public readonly int Id = new Random().Next(100000, int.MaxValue);

            public readonly string Guid = System.Guid.NewGuid().ToString().ToUpper();

            public readonly string Name = Db.Unique("Diagram");

            private readonly int savedTypeId = FormPlugin.DefaultSettings.ActiveDiagramTypeID;

            public OwnScheme(bool operate = true, object color = null)
            {
                Db.Scalar("INSERT INTO SHEMA (IDENT, IDENT_SHEMA_TYPE, DSBLD) VALUES (@p0, 1, 0)", Id);
                Db.Scalar("INSERT INTO USERS_SHEMA (IDENT_SHEMA, IDENT_USER) VALUES (@p0, 1)", Id);
                Db.Scalar("INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, IsOperate) VALUES (@p0, @p0, @p1, N'UtasGroup.dll', @p2)", Name, Guid, operate);
                Db.Scalar("INSERT INTO cbDiagraCoordinate (dgcshemaid, dgcpointx, dgcpointy, dgcwidth, dgcheight, dgcobjectid, dgccolor) VALUES (@p0, 40, 200, 140, 60, @p1, @p2)", Id, Guid, color);
            }

            /// <summary>The saved tile: x, y, width, height (empty when there is no row).</summary>
            public int[] Tile()
            {
                using (SqlConnection connection = Db.Open())
                using (SqlCommand command = new SqlCommand("SELECT dgcpointx, dgcpointy, dgcwidth, dgcheight FROM cbDiagraCoordinate WHERE dgcobjectid = @p0", connection))
                {
                    command.Parameters.AddWithValue("@p0", Guid);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        return reader.Read() ? new[] { reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2), reader.GetInt32(3) } : new int[0];
                    }
                }
            }

            public void Dispose()
            {
                Db.Scalar("DELETE FROM cbDiagraCoordinate WHERE dgcobjectid = @p0", Guid);
                Db.Scalar("DELETE FROM Rm_Module WHERE ModuleGuid = @p0", Guid);
                Db.Scalar("DELETE FROM USERS_SHEMA WHERE IDENT_SHEMA = @p0", Id);
                Db.Scalar("DELETE FROM SHEMA WHERE IDENT = @p0", Id);
                FormPlugin.DefaultSettings.ActiveDiagramTypeID = savedTypeId;
            }
        }

        /// <summary>Raises one of a control's own mouse events (OnMouseMove, OnMouseDown ...) as Windows would.</summary>
        private static void Mouse(Control control, string method, MouseButtons button, int x, int y, int clicks = 1)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(control, new object[] { new MouseEventArgs(button, button == MouseButtons.None ? 0 : clicks, x, y, 0) });
        }

        /// <summary>The home diagram once its scheme list is loaded (MainForm_Shown's Reload).</summary>
        private static DiagramViewerPlugin Viewer(Host host)
        {
            DiagramViewerPlugin viewer = Ui.Field<DiagramViewerPlugin>(host.Main, "diagramViewer");
            LookUpEdit schemes = Ui.Field<LookUpEdit>(viewer, "searchLookUpEdit1");
            Assert.True(Ui.WaitFor(() => schemes.Properties.DataSource != null && Ui.Field<Graphics>(viewer, "dgvGraph") != null));
            return viewer;
        }

        /// <summary>The colour (ARGB) shown on the screen at a point of the control.</summary>
        private static int ScreenPixel(Control control, int x, int y)
        {
            using (Bitmap shot = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(shot))
                {
                    g.CopyFromScreen(control.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
                }
                return shot.GetPixel(0, 0).ToArgb();
            }
        }

        /// <summary>Shows the scheme on the home diagram and returns its tiles.</summary>
        private static List<CellPainter> Show(DiagramViewerPlugin viewer, int scheme)
        {
            Ui.Run(() => Ui.Field<LookUpEdit>(viewer, "searchLookUpEdit1").EditValue = scheme);
            return Ui.Field<List<CellPainter>>(viewer, "showedMachines");
        }

        /// <summary>Shows the scheme on the home diagram, opens the editor from its button there and waits for its tiles.</summary>
        private static DiagramEditorForm OpenEditor(Host host, OwnScheme scheme)
        {
            DiagramViewerPlugin viewer = Viewer(host);
            Show(viewer, scheme.Id);
            SimpleButton open = Ui.Field<SimpleButton>(viewer, "simpleButton1");
            Assert.True(Ui.Run(() => open.Visible));
            Ui.Click(open);
            DiagramEditorForm editor = Ui.WaitForm<DiagramEditorForm>();
            List<ButtonPainter> shapes = Ui.Field<List<ButtonPainter>>(editor, "listObj");
            WindowManager.Maximize(editor);
            Assert.True(Ui.WaitFor(() => shapes.Count > 0));
            return editor;
        }

        private static ButtonPainter Shape(DiagramEditorForm editor, OwnScheme scheme)
        {
            return Ui.Run(() => Ui.Field<List<ButtonPainter>>(editor, "listObj").SingleOrDefault(s => s.Title == scheme.Guid));
        }

        /// <summary>Presses the left button at (x, y) of the editor, drags by (dx, dy) and releases it.</summary>
        private static void Drag(DiagramEditorForm editor, int x, int y, int dx, int dy)
        {
            Ui.Run(() =>
            {
                Mouse(editor, "OnMouseMove", MouseButtons.None, x, y);
                Cursor.Position = editor.PointToScreen(new Point(x, y));
                Mouse(editor, "OnMouseDown", MouseButtons.Left, x, y);
                Cursor.Position = editor.PointToScreen(new Point(x + dx, y + dy));
                Mouse(editor, "OnMouseMove", MouseButtons.Left, x + dx, y + dy);
                Mouse(editor, "OnMouseUp", MouseButtons.Left, x + dx, y + dy);
            });
        }

        private static ModuleLauncher Launcher(Host host, OwnScheme scheme)
        {
            return host.Launchers.Single(l => l.GetModuleGuid().Value == scheme.Guid);
        }

        [Fact]
        public void Viewer_ListsTheSchemesAndDrawsTheChosenSchemesTilesAtTheirPlacesAndColours()
        {
            int color = Color.FromArgb(255, 10, 120, 200).ToArgb();
            using (OwnScheme scheme = new OwnScheme(color: color))
            using (Host host = new Host())
            {
                DiagramViewerPlugin viewer = Viewer(host);
                DataTable schemes = Ui.Run(() => (DataTable)Ui.Field<LookUpEdit>(viewer, "searchLookUpEdit1").Properties.DataSource);
                Assert.Single(schemes.Select("IDENT = 1"));
                Assert.Single(schemes.Select("IDENT = " + scheme.Id));

                List<CellPainter> tiles = Show(viewer, scheme.Id);
                CellPainter tile = Ui.Run(() => tiles.Single());
                Assert.Equal(scheme.Id, FormPlugin.DefaultSettings.ActiveDiagramTypeID);
                Assert.Equal(scheme.Guid, tile.subtitle);
                Assert.Equal(scheme.Name.ToUpper(), tile.caption);
                Assert.Equal(new[] { 40, 200, 140, 60 }, new[] { tile.originX, tile.originY, tile.cellWidth, tile.cellHeight });
                // The tile's back colour is painted into the diagram's picture (below the icon, left of the caption).
                Assert.Equal(color, Ui.Run(() => ((Bitmap)viewer.BackgroundImage).GetPixel(50, 255).ToArgb()));

                // Scheme 1 holds a tile for each module of database/99_diagramtiles.sql, and none of the own scheme.
                tiles = Show(viewer, 1);
                List<ModuleLauncher> onOne = host.Launchers.Where(l => l.GetDiagramTypeId() == 1).ToList();
                Assert.NotEmpty(onOne);
                Assert.Equal(onOne.Select(l => l.GetModuleGuid().Value + "@" + l.TileX + "," + l.TileY),
                    Ui.Run(() => tiles.Select(t => t.subtitle + "@" + t.originX + "," + t.originY).ToList()));
                // ... for each module but the own scheme's, all inside the main window.
                Assert.Equal(Db.Scalar("SELECT COUNT(*) FROM Rm_Module WHERE ModuleGuid <> @p0", scheme.Guid), onOne.Count);
                Size window = Ui.Run(() => viewer.ClientSize);
                Assert.All(Ui.Run(() => tiles.ToList()), t => Assert.True(t.originX + t.cellWidth <= window.Width && t.originY + t.cellHeight <= window.Height));
            }
        }

        [Fact]
        public void Viewer_ReloadListsASchemeAddedSinceTheStart()
        {
            using (Host host = new Host())
            {
                DiagramViewerPlugin viewer = Viewer(host);
                LookUpEdit schemes = Ui.Field<LookUpEdit>(viewer, "searchLookUpEdit1");
                using (OwnScheme scheme = new OwnScheme())
                {
                    Assert.Empty(Ui.Run(() => ((DataTable)schemes.Properties.DataSource).Select("IDENT = " + scheme.Id)));
                    Ui.Run(() => viewer.Reload());
                    Assert.Single(Ui.Run(() => ((DataTable)schemes.Properties.DataSource).Select("IDENT = " + scheme.Id)));
                }
            }
        }

        [Fact]
        public void Viewer_HoverHighlightsTheTileUnderThePointerAndLeavingItClearsIt()
        {
            using (OwnScheme scheme = new OwnScheme())
            using (Host host = new Host())
            {
                DiagramViewerPlugin viewer = Viewer(host);
                CellPainter tile = Ui.Run(() => Show(viewer, scheme.Id).Single());

                Ui.Run(() => Mouse(viewer, "OnMouseMove", MouseButtons.None, 60, 220));
                Assert.Equal(ButtonState.Hover, Ui.Field<ButtonState>(tile, "lastState"));
                // The highlight is drawn on the screen only (the active border colour at the tile's
                // left edge), so a repaint of the window wipes it until the pointer comes again.
                Assert.True(Ui.WaitFor(() =>
                {
                    Mouse(viewer, "OnMouseMove", MouseButtons.None, 5, 400);
                    Mouse(viewer, "OnMouseMove", MouseButtons.None, 60, 220);
                    return ScreenPixel(viewer, 40, 230) == Color.FromArgb(255, 116, 83).ToArgb();
                }, 5000));

                Ui.Run(() => Mouse(viewer, "OnMouseMove", MouseButtons.None, 5, 400));
                Assert.Equal(ButtonState.Normal, Ui.Field<ButtonState>(tile, "lastState"));
            }
        }

        [Fact]
        public void Viewer_ClickOnATileReachesItsLauncherWhichLoadsTheModule()
        {
            using (OwnScheme scheme = new OwnScheme())
            using (Host host = new Host())
            {
                DiagramViewerPlugin viewer = Viewer(host);
                Show(viewer, scheme.Id);
                ModuleLauncher launcher = Launcher(host, scheme);
                // Each load of the DLL gives the launcher a new resource manager.
                System.Resources.ResourceManager loaded = launcher.Resources;

                // Beside the tile nothing happens.
                Ui.Run(() => Mouse(viewer, "OnMouseClick", MouseButtons.Left, 200, 220));
                Assert.Same(loaded, launcher.Resources);

                // The launcher loads the DLL again (its type is not known: the type suffix it asks
                // for is a hidden string), so no form opens.
                Ui.Run(() => Mouse(viewer, "OnMouseClick", MouseButtons.Left, 60, 220));
                Assert.NotSame(loaded, launcher.Resources);
                Assert.Equal("UtasGroup", launcher.PluginAssemblyName.Name);
                Assert.Null(launcher.GetPlugin());
            }
        }

        [Fact]
        public void Viewer_ADisabledTileIsDrawnButIgnoresHoverAndClick()
        {
            using (OwnScheme scheme = new OwnScheme(operate: false))
            using (Host host = new Host())
            {
                DiagramViewerPlugin viewer = Viewer(host);
                CellPainter tile = Ui.Run(() => Show(viewer, scheme.Id).Single());
                Assert.False(tile.enabled);
                ModuleLauncher launcher = Launcher(host, scheme);
                System.Resources.ResourceManager loaded = launcher.Resources;

                Ui.Run(() => Mouse(viewer, "OnMouseMove", MouseButtons.None, 60, 220));
                Assert.Equal(ButtonState.Normal, Ui.Field<ButtonState>(tile, "lastState"));
                Ui.Run(() => Mouse(viewer, "OnMouseClick", MouseButtons.Left, 60, 220));
                Assert.Same(loaded, launcher.Resources);
            }
        }

        [Fact]
        public void Viewer_TheEditorButtonIsOnlyForTheAdministrator()
        {
            using (Host host = new Host("operator"))
            {
                DiagramViewerPlugin viewer = Viewer(host);
                Assert.False(Ui.Run(() => Ui.Field<SimpleButton>(viewer, "simpleButton1").Visible));
            }
        }

        [Fact]
        public void Editor_MovingATileSavesItAndTheHomeDiagramRedrawsItThere()
        {
            using (OwnScheme scheme = new OwnScheme())
            using (Host host = new Host())
            {
                DiagramEditorForm editor = OpenEditor(host, scheme);
                Assert.Equal(scheme.Id, Ui.Run(() => editor.DiagramTypeLookUp.EditValue));
                ButtonPainter shape = Shape(editor, scheme);
                Assert.Equal(new[] { 40, 200, 140, 60 }, new[] { shape.PosX, shape.PosY, shape.Width, shape.Height });

                // A move snaps to the 10-pixel grid: 34 and 27 pixels move by 30 and 20.
                Drag(editor, 100, 230, 34, 27);
                Assert.Equal(new[] { 70, 220, 140, 60 }, scheme.Tile());
                Assert.Equal(new[] { 70, 220 }, new[] { shape.PosX, shape.PosY });
                ModuleLauncher launcher = Launcher(host, scheme);
                Assert.Equal(new[] { 70, 220 }, new[] { launcher.TileX, launcher.TileY });

                Ui.Run(() => editor.Close());
                Assert.True(Ui.WaitFor(() => editor.IsDisposed));
                List<CellPainter> tiles = Ui.Field<List<CellPainter>>(Viewer(host), "showedMachines");
                CellPainter tile = Ui.Run(() => tiles.Single());
                Assert.Equal(new[] { 70, 220 }, new[] { tile.originX, tile.originY });
            }
        }

        [Fact]
        public void Editor_ResizingATileByItsEdgeSavesItButNotBelowTheMinimum()
        {
            using (OwnScheme scheme = new OwnScheme())
            using (Host host = new Host())
            {
                DiagramEditorForm editor = OpenEditor(host, scheme);
                ButtonPainter shape = Shape(editor, scheme);

                // The right edge (within the border) widens the tile on the 5-pixel grid.
                Drag(editor, 179, 230, 27, 0);
                Assert.Equal(new[] { 40, 200, 165, 60 }, scheme.Tile());
                // The bottom edge makes it taller.
                Drag(editor, 100, 259, 0, 10);
                Assert.Equal(new[] { 40, 200, 165, 70 }, scheme.Tile());
                // Narrower than 80 pixels is refused.
                Drag(editor, 204, 230, -100, 0);
                Assert.Equal(new[] { 40, 200, 165, 70 }, scheme.Tile());
                Assert.Equal(165, shape.Width);
                Assert.Equal(new[] { 165, 70 }, new[] { Launcher(host, scheme).TileWidth, Launcher(host, scheme).TileHeight });
                Ui.Run(() => editor.Close());
            }
        }

        [Fact]
        public void Editor_RemovingTheLastReleasedTileAsksAndDeletesIt()
        {
            using (OwnScheme scheme = new OwnScheme())
            using (Host host = new Host())
            {
                DiagramEditorForm editor = OpenEditor(host, scheme);
                SimpleButton remove = Ui.Field<SimpleButton>(editor, "simpleButton1");

                // No tile released yet: nothing is asked or deleted.
                Ui.Click(remove);
                Thread.Sleep(500);
                Assert.False(Ui.Run(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
                Assert.Equal(4, scheme.Tile().Length);

                Drag(editor, 100, 230, 0, 0);
                Ui.Click(remove);
                Assert.Contains(scheme.Name.ToUpper(), Ui.AnswerMessageBox(DialogResult.No));
                Assert.Equal(4, scheme.Tile().Length);

                Ui.Click(remove);
                Ui.AnswerMessageBox(DialogResult.Yes);
                Assert.True(Ui.WaitFor(() => Shape(editor, scheme) == null));
                Assert.Empty(scheme.Tile());
                Assert.Equal(-1, Launcher(host, scheme).GetDiagramTypeId());
                Ui.Run(() => editor.Close());
            }
        }

        [Fact]
        public void Editor_ShapePropertiesOkSavesThePlaceAndSizeAndCancelSavesNothing()
        {
            using (OwnScheme scheme = new OwnScheme())
            using (Host host = new Host())
            {
                DiagramEditorForm editor = OpenEditor(host, scheme);

                // The double-click's second press picks the tile.
                Ui.Run(() => Mouse(editor, "OnMouseDown", MouseButtons.Left, 100, 230));
                Ui.Post(() => Mouse(editor, "OnMouseDoubleClick", MouseButtons.Left, 100, 230, 2));
                ShapePropertiesDialog dialog = Ui.WaitForm<ShapePropertiesDialog>();
                NumericUpDown[] bounds = Ui.Field<NumericUpDown[]>(dialog, "bounds");
                Assert.Equal(new[] { 40m, 200m, 140m, 60m }, Ui.Run(() => bounds.Select(b => b.Value).ToArray()));
                Color back = Color.FromArgb(255, 200, 30, 30);
                Ui.Run(() =>
                {
                    bounds[0].Value = 300;
                    bounds[1].Value = 310;
                    bounds[2].Value = 150;
                    bounds[3].Value = 70;
                    Ui.Field<Button[]>(dialog, "colors")[2].BackColor = back;
                });
                Ui.Click(Ui.Field<SimpleButton>(dialog, "buttonOk"));
                Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
                Assert.Equal(new[] { 300, 310, 150, 70 }, scheme.Tile());
                ModuleLauncher launcher = Launcher(host, scheme);
                Assert.Equal(new[] { 300, 310, 150, 70, back.ToArgb() }, new[] { launcher.TileX, launcher.TileY, launcher.TileWidth, launcher.TileHeight, launcher.TileNormalBackColor });

                Ui.Run(() => Mouse(editor, "OnMouseDown", MouseButtons.Left, 320, 330));
                Ui.Post(() => Mouse(editor, "OnMouseDoubleClick", MouseButtons.Left, 320, 330, 2));
                dialog = Ui.WaitForm<ShapePropertiesDialog>();
                Ui.Run(() => Ui.Field<NumericUpDown[]>(dialog, "bounds")[0].Value = 500);
                Ui.Click(Ui.Field<SimpleButton>(dialog, "buttonCancel"));
                Assert.True(Ui.WaitFor(() => dialog.IsDisposed));
                Assert.Equal(new[] { 300, 310, 150, 70 }, scheme.Tile());
                Ui.Run(() => editor.Close());
            }
        }

        [Fact]
        public void Editor_AddingATileStopsAtTheHiddenModuleList()
        {
            using (OwnScheme scheme = new OwnScheme())
            using (Host host = new Host())
            {
                DiagramEditorForm editor = OpenEditor(host, scheme);
                SimpleButton add = Ui.Field<SimpleButton>(editor, "simpleButton2");
                object rows = Db.Scalar("SELECT COUNT(*) FROM cbDiagraCoordinate");

                // Without a diagram type the editor asks for one.
                Ui.Run(() => editor.DiagramTypeLookUp.EditValue = null);
                Ui.Click(add);
                Assert.Equal("Seleccione un tipo de Diagrama.", Ui.AnswerMessageBox(DialogResult.OK));

                // With one, SelectionGridForm2 opens, but its query is a hidden string: the load
                // reports the failed query, the list stays empty and OK asks for a row.
                Ui.Run(() => editor.DiagramTypeLookUp.EditValue = scheme.Id);
                Ui.Click(add);
                Ui.AnswerMessageBox(DialogResult.OK);
                SelectionGridForm2 picker = Ui.WaitForm<SelectionGridForm2>();
                Assert.Equal(0, Ui.Run(() => picker.ResultsView.RowCount));
                Ui.Click(Ui.Field<SimpleButton>(picker, "buttonOk"));
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Click(Ui.Field<SimpleButton>(picker, "buttonCancel"));
                Assert.True(Ui.WaitFor(() => !picker.Visible));
                Assert.Equal(rows, Db.Scalar("SELECT COUNT(*) FROM cbDiagraCoordinate"));
                Assert.NotNull(Shape(editor, scheme));
                Ui.Run(() => editor.Close());
            }
        }

        [Fact]
        public void SelectionGrid_TheStatusBarButtonListsTheRowsAndCtrlCCopiesTheSelectedCells()
        {
            int code = new Random().Next(100000, int.MaxValue - 1);
            string first = Db.Unique("Tanzilat");
            string second = Db.Unique("Tanzilat");
            Db.Scalar("INSERT INTO SangTanzilat (SangCode, Tanzilat) VALUES (@p0, @p1), (@p2, @p3)", code, first, code + 1, second);
            try
            {
                using (Host host = new Host())
                {
                    Viewer(host);
                    Ui.Run(() => Ui.Field<BarItem>(host.Main, "bbi_Information").PerformClick());
                    SelectionGridForm grid = Ui.WaitForm<SelectionGridForm>();
                    GridView view = Ui.Field<GridView>(grid, "gv");
                    Assert.True(Ui.WaitFor(() => view.RowCount >= 2));
                    int row = Modules.RowOf(view, "SangCode", code);
                    Assert.True(row >= 0);
                    Assert.Equal(second, Ui.Run(() => view.GetRowCellValue(row + 1, "Tanzilat")));

                    string copied = Ui.Run(() =>
                    {
                        DataGridView cells = Ui.Field<GridControl>(grid, "gc").Controls.OfType<DataGridView>().First();
                        cells.ClearSelection();
                        foreach (int r in new[] { row, row + 1 })
                        {
                            cells.Rows[r].Cells[0].Selected = true;
                            cells.Rows[r].Cells[1].Selected = true;
                        }
                        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
                        return Clipboard.GetText();
                    });
                    Assert.Equal(code + "\t" + first + "\r\n" + (code + 1) + "\t" + second, copied);
                }
            }
            finally
            {
                Db.Scalar("DELETE FROM SangTanzilat WHERE SangCode IN (@p0, @p1)", code, code + 1);
            }
        }
    }
    /// <summary>
    /// Xvfb runs no window manager, so a form's request to be maximized (the editor asks for it
    /// when shown and sets itself up only once maximized) is never granted and Mono goes on
    /// reporting Normal. This does the window manager's part as Mono sees it: the window's state
    /// becomes Maximized (Mono's cached copy of the window manager's answer) and it gets the
    /// screen's size.
    /// </summary>
    internal static class WindowManager
    {
        public static void Maximize(Form form)
        {
            Assert.True(Ui.WaitFor(() => form.Visible));
            Ui.Run(() =>
            {
                if (form.WindowState == FormWindowState.Maximized)
                {
                    return;
                }
                Type hwndType = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
                object hwnd = hwndType.GetMethod("ObjectFromHandle", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { form.Handle });
                hwndType.GetField("cached_window_state", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(hwnd, FormWindowState.Maximized);
                form.Bounds = Screen.PrimaryScreen.WorkingArea;
            });
        }
    }
}
