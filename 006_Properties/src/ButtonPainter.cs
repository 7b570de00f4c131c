using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ButtonPainter
{
	public bool UseThemedStyle = true;

	public Control HostControl;

	public Graphics Canvas;

	public int PosX;

	public int PosY;

	public int Width = 120;

	public int Height = 50;

	public int BorderWidth = 2;

	public Image Icon;

	public Font TextFont;

	public string Title = string.Empty;

	public string Description = string.Empty;

	public string Text = string.Empty;

	public Color TextColor = Color.White;

	public Color ShadowColor = Color.Black;

	public Color NormalBackColor = Color.Transparent;

	public Color ActiveBackColor = Color.Transparent;

	public Color NormalBorderColor = Color.Transparent;

	public Color ActiveBorderColor = Color.FromArgb(255, 116, 83);

	public Color DisabledColor = Color.Gray;

	public int Padding = 4;
	private ButtonState currentState;

	public ButtonPainter(Control control, Graphics graphics)
	{
		currentState = ButtonState.None;
		HostControl = control;
		Canvas = graphics;
	}

	public void FillRect(Graphics g, Color myColor, int nPosX, int nPosY, int nWidth, int nHeight)
	{
		SolidBrush solidBrush = new SolidBrush(myColor);
		g.FillRectangle(solidBrush, new Rectangle(nPosX, nPosY, nWidth, nHeight));
		solidBrush.Dispose();
	}

	public void DrawText(Graphics g, string myText, Font textFontStyle, Color myColor, int nPosX, int nPosY, int nWidth, int nHeight)
	{
		SolidBrush myBrush = new SolidBrush(myColor);
		g.DrawString(myText, textFontStyle, myBrush, new Rectangle(nPosX, nPosY, nWidth, nHeight));
		myBrush.Dispose();
	}

	public void DrawIcon(Graphics g, Image image, int x, int y, int w, int h)
	{
		if (image == null)
		{
			return;
		}
		g.DrawImage(image, new Rectangle(x, y, w, h), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
	}

	public void DrawBorder(Graphics g, Color myColor, int nPenWidth, int nPosX, int nPosY, int nWidth, int nHeight)
	{
		using (Pen pen = new Pen(myColor, nPenWidth))
		{
			g.DrawRectangle(pen, nPosX + Convert.ToInt32(nPenWidth / new decimal(2)), nPosY + Convert.ToInt32(nPenWidth / new decimal(2)), nWidth - nPenWidth, nHeight - nPenWidth);
		}
	}

	public void SetState(ButtonState state)
	{
		SetStateForced(state, forced: false);
	}

	public void SetStateForced(ButtonState state, bool forced)
	{
		if (state != currentState || forced)
		{
			if (UseThemedStyle)
			{
				if (state == ButtonState.Normal)
				{
					if (currentState != ButtonState.None && !forced)
					{
						Canvas.DrawImage(HostControl.BackgroundImage, new Rectangle(PosX, PosY, Width, Height), new Rectangle(PosX, PosY, Width, Height), GraphicsUnit.Pixel);
					}
					FillRect(Canvas, NormalBackColor, PosX, PosY, Width, Height);
					DrawBorder(Canvas, NormalBorderColor, BorderWidth, PosX, PosY, Width, Height);
					DrawIcon(Canvas, Icon, PosX + Padding, PosY + Padding, 32, 32);
					DrawText(Canvas, Text, TextFont, ShadowColor, PosX + Padding + 35 + 1, PosY + Padding + 1, Width - (35 + Padding), Height - Padding * 2);
					DrawText(Canvas, Text, TextFont, TextColor, PosX + Padding + 35, PosY + Padding, Width - (35 + Padding), Height - Padding * 2);
				}
				if (state == ButtonState.Active)
				{
					FillRect(Canvas, ActiveBackColor, PosX, PosY, Width, Height);
					DrawBorder(Canvas, ActiveBorderColor, BorderWidth, PosX, PosY, Width, Height);
					DrawIcon(Canvas, Icon, PosX + Padding, PosY + Padding, 32, 32);
					DrawText(Canvas, Text, TextFont, ShadowColor, PosX + Padding + 35 + 1, PosY + Padding + 1, Width - (35 + Padding), Height - Padding * 2);
					DrawText(Canvas, Text, TextFont, TextColor, PosX + Padding + 35, PosY + Padding, Width - (35 + Padding), Height - Padding * 2);
				}
			}
			else
			{
				if (currentState != ButtonState.None && !forced)
				{
					Canvas.DrawImage(HostControl.BackgroundImage, new Rectangle(PosX, PosY, Width, Height), new Rectangle(PosX, PosY, Width, Height), GraphicsUnit.Pixel);
				}
				FillRect(Canvas, Color.Transparent, PosX, PosY, Width, Height);
				DrawBorder(Canvas, DisabledColor, BorderWidth, PosX, PosY, Width, Height);
				DrawText(Canvas, Text, TextFont, DisabledColor, PosX + Padding + 35, PosY + Padding, Width - (35 + Padding), Height - Padding * 2);
			}
			currentState = state;
		}
	}

	public void Redraw()
	{
		DrawBackground(PosX, PosY, Width, Height);
	}

	public void DrawBackground(int x, int y, int w, int h)
	{
		Canvas.DrawImage(HostControl.BackgroundImage, new Rectangle(x, y, w, h), new Rectangle(x, y, w, h), GraphicsUnit.Pixel);
	}

	public void Reset()
	{
		Title = string.Empty;
		Text = string.Empty;
		HostControl = null;
	}
}
