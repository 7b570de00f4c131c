partial class DiagramViewerPlugin
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramViewerPlugin));
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.searchLookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
        this.DiagramLabel = new DevExpress.XtraEditors.LabelControl();
        this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.panelShoweg = new System.Windows.Forms.Panel();
        this.timerAction = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).BeginInit();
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
        this.simpleButton1.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.simpleButton1.AppearanceHovered.Options.UseBackColor = true;
        this.simpleButton1.AppearanceHovered.Options.UseBorderColor = true;
        this.simpleButton1.AppearanceHovered.Options.UseForeColor = true;
        this.simpleButton1.AppearancePressed.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton1.AppearancePressed.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton1.AppearancePressed.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton1.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.simpleButton1.AppearancePressed.Options.UseBackColor = true;
        this.simpleButton1.AppearancePressed.Options.UseBorderColor = true;
        this.simpleButton1.AppearancePressed.Options.UseForeColor = true;
        this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.simpleButton1.Location = new System.Drawing.Point(345, 12);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(75, 23);
        this.simpleButton1.TabIndex = 11;
        this.simpleButton1.Text = "Обновить";
        this.simpleButton1.Visible = false;
        this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
        // 
        // searchLookUpEdit1
        // 
        this.searchLookUpEdit1.Location = new System.Drawing.Point(121, 12);
        this.searchLookUpEdit1.Name = "searchLookUpEdit1";
        this.searchLookUpEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.searchLookUpEdit1.Properties.Appearance.BackColor2 = System.Drawing.Color.Transparent;
        this.searchLookUpEdit1.Properties.Appearance.BorderColor = System.Drawing.Color.Silver;
        this.searchLookUpEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.searchLookUpEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.searchLookUpEdit1.Properties.Appearance.Options.UseBackColor = true;
        this.searchLookUpEdit1.Properties.Appearance.Options.UseBorderColor = true;
        this.searchLookUpEdit1.Properties.Appearance.Options.UseFont = true;
        this.searchLookUpEdit1.Properties.Appearance.Options.UseForeColor = true;
        this.searchLookUpEdit1.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.White;
        this.searchLookUpEdit1.Properties.AppearanceDropDown.BackColor2 = System.Drawing.Color.White;
        this.searchLookUpEdit1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.searchLookUpEdit1.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.Black;
        this.searchLookUpEdit1.Properties.AppearanceDropDown.Options.UseBackColor = true;
        this.searchLookUpEdit1.Properties.AppearanceDropDown.Options.UseFont = true;
        this.searchLookUpEdit1.Properties.AppearanceDropDown.Options.UseForeColor = true;
        this.searchLookUpEdit1.Properties.AppearanceDropDownHeader.BackColor = System.Drawing.Color.White;
        this.searchLookUpEdit1.Properties.AppearanceDropDownHeader.BackColor2 = System.Drawing.Color.White;
        this.searchLookUpEdit1.Properties.AppearanceDropDownHeader.ForeColor = System.Drawing.Color.Black;
        this.searchLookUpEdit1.Properties.AppearanceDropDownHeader.Options.UseBackColor = true;
        this.searchLookUpEdit1.Properties.AppearanceDropDownHeader.Options.UseForeColor = true;
        this.searchLookUpEdit1.Properties.AppearanceFocused.BackColor = System.Drawing.Color.White;
        this.searchLookUpEdit1.Properties.AppearanceFocused.BackColor2 = System.Drawing.Color.White;
        this.searchLookUpEdit1.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.Black;
        this.searchLookUpEdit1.Properties.AppearanceFocused.Options.UseBackColor = true;
        this.searchLookUpEdit1.Properties.AppearanceFocused.Options.UseForeColor = true;
        this.searchLookUpEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.searchLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("searchLookUpEdit1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
        this.searchLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME_SCHEMA", "NAME_SCHEMA")});
        this.searchLookUpEdit1.Properties.DisplayMember = "NAME_SCHEMA";
        this.searchLookUpEdit1.Properties.DropDownRows = 10;
        this.searchLookUpEdit1.Properties.NullText = "";
        this.searchLookUpEdit1.Properties.PopupWidth = 300;
        this.searchLookUpEdit1.Properties.ShowFooter = false;
        this.searchLookUpEdit1.Properties.ShowHeader = false;
        this.searchLookUpEdit1.Properties.ValueMember = "IDENT";
        this.searchLookUpEdit1.Size = new System.Drawing.Size(218, 22);
        this.searchLookUpEdit1.TabIndex = 10;
        this.searchLookUpEdit1.EditValueChanged += new System.EventHandler(this.drawMachines);
        // 
        // DiagramLabel
        // 
        this.DiagramLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.DiagramLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.DiagramLabel.Location = new System.Drawing.Point(14, 15);
        this.DiagramLabel.Name = "labelControl1";
        this.DiagramLabel.Size = new System.Drawing.Size(101, 16);
        this.DiagramLabel.TabIndex = 9;
        this.DiagramLabel.Text = "Тип объекта КИПиА";
        // 
        // simpleButton2
        // 
        this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
        this.simpleButton2.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.simpleButton2.AppearanceHovered.Options.UseBackColor = true;
        this.simpleButton2.AppearanceHovered.Options.UseBorderColor = true;
        this.simpleButton2.AppearanceHovered.Options.UseForeColor = true;
        this.simpleButton2.AppearancePressed.BackColor = System.Drawing.Color.Transparent;
        this.simpleButton2.AppearancePressed.BackColor2 = System.Drawing.Color.Transparent;
        this.simpleButton2.AppearancePressed.BorderColor = System.Drawing.Color.LightGray;
        this.simpleButton2.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.simpleButton2.AppearancePressed.Options.UseBackColor = true;
        this.simpleButton2.AppearancePressed.Options.UseBorderColor = true;
        this.simpleButton2.AppearancePressed.Options.UseForeColor = true;
        this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.simpleButton2.Location = new System.Drawing.Point(828, 12);
        this.simpleButton2.Name = "simpleButton2";
        this.simpleButton2.Size = new System.Drawing.Size(112, 23);
        this.simpleButton2.TabIndex = 12;
        this.simpleButton2.Text = "Перечень моделей";
        this.simpleButton2.ToolTip = "Перечень моделей";
        this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
        // 
        // panelShoweg
        // 
        this.panelShoweg.Location = new System.Drawing.Point(0, 0);
        this.panelShoweg.Name = "panelShoweg";
        this.panelShoweg.Size = new System.Drawing.Size(1, 1);
        this.panelShoweg.TabIndex = 15;
        // 
        // timerAction
        // 
        this.timerAction.Tick += new System.EventHandler(this.timerAction_Tick);
        // 
        // DiagramViewerPlugin
        // 
        this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
        this.Appearance.Options.UseBackColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.None;
        this.BackgroundImageStore = ((System.Drawing.Image)(resources.GetObject("Dialog.BackgroundImageStore")));
        this.ClientSize = new System.Drawing.Size(952, 472);
        this.Controls.Add(this.panelShoweg);
        this.Controls.Add(this.simpleButton2);
        this.Controls.Add(this.simpleButton1);
        this.Controls.Add(this.searchLookUpEdit1);
        this.Controls.Add(this.DiagramLabel);
        this.DoubleBuffered = true;
        this.Name = "Dialog";
        this.ShowIcon = false;
        this.Text = "Схемы внешних соединений";
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Diagonal_FormClosed);
        this.Load += new System.EventHandler(this.Diagonal_Load);
        this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Dialog_Scroll);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.Dialog_Paint);
        this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Dialog_MouseClick);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Dialog_MouseMove);
        ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.LookUpEdit searchLookUpEdit1;
    public DevExpress.XtraEditors.LabelControl DiagramLabel;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    private System.Windows.Forms.Panel panelShoweg;
    private System.Windows.Forms.Timer timerAction;
}
