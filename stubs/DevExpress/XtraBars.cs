// Stand-in for DevExpress.XtraBars: a BarManager shows each of its bars as a ToolStrip (the status bar
// as a StatusStrip) on its form; the docking manager only keeps its settings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraEditors.Repository;
using WinDockStyle = System.Windows.Forms.DockStyle;

namespace DevExpress.XtraBars
{
    [Flags]
    public enum BarCanDockStyle
    {
        Floating = 1,
        Left = 2,
        Top = 4,
        Right = 8,
        Bottom = 16,
        All = 31
    }

    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }

    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionGlyph
    }

    public enum BarMdiMenuMergeStyle
    {
        Always,
        Never
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class ItemList<T> : Collection<T>
    {
        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }
    }

    // An item of a bar; each ToolStrip item made for it follows its caption and glyph.
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption = "";
        private Image glyph;
        private SuperToolTip superTip;
        private BarItemPaintStyle paintStyle;

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; UpdateLinks(); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; UpdateLinks(); }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                if (superTip != null)
                {
                    superTip.Changed -= OnSuperTipChanged;
                }
                superTip = value;
                if (superTip != null)
                {
                    superTip.Changed += OnSuperTipChanged;
                }
                UpdateLinks();
            }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return paintStyle; }
            set { paintStyle = value; UpdateLinks(); }
        }

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal ToolStripItem CreateLink()
        {
            ToolStripButton button = new ToolStripButton();
            button.Click += (s, e) => PerformClick();
            links.Add(button);
            UpdateLink(button);
            return button;
        }

        internal void RemoveLink(ToolStripItem link)
        {
            links.Remove(link);
        }

        private void OnSuperTipChanged(object sender, EventArgs e)
        {
            UpdateLinks();
        }

        private void UpdateLinks()
        {
            foreach (ToolStripItem link in links)
            {
                UpdateLink(link);
            }
        }

        private void UpdateLink(ToolStripItem link)
        {
            link.Text = caption;
            link.Image = glyph;
            link.DisplayStyle = paintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            link.ToolTipText = superTip != null ? superTip.ToString() : caption;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        private ToolStrip strip;

        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public ItemList<LinkPersistInfo> LinksPersistInfo { get; } = new ItemList<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();

        // Puts a strip with this bar's items into the dock control of the bar's side, or on the form.
        internal void Build(BarManager manager)
        {
            Remove();
            bool isStatusBar = manager.StatusBar == this;
            strip = isStatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            strip.Text = Text;
            bool rightStarted = false;
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                ToolStripItem link = info.Item.CreateLink();
                link.Tag = info.Item;
                if (info.Item.Alignment == BarItemLinkAlignment.Right)
                {
                    // A StatusStrip ignores Alignment; a springing label pushes the rest to the right.
                    if (isStatusBar && !rightStarted)
                    {
                        strip.Items.Add(new ToolStripStatusLabel { Spring = true });
                    }
                    link.Alignment = ToolStripItemAlignment.Right;
                    rightStarted = true;
                }
                strip.Items.Add(link);
            }

            WinDockStyle dock = DockOf(isStatusBar ? BarDockStyle.Bottom : DockStyle);
            BarDockControl host = null;
            foreach (BarDockControl control in manager.DockControls)
            {
                if (control.Dock == dock)
                {
                    host = control;
                }
            }
            if (host != null)
            {
                strip.Dock = WinDockStyle.Fill;
                host.Controls.Add(strip);
                Size size = strip.GetPreferredSize(Size.Empty);
                if (dock == WinDockStyle.Top || dock == WinDockStyle.Bottom)
                {
                    host.Height = size.Height;
                }
                else
                {
                    host.Width = size.Width;
                }
            }
            else
            {
                strip.Dock = dock;
                manager.Form.Controls.Add(strip);
            }
        }

        internal void Remove()
        {
            if (strip == null)
            {
                return;
            }
            foreach (ToolStripItem link in strip.Items)
            {
                (link.Tag as BarItem)?.RemoveLink(link);
            }
            strip.Parent?.Controls.Remove(strip);
            strip.Dispose();
            strip = null;
        }

        private static WinDockStyle DockOf(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Bottom: return WinDockStyle.Bottom;
                case BarDockStyle.Left: return WinDockStyle.Left;
                case BarDockStyle.Right: return WinDockStyle.Right;
                default: return WinDockStyle.Top;
            }
        }
    }

    public class BarDockControl : Control
    {
    }

    public class BarManagerOptionsLayout
    {
        public string LayoutVersion { get; set; } = "";
    }

    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private bool initializing;

        public BarManager()
        {
        }

        public BarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public ItemList<Bar> Bars { get; } = new ItemList<Bar>();
        public ItemList<BarItem> Items { get; } = new ItemList<BarItem>();
        public ItemList<BarDockControl> DockControls { get; } = new ItemList<BarDockControl>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarManagerOptionsLayout OptionsLayout { get; } = new BarManagerOptionsLayout();
        public Bar StatusBar { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; } = true;
        public int MaxItemId { get; set; }
        public BarMdiMenuMergeStyle MdiMenuMergeStyle { get; set; }

        public Control Form
        {
            get { return form; }
            set
            {
                form = value;
                if (!initializing)
                {
                    BuildBars();
                }
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            BuildBars();
        }

        private void BuildBars()
        {
            if (form == null)
            {
                return;
            }
            foreach (Bar bar in Bars)
            {
                bar.Build(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Bar bar in Bars)
                {
                    bar.Remove();
                }
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager()
        {
        }

        public DockManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public DockMode DockMode { get; set; }
        public ContainerControl Form { get; set; }
        public StringCollection TopZIndexControls { get; } = new StringCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum DockMode
    {
        VS2005,
        Standard
    }
}
