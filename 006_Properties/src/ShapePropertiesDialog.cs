using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginInterface;

/// <summary>
/// Propiedades de una ficha del diagrama: posición, tamaño y colores. OK guarda la posición y el
/// tamaño en cbDiagraCoordinate (por el GUID del módulo, como el arrastre del editor) y deja los
/// colores en la ficha.
/// </summary>
public sealed class ShapePropertiesDialog : FormPlugin
{
	public ButtonPainter Shape;

	public int MinHeight = 40;

	public int MinWidth = 80;

	private NumericUpDown[] bounds;

	private Button[] colors;

	private static readonly string[] boundCaptions = { "X", "Y", "Ancho", "Alto" };

	private static readonly string[] colorCaptions = { "Texto", "Sombra", "Fondo", "Fondo activo", "Borde", "Borde activo" };

	private SimpleButton buttonOk;

	private SimpleButton buttonCancel;

	public ShapePropertiesDialog()
	{
		InitializeComponent();
	}

	private void ShapePropertiesDialog_Load(object sender, EventArgs e)
	{
		bounds[2].Minimum = MinWidth;
		bounds[3].Minimum = MinHeight;
		int[] values = { Shape.PosX, Shape.PosY, Shape.Width, Shape.Height };
		for (int i = 0; i < bounds.Length; i++)
		{
			bounds[i].Value = Math.Max(bounds[i].Minimum, Math.Min(bounds[i].Maximum, values[i]));
		}
		Color[] shapeColors = { Shape.TextColor, Shape.ShadowColor, Shape.NormalBackColor, Shape.ActiveBackColor, Shape.NormalBorderColor, Shape.ActiveBorderColor };
		for (int i = 0; i < colors.Length; i++)
		{
			colors[i].BackColor = shapeColors[i];
		}
	}

	private void color_Click(object sender, EventArgs e)
	{
		using (ColorDialog dialog = new ColorDialog())
		{
			dialog.Color = ((Button)sender).BackColor;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				((Button)sender).BackColor = dialog.Color;
			}
		}
	}

	private void buttonOk_Click(object sender, EventArgs e)
	{
		SqlCommand dbCommand = new SqlCommand("UPDATE cbDiagraCoordinate SET dgcpointx = @dgccoordinatex, dgcpointy = @dgccoordinatey, dgcwidth = @dgcwidth, dgcheight = @dgcheight WHERE dgcobjectid = @dgcobjectid", base.Conn);
		dbCommand.Parameters.Add("@dgccoordinatex", SqlDbType.Int).Value = (int)bounds[0].Value;
		dbCommand.Parameters.Add("@dgccoordinatey", SqlDbType.Int).Value = (int)bounds[1].Value;
		dbCommand.Parameters.Add("@dgcwidth", SqlDbType.Int).Value = (int)bounds[2].Value;
		dbCommand.Parameters.Add("@dgcheight", SqlDbType.Int).Value = (int)bounds[3].Value;
		dbCommand.Parameters.Add("@dgcobjectid", SqlDbType.NVarChar, 50).Value = Shape.Title;
		try
		{
			dbCommand.ExecuteNonQuery();
		}
		catch (SqlException ex)
		{
			MessageBox.Show("No se pudo guardar: " + ex.Message);
			return;
		}
		finally
		{
			dbCommand.Dispose();
		}
		Shape.PosX = (int)bounds[0].Value;
		Shape.PosY = (int)bounds[1].Value;
		Shape.Width = (int)bounds[2].Value;
		Shape.Height = (int)bounds[3].Value;
		Shape.TextColor = colors[0].BackColor;
		Shape.ShadowColor = colors[1].BackColor;
		Shape.NormalBackColor = colors[2].BackColor;
		Shape.ActiveBackColor = colors[3].BackColor;
		Shape.NormalBorderColor = colors[4].BackColor;
		Shape.ActiveBorderColor = colors[5].BackColor;
		IsDBChanged = true;
		base.DialogResult = DialogResult.OK;
	}

	private void InitializeComponent()
	{
		SuspendLayout();
		bounds = new NumericUpDown[boundCaptions.Length];
		for (int i = 0; i < bounds.Length; i++)
		{
			Controls.Add(new Label { Text = boundCaptions[i], Location = new Point(12, 15 + i * 28), Size = new Size(90, 20) });
			bounds[i] = new NumericUpDown { Name = "bound" + i, Location = new Point(110, 12 + i * 28), Size = new Size(90, 20), Maximum = 10000 };
			Controls.Add(bounds[i]);
		}
		colors = new Button[colorCaptions.Length];
		for (int i = 0; i < colors.Length; i++)
		{
			Controls.Add(new Label { Text = colorCaptions[i], Location = new Point(220, 15 + i * 28), Size = new Size(90, 20) });
			colors[i] = new Button { Name = "color" + i, Location = new Point(315, 12 + i * 28), Size = new Size(60, 22) };
			colors[i].Click += new EventHandler(color_Click);
			Controls.Add(colors[i]);
		}
		buttonOk = new SimpleButton { Name = "buttonOk", Text = "Aceptar", Location = new Point(219, 185), Size = new Size(75, 23) };
		buttonOk.Click += new EventHandler(buttonOk_Click);
		buttonCancel = new SimpleButton { Name = "buttonCancel", Text = "Cancelar", Location = new Point(300, 185), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
		Controls.Add(buttonOk);
		Controls.Add(buttonCancel);
		ClientSize = new Size(390, 220);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "ShapePropertiesDialog";
		StartPosition = FormStartPosition.CenterParent;
		Text = "Propiedades";
		Load += new EventHandler(ShapePropertiesDialog_Load);
		ResumeLayout(false);
	}
}
