using System.Windows.Forms;
using Velsalor.Logging;
using Velsalor.IO;
using Velsalor.Resource;
using Velsalor.DeviceList;

namespace Velsalor
{
    /// <summary>
    /// Commands sent to a sync group
    /// </summary>
    public enum SyncGroupCommand
    {
        SnapShot = 0,
        Snapshot = SnapShot,
        CreateCameraTabs = 1
    }

    /// <summary>
    /// Output format of a transformation
    /// </summary>
    public enum TransformOutputFormat
    {
        Sequence = 0,
        SequenceGroup = 1
    }

    /// <summary>
    /// Selected part of the trigger ROI
    /// </summary>
    public enum TriggerROISelection : short
    {
        /// <summary>
        /// Edges and corners run clockwise from the top-left corner as 0 to 7. Inside and Outside
        /// follow as 8 and 9.
        /// </summary>
        LeftTopCorner = 0,
        Top = 1,
        RightTopCorner = 2,
        Right = 3,
        RightBottomCorner = 4,
        Bottom = 5,
        LeftBottomCorner = 6,
        Left = 7,
        Inside = 8,
        Outside = 9
    }
}
