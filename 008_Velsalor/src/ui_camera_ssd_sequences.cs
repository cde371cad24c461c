/*
 * Embedded, borderless form that shows SSD information (name, serial, total and free size, format
 * version) above a list of recorded sequences and an embedded details view, and turns user actions
 * into events for a host. The host pushes data in through the Information setters and through
 * SequencesNumbers or SequencesDescriptions, which rebuild the list. The form performs no drive
 * operations itself. Every selection change runs UpdateControls, which enables each toolbar button
 * together with its context-menu twin and reports whether deletion is possible. Construction and
 * Clear both go through InitializeControls, which empties the list, resets the labels and
 * recreates the details form.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Velsalor;
using Velsalor.DotNet;
using Velsalor.Resource;

namespace Velsalor 
{

/// \brief   Embedded form that shows the SSD information and the sequences recorded on the SSD.
///
/// \ingroup GROUP_camera
/// \nosubgrouping
///
/// \class   ui_camera_ssd_sequences
/// \extends System.Windows.Forms.Form

public partial class ui_camera_ssd_sequences : Form
{
    private System.Windows.Forms.ListView m_lvSequencesSSD;
    private DevExpress.XtraEditors.GroupControl m_gpSequences;
    private DevExpress.XtraEditors.GroupControl m_gpInformation;
    private DevExpress.XtraEditors.SplitContainerControl m_scSequences;
    private System.Windows.Forms.Panel m_panelSequenceDetails;
    private System.Windows.Forms.Label m_lbInfoAvailableSizeLabel;
    private System.Windows.Forms.Label m_lbInfoSizeLabel;
    private System.Windows.Forms.Label m_lbInfoSerialLabel;
    private System.Windows.Forms.Label m_lbInfoNameLabel;
    private System.Windows.Forms.Label m_lbInfoAvailableSize;
    private System.Windows.Forms.Label m_lbInfoSize;
    private System.Windows.Forms.Label m_lbInfoSerial;
    private System.Windows.Forms.Label m_lbInfoName;
    private System.Windows.Forms.TableLayoutPanel m_tableInformation;
    private System.Windows.Forms.Label m_lbInfoFormatVersionLabel;
    private System.Windows.Forms.Label m_lbInfoFormatVersion;
    private System.Windows.Forms.ColumnHeader m_colSequenceNumber;
    /// <summary>
    /// Child form shown inside m_panelSequenceDetails. InitializeSequenceDetails disposes and
    /// replaces it, so a reference to it must not be kept across Clear.
    /// </summary>
    private ui_camera_ssd_sequences_details m_uiSequenceDetails;
    private System.Windows.Forms.ToolStrip m_tsSSDSequence;
    private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceDelete;
    /// <summary>
    /// Context menu of the list. Its items mirror the toolbar buttons, and UpdateControls enables
    /// and disables each pair together.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip m_cmenuSSDSequence;
    private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDSequenceDelete;
    private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceFormat;
    private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceRefresh;
    private System.Windows.Forms.ToolStripSeparator m_tsbtnSSDSequenceSeparator1;
    private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceDescription;
    private System.Windows.Forms.Panel m_panelInformation;
    private System.Windows.Forms.Panel m_panelSequences;
    private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDSequenceDescription;
    private System.Windows.Forms.ColumnHeader m_colSequenceDescription;
    private System.Windows.Forms.ToolStripSeparator m_cbtnSSDSequenceSeparator1;
    private System.Windows.Forms.ToolStripSeparator m_cbtnSSDSequenceSeparator2;
    private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDSequenceSaveToProject;
    private System.Windows.Forms.ToolStripSeparator m_tsbtnSSDSequenceSeparator2;
    private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceSaveToProject;
    private System.Windows.Forms.ToolStripButton m_tsbtnSSDSequenceExportToAVI;
    private System.Windows.Forms.ToolStripMenuItem m_cbtnSSDSequenceExportToAVI;
    /// <summary>
    /// Container passed to the context menu strip's constructor in InitializeComponent. Dispose
    /// releases it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Compared against the lowest selected index in UpdateControls to enable the description
    /// controls. The value -1, set here and by Clear, matches no index, so those controls stay
    /// disabled while it holds.
    /// </summary>
    long m_selected_sequence_no = -1;

    #region Events 
    /// <summary>
    /// Raised on double-click with the value of the first selected row.
    /// </summary>
    public delegate void SelectedSequenceChangedEventHandler(object sender, int sequence_no);
    public event SelectedSequenceChangedEventHandler SelectedSequenceChanged;

    /// <summary>
    /// Raised by UpdateControls on every selection change, carrying the same flag it applies to
    /// both delete controls.
    /// </summary>
    public delegate void DeleteSSDSequencePossibleEventHandler(object sender, bool enable);
    public event DeleteSSDSequencePossibleEventHandler DeleteSSDSequencePossible;
    public delegate void DeleteSSDSequenceEventHandler(object sender);
    public event DeleteSSDSequenceEventHandler DeleteSSDSequence;
    public delegate void EditSequenceDescriptionSSDEventHandler(object sender);
    public event EditSequenceDescriptionSSDEventHandler EditSequenceDescriptionSSD;
    public delegate void RefreshSSDSequenceEventHandler(object sender);
    public event RefreshSSDSequenceEventHandler RefreshSSDSequence;
    public delegate void FormatSSDSequenceEventHandler(object sender);
    public event FormatSSDSequenceEventHandler FormatSSDSequence;

    /// <summary>
    /// The list argument is the list view's own SelectedItems collection, so handlers see the
    /// selection as it is when they read it, not a copy taken at click time.
    /// </summary>
    public delegate void SaveSequencesFromSSDToProjectEventHandler(object sender, ListView.SelectedListViewItemCollection list);
    public event SaveSequencesFromSSDToProjectEventHandler SaveSequencesFromSSDToProject;

    public delegate void ExportSequencesFromSSDToAVIEventHandler(object sender, ListView.SelectedListViewItemCollection list);
    public event ExportSequencesFromSSDToAVIEventHandler ExportSequencesFromSSDToAVI;

    protected void raise_SelectedSequenceChanged(object sender, int sequence_no)
    {
        // The delegate is copied to a local first, so a handler removed between the null check and
        // the call cannot turn the call into a null invocation. Every other raise_ method follows
        // the same pattern.
        SelectedSequenceChangedEventHandler handler = SelectedSequenceChanged;
        if (handler != null)
        {
            handler(sender, sequence_no);
        }
    }

    protected void raise_DeleteSSDSequencePossible(object sender, bool enable)
    {
        DeleteSSDSequencePossibleEventHandler handler = DeleteSSDSequencePossible;
        if (handler != null)
        {
            handler(sender, enable);
        }
    }

    protected void raise_DeleteSSDSequence(object sender)
    {
        DeleteSSDSequenceEventHandler handler = DeleteSSDSequence;
        if (handler != null)
        {
            handler(sender);
        }
    }

    protected void raise_EditSequenceDescriptionSSD(object sender)
    {
        EditSequenceDescriptionSSDEventHandler handler = EditSequenceDescriptionSSD;
        if (handler != null)
        {
            handler(sender);
        }
    }

    protected void raise_RefreshSSDSequence(object sender)
    {
        RefreshSSDSequenceEventHandler handler = RefreshSSDSequence;
        if (handler != null)
        {
            handler(sender);
        }
    }

    protected void raise_FormatSSDSequence(object sender)
    {
        FormatSSDSequenceEventHandler handler = FormatSSDSequence;
        if (handler != null)
        {
            handler(sender);
        }
    }

    protected void raise_SaveSequencesFromSSDToProject(object sender, ListView.SelectedListViewItemCollection list)
    {
        SaveSequencesFromSSDToProjectEventHandler handler = SaveSequencesFromSSDToProject;
        if (handler != null)
        {
            handler(sender, list);
        }
    }

    protected void raise_ExportSequencesFromSSDToAVI(object sender, ListView.SelectedListViewItemCollection list)
    {
        ExportSequencesFromSSDToAVIEventHandler handler = ExportSequencesFromSSDToAVI;
        if (handler != null)
        {
            handler(sender, list);
        }
    }
    #endregion
    
    /**
     * Constructor for the ui_camera_ssd_sequences
     */ 
    public ui_camera_ssd_sequences()
    {
        m_uiSequenceDetails = null;
        // Set only after both initialization steps return, so the finally block can tell an
        // exception from normal completion without catching it. The exception still propagates to
        // the caller.
        bool initializationOk = false;
        try
        {
            this.InitializeComponent();
            this.InitializeControls();

            initializationOk = true;
        }
        finally
        {
            if (!initializationOk)
            {
                // If an exception occurs during construction, we have to explicitly call the
                // Dispose function. In this case Visual Studio does not automatically
                // generate the calls to destroy the controls.
                base.Dispose(true);
            }
        }
    }
   
    /**
     * Dispose a ui_camera_ssd_sequences.
     * This function cleans up the object and can be called by the garbage collector.
     *
     * @param [in]      disposing   True if the destructor is called explicit by the object itself.
     */
    protected override void Dispose(bool disposing)
    {
        // Child controls are released by base.Dispose. The components container additionally holds
        // non-control components such as the context menu strip.
        if (disposing)
        {
            // code to free managed resources
            if (components != null)
            {
                components.Dispose();
            }
        }
        
        // Done
        base.Dispose( disposing );
    }
    
    // BEGIN OF USER CODE SECTION

    /**
     * Create a list containing all given descriptions
     * @param [in]  descriptions    List of descriptions
     */
    private void FillListViewSequences(List<string> descriptions)
    {
        // Items are removed from the end, so RemoveAt does not shift the indices still to be
        // visited. Each removed item is then disposed.
        for (int i = m_lvSequencesSSD.Items.Count - 1; i >= 0; i--)
        {
            // This cast assumes that every item in the list is a
            // Velsalor.DotNet.WinForm.ListViewItem. Both fill methods only ever add that type, and
            // adding any other item type would make this line throw.
            Velsalor.DotNet.WinForm.ListViewItem listViewItem = (Velsalor.DotNet.WinForm.ListViewItem)m_lvSequencesSSD.Items[i];
            m_lvSequencesSSD.Items.RemoveAt(i);
            if (listViewItem != null)
            {                
                ((IDisposable)listViewItem).Dispose();
            }
        }

        // One row per description: the first column shows the 1-based number as text, and the
        // description goes into a sub-item. For descriptions {"A","B"} the rows read 1/A and 2/B.
        // A null list throws at descriptions.Count, and an empty list leaves the view empty.
        for (long i = 0; i < descriptions.Count; i++)
        {
            long sequenceNumber = i + 1;
            Velsalor.DotNet.WinForm.ListViewItem lvItem = new Velsalor.DotNet.WinForm.ListViewItem(System.Convert.ToString(sequenceNumber), i);
            // List indexing takes an int, and i stays below Count, so the cast cannot lose digits.
            string sequenceDescription = descriptions[(int)i];
            lvItem.SubItems.Add(sequenceDescription);
            m_lvSequencesSSD.Items.Add(lvItem);
        }
    }

    /**
     * Create a list containing 'nof_sequences' default sequence names.
     * @param [in}  nof_sequences   Number of sequences.
     */
    private void FillListViewSequences(long nof_sequences)
    {
        // Delete the current items of list view.
        for (int i = m_lvSequencesSSD.Items.Count - 1; i >= 0; i--)
        {
            // Same end-first removal and disposal as the description overload. The cast throws if
            // an item of another type is in the list.
            Velsalor.DotNet.WinForm.ListViewItem listViewItem = (Velsalor.DotNet.WinForm.ListViewItem)m_lvSequencesSSD.Items[i];
            m_lvSequencesSSD.Items.RemoveAt(i);
            if (listViewItem != null)
            {                
                ((IDisposable)listViewItem).Dispose();
            }
        }

        // Adds nof_sequences rows named by CreateSequenceName, with no description sub-item. For 3
        // the rows run from Sequence - 1 to Sequence - 3, and zero or a negative count leaves the
        // list empty.
        for (long i = 0; i < nof_sequences; i++)
        {
            long sequenceNumber = i + 1;
            Velsalor.DotNet.WinForm.ListViewItem lvItem = new Velsalor.DotNet.WinForm.ListViewItem(CreateSequenceName(sequenceNumber), i);
            m_lvSequencesSSD.Items.Add(lvItem);
        }
    }

    /**
     * Initialize controls
     */
    private void InitializeControls()
    {
        // Initialize some controls
        Size lvSize = m_lvSequencesSSD.ClientSize;
        // Stretches the description column to the list's client width at this moment, minus the
        // width of the number column, so together the two columns fill the visible width.
        m_colSequenceDescription.Width = lvSize.Width - m_colSequenceNumber.Width;
        
        // Empties the list, which is how Clear drops every existing row before the host refills
        // it.
        FillListViewSequences( 0 );

        // Apply resources        
        m_tsbtnSSDSequenceRefresh.Text = Localization.GetString( "RSTR_UI_CAMERA_SSD_SEQUENCES_TOOLSTRIP_REFRESH", "Refresh" );
        m_tsbtnSSDSequenceFormat.Text  = Localization.GetString( "RSTR_UI_CAMERA_SSD_SEQUENCES_TOOLSTRIP_FORMAT", "Format" );
        m_tsbtnSSDSequenceDelete.Text  = Localization.GetString( "RSTR_UI_CAMERA_SSD_SEQUENCES_TOOLSTRIP_DELETE", "Delete" );
        m_tsbtnSSDSequenceDescription.Text = Localization.GetString( "RSTR_UI_CAMERA_SSD_SEQUENCES_TOOLSTRIP_EDIT_DESCRIPTION", "Edit description" );
        m_tsbtnSSDSequenceSaveToProject.Text  = Localization.GetString( "RSTR_UI_CAMERA_SSD_SEQUENCES_TOOLSTRIP_SAVE_SEQUENCES_TO_PROJECT", "Save sequence(s) to project" );
        m_tsbtnSSDSequenceExportToAVI.Text = Localization.GetString( "RSTR_UI_CAMERA_SSD_SEQUENCES_TOOLSTRIP_EXPORT_SEQUENCES_TO_AVI", "Export sequence(s) to AVI" );
        
        m_cbtnSSDSequenceDelete.Text  = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_CMENUSTRIP_DELETE", "Delete");
        m_cbtnSSDSequenceDescription.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_CMENUSTRIP_EDIT_DESCRIPTION", "Edit description");
        m_cbtnSSDSequenceSaveToProject.Text  = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_CMENUSTRIP_SAVE_SEQUENCES_TO_PROJECT", "Save sequence(s) to project");
        m_cbtnSSDSequenceExportToAVI.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_CMENUSTRIP_EXPORT_SEQUENCES_TO_AVI", "Export sequence(s) to AVI");

        m_gpInformation.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_INFORMATION", "Information");
        m_lbInfoNameLabel.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_INFORMATION_NAME", "Name") + ":";
        m_lbInfoSerialLabel.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_INFORMATION_SERIAL", "Serial") + ":";
        m_lbInfoSizeLabel.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_INFORMATION_SIZE", "Size") + ":";
        m_lbInfoAvailableSizeLabel.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_INFORMATION_AVAILABLE_SIZE", "Available size") + ":";
        m_lbInfoFormatVersionLabel.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_INFORMATION_FORMAT_VERSION", "Format version") + ":";
        m_gpSequences.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_SEQUENCES", "Sequences");

        // The same placeholder is used for name and serial until the host supplies values. The
        // size labels show 0 Byte through ConvertByteToString, and the format version shows 0.0.
        string empty = Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_INFORMATION_EMPTY", "---");
        
        InformationName(empty);
        InformationSerial(empty);
        InformationSize(0, 0);
        InformationFormatVersion("0.0");

        // Called last, so the details form is recreated after the labels are reset. On each call
        // the previous instance is disposed first.
        this.InitializeSequenceDetails();
    }

    /**
     * Initializes sequence details
     */
    private void InitializeSequenceDetails()
    {
        // Dispose control
        if (m_uiSequenceDetails != null)
        {
            // Disposing a control also removes it from its parent's Controls collection, so the
            // panel never holds more than one details form.
            m_uiSequenceDetails.Dispose();
            m_uiSequenceDetails = null;
        }

        m_uiSequenceDetails = new ui_camera_ssd_sequences_details();

        //
        // Add new embedded GUI
        //
        m_uiSequenceDetails.TopLevel = false;
        Control control = m_uiSequenceDetails;
        // TopLevel must be false before this step, because WinForms refuses to add a top-level
        // form as a child control. Show is still needed because a form starts hidden.
        m_panelSequenceDetails.Controls.Add(control);
        m_uiSequenceDetails.Show();
    }

    /**
     * Create a default sequence name.
     * For example 'Sequence - 1'
     * @param [in]  sequence_no     Number of sequence
     */
    private string CreateSequenceName(long sequence_no)
    {
        // Joins the localized word, a dash and the number. For example, sequence_no 4 gives
        // Sequence - 4 when the lookup returns Sequence.
        return Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_SEQUENCE", "Sequence") + " - " + sequence_no;
    }
    
    /**
     * Update controls
     */
    private void UpdateControls()
    {
        // Runs on every SelectedIndexChanged of the list, and sets the enabled state of each
        // action in both the toolbar and the context menu.
        ListView.SelectedListViewItemCollection selItems = m_lvSequencesSSD.SelectedItems;

        // Save and export are enabled for any non-empty selection, contiguous or not. Delete and
        // description have the extra rules below.
        if (selItems.Count > 0)
        {
            // Delete button
            int selectedIndex;
            // SelectedIndices is kept in ascending order, so entry 0 is the lowest selected row
            // and the last entry is the highest.
            int startIndex = m_lvSequencesSSD.SelectedIndices[0];
            selectedIndex = m_lvSequencesSSD.SelectedIndices[m_lvSequencesSSD.SelectedItems.Count - 1];            
            // Delete is allowed only for a gap-free block of selected rows that ends at the last
            // row. With 5 rows, selecting 2,3,4 gives 3 == 4-2+1 and 4 == 5-1, so it is enabled.
            // Selecting 1,3,4 gives 3 != 4, and selecting 2,3 stops at row 3, so both are refused.
            if ((selItems.Count == ((selectedIndex - startIndex) + 1)) &&
                selectedIndex == m_lvSequencesSSD.Items.Count - 1)
            {
                m_tsbtnSSDSequenceDelete.Enabled = true;
                m_cbtnSSDSequenceDelete.Enabled = true;
                raise_DeleteSSDSequencePossible(this, true);
            }
            else
            {
                m_tsbtnSSDSequenceDelete.Enabled = false;
                m_cbtnSSDSequenceDelete.Enabled = false;
                raise_DeleteSSDSequencePossible(this, false);
            }

            // User info button
            if (m_lvSequencesSSD.SelectedIndices[0] == m_selected_sequence_no)
            {
                m_tsbtnSSDSequenceDescription.Enabled = true;
                m_cbtnSSDSequenceDescription.Enabled = true;
            }
            else
            {
                m_tsbtnSSDSequenceDescription.Enabled = false;
                m_cbtnSSDSequenceDescription.Enabled = false;
            }

            // Save to project button
            m_cbtnSSDSequenceSaveToProject.Enabled = true;
            m_tsbtnSSDSequenceSaveToProject.Enabled = true;

            // Export to AVI button
            m_cbtnSSDSequenceExportToAVI.Enabled = true;
            m_tsbtnSSDSequenceExportToAVI.Enabled = true;
        }
        else
        {
            // With nothing selected, every action in both menus is disabled, and listeners are
            // told deletion is impossible.
            m_tsbtnSSDSequenceDelete.Enabled = false;
            m_tsbtnSSDSequenceDescription.Enabled = false;
            m_tsbtnSSDSequenceSaveToProject.Enabled = false;
            m_tsbtnSSDSequenceExportToAVI.Enabled = false;

            m_cbtnSSDSequenceDelete.Enabled = false;
            m_cbtnSSDSequenceDescription.Enabled = false;
            m_cbtnSSDSequenceSaveToProject.Enabled = false;
            m_cbtnSSDSequenceExportToAVI.Enabled = false;

            raise_DeleteSSDSequencePossible(this, false);
        }
    }

    /**
     * Clear the UI by deselecting all selected sequences.
     */
    public void Clear()
    {
        //
        // Clear list
        //
        if (m_lvSequencesSSD.SelectedItems.Count > 0)
        {
            // Setting Selected to false raises SelectedIndexChanged, which runs UpdateControls.
            // InitializeControls below then empties the list in any case.
            m_lvSequencesSSD.SelectedItems[0].Selected =false;
        }
        m_selected_sequence_no = -1;
        
        //
        // Update information
        //
        InitializeControls();
    }

    /**
     * Set information about the name of the SSD
     * @param [in]  name    Name of the SSDW.
     */
    public void InformationName(string name)
    {
        // Do not use (string)name.ToString() in the next line.  This results in a exception if name is null
        m_lbInfoName.Text = (name != null ? name : "");
    }

    /**
     * Set information about the serial number of the SSD
     * @param [in]  serial  Serial number of the SSD.
     */
    public void InformationSerial(string serial)
    {
        // Do not use (string)name.ToString() in the next line.  This results in a exception if serial is null
        m_lbInfoSerial.Text = (serial != null ? serial : "");
    }

    /**
     * Set information about size of the SSD
     * @param [in]  size_in_byte        Size of the SSD.
     * @param [in]  size_free_in_byte   Free size of the SSD.
     */
    public void InformationSize(long size_in_byte, long size_free_in_byte)
    {
        // Both values go through ConvertByteToString, so 1536 shows as 1.5 KB and 0 shows as 0
        // Byte.
        m_lbInfoSize.Text = this.ConvertByteToString(size_in_byte);
        m_lbInfoAvailableSize.Text = this.ConvertByteToString(size_free_in_byte);
    }

    /**
     * Set information about the format version of the SSD
     * @param [in]  format_version  Format version of the SSD.
     */
    public void InformationFormatVersion(string format_version)
    {
        // Unlike the name and serial setters, this one does no null substitution: the string is
        // assigned as given.
        m_lbInfoFormatVersion.Text = format_version;
    }

    /**
     * Set recorded sequences
     * @param [in]  nof_sequences   Number of sequences.
     */
    public void SequencesNumbers(long nof_sequences)
    {
        // Replaces every existing row with numbered default names, so any current selection is
        // lost.
        this.FillListViewSequences( nof_sequences );
    }

    /**
     * Set recorded sequences
     * @param [in]  descriptions    List containing all sequence descriptions.
     */
     public void SequencesDescriptions(List<string> descriptions)
    {
        // Replaces every existing row. Each description's position in the list becomes its 1-based
        // number.
        this.FillListViewSequences( descriptions );
    }

    /**
     * Set visibility of description area of sequence details
     * @param [in]  visible    Make it visible or not.
     */
    public void ShowDescription(bool visible)
    {
        // Only the details view follows the argument. The assignments after the existing comment
        // override the three lines above, so the description menu item, toolbar button and
        // separator end up hidden whatever visible is.
        m_uiSequenceDetails.ShowDescription(visible);
		m_cbtnSSDSequenceDescription.Visible = visible;
        m_tsbtnSSDSequenceDescription.Visible = visible;
        m_cbtnSSDSequenceSeparator2.Visible = visible;
        // The description functionality is disabled
        m_cbtnSSDSequenceDescription.Visible = false;
        m_tsbtnSSDSequenceDescription.Visible = false;
        m_cbtnSSDSequenceSeparator2.Visible = false;
    }

    /**
     * Set visibility of delete controls
     * @param [in]  visible    Make it visible or not.
     */
    public void ShowDeleteControls(bool visible)
    {
        // Only visibility changes here. UpdateControls still drives the Enabled state, so hidden
        // delete controls keep being enabled and disabled as the selection changes.
        m_tsbtnSSDSequenceDelete.Visible = visible;
        m_cbtnSSDSequenceDelete.Visible = visible;
    }
    
    /**
     * Retrieve selected indices
     *
     * @return All currently selected indices
     */
    public ListView.SelectedIndexCollection SelectedIndicesSequences()
    {
        // Returns the list view's live collection, so it keeps changing as the selection changes
        // after the call.
        return m_lvSequencesSSD.SelectedIndices;
    }
    
    /**
     * Converts size to human readable string
     * @param [in]  size_in_byte    Size in bytes.
     */
    public string ConvertByteToString(long size_in_byte)
    {
        // Divides by 1024 (0.0009765625 is 1/1024) until the value is at most 1024, counting the
        // steps in index to pick the unit. For example, 1536 becomes 1.5 after one step, giving
        // 1.5 KB. 1048576 becomes 1024 after one step, giving 1024 KB rather than 1 MB.
        double size = size_in_byte;
        string text;
        short index = 0;
        
        // Values of 1024 or less, including zero and negatives, skip the loop and are shown in
        // Byte.
        if (size > 1024)
        {
            while (index <= 4)
            {
                size = size * 0.0009765625;
                ++index;
                if (size <= 1024)
                {
                    break;
                }
            }
        }
        // Rounds to two decimals, so 1.23456 becomes 1.23. The ToString below uses the current
        // culture, so the decimal separator follows the user's locale.
        size = System.Math.Round(size, 2);
        switch (index)
        {
        case 0: text = "Byte"; break;
        case 1: text = "KB"; break;
        case 2: text = "MB"; break;
        case 3: text = "GB"; break;
        case 4: 
        default: text = "TB"; break;
        }
        return (size.ToString() + " " + text);
    }

    /**
     * Required method for Designer support.
     */
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ui_camera_ssd_sequences));
        this.m_lvSequencesSSD = new System.Windows.Forms.ListView();
        this.m_colSequenceNumber = new System.Windows.Forms.ColumnHeader();
        this.m_colSequenceDescription = new System.Windows.Forms.ColumnHeader();
        this.m_cmenuSSDSequence = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.m_cbtnSSDSequenceDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.m_cbtnSSDSequenceSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.m_cbtnSSDSequenceDescription = new System.Windows.Forms.ToolStripMenuItem();
        this.m_cbtnSSDSequenceSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.m_cbtnSSDSequenceSaveToProject = new System.Windows.Forms.ToolStripMenuItem();
        this.m_gpSequences = new DevExpress.XtraEditors.GroupControl();
        this.m_scSequences = new DevExpress.XtraEditors.SplitContainerControl();
        this.m_panelSequenceDetails = new System.Windows.Forms.Panel();
        this.m_gpInformation = new DevExpress.XtraEditors.GroupControl();
        this.m_tableInformation = new System.Windows.Forms.TableLayoutPanel();
        this.m_lbInfoNameLabel = new System.Windows.Forms.Label();
        this.m_lbInfoSizeLabel = new System.Windows.Forms.Label();
        this.m_lbInfoName = new System.Windows.Forms.Label();
        this.m_lbInfoAvailableSize = new System.Windows.Forms.Label();
        this.m_lbInfoSerialLabel = new System.Windows.Forms.Label();
        this.m_lbInfoSize = new System.Windows.Forms.Label();
        this.m_lbInfoAvailableSizeLabel = new System.Windows.Forms.Label();
        this.m_lbInfoSerial = new System.Windows.Forms.Label();
        this.m_lbInfoFormatVersionLabel = new System.Windows.Forms.Label();
        this.m_lbInfoFormatVersion = new System.Windows.Forms.Label();
        this.m_tsSSDSequence = new System.Windows.Forms.ToolStrip();
        this.m_tsbtnSSDSequenceRefresh = new System.Windows.Forms.ToolStripButton();
        this.m_tsbtnSSDSequenceFormat = new System.Windows.Forms.ToolStripButton();
        this.m_tsbtnSSDSequenceSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.m_tsbtnSSDSequenceDelete = new System.Windows.Forms.ToolStripButton();
        this.m_tsbtnSSDSequenceDescription = new System.Windows.Forms.ToolStripButton();
        this.m_tsbtnSSDSequenceSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.m_tsbtnSSDSequenceSaveToProject = new System.Windows.Forms.ToolStripButton();
        this.m_panelInformation = new System.Windows.Forms.Panel();
        this.m_panelSequences = new System.Windows.Forms.Panel();
        this.m_tsbtnSSDSequenceExportToAVI = new System.Windows.Forms.ToolStripButton();
        this.m_cbtnSSDSequenceExportToAVI = new System.Windows.Forms.ToolStripMenuItem();
        this.m_cmenuSSDSequence.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_gpSequences)).BeginInit();
        this.m_gpSequences.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_scSequences)).BeginInit();
        this.m_scSequences.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_gpInformation)).BeginInit();
        this.m_gpInformation.SuspendLayout();
        this.m_tableInformation.SuspendLayout();
        this.m_tsSSDSequence.SuspendLayout();
        this.m_panelInformation.SuspendLayout();
        this.m_panelSequences.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_lvSequencesSSD
        // 
        this.m_lvSequencesSSD.BackColor = System.Drawing.SystemColors.Window;
        this.m_lvSequencesSSD.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.m_lvSequencesSSD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colSequenceNumber,
            this.m_colSequenceDescription});
        this.m_lvSequencesSSD.ContextMenuStrip = this.m_cmenuSSDSequence;
        this.m_lvSequencesSSD.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_lvSequencesSSD.FullRowSelect = true;
        this.m_lvSequencesSSD.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.m_lvSequencesSSD.HideSelection = false;
        this.m_lvSequencesSSD.Location = new System.Drawing.Point(0, 0);
        this.m_lvSequencesSSD.Name = "m_lvSequencesSSD";
        this.m_lvSequencesSSD.Size = new System.Drawing.Size(267, 264);
        this.m_lvSequencesSSD.TabIndex = 1;
        this.m_lvSequencesSSD.UseCompatibleStateImageBehavior = false;
        this.m_lvSequencesSSD.View = System.Windows.Forms.View.Details;
        this.m_lvSequencesSSD.SelectedIndexChanged += new System.EventHandler(this.m_lvSequencesSSD_SelectedIndexChanged);
        this.m_lvSequencesSSD.DoubleClick += new System.EventHandler(this.m_lvSequencesSSD_DoubleClick);
        // 
        // m_colSequenceNumber
        // 
        this.m_colSequenceNumber.Text = "No.:";
        this.m_colSequenceNumber.Width = 36;
        // 
        // m_colSequenceDescription
        // 
        this.m_colSequenceDescription.Text = "Description";
        this.m_colSequenceDescription.Width = 203;
        // 
        // m_cmenuSSDSequence
        // 
        this.m_cmenuSSDSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cbtnSSDSequenceDelete,
            this.m_cbtnSSDSequenceSeparator1,
            this.m_cbtnSSDSequenceDescription,
            this.m_cbtnSSDSequenceSeparator2,
            this.m_cbtnSSDSequenceSaveToProject,
            this.m_cbtnSSDSequenceExportToAVI});
        this.m_cmenuSSDSequence.Name = "m_cmenuSSDSequence";
        this.m_cmenuSSDSequence.Size = new System.Drawing.Size(261, 104);
        // 
        // m_cbtnSSDSequenceDelete
        // 
        this.m_cbtnSSDSequenceDelete.Name = "m_cbtnSSDSequenceDelete";
        this.m_cbtnSSDSequenceDelete.Size = new System.Drawing.Size(260, 22);
        this.m_cbtnSSDSequenceDelete.Text = "%DELETE%";
        this.m_cbtnSSDSequenceDelete.Click += new System.EventHandler(this.m_cbtnSSDSequenceDelete_Click);
        // 
        // m_cbtnSSDSequenceSeparator1
        // 
        this.m_cbtnSSDSequenceSeparator1.Name = "m_cbtnSSDSequenceSeparator1";
        this.m_cbtnSSDSequenceSeparator1.Size = new System.Drawing.Size(257, 6);
        // 
        // m_cbtnSSDSequenceDescription
        // 
        this.m_cbtnSSDSequenceDescription.Name = "m_cbtnSSDSequenceDescription";
        this.m_cbtnSSDSequenceDescription.Size = new System.Drawing.Size(260, 22);
        this.m_cbtnSSDSequenceDescription.Text = "%EDIT_DESCRIPTION%";
        this.m_cbtnSSDSequenceDescription.Click += new System.EventHandler(this.m_cbtnSSDSequenceUserInfo_Click);
        // 
        // m_cbtnSSDSequenceSeparator2
        // 
        this.m_cbtnSSDSequenceSeparator2.Name = "m_cbtnSSDSequenceSeparator2";
        this.m_cbtnSSDSequenceSeparator2.Size = new System.Drawing.Size(257, 6);
        // 
        // m_cbtnSSDSequenceSaveToProject
        // 
        this.m_cbtnSSDSequenceSaveToProject.Name = "m_cbtnSSDSequenceSaveToProject";
        this.m_cbtnSSDSequenceSaveToProject.Size = new System.Drawing.Size(260, 22);
        this.m_cbtnSSDSequenceSaveToProject.Text = "%SAVE_SEQUENCES_TO_PROJECT%";
        this.m_cbtnSSDSequenceSaveToProject.Click += new System.EventHandler(this.m_cbtnSSDSequenceSaveToProject_Click);
        // 
        // m_gpSequences
        // 
        this.m_gpSequences.Controls.Add(this.m_scSequences);
        this.m_gpSequences.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_gpSequences.Location = new System.Drawing.Point(0, 0);
        this.m_gpSequences.Name = "m_gpSequences";
        this.m_gpSequences.Size = new System.Drawing.Size(271, 511);
        this.m_gpSequences.TabIndex = 2;
        this.m_gpSequences.Text = "%SEQUENCES%";
        // 
        // m_scSequences
        // 
        this.m_scSequences.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_scSequences.Horizontal = false;
        this.m_scSequences.Location = new System.Drawing.Point(2, 21);
        this.m_scSequences.Name = "m_scSequences";
        this.m_scSequences.Panel1.Controls.Add(this.m_lvSequencesSSD);
        this.m_scSequences.Panel1.Text = "Panel1";
        this.m_scSequences.Panel2.Appearance.BackColor = System.Drawing.Color.White;
        this.m_scSequences.Panel2.Appearance.Options.UseBackColor = true;
        this.m_scSequences.Panel2.Controls.Add(this.m_panelSequenceDetails);
        this.m_scSequences.Panel2.Text = "Panel2";
        this.m_scSequences.Size = new System.Drawing.Size(267, 488);
        this.m_scSequences.SplitterPosition = 264;
        this.m_scSequences.TabIndex = 2;
        this.m_scSequences.Text = "splitContainerControl1";
        // 
        // m_panelSequenceDetails
        // 
        this.m_panelSequenceDetails.AutoScroll = true;
        this.m_panelSequenceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelSequenceDetails.Location = new System.Drawing.Point(0, 0);
        this.m_panelSequenceDetails.Name = "m_panelSequenceDetails";
        this.m_panelSequenceDetails.Size = new System.Drawing.Size(267, 219);
        this.m_panelSequenceDetails.TabIndex = 0;
        // 
        // m_gpInformation
        // 
        this.m_gpInformation.Controls.Add(this.m_tableInformation);
        this.m_gpInformation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_gpInformation.Location = new System.Drawing.Point(0, 0);
        this.m_gpInformation.Name = "m_gpInformation";
        this.m_gpInformation.Size = new System.Drawing.Size(271, 100);
        this.m_gpInformation.TabIndex = 0;
        this.m_gpInformation.Text = "%INFORMATION%";
        // 
        // m_tableInformation
        // 
        this.m_tableInformation.ColumnCount = 2;
        this.m_tableInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.m_tableInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.m_tableInformation.Controls.Add(this.m_lbInfoNameLabel, 0, 0);
        this.m_tableInformation.Controls.Add(this.m_lbInfoSizeLabel, 0, 3);
        this.m_tableInformation.Controls.Add(this.m_lbInfoName, 1, 0);
        this.m_tableInformation.Controls.Add(this.m_lbInfoAvailableSize, 1, 4);
        this.m_tableInformation.Controls.Add(this.m_lbInfoSerialLabel, 0, 2);
        this.m_tableInformation.Controls.Add(this.m_lbInfoSize, 1, 3);
        this.m_tableInformation.Controls.Add(this.m_lbInfoAvailableSizeLabel, 0, 4);
        this.m_tableInformation.Controls.Add(this.m_lbInfoSerial, 1, 2);
        this.m_tableInformation.Controls.Add(this.m_lbInfoFormatVersionLabel, 0, 5);
        this.m_tableInformation.Controls.Add(this.m_lbInfoFormatVersion, 1, 5);
        this.m_tableInformation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_tableInformation.Location = new System.Drawing.Point(2, 21);
        this.m_tableInformation.Name = "m_tableInformation";
        this.m_tableInformation.RowCount = 6;
        this.m_tableInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.m_tableInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.m_tableInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.m_tableInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.m_tableInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.m_tableInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.m_tableInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.m_tableInformation.Size = new System.Drawing.Size(267, 77);
        this.m_tableInformation.TabIndex = 0;
        // 
        // m_lbInfoNameLabel
        // 
        this.m_lbInfoNameLabel.AutoSize = true;
        this.m_lbInfoNameLabel.Location = new System.Drawing.Point(3, 0);
        this.m_lbInfoNameLabel.Name = "m_lbInfoNameLabel";
        this.m_lbInfoNameLabel.Size = new System.Drawing.Size(54, 13);
        this.m_lbInfoNameLabel.TabIndex = 0;
        this.m_lbInfoNameLabel.Text = "%NAME%";
        // 
        // m_lbInfoSizeLabel
        // 
        this.m_lbInfoSizeLabel.AutoSize = true;
        this.m_lbInfoSizeLabel.Location = new System.Drawing.Point(3, 26);
        this.m_lbInfoSizeLabel.Name = "m_lbInfoSizeLabel";
        this.m_lbInfoSizeLabel.Size = new System.Drawing.Size(47, 13);
        this.m_lbInfoSizeLabel.TabIndex = 2;
        this.m_lbInfoSizeLabel.Text = "%SIZE%";
        // 
        // m_lbInfoName
        // 
        this.m_lbInfoName.AutoSize = true;
        this.m_lbInfoName.Location = new System.Drawing.Point(131, 0);
        this.m_lbInfoName.Name = "m_lbInfoName";
        this.m_lbInfoName.Size = new System.Drawing.Size(89, 13);
        this.m_lbInfoName.TabIndex = 5;
        this.m_lbInfoName.Text = "%DATA_NAME%";
        // 
        // m_lbInfoAvailableSize
        // 
        this.m_lbInfoAvailableSize.AutoSize = true;
        this.m_lbInfoAvailableSize.Location = new System.Drawing.Point(131, 39);
        this.m_lbInfoAvailableSize.Name = "m_lbInfoAvailableSize";
        this.m_lbInfoAvailableSize.Size = new System.Drawing.Size(116, 13);
        this.m_lbInfoAvailableSize.TabIndex = 8;
        this.m_lbInfoAvailableSize.Text = "%DATA_SIZE_FREE%";
        // 
        // m_lbInfoSerialLabel
        // 
        this.m_lbInfoSerialLabel.AutoSize = true;
        this.m_lbInfoSerialLabel.Location = new System.Drawing.Point(3, 13);
        this.m_lbInfoSerialLabel.Name = "m_lbInfoSerialLabel";
        this.m_lbInfoSerialLabel.Size = new System.Drawing.Size(61, 13);
        this.m_lbInfoSerialLabel.TabIndex = 1;
        this.m_lbInfoSerialLabel.Text = "%SERIAL%";
        // 
        // m_lbInfoSize
        // 
        this.m_lbInfoSize.AutoSize = true;
        this.m_lbInfoSize.Location = new System.Drawing.Point(131, 26);
        this.m_lbInfoSize.Name = "m_lbInfoSize";
        this.m_lbInfoSize.Size = new System.Drawing.Size(82, 13);
        this.m_lbInfoSize.TabIndex = 7;
        this.m_lbInfoSize.Text = "%DATA_SIZE%";
        // 
        // m_lbInfoAvailableSizeLabel
        // 
        this.m_lbInfoAvailableSizeLabel.AutoSize = true;
        this.m_lbInfoAvailableSizeLabel.Location = new System.Drawing.Point(3, 39);
        this.m_lbInfoAvailableSizeLabel.Name = "m_lbInfoAvailableSizeLabel";
        this.m_lbInfoAvailableSizeLabel.Size = new System.Drawing.Size(104, 13);
        this.m_lbInfoAvailableSizeLabel.TabIndex = 3;
        this.m_lbInfoAvailableSizeLabel.Text = "%AVAILABLESIZE%";
        // 
        // m_lbInfoSerial
        // 
        this.m_lbInfoSerial.AutoSize = true;
        this.m_lbInfoSerial.Location = new System.Drawing.Point(131, 13);
        this.m_lbInfoSerial.Name = "m_lbInfoSerial";
        this.m_lbInfoSerial.Size = new System.Drawing.Size(96, 13);
        this.m_lbInfoSerial.TabIndex = 6;
        this.m_lbInfoSerial.Text = "%DATA_SERIAL%";
        // 
        // m_lbInfoFormatVersionLabel
        // 
        this.m_lbInfoFormatVersionLabel.AutoSize = true;
        this.m_lbInfoFormatVersionLabel.Location = new System.Drawing.Point(3, 52);
        this.m_lbInfoFormatVersionLabel.Name = "m_lbInfoFormatVersionLabel";
        this.m_lbInfoFormatVersionLabel.Size = new System.Drawing.Size(122, 13);
        this.m_lbInfoFormatVersionLabel.TabIndex = 9;
        this.m_lbInfoFormatVersionLabel.Text = "%FORMAT_VERSION%";
        // 
        // m_lbInfoFormatVersion
        // 
        this.m_lbInfoFormatVersion.AutoSize = true;
        this.m_lbInfoFormatVersion.Location = new System.Drawing.Point(131, 52);
        this.m_lbInfoFormatVersion.Name = "m_lbInfoFormatVersion";
        this.m_lbInfoFormatVersion.Size = new System.Drawing.Size(157, 13);
        this.m_lbInfoFormatVersion.TabIndex = 10;
        this.m_lbInfoFormatVersion.Text = "%DATA_FORMAT_VERSION%";
        // 
        // m_tsSSDSequence
        // 
        this.m_tsSSDSequence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnSSDSequenceRefresh,
            this.m_tsbtnSSDSequenceFormat,
            this.m_tsbtnSSDSequenceSeparator1,
            this.m_tsbtnSSDSequenceDelete,
            this.m_tsbtnSSDSequenceDescription,
            this.m_tsbtnSSDSequenceSeparator2,
            this.m_tsbtnSSDSequenceSaveToProject,
            this.m_tsbtnSSDSequenceExportToAVI});
        this.m_tsSSDSequence.Location = new System.Drawing.Point(0, 0);
        this.m_tsSSDSequence.Name = "m_tsSSDSequence";
        this.m_tsSSDSequence.Size = new System.Drawing.Size(271, 25);
        this.m_tsSSDSequence.TabIndex = 3;
        // 
        // m_tsbtnSSDSequenceRefresh
        // 
        this.m_tsbtnSSDSequenceRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnSSDSequenceRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceRefresh.Image")));
        this.m_tsbtnSSDSequenceRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnSSDSequenceRefresh.Name = "m_tsbtnSSDSequenceRefresh";
        this.m_tsbtnSSDSequenceRefresh.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnSSDSequenceRefresh.Text = "%REFRESH%";
        this.m_tsbtnSSDSequenceRefresh.Click += new System.EventHandler(this.m_tsbtnSSDSequenceRefresh_Click);
        // 
        // m_tsbtnSSDSequenceFormat
        // 
        this.m_tsbtnSSDSequenceFormat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnSSDSequenceFormat.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceFormat.Image")));
        this.m_tsbtnSSDSequenceFormat.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnSSDSequenceFormat.Name = "m_tsbtnSSDSequenceFormat";
        this.m_tsbtnSSDSequenceFormat.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnSSDSequenceFormat.Text = "%FORMAT%";
        this.m_tsbtnSSDSequenceFormat.Click += new System.EventHandler(this.m_tsbtnSSDSequenceFormat_Click);
        // 
        // m_tsbtnSSDSequenceSeparator1
        // 
        this.m_tsbtnSSDSequenceSeparator1.Name = "m_tsbtnSSDSequenceSeparator1";
        this.m_tsbtnSSDSequenceSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // m_tsbtnSSDSequenceDelete
        // 
        this.m_tsbtnSSDSequenceDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnSSDSequenceDelete.Enabled = false;
        this.m_tsbtnSSDSequenceDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceDelete.Image")));
        this.m_tsbtnSSDSequenceDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnSSDSequenceDelete.Name = "m_tsbtnSSDSequenceDelete";
        this.m_tsbtnSSDSequenceDelete.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnSSDSequenceDelete.Text = "%DELETE%";
        this.m_tsbtnSSDSequenceDelete.Click += new System.EventHandler(this.m_tsbtnSSDSequenceDelete_Click);
        // 
        // m_tsbtnSSDSequenceDescription
        // 
        this.m_tsbtnSSDSequenceDescription.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnSSDSequenceDescription.Enabled = false;
        this.m_tsbtnSSDSequenceDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceDescription.Image")));
        this.m_tsbtnSSDSequenceDescription.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnSSDSequenceDescription.Name = "m_tsbtnSSDSequenceDescription";
        this.m_tsbtnSSDSequenceDescription.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnSSDSequenceDescription.Text = "%EDIT_DESCRIPTION%";
        this.m_tsbtnSSDSequenceDescription.Click += new System.EventHandler(this.m_tsbtnSSDSequenceUserInfo_Click);
        // 
        // m_tsbtnSSDSequenceSeparator2
        // 
        this.m_tsbtnSSDSequenceSeparator2.Name = "m_tsbtnSSDSequenceSeparator2";
        this.m_tsbtnSSDSequenceSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // m_tsbtnSSDSequenceSaveToProject
        // 
        this.m_tsbtnSSDSequenceSaveToProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnSSDSequenceSaveToProject.Enabled = false;
        this.m_tsbtnSSDSequenceSaveToProject.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceSaveToProject.Image")));
        this.m_tsbtnSSDSequenceSaveToProject.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnSSDSequenceSaveToProject.Name = "m_tsbtnSSDSequenceSaveToProject";
        this.m_tsbtnSSDSequenceSaveToProject.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnSSDSequenceSaveToProject.Text = "%SAVE_SEQUENCES%";
        this.m_tsbtnSSDSequenceSaveToProject.Click += new System.EventHandler(this.m_tsbtnSSDSequenceSaveToProject_Click);
        // 
        // m_panelInformation
        // 
        this.m_panelInformation.Controls.Add(this.m_gpInformation);
        this.m_panelInformation.Dock = System.Windows.Forms.DockStyle.Top;
        this.m_panelInformation.Location = new System.Drawing.Point(0, 25);
        this.m_panelInformation.Name = "m_panelInformation";
        this.m_panelInformation.Size = new System.Drawing.Size(271, 100);
        this.m_panelInformation.TabIndex = 4;
        // 
        // m_panelSequences
        // 
        this.m_panelSequences.BackColor = System.Drawing.SystemColors.Control;
        this.m_panelSequences.Controls.Add(this.m_gpSequences);
        this.m_panelSequences.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelSequences.Location = new System.Drawing.Point(0, 125);
        this.m_panelSequences.Name = "m_panelSequences";
        this.m_panelSequences.Size = new System.Drawing.Size(271, 511);
        this.m_panelSequences.TabIndex = 5;
        // 
        // m_tsbtnSSDSequenceExportToAVI
        // 
        this.m_tsbtnSSDSequenceExportToAVI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnSSDSequenceExportToAVI.Enabled = false;
        this.m_tsbtnSSDSequenceExportToAVI.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnSSDSequenceExportToAVI.Image")));
        this.m_tsbtnSSDSequenceExportToAVI.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnSSDSequenceExportToAVI.Name = "m_tsbtnSSDSequenceExportToAVI";
        this.m_tsbtnSSDSequenceExportToAVI.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnSSDSequenceExportToAVI.Text = "%EXPORT_SEQUENCES_TO_AVI%";
        this.m_tsbtnSSDSequenceExportToAVI.Click += new System.EventHandler(this.m_tsbtnSSDSequenceExportToAVI_Click);
        // 
        // m_cbtnSSDSequenceExportToAVI
        // 
        this.m_cbtnSSDSequenceExportToAVI.Name = "m_cbtnSSDSequenceExportToAVI";
        this.m_cbtnSSDSequenceExportToAVI.Size = new System.Drawing.Size(260, 22);
        this.m_cbtnSSDSequenceExportToAVI.Text = "%EXPORT_SEQUENCES_TO_AVI%";
        this.m_cbtnSSDSequenceExportToAVI.Click += new System.EventHandler(this.m_cbtnSSDSequenceExportToAVI_Click);
        // 
        // ui_camera_ssd_sequences
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(271, 636);
        this.Controls.Add(this.m_panelSequences);
        this.Controls.Add(this.m_panelInformation);
        this.Controls.Add(this.m_tsSSDSequence);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "ui_camera_ssd_sequences";
        this.Text = "ui_camera_ssd_sequences";
        this.m_cmenuSSDSequence.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.m_gpSequences)).EndInit();
        this.m_gpSequences.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.m_scSequences)).EndInit();
        this.m_scSequences.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.m_gpInformation)).EndInit();
        this.m_gpInformation.ResumeLayout(false);
        this.m_tableInformation.ResumeLayout(false);
        this.m_tableInformation.PerformLayout();
        this.m_tsSSDSequence.ResumeLayout(false);
        this.m_tsSSDSequence.PerformLayout();
        this.m_panelInformation.ResumeLayout(false);
        this.m_panelSequences.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    
    /*
     * Handles the DoubleClick event of the m_lvSequence list control.
     *
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_lvSequencesSSD_DoubleClick(object sender, System.EventArgs e)
    {        
        // Only the first selected row is reported, and its Value() is cast to int for the event.
        if (m_lvSequencesSSD.SelectedItems.Count > 0)
        {
            Velsalor.DotNet.WinForm.ListViewItem item = (Velsalor.DotNet.WinForm.ListViewItem)m_lvSequencesSSD.SelectedItems[0];
            raise_SelectedSequenceChanged(this, (int)item.Value());            
        }
    }

    /*
     * Handles the SelectedIndexChanged event of the m_lvSequence list control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_lvSequencesSSD_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Keeps the enabled state of every action in step with each selection change.
        UpdateControls();
    }

    /*
     * Handles the Click event of the m_tsbtnSSDSequenceDelete control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_tsbtnSSDSequenceDelete_Click(object sender, System.EventArgs e)
    {
        // The delete event carries no selection, so a listener must read it elsewhere, for example
        // through SelectedIndicesSequences. The button can only be clicked while the rule in
        // UpdateControls has it enabled.
        raise_DeleteSSDSequence(this);
    }

    /*
     * Handles the Click event of the m_cbtnSSDSequenceDelete control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_cbtnSSDSequenceDelete_Click(object sender, System.EventArgs e)
    {
        // Same as the toolbar delete handler: both entry points raise one event.
        raise_DeleteSSDSequence(this);
    }

    /*
     * Handles the Click event of the m_tsbtnSSDSequenceRefresh control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_tsbtnSSDSequenceRefresh_Click(object sender, System.EventArgs e)
    {
        // Only signals the host. The list changes only when the host then calls SequencesNumbers
        // or SequencesDescriptions.
        raise_RefreshSSDSequence(this);
    }

    /*
     * Handles the Click event of the m_tsbtnSSDSequenceFormat control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_tsbtnSSDSequenceFormat_Click(object sender, System.EventArgs e)
    {
        // Raises the event directly, with no confirmation step in this class.
        raise_FormatSSDSequence(this);
    }

    /*
     * Handles the Click event of the m_tsbtnSSDSequenceUserInfo control.
     *
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_tsbtnSSDSequenceUserInfo_Click(object sender, System.EventArgs e)
    {
		// Repeats the selection check from UpdateControls, so the event is not raised while
		// nothing is selected.
		if (m_lvSequencesSSD.SelectedItems.Count > 0)
		{
        raise_EditSequenceDescriptionSSD(this);
    }
    }

    /*
     * Handles the Click event of the m_cbtnSSDSequenceUserInfo control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_cbtnSSDSequenceUserInfo_Click(object sender, System.EventArgs e)
    {
		// Same guard as the toolbar description handler.
		if (m_lvSequencesSSD.SelectedItems.Count > 0)
		{
        raise_EditSequenceDescriptionSSD(this);
    }
    }

    /*
     * Handles the Click event of the m_cbtnSSDSequenceSaveToProject control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_cbtnSSDSequenceSaveToProject_Click(object sender, System.EventArgs e)
    {
        // Passes the live SelectedItems collection. The guard ensures it is not empty at the
        // moment the event is raised.
        if (m_lvSequencesSSD.SelectedItems.Count > 0)
        {
            ListView.SelectedListViewItemCollection sequencesList = this.m_lvSequencesSSD.SelectedItems;
            raise_SaveSequencesFromSSDToProject(this, sequencesList);
        }        
    }

    /*
     * Handles the Click event of the m_tsbtnSSDSequenceSaveToProject control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_tsbtnSSDSequenceSaveToProject_Click(object sender, System.EventArgs e)
    {
        // Same as the context-menu save handler, so both entry points behave alike.
        if (m_lvSequencesSSD.SelectedItems.Count > 0)
        {
            ListView.SelectedListViewItemCollection sequencesList = this.m_lvSequencesSSD.SelectedItems;
            raise_SaveSequencesFromSSDToProject(this, sequencesList);
        }        
    }

    /*
     * Handles the Click event of the m_cbtnSSDSequenceExportToAVI control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_cbtnSSDSequenceExportToAVI_Click(object sender, System.EventArgs e)
    {
        // Export follows the same guarded pattern as save and passes on the live selection.
        if (m_lvSequencesSSD.SelectedItems.Count > 0)
        {
            ListView.SelectedListViewItemCollection sequencesList = this.m_lvSequencesSSD.SelectedItems;
            raise_ExportSequencesFromSSDToAVI(this, sequencesList);
        }        
    }

    /*
     * Handles the Click event of the m_tsbtnSSDSequenceExportToAVI control.
     * 
     * @param [in]  sender  The source of the event.
     * @param [in]  e       <see cref="System.EventArgs"/> instance containing the event data.
     */
    private void m_tsbtnSSDSequenceExportToAVI_Click(object sender, System.EventArgs e)
    {
        // Toolbar twin of the context-menu export handler above.
        if (m_lvSequencesSSD.SelectedItems.Count > 0)
        {
            ListView.SelectedListViewItemCollection sequencesList = this.m_lvSequencesSSD.SelectedItems;
            raise_ExportSequencesFromSSDToAVI(this, sequencesList);
        }        
    }

    // END OF USER CODE SECTION

}

} // namespace Velsalor
