/*
 * Paints one rectangular cell with a background, border, icon and shadowed caption onto a control
 * that is cast to DiagramViewerPlugin. Every drawing position is the cell's origin minus that
 * control's scroll offset. Paint picks what to draw from a ButtonState. The plain look is drawn on
 * backGraphics, while the active highlight and its later removal are drawn on frontGraphics.
 * lastState remembers the last painted state, so a repeat call with the same state does nothing
 * unless forced. Draw and DrawBackground restore the cell's area from the control's PageImage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class CellPainter {
	// متغیرها
	public	Control			control		= null;		// کنترل
	public	ModuleLauncher	module;
	public	int				cellWidth	= 120;		// طول چک باکس
	public	int				cellHeight	= 50;		// عرض چک باکس
	public	int				padding		= 4;		// فاصله از لبه تا چک باکس
	public	string			subtitle	= string.Empty;
	public	string			hint		= string.Empty;
	public	string			caption		= string.Empty;	// فیلد برای نمایش 
	// رنگ ها
	public	Color		foreColor			= Color.White;
	public	Color		shadowColor			= Color.Black;
	public	Color		backColor			= Color.Transparent;
	public	Color		activeBackColor		= Color.Transparent;
	public	Color		borderColor			= Color.Transparent;
	public	Color		activeBorderColor	= Color.FromArgb(255, 116, 83);
	public	Color		disabledColor		= Color.Gray;
	public	int			borderWidth			= 2;

	public	Image		icon		= null;
	public	Font		font;
	/// <summary>
	/// The value -1 marks a cell that has never been painted, so the first UnActivated Paint draws
	/// the full plain look instead of only restoring it.
	/// </summary>
	private ButtonState	lastState	= (ButtonState)(-1);
	public	Graphics	backGraphics;
	public	Graphics	frontGraphics;
	public	int			originX		= 0;
	public	int			originY		= 0;
	public  bool		enabled		= true;

	public CellPainter(Control control, Graphics backGraphics, Graphics frontGraphics) {
		lastState			= (ButtonState)(-1);
		this.control		= control;
		this.backGraphics	= backGraphics;
		this.frontGraphics	= frontGraphics;
	}
	// رسم مستطیل
	public void FillRect(Graphics Gr, Color Cr, int Lx, int Ly, int Lw, int Lh) {
		SolidBrush sb = new SolidBrush(Cr);
		Gr.FillRectangle(sb, new Rectangle(Lx, Ly, Lw, Lh));
		sb.Dispose();
	}
	// تولید متن
	public void DrawText(Graphics Gr, string S, Font F, Color Cr, int Lx, int Ly, int Lw, int Lh) {
		SolidBrush sb = new SolidBrush(Cr);
		Gr.DrawString(S, F, sb, new Rectangle(Lx, Ly, Lw, Lh));
		sb.Dispose();
	}
	// تولید عکس
	public void DrawIcon(Graphics Gr, Image Img, int Lx, int Ly, int Lw, int Lh) {
		if(Img == null)
			return;
		try {
			Gr.DrawImage(Img, new Rectangle(Lx, Ly, Lw, Lh), new Rectangle(0, 0, Img.Width, Img.Height), GraphicsUnit.Pixel);
		} catch(Exception E) {
			MessageBox.Show("!Draw_Image Err, Caption=" + caption + "S Error: " + E.Message);
		}
	}
	// کادر
	public void DrawBorder(Graphics Gr, Color Lc, int Lw, int Lx, int Ly, int Lh, int Lt) {
		Pen p = new Pen(Lc, Lw);
		try {
			// A pen stroke is centred on its line, so the rectangle is inset by half the pen width
			// and shrunk by the full width to keep the stroke inside the cell. With Lw 2 and a 120
			// by 50 cell it starts at Lx+1, Ly+1 and is 118 by 48. Lh and Lt are the width and
			// height here. Convert.ToInt32 on a decimal rounds to even, so Lw 3 gives an inset of
			// 2 and Lw 5 also gives 2.
			Gr.DrawRectangle(p, Lx + Convert.ToInt32(Lw / 2m), Ly + Convert.ToInt32(Lw / 2m), Lh - Lw, Lt - Lw);
		} finally {
			p.Dispose();
		}
	}
	/// <summary>
	/// Paints without forcing, so only a real change of state draws anything.
	/// </summary>
	public void SetState(ButtonState Ind) {
		Paint(Ind, false);
	}
	// عناصر صفحنه و صفحه مجازی را تولید میکند اگر لازم باشد
	public void Paint(ButtonState Ind, bool bForceCreateState) {
		// کار لازم است؟
		int posY = (originY - ((DiagramViewerPlugin)control).ScrollY);
		int posX = (originX - ((DiagramViewerPlugin)control).ScrollX);
		// Skip the work when the state has not changed, unless the caller forces a full redraw.
		if(Ind == lastState & !bForceCreateState)
			return;
		if(enabled) {
			if(Ind == ButtonState.UnActivated) {
				// The full plain look is drawn only the first time or when forced. Otherwise the
				// same region of the control's BackgroundImage is copied onto frontGraphics, which
				// wipes the active highlight.
				if(lastState == (ButtonState)(-1) | bForceCreateState) {
					if (backColor != Color.Transparent) {
						FillRect(backGraphics, backColor, posX, posY, cellWidth, cellHeight);
					}
					if (borderColor != Color.Transparent) {
						DrawBorder(backGraphics, borderColor, borderWidth, posX, posY, cellWidth, cellHeight);
					}
					DrawIcon(backGraphics, icon, posX + padding, posY + padding, 32, 32);
					// The caption sits to the right of the 32-pixel icon. With padding 4 and a 120
					// by 50 cell it starts at x+39 and is 81 by 42. The shadow copy is drawn
					// first, one pixel down and right, so the foreground text lands on top of it.
					DrawText(backGraphics, caption, font, shadowColor, posX + padding + 35 + 1, posY + padding + 1, cellWidth - (35 + padding), cellHeight - padding * 2);
					DrawText(backGraphics, caption, font, foreColor, posX + padding + 35, posY + padding, cellWidth - (35 + padding), cellHeight - padding * 2);
				} else {
					frontGraphics.DrawImage(control.BackgroundImage, new Rectangle(posX, posY, cellWidth, cellHeight), new Rectangle(posX, posY, cellWidth, cellHeight), GraphicsUnit.Pixel);
				}
			}

			if(Ind == ButtonState.Activate) {
				// The active fill uses activeBackColor whenever either background colour is
				// non-transparent.
				if(backColor != Color.Transparent | activeBackColor != Color.Transparent)
					FillRect(frontGraphics, activeBackColor, posX, posY, cellWidth, cellHeight);
				// پوشش
				if (borderColor != Color.Transparent | activeBorderColor != Color.Transparent)
					DrawBorder(frontGraphics, activeBorderColor, borderWidth, posX, posY, cellWidth, cellHeight);
				// تولید عکس
				DrawIcon(frontGraphics, icon, posX + padding, posY + padding, 32, 32);

				// متن نوشته
				DrawText(frontGraphics, caption, font, shadowColor, posX + padding + 35 + 1, posY + padding + 1, cellWidth - (35 + padding), cellHeight - padding * 2);
				DrawText(frontGraphics, caption, font, foreColor, posX + padding + 35, posY + padding, cellWidth - (35 + padding), cellHeight - padding * 2);
			}
		} else {
			// A disabled cell gets only a border and a caption in disabledColor, drawn on
			// backGraphics, with no icon or shadow.
			if(disabledColor != Color.Transparent)
				DrawBorder(backGraphics, disabledColor, borderWidth, posX, posY, cellWidth, cellHeight);

			DrawText(backGraphics, caption, font, disabledColor, posX + padding + 35, posY + padding, cellWidth - (35 + padding), cellHeight - padding * 2);
		}

		// Remembering the state is what lets the next call with the same state return early.
		lastState = Ind;
	}
	// احیا قاب
	public void Draw() {
		int YPlus = originY - ((DiagramViewerPlugin)control).ScrollY;
		int XPlus = originX - ((DiagramViewerPlugin)control).ScrollX;
		DrawBackground(XPlus, YPlus, cellWidth, cellHeight);
	}
	// احیا ناحیه
	public void DrawBackground(int x, int y, int width, int height) {
		// The source and destination rectangles are the same, so PageImage must share
		// backGraphics' coordinate space for the copy to line up.
		backGraphics.DrawImage(((DiagramViewerPlugin)control).PageImage, new Rectangle(x, y, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
	}

	// ازاد سازی
	public void Reset() {
		// After Reset, control is null, so Paint, Draw and DrawBackground need a control assigned
		// again before they can run.
		subtitle = string.Empty;
		caption = string.Empty;
		control = null;
	}
}
