namespace Velsalor
{

using System;
using System.Collections.Generic;
using System.Windows.Forms;

public partial class ui_tracking_data_view : Form
{
    /// <summary>
    /// One tab of the tracking data window: the chart and lists of one data view.
    /// </summary>
    /// <param name="images">Number of images of the footage.</param>
    /// <param name="tracking_objects">The footage's tracking objects.</param>
    /// <param name="tracking_data_view">The options this view shows.</param>
    /// <param name="timemarker_ref">Time marker in microseconds the time axis starts from.</param>
    public ui_tracking_data_view(int images, List<Tracking.TrackingObject> tracking_objects, Tracking.TrackingDataView tracking_data_view, ulong timemarker_ref)
    {
        m_images = images;
        m_tracking_objects = tracking_objects;
        m_tracking_data_view = tracking_data_view;
        m_timemarker_ref = timemarker_ref;
        // The chart shows the values over time, in seconds from the reference time marker.
        m_x_axis_time = true;
        m_spliter_right_positioned = false;
        m_chart_series = new Tracking.ChartSeriesList();
        // The current-image line is not part of the designed controls; InitializeChart puts it
        // on the X axis.
        m_clCurrentImage = new DevExpress.XtraCharts.ConstantLine();

        InitializeComponent();
        InitializeTable();
        InitializeControls();
    }

    /// <summary>
    /// The table below the chart: one row per point of the shown series, one column per series.
    /// It reads its cells from m_table_arguments and m_table_values, which RefreshTable fills.
    /// </summary>
    private System.Windows.Forms.DataGridView m_gridData;
    private double[] m_table_arguments = new double[0];
    private double?[][] m_table_values = new double?[0][];

    private void InitializeTable()
    {
        m_gridData = new System.Windows.Forms.DataGridView();
        m_gridData.Name = "m_gridData";
        m_gridData.Dock = System.Windows.Forms.DockStyle.Bottom;
        m_gridData.Height = 120;
        m_gridData.ReadOnly = true;
        m_gridData.AllowUserToAddRows = false;
        m_gridData.AllowUserToDeleteRows = false;
        m_gridData.RowHeadersVisible = false;
        m_gridData.VirtualMode = true;
        m_gridData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_gridData_CellValueNeeded);
        // Added after the chart, the table is docked first and the chart fills what is left.
        m_panelDataChart.Controls.Add(m_gridData);
    }

    /// <summary>
    /// Shows the points of the visible chart series as a table: the first column holds the time in
    /// seconds (or the image number), the others the series' values; a series without a point at
    /// a row's time leaves its cell empty.
    /// </summary>
    private void RefreshTable()
    {
        List<DevExpress.XtraCharts.Series> shown = new List<DevExpress.XtraCharts.Series>();
        SortedSet<double> arguments = new SortedSet<double>();
        foreach (DevExpress.XtraCharts.Series series in m_chartControl.Series)
        {
            // The nameless series is the transparent placeholder of an empty chart.
            if (series.Visible && !String.IsNullOrEmpty(series.Name))
            {
                shown.Add(series);
                foreach (DevExpress.XtraCharts.SeriesPoint point in series.Points)
                {
                    arguments.Add(point.NumericalArgument);
                }
            }
        }

        m_table_arguments = new double[arguments.Count];
        arguments.CopyTo(m_table_arguments);
        m_table_values = new double?[shown.Count][];
        for (int column = 0; column < shown.Count; column++)
        {
            m_table_values[column] = new double?[m_table_arguments.Length];
            foreach (DevExpress.XtraCharts.SeriesPoint point in shown[column].Points)
            {
                m_table_values[column][Array.BinarySearch(m_table_arguments, point.NumericalArgument)] = point.Values[0];
            }
        }

        m_gridData.RowCount = 0;
        m_gridData.Columns.Clear();
        m_gridData.Columns.Add("argument", m_x_axis_time ? Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_TABLE_TIME", "Time [s]") : Velsalor.Resource.Localization.GetString("RSTR_UI_TRACKING_DATA_VIEW_TABLE_IMAGE", "Image"));
        for (int column = 0; column < shown.Count; column++)
        {
            m_gridData.Columns.Add("value" + column, shown[column].Name);
        }
        m_gridData.RowCount = m_table_arguments.Length;
        m_gridData.Invalidate();
    }

    private void m_gridData_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
    {
        if (e.RowIndex < m_table_arguments.Length)
        {
            // Image numbers are shown from 1, as the current-image marker labels them.
            if (e.ColumnIndex == 0)
            {
                e.Value = m_x_axis_time ? m_table_arguments[e.RowIndex] : m_table_arguments[e.RowIndex] + 1;
            }
            else if (e.ColumnIndex - 1 < m_table_values.Length)
            {
                e.Value = m_table_values[e.ColumnIndex - 1][e.RowIndex];
            }
        }
    }

    /// <summary>
    /// Adds the values of one image to the series of a marker; an image without data adds none.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.TrackingMarker"/> object reference.</param>
    /// <param name="image_no">Image number.</param>
    private void AddPointToChartSeries(Velsalor.Tracking.TrackingMarker tracking_object, int image_no)
    {
        Tracking.TrackingObjectDataSet.TrackingMarker data_set = tracking_object.GetTrackingDataSet(image_no);
        if (data_set != null)
        {
            double argument = m_x_axis_time ? Convert.FromUStoS(data_set.TimeMarker) - Convert.FromUStoS(m_timemarker_ref) : image_no;
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.X, argument, data_set.X);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.Y, argument, data_set.Y);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.dX, argument, data_set.dX);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.dY, argument, data_set.dY);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.VX, argument, data_set.VX);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.VY, argument, data_set.VY);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.V, argument, data_set.V);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.AX, argument, data_set.AX);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.AY, argument, data_set.AY);
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.A, argument, data_set.A);
        }
    }

    /// <summary>
    /// Adds the angle of one image to the series of an angle; an image without data adds none.
    /// </summary>
    /// <param name="tracking_object"><see cref="Tracking.Angle"/> object reference.</param>
    /// <param name="image_no">Image number.</param>
    private void AddPointToChartSeries(Velsalor.Tracking.Angle tracking_object, int image_no)
    {
        Tracking.TrackingObjectDataSet.TrackingAngle data_set = tracking_object.GetTrackingDataSet(image_no);
        if (data_set != null)
        {
            double argument = m_x_axis_time ? Convert.FromUStoS(data_set.TimeMarker) - Convert.FromUStoS(m_timemarker_ref) : image_no;
            AddPointToChartSeries(tracking_object, Tracking.TrackingOptionValue.Angle, argument, data_set.Angle);
        }
    }

    /// <summary>
    /// Adds one point to the stored series of an object's value, if that series exists.
    /// </summary>
    private void AddPointToChartSeries(Velsalor.Tracking.TrackingObject tracking_object, Tracking.TrackingOptionValue option_value, double argument, double value)
    {
        Tracking.ChartSeries chart_series = m_chart_series.Get(tracking_object, option_value);
        if (chart_series != null)
        {
            chart_series.Add(new DevExpress.XtraCharts.SeriesPoint(argument, new double[] { value }));
        }
    }
}

}
