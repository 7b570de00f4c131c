// Stand-in for the DevExpress WinForms suite: plain WinForms controls under DevExpress's names,
// with only the members this project uses.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        TopCenter,
        TopLeft,
        TopRight,
        MiddleCenter,
        MiddleLeft,
        MiddleRight,
        BottomCenter,
        BottomLeft,
        BottomRight
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    // What a control's StyleController may be set to (a LayoutControl); the stand-in keeps it only.
    public interface IStyleController
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    // Helpers the editors share.
    internal static class EditorHelper
    {
        private static readonly ToolTip toolTip = new ToolTip();

        public static void SetToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        // Enter moves the focus to the next control when the editor asks for it.
        public static void MoveNextOnEnter(Control control, KeyEventArgs e, bool enabled)
        {
            if (enabled && !e.Handled && e.KeyCode == Keys.Enter && control.Parent != null)
            {
                control.Parent.SelectNextControl(control, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ImageLayout BackgroundImageLayoutStore
        {
            get { return BackgroundImageLayout; }
            set { BackgroundImageLayout = value; }
        }

        public Image BackgroundImageStore
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }
    }

    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle = BorderStyles.Default;
        private string toolTip = "";

        public SimpleButton()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public ImageLocation ImageLocation { get; set; }

        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; ApplyAppearance(); }
        }

        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; EditorHelper.SetToolTip(this, value); }
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (buttonStyle == BorderStyles.Simple || buttonStyle == BorderStyles.NoBorder)
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = buttonStyle == BorderStyles.NoBorder ? 0 : 1;
                if (Appearance.BorderColor.A == 255)
                {
                    FlatAppearance.BorderColor = Appearance.BorderColor;
                }
            }
            else
            {
                FlatStyle = FlatStyle.Standard;
            }
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        // Default and Horizontal grow the width to the text; Vertical keeps the width and grows the height.
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                Size size = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
                Height = size.Height + Padding.Vertical;
            }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
            : this(new RepositoryItemTextEdit())
        {
        }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
            Properties.Attach(this);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get; }
        public bool EnterMoveNextControl { get; set; }
        private string toolTip;

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; EditorHelper.SetToolTip(this, value); }
        }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            EditorHelper.MoveNextOnEnter(this, e, EnterMoveNextControl);
        }
    }

    // A multi-line TextEdit: Enter starts a new line.
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
            : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }
    }

    // A number editor: the text is the number, EditValue the number as decimal (null when empty).
    public class CalcEdit : TextEdit
    {
        public CalcEdit()
            : base(new RepositoryItemCalcEdit())
        {
        }

        public new RepositoryItemCalcEdit Properties
        {
            get { return (RepositoryItemCalcEdit)base.Properties; }
        }

        public new object EditValue
        {
            get { decimal d; return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? (object)d : null; }
            set { base.EditValue = value; }
        }

        public decimal Value
        {
            get { return (decimal)(EditValue ?? 0m); }
            set { EditValue = value; }
        }
    }

    // A combo box whose text is free to edit and whose list comes from Properties.Items.
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox();
            Properties.Attach(this);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemComboBox Properties { get; }
        public bool EnterMoveNextControl { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        internal void RefreshItems()
        {
            string text = Text;
            Items.Clear();
            foreach (object item in Properties.Items)
            {
                Items.Add(item);
            }
            Text = text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            EditorHelper.MoveNextOnEnter(this, e, EnterMoveNextControl);
        }
    }

    // Lists the DisplayMember of each row of Properties.DataSource; EditValue is the ValueMember of the chosen row.
    public class LookUpEdit : ComboBox
    {
        private object editValue;
        private bool filling;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit();
            Properties.Attach(this);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemLookUpEdit Properties { get; }
        public bool EnterMoveNextControl { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (SameValue(editValue, value))
                {
                    return;
                }
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // The value of fieldName in the row whose ValueMember equals EditValue, or null.
        public object GetColumnValue(string fieldName)
        {
            int index = FindIndex(editValue);
            return index < 0 ? null : ((RowItem)Items[index]).Row[fieldName];
        }

        internal void RefreshItems()
        {
            filling = true;
            Items.Clear();
            DataView view = Properties.DataView();
            LookUpColumnInfo sorted = System.Linq.Enumerable.FirstOrDefault(Properties.Columns, c => c.SortOrder != DevExpress.Data.ColumnSortOrder.None);
            if (view != null && sorted != null)
            {
                view = new DataView(view.Table, view.RowFilter,
                    "[" + sorted.FieldName + "]" + (sorted.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? " DESC" : ""), view.RowStateFilter);
            }
            if (view != null && !string.IsNullOrEmpty(Properties.DisplayMember))
            {
                foreach (DataRowView row in view)
                {
                    Items.Add(new RowItem(row, Properties.DisplayMember));
                }
            }
            filling = false;
            ShowValue();
        }

        // Typed text (TextEditStyle.Standard) chooses the row it names, or no row; the text stays.
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!filling && DropDownStyle == ComboBoxStyle.DropDown && SelectedIndex < 0 && editValue != null)
            {
                editValue = null;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            int index = FindStringExact(Text);
            if (index >= 0)
            {
                SelectedIndex = index;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!filling && SelectedIndex >= 0 && !string.IsNullOrEmpty(Properties.ValueMember))
            {
                EditValue = ((RowItem)SelectedItem).Row[Properties.ValueMember];
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            EditorHelper.MoveNextOnEnter(this, e, EnterMoveNextControl);
        }

        private void ShowValue()
        {
            filling = true;
            int index = FindIndex(editValue);
            if (index >= 0 || DropDownStyle != ComboBoxStyle.DropDown || editValue != null)
            {
                SelectedIndex = index;
            }
            filling = false;
        }

        private int FindIndex(object value)
        {
            if (string.IsNullOrEmpty(Properties.ValueMember))
            {
                return -1;
            }
            for (int i = 0; i < Items.Count; i++)
            {
                if (SameValue(((RowItem)Items[i]).Row[Properties.ValueMember], value))
                {
                    return i;
                }
            }
            return -1;
        }

        private static bool SameValue(object a, object b)
        {
            bool aNull = a == null || a is DBNull;
            bool bNull = b == null || b is DBNull;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return Equals(a, b) || Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        private sealed class RowItem
        {
            private readonly string displayMember;

            public RowItem(DataRowView row, string displayMember)
            {
                Row = row;
                this.displayMember = displayMember;
            }

            public DataRowView Row { get; }

            public override string ToString()
            {
                return Convert.ToString(Row[displayMember], CultureInfo.CurrentCulture);
            }
        }
    }

    // A date picker; EditValue is the chosen date, or null (shown blank, DateTime MinValue) until
    // one is chosen. Delete clears it.
    public class DateEdit : DateTimePicker
    {
        private object editValue;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = " ";
            Properties = new RepositoryItemDateEdit();
            Properties.Attach(this);
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemDateEdit Properties { get; }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            Choose(Value);
        }

        // The calendar closes on the date chosen, which may be the one an empty editor keeps unseen.
        protected override void OnCloseUp(EventArgs e)
        {
            base.OnCloseUp(e);
            Choose(Value);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                Choose(null);
                e.Handled = true;
            }
        }

        private void Choose(object date)
        {
            if (Equals(editValue, date))
            {
                return;
            }
            editValue = date;
            CustomFormat = date == null ? " " : "yyyy.MM.dd";
            Invalidate();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public DateTime DateTime
        {
            get { return editValue == null ? DateTime.MinValue : Value; }
            set { EditValue = value; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value == null || value is DBNull)
                {
                    Choose(null);
                    return;
                }
                DateTime date = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                Value = date;
                Choose(date);
            }
        }
    }

    // A check box whose caption is Properties.Caption; EditValue is Checked.
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Attach(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
        }
    }

    public class PictureEdit : PictureBox
    {
        private object editValue;
        private string toolTip = "";

        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit();
            Properties.Attach(this);
        }

        public RepositoryItemPictureEdit Properties { get; }

        // An Image, or the bytes of one.
        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                if (value is Image image)
                {
                    Image = image;
                }
                else if (value is byte[] bytes && bytes.Length > 0)
                {
                    Image = Image.FromStream(new MemoryStream(bytes));
                }
                else
                {
                    Image = null;
                }
            }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; EditorHelper.SetToolTip(this, value); }
        }
    }

    // A colour in a text box: EditValue is a Color (an int is taken as ARGB), shown as the box's
    // back colour and its HTML name; a double click picks another in the colour dialog.
    public class ColorEdit : TextEdit
    {
        private Color color = Color.Empty;

        public ColorEdit()
            : base(new RepositoryItemColorEdit())
        {
            ReadOnly = true;
        }

        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                BackColor = value.A == 255 ? value : SystemColors.Window;
                Text = value.IsEmpty ? "" : ColorTranslator.ToHtml(value);
            }
        }

        public new object EditValue
        {
            get { return color; }
            set { Color = value is int argb ? Color.FromArgb(argb) : value is Color c ? c : Color.Empty; }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            using (ColorDialog dialog = new ColorDialog { Color = color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Color = dialog.Color;
                }
            }
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties = new RepositoryItemMarqueeProgressBar();
        }

        public RepositoryItemMarqueeProgressBar Properties { get; }
        public object EditValue { get; set; }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    // A PanelControl with its Text drawn as a caption bar along the top (or the CaptionLocation side).
    public class GroupControl : PanelControl
    {
        private const int CaptionSize = 20;

        private bool showCaption = true;
        private Locations captionLocation = Locations.Default;

        public GroupControl()
        {
            ResizeRedraw = true;
            AppearanceCaption.Changed += (s, e) => Invalidate();
            ApplyCaption();
        }

        // The caption's colours and its text alignment (TextOptions.HAlignment).
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        // The body's colours: kept, the controls inside keep their own.
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; ApplyCaption(); }
        }

        public Locations CaptionLocation
        {
            get { return captionLocation; }
            set { captionLocation = value; ApplyCaption(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = CaptionBounds();
            if (caption.IsEmpty)
            {
                return;
            }
            using (Brush brush = new SolidBrush(AppearanceCaption.BackColor.A == 255 ? AppearanceCaption.BackColor : SystemColors.Control))
            {
                e.Graphics.FillRectangle(brush, caption);
            }
            HorzAlignment alignment = AppearanceCaption.TextOptions.HAlignment;
            TextFormatFlags horizontal = alignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : alignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, AppearanceCaption.ForeColor.A == 255 ? AppearanceCaption.ForeColor : ForeColor,
                horizontal | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private Rectangle CaptionBounds()
        {
            if (!showCaption)
            {
                return Rectangle.Empty;
            }
            switch (captionLocation)
            {
                case Locations.Bottom: return new Rectangle(0, ClientSize.Height - CaptionSize, ClientSize.Width, CaptionSize);
                case Locations.Left: return new Rectangle(0, 0, CaptionSize, ClientSize.Height);
                case Locations.Right: return new Rectangle(ClientSize.Width - CaptionSize, 0, CaptionSize, ClientSize.Height);
                default: return new Rectangle(0, 0, ClientSize.Width, CaptionSize);
            }
        }

        // Docked children keep clear of the caption.
        private void ApplyCaption()
        {
            int top = 0, bottom = 0, left = 0, right = 0;
            if (showCaption)
            {
                switch (captionLocation)
                {
                    case Locations.Bottom: bottom = CaptionSize; break;
                    case Locations.Left: left = CaptionSize; break;
                    case Locations.Right: right = CaptionSize; break;
                    default: top = CaptionSize; break;
                }
            }
            Padding = new Padding(left, top, right, bottom);
            Invalidate();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        Style3D,
        Office2003
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    // When a drop-down editor opens its list; the stand-in's lists open on their button.
    public enum ShowDropDown
    {
        SingleClick,
        DoubleClick,
        Never
    }

    public enum CameraMenuItemVisibility
    {
        Auto,
        Always,
        Never
    }

    public enum PopupBorderStyles
    {
        Default,
        Simple,
        Flat,
        Style3D,
        NoBorder
    }

    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Glyph,
        Delete,
        Plus
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption;
            Image = image;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public Image Image { get; set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    // An editor's value is about to change.
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption)
        {
            Width = width;
        }

        public LookUpColumnInfo(string fieldName, int width, string caption)
            : this(fieldName, caption)
        {
            Width = width;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType,
            string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment)
            : this(fieldName, width, caption)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType,
            string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, width, caption)
        {
            SortOrder = sortOrder;
        }

        // The list shows its rows in this column's order.
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo column in columns)
            {
                Add(column);
            }
        }
    }

    // Items of a combo box; changes are passed on to the editor showing them.
    public class ComboBoxItemCollection : Collection<object>
    {
        internal Action Changed;

        public void AddRange(object[] items)
        {
            foreach (object item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    // Editor settings; when an editor owns them (its Properties) they act on that editor.
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) =>
            {
                if (OwnerEdit != null)
                {
                    Appearance.ApplyTo(OwnerEdit);
                }
            };
        }

        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        private bool readOnly;

        // The editor shows its value and takes no edits: a text box stops typing, a list is locked.
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (OwnerEdit is TextBoxBase text)
                {
                    text.ReadOnly = value;
                }
                else if (OwnerEdit != null)
                {
                    OwnerEdit.Enabled = !value;
                }
            }
        }

        protected Control OwnerEdit { get; private set; }

        // Raised by a grid cell's editor while its value changes.
        public event ChangingEventHandler EditValueChanging;

        internal void RaiseEditValueChanging(object sender, object oldValue, object newValue)
        {
            EditValueChanging?.Invoke(sender, new ChangingEventArgs(oldValue, newValue));
        }

        internal void Attach(Control edit)
        {
            OwnerEdit = edit;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                Add(item);
            }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;
        private bool readOnly;

        // The text can be read and selected but not changed.
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (OwnerEdit is TextBox textBox)
                {
                    textBox.ReadOnly = value;
                }
                else if (OwnerEdit != null)
                {
                    // An editor with no read-only mode of its own (a date picker) takes no input.
                    OwnerEdit.Enabled = !value;
                }
            }
        }

        // Formats and mask of the text: kept, the text box holds the text as typed.
        public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
        public DevExpress.Utils.FormatInfo EditFormat { get; } = new DevExpress.Utils.FormatInfo();
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();

        public char PasswordChar
        {
            get { return passwordChar; }
            set
            {
                passwordChar = value;
                if (OwnerEdit is TextBox textBox)
                {
                    textBox.PasswordChar = value;
                }
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public ShowDropDown ShowDropDown { get; set; }

        // Raised when a button of the editor other than its drop-down button is pressed.
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }

        // Standard lets a lookup's text be typed; the other styles only pick from the list.
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                if (OwnerEdit is LookUpEdit lookUp)
                {
                    lookUp.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                }
            }
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed = () => (OwnerEdit as ComboBoxEdit)?.RefreshItems();
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public int DropDownRows { get; set; } = 7;
        public string NullText { get; set; } = "";
        public ShowDropDown ShowDropDown { get; set; }
        public int PopupWidth { get; set; }
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;

        // A DataTable or DataView.
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Refresh(); DataSourceChanged?.Invoke(); }
        }

        internal event Action DataSourceChanged;

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; Refresh(); }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; Refresh(); }
        }

        internal DataView DataView()
        {
            if (dataSource is DataTable table)
            {
                return table.DefaultView;
            }
            return dataSource as DataView;
        }

        private void Refresh()
        {
            (OwnerEdit as LookUpEdit)?.RefreshItems();
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        // The time part's editor in the calendar: kept, the picker edits the date.
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        // The calendar's look and whether it edits the time too: kept, the picker is the same.
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
    }

    public enum CalendarView
    {
        Default,
        Classic,
        Vista
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public bool ValidateOnEnterKey { get; set; }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public ShowDropDown ShowDropDown { get; set; }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        // A read-only box shows its state and does not change on a click.
        public bool ReadOnly
        {
            get { return OwnerEdit is CheckBox box && !box.AutoCheck; }
            set { if (OwnerEdit is CheckBox box) box.AutoCheck = !value; }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                if (OwnerEdit != null)
                {
                    OwnerEdit.Text = caption;
                }
            }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public string NullText { get; set; } = "";
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Marks controls whose value is in error with an icon and a tooltip, as WinForms' ErrorProvider does.
    public class DXErrorProvider : ErrorProvider
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    // What an editor draws and where; the project names this namespace only in a using, so the
    // stand-in keeps this one type of it, which draws nothing itself.
    public class BaseEditViewInfo
    {
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        RegEx
    }

    // The mask is kept, not enforced.
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}
