// Stand-in for the DevExpress WinForms suite (XtraBars): bar items as components. Each place
// that shows an item (a ribbon group, a sub menu, a radial menu) gets its own ToolStripItem
// view, which follows the item's caption, glyph, state and visibility.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4 }

    /// <summary>
    /// This stub's ItemClickEventArgs carries nothing, unlike the DevExpress class, which gives
    /// handlers the clicked Item and Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>The model of a bar item; views are made by CreateView and kept up to date.</summary>
    public abstract class BarItem : Component
    {
        private readonly List<ToolStripItem> m_views = new List<ToolStripItem>();
        private string m_caption = string.Empty;
        private Image m_glyph;
        private Image m_largeGlyph;
        private int m_imageIndex = -1;
        private bool m_enabled = true;
        private BarItemVisibility m_visibility = BarItemVisibility.Always;

        public string Name { get; set; }
        public int Id { get; set; }
        public bool AllowRightClickInMenu { get; set; } = true;
        public RibbonItemStyles RibbonStyle { get; set; }

        public string Caption { get { return m_caption; } set { m_caption = value ?? string.Empty; Refresh(); } }
        public Image Glyph { get { return m_glyph; } set { m_glyph = value; Refresh(); } }
        public Image LargeGlyph { get { return m_largeGlyph; } set { m_largeGlyph = value; Refresh(); } }
        /// <summary>An image of the ribbon's Images, used when the item has no glyph.</summary>
        public int ImageIndex { get { return m_imageIndex; } set { m_imageIndex = value; Refresh(); } }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return m_visibility; } set { m_visibility = value; Refresh(); } }

        internal RibbonControl Ribbon { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;

        /// <summary>Does what a click does; nothing while the item is disabled.</summary>
        public void PerformClick()
        {
            if (m_enabled) OnClick();
        }

        protected virtual void OnClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        protected void OnDoubleClick()
        {
            ItemDoubleClick?.Invoke(this, new ItemClickEventArgs());
        }

        /// <summary>A new view of the item, for a tool strip or for a menu.</summary>
        internal ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = NewView(inMenu);
            m_views.Add(view);
            view.Disposed += (s, e) => m_views.Remove(view);
            ApplyTo(view);
            return view;
        }

        protected virtual ToolStripItem NewView(bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => { Ribbon?.CloseOverflow(); PerformClick(); };
            return view;
        }

        protected virtual void ApplyTo(ToolStripItem view)
        {
            bool large = (RibbonStyle & RibbonItemStyles.Large) != 0 && !(view is ToolStripMenuItem);
            view.Text = m_caption;
            view.Image = (large ? m_largeGlyph ?? m_glyph : m_glyph ?? m_largeGlyph) ?? (m_imageIndex >= 0 ? Ribbon?.Images?.Images[m_imageIndex] : null);
            view.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            view.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            view.Enabled = m_enabled;
            // In this stub only Never hides a view, so OnlyInCustomizing items stay visible; in
            // DevExpress those items are hidden outside customization.
            view.Visible = m_visibility != BarItemVisibility.Never;
        }

        protected void Refresh()
        {
            foreach (ToolStripItem view in m_views.ToArray()) ApplyTo(view);
        }
    }

    /// <summary>
    /// A button. With ButtonStyle Check a click toggles Down before ItemClick, so handlers read
    /// the new state; every change of Down, also from code, raises DownChanged.
    /// </summary>
    public class BarButtonItem : BarItem
    {
        private bool m_down;

        public BarButtonStyle ButtonStyle { get; set; }

        public bool Down
        {
            get { return m_down; }
            set
            {
                if (m_down == value) return;
                m_down = value;
                Refresh();
                DownChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        public event ItemClickEventHandler DownChanged;

        protected override void OnClick()
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !Down;
            base.OnClick();
        }

        protected override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            if (view is ToolStripButton button) button.Checked = m_down;
            else if (view is ToolStripMenuItem menuItem) menuItem.Checked = m_down;
        }
    }

    /// <summary>A check item: a click toggles Checked and raises CheckedChanged, then ItemClick.</summary>
    public class BarCheckItem : BarItem
    {
        private bool m_checked;

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value) return;
                m_checked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        protected override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            if (view is ToolStripButton button) button.Checked = m_checked;
            else if (view is ToolStripMenuItem menuItem) menuItem.Checked = m_checked;
        }
    }

    /// <summary>A text shown in the bar.</summary>
    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// This stub keeps TextAlignment but never applies it to the label, while DevExpress uses
        /// it to align the item's text.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem NewView(bool inMenu)
        {
            return new ToolStripLabel();
        }
    }

    /// <summary>A drop-down whose entries are the items in LinksPersistInfo.</summary>
    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public int LargeWidth { get; set; }

        protected override ToolStripItem NewView(bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            view.DoubleClickEnabled = true;
            view.DoubleClick += (s, e) => { if (Enabled) OnDoubleClick(); };
            view.Click += (s, e) => PerformClick();
            // A placeholder lets the drop-down open; the entries are made when it opens.
            view.DropDownItems.Add(new ToolStripMenuItem());
            view.DropDownOpening += (s, e) =>
            {
                var old = new ToolStripItem[view.DropDownItems.Count];
                view.DropDownItems.CopyTo(old, 0);
                view.DropDownItems.Clear();
                foreach (ToolStripItem item in old) item.Dispose();
                foreach (LinkPersistInfo link in LinksPersistInfo)
                {
                    if (link.Item == null) continue;
                    link.Item.Ribbon = link.Item.Ribbon ?? Ribbon;
                    view.DropDownItems.Add(link.Item.CreateView(true));
                }
            };
            return view;
        }
    }

    /// <summary>A caption beside an editor; the editor is the combo box of Edit.</summary>
    public class BarEditItem : BarItem
    {
        private object m_editValue;
        private RepositoryItem m_edit;
        private bool m_applying;

        public BarItemLinkAlignment Alignment { get; set; }
        public HorzAlignment CaptionAlignment { get; set; }

        public RepositoryItem Edit
        {
            get { return m_edit; }
            set
            {
                if (m_edit is RepositoryItemComboBox oldCombo) oldCombo.Changed -= OnEditChanged;
                m_edit = value;
                if (m_edit is RepositoryItemComboBox newCombo) newCombo.Changed += OnEditChanged;
                Refresh();
            }
        }

        /// <summary>Every new value, also one set from code, raises EditValueChanged.</summary>
        public object EditValue
        {
            get { return m_editValue; }
            set
            {
                if (Equals(m_editValue, value)) return;
                m_editValue = value;
                Refresh();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        private void OnEditChanged(object sender, EventArgs e) { Refresh(); }

        protected override ToolStripItem NewView(bool inMenu)
        {
            var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            var label = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 0) };
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
            panel.Controls.Add(label);
            panel.Controls.Add(combo);
            // Every choice, by mouse or key (Mono commits a mouse pick only), but not ApplyTo's.
            combo.SelectedIndexChanged += (s, e) => { if (!m_applying) EditValue = combo.SelectedItem; };
            return new ToolStripControlHost(panel);
        }

        protected override void ApplyTo(ToolStripItem view)
        {
            m_applying = true;
            view.Enabled = Enabled;
            view.Visible = Visibility != BarItemVisibility.Never;
            var panel = (FlowLayoutPanel)((ToolStripControlHost)view).Control;
            panel.Controls[0].Text = Caption;
            var combo = (ComboBox)panel.Controls[1];
            combo.Items.Clear();
            // In this stub, an editor other than a combo box leaves an empty list, whereas
            // DevExpress shows that repository item's own editor.
            if (m_edit is RepositoryItemComboBox edit)
            {
                foreach (object item in edit.Items) combo.Items.Add(item);
            }
            combo.SelectedIndex = m_editValue == null ? -1 : combo.Items.IndexOf(m_editValue);
            m_applying = false;
        }
    }

    /// <summary>An item shown in a group or menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }

        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event EventHandler Changed;

        public BarItemLink Add(BarItem item) { return Add(item, false); }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        /// <summary>Key tips are not shown; visible = false adds no link.</summary>
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool visible)
        {
            return visible ? Add(item, beginGroup) : null;
        }

        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An entry of a sub menu, as the designer writes it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        /// <summary>
        /// This stub ignores the user-defined flags and paint style, while in DevExpress they set
        /// the link's own paint style.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { }

        public BarItem Item { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (LinkPersistInfo link in links) Add(link); }
    }
}
