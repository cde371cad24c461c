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
        InitializeControls();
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
