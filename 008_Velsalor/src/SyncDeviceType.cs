/*
 * Lists sync device kinds for projects.
 */
using Velsalor.IO;
using Velsalor.Resource;
using Velsalor.Logging;
using Velsalor.Measurement;
using Velsalor.Imaging;
using Velsalor.Project.Overlay;
using Velsalor.Tracking;
using Velsalor.Device;
using Velsalor.Device.Camera;
using Velsalor.Analysis;
using Velsalor.Devices;
using Velsalor.Video;
using Velsalor.Device.Camera.ImageProcessing;

namespace Velsalor
{
    namespace Project
    {
        public enum SyncDeviceType
        {
            /// <summary>
            /// Camera is the only member, so it is value 0 and also the default.
            /// </summary>
            Camera                      // Camera    
        }
    }
}
