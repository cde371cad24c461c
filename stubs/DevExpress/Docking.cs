// Stand-in for the DevExpress WinForms suite (XtraBars.Docking, XtraBars.Docking2010): dock
// panels with a caption whose content sits in a ControlContainer, floating panels in a
// FloatForm, and a tabbed view of documents over a TabControl.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public class DockPanelOptions
    {
        public bool AllowDockAsTabbedDocument { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
        public bool FloatOnDblClick { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    public class DockingOptions
    {
        public bool FloatOnDblClick { get; set; } = true;
    }

    /// <summary>The content area of a dock panel; it fills the panel below its caption.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public class DockPanelCollection : Collection<DockPanel>
    {
        private readonly Action<DockPanel> m_onAdd;

        internal DockPanelCollection(Action<DockPanel> onAdd) { m_onAdd = onAdd; }

        public void AddRange(DockPanel[] panels) { foreach (DockPanel panel in panels) Add(panel); }

        protected override void InsertItem(int index, DockPanel item)
        {
            base.InsertItem(index, item);
            m_onAdd?.Invoke(item);
        }
    }

    /// <summary>
    /// A panel with a caption. Controls.Add puts a control into the panel's ControlContainer
    /// (a ControlContainer added by the designer becomes that container). Docked Float, the
    /// panel lives in its FloatForm.
    /// </summary>
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20;
        private DockingStyle m_dock = DockingStyle.Left;
        private Form m_floatForm;

        public DockPanel()
        {
            Padding = new Padding(0, CaptionHeight, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw, true);
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; };
            base.Dock = DockStyle.Left;
        }

        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public Size FloatSize { get; set; } = new Size(200, 200);
        public bool FloatVertical { get; set; }
        public bool Tabbed { get; set; }
        public bool DockedAsTabbedDocument { get; set; }

        /// <summary>The container of the panel's content, made on first use.</summary>
        internal ControlContainer ControlContainer { get; private set; }

        /// <summary>The window of a floating panel; null while the panel is docked.</summary>
        public Form FloatForm { get { return m_floatForm; } }

        public new DockingStyle Dock
        {
            get { return m_dock; }
            set
            {
                m_dock = value;
                if (value == DockingStyle.Float)
                {
                    MakeFloatForm();
                    return;
                }
                if (m_floatForm != null)
                {
                    Form floatForm = m_floatForm;
                    m_floatForm = null;
                    floatForm.Controls.Remove(this);
                    floatForm.Dispose();
                }
                Padding = new Padding(0, CaptionHeight, 0, 0);
                base.Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString());
            }
        }

        /// <summary>MDI documents are not provided: panels are shown as tabs of a TabbedView.</summary>
        public void DockAsMdiDocument(bool mdi) { }

        private void MakeFloatForm()
        {
            if (m_floatForm != null) return;
            Parent?.Controls.Remove(this);
            m_floatForm = new Form
            {
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                ClientSize = FloatSize,
                Text = Text,
            };
            // The window's title is the caption.
            Padding = Padding.Empty;
            base.Dock = DockStyle.Fill;
            m_floatForm.Controls.Add(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_floatForm != null) m_floatForm.Text = Text;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Padding.Top < CaptionHeight) return;
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 8, CaptionHeight), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new DockPanelControls(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_floatForm != null)
            {
                Form floatForm = m_floatForm;
                m_floatForm = null;
                floatForm.Controls.Remove(this);
                floatForm.Dispose();
            }
            base.Dispose(disposing);
        }

        private class DockPanelControls : Control.ControlCollection
        {
            private readonly DockPanel m_panel;

            public DockPanelControls(DockPanel panel) : base(panel) { m_panel = panel; }

            public override void Add(Control value)
            {
                if (value is ControlContainer container)
                {
                    m_panel.ControlContainer = container;
                    base.Add(container);
                    return;
                }
                if (m_panel.ControlContainer == null || m_panel.ControlContainer.IsDisposed || m_panel.ControlContainer.Parent != m_panel)
                {
                    m_panel.ControlContainer = new ControlContainer();
                    base.Add(m_panel.ControlContainer);
                }
                m_panel.ControlContainer.Controls.Add(value);
            }
        }
    }

    /// <summary>Keeps the panels of a form; AddPanel makes new ones.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager()
        {
            Panels = new DockPanelCollection(null);
            RootPanels = new DockPanelCollection(panel => { if (!Panels.Contains(panel)) Panels.Add(panel); });
        }

        public DockManager(IContainer container) : this() { container?.Add(this); }

        public ContainerControl Form { get; set; }
        /// <summary>Kept only: the stand-in keeps the z-order the designer gives.</summary>
        public StringCollection TopZIndexControls { get; } = new StringCollection();
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public DockPanelCollection RootPanels { get; }
        public DockPanelCollection Panels { get; }

        /// <summary>A new panel; docked ones go onto the form, a Float one into its FloatForm.</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel();
            RootPanels.Add(panel);
            panel.Dock = dock;
            if (dock != DockingStyle.Float) Form?.Controls.Add(panel);
            return panel;
        }

        public void RemovePanel(DockPanel panel)
        {
            Panels.Remove(panel);
            RootPanels.Remove(panel);
            if (panel.FloatForm == null) panel.Parent?.Controls.Remove(panel);
        }

        /// <summary>Lays the form out now, so that sizes read next are current.</summary>
        public void ForceInitialize()
        {
            Form?.PerformLayout();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.XtraBars.Docking2010.Views;

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView view in views) Add(view); }
    }

    /// <summary>Puts its View on the ContainerControl, filling it.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        private ContainerControl m_containerControl;
        private BaseView m_view;

        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public ContainerControl ContainerControl
        {
            get { return m_containerControl; }
            set { m_containerControl = value; Attach(); }
        }

        public BaseView View
        {
            get { return m_view; }
            set { m_view = value; Attach(); }
        }

        private void Attach()
        {
            if (m_view == null || m_containerControl == null) return;
            Control host = m_view.HostControl;
            if (host.Parent == m_containerControl) return;
            m_containerControl.Controls.Add(host);
            host.BringToFront();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    using DevExpress.XtraBars.Docking;

    public class BaseDocument
    {
        internal BaseDocument(Control control, TabPage page) { Control = control; Page = page; }

        internal Control Control { get; }
        internal TabPage Page { get; }

        /// <summary>A dock panel's document can be closed when the panel shows its close button; any other can.</summary>
        internal bool CanClose
        {
            get
            {
                DockPanel panel = Control.Controls.Count > 0 ? Control.Controls[0] as DockPanel : null;
                return panel == null || panel.Options.ShowCloseButton;
            }
        }

        /// <summary>Closes the form the document shows (the one in its dock panel); its owner removes the document.</summary>
        internal void Close()
        {
            (FirstForm(Control) ?? Control as Form)?.Close();
        }

        private static Form FirstForm(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                Form form = child as Form ?? FirstForm(child);
                if (form != null) return form;
            }
            return null;
        }
    }

    public class DocumentCollection : ReadOnlyCollection<BaseDocument>
    {
        internal DocumentCollection(IList<BaseDocument> list) : base(list) { }
    }

    /// <summary>Shows each document on a page of a TabControl.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private readonly List<BaseDocument> m_documents = new List<BaseDocument>();
        protected readonly TabControl m_tabs = new TabControl { Dock = DockStyle.Fill };

        protected BaseView()
        {
            Documents = new DocumentCollection(m_documents);
            // The tab of a document that can be closed shows a close glyph on its right.
            m_tabs.DrawMode = TabDrawMode.OwnerDrawFixed;
            m_tabs.Padding = new Point(12, 3);
            m_tabs.DrawItem += OnDrawTab;
            m_tabs.MouseUp += OnTabMouseUp;
        }

        public DocumentCollection Documents { get; }

        internal Control HostControl { get { return m_tabs; } }

        /// <summary>The document of the selected page; null when there is none.</summary>
        public BaseDocument ActiveDocument
        {
            get { return m_documents.Find(d => d.Page == m_tabs.SelectedTab); }
        }

        /// <summary>Puts the control (a form stops being top-level) on a new page.</summary>
        public BaseDocument AddDocument(Control control)
        {
            if (control is Form form)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }
            var page = new TabPage(control.Text);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            control.Visible = true;
            BaseDocument document = NewDocument(control, page);
            m_documents.Add(document);
            m_tabs.TabPages.Add(page);
            return document;
        }

        /// <summary>Removes the page of the document that is the control or holds it; the control itself is left to its owner.</summary>
        public void RemoveDocument(Control control)
        {
            BaseDocument document = m_documents.Find(d => d.Control == control || d.Control.Contains(control));
            if (document == null) return;
            m_documents.Remove(document);
            OnRemoved(document);
            // Mono's TabControl reads its selected page while that page goes (when the focus
            // leaves it) at an index it has not yet moved: a neighbour, or none, is selected first.
            int index = m_tabs.TabPages.IndexOf(document.Page);
            if (index == m_tabs.SelectedIndex) m_tabs.SelectedIndex = m_tabs.TabCount == 1 ? -1 : index == 0 ? 1 : index - 1;
            m_tabs.TabPages.Remove(document.Page);
            document.Page.Controls.Remove(document.Control);
            document.Page.Dispose();
        }

        private static Rectangle CloseGlyph(Rectangle tab)
        {
            return new Rectangle(tab.Right - 14, tab.Top + (tab.Height - 8) / 2, 8, 8);
        }

        private void OnDrawTab(object sender, DrawItemEventArgs e)
        {
            TabPage page = m_tabs.TabPages[e.Index];
            TextRenderer.DrawText(e.Graphics, page.Text, e.Font, new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 18, e.Bounds.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            BaseDocument document = m_documents.Find(d => d.Page == page);
            if (document == null || !document.CanClose) return;
            Rectangle glyph = CloseGlyph(e.Bounds);
            e.Graphics.DrawLine(SystemPens.ControlText, glyph.Left, glyph.Top, glyph.Right, glyph.Bottom);
            e.Graphics.DrawLine(SystemPens.ControlText, glyph.Left, glyph.Bottom, glyph.Right, glyph.Top);
        }

        /// <summary>A click on a tab's close glyph closes its document, once the click is over.</summary>
        private void OnTabMouseUp(object sender, MouseEventArgs e)
        {
            for (int index = 0; e.Button == MouseButtons.Left && index < m_tabs.TabCount; index++)
            {
                BaseDocument document = m_documents.Find(d => d.Page == m_tabs.TabPages[index]);
                if (document == null || !document.CanClose || !CloseGlyph(m_tabs.GetTabRect(index)).Contains(e.Location)) continue;
                m_tabs.BeginInvoke((Action)document.Close);
                return;
            }
        }

        internal void SelectPage(BaseDocument document)
        {
            if (document != null && m_documents.Contains(document)) m_tabs.SelectedTab = document.Page;
        }

        protected abstract BaseDocument NewDocument(Control control, TabPage page);
        protected virtual void OnRemoved(BaseDocument document) { }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_tabs.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    using DevExpress.XtraBars.Docking2010.Views;

    public class DocumentGroup
    {
        public List<Document> Items { get; } = new List<Document>();
    }

    public class Document : BaseDocument
    {
        internal Document(Control control, TabPage page, DocumentGroup parent) : base(control, page) { Parent = parent; }

        /// <summary>The group of tabs; Items.IndexOf gives the document's tab index.</summary>
        public DocumentGroup Parent { get; }
    }

    public class TabbedViewController
    {
        private readonly TabbedView m_view;

        internal TabbedViewController(TabbedView view) { m_view = view; }

        /// <summary>A document is a tab already.</summary>
        public void Dock(Document document) { }
        public void Activate(BaseDocument document) { m_view.SelectPage(document); }
        public void Select(Document document) { m_view.SelectPage(document); }
    }

    public class TabbedView : BaseView
    {
        private readonly DocumentGroup m_group = new DocumentGroup();

        public TabbedView() { Controller = new TabbedViewController(this); }
        public TabbedView(IContainer container) : this() { container?.Add(this); }

        public TabbedViewController Controller { get; }

        protected override BaseDocument NewDocument(Control control, TabPage page)
        {
            var document = new Document(control, page, m_group);
            m_group.Items.Add(document);
            return document;
        }

        protected override void OnRemoved(BaseDocument document) { m_group.Items.Remove((Document)document); }
    }
}
