using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Velsalor.ProjectList;

namespace Velsalor
{
    /// <summary>
    /// The document tabs: a footage tab (ui_footage) or a group tab (ui_footage_group), opened by a
    /// double-click in the project explorer, one per footage or group.
    /// </summary>
    public partial class ui_main
    {
        /// <summary>
        /// An open tab: the form, the dock panel that holds it, and its document.
        /// </summary>
        private class OpenTab
        {
            internal Form Form;
            internal DockPanel Panel;
            internal Document Document;
        }

        /// <summary>
        /// The open tabs by the footage or group they show.
        /// </summary>
        private readonly Dictionary<object, OpenTab> m_documents = new Dictionary<object, OpenTab>();

        private void m_tvProject_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Element element = e.Node as Element;
            if (element == null)
            {
                return;
            }
            if (element.GetType() == ElementType.FOOTAGE)
            {
                OpenFootageTab((Project.Footage)element.GetData());
            }
            else if (element.GetType() == ElementType.FOOTAGE_GROUP)
            {
                OpenFootageGroupTab((Project.FootageGroup)element.GetData());
            }
        }

        /// <summary>
        /// Opens the footage's tab, or brings it to the front when it is open.
        /// </summary>
        internal Form OpenFootageTab(Project.Footage footage)
        {
            if (ActivateDocument(footage))
            {
                return m_documents[footage].Form;
            }
            ui_footage form = new ui_footage(footage, false, footage.NumberOfImages(), footage.TriggerPosition(), m_logger);
            form.ExportVideoStartEvent += delegate (object value0) { EnableWindow(false); };
            form.ExportVideoStopEvent += delegate (object value0) { EnableWindow(true); };
            AddDocument(footage, form, footage.Name());
            return form;
        }

        /// <summary>
        /// Opens the group's tab, or brings it to the front when it is open.
        /// </summary>
        internal Form OpenFootageGroupTab(Project.FootageGroup group)
        {
            if (ActivateDocument(group))
            {
                return m_documents[group].Form;
            }
            ui_footage_group form = new ui_footage_group(group, m_logger);
            form.ExportVideoStartEvent += delegate (object sender) { EnableWindow(false); };
            form.ExportVideoStopEvent += delegate (object sender) { EnableWindow(true); };
            AddDocument(group, form, group.Name());
            return form;
        }

        private bool ActivateDocument(object data)
        {
            OpenTab open;
            if (!m_documents.TryGetValue(data, out open))
            {
                return false;
            }
            m_tabbedView.Controller.Activate(open.Document);
            return true;
        }

        /// <summary>
        /// Puts the form into a floating dock panel made as for the footage tabs
        /// (ui_footage_group.AddTabPanel), with its close button, and docks that as a tab; the tab
        /// goes when the form closes.
        /// </summary>
        private void AddDocument(object data, Form form, string name)
        {
            DockPanel panel = ui_footage_group.AddTabPanel(m_dockManager, name);
            panel.Options.ShowCloseButton = true;

            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            panel.Controls.Add(form);
            panel.Tabbed = false;
            Document document = (Document)m_tabbedView.AddDocument(panel.FloatForm);
            m_tabbedView.Controller.Dock(document);
            m_tabbedView.Controller.Activate(document);
            m_documents[data] = new OpenTab { Form = form, Panel = panel, Document = document };
            form.FormClosed += delegate (object sender, FormClosedEventArgs e) { RemoveDocument(data); };
            form.Show();
            LogMessageInfo("Tab '" + name + "' opened.");
        }

        private void RemoveDocument(object data)
        {
            OpenTab open;
            if (!m_documents.TryGetValue(data, out open))
            {
                return;
            }
            m_documents.Remove(data);
            // The focus leaves the tab while its page is still there: Mono's tab control, given
            // the focus when its last page goes, reads the page it no longer has.
            if (open.Panel.FloatForm != null && open.Panel.FloatForm.ContainsFocus)
            {
                this.ActiveControl = m_tvProject;
            }
            m_tabbedView.RemoveDocument(open.Panel.FloatForm);
            m_dockManager.RemovePanel(open.Panel);
            open.Panel.Dispose();
        }

        /// <summary>
        /// Closes the tab that shows the footage or group, and for a group the tabs of its
        /// footages.
        /// </summary>
        private void CloseDocumentOf(object data)
        {
            Project.FootageGroup group = data as Project.FootageGroup;
            if (group != null)
            {
                foreach (Project.Footage footage in group)
                {
                    CloseDocumentOf(footage);
                }
            }
            OpenTab open;
            if (!m_documents.TryGetValue(data, out open))
            {
                return;
            }
            ui_footage footage_tab = open.Form as ui_footage;
            if (footage_tab != null)
            {
                footage_tab.ExternalClose();
            }
            else
            {
                open.Form.Close();
            }
            RemoveDocument(data);
        }

        /// <summary>
        /// Closes every tab, as when the project closes.
        /// </summary>
        private void CloseDocuments()
        {
            foreach (object data in new List<object>(m_documents.Keys))
            {
                CloseDocumentOf(data);
            }
        }

        /// <summary>
        /// While a tab exports a video the main window takes no input.
        /// </summary>
        private void EnableWindow(bool enable)
        {
            m_ribbon.Enabled = enable;
            m_dpDevices.Enabled = enable;
            m_dpProject.Enabled = enable;
        }
    }
}
