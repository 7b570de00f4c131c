// Stand-in for DevExpress.XtraLayout: a LayoutControl is a panel that keeps its controls where the
// designer put them; its items say which control belongs where, and an item's Visibility shows or
// hides that control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using LayoutPadding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility
    {
        Always,
        Never,
        OnlyInCustomization,
        OnlyInRuntime
    }

    public struct Padding
    {
        public Padding(int all)
            : this(all, all, all, all)
        {
        }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        SupportHorzAlignment,
        Custom
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private bool initializing;

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                if (root != null)
                {
                    root.Owner = null;
                }
                root = value;
                if (root != null)
                {
                    root.Owner = this;
                }
                ApplyItems();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            ApplyItems();
        }

        // Puts each item's control on this panel (where the item is, if the control has no place
        // of its own) and shows or hides it as the item says.
        internal void ApplyItems()
        {
            if (initializing || root == null)
            {
                return;
            }
            root.Apply(this, Point.Empty);
        }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility = LayoutVisibility.Always;
        private string text = "";
        private bool textVisible = true;

        public string Name { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public LayoutPadding Padding { get; set; }
        public LayoutPadding Spacing { get; set; }
        public Size TextSize { get; set; }
        public DevExpress.Utils.Locations TextLocation { get; set; }
        public LayoutControlGroup Parent { get; internal set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; Changed(); }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Changed(); }
        }

        // Shown at run time: its own Visibility and every group above it allow it.
        public bool Visible
        {
            get
            {
                bool shown = visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;
                return shown && (Parent == null || Parent.Visible);
            }
        }

        internal virtual LayoutControl Layout
        {
            get { return Parent?.Layout; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal virtual void Apply(LayoutControl layout, Point offset)
        {
        }

        protected void Changed()
        {
            LayoutControl layout = Layout;
            if (layout != null)
            {
                layout.ApplyItems();
            }
            else
            {
                Apply(null, Point.Empty);
            }
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        private Label label;

        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        public Control Control
        {
            get { return control; }
            set { control = value; Changed(); }
        }

        // With no layout yet, only the control's visibility is set.
        internal override void Apply(LayoutControl layout, Point offset)
        {
            if (control == null)
            {
                return;
            }
            if (layout != null)
            {
                if (control.Parent != layout)
                {
                    layout.Controls.Add(control);
                }
                if (control.Location == Point.Empty)
                {
                    control.Bounds = new Rectangle(offset.X + Location.X + Padding.Left + TextWidth(), offset.Y + Location.Y + Padding.Top,
                        Math.Max(Size.Width - Padding.Left - Padding.Right - TextWidth(), 1), Math.Max(Size.Height - Padding.Top - Padding.Bottom, 1));
                }
                ApplyLabel(layout);
            }
            control.Visible = Visible;
        }

        private int TextWidth()
        {
            return TextVisible && Text.Length > 0 ? LabelWidth() + TextToControlDistance : 0;
        }

        private int LabelWidth()
        {
            return TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, control.Font).Width;
        }

        // The item's text, left of its control.
        private void ApplyLabel(LayoutControl layout)
        {
            if (TextVisible && Text.Length > 0)
            {
                if (label == null)
                {
                    label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                    layout.Controls.Add(label);
                }
                label.Text = Text;
                int width = LabelWidth();
                label.Bounds = new Rectangle(control.Left - TextToControlDistance - width, control.Top, width, Math.Min(control.Height, 20));
                label.Visible = Visible;
            }
            else if (label != null)
            {
                label.Visible = false;
            }
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }

        internal LayoutControl Owner { get; set; }

        internal override LayoutControl Layout
        {
            get { return Owner ?? Parent?.Layout; }
        }

        // Items are placed relative to their group.
        internal override void Apply(LayoutControl layout, Point offset)
        {
            Point inner = Owner != null ? offset : new Point(offset.X + Location.X, offset.Y + Location.Y);
            foreach (BaseLayoutItem item in Items)
            {
                item.Apply(layout, inner);
            }
        }

        internal void ItemsChanged()
        {
            Layout?.ApplyItems();
        }
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group)
        {
            this.group = group;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent = group;
            base.InsertItem(index, item);
            group.ItemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            group.ItemsChanged();
        }
    }
}

namespace DevExpress.XtraLayout.Converter
{
    // The designer's tool that turns a form's controls into a layout; at run time it only keeps the
    // names of the items it was told to hide.
    public class LayoutConverter : Component
    {
        public System.Collections.Generic.List<string> HiddenItems { get; } = new System.Collections.Generic.List<string>();
    }
}
