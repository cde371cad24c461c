/*
 * Maps tracking enums to text. Option values get fixed short names, which Export puts into CSV
 * column headers. Object types get names looked up through Localization, with a resource key and
 * an English text in each case. An option value without a case gives an empty string, while a type
 * without a case gives null.
 */
using System;
using System.Text;

using Velsalor.Resource;

namespace Velsalor.Tracking
{
	public class Convert
	{
		public static string ToString(TrackingOptionValue type)
		{
			// Starts empty, so an unmatched option yields an empty string, not null.
			string name = "";

			switch (type)
			{
				case TrackingOptionValue.Angle:
				{
					name = "Angle";
					break;
				}
				case TrackingOptionValue.X:
				{
					name = "X";
					break;
				}
				case TrackingOptionValue.Y:
        {
					name = "Y";
					break;
				}
        case TrackingOptionValue.dX:
        {
					name = "dX";
					break;
				}
        case TrackingOptionValue.dY:
        {
					name = "dY";
					break;
				}
				case TrackingOptionValue.VX:
        {
					name = "VX";
					break;
				}
				case TrackingOptionValue.VY:
				{
					name = "VY";
					break;
				}
				case TrackingOptionValue.V:
				{
					name = "V";
					break;
				}
				case TrackingOptionValue.AX:
				{
					name = "AX";
					break;
				}
				case TrackingOptionValue.AY:
				{
					name = "AY";
					break;
				}
				case TrackingOptionValue.A:
				{
					name = "A";
					break;
				}
			}

			return name;
		}

		public static string ToString(Type type)
		{
			// Left null for an unmatched type; callers must check before using it.
			string type_name = null;

			switch (type)
			{
				case Type.TrackingMarker:
				{
					type_name = Localization.GetString("RSTR_VELSALOR_TRACKING_OBJECT_TYPE_TRACKING_MARKER", "Tracking Marker");
					break;
				}
				case Type.Point:
				{
					type_name = Localization.GetString("RSTR_VELSALOR_TRACKING_OBJECT_TYPE_POINT", "Point");
					break;
				}
				case Type.Angle:
				{
					type_name = Localization.GetString("RSTR_VELSALOR_TRACKING_OBJECT_TYPE_ANGLE", "Angle");
					break;
				}
				case Type.Reference:
				{
					type_name = Localization.GetString("RSTR_VELSALOR_TRACKING_OBJECT_TYPE_REFERENCE", "Reference");
					break;
				}
			}
			return type_name;
		}
  }
}
