/*
 * ChartSeries wraps one line series drawn for a tracking object and option type, and caches the
 * lowest and highest first Y value of its points so the axis range can be read without scanning.
 * ChartSeriesList owns a set of these, finds them by tracking object (reference or Guid) plus
 * option type or by index, and combines the cached ranges of visible series. Disposing the list
 * disposes each series, and each series disposes its points and then the chart series.
 */
using System;
using DevExpress.XtraCharts;

namespace Velsalor.Tracking
{
	public class ChartSeries : IDisposable
	{
		#region Constructor and destructor

		public ChartSeries (TrackingObject tracking_object, TrackingOptionValue type)
		{
			m_tracking_object	= tracking_object;
			m_series			= null;

			m_option_type		= type;
			// Inverted sentinels make the first added point set both bounds; with no points the
			// getters return MaxValue as min and MinValue as max.
			m_axis_y_min		= Double.MaxValue;
			m_axis_y_max		= Double.MinValue;

			if (m_tracking_object != null)
			{
				// Produces a label such as "Car - Speed", using the enum member name of the option
				// type.
				string series_name = m_tracking_object.Name + " - " + Convert.ToString(m_option_type);
				// Without a tracking object no chart series exists, so every member below treats a
				// null series as empty.
				m_series = new Series(series_name, ViewType.Line);
			}
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (disposing)
			{
				Series series = m_series;

				if (series != null)
				{
					// Points are taken from the end, so no remaining point shifts index while the
					// collection empties.
					while (series.Points.Count > 0)
					{
						SeriesPoint point = m_series.Points[m_series.Points.Count - 1];
						m_series.Points.RemoveAt(m_series.Points.Count - 1);

						if (point != null)
						{
							point.Dispose();
						}
					}

					series.Dispose();
				}
			}
		}

		#endregion
		#region Properties

		public TrackingObject TrackingObject
		{
			get
			{
				return m_tracking_object;
			}
		}
		
		public Series Series
		{
			get
			{
				return m_series;
			}
		}

		public int Count
		{
			get
			{
				Series series = m_series;
				return series != null ? series.Points.Count : 0;
			}
		}
		
		public bool Visible
		{
			get
			{
				var series = m_series;
				return series != null ? series.Visible : false;
			}
			set
			{
				var series = m_series;
				if (series != null)
				{
					series.Visible = value;
				}
			}
		}

		public double MinValueAxisY
		{
			get
			{
				return m_axis_y_min;
			}
		}

		public double MaxValueAxisY
		{
			get
			{
				return m_axis_y_max;
			}
		}
		
		public TrackingOptionValue OptionType
		{
			get
			{
				return m_option_type;
			}
		}

		public string Name
		{
			get
			{
				Series series = m_series;
				return series != null ? series.Name : "";
			}
			set
			{
				Series series = m_series;
				if (series != null)
				{
					series.Name = value;
				}
			}
		}

		#endregion
		#region Methods
		public void Add(int x, int y)
		{
			if (m_series != null)
			{
				double[] values = new double[1];
				values[0] = y;

				// The integer y becomes the single value of the point.
				Add(new SeriesPoint(x, values));
			}
		}

		public void Add(DevExpress.XtraCharts.SeriesPoint point)
		{
			if (m_series != null)
			{
				// Only the first value of a point feeds the cached range, so the point must carry
				// at least one value.
				m_axis_y_max = Math.Max(m_axis_y_max, point.Values[0]);
				m_axis_y_min = Math.Min(m_axis_y_min, point.Values[0]);

				m_series.Points.Add(point);
			}
		}

		public void RemoveAt(int index)
		{
			Series series = m_series;
			if (series != null && 
                (index >= 0) && (index < series.Points.Count))
			{
				// The range is rescanned only when the removed value equals a cached extreme. With
				// 3, 7, 5, removing 5 keeps 3..7, while removing 7 rescans to 3..5.
				bool update_axis = (m_series.Points[index].Values[0] == m_axis_y_max) || (m_series.Points[index].Values[0] == m_axis_y_min);

				m_series.Points.RemoveAt(index);

				if (update_axis)
				{
					UpdateAxisValues();
				}
			}
		}

		public void Update(int index, double value)
		{
			Series series  = m_series;
			
			if (series != null && 
                (index >= 0) && (index < series.Points.Count))
			{
				// Only the point's first value changes; MinValueAxisY and MaxValueAxisY keep their
				// cached values until UpdateAxisValues runs.
				m_series.Points[index].Values[0] = value;
			}
		}

		public void UpdateAxisValues()
		{
			Series series = m_series;
			
			if (series != null)
			{
				// Resetting to the sentinels first means an empty series ends with the inverted
				// range again.
				m_axis_y_max = Double.MinValue;
				m_axis_y_min = Double.MaxValue;

				for (int i = 0; i < series.Points.Count; ++i)
				{
					double value = m_series.Points[i].Values[0];

					m_axis_y_max = Math.Max(m_axis_y_max, value);
					m_axis_y_min = Math.Min(m_axis_y_min, value);
				}
			}
		}

		public void Clear()
		{
			m_series.Points.Clear();
			UpdateAxisValues();
		}
		#endregion
		#region Members

		TrackingObject m_tracking_object;
		Series m_series;
		TrackingOptionValue m_option_type;
		double m_axis_y_min;
		double m_axis_y_max;

		#endregion
	}

	public class ChartSeriesList : IDisposable
	{
		#region Constructor and destructor

		public ChartSeriesList ()
		{
		}

		protected virtual void Dispose (bool disposing)
		{
			if (disposing)
			{
				// Series are taken from the end and disposed one by one, so the list is empty
				// afterwards.
				if (m_list.Count > 0)
				{
					do
					{
						int last_index = m_list.Count - 1;

						ChartSeries series = m_list[last_index];
						m_list.RemoveAt(last_index);

						if (series != null)
						{
							series.Dispose();
						}
					}
					while (m_list.Count > 0);
				}
			}
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
		#region Properties

		public int Count
		{
			get
			{
				return m_list.Count;
			}
		}
		
		public double MinValueAxisY
		{
			get
			{
                double min		= Double.MaxValue;
                bool   have_min = false;

				for (int i = 0; i < m_list.Count; ++i)
				{
					ChartSeries series = m_list[i];

					// Hidden series are left out, so the combined minimum follows only what is
					// drawn.
					if (series.Visible == true)
					{
						have_min = true;
						min      = Math.Min(min, series.MinValueAxisY);
					}
				}

				// When no series is visible, 0 is returned instead of MaxValue so the axis gets a
				// usable value.
				if (!have_min)
				{
					min = 0;
				}

				return min;
			}
		}

		public double MaxValueAxisY
		{
			get
			{
				double max      = Double.MinValue;
				bool   have_max = false;

				for (int i = 0; i < m_list.Count; ++i)
				{
					ChartSeries series = m_list[i];

					if (series.Visible == true)
					{
                        have_max = true;
						max      = Math.Max(max, series.MaxValueAxisY);
					}
				}

				// The same fallback as the minimum: no visible series gives 0 rather than
				// MinValue.
				if (!have_max)
				{
					max = 0;
				}

				return max;
			}
		}

        #endregion
        #region Methods

		public void Add(ChartSeries series)
		{
			if (series != null)
			{
				// Null entries are ignored, so the search loops below can read members of every
				// entry.
				m_list.Add(series);
			}
		}

		public void RemoveAt(int index)
		{
			if (index >= 0 && index < this.m_list.Count)
			{
				// The removed series is not disposed here.
				m_list.RemoveAt(index);
			}
		}

        public ChartSeries Get(Guid tracking_object_guid, TrackingOptionValue type)
		{
			ChartSeries result = null;

			for (int i = 0; i < this.m_list.Count; ++i)
			{
				// The first series whose tracking object has this Guid and whose option type
				// matches is returned, or null if none matches.
				if (this.m_list[i].TrackingObject.Guid == tracking_object_guid && this.m_list[i].OptionType == type)
				{
					result = this.m_list[i];
					break;
				}
			}

			return result;
		}
		
		public ChartSeries Get(TrackingObject tracking_object, TrackingOptionValue type)
		{
			ChartSeries result = null;
			
			for (int i = 0; i < this.m_list.Count; ++i)
			{
				// Both sides are cast to object, so this is a reference comparison that no
				// overloaded == on TrackingObject can change.
				if ((object)this.m_list[i].TrackingObject == (object)tracking_object && this.m_list[i].OptionType == type)
				{
					result = this.m_list[i];
					break;
				}
			}

			return result;
		}

		public ChartSeries Get(int index)
		{
			ChartSeries result = null;

			// An index outside the list gives null instead of an exception.
			if (index >= 0 && index < this.m_list.Count)
			{
				result = this.m_list[index];
			}

			return result;
		}
		#endregion
		#region Members

		readonly System.Collections.Generic.List<ChartSeries> m_list = new System.Collections.Generic.List<ChartSeries>();

		#endregion
	}
}
