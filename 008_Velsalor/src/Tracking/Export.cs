/*
 * Writes tracking results to a semicolon-separated text file. ExportCSV checks its inputs and
 * picks the angle or marker writer from data_view.SelectedType. Each writer first writes one
 * header row of quoted column names. It then takes the image range from the first selected object
 * of that type and writes one row per image where every selected object of the type has a data
 * set, as HasDataSets checks. The first selected object in a row supplies the ID, time marker and
 * seconds columns, and every selected object then adds its enabled values in the header's order.
 * Caught file errors end the export with a localized message box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Velsalor.Tracking.TrackingObjectDataSet;
using Velsalor.Resource;

namespace Velsalor.Tracking
{
	class Export
	{
		/// <summary>
		/// Calls the corresponding device save method according to current type.
		/// </summary>
		/// <param name="file_name">File name</param>
		/// <param name="data_view">The container, that holds all informations about data</param>
		/// <param name="tracking_objects">The container, that holds all drawn tracking elements.</param>
		public static void ExportCSV(string file_name, TrackingDataView data_view, List<TrackingObject> tracking_objects)
		{
			// A null or empty file name or a missing container returns silently, with no file and
			// no message.
			if (file_name != null && file_name.Length > 0 && data_view != null && tracking_objects != null)
			{
				// Only marker and angle exports exist; the other types write nothing.
				switch (data_view.SelectedType)
				{
					case Type.TrackingMarker:
					{
						ExportTrackingMarkerCSV(file_name, data_view, tracking_objects);

						break;
					}
					case Type.Angle:
					{
						ExportAngleCSV(file_name, data_view, tracking_objects);

						break;
					}
				}// switch
			}// if
		}

		/// <summary>
		/// Performs the export of tracking angle to a text file.
		/// </summary>
		/// <param name="file_name">File name</param>
		/// <param name="data_view">The container, that holds all informations about data</param>
		/// <param name="tracking_objects">The container, that holds all drawn tracking elements.</param>
		public static void ExportAngleCSV(string file_name, TrackingDataView data_view, List<TrackingObject> tracking_objects)
		{
			bool         has_error  = false;
			StreamWriter stream     = null;
			string       data_line  = null;
			string       csv_separator = ";";

			try
			{
				// StreamWriter(path) creates the file or overwrites an existing one; the
				// exceptions it throws for bad paths or access are caught below.
				stream = new StreamWriter(file_name);

				// ----- create header -----
				data_line = CreateColumnHeader("ID") + csv_separator +
					          CreateColumnHeader("Timemarker") + csv_separator +
					          CreateColumnHeader("Time [s]");

				// The header holds only the angle columns that are enabled on selected angles,
				// matching the data rows, so a row's columns line up with the header.
				for (int i = 0; i < tracking_objects.Count; ++i)
				{
					if (tracking_objects[i].Type == Type.Angle)
					{
						Angle angle = (Angle)tracking_objects[i];

						string  name                  = angle.Name;
						string  unit                  = angle.Unit;
						Guid    tracking_element_guid = angle.Guid;

						// Options are looked up by the object's Guid, and the cast requires the
						// view to hold angle options for every angle object.
						TrackingDataOptionsAngle container = (TrackingDataOptionsAngle)data_view.Get(tracking_element_guid);

						if (container.Selected && container.Angle)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.Angle);
						else
							data_line += "";
					}
				}
				stream.WriteLine(data_line);

				// ----- add tracking data to file -----
				int index_start = 0;
				int index_stop  = 0;

				// The image range is taken from the first selected angle only, and other selected
				// angles are read at the same indices. With none selected, both bounds stay 0 and
				// only the header is written.
				for (int i = 0; i < tracking_objects.Count; ++i)
				{
					if (tracking_objects[i].Type == Type.Angle)
					{
						Guid tracking_element_guid = tracking_objects[i].Guid;
						TrackingDataOptionsAngle container = (TrackingDataOptionsAngle)data_view.Get(tracking_element_guid);

						if (container.Selected)
						{
							index_start = tracking_objects[i].IndexStart;
							index_stop  = tracking_objects[i].IndexStop;
							break;
						}
					}
				}

				// index_stop is exclusive: IndexStart 5 and IndexStop 8 give rows for images 5, 6
				// and 7.
				for (int index = index_start; index < index_stop; ++index)
				{
					if (!HasDataSets(index, data_view, tracking_objects, Type.Angle))
						continue;

					data_line      = "";
					// True until the first selected angle of this row has written the ID, time
					// marker and seconds columns, which no other angle repeats.
					bool is_header = true;

					for (int i = 0; i < tracking_objects.Count; ++i)
					{
						if (tracking_objects[i].Type == Type.Angle)
						{
							Guid  tracking_element_guid = tracking_objects[i].Guid;
              TrackingDataOptionsAngle container  = (TrackingDataOptionsAngle)data_view.Get(tracking_element_guid);

							if (container.Selected)
							{
                Angle angle_element = (Angle)tracking_objects[i];

                // HasDataSets has already confirmed that this data set exists for the index.
                TrackingObjectDataSet.TrackingAngle angleContainer = angle_element.GetTrackingDataSet(index);

								if (is_header)
								{
									data_line                = CreateColumn(index);
                  data_line               += csv_separator + CreateColumn(angleContainer.TimeMarker);

                  // Casting to double makes the subtraction floating point, so a marker before the
                  // reference gives negative seconds. The reference comes from the first object in
                  // the list, whatever its type or selection. With an empty list no row is built,
                  // so this never reads a missing element.
                  double timediff    = (double)angleContainer.TimeMarker - tracking_objects[0].TimeMarkerReference;
                  // Example: marker 2,500,000 and reference 500,000 give 2,000,000 times 10^-6,
                  // which is 2.
                  data_line               += csv_separator + CreateColumn(Math.Pow(10.0, -6.0) * timediff);
                  

									is_header                = false;
								}

								if (container.Angle)
									data_line += csv_separator + CreateColumn(angleContainer.Angle);
								else
									data_line += "";
							}// export entry needed
						}// id
					}// loop
					stream.WriteLine(data_line);
				}// loop

				// Close flushes the buffered rows to the file.
				stream.Close();
			}
			catch (UnauthorizedAccessException)
			{
				// Do not have permission to create or modify the file or directory.
				has_error = true;
			}
			catch (ArgumentException)
			{
				has_error = true;
			}
			catch (DirectoryNotFoundException)
			{
				has_error = true;
			}
			catch (PathTooLongException)
			{
				has_error = true;
			}
			catch (IOException)
			{
				has_error = true;
			}
			catch (System.Security.SecurityException)
			{
				has_error = true;
			}

			// Only the caught I/O, access and argument errors lead here; others, such as a failed
			// cast, reach the caller without a message. DirectoryNotFoundException and
			// PathTooLongException derive from IOException, so their catches must stay above it.
			if (has_error)
			{
				// The message box is the caller's only sign of failure, since ExportAngleCSV
				// returns nothing.
				string title = Localization.GetString("RSTR_MESSAGE_BOX_EXPORT_TRACKING_DATA_TITLE", "Error");

				MessageBox.Show(Localization.GetString("RSTR_MESSAGE_BOX_EXPORT_TRACKING_DATA_MESSAGE",
					"Error during the export."), title,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Performs the export of tracking markers to a text file.
		/// </summary>
		/// <param name="file_name">File name</param>
		/// <param name="data_view">The container, that holds all informations about data</param>
		/// <param name="tracking_objects">The container, that holds all drawn tracking elements.</param>
		public static void ExportTrackingMarkerCSV(string file_name, TrackingDataView data_view, List<TrackingObject> tracking_objects)
		{
			bool         has_error  = false;
			StreamWriter stream     = null;
			string       data_line  = null;
			string       csv_separator = ";";

      try
			{
				// Same file handling as ExportAngleCSV: the file is created or overwritten, and
				// the same exceptions are caught below.
				stream = new StreamWriter(file_name);

				// ----- create header -----
        data_line = CreateColumnHeader("ID") + csv_separator +
                    CreateColumnHeader("Timemarker") + csv_separator +
                    CreateColumnHeader("Time [s]");

				for (int i = 0; i < tracking_objects.Count; ++i)
				{
					if (tracking_objects[i].Type == Type.TrackingMarker)
					{
						TrackingMarker tracking_element = (TrackingMarker) tracking_objects[i];

						string  name                  = tracking_element.Name;
						string  unit                  = tracking_element.Unit;
						Guid    tracking_element_guid = tracking_element.Guid;

						TrackingDataOptionsMarker container = (TrackingDataOptionsMarker)data_view.Get(tracking_element_guid);
						// Unselected markers add no header columns, and the row loop skips them
						// too.
						if (!container.Selected)
							continue;

						// The order X, Y, dX, dY, VX, VY, V, AX, AY, A must match the order of
						// values in the row loop, or values land under the wrong headers.
						if (container.X)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.X);
						else
							data_line += "";

						if (container.Y)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.Y);
						else
							data_line += "";

            if (container.dX)
              data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.dX);
            else
              data_line += "";

            if (container.dY)
              data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.dY);
            else
              data_line += "";

						if (container.VX)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.VX);
						else
							data_line += "";

						if (container.VY)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.VY);
						else
							data_line += "";

						if (container.V)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.V);
						else
							data_line += "";

						if (container.AX)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.AX);
						else
							data_line += "";

						if (container.AY)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.AY);
						else
							data_line += "";

						if (container.A)
							data_line += csv_separator + CreateColumnHeader(name, unit, TrackingOptionValue.A);
						else
							data_line += "";
					}
				}
				stream.WriteLine(data_line);

        // ----- add tracking data to file -----
        
        int index_start = 0;
				int index_stop  = 0;

				// As for angles, the first selected marker sets the range; with none selected,
				// only the header is written.
				for (int i = 0; i < tracking_objects.Count; ++i)
				{
					if (tracking_objects[i].Type == Type.TrackingMarker)
					{
						Guid tracking_element_guid = tracking_objects[i].Guid;
						TrackingDataOptionsMarker container = (TrackingDataOptionsMarker)data_view.Get(tracking_element_guid);

						if (container.Selected)
						{
							index_start = tracking_objects[i].IndexStart;
							index_stop  = tracking_objects[i].IndexStop;
							break;
						}
					}
				}
				for (int index = index_start; index < index_stop; ++index)
				{
					if (!HasDataSets(index, data_view, tracking_objects, Type.TrackingMarker))
						continue;

					data_line      = "";
					bool is_header = true;

					for (int i = 0; i < tracking_objects.Count; ++i)
					{
						if (tracking_objects[i].Type == Type.TrackingMarker)
						{
							Guid  tracking_element_guid = tracking_objects[i].Guid;
							TrackingDataOptionsMarker container  = (TrackingDataOptionsMarker)data_view.Get(tracking_element_guid);

							if (container.Selected)
							{
								TrackingMarker tracking_element = (TrackingMarker) tracking_objects[i];

								TrackingObjectDataSet.TrackingMarker    trackingDataContainer = tracking_element.GetTrackingDataSet(index);

								// The first selected marker of the row writes the ID, time marker
								// and seconds; the others add only their values.
								if (is_header)
								{
									data_line                = CreateColumn(index);
                  data_line               += csv_separator + CreateColumn(trackingDataContainer.TimeMarker);

                  // Seconds are measured from the first list object's reference, as in the angle
                  // export.
                  double timediff    = (double)trackingDataContainer.TimeMarker - tracking_objects[0].TimeMarkerReference;
                  data_line               += csv_separator + CreateColumn(Math.Pow(10.0, -6.0) * timediff);
                  is_header                = false;
								}

								// Each enabled option adds its value here, in the same order as in
								// the header.
								if (container.X)
									data_line += csv_separator + CreateColumn(trackingDataContainer.X);
								else
									data_line += "";

								if (container.Y)
									data_line += csv_separator + CreateColumn(trackingDataContainer.Y);
								else
									data_line += "";

                if (container.dX)
                  data_line += csv_separator + CreateColumn(trackingDataContainer.dX);
                else
                  data_line += "";

                if (container.dY)
                  data_line += csv_separator + CreateColumn(trackingDataContainer.dY);
                else
                  data_line += "";

								if (container.VX)
									data_line += csv_separator + CreateColumn(trackingDataContainer.VX);
								else
									data_line += "";

								if (container.VY)
									data_line += csv_separator + CreateColumn(trackingDataContainer.VY);
								else
									data_line += "";

								if (container.V)
									data_line += csv_separator + CreateColumn(trackingDataContainer.V);
								else
									data_line += "";

								if (container.AX)
									data_line += csv_separator + CreateColumn(trackingDataContainer.AX);
								else
									data_line += "";

								if (container.AY)
									data_line += csv_separator + CreateColumn(trackingDataContainer.AY);
								else
									data_line += "";

								if (container.A)
									data_line += csv_separator + CreateColumn(trackingDataContainer.A);
								else
									data_line += "";

							}// export entry needed
						}// id
					}// loop
					// Each row is written once every selected marker has added its values.
					stream.WriteLine(data_line);
				}// loop

				stream.Close();
			}
			catch (UnauthorizedAccessException)
			{
				// Do not have permission to create or modify the file or directory.
				has_error = true;
			}
			catch (ArgumentException)
			{
				has_error = true;
			}
			catch (DirectoryNotFoundException)
			{
				has_error = true;
			}
			catch (PathTooLongException)
			{
				has_error = true;
			}
			catch (IOException)
			{
				has_error = true;
			}
			catch (System.Security.SecurityException)
			{
				has_error = true;
			}

			// Caught file errors show the same message box as the angle export.
			if (has_error)
			{
				string title = Localization.GetString("RSTR_MESSAGE_BOX_EXPORT_TRACKING_DATA_TITLE", "Error");

				MessageBox.Show(Localization.GetString("RSTR_MESSAGE_BOX_EXPORT_TRACKING_DATA_MESSAGE",
					"Error during the export."), title,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// True when every selected object of the type has a data set for the image. An image
		/// where one of them was not tracked (a marker lost there) gets no row, so the columns of
		/// the rows written stay in line with the header.
		/// </summary>
		private static bool HasDataSets(int index, TrackingDataView data_view, List<TrackingObject> tracking_objects, Type type)
		{
			for (int i = 0; i < tracking_objects.Count; ++i)
			{
				// Only selected objects of the given type are checked; others never block a row.
				if (tracking_objects[i].Type == type && data_view.Get(tracking_objects[i].Guid).Selected)
				{
					// Any type other than Angle is cast to TrackingMarker, so only those two types
					// may be passed.
					object data_set = (type == Type.Angle) ? (object)((Angle)tracking_objects[i]).GetTrackingDataSet(index)
					                                       : ((TrackingMarker)tracking_objects[i]).GetTrackingDataSet(index);
					if (data_set == null)
						return false;
				}
			}
			return true;
		}

    private static string CreateColumn(UInt64 value)
    {
      return System.Convert.ToString(value);
    }

		private static string CreateColumn(int value)
		{
		  return System.Convert.ToString(value);
		}

		private static string CreateColumn(double value)
		{
		  // Convert.ToString(double) uses the current culture, so the decimal separator can be a
		  // comma; the ';' column separator keeps such values in one column.
		  return System.Convert.ToString(value);
		}

    private static string CreateColumnHeader(string object_name, string unit, TrackingOptionValue option)
    {
      // An option with no name in Tracking.Convert gives an empty option part, as in "'M1:[mm]'".
      return CreateColumnHeader(object_name, unit, Tracking.Convert.ToString(option));
    }

		private static string CreateColumnHeader(string object_name, string unit, string option_name)
		{
		  // Example: name M1, unit mm and option X give 'M1:X[mm]'.
		  return CreateColumnHeader(object_name + ":" + option_name + "[" + unit + "]");
		}

		private static string CreateColumnHeader(string header_name)
		{
			const string decorator = "'";
			// Every header is wrapped in single quotes; data columns are not.
			return decorator + header_name + decorator;
		}
	}
}
