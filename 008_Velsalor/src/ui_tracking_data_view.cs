/*
 * Shows tracking data in a borderless form made of four parts: a combo box of object types, a
 * checked list of the tracked objects of the chosen type, a checked list of value options for the
 * selected object, and a DevExpress line chart. Actualize and the VisibleChanged handler bring the
 * combo box and the object list into line with the shared m_tracking_objects list. They add
 * entries and chart series for new trackable objects and take stale ones away. Every series is
 * cached in m_chart_series by object and value and reused, and the refresh, add-point and delete
 * calls work on these cached series before InitializeChartAxisY rescales Y. Public methods that
 * touch controls first move onto the UI thread. A constant line marks the current image on an X
 * axis that shows either time relative to m_timemarker_ref or the image index, as chosen by
 * m_x_axis_time.
 */
namespace Velsalor
{

using System;
using System.Collections.Generic;
using System.Windows.Forms;

public partial class ui_tracking_data_view : Form
{
    /// <summary>
    /// Shared list of tracking objects that every actualize, create, refresh and add-point pass
    /// scans. Which objects are in it, their Type and their Trackable flag decide which combo types
    /// and list entries exist.
    /// </summary>
    private List<Tracking.TrackingObject> m_tracking_objects;
    /// <summary>
    /// Holds SelectedType and the per-object options that Get returns by Guid. The options drive
    /// list check states and series visibility, and the whole view is handed to the CSV export.
    /// </summary>
    private Tracking.TrackingDataView m_tracking_data_view;
    /// <summary>
    /// Image count. It sets how many placeholder points an object without data gets, bounds the
    /// marker point loop, and gives the last X value of the empty-chart filler series.
    /// </summary>
    private int m_images;
    /// <summary>
    /// Reference time marker. Its converted value is subtracted from each point's converted time
    /// marker, so time-mode X values are relative to it.
    /// </summary>
    private ulong m_timemarker_ref;
    /// <summary>
    /// True plots points against time relative to m_timemarker_ref, false against the image index.
    /// It is checked when X ranges are set, when points are created and when the current-image line
    /// is placed.
    /// </summary>
    private bool m_x_axis_time;
    private DevExpress.XtraEditors.SplitContainerControl m_splitContainerControlLeft;
    private System.Windows.Forms.Panel m_panelTypeSelection;
    private System.Windows.Forms.Panel m_panelData;
    private DevExpress.XtraEditors.SplitContainerControl m_splitContainerControlRight;
    private System.Windows.Forms.Panel m_panelDataChart;
    private System.Windows.Forms.Panel m_panelChartValueSelection;
    private System.Windows.Forms.ComboBox m_cbTrackingObjectTypes;
    private DevExpress.XtraEditors.CheckedListBoxControl m_chklbTrackingObjects;
    private DevExpress.XtraEditors.CheckedListBoxControl m_chklbOptions;
    /// <summary>
    /// Constant line that marks the current image. InitializeChart adds it to the X axis once,
    /// SetImageNumber moves it, the mouse handlers hide it while the pointer is over the chart, and
    /// Dispose disposes it.
    /// </summary>
    private DevExpress.XtraCharts.ConstantLine m_clCurrentImage;
    /// <summary>
    /// The image shown, as last given to SetImageNumber; the current-image line is placed on it
    /// when the chart gets the line.
    /// </summary>
    private int m_image_no;
    private System.Windows.Forms.Label m_lbTypes;
    private DevExpress.XtraCharts.ChartControl m_chartControl;
    private System.Windows.Forms.ToolStrip m_tsTrackingDataView;
    private System.Windows.Forms.ToolStripButton m_tsbtnAddTrackingDataView;
    private System.Windows.Forms.ToolStripButton m_tsbtnDeleteTrackingDataView;
    private System.Windows.Forms.ToolStripButton m_tsbtnExportTrackingDataView;
    private System.Windows.Forms.ToolStripSeparator m_tsSeparator01;
    /// <summary>
    /// Set once the Resize handler has placed the right splitter, so later resizes no longer move
    /// it.
    /// </summary>
    private bool m_spliter_right_positioned;
    /// <summary>
    /// Cache of chart series, one per tracking object and option value. Lookups here come before
    /// any series is created, and clearing and final disposal go through it.
    /// </summary>
    private readonly Tracking.ChartSeriesList m_chart_series;
    /// <summary>
    /// Designer components container, disposed in Dispose when not null.
    /// </summary>
    private System.ComponentModel.Container components;

    private delegate void ActualizeDelegate();
    /// <summary>
    /// Actualize control states and values.
    /// </summary>
    public void Actualize()
    {
        // When called from another thread, the call is queued with BeginInvoke and returns at
        // once, so the caller does not wait for the refresh.
        if (InvokeRequired)
        {
            BeginInvoke(new ActualizeDelegate(this.Actualize));
        }
        else
        {
            // The combo box goes first because it may change SelectedType, and the list update on
            // the next line reads that value.
            ActualizeComboBoxTrackingObjectTypes();
            ActualizeListBoxTrackingObjects(m_tracking_data_view.SelectedType);
        }
    }

    /// <summary>
    /// Actualizes <see cref="System.Windows.Forms.ComboBox"/> content.
    /// </summary>
    private void ActualizeComboBoxTrackingObjectTypes()
    {
        // Add new detected types.
        for (int x = 0; x < m_tracking_objects.Count; x++)
        {
            // Only trackable objects count, and of those only markers and angles get a combo
            // entry, so types such as Reference are never offered here.
            Tracking.Type type = m_tracking_objects[x].Type;
            if (m_tracking_objects[x].Trackable)
            {
                if (type == Tracking.Type.TrackingMarker || type == Tracking.Type.Angle)
                {
                    // Linear search for an item with the same integer type value. If y reaches
                    // Items.Count, no such item exists yet.
                    int y = 0;
                    while (y < m_cbTrackingObjectTypes.Items.Count)
                    {
                        if (((Velsalor.DotNet.WinForm.ComboBoxItem)m_cbTrackingObjectTypes.Items[y]).Value() == (int)type)
                        {
                            break;
                        }

                        y++;
                    }

                    if (y >= m_cbTrackingObjectTypes.Items.Count)
                    {
                        // The item text comes from Tracking.Convert.ToString and its value is the
                        // type's integer, which every later lookup in this class compares against.
                        Velsalor.DotNet.WinForm.ComboBoxItem item = new Velsalor.DotNet.WinForm.ComboBoxItem(Tracking.Convert.ToString(type), (int)type);
                        m_cbTrackingObjectTypes.Items.Add(item);
                    }
                }
            }
        }

        // Remove old detected types.
        for (int x = 0; x < m_cbTrackingObjectTypes.Items.Count; x++)
        {
            // An item is kept only while at least one trackable object still has its type.
            Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbTrackingObjectTypes.Items[x];
            int y;
            for (y = 0; y < m_tracking_objects.Count; y++)
            {
                if (m_tracking_objects[y].Trackable && item.Value() == (int)m_tracking_objects[y].Type)
                {
                    break;
                }
            }

            if (y >= m_tracking_objects.Count)
            {
                // After a removal the selection moves to the previous item, or to the first item
                // if the removed one was first. Setting SelectedIndex raises SelectedIndexChanged,
                // which reinitializes the object list.
                m_cbTrackingObjectTypes.Items.Remove(item);
                if (x > 0)
                {
                    m_cbTrackingObjectTypes.SelectedIndex = x - 1;
                }
                else
                {
                    if (m_cbTrackingObjectTypes.Items.Count > 0)
                    {
                        m_cbTrackingObjectTypes.SelectedIndex = 0;
                    }
                }
            }
        }

        // With no types left, the combo is disabled and SelectedType becomes None, so the list
        // update removes every entry whose object is of another type.
        if (m_cbTrackingObjectTypes.Items.Count == 0)
        {
            m_cbTrackingObjectTypes.Enabled = false;
            m_tracking_data_view.SelectedType = Tracking.Type.None;
            ActualizeListBoxTrackingObjects(m_tracking_data_view.SelectedType);
        }
        else if (m_cbTrackingObjectTypes.Items.Count == 1)
        {
            m_cbTrackingObjectTypes.Enabled = true;
            // With exactly one type, that type is forced to be selected. If it already was
            // selected, no SelectedIndexChanged fires, so the list is reinitialized directly
            // instead.
            if (m_cbTrackingObjectTypes.SelectedIndex != 0)
            {
                m_cbTrackingObjectTypes.SelectedIndex = 0;
            }
            else
            {
                ReInitializeListBoxTrackingObjects();
            }
        }
        else
        {
            m_cbTrackingObjectTypes.Enabled = true;
            // With several types, the selection moves to the item that matches the stored
            // SelectedType. If none matches, the current selection is left as it is.
            for (int x = 0; x < m_cbTrackingObjectTypes.Items.Count; x++)
            {
                if (((Velsalor.DotNet.WinForm.ComboBoxItem)m_cbTrackingObjectTypes.Items[x]).Value() == (int)m_tracking_data_view.SelectedType)
                {
                    m_cbTrackingObjectTypes.SelectedIndex = x;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Actualizes <see cref="System.Windows.Forms.ListBox"/> content.
    /// </summary>
    private void ActualizeListBoxTrackingObjects()
    {
        // Copies the selected combo item into SelectedType before the list is updated, so the data
        // view remembers the chosen type. With no selection, the list is updated for type None.
        if (m_cbTrackingObjectTypes.SelectedIndex > -1)
        {
            Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbTrackingObjectTypes.SelectedItem;
            if (item != null)
            {
                m_tracking_data_view.SelectedType = (Tracking.Type)item.Value();
                ActualizeListBoxTrackingObjects(m_tracking_data_view.SelectedType);
            }
        }
        else
        {
            ActualizeListBoxTrackingObjects(Tracking.Type.None);
        }
    }

    /// <summary>
    /// Actualizes <see cref="System.Windows.Forms.ListBox"/> content.
    /// </summary>
    /// <param name="type">Type <see cref="Tracking.Type"/> to display.</param>
    private void ActualizeListBoxTrackingObjects(Tracking.Type type)
    {
        int x = 0;

        // Add new detected markers.
        while (x < m_tracking_objects.Count)
        {
            Tracking.TrackingObject tracking_object = m_tracking_objects[x];
            // Entries are matched to objects by reference, not by Guid. A trackable object of the
            // shown type that has no entry yet gets one.
            if (tracking_object.Type == type && tracking_object.Trackable)
            {
                int y = 0;
                while (y < m_chklbTrackingObjects.Items.Count)
                {
                    DevExpress.XtraEditors.Controls.CheckedListBoxItem checked_item = m_chklbTrackingObjects.Items[y];
                    Velsalor.DotNet.WinForm.TrackingObjectItem item = (Velsalor.DotNet.WinForm.TrackingObjectItem)checked_item.Value;
                    if (ReferenceEquals(tracking_object, item.Value()))
                    {
                        break;
                    }

                    y++;
                }

                // Check whether checkbox item need to be added.
                if (y >= m_chklbTrackingObjects.Items.Count)
                {
                    Guid guid = tracking_object.Guid;
                    Tracking.TrackingDataOptions options = m_tracking_data_view.Get(guid);
                    Velsalor.DotNet.WinForm.TrackingObjectItem tobject = new Velsalor.DotNet.WinForm.TrackingObjectItem(tracking_object.Name, tracking_object);
                    // The new entry is checked according to the Selected flag of the object's
                    // stored options, then the object's series are created or reused and added to
                    // the chart.
                    m_chklbTrackingObjects.Items.Add(tobject, options.Selected);
                    // CreateChartSeries picks its overload from SelectedType, not from the
                    // object's own type; here the two are equal because of the type test above.
                    CreateChartSeries(tracking_object);
                }
            }

            ++x;
        }

        // Remove old detected markers.
        for (int y = m_chklbTrackingObjects.Items.Count - 1; y >= 0; y--)
        {
            // Walks the list backwards, so removing entry y does not shift the entries that are
            // still to be checked.
            Velsalor.DotNet.WinForm.TrackingObjectItem item = (Velsalor.DotNet.WinForm.TrackingObjectItem)m_chklbTrackingObjects.Items[y].Value;
            for (x = 0; x < m_tracking_objects.Count; x++)
            {
                if (m_tracking_objects[x].Type == type && ReferenceEquals(m_tracking_objects[x], item.Value()) && m_tracking_objects[x].Trackable)
                {
                    break;
                }
            }

            // An entry is dropped when its object is gone, no longer trackable or of another type.
            // Its series are found by Guid, hidden and taken off the chart, but they stay in
            // m_chart_series and can be reused later.
            if (x >= m_tracking_objects.Count)
            {
                // Actualize chart
                for (x = 0; x < m_chart_series.Count; x++)
                {
                    Tracking.ChartSeries chart_series = m_chart_series.Get(x);
                    if (chart_series.TrackingObject.Guid == item.Value().Guid)
                    {
                        chart_series.Visible = false;
                        m_chartControl.Series.Remove(chart_series.Series);
                    }
                }

                // Remove checkbox item
                m_chklbTrackingObjects.Items.Remove(m_chklbTrackingObjects.Items[y]);
            }
        }
    }

    /// <summary>
    /// Actualizes <see cref="System.Windows.Forms.ListBox"/> content.
    /// </summary>
    /// <param name="tracking_object">Object currently selected in <see cref="System.Windows.Forms.ListBox"/>.</param>
    private void ActualizeListBoxTrackingObjectOptions(Tracking.TrackingObject tracking_object)
    {
        // A null object leaves the option list untouched.
        if (tracking_object != null)
        {
            // Remove any items that are currently in the CheckedListBox
            while (m_chklbOptions.ItemCount > 0)
            {
                // Items are removed from the front one at a time and disposed when they implement
                // IDisposable.
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = m_chklbOptions.Items[0];
                m_chklbOptions.Items.RemoveAt(0);
                IDisposable i = item as IDisposable;
                if (i != null)
                {
                    i.Dispose();
                }
            }

            // Get option.
            Guid guid = tracking_object.Guid;
            // Option entries come from the stored options for the object's Guid, each checked
            // according to its stored flag. Each item's value is a TrackingOptionValue member,
            // which the options ItemCheck handler reads back.
            Tracking.TrackingDataOptions option = m_tracking_data_view.Get(guid);
            if (option != null)
            {
                switch (option.Type)
                {
                    // Markers offer ten values in this fixed order. The cast expects options of
                    // type TrackingMarker to be TrackingDataOptionsMarker.
                    case Tracking.Type.TrackingMarker:
                    {
                        // Add the choices to the CheckedListBox
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("X", Tracking.TrackingOptionValue.X), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).X);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("Y", Tracking.TrackingOptionValue.Y), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).Y);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("dX", Tracking.TrackingOptionValue.dX), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).dX);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("dY", Tracking.TrackingOptionValue.dY), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).dY);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("VX", Tracking.TrackingOptionValue.VX), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).VX);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("VY", Tracking.TrackingOptionValue.VY), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).VY);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("V", Tracking.TrackingOptionValue.V), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).V);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("AX", Tracking.TrackingOptionValue.AX), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).AX);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("AY", Tracking.TrackingOptionValue.AY), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).AY);
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("A", Tracking.TrackingOptionValue.A), ((Velsalor.Tracking.TrackingDataOptionsMarker)option).A);
                        break;
                    }

                    // Angles offer a single value, and its options are cast to
                    // TrackingDataOptionsAngle.
                    case Tracking.Type.Angle:
                    {
                        // Add the choices to the CheckedListBox
                        m_chklbOptions.Items.Add(new Velsalor.DotNet.WinForm.CheckedListBoxItem("Angle", Tracking.TrackingOptionValue.Angle), ((Velsalor.Tracking.TrackingDataOptionsAngle)option).Angle);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Initializes chart control.
    /// </summary>
    private void InitializeChart()
    {
        // Does nothing while the chart has no diagram; ReInitializeListBoxTrackingObjects and the
        // ItemCheck handlers call this again later.
        DevExpress.XtraCharts.XYDiagram diagram = (DevExpress.XtraCharts.XYDiagram)m_chartControl.Diagram;
        if (diagram != null)
        {
            // index_min starts at uint.MaxValue so the first qualifying object always replaces it,
            // while index_max starts at 0 and the time values at 0.0.
            uint index_min = uint.MaxValue;
            uint index_max = 0;
            double value_min_axis_x = 0, value_max_axis_x = 0;
            for (int x = 0; x < m_tracking_objects.Count; x++)
            {
                Tracking.TrackingObject tracking_object = m_tracking_objects[x];
                // Only trackable, non-Reference objects with non-negative start and stop indices
                // widen the X range.
                if (tracking_object.Type != Tracking.Type.Reference && tracking_object.Trackable && tracking_object.IndexStop >= 0 && tracking_object.IndexStart >= 0)
                {
                    // Whenever an object starts earlier, the minimum index and its relative time
                    // are both taken from that object, so the two stay paired.
                    if (index_min > (uint)tracking_object.IndexStart)
                    {
                        index_min = (uint)tracking_object.IndexStart;
                        value_min_axis_x = Convert.FromUStoS(tracking_object.TimeMarkerAtIndex(tracking_object.IndexStart)) - Convert.FromUStoS(m_timemarker_ref);
                    }

                    // For a single object with IndexStart 3 and IndexStop 10, the index range
                    // becomes 3 to 9. The time range runs between the time markers at indices 3
                    // and 9, each minus the reference time.
                    if (index_max < (uint)tracking_object.IndexStop)
                    {
                        index_max = (uint)tracking_object.IndexStop - 1;
                        value_max_axis_x = Convert.FromUStoS(tracking_object.TimeMarkerAtIndex(tracking_object.IndexStop - 1)) - Convert.FromUStoS(m_timemarker_ref);
                    }
                }
            }

            // An inverted range collapses to a single point. If no object qualified, index_min is
            // still uint.MaxValue and is reset to 0, which gives index range 0 to 0 and time range
            // 0.0 to 0.0.
            if (value_max_axis_x < value_min_axis_x || index_max < index_min)
            {
                if (index_min == uint.MaxValue)
                {
                    index_min = 0;
                }

                value_max_axis_x = value_min_axis_x;
                index_max = index_min;
            }

            // Scrolling is allowed by mouse, scroll bars and touch. Zooming is allowed only by
            // keyboard combined with mouse.
            diagram.EnableAxisXScrolling = true;
            diagram.EnableAxisYScrolling = true;
            diagram.ScrollingOptions.UseKeyboard = false;
            diagram.ScrollingOptions.UseMouse = true;
            diagram.ScrollingOptions.UseScrollBars = true;
            diagram.ScrollingOptions.UseTouchDevice = true;

            diagram.EnableAxisXZooming = true;
            diagram.EnableAxisYZooming = true;
            diagram.ZoomingOptions.UseKeyboard = false;
            diagram.ZoomingOptions.UseKeyboardWithMouse = true;
            diagram.ZoomingOptions.UseMouseWheel = false;
            diagram.ZoomingOptions.UseTouchDevice = false;

            // Both X ranges are fixed and have no side margins, so the axis spans exactly the
            // computed minimum and maximum in the chosen mode.
            diagram.AxisX.WholeRange.AutoSideMargins = false;
            diagram.AxisX.WholeRange.SideMarginsValue = 0.0;
            diagram.AxisX.WholeRange.Auto = false;

            if (m_x_axis_time)
            {
                diagram.AxisX.WholeRange.SetMinMaxValues(value_min_axis_x, value_max_axis_x);
            }
            else
            {
                diagram.AxisX.WholeRange.SetMinMaxValues(index_min, index_max);
            }

            diagram.AxisX.VisualRange.AutoSideMargins = false;
            diagram.AxisX.VisualRange.SideMarginsValue = 0.0;
            diagram.AxisX.VisualRange.Auto = false;

            if (m_x_axis_time)
            {
                diagram.AxisX.VisualRange.SetMinMaxValues(value_min_axis_x, value_max_axis_x);
            }
            else
            {
                diagram.AxisX.VisualRange.SetMinMaxValues(index_min, index_max);
            }

            // The Y ranges are left automatic here; InitializeChartAxisY later sets them from the
            // series data.
            diagram.AxisY.WholeRange.AutoSideMargins = false;
            diagram.AxisY.WholeRange.SideMarginsValue = 0.0;
            diagram.AxisY.WholeRange.Auto = true;

            diagram.AxisY.VisualRange.AutoSideMargins = false;
            diagram.AxisY.VisualRange.SideMarginsValue = 0.0;
            diagram.AxisY.VisualRange.Auto = true;

            DevExpress.XtraCharts.ConstantLine cl = m_clCurrentImage;
            if (cl != null && !diagram.AxisX.ConstantLines.Contains(cl))
            {
                // The current-image line is added to the X axis once.
                diagram.AxisX.ConstantLines.Add(cl);
            }
        }
    }

    /// <summary>
    /// Initializes chart Y-axis.
    /// </summary>
    private void InitializeChartAxisY()
    {
        // The Y range is the minimum and maximum over the cached series. A pair with the minimum
        // above the maximum, as when there is no data, falls back to 0 to 100.
        DevExpress.XtraCharts.XYDiagram diagram = (DevExpress.XtraCharts.XYDiagram)m_chartControl.Diagram;
        if (diagram != null)
        {
            double value_min_axis_y = m_chart_series.MinValueAxisY;
            double value_max_axis_y = m_chart_series.MaxValueAxisY;
            if (value_min_axis_y > value_max_axis_y)
            {
                value_min_axis_y = 0.0;
                value_max_axis_y = 100.0;
            }
            // The minimum is scaled by 0.9 and the maximum by 1.1, so 10 to 50 becomes 9 to 55.
            // The scaled maximum is used only when it is finite, so a maximum near double.MaxValue
            // keeps its own value rather than becoming infinity.
            value_min_axis_y *= 0.9;
            double scaled_max_value_axis_y = value_max_axis_y * 1.1;
            if (!double.IsInfinity(scaled_max_value_axis_y))
            {
                value_max_axis_y = scaled_max_value_axis_y;
            }

            // The whole range and the visual range are set to the same values, which resets any
            // zoom or scroll on Y.
            diagram.AxisY.WholeRange.SetMinMaxValues(value_min_axis_y, value_max_axis_y);
            diagram.AxisY.VisualRange.SetMinMaxValues(value_min_axis_y, value_max_axis_y);
        }

        RefreshTable();
    }

    /// <summary>
    /// Initializes controls.
    /// </summary>
    private void InitializeControls()
    {
        // Labels and tooltips use localized strings with English fallbacks; the type label gets a
        // colon after the looked-up text.
        m_lbTypes.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_TYPE_LABEL", "Type") + ':';
        m_tsbtnAddTrackingDataView.ToolTipText = Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_TOOLBAR_ADD_TRACKING_DATA_VIEW_TOOLTIP", "Add Tracking Data View");
        m_tsbtnDeleteTrackingDataView.ToolTipText = Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_TOOLBAR_DELETE_TRACKING_DATA_VIEW_TOOLTIP", "Delete Tracking Data View");
        m_tsbtnExportTrackingDataView.ToolTipText = Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_TOOLBAR_EXPORT_CSV_TRACKING_DATA_VIEW_TOOLTIP", "Export CSV");
        // Order matters: the combo fills and may pick a type before the list reads it, series
        // exist before the X axis is set up, and Y is rescaled last from the series ranges.
        ActualizeComboBoxTrackingObjectTypes();
        ActualizeListBoxTrackingObjects();
        InitializeChart();
        InitializeChartAxisY();
    }

    /// <summary>
    /// Create chart series.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.Angle"/> object reference.</param>
    private void CreateChartSeries(Velsalor.Tracking.Angle tracking_object)
    {
        // A null object creates nothing.
        if (tracking_object != null)
        {
            // Needs angle options whose Type is Angle; otherwise nothing is created or added to
            // the chart.
            Tracking.TrackingDataOptionsAngle options = m_tracking_data_view.Get(tracking_object.Guid) as Tracking.TrackingDataOptionsAngle;
            if (options != null)
            {
                if (options.Type == Tracking.Type.Angle)
                {
                    // A cached series is reused as it is; only a missing one is built from the
                    // object's data.
                    Tracking.ChartSeries chart_series_1 = m_chart_series.Get(tracking_object, Tracking.TrackingOptionValue.Angle);
                    if (chart_series_1 == null)
                    {
                        chart_series_1 = new Tracking.ChartSeries(tracking_object, Tracking.TrackingOptionValue.Angle);
                        // With no data sets, a flat series of m_images zero points is used, with X
                        // values 1 to m_images. For example, 3 images give the points (1,0), (2,0)
                        // and (3,0).
                        if (tracking_object.NumberOfDataSets() == 0)
                        {
                            for (int image_no = 0; image_no < m_images; image_no++)
                            {
                                chart_series_1.Add(new DevExpress.XtraCharts.SeriesPoint(image_no + 1, new double[] { 0.0 }));
                            }
                        }
                        else
                        {
                            // Otherwise every index from IndexStart to IndexStop inclusive that
                            // has a data set becomes a point, at its relative time or at its image
                            // index according to m_x_axis_time; indices without data are skipped.
                            for (int image_no = tracking_object.IndexStart; image_no <= tracking_object.IndexStop; image_no++)
                            {
                                Tracking.TrackingObjectDataSet.TrackingAngle data_set = tracking_object.GetTrackingDataSet(image_no);
                                if (data_set != null)
                                {
                                    double timemarker = Convert.FromUStoS(data_set.TimeMarker) - Convert.FromUStoS(m_timemarker_ref);
                                    if (m_x_axis_time)
                                    {
                                        chart_series_1.Add(new DevExpress.XtraCharts.SeriesPoint(timemarker, new double[] { data_set.Angle }));
                                    }
                                    else
                                    {
                                        chart_series_1.Add(new DevExpress.XtraCharts.SeriesPoint(image_no, new double[] { data_set.Angle }));
                                    }
                                }
                            }
                        }

                        // Set chart series name.
                        chart_series_1.Name = tracking_object.Name + " [" + tracking_object.Unit + ']';

                        // Store chart series.
                        m_chart_series.Add(chart_series_1);
                    }

                    // Visible only while the object is selected and its Angle option is on. The
                    // series is added to the chart on every call, including when it came from the
                    // cache.
                    chart_series_1.Visible = options.Selected ? options.Angle : false;
                    m_chartControl.Series.Add(chart_series_1.Series);
                }
            }
        }
    }

    /// <summary>
    /// Create chart series.
    /// </summary>
    /// <param name="to"><see cref="Tracking.TrackingMarker"/> object reference.</param>
    /// <param name="options"><see cref="Tracking.TrackingDataOptionsMarker"/> object reference.</param>
    /// <param name="option_value"><see cref="Tracking.TrackingOptionValue"/> to be displayed in chart.</param>
    private Tracking.ChartSeries CreateChartSeries(Velsalor.Tracking.TrackingMarker to, Velsalor.Tracking.TrackingDataOptionsMarker options, Tracking.TrackingOptionValue option_value)
    {
        // Returns the cached or new series for one marker value, or null when to is null.
        Tracking.ChartSeries chart_series = null;

        if (to != null)
        {
            chart_series = m_chart_series.Get(to, option_value);
            if (chart_series == null)
            {
                chart_series = new Tracking.ChartSeries(to, option_value);
                // A marker without trajectory points gets m_images zero points at X 1 to m_images,
                // as in the angle case.
                if (to.NumberOfTrajectoryPoints() == 0)
                {
                    for (int image_no = 0; image_no < m_images; image_no++)
                    {
                        chart_series.Add(new DevExpress.XtraCharts.SeriesPoint(image_no + 1, new double[] { 0.0 }));
                    }
                    // A name is the marker name, the value label and the unit in brackets. V
                    // values add /s to the unit and A values add /s², so a marker named M with
                    // unit u gives "M VX [u/s]".
                    switch (option_value)
                    {
                        case Tracking.TrackingOptionValue.X:
                        {
                            chart_series.Name = to.Name + " X [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.Y:
                        {
                            chart_series.Name = to.Name + " Y [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.dX:
                        {
                            chart_series.Name = to.Name + " dX [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.dY:
                        {
                            chart_series.Name = to.Name + " dY [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.VX:
                        {
                            chart_series.Name = to.Name + " VX [" + to.Unit + "/s]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.VY:
                        {
                            chart_series.Name = to.Name + " VY [" + to.Unit + "/s]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.V:
                        {
                            chart_series.Name = to.Name + " V [" + to.Unit + "/s]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.AX:
                        {
                            chart_series.Name = to.Name + " AX [" + to.Unit + "/s²]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.AY:
                        {
                            chart_series.Name = to.Name + " AY [" + to.Unit + "/s²]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.A:
                        {
                            chart_series.Name = to.Name + " A [" + to.Unit + "/s²]";
                            break;
                        }
                    }
                }
                else
                {
                    // Points are scanned from image 0 to m_images - 1, not from IndexStart. An
                    // image gives a point only when it has a trajectory point with X and Y above
                    // -1 and also a data set.
                    for (int image_no = 0; image_no < m_images; image_no++)
                    {
                        Tracking.TrackingObjectDataSet.TrackingMarker data_set = to.GetTrackingDataSet(image_no);
                        Tracking.TrajectoryPoint point = to.GetTrajectoryPoint(image_no);
                        if (point != null && point.X > -1 && point.Y > -1)
                        {
                            // The time X value is taken from the trajectory point's time marker,
                            // relative to m_timemarker_ref.
                            double timemarker = Convert.FromUStoS(point.TimeMarker) - Convert.FromUStoS(m_timemarker_ref);
                            if (data_set != null)
                            {
                                double value = 0.0;
                                // Picks the data-set field that matches option_value; a value with
                                // no case here is plotted as 0.0.
                                switch (option_value)
                                {
                                    case Tracking.TrackingOptionValue.X:
                                    {
                                        value = data_set.X;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.Y:
                                    {
                                        value = data_set.Y;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.dX:
                                    {
                                        value = data_set.dX;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.dY:
                                    {
                                        value = data_set.dY;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.VX:
                                    {
                                        value = data_set.VX;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.VY:
                                    {
                                        value = data_set.VY;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.V:
                                    {
                                        value = data_set.V;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.AX:
                                    {
                                        value = data_set.AX;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.AY:
                                    {
                                        value = data_set.AY;
                                        break;
                                    }

                                    case Tracking.TrackingOptionValue.A:
                                    {
                                        value = data_set.A;
                                        break;
                                    }
                                }
                                if (m_x_axis_time)
                                {
                                    chart_series.Add(new DevExpress.XtraCharts.SeriesPoint(timemarker, new double[] { value }));
                                }
                                else
                                {
                                    chart_series.Add(new DevExpress.XtraCharts.SeriesPoint(image_no, new double[] { value }));
                                }
                            }
                        }
                    }
                    // The same naming as in the empty case above, so names do not depend on
                    // whether data existed.
                    switch (option_value)
                    {
                        case Tracking.TrackingOptionValue.X:
                        {
                            chart_series.Name = to.Name + " X [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.Y:
                        {
                            chart_series.Name = to.Name + " Y [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.dX:
                        {
                            chart_series.Name = to.Name + " dX [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.dY:
                        {
                            chart_series.Name = to.Name + " dY [" + to.Unit + ']';
                            break;
                        }

                        case Tracking.TrackingOptionValue.VX:
                        {
                            chart_series.Name = to.Name + " VX [" + to.Unit + "/s]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.VY:
                        {
                            chart_series.Name = to.Name + " VY [" + to.Unit + "/s]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.V:
                        {
                            chart_series.Name = to.Name + " V [" + to.Unit + "/s]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.AX:
                        {
                            chart_series.Name = to.Name + " AX [" + to.Unit + "/s²]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.AY:
                        {
                            chart_series.Name = to.Name + " AY [" + to.Unit + "/s²]";
                            break;
                        }

                        case Tracking.TrackingOptionValue.A:
                        {
                            chart_series.Name = to.Name + " A [" + to.Unit + "/s²]";
                            break;
                        }
                    }
                }

                // Store chart series.
                m_chart_series.Add(chart_series);
            }

            // Visibility is set again on every call, cached or new: the series shows only while
            // the marker is selected and this value's option is on.
            chart_series.Visible = options.Selected ? options.OptionSelected(option_value) : false;
        }

        return chart_series;
    }

    /// <summary>
    /// Create chart series.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.TrackingMarker"/> object reference.</param>
    private void CreateChartSeries(Velsalor.Tracking.TrackingMarker tracking_object)
    {
        if (tracking_object != null)
        {
            // Needs marker options whose Type is TrackingMarker. Then all ten value series are
            // created or taken from the cache and added to the chart, in an order that differs
            // from the option list.
            Tracking.TrackingDataOptionsMarker options = m_tracking_data_view.Get(tracking_object.Guid) as Tracking.TrackingDataOptionsMarker;
            if (options != null)
            {
                if (options.Type == Tracking.Type.TrackingMarker)
                {
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.X).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.Y).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.dX).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.dY).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.AX).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.AY).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.A).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.VX).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.VY).Series);
                    m_chartControl.Series.Add(CreateChartSeries(tracking_object, options, Tracking.TrackingOptionValue.V).Series);
                }
            }
        }
    }

    /// <summary>
    /// Create chart series.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.TrackingObject"/> object reference.</param>
    private void CreateChartSeries(Velsalor.Tracking.TrackingObject tracking_object)
    {
        // Dispatches on the view's SelectedType, not on the object's own Type, and casts to match,
        // so callers must pass objects of the selected type.
        Tracking.Type type = m_tracking_data_view.SelectedType;
        switch (type)
        {
            case Tracking.Type.TrackingMarker:
            {
                CreateChartSeries((Velsalor.Tracking.TrackingMarker)tracking_object);
                break;
            }

            case Tracking.Type.Angle:
            {
                CreateChartSeries((Velsalor.Tracking.Angle)tracking_object);
                break;
            }
        }
    }

    /// <summary>
    /// Create chart series.
    /// </summary>
    private void CreateChartSeries()
    {
        // Creates new chart series.
        for (int x = 0; x < m_tracking_objects.Count; x++)
        {
            // Builds series for each object of the selected type whose options are selected.
            // Options are read before the type test, so every object needs stored options.
            Tracking.TrackingObject tracking_object = m_tracking_objects[x];
            Tracking.TrackingDataOptions options = m_tracking_data_view.Get(tracking_object.Guid);
            if (tracking_object.Type == m_tracking_data_view.SelectedType && options.Selected)
            {
                CreateChartSeries(tracking_object);
            }
        }

        // If no series are available.
        if (m_chartControl.Series.Count == 0)
        {
            // If the chart has no series at all, a filler line from (1, 0) to (m_images, 0) is
            // added. It has a fully transparent color and no crosshair and gives the chart a
            // diagram and an X extent without drawing anything visible.
            DevExpress.XtraCharts.Series series = new DevExpress.XtraCharts.Series(string.Empty, DevExpress.XtraCharts.ViewType.Line);
            DevExpress.XtraCharts.SeriesPoint p1 = new DevExpress.XtraCharts.SeriesPoint(1, new double[] { 0.0 });
            DevExpress.XtraCharts.SeriesPoint p2 = new DevExpress.XtraCharts.SeriesPoint(m_images, new double[] { 0.0 });
            series.Points.Add(p1);
            series.Points.Add(p2);
            series.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            System.Drawing.Color color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            series.View.Color = color;
            m_chartControl.Series.Add(series);
        }
    }

    /// <summary>
    /// Refresh chart series.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.Angle"/> object reference.</param>
    private void RefreshChartSeries(Velsalor.Tracking.Angle tracking_object)
    {
        if (tracking_object != null)
        {
            // Looks up the angle series by Guid. If none is cached, only the Y axis is rescaled
            // and the chart redrawn.
            Tracking.ChartSeries chart_series_1 = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.Angle);
            if (chart_series_1 != null)
            {
                // Points are updated by an index relative to IndexStart, the same as the marker
                // overload.
                for (int x = tracking_object.IndexStart; x <= tracking_object.IndexStop; x++)
                {
                    // Index x writes point x - IndexStart, so IndexStart 5 and x 7 update point 2.
                    // Indices without a data set keep their old point.
                    Tracking.TrackingObjectDataSet.TrackingAngle data_set = tracking_object.GetTrackingDataSet(x);
                    if (data_set != null)
                    {
                        chart_series_1.Update(x - tracking_object.IndexStart, data_set.Angle);
                    }
                }

                // UpdateAxisValues is called once after all points are written, before
                // InitializeChartAxisY reads the cache's Y minimum and maximum.
                chart_series_1.UpdateAxisValues();

                // Set chart series name.
                chart_series_1.Name = tracking_object.Name + " [" + tracking_object.Unit + ']';
            }

            InitializeChartAxisY();
            m_chartControl.RefreshData();
        }
    }

    /// <summary>
    /// Refresh chart series.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.TrackingMarker"/> object reference.</param>
    private void RefreshChartSeries(Velsalor.Tracking.TrackingMarker tracking_object)
    {
        if (tracking_object != null)
        {
            // Each of the ten value series is looked up by Guid and may be missing; every step
            // below skips the null ones.
            Tracking.ChartSeries chart_series_X = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.X);
            Tracking.ChartSeries chart_series_Y = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.Y);
            Tracking.ChartSeries chart_series_dX = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.dX);
            Tracking.ChartSeries chart_series_dY = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.dY);
            Tracking.ChartSeries chart_series_VX = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.VX);
            Tracking.ChartSeries chart_series_VY = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.VY);
            Tracking.ChartSeries chart_series_V = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.V);
            Tracking.ChartSeries chart_series_AX = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.AX);
            Tracking.ChartSeries chart_series_AY = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.AY);
            Tracking.ChartSeries chart_series_A = m_chart_series.Get(tracking_object.Guid, Tracking.TrackingOptionValue.A);
            // Uses the same relative indexing as the angle overload: index x writes point x -
            // IndexStart, for every index from IndexStart to IndexStop that has a data set.
            for (int x = tracking_object.IndexStart; x <= tracking_object.IndexStop; x++)
            {
                Tracking.TrackingObjectDataSet.TrackingMarker data_set = tracking_object.GetTrackingDataSet(x);
                if (data_set != null)
                {
                    if (chart_series_X != null)
                    {
                        chart_series_X.Update(x - tracking_object.IndexStart, data_set.X);
                    }

                    if (chart_series_Y != null)
                    {
                        chart_series_Y.Update(x - tracking_object.IndexStart, data_set.Y);
                    }

                    if (chart_series_dX != null)
                    {
                        chart_series_dX.Update(x - tracking_object.IndexStart, data_set.dX);
                    }

                    if (chart_series_dY != null)
                    {
                        chart_series_dY.Update(x - tracking_object.IndexStart, data_set.dY);
                    }

                    if (chart_series_VX != null)
                    {
                        chart_series_VX.Update(x - tracking_object.IndexStart, data_set.VX);
                    }

                    if (chart_series_VY != null)
                    {
                        chart_series_VY.Update(x - tracking_object.IndexStart, data_set.VY);
                    }

                    if (chart_series_V != null)
                    {
                        chart_series_V.Update(x - tracking_object.IndexStart, data_set.V);
                    }

                    if (chart_series_AX != null)
                    {
                        chart_series_AX.Update(x - tracking_object.IndexStart, data_set.AX);
                    }

                    if (chart_series_AY != null)
                    {
                        chart_series_AY.Update(x - tracking_object.IndexStart, data_set.AY);
                    }

                    if (chart_series_A != null)
                    {
                        chart_series_A.Update(x - tracking_object.IndexStart, data_set.A);
                    }
                }
            }

            // Axis values are updated once per series after the loop, so the Y rescale below sees
            // the new data.
            if (chart_series_X != null)
            {
                chart_series_X.UpdateAxisValues();
            }

            if (chart_series_Y != null)
            {
                chart_series_Y.UpdateAxisValues();
            }

            if (chart_series_dX != null)
            {
                chart_series_dX.UpdateAxisValues();
            }

            if (chart_series_dY != null)
            {
                chart_series_dY.UpdateAxisValues();
            }

            if (chart_series_VX != null)
            {
                chart_series_VX.UpdateAxisValues();
            }

            if (chart_series_VY != null)
            {
                chart_series_VY.UpdateAxisValues();
            }

            if (chart_series_V != null)
            {
                chart_series_V.UpdateAxisValues();
            }

            if (chart_series_AX != null)
            {
                chart_series_AX.UpdateAxisValues();
            }

            if (chart_series_AY != null)
            {
                chart_series_AY.UpdateAxisValues();
            }

            if (chart_series_A != null)
            {
                chart_series_A.UpdateAxisValues();
            }

            // Set chart series names.
            if (chart_series_X != null)
            {
                // Names are rebuilt with the same pattern as at creation, so renames show after a
                // refresh.
                chart_series_X.Name = tracking_object.Name + " X [" + tracking_object.Unit + ']';
            }

            if (chart_series_Y != null)
            {
                chart_series_Y.Name = tracking_object.Name + " Y [" + tracking_object.Unit + ']';
            }

            if (chart_series_dX != null)
            {
                chart_series_dX.Name = tracking_object.Name + " dX [" + tracking_object.Unit + ']';
            }

            if (chart_series_dY != null)
            {
                chart_series_dY.Name = tracking_object.Name + " dY [" + tracking_object.Unit + ']';
            }

            if (chart_series_VX != null)
            {
                chart_series_VX.Name = tracking_object.Name + " VX [" + tracking_object.Unit + "/s]";
            }

            if (chart_series_VY != null)
            {
                chart_series_VY.Name = tracking_object.Name + " VY [" + tracking_object.Unit + "/s]";
            }

            if (chart_series_V != null)
            {
                chart_series_V.Name = tracking_object.Name + " V [" + tracking_object.Unit + "/s]";
            }

            if (chart_series_AX != null)
            {
                chart_series_AX.Name = tracking_object.Name + " AX [" + tracking_object.Unit + "/s²]";
            }

            if (chart_series_AY != null)
            {
                chart_series_AY.Name = tracking_object.Name + " AY [" + tracking_object.Unit + "/s²]";
            }

            if (chart_series_A != null)
            {
                chart_series_A.Name = tracking_object.Name + " A [" + tracking_object.Unit + "/s²]";
            }

            // Rescale Y to the new values, then redraw the chart.
            InitializeChartAxisY();
            m_chartControl.RefreshData();
        }
    }

    /// <summary>
    /// Refresh chart series.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.TrackingObject"/> object reference.</param>
    private void RefreshChartSeries(Velsalor.Tracking.TrackingObject tracking_object)
    {
        // Dispatches on the object's own Type, unlike CreateChartSeries and AddPointToChartSeries,
        // which use SelectedType. Objects of other types are ignored.
        Tracking.Type type = tracking_object.Type;
        switch (type)
        {
            case Tracking.Type.TrackingMarker:
            {
                RefreshChartSeries((Velsalor.Tracking.TrackingMarker)tracking_object);
                break;
            }

            case Tracking.Type.Angle:
            {
                RefreshChartSeries((Velsalor.Tracking.Angle)tracking_object);
                break;
            }
        }
    }

    /// <summary>
    /// Reinitialize <see cref="ListBox"/> with new content.
    /// </summary>
    private void ReInitializeListBoxTrackingObjects()
    {
        // Copies the combo selection into SelectedType and updates the list first, so series for
        // the chosen type exist before the chart is set up.
        ActualizeListBoxTrackingObjects();
        DevExpress.XtraCharts.ChartControl chart_control = m_chartControl;
        if (chart_control != null)
        {
            // The chart gets its diagram with its first series; InitializeChart is called when
            // the diagram has no current-image line yet.
            DevExpress.XtraCharts.XYDiagram diagram = (DevExpress.XtraCharts.XYDiagram)chart_control.Diagram;
            if (diagram != null && !diagram.AxisX.ConstantLines.Contains(m_clCurrentImage))
            {
                InitializeChart();
                // After the X axis is rebuilt, the current-image line is placed again on the last
                // image number stored by SetImageNumber.
                SetImageNumber(m_image_no);
            }

            // Y is rescaled and the chart redrawn on every call, whether or not the X axis was
            // rebuilt.
            InitializeChartAxisY();
            m_chartControl.RefreshData();
        }
    }

    /// <summary>
    /// Adds a new point to chart data.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.TrackingObject"/> object reference.</param>
    /// <param name="image_no">Image number.</param>
    private void AddPointToChartSeries(Velsalor.Tracking.TrackingObject tracking_object, int image_no)
    {
        // Dispatches on SelectedType to the marker or angle overload and casts to match; other
        // types do nothing.
        Tracking.Type type = m_tracking_data_view.SelectedType;
        switch (type)
        {
            case Tracking.Type.TrackingMarker:
            {
                AddPointToChartSeries((Velsalor.Tracking.TrackingMarker)tracking_object, image_no);
                break;
            }

            case Tracking.Type.Angle:
            {
                AddPointToChartSeries((Velsalor.Tracking.Angle)tracking_object, image_no);
                break;
            }
        }
    }

    /// <summary>
    /// Adds a point to chart data.
    /// </summary>
    /// <param name="image_no">Image number.</param>
    private void AddPointToChartSeries(int image_no)
    {
        // Every object of the selected type gets the point, whatever its Selected option.
        for (int x = 0; x < m_tracking_objects.Count; x++)
        {
            Tracking.TrackingObject tracking_object = m_tracking_objects[x];
            Tracking.TrackingDataOptions options = m_tracking_data_view.Get(tracking_object.Guid);
            if (tracking_object.Type == m_tracking_data_view.SelectedType)
            {
                AddPointToChartSeries(tracking_object, image_no);
            }
        }
    }

    /// <summary>
    /// Exports <see cref="Tracking.TrackingDataView"/> to file.
    /// </summary>
    /// <param name="file_name">File to get exported into.</param>
    private void ExportTrackingData(string file_name)
    {
        // Export runs only for a non-empty name whose text from the last dot onward equals ".csv"
        // under String.Compare, which is case-sensitive. So "data.csv" is exported and "data.CSV"
        // is not.
        if ((file_name != null) && (file_name.Length > 0) && (String.Compare(file_name.Substring(file_name.LastIndexOf('.')), ".csv") == 0))
        {
            Tracking.Export.ExportCSV(file_name, m_tracking_data_view, m_tracking_objects);
        }
    }

    /// <summary>
    /// Open dialog to ask user about export file name to be set.
    /// </summary>
    private void ExportTrackingData()
    {
        // The filter pairs the localized description with *.csv. The wait cursor is shown only
        // while the export runs and is then set back to the previous cursor.
        SaveFileDialog save_file_dialog = new SaveFileDialog();
        save_file_dialog.Filter = Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_EXPORT_DIALOG_FILTER_TEXT_CSV", "Comma separated values") + "|*.csv";
        save_file_dialog.Title = Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_EXPORT_DIALOG_TITLE", "Export to CSV File");
        if (save_file_dialog.ShowDialog(this) == DialogResult.OK)
        {
            Cursor original_cursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            string filename = save_file_dialog.FileName;
            ExportTrackingData(filename);
            this.Cursor = original_cursor;
        }
    }

    /// <summary>
    /// Clears all chart series.
    /// </summary>
    private void ClearChartSeries()
    {
        // Clears the points of every cached series but keeps the series themselves and their chart
        // entries, then redraws the chart and calls RefreshTable.
        for (int x = 0; x < m_chart_series.Count; x++)
        {
            m_chart_series.Get(x).Clear();
        }
        m_chartControl.RefreshData();
        RefreshTable();
    }

    /// <summary>
    /// Show current image marker.
    /// </summary>
    /// <param name="show">True - show, False - hide.</param>
    private void ShowCurrentImageMarker(bool show)
    {
        m_clCurrentImage.Visible = show;
    }

    #region Public functionality

    /// <summary>
    /// Gets <see cref="Tracking.TrackingDataView"/> of this form.
    /// </summary>
    /// <returns><see cref="Tracking.TrackingDataView"/> object reference.</returns>
    public Velsalor.Tracking.TrackingDataView TrackingDataView()
    {
        return m_tracking_data_view;
    }
    private delegate void ExternalCloseDelegate();
    /// <summary>
    /// Close form not by user but by program.
    /// </summary>
    public void ExternalClose()
    {
        // When called from another thread, Close is queued with BeginInvoke, so the caller does
        // not block.
        if (this.InvokeRequired)
        {
            BeginInvoke(new ExternalCloseDelegate(this.ExternalClose));
        }
        else
        {
            Close();
        }
    }
    private delegate void UpdateListBoxTrackingObjectsDelegate(Velsalor.Tracking.TrackingObject tracking_object);
    /// <summary>
    /// Update the checked list box items of this form.
    /// </summary>
    /// <param name="tracking_object">Tracking object to be updated.</param>
    public void UpdateListBoxTrackingObjects(Velsalor.Tracking.TrackingObject tracking_object)
    {
        // Queued with BeginInvoke. On the UI thread, only objects of the selected type are looked
        // for, and the entry that holds the same object reference takes the object's current name
        // as its description.
        if (this.InvokeRequired)
        {
            BeginInvoke(new UpdateListBoxTrackingObjectsDelegate(this.UpdateListBoxTrackingObjects), new object[] { tracking_object });
        }
        else
        {
            if (m_tracking_data_view.SelectedType == tracking_object.Type)
            {
                for (int i = 0; i < m_chklbTrackingObjects.Items.Count; i++)
                {
                    DevExpress.XtraEditors.Controls.CheckedListBoxItem item = m_chklbTrackingObjects.Items[i];
                    Velsalor.DotNet.WinForm.TrackingObjectItem value = (Velsalor.DotNet.WinForm.TrackingObjectItem)item.Value;
                    if (ReferenceEquals(value.Value(), tracking_object))
                    {
                        item.Description = value.Value().Name;
                        break;
                    }
                }
            }
        }
    }

    private delegate void AddPointToChartDelegate(int image_no);
    /// <summary>
    /// Adds point to chart data series.
    /// </summary>
    /// <param name="image_no">Image number.</param>
    public void AddPointToChart(int image_no)
    {
        // Uses Invoke rather than BeginInvoke, so the calling thread waits until the point is
        // added and Y is rescaled.
        if (this.InvokeRequired)
        {
            Invoke(new AddPointToChartDelegate(this.AddPointToChart), new object[] { image_no });
        }
        else
        {
            AddPointToChartSeries(image_no);
            InitializeChartAxisY();
        }
    }

    private delegate void DeleteChartsDelegate();
    /// <summary>
    /// Deletes all chart series.
    /// </summary>
    public void DeleteCharts()
    {
        if (this.InvokeRequired)
        {
            // Invoke makes the calling thread wait until every cached series is cleared.
            Invoke(new DeleteChartsDelegate(this.DeleteCharts));
        }
        else
        {
            ClearChartSeries();
        }
    }

    private delegate void RefreshChartDelegate(Velsalor.Tracking.TrackingObject tracking_object);
    /// <summary>
    /// Updates chart to be equal to <see cref="Tracking.TrackingObject"/> object.
    /// </summary>
    /// <param name="tracking_object">Tracking object from which chart is refreshed.</param>
    public void RefreshChart(Velsalor.Tracking.TrackingObject tracking_object)
    {
        if (this.InvokeRequired)
        {
            // Invoke makes the calling thread wait until the object's series are updated and the
            // chart is redrawn.
            Invoke(new RefreshChartDelegate(this.RefreshChart), new object[] { tracking_object });
        }
        else
        {
            RefreshChartSeries(tracking_object);
        }
    }

    private delegate void SetImageNumberDelegate(int image_no);
    /// <summary>
    /// Sets image number.
    /// </summary>
    /// <param name="image_no">Image number.</param>
    public void SetImageNumber(int image_no)
    {
        if (this.InvokeRequired)
        {
            // Invoke makes the caller wait. The number is stored first so
            // ReInitializeListBoxTrackingObjects can place the line again after it rebuilds the X
            // axis.
            Invoke(new SetImageNumberDelegate(this.SetImageNumber), new object[] { image_no });
        }
        else
        {
            m_image_no = image_no;
            if (m_x_axis_time)
            {
                // In time mode the line goes to the X value of the first visible series that has a
                // point at image_no - IndexStart, so image 7 with IndexStart 5 reads point 2. A
                // series that does not qualify hides the line, so it ends up visible only if some
                // series qualifies.
                for (int x = 0; x < m_chart_series.Count; x++)
                {
                    Tracking.ChartSeries cs = m_chart_series.Get(x);
                    int index = image_no - cs.TrackingObject.IndexStart;
                    if (cs.Visible && (index < cs.Series.Points.Count) && (index >= 0))
                    {
                        m_clCurrentImage.Visible = true;
                        // The line's label is its numeric X value as text.
                        m_clCurrentImage.Name = System.Convert.ToString(cs.Series.Points[index].NumericalArgument);
                        m_clCurrentImage.AxisValue = cs.Series.Points[index].NumericalArgument;
                        break;
                    }

                    m_clCurrentImage.Visible = false;
                }
            }
            else
            {
                // In index mode the line sits at image_no but is labelled image_no + 1, so image 0
                // shows as 1. Its visibility is not changed in this branch.
                m_clCurrentImage.Name = System.Convert.ToString(image_no + 1);
                m_clCurrentImage.AxisValue = image_no;
            }
        }
    }

    private delegate void EnableDeleteDelegate(bool enable);
    /// <summary>
    /// Enable or disable delete tracking data view button.
    /// </summary>
    /// <param name="enable">True - enable, False - disable.</param>
    public void EnableDelete(bool enable)
    {
        if (this.InvokeRequired)
        {
            // Queued with BeginInvoke when called from another thread; the caller does not wait
            // for the button state to change.
            BeginInvoke(new EnableDeleteDelegate(this.EnableDelete), new object[] { enable });
        }
        else
        {
            m_tsbtnDeleteTrackingDataView.Enabled = enable;
        }
    }

    /// <summary>
    /// Add tracking data view handler interface.
    /// </summary>
    /// <param name="sender">Object sending the notification.</param>
    public delegate void AddTrackingDataViewHandler(object sender);
    /// <summary>
    /// Add tracking data view event.
    /// </summary>
    public event AddTrackingDataViewHandler AddTrackingDataView;

    /// <summary>
    /// Delete tracking data view handler interface.
    /// </summary>
    /// <param name="sender">Object sending the notification.</param>
    public delegate void DeleteTrackingDataViewHandler(object sender);
    /// <summary>
    /// Delete tracking data view event.
    /// </summary>
    public event DeleteTrackingDataViewHandler DeleteTrackingDataView;

    #endregion

    #region Event handlers

    private void m_cbTrackingObjectTypes_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the type rebuilds the object list, the chart series and the axes for the new
        // type.
        ReInitializeListBoxTrackingObjects();
    }

    private void m_chklbTrackingObjects_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A selected entry shows its options. If the list is empty, the option list is emptied and
        // its items disposed. If there are entries but none is selected, the options stay as they
        // are.
        if (m_chklbTrackingObjects.SelectedIndex > -1)
        {
            Velsalor.DotNet.WinForm.TrackingObjectItem item = (Velsalor.DotNet.WinForm.TrackingObjectItem)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)m_chklbTrackingObjects.SelectedItem).Value;
            ActualizeListBoxTrackingObjectOptions(item.Value());
        }
        else if (m_chklbTrackingObjects.Items.Count == 0)
        {
            // Remove any items that are currently in the CheckedListBox
            while (m_chklbOptions.ItemCount > 0)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem option_item = m_chklbOptions.Items[0];
                m_chklbOptions.Items.RemoveAt(0);
                IDisposable i = option_item as IDisposable;
                if (i != null)
                {
                    i.Dispose();
                }
            }
        }

        // The option list can be used only while at least one object is checked.
        if (m_chklbTrackingObjects.CheckedItems.Count == 0)
        {
            m_chklbOptions.Enabled = false;
        }
        else
        {
            m_chklbOptions.Enabled = true;
        }
    }

    private void m_chklbTrackingObjects_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
        // The change is applied to the checked entry, e.Index, which need not be the selected one.
        if (e.Index > -1)
        {
            // The new check state comes from e.State and is written into the object's stored
            // options before visibility is worked out from it.
            Velsalor.DotNet.WinForm.TrackingObjectItem item = (Velsalor.DotNet.WinForm.TrackingObjectItem)m_chklbTrackingObjects.Items[e.Index].Value;
            Tracking.TrackingDataOptions options = m_tracking_data_view.Get(item.Value().Guid);
            bool selected = e.State == CheckState.Checked;
            options.Selected = selected;

            // Actualize chart series visibility.
            for (int x = 0; x < m_chart_series.Count; x++)
            {
                // Each cached series of this object, matched by reference, is shown only if the
                // object is checked and that series' value option is on.
                Tracking.ChartSeries chart_series = m_chart_series.Get(x);
                if (chart_series != null && ReferenceEquals(chart_series.TrackingObject, item.Value()))
                {
                    chart_series.Visible = selected ? options.OptionSelected(chart_series.OptionType) : false;
                }
            }

            if (m_chklbTrackingObjects.CheckedItems.Count == 0)
            {
                m_chklbOptions.Enabled = false;
            }
            else
            {
                m_chklbOptions.Enabled = true;
            }

            // Sets up the X axis if there is no diagram yet; InitializeChart itself returns early
            // while the diagram is still null.
            if ((DevExpress.XtraCharts.XYDiagram)m_chartControl.Diagram == null)
            {
                InitializeChart();
            }

            InitializeChartAxisY();
            m_chartControl.RefreshData();
        }
    }

    private void m_chklbOptions_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
        if (e.Index > -1)
        {
            // The diagram is read before the loop, so InitializeChart below runs only if there was
            // no diagram when this handler started.
            DevExpress.XtraCharts.XYDiagram diagram = (DevExpress.XtraCharts.XYDiagram)m_chartControl.Diagram;
            Velsalor.DotNet.WinForm.CheckedListBoxItem option_item = (Velsalor.DotNet.WinForm.CheckedListBoxItem)m_chklbOptions.Items[e.Index].Value;
            bool is_checked = e.State == CheckState.Checked;
            // The option change is applied to every object in the list, not only to the selected
            // one. Options are cast to angle or marker options according to the kind of value.
            for (int x = 0; x < m_chklbTrackingObjects.Items.Count; x++)
            {
                Tracking.TrackingObject tracking_object = ((Velsalor.DotNet.WinForm.TrackingObjectItem)m_chklbTrackingObjects.Items[x].Value).Value();
                Tracking.TrackingDataOptions options = m_tracking_data_view.Get(tracking_object.Guid);
                // The value comes from the checked option item and is the same TrackingOptionValue
                // stored when the option list was filled.
                Tracking.TrackingOptionValue option_value = (Tracking.TrackingOptionValue)option_item.Value();

                // Store option state.
                switch (option_value)
                {
                    case Tracking.TrackingOptionValue.Angle:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsAngle)options).Angle = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.X:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).X = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.Y:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).Y = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.dX:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).dX = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.dY:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).dY = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.VX:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).VX = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.VY:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).VY = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.V:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).V = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.AX:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).AX = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.AY:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).AY = is_checked;
                        break;
                    }

                    case Tracking.TrackingOptionValue.A:
                    {
                        ((Velsalor.Tracking.TrackingDataOptionsMarker)options).A = is_checked;
                        break;
                    }

                    default:
                    {
                        // continue skips the visibility step for values without a case.
                        continue;
                    }
                }

                // Actualize chart series visibility.
                m_chart_series.Get(tracking_object.Guid, option_value).Visible = options.Selected ? is_checked : false;
            }

            if (diagram == null)
            {
                InitializeChart();
            }

            InitializeChartAxisY();
            m_chartControl.RefreshData();
        }
    }

    /// <summary>
    /// The current-image line is hidden while the mouse is over the chart and shown again when it
    /// leaves.
    /// </summary>
    private void m_chartControl_MouseEnter(object sender, EventArgs e)
    {
        ShowCurrentImageMarker(false);
    }

    private void m_chartControl_MouseLeave(object sender, EventArgs e)
    {
        ShowCurrentImageMarker(true);
    }

    private void m_tsbtnAddTrackingDataView_Click(object sender, EventArgs e)
    {
        // The event is copied to a local variable before the null check, so the handler that is
        // checked is also the one that is called.
        AddTrackingDataViewHandler handler = AddTrackingDataView;
        if (handler != null)
        {
            handler(this);
        }
    }

    private void m_tsbtnDeleteTrackingDataView_Click(object sender, EventArgs e)
    {
        // Same copy-then-check pattern as the add button; the form passes itself as the sender.
        DeleteTrackingDataViewHandler handler = DeleteTrackingDataView;
        if (handler != null)
        {
            handler(this);
        }
    }

    private void m_tsbtnExportTrackingDataView_Click(object sender, EventArgs e)
    {
        // Opens the save dialog and exports to the chosen file.
        ExportTrackingData();
    }

    private void ui_tracking_data_view_Resize(object sender, EventArgs e)
    {
        // The right splitter is placed once, 120 pixels from the right edge of the right split
        // container, on the first resize where neither height nor width is 200. A container width
        // of 1056 gives position 936.
        if (!m_spliter_right_positioned)
        {
            if (Size.Height != 200 && Size.Width != 200)
            {
                m_splitContainerControlRight.SplitterPosition = m_splitContainerControlRight.Width - 120;
                m_spliter_right_positioned = true;
            }
        }
    }

    private void ui_tracking_data_view_VisibleChanged(object sender, EventArgs e)
    {
        // Every time the form becomes visible it is brought back into line with the tracking
        // objects.
        if (this.Visible)
        {
            Actualize();
        }
    }

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed.</param>
    protected override void Dispose(bool disposing)
    {
        // When disposing, the current-image line is disposed and cleared first, then the designer
        // components. The nested finally blocks run base disposal and then the series cache
        // disposal even if an earlier step throws.
        if (disposing)
        {
            try
            {
                if (m_clCurrentImage != null)
                {
                    m_clCurrentImage.Dispose();
                    m_clCurrentImage = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    ((IDisposable)m_chart_series).Dispose();
                }
            }
        }
        else
        {
            // On the finalizer path only base disposal runs.
            base.Dispose(false);
        }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer layout: the left split holds the toolbar, the type combo and the object list, and
    /// the right split holds the chart and the option list. The combo box is sorted and the object
    /// list sorted ascending, so item order need not follow m_tracking_objects. Options check on
    /// click, and the handlers used above are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ui_tracking_data_view));
        DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
        this.m_splitContainerControlLeft = new DevExpress.XtraEditors.SplitContainerControl();
        this.m_panelTypeSelection = new System.Windows.Forms.Panel();
        this.m_tsTrackingDataView = new System.Windows.Forms.ToolStrip();
        this.m_tsbtnAddTrackingDataView = new System.Windows.Forms.ToolStripButton();
        this.m_tsbtnDeleteTrackingDataView = new System.Windows.Forms.ToolStripButton();
        this.m_tsSeparator01 = new System.Windows.Forms.ToolStripSeparator();
        this.m_tsbtnExportTrackingDataView = new System.Windows.Forms.ToolStripButton();
        this.m_chklbTrackingObjects = new DevExpress.XtraEditors.CheckedListBoxControl();
        this.m_cbTrackingObjectTypes = new System.Windows.Forms.ComboBox();
        this.m_lbTypes = new System.Windows.Forms.Label();
        this.m_panelData = new System.Windows.Forms.Panel();
        this.m_splitContainerControlRight = new DevExpress.XtraEditors.SplitContainerControl();
        this.m_panelDataChart = new System.Windows.Forms.Panel();
        this.m_chartControl = new DevExpress.XtraCharts.ChartControl();
        this.m_panelChartValueSelection = new System.Windows.Forms.Panel();
        this.m_chklbOptions = new DevExpress.XtraEditors.CheckedListBoxControl();
        ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerControlLeft)).BeginInit();
        this.m_splitContainerControlLeft.SuspendLayout();
        this.m_panelTypeSelection.SuspendLayout();
        this.m_tsTrackingDataView.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_chklbTrackingObjects)).BeginInit();
        this.m_panelData.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerControlRight)).BeginInit();
        this.m_splitContainerControlRight.SuspendLayout();
        this.m_panelDataChart.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_chartControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
        this.m_panelChartValueSelection.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_chklbOptions)).BeginInit();
        this.SuspendLayout();
        //
        // m_splitContainerControlLeft
        //
        this.m_splitContainerControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_splitContainerControlLeft.Location = new System.Drawing.Point(0, 0);
        this.m_splitContainerControlLeft.Name = "m_splitContainerControlLeft";
        this.m_splitContainerControlLeft.Panel1.Controls.Add(this.m_panelTypeSelection);
        this.m_splitContainerControlLeft.Panel2.Controls.Add(this.m_panelData);
        this.m_splitContainerControlLeft.Panel2.Text = "Panel2";
        this.m_splitContainerControlLeft.Size = new System.Drawing.Size(1275, 306);
        this.m_splitContainerControlLeft.SplitterPosition = 214;
        this.m_splitContainerControlLeft.TabIndex = 0;
        //
        // m_panelTypeSelection
        //
        this.m_panelTypeSelection.Controls.Add(this.m_tsTrackingDataView);
        this.m_panelTypeSelection.Controls.Add(this.m_chklbTrackingObjects);
        this.m_panelTypeSelection.Controls.Add(this.m_cbTrackingObjectTypes);
        this.m_panelTypeSelection.Controls.Add(this.m_lbTypes);
        this.m_panelTypeSelection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelTypeSelection.Location = new System.Drawing.Point(0, 0);
        this.m_panelTypeSelection.Name = "m_panelTypeSelection";
        this.m_panelTypeSelection.Size = new System.Drawing.Size(214, 306);
        this.m_panelTypeSelection.TabIndex = 0;
        //
        // m_tsTrackingDataView
        //
        this.m_tsTrackingDataView.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.m_tsTrackingDataView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsbtnAddTrackingDataView,
            this.m_tsbtnDeleteTrackingDataView,
            this.m_tsSeparator01,
            this.m_tsbtnExportTrackingDataView});
        this.m_tsTrackingDataView.Location = new System.Drawing.Point(0, 0);
        this.m_tsTrackingDataView.Name = "m_tsTrackingDataView";
        this.m_tsTrackingDataView.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.m_tsTrackingDataView.Size = new System.Drawing.Size(214, 25);
        this.m_tsTrackingDataView.TabIndex = 2;
        this.m_tsTrackingDataView.Text = "toolStrip1";
        //
        // m_tsbtnAddTrackingDataView
        //
        this.m_tsbtnAddTrackingDataView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnAddTrackingDataView.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnAddTrackingDataView.Image")));
        this.m_tsbtnAddTrackingDataView.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnAddTrackingDataView.Name = "m_tsbtnAddTrackingDataView";
        this.m_tsbtnAddTrackingDataView.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnAddTrackingDataView.Text = "%ADD%";
        this.m_tsbtnAddTrackingDataView.Click += new System.EventHandler(this.m_tsbtnAddTrackingDataView_Click);
        //
        // m_tsbtnDeleteTrackingDataView
        //
        this.m_tsbtnDeleteTrackingDataView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnDeleteTrackingDataView.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnDeleteTrackingDataView.Image")));
        this.m_tsbtnDeleteTrackingDataView.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnDeleteTrackingDataView.Name = "m_tsbtnDeleteTrackingDataView";
        this.m_tsbtnDeleteTrackingDataView.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnDeleteTrackingDataView.Text = "%DELETE%";
        this.m_tsbtnDeleteTrackingDataView.Click += new System.EventHandler(this.m_tsbtnDeleteTrackingDataView_Click);
        //
        // m_tsSeparator01
        //
        this.m_tsSeparator01.Name = "m_tsSeparator01";
        this.m_tsSeparator01.Size = new System.Drawing.Size(6, 25);
        //
        // m_tsbtnExportTrackingDataView
        //
        this.m_tsbtnExportTrackingDataView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_tsbtnExportTrackingDataView.Image = ((System.Drawing.Image)(resources.GetObject("m_tsbtnExportTrackingDataView.Image")));
        this.m_tsbtnExportTrackingDataView.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_tsbtnExportTrackingDataView.Name = "m_tsbtnExportTrackingDataView";
        this.m_tsbtnExportTrackingDataView.Size = new System.Drawing.Size(23, 22);
        this.m_tsbtnExportTrackingDataView.Text = "toolStripButton1";
        this.m_tsbtnExportTrackingDataView.Click += new System.EventHandler(this.m_tsbtnExportTrackingDataView_Click);
        //
        // m_chklbTrackingObjects
        //
        this.m_chklbTrackingObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_chklbTrackingObjects.HorizontalScrollbar = true;
        this.m_chklbTrackingObjects.HotTrackItems = true;
        this.m_chklbTrackingObjects.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
        this.m_chklbTrackingObjects.Location = new System.Drawing.Point(6, 55);
        this.m_chklbTrackingObjects.Name = "m_chklbTrackingObjects";
        this.m_chklbTrackingObjects.Size = new System.Drawing.Size(205, 248);
        this.m_chklbTrackingObjects.SortOrder = System.Windows.Forms.SortOrder.Ascending;
        this.m_chklbTrackingObjects.TabIndex = 0;
        this.m_chklbTrackingObjects.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_chklbTrackingObjects_ItemCheck);
        this.m_chklbTrackingObjects.SelectedIndexChanged += new System.EventHandler(this.m_chklbTrackingObjects_SelectedIndexChanged);
        //
        // m_cbTrackingObjectTypes
        //
        this.m_cbTrackingObjectTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_cbTrackingObjectTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cbTrackingObjectTypes.FormattingEnabled = true;
        this.m_cbTrackingObjectTypes.Location = new System.Drawing.Point(85, 28);
        this.m_cbTrackingObjectTypes.Name = "m_cbTrackingObjectTypes";
        this.m_cbTrackingObjectTypes.Size = new System.Drawing.Size(128, 21);
        this.m_cbTrackingObjectTypes.Sorted = true;
        this.m_cbTrackingObjectTypes.TabIndex = 1;
        this.m_cbTrackingObjectTypes.SelectedIndexChanged += new System.EventHandler(this.m_cbTrackingObjectTypes_SelectedIndexChanged);
        //
        // m_lbTypes
        //
        this.m_lbTypes.AutoSize = true;
        this.m_lbTypes.Location = new System.Drawing.Point(3, 31);
        this.m_lbTypes.Name = "m_lbTypes";
        this.m_lbTypes.Size = new System.Drawing.Size(58, 13);
        this.m_lbTypes.TabIndex = 0;
        this.m_lbTypes.Text = "%TYPES%";
        //
        // m_panelData
        //
        this.m_panelData.Controls.Add(this.m_splitContainerControlRight);
        this.m_panelData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelData.Location = new System.Drawing.Point(0, 0);
        this.m_panelData.Name = "m_panelData";
        this.m_panelData.Size = new System.Drawing.Size(1056, 306);
        this.m_panelData.TabIndex = 0;
        //
        // m_splitContainerControlRight
        //
        this.m_splitContainerControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_splitContainerControlRight.Location = new System.Drawing.Point(0, 0);
        this.m_splitContainerControlRight.Name = "m_splitContainerControlRight";
        this.m_splitContainerControlRight.Panel1.Controls.Add(this.m_panelDataChart);
        this.m_splitContainerControlRight.Panel1.Text = "Panel1";
        this.m_splitContainerControlRight.Panel2.Controls.Add(this.m_panelChartValueSelection);
        this.m_splitContainerControlRight.Panel2.Text = "Panel2";
        this.m_splitContainerControlRight.Size = new System.Drawing.Size(1056, 306);
        this.m_splitContainerControlRight.SplitterPosition = 909;
        this.m_splitContainerControlRight.TabIndex = 0;
        this.m_splitContainerControlRight.Text = "splitContainerControl2";
        //
        // m_panelDataChart
        //
        this.m_panelDataChart.AutoSize = true;
        this.m_panelDataChart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.m_panelDataChart.Controls.Add(this.m_chartControl);
        this.m_panelDataChart.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelDataChart.Location = new System.Drawing.Point(0, 0);
        this.m_panelDataChart.Name = "m_panelDataChart";
        this.m_panelDataChart.Size = new System.Drawing.Size(909, 306);
        this.m_panelDataChart.TabIndex = 0;
        //
        // m_chartControl
        //
        this.m_chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_chartControl.Location = new System.Drawing.Point(0, 0);
        this.m_chartControl.MinimumSize = new System.Drawing.Size(300, 0);
        this.m_chartControl.Name = "m_chartControl";
        this.m_chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
        this.m_chartControl.SeriesTemplate.View = lineSeriesView1;
        this.m_chartControl.Size = new System.Drawing.Size(909, 306);
        this.m_chartControl.TabIndex = 0;
        this.m_chartControl.MouseEnter += new System.EventHandler(this.m_chartControl_MouseEnter);
        this.m_chartControl.MouseLeave += new System.EventHandler(this.m_chartControl_MouseLeave);
        //
        // m_panelChartValueSelection
        //
        this.m_panelChartValueSelection.Controls.Add(this.m_chklbOptions);
        this.m_panelChartValueSelection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_panelChartValueSelection.Location = new System.Drawing.Point(0, 0);
        this.m_panelChartValueSelection.Name = "m_panelChartValueSelection";
        this.m_panelChartValueSelection.Size = new System.Drawing.Size(142, 306);
        this.m_panelChartValueSelection.TabIndex = 0;
        //
        // m_chklbOptions
        //
        this.m_chklbOptions.CheckOnClick = true;
        this.m_chklbOptions.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_chklbOptions.HorizontalScrollbar = true;
        this.m_chklbOptions.Location = new System.Drawing.Point(0, 0);
        this.m_chklbOptions.Name = "m_chklbOptions";
        this.m_chklbOptions.Size = new System.Drawing.Size(142, 306);
        this.m_chklbOptions.TabIndex = 1;
        this.m_chklbOptions.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_chklbOptions_ItemCheck);
        //
        // ui_tracking_data_view
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(1275, 306);
        this.Controls.Add(this.m_splitContainerControlLeft);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "ui_tracking_data_view";
        this.Text = "ui_tracking_data_view";
        this.VisibleChanged += new System.EventHandler(this.ui_tracking_data_view_VisibleChanged);
        this.Resize += new System.EventHandler(this.ui_tracking_data_view_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerControlLeft)).EndInit();
        this.m_splitContainerControlLeft.ResumeLayout(false);
        this.m_panelTypeSelection.ResumeLayout(false);
        this.m_panelTypeSelection.PerformLayout();
        this.m_tsTrackingDataView.ResumeLayout(false);
        this.m_tsTrackingDataView.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_chklbTrackingObjects)).EndInit();
        this.m_panelData.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.m_splitContainerControlRight)).EndInit();
        this.m_splitContainerControlRight.ResumeLayout(false);
        this.m_panelDataChart.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_chartControl)).EndInit();
        this.m_panelChartValueSelection.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.m_chklbOptions)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}

}
