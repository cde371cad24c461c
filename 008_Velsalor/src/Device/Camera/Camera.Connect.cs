// The connect path of a camera object: what the program asks a camera for once it has made the
// camera's object after a search, and the capability lists it fills from the answers.
using System;
using System.Collections.Generic;
using Velsalor.Device.Camera;

internal partial class Module1
{
    /// <summary>
    /// Connects a camera object made after a search to its device: its model and firmware
    /// (ReadCameraIdentity), the features it names (+16 SSD, +32 multi-sequence, +36 streaming,
    /// +37 auto trigger), +35 when its sensor offers 10 bits, its sensor format (+192) and
    /// resolutions and, for a Sprinter/Runner camera, the minimum expansion firmware (+460 to
    /// +468); the capability lists are then filled by the camera's own list functions, FillGainList
    /// to FillAcquisitionModeList, and FillBackupModeSSDList for a Sprinter/Runner camera. -1 when
    /// the camera does not answer or answers malformed; the lists are then left as they were.
    /// </summary>
    internal static unsafe int ConnectCamera(CameraBase* camera)
    {
        string features = "", sensor = "", depths = "", depth = "", minimum = "";
        bool sprinter = *(int*)camera == sizeof(Camera1900);
        if (ReadCameraIdentity((Camera1900*)camera) != 0
            || SendCameraCommand(camera, "FEATURES?", ref features) != 0
            || SendCameraCommand(camera, "SENSOR?", ref sensor) != 0
            || SendCameraCommand(camera, "BITDEPTHS?", ref depths) != 0
            || SendCameraCommand(camera, "BITDEPTH?", ref depth) != 0
            || (sprinter && SendCameraCommand(camera, "MINFIRMWARE?", ref minimum) != 0))
            return -1;
        string[] size = sensor.Split('x');
        string[] version = minimum.Split('.');
        int width, height;
        int[] minimumVersion = new int[3];
        if (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height) || width <= 0 || height <= 0)
            return -1;
        if (sprinter && (version.Length != 3 || !int.TryParse(version[0], out minimumVersion[0]) || !int.TryParse(version[1], out minimumVersion[1]) || !int.TryParse(version[2], out minimumVersion[2])))
            return -1;
        List<string> named = new List<string>(features.Split(' '));
        *((byte*)camera + 16) = (byte)(named.Contains("SSD") ? 1 : 0);
        *((byte*)camera + 32) = (byte)(named.Contains("MULTISEQUENCE") ? 1 : 0);
        *((byte*)camera + 35) = (byte)(Array.IndexOf(depths.Split(','), "10") >= 0 ? 1 : 0);
        *((byte*)camera + 36) = (byte)(named.Contains("STREAMING") ? 1 : 0);
        *((byte*)camera + 37) = (byte)(named.Contains("AUTOTRIGGER") ? 1 : 0);
        *(int*)((byte*)camera + 192) = (int)(depth.Trim() == "10" ? SensorFormat.SENSOR_10_BIT : SensorFormat.SENSOR_8_BIT);

        getAcquisitionModeList(camera).Clear();
        getBackupModeSSDList(camera).Clear();
        getGainList(camera).Clear();
        getSensorFormatList(camera).Clear();
        getSyncModeList(camera).Clear();
        getIOTriggerModeList(camera).Clear();
        getTriggerModeList(camera).Clear();
        // The whole sensor, then each halving that keeps at least 64 pixels a side.
        List<SensorResolution> resolutions = getResolutionList(camera);
        resolutions.Clear();
        for (int x = width, y = height; x >= 64 && y >= 64; x /= 2, y /= 2)
            resolutions.Add(new SensorResolution(x, y));
        Camera1900* a = (Camera1900*)camera;
        FillGainList(a);
        FillSensorFormatList(a);
        FillTriggerModeLists(a);
        FillSyncModeList(a);
        FillAcquisitionModeList(a);
        if (sprinter)
        {
            *(int*)((byte*)camera + 460) = minimumVersion[0];
            *(int*)((byte*)camera + 464) = minimumVersion[1];
            *(int*)((byte*)camera + 468) = minimumVersion[2];
            FillBackupModeSSDList(a);
        }
        return 0;
    }
}
