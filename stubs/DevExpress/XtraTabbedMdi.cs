// Stand-in for DevExpress.XtraTabbedMdi: tracks the MDI children of a form as pages and shows them
// as a strip of buttons at the top of the form.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace DevExpress.XtraTab
{
    [Flags]
    public enum TabButtons
    {
        None = 0,
        Prev = 1,
        Next = 2,
        Close = 4,
        Default = 8
    }

    public enum ClosePageButtonShowMode
    {
        Default,
        InActiveTabPageHeader,
        InAllTabPageHeaders,
        InActiveTabPageAndTabControlHeader,
        InAllTabPagesAndTabControlHeader,
        InTabControlHeader
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    public class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page)
        {
            Page = page;
        }

        public XtraMdiTabPage Page { get; }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class XtraMdiTabPage
    {
        private readonly XtraTabbedMdiManager manager;
        private Image image;
        private DefaultBoolean showCloseButton = DefaultBoolean.Default;

        internal XtraMdiTabPage(XtraTabbedMdiManager manager, Form mdiChild)
        {
            this.manager = manager;
            MdiChild = mdiChild;
            Appearance.Header.Changed += (s, e) => manager.UpdateStrip();
        }

        public Form MdiChild { get; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool AllowPin { get; set; }
        public bool Pinned { get; set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return MdiChild.Text; }
            set { MdiChild.Text = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; manager.UpdateStrip(); }
        }

        public DefaultBoolean ShowCloseButton
        {
            get { return showCloseButton; }
            set { showCloseButton = value; manager.UpdateStrip(); }
        }
    }

    public class XtraMdiTabPageCollection : Collection<XtraMdiTabPage>
    {
        private readonly XtraTabbedMdiManager manager;

        internal XtraMdiTabPageCollection(XtraTabbedMdiManager manager)
        {
            this.manager = manager;
        }

        protected override void InsertItem(int index, XtraMdiTabPage item)
        {
            base.InsertItem(index, item);
            manager.UpdateStrip();
        }

        protected override void SetItem(int index, XtraMdiTabPage item)
        {
            base.SetItem(index, item);
            manager.UpdateStrip();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            manager.UpdateStrip();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            manager.UpdateStrip();
        }
    }

    // A page is added when a form joins the MdiClient of MdiParent and removed when it leaves;
    // the active MDI child is the selected page.
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly ToolStrip strip;
        private Form mdiParent;
        private MdiClient client;
        private XtraMdiTabPage selectedPage;
        private TabButtons headerButtons = TabButtons.Default;

        public XtraTabbedMdiManager()
        {
            Pages = new XtraMdiTabPageCollection(this);
            strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
        }

        public XtraTabbedMdiManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public event MdiTabPageEventHandler PageAdded;
        public event EventHandler SelectedPageChanged;

        public XtraMdiTabPageCollection Pages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public DefaultBoolean FloatOnDoubleClick { get; set; }
        public DefaultBoolean FloatOnDrag { get; set; }
        public DefaultBoolean ShowFloatingDropHint { get; set; }
        public DefaultBoolean ShowToolTips { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

        public TabButtons HeaderButtons
        {
            get { return headerButtons; }
            set { headerButtons = value; UpdateStrip(); }
        }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate -= OnMdiChildActivate;
                    mdiParent.ControlAdded -= OnParentControlAdded;
                    mdiParent.Controls.Remove(strip);
                    HookClient(null);
                }
                mdiParent = value;
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate += OnMdiChildActivate;
                    mdiParent.ControlAdded += OnParentControlAdded;
                    mdiParent.Controls.Add(strip);
                    HookClient(mdiParent.Controls.OfType<MdiClient>().FirstOrDefault());
                }
            }
        }

        public XtraMdiTabPage SelectedPage
        {
            get { return selectedPage; }
            set { value?.MdiChild.Activate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void UpdateStrip()
        {
            strip.Items.Clear();
            foreach (XtraMdiTabPage page in Pages)
            {
                XtraMdiTabPage target = page;
                ToolStripButton button = new ToolStripButton(page.Text, page.Image, (s, e) => SelectedPage = target)
                {
                    Checked = page == selectedPage,
                    Font = page.Appearance.Header.Font
                };
                strip.Items.Add(button);
            }
            if ((headerButtons & TabButtons.Close) != 0 && selectedPage != null && selectedPage.ShowCloseButton != DefaultBoolean.False)
            {
                XtraMdiTabPage target = selectedPage;
                strip.Items.Add(new ToolStripButton("×", null, (s, e) => target.MdiChild.Close()) { Alignment = ToolStripItemAlignment.Right });
            }
            strip.Visible = Pages.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MdiParent = null;
                strip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnParentControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is MdiClient mdiClient)
            {
                HookClient(mdiClient);
            }
        }

        private void HookClient(MdiClient value)
        {
            if (client != null)
            {
                client.ControlAdded -= OnChildAdded;
                client.ControlRemoved -= OnChildRemoved;
            }
            client = value;
            if (client != null)
            {
                client.ControlAdded += OnChildAdded;
                client.ControlRemoved += OnChildRemoved;
                foreach (Form child in client.Controls.OfType<Form>())
                {
                    AddPage(child);
                }
            }
        }

        private void OnChildAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is Form child)
            {
                AddPage(child);
            }
        }

        private void OnChildRemoved(object sender, ControlEventArgs e)
        {
            XtraMdiTabPage page = PageOf(e.Control as Form);
            if (page == null)
            {
                return;
            }
            page.MdiChild.TextChanged -= OnChildTextChanged;
            if (selectedPage == page)
            {
                selectedPage = null;
            }
            Pages.Remove(page);
        }

        private void AddPage(Form child)
        {
            if (PageOf(child) != null)
            {
                return;
            }
            child.WindowState = FormWindowState.Maximized;
            child.TextChanged += OnChildTextChanged;
            XtraMdiTabPage page = new XtraMdiTabPage(this, child);
            Pages.Add(page);
            PageAdded?.Invoke(this, new MdiTabPageEventArgs(page));
        }

        private void OnChildTextChanged(object sender, EventArgs e)
        {
            UpdateStrip();
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            XtraMdiTabPage page = PageOf(mdiParent.ActiveMdiChild);
            if (page == selectedPage)
            {
                return;
            }
            selectedPage = page;
            UpdateStrip();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        private XtraMdiTabPage PageOf(Form child)
        {
            return child == null ? null : Pages.FirstOrDefault(p => p.MdiChild == child);
        }
    }
}
