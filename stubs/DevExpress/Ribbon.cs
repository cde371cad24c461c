// Stand-in for the DevExpress WinForms suite (XtraBars.Ribbon): a ribbon docked at the top that
// shows its pages, groups and items in a tool strip, and a radial menu shown as a context menu.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    /// <summary>A collection that tells its owner of every change.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(T[] items) { foreach (T item in items) Add(item); }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class RibbonPageCollection : NotifyingCollection<RibbonPage> { }
    public class RibbonPageGroupCollection : NotifyingCollection<RibbonPageGroup> { }
    public class RibbonBarItems : NotifyingCollection<BarItem> { }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPage : Component
    {
        public RibbonPage() { Groups.Changed += (s, e) => Changed?.Invoke(this, e); }

        internal event EventHandler Changed;

        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }

    public class RibbonPageGroup : Component
    {
        private string m_text = string.Empty;
        private bool m_enabled = true;
        private bool m_visible = true;

        public RibbonPageGroup() { ItemLinks.Changed += (s, e) => OnChanged(); }

        internal event EventHandler Changed;

        public string Name { get; set; }
        public bool AllowMinimize { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public string Text { get { return m_text; } set { m_text = value ?? string.Empty; OnChanged(); } }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; OnChanged(); } }
        public bool Visible { get { return m_visible; } set { m_visible = value; OnChanged(); } }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>
    /// Docks at the top by itself. Shows the pages one after the other: for each visible group a
    /// caption, then a view of each of its items. Any change of pages or groups rebuilds it.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip m_strip;
        private int m_initCount;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 110;
            m_strip = new ToolStrip { Dock = DockStyle.Fill, AutoSize = false, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
            Controls.Add(m_strip);
            Pages.Changed += (s, e) => Rebuild();
            Items.Changed += (s, e) => { foreach (BarItem item in Items) item.Ribbon = this; };
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public ImageCollection Images { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AutoSizeItems { get; set; }
        public bool ShowCategoryInCaption { get; set; } = true;
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        /// <summary>
        /// This stub stores the style, application button, page header and toolbar location
        /// settings, but only ShowPageHeadersMode is ever read. DevExpress changes the ribbon's
        /// look from them.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public void BeginInit() { m_initCount++; }

        public void EndInit()
        {
            if (m_initCount > 0) m_initCount--;
            Rebuild();
        }

        private void OnPartChanged(object sender, EventArgs e) { Rebuild(); }

        /// <summary>
        /// Closes the overflow drop-down. Mono closes only the drop-down that holds a clicked item,
        /// and only when the item is still enabled and in it after its click, which may disable it
        /// or rebuild the strip.
        /// </summary>
        internal void CloseOverflow()
        {
            if (m_strip.OverflowButton.DropDown.Visible) m_strip.OverflowButton.HideDropDown();
        }

        private void Rebuild()
        {
            if (m_initCount > 0) return;
            foreach (RibbonPage page in Pages)
            {
                page.Changed -= OnPartChanged;
                page.Changed += OnPartChanged;
                foreach (RibbonPageGroup group in page.Groups)
                {
                    group.Changed -= OnPartChanged;
                    group.Changed += OnPartChanged;
                }
            }
            m_strip.SuspendLayout();
            var old = new ToolStripItem[m_strip.Items.Count];
            m_strip.Items.CopyTo(old, 0);
            m_strip.Items.Clear();
            foreach (ToolStripItem item in old) item.Dispose();
            foreach (RibbonPage page in Pages)
            {
                // Unlike DevExpress, which shows one page at a time under its tab, this stub lays
                // every page out in a single strip. It adds a bold, underlined page label when the
                // mode is Show or there is more than one page, so Hide has no effect once there
                // are several pages.
                if (ShowPageHeadersMode == ShowPageHeadersMode.Show || Pages.Count > 1)
                {
                    m_strip.Items.Add(new ToolStripLabel(page.Text) { Font = new Font(Font, FontStyle.Bold | FontStyle.Underline) });
                }
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (!group.Visible) continue;
                    if (m_strip.Items.Count > 0) m_strip.Items.Add(new ToolStripSeparator());
                    m_strip.Items.Add(new ToolStripLabel(group.Text) { Font = new Font(Font, FontStyle.Bold), Enabled = group.Enabled });
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        if (link.BeginGroup) m_strip.Items.Add(new ToolStripSeparator());
                        link.Item.Ribbon = this;
                        ToolStripItem view = link.Item.CreateView(false);
                        // A disabled group disables its items; an enabled one leaves them as they are.
                        if (!group.Enabled) view.Enabled = false;
                        m_strip.Items.Add(view);
                    }
                }
            }
            m_strip.ResumeLayout();
        }
    }

    /// <summary>Shows its items as a context menu.</summary>
    public class RadialMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip m_menu;

        public RadialMenu() { }
        public RadialMenu(IContainer container) { container?.Add(this); }

        public string Name { get; set; }
        public Image Glyph { get; set; }
        public int InnerRadius { get; set; }
        public Color MenuColor { get; set; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>Opens the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint, bool ignoreMouseClick)
        {
            // This stub ignores ignoreMouseClick and shows the items as a plain context menu.
            // DevExpress draws them on a ring, but here InnerRadius, MenuColor and Glyph change
            // nothing.
            if (m_menu != null) m_menu.Dispose();
            m_menu = new ContextMenuStrip();
            foreach (BarItemLink link in ItemLinks)
            {
                if (link.BeginGroup && m_menu.Items.Count > 0) m_menu.Items.Add(new ToolStripSeparator());
                link.Item.Ribbon = link.Item.Ribbon ?? Ribbon;
                m_menu.Items.Add(link.Item.CreateView(true));
            }
            m_menu.Show(screenPoint);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_menu?.Dispose();
            base.Dispose(disposing);
        }
    }
}
