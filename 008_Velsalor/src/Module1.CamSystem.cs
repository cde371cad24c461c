/*
 * Provides static helpers that work on a native CamSystem block through fixed byte offsets. Each
 * managed object the block owns lives behind a GCHandle whose int value sits in a slot: the
 * project list at 16, the current project at 20, the drive list at 24, logging at 32 and the
 * synchronization group at 36. These objects are reached only through the Get, Set and Free helper
 * pairs on those slots. Camera and drive searches report through an optional status callback and
 * the logging object, then append what they find to a caller list or to the drive list. Project,
 * footage and sync-group calls go through the current project slot and mostly return -1 when a
 * required object is missing. Further helpers load FPN correction files and work on raw
 * wide-string and pointer-vector layouts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using Velsalor;
using Velsalor.Device;
using Velsalor.Device.Camera;
using Velsalor.Drive;
using Velsalor.Project;
using Velsalor.Resource;
using std;

internal partial class Module1
{
    [SecuritySafeCritical]
    internal static unsafe List<SyncMode> GetSyncModeList(fu* handle)
    {
        // The int in the slot is turned back into a GCHandle and its target is cast. A null target
        // yields null, and a target of another type throws InvalidCastException.
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (List<SyncMode>) gcHandle.Target;
    }

    [DebuggerStepThrough, SecuritySafeCritical]
    internal static unsafe fv* AllocTriggerModeHandle(fv* handle)
    {
        // The new handle starts with a null target, and its int value is written into the 4-byte
        // slot. A later Set call replaces the target without creating another handle. The slot is
        // returned so the call can be chained.
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) null);
        *(int*) handle = (int) ptr.ToPointer();
        return handle;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeTriggerModeHandle(fv* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        // Free must run once per Alloc. Zeroing the slot afterward means a later Get on it throws
        // InvalidOperationException, because a zero IntPtr can't be turned into a GCHandle.
        gcHandle.Free();
        *(int*) handle = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe List<TriggerMode> GetTriggerModeList(fv* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (List<TriggerMode>) gcHandle.Target;
    }

    /// <summary>
    /// Compares up to _Count chars and returns -1 or 1 at the first mismatch, by unsigned char
    /// value. It returns 0 when all chars match or when _Count is 0, and a zero char doesn't stop
    /// the scan. For example, "abx" against "abd" with count 3 stops at index 2, where 'x' &gt;=
    /// 'd', so the result is 1.
    /// </summary>
    internal static unsafe int CompareChars(char* _First1, char* _First2, uint _Count)
    {
        if (_Count == 0)
        {
            return 0;
        }
        uint count = _Count;
        char* right = _First2;
        char* left = _First1;
        while (count > 0)
        {
            if (*left != *right)
            {
                int result = -1;
                // Equal chars were ruled out just above, so >= here means strictly greater and
                // flips -1 to 1.
                if (*left >= *right)
                {
                    result = -result;
                }
                return result;
            }
            left++;
            right++;
            count--;
        }
        return 0;
    }

    internal static unsafe int SearchCameras(CamSystem* system, DelegateStatusMessage callbackStatus, List<ConnectionData> data)
    {
        int num = 0;
        // Each series is searched only when the application configuration enables it. The CR
        // search runs first, so its cameras come before the Sprinter/Runner ones in data.
        if (Velsalor.Configuration.Application.GetInstance().SearchCamerasCRSeries())
        {
            if (callbackStatus != null)
            {
                callbackStatus(Localization.GetString("RSTR_STATUS_SEARCH_CAMERAS_CR_SERIES", "Search for cameras 'Camrecord Series CR'."));
                // DoEvents lets the window paint the status text before the blocking search
                // starts.
                System.Windows.Forms.Application.DoEvents();
            }
            num = SearchCrCameras(system, data);
        }
        if (Velsalor.Configuration.Application.GetInstance().SearchCamerasSprinterSeries())
        {
            if (callbackStatus != null)
            {
                callbackStatus(Localization.GetString("RSTR_STATUS_SEARCH_CAMERAS_1900_SERIES", "Search for cameras 'Camrecord Series Sprinter/Runner'."));
                System.Windows.Forms.Application.DoEvents();
            }
            // The searches return 0 or -1, and -1 has every bit set, so ORing makes the result -1
            // if either search returned -1. With neither series enabled the result is 0 and data
            // is untouched.
            num |= SearchSprinterCameras(system, data);
        }
        return num;
    }

    internal static unsafe int SearchDrives(CamSystem* system, DelegateStatusMessage callbackStatus)
    {
        int result = 0;
        if (callbackStatus != null)
        {
            callbackStatus(Localization.GetString("RSTR_STATUS_SEARCH_EXTERNAL_DISC_DRIVE_SSD1900", "Search for external disc drive 'SSD'."));
            System.Windows.Forms.Application.DoEvents();
        }
        // When the drive list slot at offset 24 has a null target, the method returns -1 without
        // searching or logging.
        if (GetDriveList((gc*) ((byte*) system + 24)) != null)
        {
            string message = "Search for external disc drive 'SSD'.";
            if (GetLogging((gd*) ((byte*) system + 32)) != null)
            {
                LoggingTarget((gd*) ((byte*) system + 32)).LogMessageInfo(message);
            }
            // The drives found are addressed afterward only by the indices 0 to driveCount-1.
            int driveCount = (int) Velsalor.Drive.SSD1900.GetInstance().SearchDrive();
            message = driveCount.ToString() + " disc drive(s) is/are found.";
            if (GetLogging((gd*) ((byte*) system + 32)) != null)
            {
                LoggingTarget((gd*) ((byte*) system + 32)).LogMessageInfo(message);
            }
            if (driveCount > 0)
            {
                // Found drives are matched by position index against Identifier(). A drive already
                // in the list is skipped, so repeated searches don't add duplicates. Each drive
                // gets an object of its own.
                for (int index = 0; index < driveCount; index++)
                {
                    Velsalor.Drive.SSD1900 instance = new Velsalor.Drive.SSD1900();
                    bool known = false;
                    for (int i = 0; i < GetDriveList((gc*) ((byte*) system + 24)).Count; i++)
                    {
                        if (((Velsalor.Drive.SSD1900) GetDriveList((gc*) ((byte*) system + 24))[i]).Identifier() == index)
                        {
                            known = true;
                            break;
                        }
                    }
                    // Initialize runs only for indices not already listed, and the new object
                    // joins the list only when Initialize returns 0. Otherwise the object is
                    // dropped.
                    if (!known && instance.Initialize(index) == 0)
                    {
                        GetDriveList((gc*) ((byte*) system + 24)).Add(instance);
                    }
                }
            }
            else if (GetDriveList((gc*) ((byte*) system + 24)) != null)
            {
                // When no drive is found, every listed drive is disposed and removed. The walk
                // goes from the end so that RemoveAt doesn't shift entries still to be visited.
                for (int i = DriveListTarget((gc*) ((byte*) system + 24)).Count - 1; i >= 0; i--)
                {
                    IDisposable disposable = (Velsalor.Drive.SSD1900) GetDriveList((gc*) ((byte*) system + 24))[i];
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    DriveListTarget((gc*) ((byte*) system + 24)).RemoveAt(i);
                }
            }
        }
        else
        {
            result = -1;
        }
        return result;
    }

    internal static unsafe int SetCameraIpAddress(CamSystem* system, ConnectionData connection_data, string new_ip)
    {
        int num = 0;
        // Only series 0 is handled, through SetCrCameraIpAddress, and its outcome isn't read. The
        // result is therefore 0 for series 0 and -1 for any other series.
        if ((int) connection_data.CameraSeries() == 0)
        {
            SetCrCameraIpAddress(connection_data, new_ip);
        }
        else
        {
            num = -1;
        }
        return num;
    }

    internal static unsafe int SearchSprinterCameras(CamSystem* system, List<ConnectionData> data)
    {
        int result = 0;
        // A null output list gives -1 at once, with no logging and no count.
        if (data == null)
        {
            result = -1;
        }
        else
        {
            string message = "Search for cameras 'Camrecord Series Sprinter/Runner'";
            if (GetLogging((gd*) ((byte*) system + 32)) != null)
            {
                LoggingTarget((gd*) ((byte*) system + 32)).LogMessageInfo(message);
            }
            uint cameraCount = (uint) CountSprinterCameras();
            message = cameraCount.ToString() + " camera(s) is/are found.";
            if (GetLogging((gd*) ((byte*) system + 32)) != null)
            {
                LoggingTarget((gd*) ((byte*) system + 32)).LogMessageInfo(message);
            }
            // The camera list is fetched only when the count is above zero. Its entries are
            // appended after whatever data already holds, so entries from earlier calls stay.
            if (cameraCount > 0)
            {
                List<ConnectionData> list = GetSprinterCameraList();
                for (int index = 0; index < list.Count; index++)
                {
                    data.Add(list[index]);
                }
            }
        }
        return result;
    }

    internal static unsafe int SearchCrCameras(CamSystem* system, List<ConnectionData> data)
    {
        int result = 0;
        if (data == null)
        {
            result = -1;
        }
        else
        {
            string message = "Search for cameras 'Camrecord Series CR'.";
            if (GetLogging((gd*) ((byte*) system + 32)) != null)
            {
                LoggingTarget((gd*) ((byte*) system + 32)).LogMessageInfo(message);
            }
            // Same flow as the Sprinter search. Here the count already comes back unsigned, so no
            // cast is needed.
            uint cameraCount = CountCrCameras();
            message = cameraCount.ToString() + " camera(s) is/are found.";
            if (GetLogging((gd*) ((byte*) system + 32)) != null)
            {
                LoggingTarget((gd*) ((byte*) system + 32)).LogMessageInfo(message);
            }
            if (cameraCount > 0)
            {
                List<ConnectionData> list = GetCrCameraList();
                for (int index = 0; index < list.Count; index++)
                {
                    data.Add(list[index]);
                }
            }
        }
        return result;
    }

    internal static unsafe int GetCameras(CamSystem* system, fy** cameras)
    {
        *(int*) cameras = (int) ((byte*) system + 4);
        return 0;
    }

    internal static unsafe int GetDrives(CamSystem* system, ref List<SSDBase> drives)
    {
        int num = 0;
        gc* drivesHandle = (gc*) ((byte*) system + 24);
        if (GetDriveList(drivesHandle) != null)
        {
            // drives receives the shared list object itself, so adding or removing through it
            // changes the system's drive list.
            drives = GetDriveList(drivesHandle);
            return num;
        }
        num = -1;
        drives = null;
        return num;
    }

    internal static unsafe int GetDriveCount(CamSystem* system, ref uint number)
    {
        int num = 0;
        gc* drivesHandle = (gc*) ((byte*) system + 24);
        if (GetDriveList(drivesHandle) != null)
        {
            // The count is reported from the same list, so it matches what GetDrives hands out at
            // that moment.
            number = (uint) DriveListTarget(drivesHandle).Count;
            return num;
        }
        num = -1;
        number = 0;
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlagSet(CamSystem* system)
    {
        // Reads the byte at offset 28. OpenProject tests the same byte to decide whether to save
        // the current project before switching.
        return *((byte*) system + 28) != 0;
    }

    internal static unsafe int GetProjectCount(CamSystem* system, int* number)
    {
        // A null pointer skips the write, and the result is 0 either way. The list target is used
        // without a null check, so a project list must have been set.
        if (number != null)
        {
            *number = GetProjectList((ga*) ((byte*) system + 16)).Count;
        }
        return 0;
    }

    internal static unsafe int GetProject(CamSystem* system, int id, ref Velsalor.Project.Project project)
    {
        int num = -1;
        // id must lie in [0, Count). With 3 projects, id 2 returns the third project with result
        // 0, while id 3 or -1 returns -1 and leaves project unchanged.
        if (id >= 0)
        {
            ga* projectsHandle = (ga*) ((byte*) system + 16);
            if (id < GetProjectList(projectsHandle).Count)
            {
                project = GetProjectList(projectsHandle)[id];
                num = 0;
            }
        }
        return num;
    }

    internal static unsafe int DeleteCameraSetup(CamSystem* system, string camera_setup_name_to_delete)
    {
        int num = -1;
        gb* projectHandle = (gb*) ((byte*) system + 20);
        // The result is -1 when no project is current. Otherwise the project's own
        // DeleteCameraSetup result is passed back as is.
        if (GetCurrentProject(projectHandle) != null)
        {
            num = CurrentProjectTarget(projectHandle).DeleteCameraSetup(camera_setup_name_to_delete);
        }
        return num;
    }

    internal static unsafe int DeleteFootage(CamSystem* system, string footage_name_to_delete)
    {
        int num = -1;
        gb* projectHandle = (gb*) ((byte*) system + 20);
        // Same pattern as DeleteCameraSetup: -1 without a current project, otherwise the project's
        // result.
        if (GetCurrentProject(projectHandle) != null)
        {
            num = CurrentProjectTarget(projectHandle).DeleteFootage(footage_name_to_delete);
        }
        return num;
    }

    internal static unsafe int DeleteFootageGroup(CamSystem* system, string footage_group_to_delete)
    {
        int num = -1;
        gb* projectHandle = (gb*) ((byte*) system + 20);
        // Same pattern again, for a footage group.
        if (GetCurrentProject(projectHandle) != null)
        {
            num = CurrentProjectTarget(projectHandle).DeleteFootageGroup(footage_group_to_delete);
        }
        return num;
    }

    internal static unsafe int RemoveProject(CamSystem* system, Velsalor.Project.Project project)
    {
        // The project is disposed and removed before the current project is set to null. The
        // method returns -1 in every case, so its result says nothing about success.
        DeleteProject(system, project);
        MakeProjectCurrent(system, null);
        return -1;
    }

    internal static unsafe int OpenProject(CamSystem* system, Velsalor.Project.Project new_project)
    {
        int num = -1;
        // A null new_project returns -1 and leaves the current project in place.
        if (new_project != null)
        {
            // The current project is saved only when one exists and the byte at offset 28 is
            // nonzero. The save has to happen before MakeProjectCurrent, which replaces the
            // current project.
            if ((GetCurrentProject((gb*) ((byte*) system + 20)) != null) && (*((byte*) system + 28) != 0))
            {
                SaveCurrentProject(system);
            }
            MakeProjectCurrent(system, new_project);
            num = 0;
        }
        return num;
    }

    internal static unsafe void DeleteProject(CamSystem* system, Velsalor.Project.Project to_delete)
    {
        ga* projectsHandle = (ga*) ((byte*) system + 16);
        if ((GetProjectList(projectsHandle) != null) && (to_delete != null))
        {
            // IndexOf finds the first entry equal to to_delete. A project not in the list is
            // ignored, as is a null list or argument.
            int index = GetProjectList(projectsHandle).IndexOf(to_delete);
            if (index >= 0)
            {
                // The entry is disposed before RemoveAt, while it can still be reached by index.
                IDisposable disposable = GetProjectList(projectsHandle)[index];
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                ProjectListTarget(projectsHandle).RemoveAt(index);
            }
        }
    }

    internal static unsafe string GetFpnFilePath(CamSystem* system, string serial_number)
    {
        // Builds <base directory>Correction\FPN\<serial>.fpn; serial 123 gives
        // ...Correction\FPN\123.fpn. The serial is inserted as given, with no checks.
        return (((AppDomain.CurrentDomain.BaseDirectory + "Correction\\FPN\\") + serial_number) + ".fpn");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FpnFileExists(CamSystem* system, string serial_number)
    {
        return File.Exists(GetFpnFilePath(system, serial_number));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LoadFpnData(CamSystem* system, string serial_number, ref int[] data, ref int rx, ref int ry)
    {
        // On success, data, rx and ry receive the file contents and the method returns true. On a
        // missing file or a handled read error, data becomes null, rx and ry keep their old
        // values, and the method returns false.
        string path = null;
        bool failed = false;
        string message = "Load FPN correction data.";
        if (GetLogging((gd*) ((byte*) system + 32)) != null)
        {
            LoggingTarget((gd*) ((byte*) system + 32)).LogMessageDebug(message);
        }
        int sizeX = 1;
        int sizeY = 1;
        if (!File.Exists(GetFpnFilePath(system, serial_number)))
        {
            string text = "Correction file '" + GetFpnFilePath(system, serial_number) + "' doesn't exist.";
            if (GetLogging((gd*) ((byte*) system + 32)) != null)
            {
                LoggingTarget((gd*) ((byte*) system + 32)).LogMessageInfo(text);
            }
            failed = true;
        }
        else
        {
            path = GetFpnFilePath(system, serial_number);
            // The file holds an int32 X size, an int32 Y size, then X*Y int32 values. Sizes 4 and
            // 3 give 12 values, so 8 + 48 = 56 bytes are read.
            BinaryReader reader = new BinaryReader(File.Open(path, FileMode.Open));
            try
            {
                sizeX = reader.ReadInt32();
                sizeY = reader.ReadInt32();
                int count = sizeY * sizeX;
                data = new int[count];
                int index = 0;
                // A file shorter than its stated size ends the loop with EndOfStreamException,
                // which marks the load as failed.
                while (index < count)
                {
                    data[index] = reader.ReadInt32();
                    index++;
                }
            }
            catch (ArgumentException)
            {
                string text = "System::ArgumentException.";
                if (GetLogging((gd*) ((byte*) system + 32)) != null)
                {
                    LoggingTarget((gd*) ((byte*) system + 32)).LogMessageDebug(text);
                }
                failed = true;
            }
            catch (EndOfStreamException)
            {
                string text = "System::IO::EndOfStreamException.";
                if (GetLogging((gd*) ((byte*) system + 32)) != null)
                {
                    LoggingTarget((gd*) ((byte*) system + 32)).LogMessageDebug(text);
                }
                failed = true;
            }
            catch (ObjectDisposedException)
            {
                string text = "System::ObjectDisposedException.";
                if (GetLogging((gd*) ((byte*) system + 32)) != null)
                {
                    LoggingTarget((gd*) ((byte*) system + 32)).LogMessageDebug(text);
                }
                failed = true;
            }
            catch (IOException)
            {
                string text = "System::IO::IOException.";
                if (GetLogging((gd*) ((byte*) system + 32)) != null)
                {
                    LoggingTarget((gd*) ((byte*) system + 32)).LogMessageDebug(text);
                }
                failed = true;
            }
            // The reader is closed after the catch blocks, so closing covers both a full read and
            // each handled exception.
            if (reader != null)
            {
                reader.Close();
                ((IDisposable) reader).Dispose();
            }
            if (!failed)
            {
                // rx and ry are written only here, after a read with no handled exception.
                rx = sizeX;
                ry = sizeY;
                return true;
            }
        }
        // This point is reached from both failure paths, the missing file and a handled exception.
        // Either way data ends as null, even if an array was already allocated.
        if (data != null)
        {
            data = null;
        }
        return false;
    }

    internal static unsafe void CreateSyncGroup(CamSystem* system, string name)
    {
        // The old group is torn down first, so at most one device group exists. A project-level
        // group with the same name is added only when a project is current.
        DeleteSyncGroup(system);
        SetSynchronizationGroup((ge*) ((byte*) system + 36), new SynchronizationGroup(name));
        gb* projectHandle = (gb*) ((byte*) system + 20);
        if (GetCurrentProject(projectHandle) != null)
        {
            Velsalor.Project.SyncGroup group = new Velsalor.Project.SyncGroup(name);
            CurrentProjectTarget(projectHandle).AddSyncGroup(group);
        }
    }

    internal static unsafe void DeleteSyncGroup(CamSystem* system)
    {
        ge* groupHandle = (ge*) ((byte*) system + 36);
        if (GetSynchronizationGroup(groupHandle) != null)
        {
            SynchronizationGroup group = GetSynchronizationGroup(groupHandle);
            // The loop always removes the member at index 0. It ends only if each RemoveSyncCamera
            // call shrinks group.Count().
            while (group.Count() > 0)
            {
                RemoveSyncCamera(system, group.GetAt(0u));
            }
            // The group is disposed, and then the slot's target is cleared. The handle itself
            // stays allocated, so CreateSyncGroup can set it again.
            IDisposable disposable = GetSynchronizationGroup(groupHandle);
            if (disposable != null)
            {
                disposable.Dispose();
            }
            SetSynchronizationGroup(groupHandle, null);
        }
        gb* projectHandle = (gb*) ((byte*) system + 20);
        if (GetCurrentProject(projectHandle) != null)
        {
            // The project's group is deleted even when no device group existed.
            CurrentProjectTarget(projectHandle).DeleteSyncGroup();
        }
    }

    internal static unsafe void RenameSyncGroup(CamSystem* system, string name)
    {
        ge* groupHandle = (ge*) ((byte*) system + 36);
        if (GetSynchronizationGroup(groupHandle) != null)
        {
            // The device group and the project group are renamed independently, each only when it
            // is present.
            GetSynchronizationGroup(groupHandle).Name(name);
        }
        gb* projectHandle = (gb*) ((byte*) system + 20);
        if (GetCurrentProject(projectHandle) != null)
        {
            CurrentProjectTarget(projectHandle).RenameSyncGroup(name);
        }
    }

    internal static unsafe void AddSyncCamera(CamSystem* system, ProjectCamera camera)
    {
        if (camera != null)
        {
            // This needs a current project, because its target isn't null-checked. Only group 0 is
            // used, and a null group makes the call do nothing.
            Velsalor.Project.SyncGroup group = CurrentProjectTarget((gb*) ((byte*) system + 20)).GetSyncGroup(0);
            if (group != null)
            {
                for (int index = 0; index < group.Count(); index++)
                {
                    SyncDevice existing = group.Device(index);
                    // CompareTo returning 0 means the serial is already a member, so the method
                    // returns without adding.
                    if (camera.Serial().CompareTo(existing.Serial()) == 0)
                    {
                        return;
                    }
                }
                // Only a device added to an empty group gets true for this flag; every later one
                // gets false.
                bool isFirst = CurrentProjectTarget((gb*) ((byte*) system + 20)).GetSyncGroup(0).Count() <= 0;
                SyncDevice device = new SyncDevice(Velsalor.Project.SyncDeviceType.Camera, camera.Serial(), isFirst);
                CurrentProjectTarget((gb*) ((byte*) system + 20)).GetSyncGroup(0).Add(device);
            }
        }
    }

    internal static unsafe void RemoveSyncCamera(CamSystem* system, ProjectCamera camera)
    {
        if (camera != null)
        {
            // This needs a current project with a group 0. The camera is removed by serial, not by
            // object.
            CurrentProjectTarget((gb*) ((byte*) system + 20)).GetSyncGroup(0).Remove(camera.Serial());
        }
    }

    internal static unsafe uint HasSyncGroup(CamSystem* system)
    {
        // Returns 1 when the slot at offset 36 holds a group, otherwise 0.
        return (GetSynchronizationGroup((ge*) ((byte*) system + 36)) != null) ? 1u : 0u;
    }

    internal static unsafe void SetSyncMaster(CamSystem* system, ProjectCamera camera)
    {
        // Only the device-level group's presence is checked. The master is then set by serial on
        // the current project's group 0.
        if (GetSynchronizationGroup((ge*) ((byte*) system + 36)) != null)
        {
            string serial = camera.Serial();
            CurrentProjectTarget((gb*) ((byte*) system + 20)).GetSyncGroup(0).SetMaster(serial);
        }
    }

    internal static unsafe SynchronizationGroup GetDeviceSyncGroup(CamSystem* system)
    {
        return GetSynchronizationGroup((ge*) ((byte*) system + 36));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInSyncGroup(CamSystem* system, CameraBase* camera)
    {
        bool found = false;
        ge* groupHandle = (ge*) ((byte*) system + 36);
        if (GetSynchronizationGroup(groupHandle) != null)
        {
            SynchronizationGroup group = GetSynchronizationGroup(groupHandle);
            for (int index = 0; index < group.Count(); index++)
            {
                // Membership is decided by address identity, comparing each member pointer with
                // camera, not by serial.
                if ((IntPtr) group.GetAt((uint) index) == (IntPtr) camera)
                {
                    found = true;
                    break;
                }
            }
        }
        return found;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FootageExists(CamSystem* system, string name)
    {
        bool flag = false;
        // Without a current project the answer is false.
        Velsalor.Project.Project project = GetCurrentProject((gb*) ((byte*) system + 20));
        if (project != null)
        {
            flag = project.FootageExist(name);
        }
        return flag;
    }

    /// <summary>
    /// Size (offset 16) and capacity (offset 20) are zeroed before StringTidy sets up the empty
    /// buffer.
    /// </summary>
    internal static unsafe bm* InitEmptyString(bm* str)
    {
        *(int*) ((byte*) str + 16) = 0;
        *(int*) ((byte*) str + 20) = 0;
        StringTidy(str, false, 0u);
        return str;
    }

    internal static unsafe bq* ConstructString(bq* str, char* _Ptr)
    {
        *(int*) ((byte*) str + 16) = 0;
        *(int*) ((byte*) str + 20) = 0;
        WStringTidy(str, false, 0u);
        uint length;
        // An empty string needs its own case because the do-while steps past the first char before
        // testing it. For "abc", end stops at the terminator 3 chars on, so length is 3.
        if (*_Ptr == 0)
        {
            length = 0;
        }
        else
        {
            char* end = _Ptr;
            do
            {
                end++;
            }
            while (*end != 0);
            length = (uint) (end - _Ptr);
        }
        // The counted chars are assigned without the terminator.
        WStringAssign(str, _Ptr, length);
        return str;
    }

    internal static unsafe bq* MoveAssignString(bq* str, bq* _Right)
    {
        // Skipping self-assignment keeps WStringTidy from emptying the string that MoveString
        // would then read from.
        if (str != _Right)
        {
            WStringTidy(str, true, 0u);
            MoveString(str, _Right);
        }
        return str;
    }

    internal static unsafe void DestroyCameraVector(fy* vector)
    {
        // All element cleanup for the vector at this address is left to CameraVectorTidy.
        CameraVectorTidy(vector);
    }

    /// <summary>
    /// When _Val points into the vector's own storage, its index is taken before
    /// CameraVectorReserve may reallocate, and the element is read again from the new storage
    /// afterward. Pointers are 4 bytes, so index = byte offset &gt;&gt; 2, for example 12 &gt;&gt;
    /// 2 = 3.
    /// </summary>
    internal static unsafe void PushBackCamera(fy* vector, CameraBase** _Val)
    {
        uint last = (uint) *(int*) ((byte*) vector + 4);
        // The word at 0 marks the first element and the word at 4 marks one past the last. _Val
        // counts as inside only when it lies in [first, last).
        bool inside = (uint) _Val < last && (uint) *(int*) vector <= (uint) _Val;
        if (inside)
        {
            int index = ((int) _Val - *(int*) vector) >> 2;
            // last equal to the word at offset 8 means no free slot is left. Reserving one slot
            // makes the write below land in storage.
            if ((int) last == *(int*) ((byte*) vector + 8))
            {
                CameraVectorReserve(vector, 1u);
            }
            CameraBase** element = (CameraBase**) (index * 4 + *(int*) vector);
            CameraBase** target = (CameraBase**) *(int*) ((byte*) vector + 4);
            // The write is skipped when the target slot is null. Either way, last then advances by
            // 4 bytes, one pointer.
            if (target != null)
            {
                *(int*) target = *(int*) element;
            }
            *(int*) ((byte*) vector + 4) += 4;
        }
        else
        {
            if ((int) last == *(int*) ((byte*) vector + 8))
            {
                CameraVectorReserve(vector, 1u);
            }
            // _Val points outside the vector here, so a reallocation can't move it, and it is read
            // directly.
            CameraBase** target = (CameraBase**) *(int*) ((byte*) vector + 4);
            if (target != null)
            {
                *(int*) target = *(int*) _Val;
            }
            *(int*) ((byte*) vector + 4) += 4;
        }
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe ga* AllocProjectListHandle(ga* handle)
    {
        // Same pattern as the trigger mode handle: the target stays null until SetProjectList
        // gives it a list.
        IntPtr ptr = (IntPtr) GCHandle.Alloc((object) null);
        *(int*) handle = (int) ptr.ToPointer();
        return handle;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeProjectListHandle(ga* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        gcHandle.Free();
        *(int*) handle = 0;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe ga* SetProjectList(ga* handle, List<Velsalor.Project.Project> t)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        // Only the target changes; the handle value in the slot is unchanged.
        gcHandle.Target = t;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe List<Velsalor.Project.Project> GetProjectList(ga* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (List<Velsalor.Project.Project>) gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe List<Velsalor.Project.Project> ProjectListTarget(ga* handle)
    {
        // Same body as GetProjectList, so both return the same list object.
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (List<Velsalor.Project.Project>) gcHandle.Target;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeCurrentProjectHandle(gb* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        // Once freed and zeroed, the current-project slot makes every later Get or Target call
        // throw.
        gcHandle.Free();
        *(int*) handle = 0;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe gb* SetCurrentProject(gb* handle, Velsalor.Project.Project t)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        // A null t is allowed. MakeProjectCurrent with null leads to no current project, which the
        // delete and open calls check.
        gcHandle.Target = t;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe Velsalor.Project.Project GetCurrentProject(gb* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (Velsalor.Project.Project) gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Velsalor.Project.Project CurrentProjectTarget(gb* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (Velsalor.Project.Project) gcHandle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeDriveListHandle(gc* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        gcHandle.Free();
        *(int*) handle = 0;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe gc* SetDriveList(gc* handle, List<SSDBase> t)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        gcHandle.Target = t;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe List<SSDBase> GetDriveList(gc* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (List<SSDBase>) gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe List<SSDBase> DriveListTarget(gc* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (List<SSDBase>) gcHandle.Target;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeLoggingHandle(gd* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        gcHandle.Free();
        *(int*) handle = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe Velsalor.Application.Logging GetLogging(gd* handle)
    {
        // A null target here is the case in which callers skip each log call. LoggingTarget
        // returns the same object.
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (Velsalor.Application.Logging) gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe Velsalor.Application.Logging LoggingTarget(gd* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (Velsalor.Application.Logging) gcHandle.Target;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeSynchronizationGroupHandle(ge* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        gcHandle.Free();
        *(int*) handle = 0;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe ge* SetSynchronizationGroup(ge* handle, SynchronizationGroup t)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        // DeleteSyncGroup passes null to clear the group while keeping the handle.
        gcHandle.Target = t;
        return handle;
    }

    [SecuritySafeCritical]
    internal static unsafe SynchronizationGroup GetSynchronizationGroup(ge* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (SynchronizationGroup) gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe SynchronizationGroup SynchronizationGroupTarget(ge* handle)
    {
        GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) handle);
        return (SynchronizationGroup) gcHandle.Target;
    }

    internal static unsafe void MoveString(bq* str, bq* _Right)
    {
        // A capacity under 8 means the chars sit inline in the 16 bytes before the size word,
        // which is room for 8 wide chars. size+1 chars are copied, including the terminator: size
        // 3 gives 4 chars, which << 1 turns into 8 bytes.
        if ((uint) *(int*) ((byte*) _Right + 20) < 8u)
        {
            uint count = (uint) (*(int*) ((byte*) _Right + 16) + 1);
            if (count != 0u)
            {
                memmove((void*) str, (void*) _Right, count << 1);
            }
        }
        else
        {
            // Otherwise the heap pointer moves to str, and the source pointer is zeroed so that
            // the source no longer refers to the buffer.
            if (str != null)
            {
                *(int*) str = *(int*) _Right;
            }
            *(int*) _Right = 0;
        }
        *(int*) ((byte*) str + 16) = *(int*) ((byte*) _Right + 16);
        *(int*) ((byte*) str + 20) = *(int*) ((byte*) _Right + 20);
        // After size and capacity have been copied, _Right is reset to an empty string.
        WStringTidy(_Right, false, 0u);
    }

    internal static unsafe bh* StringBegin(bq* str, bh* iterator)
    {
        char* chars;
        // The same capacity test as MoveString: 8 or more means the first word is a pointer to the
        // chars, otherwise the chars start at the object itself.
        if (8u <= (uint) *(int*) ((byte*) str + 20))
        {
            chars = (char*) *(int*) str;
        }
        else
        {
            chars = (char*) str;
        }
        *(int*) iterator = (int) chars;
        return iterator;
    }

    internal static unsafe bh* StringEnd(bq* str, bh* iterator)
    {
        char* chars;
        if (8u <= (uint) *(int*) ((byte*) str + 20))
        {
            chars = (char*) *(int*) str;
        }
        else
        {
            chars = (char*) str;
        }
        *(int*) iterator = *(int*) ((byte*) str + 16) * 2 + (int) chars;
        return iterator;
    }
}
