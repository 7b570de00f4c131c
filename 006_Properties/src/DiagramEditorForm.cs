/*
 * Lets the user lay out module tiles on a diagram chosen by type. Tiles are ButtonPainter objects
 * painted straight onto the form through one shared Graphics, and they can be dragged, resized
 * from their borders, edited, added and deleted. Startup runs in a fixed order: OnShown starts
 * tmrStart and maximizes the form, the maximize Resize loads the diagram types and clears
 * isLoading, and the next timer tick selects the saved type, whose EditValueChanged handler builds
 * the tiles from Document's modules. Hover sets the edge flags, mouse-down picks a tile,
 * mouse-move snaps it to a grid, and mouse-up writes its bounds to the database and to the
 * matching module. Every database write here also sets IsDBChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Data.SqlClient;
using PluginInterface;

public sealed partial class DiagramEditorForm : FormPlugin
{
    #region Fields (1) 

    /// <summary>
    /// Supplies the navigation modules and the log. It is never assigned in this class, so it must
    /// be set before tiles are built, saved, added or deleted.
    /// </summary>
    public MainForm Document;

    #endregion Fields 

    #region Declarations (1) 

    /// <summary>
    /// Font given to each tile's caption when tiles are built; this class reads it but never sets
    /// it.
    /// </summary>
    public Font CaptionFont;

    #endregion

    #region Fields (16) 

    /// <summary>
    /// Drawing surface shared by every tile. It is created only when the form first maximizes in
    /// OnResize, and RedrawShapes, ClearShapes and each new ButtonPainter depend on it.
    /// </summary>
    private Graphics g;
    /// <summary>
    /// Holds the ncNonconformType table that feeds the type lookup.
    /// </summary>
    DataSet ds = new DataSet();
    /// <summary>
    /// Tiles of the selected diagram type, in build order. Hit tests take the first tile that
    /// contains the point, so earlier tiles win where tiles overlap.
    /// </summary>
    List<ButtonPainter> listObj = new List<ButtonPainter>();
    /// <summary>
    /// Last window state seen while loading. It starts as Normal, the enum default, so only a
    /// change away from Normal during loading is handled.
    /// </summary>
    private FormWindowState targetWindowState;
    /// <summary>
    /// Title of the tile most recently released; the delete button acts on it.
    /// </summary>
    private string currName = String.Empty;
    /// <summary>
    /// grid snaps moves to 10 px steps and moveGrid snaps resizes to 5 px steps. minWidth and
    /// minHeight are the smallest size a resize may reach, and they are also passed to the
    /// properties dialog.
    /// </summary>
    private int grid = 10;
    private int moveGrid = 5;
    private int minWidth = 80;
    private int minHeight = 40;
    /// <summary>
    /// True from a press on a tile until release. mouseX and mouseY hold the screen cursor position
    /// that the next drag delta is measured from.
    /// </summary>
    private bool mouseDown;
    private int mouseX;
    private int mouseY;
    /// <summary>
    /// Edge flags set by hovering over a tile's border band. They stay set into the press and make
    /// the drag a resize instead of a move.
    /// </summary>
    private bool left;
    private bool right;
    private bool up;
    private bool down;
    /// <summary>
    /// Tile being dragged or edited, or null.
    /// </summary>
    private ButtonPainter selectedObj;
    #endregion Fields 

    #region Constructors (1) 

    public DiagramEditorForm()
    {
        InitializeComponent();
    }

    #endregion Constructors 

    #region Methods (18) 

    private void OnLoad(object sender, EventArgs e)
    {            
    }

    /// <summary>
    /// Starting the timer and maximizing work together to drive startup: the maximize raises
    /// Resize, which finishes loading, and the timer waits for that before selecting a type.
    /// </summary>
    private void OnShown(object sender, EventArgs e)
    {
        tmrStart.Start();
        this.WindowState = FormWindowState.Maximized;
    }

    /// <summary>
    /// Repaints the tiles when the form regains focus, but not during loading, when g may not exist
    /// yet.
    /// </summary>
    private void OnActivated(object sender, EventArgs e)
    {
        if (isLoading == true)
            return;

        RedrawShapes();
    }

	/// <summary>
	/// Runs the one-time setup when the window state changes to Maximized during loading. Any other
	/// state change during loading is only recorded, and once isLoading is cleared this handler
	/// does nothing.
	/// </summary>
	private void OnResize(object sender, EventArgs e)
	{
        if (isLoading == true && this.WindowState != this.targetWindowState)
        {
            this.targetWindowState = this.WindowState;
            if (WindowState == FormWindowState.Maximized)
            {
                // The Graphics is taken here, at full size, and shared by all tiles built later.
                g = CreateGraphics();
                this.TitleLabel.Font = new Font("Calibri", 10);
                this.TitleLabel.Select();
                this.DiagramTypeLookUp.Font = new Font("Calibri", 10);
                // Places the lookup, then the + and X buttons, to the right of the label with 6 px
                // gaps, so the row follows the label's current width.
                this.DiagramTypeLookUp.Left = TitleLabel.Left + TitleLabel.Width + 6;
                simpleButton2.Left = this.DiagramTypeLookUp.Left + this.DiagramTypeLookUp.Width + 6;
                simpleButton1.Left = simpleButton2.Left + simpleButton2.Width + 6;
                // Loads the types; the designer makes the lookup show tpname and return ID.
                DBRes.Fill(ds, "ncNonconformType", "ncNonconformType");
                this.DiagramTypeLookUp.Properties.DataSource = ds.Tables["ncNonconformType"];
                // Clearing the flag lets the timer select the saved type and lets OnActivated
                // repaint.
                isLoading = false;
            }
        }
	}

	/// <summary>
	/// Polls until loading ends, then stops itself and selects the saved type; setting EditValue
	/// raises EditValueChanged, which builds the tiles. No Interval is assigned, so the Windows
	/// Forms default applies.
	/// </summary>
	private void OnTimer(object sender, EventArgs e)
	{
        if (isLoading == false)
        {
            tmrStart.Stop();
            this.DiagramTypeLookUp.EditValue = FormPlugin.DefaultSettings.ActiveDiagramTypeID;
        }
	}
    
	/// <summary>
	/// Paints BackgroundImage from the origin, then forces each tile to repaint in Normal state on
	/// top of it.
	/// </summary>
	public void RedrawShapes()
	{
        g.DrawImage(this.BackgroundImage, 0, 0);

        foreach (ButtonPainter obj in listObj)
        {
            obj.SetStateForced(ButtonState.Normal, true);
        }
	}

    /// <summary>
    /// Resets each tile before dropping it, then paints the background over where the tiles were.
    /// </summary>
    public void ClearShapes()
    {
        for (int i = 0; i < listObj.Count; i++)
            listObj[i].Reset();
        listObj.Clear();
        g.DrawImage(BackgroundImage, 0, 0);
    }

    /// <summary>
    /// Picks the first tile whose bounds contain the point, edges included, and anchors the drag at
    /// the screen cursor position. The edge flags from the last hover are left as they are, so they
    /// decide between resize and move. A press on empty space changes nothing.
    /// </summary>
    private void OnMouseDown(object sender, MouseEventArgs e)
    {
        foreach (ButtonPainter obj in listObj)
        {
            if (e.X >= obj.PosX && e.X <= obj.PosX + obj.Width && e.Y >= obj.PosY && e.Y <= obj.PosY + obj.Height)
            {
                mouseDown = true;
                mouseX = Cursor.Position.X;
                mouseY = Cursor.Position.Y;
                selectedObj = obj;
                return;
            }
        }
    }

    /// <summary>
    /// Ends a drag and saves the released tile. The row is written on every release over a selected
    /// tile, even a plain click with no movement.
    /// </summary>
    private void OnMouseUp(object sender, MouseEventArgs e)
    {
        mouseDown = false;
        if (selectedObj != null)
        {                
            SqlCommand dbCommand;
            bool needInitialize = false;
            
            int origX = selectedObj.PosX;
            int origY = selectedObj.PosY;

            // A tile dragged past the left or top edge is pulled back to 0. needInitialize records
            // this so the tile's old painting can be cleared below.
            if (selectedObj.PosX < 0)
            {
                selectedObj.PosX = 0;
                needInitialize = true;
            }

            if (selectedObj.PosY < 0)
            {
                selectedObj.PosY = 0;
                needInitialize = true;
            }
                      
            left = false;
            right = false;
            up = false;
            down = false;

            // Updates the row whose dgcobjectid equals the tile's Title with the tile's current
            // bounds.
            dbCommand = new SqlCommand("UPDATE cbDiagraCoordinate SET dgcpointx = @dgccoordinatex, dgcpointy = @dgccoordinatey, dgcwidth = @dgcwidth, dgcheight = @dgcheight WHERE dgcobjectid = @dgcobjectid",
                                          DBRes.conn);
            dbCommand.Parameters.Add("@dgccoordinatex", System.Data.SqlDbType.Int).Value = selectedObj.PosX;
            dbCommand.Parameters.Add("@dgccoordinatey", System.Data.SqlDbType.Int).Value = selectedObj.PosY;
            dbCommand.Parameters.Add("@dgcwidth", System.Data.SqlDbType.Int).Value = selectedObj.Width;
            dbCommand.Parameters.Add("@dgcheight", System.Data.SqlDbType.Int).Value = selectedObj.Height;
            dbCommand.Parameters.Add("@dgcobjectid", System.Data.SqlDbType.NVarChar, 50).Value = selectedObj.Title;
            try
            {
                // Only SqlException is caught and logged. The code below still runs, so the module
                // copy and IsDBChanged change even when the write failed.
                dbCommand.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.Document.LogMessage("Error while saving Diagram: " + ex.Message, true, true);
            }
            dbCommand.Parameters.Clear();
            dbCommand.Dispose();

            IsDBChanged = true;

            // Keeps the module copy equal to the saved row, so switching types rebuilds the tile
            // where it was left.
            foreach (ModuleLauncher module in this.Document.GetNavModules())
            {
                if (module.GetModuleGuid().Value == selectedObj.Title)
                {
                    module.TileX = selectedObj.PosX;
                    module.TileY = selectedObj.PosY;
                    module.TileWidth = selectedObj.Width;
                    module.TileHeight = selectedObj.Height;
                    break;
                }
            }
            
            // Clears the area at the position before clamping, then repaints the tile at its
            // clamped place.
            if (needInitialize == true)
            {
                selectedObj.DrawBackground(origX, origY, selectedObj.Width, selectedObj.Height);
                selectedObj.SetStateForced(ButtonState.Normal, true);
            }

            // Remembers this tile as the target of the delete button.
            currName = selectedObj.Title;
            selectedObj = null;
        }
    }

    /// <summary>
    /// While the button is pressed, this resizes when an edge flag is set and moves otherwise; when
    /// it is not pressed, it updates hover state and the edge flags. Each drag branch snaps the
    /// tile to whole steps of the cursor's travel since the last anchor.
    /// </summary>
    private void OnMouseMove(object sender, MouseEventArgs e)
    {
        if (mouseDown)
        {
            if (left == true || up == true || right == true || down == true)
            {
                // Starts from the current bounds; each case below changes only the edges it drags,
                // so the other edges keep their values.
                int x = selectedObj.PosX;
                int y = selectedObj.PosY;
                int width = selectedObj.Width;
                int height = selectedObj.Height;

                // Left edge: x is snapped down to a 5 px step and moved by whole steps, and width
                // changes by the opposite amount so the right edge stays put. Example: PosX 103,
                // Width 120 and the cursor 12 px right give x 100 + 2*5 = 110 and width 120 - 7 =
                // 113, with the right edge still at 223. Below minWidth, both revert.
                if (left == true && up == false && right == false && down == false)
                {
                    x = Convert.ToInt32(selectedObj.PosX / moveGrid) * moveGrid;
                    int xMove = (Cursor.Position.X - mouseX) / moveGrid;
                    x += (xMove * moveGrid);

                    if (selectedObj.PosX != x)
                    {
                        width = (selectedObj.Width - (x - selectedObj.PosX));
                        if (width < minWidth)
                        {
                            width = selectedObj.Width;
                            x = selectedObj.PosX;
                        }
                    }
                }

                // Top edge: the same rule as the left edge, applied to y and height with
                // minHeight.
                if (left == false && up == true && right == false && down == false)
                {
                    y = Convert.ToInt32(selectedObj.PosY / moveGrid) * moveGrid;
                    int yMove = (Cursor.Position.Y - mouseY) / moveGrid;
                    y += (yMove * moveGrid);

                    if (selectedObj.PosY != y)
                    {
                        height = (selectedObj.Height - (y - selectedObj.PosY));
                        if (height < minHeight)
                        {
                            height = selectedObj.Height;
                            y = selectedObj.PosY;
                        }
                    }
                }

                // Right edge: only width changes, snapped to 5 px steps; width 83 with the cursor
                // 7 px right gives 80 + 5 = 85. A width below minWidth reverts. Integer division
                // truncates toward zero, so a 7 px move left counts as one step.
                if (left == false && up == false && right == true && down == false)
                {
                    width = Convert.ToInt32(selectedObj.Width / moveGrid) * moveGrid;
                    int widthMove = (Cursor.Position.X - mouseX) / moveGrid;
                    width += (widthMove * moveGrid);

                    if (selectedObj.Width != width && width < minWidth)
                            width = selectedObj.Width;
                }

                // Bottom edge: the same rule as the right edge, applied to height with minHeight.
                if (left == false && up == false && right == false && down == true)
                {
                    height = Convert.ToInt32(selectedObj.Height / moveGrid) * moveGrid;
                    int heightMove = (Cursor.Position.Y - mouseY) / moveGrid;
                    height += (heightMove * moveGrid);

                    if (selectedObj.Height != height && height < minHeight)
                        height = selectedObj.Height;
                }

                // Top-left corner: the left-edge and top-edge rules applied together. Each axis
                // reverts on its own when it would go below its minimum.
                if (left == true && up == true && right == false && down == false)
                {
                    x = Convert.ToInt32(selectedObj.PosX / moveGrid) * moveGrid;
                    int xMove = (Cursor.Position.X - mouseX) / moveGrid;
                    x += (xMove * moveGrid);

                    if (selectedObj.PosX != x)
                    {
                        width = (selectedObj.Width - (x - selectedObj.PosX));
                        if (width < minWidth)
                        {
                            width = selectedObj.Width;
                            x = selectedObj.PosX;
                        }
                    }

                    y = Convert.ToInt32(selectedObj.PosY / moveGrid) * moveGrid;
                    int yMove = (Cursor.Position.Y - mouseY) / moveGrid;
                    y += (yMove * moveGrid);

                    if (selectedObj.PosY != y)
                    {
                        height = (selectedObj.Height - (y - selectedObj.PosY));
                        if (height < minHeight)
                        {
                            height = selectedObj.Height;
                            y = selectedObj.PosY;
                        }
                    }
                }

                // Top-right corner: the right-edge rule for width and the top-edge rule for y and
                // height.
                if (left == false && up == true && right == true && down == false)
                {
                    width = Convert.ToInt32(selectedObj.Width / moveGrid) * moveGrid;
                    int widthMove = (Cursor.Position.X - mouseX) / moveGrid;
                    width += (widthMove * moveGrid);

                    if (selectedObj.Width != width && width < minWidth)
                        width = selectedObj.Width;

                    y = Convert.ToInt32(selectedObj.PosY / moveGrid) * moveGrid;
                    int yMove = (Cursor.Position.Y - mouseY) / moveGrid;
                    y += (yMove * moveGrid);

                    if (selectedObj.PosY != y)
                    {
                        height = (selectedObj.Height - (y - selectedObj.PosY));
                        if (height < minHeight)
                        {
                            height = selectedObj.Height;
                            y = selectedObj.PosY;
                        }
                    }
                }
                    
                // Bottom-right corner: the right-edge and bottom-edge rules together.
                if (left == false && up == false && right == true && down == true)
                {
                    width = Convert.ToInt32(selectedObj.Width / moveGrid) * moveGrid;
                    int widthMove = (Cursor.Position.X - mouseX) / moveGrid;
                    width += (widthMove * moveGrid);

                    if (selectedObj.Width != width && width < minWidth)
                        width = selectedObj.Width;

                    height = Convert.ToInt32(selectedObj.Height / moveGrid) * moveGrid;
                    int heightMove = (Cursor.Position.Y - mouseY) / moveGrid;
                    height += (heightMove * moveGrid);

                    if (selectedObj.Height != height && height < minHeight)
                        height = selectedObj.Height;
                }
                    
                // Bottom-left corner: the left-edge rule for x and width and the bottom-edge rule
                // for height.
                if (left == true && up == false && right == false && down == true)
                {
                    x = Convert.ToInt32(selectedObj.PosX / moveGrid) * moveGrid;
                    int xMove = (Cursor.Position.X - mouseX) / moveGrid;
                    x += (xMove * moveGrid);

                    if (selectedObj.PosX != x)
                    {
                        width = (selectedObj.Width - (x - selectedObj.PosX));
                        if (width < minWidth)
                        {
                            width = selectedObj.Width;
                            x = selectedObj.PosX;
                        }
                    }
                    
                    height = Convert.ToInt32(selectedObj.Height / moveGrid) * moveGrid;
                    int heightMove = (Cursor.Position.Y - mouseY) / moveGrid;
                    height += (heightMove * moveGrid);

                    if (selectedObj.Height != height && height < minHeight)
                        height = selectedObj.Height;
                }

                // Redraw runs while the old bounds are still set, before the new ones are
                // assigned. The anchor is reset only after a change, so motion under one step
                // accumulates, but any travel left over past whole steps is dropped.
                if (selectedObj.PosX != x || selectedObj.PosY != y || selectedObj.Width != width || selectedObj.Height != height)
                {
                    selectedObj.Redraw();
                    selectedObj.PosX = x;
                    selectedObj.PosY = y;
                    selectedObj.Width = width;
                    selectedObj.Height = height;
                    selectedObj.SetStateForced(ButtonState.Normal, true);
                    mouseX = Cursor.Position.X;
                    mouseY = Cursor.Position.Y;
                }
            }
            else
            {
                // Move: snaps the position down to the 10 px grid and adds whole grid steps of
                // travel. Example: PosX 47 with the cursor 25 px right gives 40 + 2*10 = 60. A
                // tile that is off the grid jumps down onto it on the first move, even before a
                // full step of travel.
                int x = Convert.ToInt32(selectedObj.PosX / grid) * grid;
                int y = Convert.ToInt32(selectedObj.PosY / grid) * grid;

                int xMove = (Cursor.Position.X - mouseX) / grid;
                int yMove = (Cursor.Position.Y - mouseY) / grid;

                x += (xMove * grid);
                y += (yMove * grid);

                if (selectedObj.PosX != x || selectedObj.PosY != y)
                {
                    selectedObj.Redraw();
                    selectedObj.PosX = x;
                    selectedObj.PosY = y;
                    selectedObj.SetStateForced(ButtonState.Normal, true);
                    mouseX = Cursor.Position.X;
                    mouseY = Cursor.Position.Y;
                }
            }
        }
        else
        {
            // Hover: tiles checked before the one under the cursor are set to Normal and clear the
            // flags. The loop returns at the first tile hit, so tiles after it are not touched.
            foreach (ButtonPainter obj in listObj)
            {
                if (e.X >= obj.PosX && e.X <= obj.PosX + obj.Width &&
                    e.Y >= obj.PosY && e.Y <= obj.PosY + obj.Height)
                {
                    // A tile without the themed style gets no hover state, edge flags or cursor
                    // change.
                    if (!obj.UseThemedStyle)
                        return;

                    obj.SetState(ButtonState.Hover);
                    if (mouseDown == false)
                    {
                        // The border band is BorderWidth pixels inside each edge; a point inside
                        // it sets that edge's flag.
                        int borderLeft = obj.PosX + obj.BorderWidth;
                        int borderUp = obj.PosY + obj.BorderWidth;
                        int borderRight = obj.PosX + obj.Width - obj.BorderWidth;
                        int borderDown = obj.PosY + obj.Height - obj.BorderWidth;

                        if (e.X < borderLeft)
                            left = true;
                        else
                            left = false;

                        if (e.X > borderRight)
                            right = true;
                        else
                            right = false;

                        if (e.Y < borderUp)
                            up = true;
                        else
                            up = false;

                        if (e.Y > borderDown)
                            down = true;
                        else
                            down = false;

                        // Later checks override earlier ones, so a corner shows a diagonal cursor
                        // instead of a horizontal or vertical one.
                        if (left == true || up == true || right == true || down == true)
                        {
                            if (left == true || right == true)
                                this.Cursor = Cursors.SizeWE;
                            if (up == true || down == true)
                                this.Cursor = Cursors.SizeNS;
                            if ((left == true && up == true) || (right == true && down == true))
                                this.Cursor = Cursors.SizeNWSE;
                            if ((left == true && down == true) || (right == true && up == true))
                                this.Cursor = Cursors.SizeNESW;
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    return;
                }
                else
                {
                    obj.SetState(ButtonState.Normal);

                    if (mouseDown == false)
                    {
                        left = false;
                        right = false;
                        up = false;
                        down = false;
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The tile comes from the second mouse-down of the double-click. On OK the tile is repainted
    /// from its old bounds, and the module's ten tile values are refreshed with colours stored as
    /// ARGB ints.
    /// </summary>
    private void OnMouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (selectedObj != null)
        {
            ShapePropertiesDialog editobj;
            int origX = selectedObj.PosX;
            int origY = selectedObj.PosY;
            int origWidth = selectedObj.Width;
            int origHeight = selectedObj.Height;

            // The dialog is given the tile itself, the connection, and the same minimum sizes that
            // resizing uses.
            editobj = new ShapePropertiesDialog();
            editobj.Conn = DBRes.conn;
            editobj.Shape = selectedObj;
            editobj.MinHeight = minHeight;
            editobj.MinWidth = minWidth;

            if (editobj.ShowDialog() == DialogResult.OK)
            {
                // This method runs no SQL itself; pressing OK alone marks the database as changed.
                IsDBChanged = true;

                editobj.Dispose();

                // Clears the old bounds, since the dialog may have moved or resized the tile, then
                // repaints it at its current bounds.
                selectedObj.DrawBackground(origX, origY, origWidth, origHeight);
                selectedObj.SetStateForced(ButtonState.Normal, true);

                foreach (ModuleLauncher module in this.Document.GetNavModules())
                {
                    if (module.GetModuleGuid().Value == selectedObj.Title)
                    {
                        module.TileX = selectedObj.PosX;
                        module.TileY = selectedObj.PosY;
                        module.TileWidth = selectedObj.Width;
                        module.TileHeight = selectedObj.Height;
                        module.TileTextColor = selectedObj.TextColor.ToArgb();
                        module.TileShadowColor = selectedObj.ShadowColor.ToArgb();
                        module.TileNormalBackColor = selectedObj.NormalBackColor.ToArgb();
                        module.TileActiveBackColor = selectedObj.ActiveBackColor.ToArgb();
                        module.TileNormalBorderColor = selectedObj.NormalBorderColor.ToArgb();
                        module.TileActiveBorderColor = selectedObj.ActiveBorderColor.ToArgb();
                        break;
                    }
                }
            }
            // Clearing the drag state means the MouseUp that follows the double-click finds no
            // tile and saves nothing.
            editobj.Dispose();
            mouseDown = false;
            selectedObj = null;
            left = false;
            right = false;
            up = false;
            down = false;
        }
    }

	/// <summary>
	/// Changing the type drops all tiles and drag state. It then rebuilds tiles from the modules
	/// whose diagram type ID is the chosen one. An empty selection leaves no tiles.
	/// </summary>
	private void lueType_EditValueChanged(object sender, EventArgs e)
	{
        // Moves focus off the lookup and drops any drag, hover or delete target left from the
        // previous type.
        TitleLabel.Select();
        currName = String.Empty;
        left = false;
        right = false;
        up = false;
        down = false;
        mouseDown = false;
        selectedObj = null;
        
        if (this.listObj.Count > 0)
			ClearShapes();

        // Any value in FormPlugin.NULL counts as no selection: the form is left empty and the
        // saved type is not changed.
        if (FormPlugin.NULL.Contains(DiagramTypeLookUp.EditValue))
            return;

        // Records the choice in the settings that OnTimer reads at startup.
        FormPlugin.DefaultSettings.ActiveDiagramTypeID = Convert.ToInt32(DiagramTypeLookUp.EditValue);
        
        foreach (ModuleLauncher module in Document.GetNavModules())
        {
            if (Convert.ToInt32(DiagramTypeLookUp.EditValue) == module.GetDiagramTypeId())
            {
                // Each tile shares this form and g. Its Title holds the module GUID, which later
                // identifies both the database row and the module.
                ButtonPainter obj = new ButtonPainter(this, g);

                obj.Title = module.GetModuleGuid().Value;
                obj.Description = module.GetDescription();
                obj.Text = module.GetFormTitle().ToUpper();
                obj.Icon = module.GetIcon();
                obj.PosX = module.TileX;
                obj.PosY = module.TileY;
                obj.Width = module.TileWidth;
                obj.Height = module.TileHeight;
                obj.TextFont = CaptionFont;
                // A stored colour of -1 keeps the ButtonPainter default colour.
                // Because -1 is also opaque white as ARGB, that colour is never applied from
                // storage.
                if (module.TileTextColor != -1)
                    obj.TextColor = Color.FromArgb(module.TileTextColor);
                if (module.TileShadowColor != -1)
                    obj.ShadowColor = Color.FromArgb(module.TileShadowColor);
                if (module.TileNormalBackColor != -1)                    
                    obj.NormalBackColor = Color.FromArgb(module.TileNormalBackColor);                    
                if (module.TileActiveBackColor != -1)
                    obj.ActiveBackColor = Color.FromArgb(module.TileActiveBackColor);
                if (module.TileNormalBorderColor != -1)
                    obj.NormalBorderColor = Color.FromArgb(module.TileNormalBorderColor);                    
                if (module.TileActiveBorderColor != -1)
                    obj.ActiveBorderColor = Color.FromArgb(module.TileActiveBorderColor);                    
                // Only themed tiles get hover states and edge flags, so a tile of an inactive
                // module can be moved but not resized.
                obj.UseThemedStyle = module.isActive;
                obj.SetState(ButtonState.Normal);
                
                listObj.Add(obj);
            }
        }            
    }

    /// <summary>
    /// Deletes the tile last released, after a Yes/No confirmation. The row is removed from
    /// cbNcDiagrama by the tile's Title; on a SqlException the error is logged and the tile is
    /// kept.
    /// </summary>
    private void OnDeleteButtonClick(object sender, EventArgs e)
    {
        if (this.currName == String.Empty || this.listObj.Count == 0)
            return;

        for (int i = 0; i < this.listObj.Count; i++)
        {
            if (this.listObj[i].Title == currName)
            {
                #region Delete

                if (System.Windows.Forms.MessageBox.Show("¿Desea eliminar la Non Conformidad: " +
                                                         this.listObj[i].Text.ToUpper() + "?", "Eliminar",
                                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                    return;

                SqlCommand dbCommand = new SqlCommand("DELETE FROM cbNcDiagrama WHERE dgactionplanid = @dgactionplanid",
                                                      DBRes.conn);
                dbCommand.Parameters.Add("@dgactionplanid", System.Data.SqlDbType.NVarChar, 50).Value =
                    this.listObj[i].Title;
                try
                {
                    dbCommand.ExecuteNonQuery();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    dbCommand.Dispose();
                    this.Document.LogMessage("Error while deleting Diagram: " + ex.Message, true, true);
                    return;
                }
                dbCommand.Dispose();

                IsDBChanged = true;

                // A diagram type ID of -1 keeps the module out of the rebuild in
                // lueType_EditValueChanged for every type ID other than -1.
                foreach (ModuleLauncher module in this.Document.GetNavModules())
                {
                    if (module.GetModuleGuid().Value == this.listObj[i].Title)
                    {
                        module.SetDiagramTypeId(-1);                            
                    }
                }

                // The tile is repainted away and reset before it leaves the list. Only the first
                // tile with that title is removed, and currName is kept, so another click finds no
                // tile and does nothing.
                this.listObj[i].Redraw();
                this.listObj[i].Reset();
                this.listObj.Remove(this.listObj[i]);

                #endregion

                return;
            }
        }
    }

    /// <summary>
    /// Requires a selected type. The user picks an entry in SelectionGridForm2; its ID goes into
    /// the new row, and its tpname is matched against module GUIDs to find the module that gets the
    /// tile.
    /// </summary>
    private void OnAddButtonClick(object sender, EventArgs e)
    {            
		if (FormPlugin.NULL.Contains(DiagramTypeLookUp.EditValue))
		{
			MessageBox.Show("Seleccione un tipo de Diagrama.");
			return;
		}

		ButtonPainter obj;
	    SelectionGridForm2 entType = new SelectionGridForm2();
        entType.Conn = FormPlugin.DBRes.conn;
        if (entType.ShowDialog() == DialogResult.OK)
        {
            // VALUES is positional, so the parameters must follow the table's column order. New
            // tiles start at the left edge, 100 px above the form's outer height, at 120 x 55.
            SqlCommand dbCommand = new SqlCommand("INSERT INTO cbNcDiagrama VALUES(@dgccoordinatex, @dgccoordinatey, @dgcwidth, @dgcheight, @dgccolor, @dgcnonconformtypeid, @dgcactionplanid)", DBRes.conn);
            dbCommand.Parameters.Add("@dgccoordinatex", System.Data.SqlDbType.Int).Value = 0;
            dbCommand.Parameters.Add("@dgccoordinatey", System.Data.SqlDbType.Int).Value = this.Height - 100;
            dbCommand.Parameters.Add("@dgcwidth", System.Data.SqlDbType.Int).Value = 120;
            dbCommand.Parameters.Add("@dgcheight", System.Data.SqlDbType.Int).Value = 55;
            // Must equal the TileNormalBackColor value set below, which becomes NormalBackColor.
            dbCommand.Parameters.Add("@dgccolor", System.Data.SqlDbType.Int).Value = -14634326;
            dbCommand.Parameters.Add("@dgcnonconformtypeid", System.Data.SqlDbType.Int).Value = this.DiagramTypeLookUp.EditValue;
            dbCommand.Parameters.Add("@dgcactionplanid", System.Data.SqlDbType.Int).Value = entType.ResultsView.GetFocusedDataRow()["ID"];
            try
            {
                // On a SqlException nothing changes in memory and no tile appears.
                dbCommand.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                dbCommand.Dispose();
                this.Document.LogMessage("Error while inserting new Diagram: " + ex.Message, true, true);
                entType.Dispose();
                return;
            }
            dbCommand.Dispose();

            IsDBChanged = true;

            string moduleGuid = entType.ResultsView.GetFocusedDataRow()["tpname"].ToString();

            entType.Dispose();

            // The module gets the same defaults as the row, then a tile is built exactly as in
            // lueType_EditValueChanged. If no module matches, the row stays in the database but no
            // tile is shown.
            foreach (ModuleLauncher module in this.Document.GetNavModules())
            {
                if (module.GetModuleGuid().Value == moduleGuid)
                {
                    module.SetDiagramTypeId(Convert.ToInt32(DiagramTypeLookUp.EditValue));
                    module.TileX = 0;
                    module.TileY = this.Height - 100;
                    module.TileWidth = 120;
                    module.TileHeight = 55;
                    module.TileNormalBackColor = -14634326;

                    obj = new ButtonPainter(this, g);

                    obj.Title = module.GetModuleGuid().Value;
                    obj.Description = module.GetDescription();
                    obj.Text = module.GetFormTitle().ToUpper();
                    obj.Icon = module.GetIcon();
                    obj.PosX = module.TileX;
                    obj.PosY = module.TileY;
                    obj.Width = module.TileWidth;
                    obj.Height = module.TileHeight;
                    obj.TextFont = CaptionFont;
                    if (module.TileTextColor != -1)
                        obj.TextColor = Color.FromArgb(module.TileTextColor);
                    if (module.TileShadowColor != -1)
                        obj.ShadowColor = Color.FromArgb(module.TileShadowColor);
                    if (module.TileNormalBackColor != -1)
                        obj.NormalBackColor = Color.FromArgb(module.TileNormalBackColor);
                    if (module.TileActiveBackColor != -1)
                        obj.ActiveBackColor = Color.FromArgb(module.TileActiveBackColor);
                    if (module.TileNormalBorderColor != -1)
                        obj.NormalBorderColor = Color.FromArgb(module.TileNormalBorderColor);
                    if (module.TileActiveBorderColor != -1)
                        obj.ActiveBorderColor = Color.FromArgb(module.TileActiveBorderColor);
                    obj.UseThemedStyle = module.isActive;
                    obj.SetState(ButtonState.Normal);

                    listObj.Add(obj);
                    break;
                }
            }
        }
	}

    #endregion Methods 
}
