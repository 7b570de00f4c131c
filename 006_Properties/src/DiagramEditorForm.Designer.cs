#pragma warning disable 1591

partial class DiagramEditorForm
{
    /// <summary>
    /// Variable del diseñador requerida.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// simpleButton1 ("X") deletes the last released tile, and simpleButton2 ("+") adds one from
    /// the pick list.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    public DevExpress.XtraEditors.LabelControl TitleLabel;
    public DevExpress.XtraEditors.LookUpEdit DiagramTypeLookUp;
    private System.Windows.Forms.Timer tmrStart;

    /// <summary>
    /// Limpiar los recursos que se estén utilizando.
    /// </summary>
    /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
        // Components are released only on an explicit dispose, not during finalization.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Código generado por el Diseñador de Windows Forms

    /// <summary>
    /// Método necesario para admitir el Diseñador. No se puede modificar
    /// el contenido de este método con el editor de código.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramEditorForm));
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.DiagramTypeLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.TitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.tmrStart = new System.Windows.Forms.Timer();
        ((System.ComponentModel.ISupportInitialize)(this.DiagramTypeLookUp.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // simpleButton1
        // 
        this.simpleButton1.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton1.Appearance.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.simpleButton1.Appearance.Options.UseBackColor = true;
        this.simpleButton1.Appearance.Options.UseBorderColor = true;
        this.simpleButton1.Appearance.Options.UseForeColor = true;
        this.simpleButton1.AppearanceHovered.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton1.AppearanceHovered.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton1.AppearanceHovered.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton1.AppearanceHovered.ForeColor = System.Drawing.Color.White;
        this.simpleButton1.AppearanceHovered.Options.UseBackColor = true;
        this.simpleButton1.AppearanceHovered.Options.UseBorderColor = true;
        this.simpleButton1.AppearanceHovered.Options.UseForeColor = true;
        this.simpleButton1.AppearancePressed.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton1.AppearancePressed.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton1.AppearancePressed.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton1.AppearancePressed.ForeColor = System.Drawing.Color.White;
        this.simpleButton1.AppearancePressed.Options.UseBackColor = true;
        this.simpleButton1.AppearancePressed.Options.UseBorderColor = true;
        this.simpleButton1.AppearancePressed.Options.UseForeColor = true;
        this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.simpleButton1.Location = new System.Drawing.Point(383, 12);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(25, 23);
        this.simpleButton1.TabIndex = 13;
        this.simpleButton1.Text = "X";
        this.simpleButton1.Click += new System.EventHandler(this.OnDeleteButtonClick);
        // 
        // simpleButton2
        // 
        this.simpleButton2.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton2.Appearance.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton2.Appearance.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.simpleButton2.Appearance.Options.UseBackColor = true;
        this.simpleButton2.Appearance.Options.UseBorderColor = true;
        this.simpleButton2.Appearance.Options.UseForeColor = true;
        this.simpleButton2.AppearanceHovered.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton2.AppearanceHovered.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton2.AppearanceHovered.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton2.AppearanceHovered.ForeColor = System.Drawing.Color.White;
        this.simpleButton2.AppearanceHovered.Options.UseBackColor = true;
        this.simpleButton2.AppearanceHovered.Options.UseBorderColor = true;
        this.simpleButton2.AppearanceHovered.Options.UseForeColor = true;
        this.simpleButton2.AppearancePressed.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton2.AppearancePressed.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton2.AppearancePressed.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton2.AppearancePressed.ForeColor = System.Drawing.Color.White;
        this.simpleButton2.AppearancePressed.Options.UseBackColor = true;
        this.simpleButton2.AppearancePressed.Options.UseBorderColor = true;
        this.simpleButton2.AppearancePressed.Options.UseForeColor = true;
        this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.simpleButton2.Location = new System.Drawing.Point(352, 12);
        this.simpleButton2.Name = "simpleButton2";
        this.simpleButton2.Size = new System.Drawing.Size(25, 23);
        this.simpleButton2.TabIndex = 12;
        this.simpleButton2.Text = "+";
        this.simpleButton2.Click += new System.EventHandler(this.OnAddButtonClick);
        // 
        // DiagramTypeLookUp
        // 
        this.DiagramTypeLookUp.Location = new System.Drawing.Point(128, 12);
        this.DiagramTypeLookUp.Name = "lueType";
        this.DiagramTypeLookUp.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.DiagramTypeLookUp.Properties.Appearance.BackColor2 = System.Drawing.Color.Transparent;
        this.DiagramTypeLookUp.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
        this.DiagramTypeLookUp.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 10F);
        this.DiagramTypeLookUp.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.DiagramTypeLookUp.Properties.Appearance.Options.UseBackColor = true;
        this.DiagramTypeLookUp.Properties.Appearance.Options.UseBorderColor = true;
        this.DiagramTypeLookUp.Properties.Appearance.Options.UseFont = true;
        this.DiagramTypeLookUp.Properties.Appearance.Options.UseForeColor = true;
        this.DiagramTypeLookUp.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.White;
        this.DiagramTypeLookUp.Properties.AppearanceDropDown.BackColor2 = System.Drawing.Color.White;
        this.DiagramTypeLookUp.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Calibri", 10F);
        this.DiagramTypeLookUp.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.Black;
        this.DiagramTypeLookUp.Properties.AppearanceDropDown.Options.UseBackColor = true;
        this.DiagramTypeLookUp.Properties.AppearanceDropDown.Options.UseFont = true;
        this.DiagramTypeLookUp.Properties.AppearanceDropDown.Options.UseForeColor = true;
        this.DiagramTypeLookUp.Properties.AppearanceDropDownHeader.BackColor = System.Drawing.Color.White;
        this.DiagramTypeLookUp.Properties.AppearanceDropDownHeader.BackColor2 = System.Drawing.Color.White;
        this.DiagramTypeLookUp.Properties.AppearanceDropDownHeader.ForeColor = System.Drawing.Color.Black;
        this.DiagramTypeLookUp.Properties.AppearanceDropDownHeader.Options.UseBackColor = true;
        this.DiagramTypeLookUp.Properties.AppearanceDropDownHeader.Options.UseForeColor = true;
        this.DiagramTypeLookUp.Properties.AppearanceFocused.BackColor = System.Drawing.Color.White;
        this.DiagramTypeLookUp.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.White;
        this.DiagramTypeLookUp.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.Black;
        this.DiagramTypeLookUp.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.DiagramTypeLookUp.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.DiagramTypeLookUp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.DiagramTypeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("lueType.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
        this.DiagramTypeLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("tpname", "Nombre")});
        this.DiagramTypeLookUp.Properties.DisplayMember = "tpname";
        this.DiagramTypeLookUp.Properties.DropDownRows = 10;
        this.DiagramTypeLookUp.Properties.NullText = "";
        this.DiagramTypeLookUp.Properties.PopupWidth = 300;
        this.DiagramTypeLookUp.Properties.ShowFooter = false;
        this.DiagramTypeLookUp.Properties.ShowHeader = false;
        this.DiagramTypeLookUp.Properties.ValueMember = "ID";
        this.DiagramTypeLookUp.Size = new System.Drawing.Size(218, 22);
        this.DiagramTypeLookUp.TabIndex = 10;
        this.DiagramTypeLookUp.EditValueChanged += new System.EventHandler(this.lueType_EditValueChanged);
        // 
        // TitleLabel
        // 
        this.TitleLabel.Appearance.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.TitleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.TitleLabel.Location = new System.Drawing.Point(21, 15);
        this.TitleLabel.Name = "labelControl1";
        this.TitleLabel.Size = new System.Drawing.Size(101, 16);
        this.TitleLabel.TabIndex = 9;
        this.TitleLabel.Text = "Tipo de Diagrama";
        // 
        // tmrStart
        // 
        this.tmrStart.Tick += new System.EventHandler(this.OnTimer);
        // 
        // DiagramEditorForm
        // 
        this.Appearance.BackColor = System.Drawing.Color.MediumSeaGreen;
        this.Appearance.Options.UseBackColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(884, 538);
        this.Controls.Add(this.simpleButton1);
        this.Controls.Add(this.simpleButton2);
        this.Controls.Add(this.DiagramTypeLookUp);
        this.Controls.Add(this.TitleLabel);
        this.Name = "DiagramEditorForm";
        this.ShowIcon = false;
        this.Text = "Diagrama de Empleados";
        this.Activated += new System.EventHandler(this.OnActivated);
        this.Load += new System.EventHandler(this.OnLoad);
        this.Shown += new System.EventHandler(this.OnShown);
        this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
        this.Resize += new System.EventHandler(this.OnResize);
        ((System.ComponentModel.ISupportInitialize)(this.DiagramTypeLookUp.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}

#pragma warning restore 1591
