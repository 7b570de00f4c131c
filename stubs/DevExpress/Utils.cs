// Stand-in for DevExpress.Utils and DevExpress.Data: appearance, format and tooltip values as plain properties.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum Locations
    {
        Default,
        Top,
        Bottom,
        Left,
        Right
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    // Colours and font of a control; an owner listens to Changed and applies them where it can.
    public class AppearanceObject
    {
        private Color backColor;
        private Color foreColor;
        private Font font;

        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; OnChanged(); }
        }

        // Sets the opaque colours and the font given to this appearance on control.
        public void ApplyTo(Control control)
        {
            if (backColor.A == 255)
            {
                control.BackColor = backColor;
            }
            if (foreColor.A == 255)
            {
                control.ForeColor = foreColor;
            }
            if (font != null)
            {
                control.Font = font;
            }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; } = "";
    }

    public class ToolTipTitleItem : BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
    }

    public class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
        internal event EventHandler Changed;

        public ToolTipItem Add(string text)
        {
            ToolTipItem item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, BaseToolTipItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class SuperToolTip
    {
        public SuperToolTip()
        {
            Items.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        // Raised when the items change.
        public event EventHandler Changed;

        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();

        public override string ToString()
        {
            string text = "";
            foreach (BaseToolTipItem item in Items)
            {
                text += (text.Length > 0 ? Environment.NewLine : "") + item.Text;
            }
            return text;
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }
}

// The namespaces below are named only in a using (015 PMain); the stand-in keeps one type of each.
namespace DevExpress.Utils.Drawing
{
    // The state an element is drawn in.
    public enum ObjectState
    {
        Normal,
        Hot,
        Pressed,
        Disabled,
        Selected
    }
}

namespace DevExpress.Utils.Win
{
    // A drop-down window of an editor.
    public interface IPopupControl
    {
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }
}

namespace DevExpress.Skins
{
    // Where the skins are registered; the stand-in draws no skins.
    public static class SkinManager
    {
    }
}
