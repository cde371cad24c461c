/*
 * Maps a sensor format to its bit count (8, 10, 12 or 16) and returns -1 for any other value.
 * Callers must check for a negative result before using the number as a depth.
 */
#region Using Directives

using System;

using Velsalor;
using Velsalor.Resource;
using Velsalor.Logging;
using Velsalor.Device;
using Velsalor.Device.Camera;

using Velsalor.DeviceList;

#endregion

namespace Velsalor.Device {
public class Convert {

    //
    // methods
    //

    //
    // format
    //



    public static int ToInt32 ( Velsalor.Device.Camera.SensorFormat format ) {

        switch ( format ) {

            case Velsalor.Device.Camera.SensorFormat.SENSOR_8_BIT:

                return 8;

            case Velsalor.Device.Camera.SensorFormat.SENSOR_10_BIT:

                return 10;

            case Velsalor.Device.Camera.SensorFormat.SENSOR_12_BIT:

                return 12;

            case Velsalor.Device.Camera.SensorFormat.SENSOR_16_BIT:

                return 16;

            // Any value not listed here ends up in this branch, including an integer cast to the
            // enum, and -1 can never be a real bit count.
            default:

                return -1;
        }

    } // ToInt32


} // class: Velsalor.Device.Convert

} // namespace
