/*
 * Provides unsafe helpers that read and write camera objects through raw byte offsets. It keeps
 * managed objects (strings, lists, a TCP client, a network stream, a mutex) reachable from
 * unmanaged memory through GCHandles stored as 32-bit ints. It also works directly on raw string,
 * string-vector and stream-buffer layouts. The Camera1900 backup-mode accessors act only when the
 * byte at offset 16 is non-zero and otherwise return -2. Register reads and writes turn ints and
 * strings into byte arrays for CameraRegisterWrite and CameraRegisterRead. The string code shares
 * one layout: length at +16, capacity at +20, and characters either inline or behind the pointer
 * at +0. Vectors hold begin, end and capacity at +0, +4 and +8, with 24-byte elements.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Velsalor.Device.Camera;

internal partial class Module1
{
    /// <summary>
    /// Copies the ints at offsets 452 and 456 into mode and numberOfSequences and returns 0, but
    /// only when the byte at offset 16 is non-zero. Otherwise it returns -2 and leaves both outputs
    /// untouched.
    /// </summary>
    internal static unsafe int GetBackupModeSSD(Velsalor.Device.Camera.Camera1900* camera, Velsalor.Device.Camera.BackupModeSSD* mode, int* numberOfSequences)
    {
        int num;
        if (*((byte*)camera + 16) != 0)
        {
            *(int*)mode = *(int*)((byte*)camera + 452);
            *numberOfSequences = *(int*)((byte*)camera + 456);
            num = 0;
        }
        else
        {
            num = -2;
        }
        return num;
    }

    /// <summary>
    /// Stores only the mode at offset 452; the sequence count at 456 is set separately by
    /// SetBackupModeSSDSequences. Both use the same offset-16 check and return -2 without writing
    /// when it fails.
    /// </summary>
    internal static unsafe int SetBackupModeSSD(Velsalor.Device.Camera.Camera1900* camera, Velsalor.Device.Camera.BackupModeSSD mode)
    {
        int num;
        if (*((byte*)camera + 16) != 0)
        {
            *(int*)((byte*)camera + 452) = (int)mode;
            num = 0;
        }
        else
        {
            num = -2;
        }
        return num;
    }

    /// <summary>
    /// Writes numberOfSequences to offset 456 exactly as given, with no range check, so zero and
    /// negative counts are stored too.
    /// </summary>
    internal static unsafe int SetBackupModeSSDSequences(Velsalor.Device.Camera.Camera1900* camera, int numberOfSequences)
    {
        int num;
        if (*((byte*)camera + 16) != 0)
        {
            *(int*)((byte*)camera + 456) = numberOfSequences;
            num = 0;
        }
        else
        {
            num = -2;
        }
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCapabilityPresent(Velsalor.Device.Camera.Camera1900* camera)
    {
        // The camera pointer is never dereferenced, so any pointer, null included, yields true.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCapabilityEnabled(Velsalor.Device.Camera.Camera1900* camera)
    {
        // Returns true without looking at the camera, in the same way as IsCapabilityPresent.
        return true;
    }

    internal static unsafe Velsalor.Device.Camera.CameraMode GetCameraMode(Velsalor.Device.Camera.Camera1900* camera)
    {
        // Casts the int at offset 20 straight to CameraMode without the offset-16 check, so an int
        // with no named enum value passes through unchanged.
        return (Velsalor.Device.Camera.CameraMode)(*(int*)((byte*)camera + 20));
    }

    /// <summary>
    /// Writes the four bytes of value, lowest first, from address on; -1 when the camera does not
    /// answer.
    /// </summary>
    internal static unsafe int WriteRegister(Velsalor.Device.Camera.Camera1900* camera, int address, int value)
    {
        // The result code is whatever CameraRegisterWrite returns; nothing here inspects it.
        return CameraRegisterWrite(camera, address, BitConverter.GetBytes(value));
    }

    /// <summary>
    /// Writes the characters of value from address on; value then belongs to this method, which
    /// frees its buffer.
    /// </summary>
    internal static unsafe int WriteRegister(Velsalor.Device.Camera.Camera1900* camera, int address, std.bm* value)
    {
        // The array is sized from the length at offset 16, so only the characters are sent, with
        // no terminating zero.
        byte[] chars = new byte[*(int*)((byte*)value + 16)];
        // Capacity sits at offset 20. At 16 or more the characters live in a separate buffer whose
        // address is the first int. Below that they are stored inline in the object, so capacity
        // 15 reads from value itself.
        byte* data = 16u <= (uint)(*(int*)((byte*)value + 20)) ? (byte*)(*(int*)value) : (byte*)value;
        Marshal.Copy((IntPtr)data, chars, 0, chars.Length);
        // The characters are already in the managed array, so the string's buffer can be released
        // before the write. The write then sends that managed copy.
        StringTidy(value, true, 0U);
        return CameraRegisterWrite(camera, address, chars);
    }

    /// <summary>
    /// Reads bytes (1 to 4) from address on into value, lowest first; -1 when the camera does not
    /// answer.
    /// </summary>
    internal static unsafe int ReadRegister(Velsalor.Device.Camera.Camera1900* camera, int address, int* value, int bytes)
    {
        // Clamping to 4 keeps the assembled value within an int; a null array means the read
        // failed.
        byte[] data = CameraRegisterRead(camera, address, Math.Min(4, bytes));
        if (data == null)
        {
            return -1;
        }
        int result = 0;
        // Walks from the last byte to the first, shifting left by 8 each time: data {0x34, 0x12}
        // gives 0x12 then 0x1234. An empty array leaves 0.
        for (int i = data.Length - 1; i >= 0; i--)
        {
            result = (result << 8) | data[i];
        }
        *value = result;
        return 0;
    }

    /// <summary>
    /// Reads bytes characters from address on into value, up to the first zero; -1 when the camera
    /// does not answer.
    /// </summary>
    internal static unsafe int ReadRegister(Velsalor.Device.Camera.Camera1900* camera, int address, std.bm* value, int bytes)
    {
        // Unlike the int overload, bytes is passed through unclamped, so the string can be any
        // length the read returns.
        byte[] data = CameraRegisterRead(camera, address, bytes);
        if (data == null)
        {
            return -1;
        }
        // IndexOf gives -1 when no zero byte exists, and then the whole array is used. For {65,
        // 66, 0, 67} the length is 2, and only the first two bytes are assigned.
        int length = Array.IndexOf(data, (byte)0);
        // Pinning keeps the array from moving while StringAssign reads through the raw pointer.
        fixed (byte* chars = data)
        {
            StringAssign(value, (sbyte*)chars, (uint)(length < 0 ? data.Length : length));
        }
        return 0;
    }

    /// <summary>
    /// Does nothing on a null param. Otherwise it polls about once a second until IsCameraReady
    /// reports true or the byte at offset 449 becomes non-zero, then clears the byte at offset 448
    /// on every path.
    /// </summary>
    internal static unsafe void WaitForCamera(void* param)
    {
        if (param != null)
        {
            // Checking once before the loop returns at once for a ready camera, without the first
            // one-second sleep.
            if (!IsCameraReady((Velsalor.Device.Camera.Camera1900*)param))
            {
                // The flag is tested before each sleep, so a flag already set on entry skips
                // waiting altogether.
                byte* ptr = (byte*)param + 449;
                // This loop has no timeout; it exits only through IsCameraReady or through the flag
                // at offset 449, which something else must set.
                while (*ptr == 0)
                {
                    SleepWithEvents(1000);
                    if (IsCameraReady((Velsalor.Device.Camera.Camera1900*)param))
                    {
                        break;
                    }
                }
            }
            *((sbyte*)param + 448) = 0;
        }
    }

    internal static unsafe int GetMultiSlope(Velsalor.Device.Camera.Camera1900* camera, Velsalor.Device.Camera.MultiSlopeMode* mode, int* double_threshold, int* tripple_threshold)
    {
        // Always fails with -1 and writes none of the outputs, so callers must not read mode or
        // the thresholds afterwards.
        return -1;
    }

    internal static unsafe int SetMultiSlope(Velsalor.Device.Camera.Camera1900* camera, Velsalor.Device.Camera.MultiSlopeMode mode, int double_threshold, int tripple_threshold)
    {
        // Always fails with -1, and the camera is left unchanged.
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsExpansionFirmwareCurrent(Velsalor.Device.Camera.Camera1900* camera, ref string minimum, ref string current)
    {
        // The minimum version comes from offsets 460, 464 and 468, the current one from 264, 268
        // and 272. The parts are compared in that order, most significant first.
        int minimumMinor = *(int*)((byte*)camera + 468);
        int minimumMajor = *(int*)((byte*)camera + 464);
        int minimumCal = *(int*)((byte*)camera + 460);
        // Only a false result reaches the formatting below, so minimum and current are filled only
        // when the firmware is too old. For a minimum of 2.1.5 and a current version of 2.1.4 they
        // become "2.1.5" and "2.1.4".
        bool result = false;
        int currentCal = *(int*)((byte*)camera + 264);
        if (currentCal > minimumCal)
        {
            result = true;
        }
        else
        {
            if (currentCal == minimumCal)
            {
                int currentMajor = *(int*)((byte*)camera + 268);
                if (currentMajor > minimumMajor)
                {
                    return true;
                }
                if (currentMajor == minimumMajor)
                {
                    int currentMinor = *(int*)((byte*)camera + 272);
                    if (currentMinor >= minimumMinor)
                    {
                        return true;
                    }
                }
            }
            // Both version strings are built as first.second.third, joined by this separator.
            string text = ".";
            minimum = string.Concat(new object[]
            {
                minimumCal,
                text,
                minimumMajor,
                text,
                minimumMinor
            });
            current = string.Concat(new object[]
            {
                *(int*)((byte*)camera + 264),
                text,
                *(int*)((byte*)camera + 268),
                text,
                *(int*)((byte*)camera + 272)
            });
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SupportsExtendedFirmwareFeatures(Velsalor.Device.Camera.Camera1900* camera)
    {
        // The name comes from the string rooted at offset 128. If its first six characters match
        // the literal (case ignored), the result is false whatever the version.
        if (string.Compare(GetRootedString((fn*)((byte*)camera + 128)), 0, "Runner", 0, 6, true) == 0)
        {
            return false;
        }
        bool result = false;
        // Version 1.0.0 is the threshold: a first part above 1 passes; 1 with a second part above
        // 0 passes; 1.0.x passes when x is at least 0. So 1.0.3 gives true and 0.9.9 gives false.
        int cal = *(int*)((byte*)camera + 264);
        if (cal > 1)
        {
            result = true;
        }
        else if (cal == 1)
        {
            int major = *(int*)((byte*)camera + 268);
            if (major > 0)
            {
                result = true;
            }
            else if (major == 0)
            {
                int minor = *(int*)((byte*)camera + 272);
                result = minor >= 0;
            }
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SupportsExtendedFirmwareSettings(Velsalor.Device.Camera.Camera1900* camera)
    {
        // Uses the same name test and the same 1.0.0 threshold as
        // SupportsExtendedFirmwareFeatures, so changing one without the other makes them disagree.
        if (string.Compare(GetRootedString((fn*)((byte*)camera + 128)), 0, "Runner", 0, 6, true) == 0)
        {
            return false;
        }
        bool result = false;
        int cal = *(int*)((byte*)camera + 264);
        if (cal > 1)
        {
            result = true;
        }
        else if (cal == 1)
        {
            int major = *(int*)((byte*)camera + 268);
            if (major > 0)
            {
                result = true;
            }
            else if (major == 0)
            {
                int minor = *(int*)((byte*)camera + 272);
                result = minor >= 0;
            }
        }
        return result;
    }

    internal static unsafe std.bq* AssignString(std.bq* str, std.bq* _Right)
    {
        // Skipping self-assignment keeps WStringAssign from copying a string onto itself.
        if (str != _Right)
        {
            // Offset 0 with count uint.MaxValue copies the whole of _Right; str is returned so
            // calls can be chained.
            WStringAssign(str, _Right, 0U, uint.MaxValue);
        }
        return str;
    }

    internal static unsafe int CompareString(std.bq* str, char* _Ptr)
    {
        uint num;
        // Measures the zero-terminated _Ptr by scanning to its terminator: "abc" gives 3, and an
        // empty string gives 0 without a scan.
        if (*_Ptr == 0)
        {
            num = 0U;
        }
        else
        {
            char* ptr = _Ptr;
            do
            {
                ptr++;
            }
            while (*ptr != 0);
            num = (uint)(ptr - _Ptr);
        }
        // Compares all of str, whose length is at offset 16, with all of _Ptr. The sign of the
        // result comes from WStringCompare.
        return WStringCompare(str, 0U, (uint)(*(int*)((byte*)str + 16)), _Ptr, num);
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fn* SetRootedString(fn* root, string t)
    {
        // The slot holds a GCHandle as a 32-bit int; converting it back gives the same handle, and
        // only its target changes. A slot that is zero, as the Free helpers leave it, holds no
        // handle to convert.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetRootedString(fn* root)
    {
        // The target is cast to string, so a null target gives null and a target of another type
        // throws InvalidCastException.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (string)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe string ReadRootedString(fn* root)
    {
        // Has the same body as GetRootedString, so both return the same object.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (string)gcHandle.Target;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fo* SetAcquisitionModesRoot(fo* root, List<AcquisitionMode> t)
    {
        // Replaces the handle's target without freeing the handle, so the list stays reachable
        // until another Set or a Free.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fp* SetBackupModesRoot(fp* root, List<BackupModeSSD> t)
    {
        // Same rooting pattern as the other Set helpers, here for a List<BackupModeSSD>.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fq* SetGainsRoot(fq* root, List<Gain> t)
    {
        // Same rooting pattern, for a List<Gain>.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fr* SetMultiSlopeModesRoot(fr* root, List<MultiSlopeMode> t)
    {
        // Same rooting pattern, for a List<MultiSlopeMode>.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fs* SetSensorResolutionsRoot(fs* root, List<SensorResolution> t)
    {
        // Same rooting pattern, for a List<SensorResolution>; GetSensorResolutionsRoot reads it
        // back.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe List<SensorResolution> GetSensorResolutionsRoot(fs* root)
    {
        // A null target comes back as null; a target of another type makes the cast throw.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (List<SensorResolution>)gcHandle.Target;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ft* SetSensorFormatsRoot(ft* root, List<SensorFormat> t)
    {
        // Same rooting pattern, for a List<SensorFormat>.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fu* SetSyncModesRoot(fu* root, List<SyncMode> t)
    {
        // Same rooting pattern, for a List<SyncMode>.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe fv* SetTriggerModesRoot(fv* root, List<TriggerMode> t)
    {
        // Same rooting pattern, for a List<TriggerMode>; GetTriggerModesRoot reads it back.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe List<TriggerMode> GetTriggerModesRoot(fv* root)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (List<TriggerMode>)gcHandle.Target;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeTcpClientRoot(hl* root)
    {
        // Freeing releases only the handle, not the TcpClient it pointed to. Zeroing the slot
        // afterwards marks it empty for later code.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Free();
        *(int*)root = 0;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe hl* SetTcpClientRoot(hl* root, TcpClient t)
    {
        // Swaps the client held by an existing handle; a handle must already sit in the slot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe TcpClient GetTcpClientRoot(hl* root)
    {
        // Returns the rooted client, or null while the handle has no target.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (TcpClient)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe TcpClient ReadTcpClientRoot(hl* root)
    {
        // Has the same body as GetTcpClientRoot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (TcpClient)gcHandle.Target;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeNetworkStreamRoot(hm* root)
    {
        // Releases the handle without disposing the stream, then zeroes the slot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Free();
        *(int*)root = 0;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe hm* SetNetworkStreamRoot(hm* root, NetworkStream t)
    {
        // Swaps the stream held by an existing handle in the slot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe NetworkStream GetNetworkStreamRoot(hm* root)
    {
        // Returns the rooted stream, or null while the handle has no target.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (NetworkStream)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe NetworkStream ReadNetworkStreamRoot(hm* root)
    {
        // Has the same body as GetNetworkStreamRoot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (NetworkStream)gcHandle.Target;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMutexRoot(hn* root)
    {
        // Releases the handle without releasing or disposing the mutex, then zeroes the slot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Free();
        *(int*)root = 0;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe hn* SetMutexRoot(hn* root, Mutex t)
    {
        // Swaps the mutex held by an existing handle in the slot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Mutex GetMutexRoot(hn* root)
    {
        // Returns the rooted mutex, or null while the handle has no target.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (Mutex)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ho* AllocConnectionDataRoot(ho* root)
    {
        // Allocates a handle with no target and stores it in the slot. SetConnectionDataRoot fills
        // the target later, and FreeConnectionDataRoot must release it.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = intPtr.ToInt32();
        return root;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeConnectionDataRoot(ho* root)
    {
        // Releasing the handle and zeroing the slot pairs with AllocConnectionDataRoot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Free();
        *(int*)root = 0;
    }

    [System.Security.SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ho* SetConnectionDataRoot(ho* root, List<ConnectionData> t)
    {
        // Replaces the list held by the handle that AllocConnectionDataRoot created.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        gcHandle.Target = t;
        return root;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe List<ConnectionData> GetConnectionDataRoot(ho* root)
    {
        // Returns null until SetConnectionDataRoot has given the handle a target.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (List<ConnectionData>)gcHandle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe List<ConnectionData> ReadConnectionDataRoot(ho* root)
    {
        // Has the same body as GetConnectionDataRoot.
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle gcHandle = (GCHandle)value;
        return (List<ConnectionData>)gcHandle.Target;
    }

    internal static unsafe ushort PutBackChar(std.hp* buf, ushort _Meta)
    {
        // Puts a 16-bit character back into the get area. 65535 (ushort.MaxValue) is returned on
        // failure and, passed as _Meta, means that no particular character is put back.
        std.cc* streamBuffer = (std.cc*)buf;
        // Putting back needs a get pointer that lies past the start of the get area (eback).
        if (StreamBufGptr(streamBuffer) != null && (uint)StreamBufGptr(streamBuffer) > (uint)StreamBufEback(streamBuffer))
        {
            if (65535 != (int)_Meta)
            {
                ushort* previous = (ushort*)((byte*)StreamBufGptr(streamBuffer) - 2);
                // When bit 2 of the flags at offset 60 is set, a character different from the one
                // just read may not be written back, so the call fails.
                if (_Meta != *previous && (*(int*)((byte*)buf + 60) & 2) != 0)
                {
                    return ushort.MaxValue;
                }
            }
            // Steps back one character (2 bytes) before any store, so the put-back character sits
            // where the next read will find it.
            StreamBufGbump(streamBuffer, -1);
            if (65535 != (int)_Meta)
            {
                *(ushort*)StreamBufGptr(streamBuffer) = _Meta;
            }
            int num;
            // On success it returns _Meta, or 0 when _Meta was 65535, so success is never confused
            // with the failure value.
            if (_Meta != 65535)
            {
                num = _Meta;
            }
            else
            {
                num = 0;
            }
            return (ushort)num;
        }
        return ushort.MaxValue;
    }

    internal static unsafe ushort PeekChar(std.hp* buf)
    {
        // Returns the character at the get pointer without advancing it, or 65535 when there is
        // none.
        std.cc* streamBuffer = (std.cc*)buf;
        if (StreamBufGptr(streamBuffer) == null)
        {
            return ushort.MaxValue;
        }
        if ((uint)StreamBufGptr(streamBuffer) < (uint)StreamBufEgptr(streamBuffer))
        {
            return *(ushort*)StreamBufGptr(streamBuffer);
        }
        // Only when bit 4 of the flags at offset 60 is clear and a put area exists can written
        // characters be made readable.
        if ((*(int*)((byte*)buf + 60) & 4) == 0 && StreamBufPptr(streamBuffer) != null)
        {
            // Offset 56 keeps the highest written position and is raised to the put pointer if
            // that lies beyond it. The get end is then moved there. With get at 10, put at 14 and
            // the mark at 12, the mark and the get end both become 14.
            if ((uint)StreamBufPptr(streamBuffer) > (uint)StreamBufGptr(streamBuffer) || (uint)(*(int*)((byte*)buf + 56)) > (uint)StreamBufGptr(streamBuffer))
            {
                if ((uint)(*(int*)((byte*)buf + 56)) < (uint)StreamBufPptr(streamBuffer))
                {
                    *(int*)((byte*)buf + 56) = (int)StreamBufPptr(streamBuffer);
                }
                StreamBufSetg(streamBuffer, StreamBufEback(streamBuffer), StreamBufGptr(streamBuffer), *(int*)((byte*)buf + 56));
                return *(ushort*)StreamBufGptr(streamBuffer);
            }
        }
        return ushort.MaxValue;
    }

    /// <summary>
    /// Appends a copy of _Val, where each element is 24 bytes. When _Val lies inside the vector,
    /// its index is saved before WStringVectorReserve may move the storage, and the source is found
    /// again from the new base.
    /// </summary>
    internal static unsafe void PushBackString(std.hk* vec, std.bq* _Val)
    {
        uint last = (uint)(*(int*)((byte*)vec + 4));
        bool inside = (uint)_Val < last && (uint)(*(int*)vec) <= (uint)_Val;
        if (inside)
        {
            // The index is taken from the old base because the reserve below may move the storage.
            int index = ((int)_Val - *(int*)vec) / 24;
            // The vector is full when its end equals its capacity at offset 8; WStringVectorReserve
            // makes room for at least one more element.
            if ((int)last == *(int*)((byte*)vec + 8))
            {
                WStringVectorReserve(vec, 1U);
            }
            // Finds the source again from the base as it stands after the reserve, so it still
            // points at the right element.
            std.bq* source = (std.bq*)(index * 24 + *(int*)vec);
            std.bq* target = (std.bq*)(*(int*)((byte*)vec + 4));
            try
            {
                if (target != null)
                {
                    *(int*)((byte*)target + 16) = 0;
                    *(int*)((byte*)target + 20) = 0;
                    WStringTidy(target, false, 0U);
                    WStringAssign(target, source);
                }
            }
            catch
            {
                // On failure the exception is passed on and the end pointer is not advanced, so
                // the count does not change.
                delete((void*)target, (void*)target);
                throw;
            }
            *(int*)((byte*)vec + 4) += 24;
            return;
        }
        // A source outside the vector cannot move, so the reserve can happen before its address is
        // used.
        if ((int)last == *(int*)((byte*)vec + 8))
        {
            WStringVectorReserve(vec, 1U);
        }
        std.bq* target2 = (std.bq*)(*(int*)((byte*)vec + 4));
        try
        {
            if (target2 != null)
            {
                *(int*)((byte*)target2 + 16) = 0;
                *(int*)((byte*)target2 + 20) = 0;
                WStringTidy(target2, false, 0U);
                WStringAssign(target2, _Val);
            }
        }
        catch
        {
            delete((void*)target2, (void*)target2);
            throw;
        }
        *(int*)((byte*)vec + 4) += 24;
    }

    internal static unsafe void ClearStrings(std.hk* vec)
    {
        // Afterwards begin, end and capacity are all zero, and the next push must reserve storage
        // again.
        DestroyStringVector(vec);
    }

    internal static unsafe uint GetStringCount(std.hk* vec)
    {
        // The count is the byte distance from begin to end divided by 24: 72 bytes give 3.
        return (uint)((*(int*)((byte*)vec + 4) - *(int*)vec) / 24);
    }

    /// <summary>
    /// Finds the first position at or after _Off where the _Count characters of _Ptr occur, or
    /// returns uint.MaxValue.
    /// </summary>
    internal static unsafe uint FindString(std.bq* str, char* _Ptr, uint _Off, uint _Count)
    {
        uint num = (uint)(*(int*)((byte*)str + 16));
        // An empty search string matches at _Off as long as _Off is not past the end, including
        // when it equals the length.
        if (_Count == 0U && _Off <= num)
        {
            return _Off;
        }
        if (_Off < num)
        {
            uint num2 = num - _Off;
            if (_Count <= num2)
            {
                // The number of possible start positions is the characters left minus _Count plus
                // 1. For "hello" from 0 with "ll", that is 5 - 2 + 1 = 4.
                num2 = 1U - _Count + num2;
                char* data;
                // For these 2-byte characters the threshold is 8: capacities of 8 or more use a
                // separate buffer, and smaller ones are stored inline.
                if (8U <= (uint)(*(int*)((byte*)str + 20)))
                {
                    data = (char*)(*(int*)str);
                }
                else
                {
                    data = (char*)str;
                }
                char* ptr = data + _Off;
                char* ptr2;
                for (;;)
                {
                    if (num2 == 0U)
                    {
                        return uint.MaxValue;
                    }
                    uint num3 = num2;
                    ptr2 = ptr;
                    char c = *_Ptr;
                    // Scans for the first character of _Ptr among the remaining start positions,
                    // counting down so the scan never passes the last position where a full match
                    // could begin.
                    while (*ptr2 != c)
                    {
                        ptr2++;
                        num3 -= 1U;
                        if (num3 == 0U)
                        {
                            return uint.MaxValue;
                        }
                    }
                    // A first-character hit is checked in full; in "hello" the first 'l' at index
                    // 2 matches "ll", so 2 is returned.
                    if (CompareChars(ptr2, _Ptr, _Count) == 0)
                    {
                        break;
                    }
                    // After a failed candidate the scan goes on one past it, with the candidates
                    // already skipped taken off the count.
                    num2 = num2 - (uint)(ptr2 - ptr) - 1U;
                    ptr = ptr2 + 1;
                }
                return (uint)(ptr2 - data);
            }
        }
        return uint.MaxValue;
    }

    /// <summary>
    /// Searches backwards from the lesser of _Off and the last index for a character not among the
    /// _Count characters of _Ptr.
    /// </summary>
    internal static unsafe uint FindLastNotOf(std.bq* str, char* _Ptr, uint _Off, uint _Count)
    {
        uint num = (uint)(*(int*)((byte*)str + 16));
        if (0U < num)
        {
            uint num2;
            if (_Off < num)
            {
                num2 = _Off;
            }
            else
            {
                num2 = num - 1U;
            }
            uint cap = (uint)(*(int*)((byte*)str + 20));
            char* data;
            if (8U <= cap)
            {
                data = (char*)(*(int*)str);
            }
            else
            {
                data = (char*)str;
            }
            char* ptr = data + num2;
            // With _Count zero no character is in the set, so the start position itself is
            // returned.
            while (_Count != 0U)
            {
                uint num3 = _Count;
                char* ptr2 = _Ptr;
                char c = *ptr;
                bool inSet = true;
                // A scan of the set that reaches _Count without a match means this character is
                // the answer.
                while (*ptr2 != c)
                {
                    ptr2++;
                    num3 -= 1U;
                    if (num3 == 0U)
                    {
                        inSet = false;
                        break;
                    }
                }
                if (!inSet)
                {
                    break;
                }
                // When every character down to index 0 is in the set, nothing qualifies and
                // uint.MaxValue is returned. For "abc  " with the set " ", the search passes
                // indices 4 and 3 and returns 2.
                if (ptr == data)
                {
                    return uint.MaxValue;
                }
                ptr--;
            }
            return (uint)(ptr - data);
        }
        return uint.MaxValue;
    }

    internal static unsafe void TidyStreamBuffer(std.hp* buf)
    {
        std.cc* streamBuffer = (std.cc*)buf;
        // Bit 1 of the flags at offset 60 marks a buffer that this object allocated; only then is
        // the storage starting at eback freed.
        if ((*(int*)((byte*)buf + 60) & 1) != 0)
        {
            if (StreamBufPptr(streamBuffer) != null)
            {
                StreamBufEpptr(streamBuffer);
            }
            else
            {
                StreamBufEgptr(streamBuffer);
            }
            StreamBufEback(streamBuffer);
            delete((void*)StreamBufEback(streamBuffer));
        }
        // Clears the get area, the put area and the high-water mark at offset 56. Clearing bit 1
        // keeps a second tidy from freeing the same storage again.
        StreamBufSetg(streamBuffer, 0, 0, 0);
        StreamBufSetp(streamBuffer, 0, 0);
        *(int*)((byte*)buf + 56) = 0;
        *(int*)((byte*)buf + 60) &= -2;
    }

    internal static unsafe void DestroyStringVector(std.hk* vec)
    {
        // A vector with no storage (begin zero) is left as it is.
        if (*(int*)vec != 0)
        {
            // The elements are destroyed before the storage is freed, and all three pointers are
            // zeroed so the vector reads as empty.
            OrphanAll((std._Container_base0*)vec);
            DestroyStringRange(vec, (std.bq*)(*(int*)vec), (std.bq*)(*(int*)((byte*)vec + 4)));
            delete((void*)(*(int*)vec));
            *(int*)vec = 0;
            *(int*)((byte*)vec + 4) = 0;
            *(int*)((byte*)vec + 8) = 0;
        }
    }

    /// <summary>
    /// Maps the _Mode bits to state bits; buf is not read. _Mode 0 gives 4|2 = 6, _Mode 3 gives 0,
    /// and _Mode 12 gives 4|2|8|16 = 30.
    /// </summary>
    internal static unsafe int GetStreamBufferState(std.hp* buf, int _Mode)
    {
        int num = 0;
        int num2;
        if ((_Mode & 1) != 0)
        {
            num2 = num;
        }
        else
        {
            num2 = 4;
        }
        num = num2;
        if ((_Mode & 2) == 0)
        {
            num |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            num |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            num |= 16;
        }
        return num;
    }

    /// <summary>
    /// Tidies each 24-byte element from _First up to but not including _Last; an empty range does
    /// nothing, and vec is not used.
    /// </summary>
    internal static unsafe void DestroyStringRange(std.hk* vec, std.bq* _First, std.bq* _Last)
    {
        std.bq* ptr = _First;
        if (_First != _Last)
        {
            do
            {
                WStringTidy(ptr, true, 0U);
                ptr = (std.bq*)((byte*)ptr + 24);
            }
            while (ptr != _Last);
        }
    }

    internal static unsafe std.bm* ConstructStringList(std.bm* list, std.bh _First, std.bh _Last)
    {
        *(int*)((byte*)list + 16) = 0;
        *(int*)((byte*)list + 20) = 0;
        StringTidy(list, false, 0U);
        std.forward_iterator_tag forward_iterator_tag = default(std.forward_iterator_tag);
        StringConstructRange(list, _First, _Last, forward_iterator_tag);
        return list;
    }

    /// <summary>
    /// Copy-constructs _Val in place at _Ptr. A null _Ptr does nothing, and the allocator argument
    /// is not used.
    /// </summary>
    internal static unsafe void ConstructStringAt(std.hq* allocator, std.bq* _Ptr, std.bq* _Val)
    {
        std.bq* ptr = _Ptr;
        try
        {
            if (_Ptr != null)
            {
                *(int*)((byte*)_Ptr + 16) = 0;
                *(int*)((byte*)_Ptr + 20) = 0;
                WStringTidy(_Ptr, false, 0U);
                WStringAssign(_Ptr, _Val, 0U, uint.MaxValue);
            }
        }
        catch
        {
            // Any exception from the copy is passed on to the caller.
            delete((void*)ptr, (void*)_Ptr);
            throw;
        }
    }

    /// <summary>
    /// Removes only the first '[' and the first ']': "[ab]c" gives "abc", and "[[x]]" gives "[x]".
    /// </summary>
    internal static unsafe string DeMask(sbyte* @in)
    {
        string text = new string(@in);
        int num = text.IndexOf('[');
        if (num >= 0)
        {
            text = text.Remove(num, 1);
        }
        int num2 = text.IndexOf(']');
        if (num2 >= 0)
        {
            text = text.Remove(num2, 1);
        }
        return text;
    }

    /// <summary>
    /// Every ':' becomes '-' and other separators are kept. A null or empty input gives the
    /// all-zero address string instead.
    /// </summary>
    internal static unsafe string FormatMACAddress(sbyte* @in)
    {
        string result;
        if (@in != null)
        {
            string text = new string(@in);
            if (text.Length > 0)
            {
                result = text.Replace(":", "-");
            }
            else
            {
                result = "00-00-00-00-00-00";
            }
        }
        else
        {
            result = "00-00-00-00-00-00";
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecorderAvailable(Velsalor.Device.Camera.CameraCR* camera)
    {
        // Returns true without looking at the camera.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecorderBusy(Velsalor.Device.Camera.CameraCR* camera)
    {
        // Always reports not busy, whatever the camera's state.
        return false;
    }

    internal static unsafe int GetInterfaceType(Velsalor.Device.Camera.CameraCR* camera, ref Velsalor.Device.Camera.Interface.Type value)
    {
        // Always reports gigabit Ethernet and returns 0, whatever the camera.
        value = Velsalor.Device.Camera.Interface.Type.GigabitEthernet;
        return 0;
    }

    internal static unsafe Velsalor.Device.Camera.CameraType GetCameraType(Velsalor.Device.Camera.CameraCR* camera)
    {
        // Every CameraCR reports the recording camera type.
        return Velsalor.Device.Camera.CameraType.CAM_TYPE_RECORDING;
    }

    /// <summary>
    /// Copies the ints at offsets 84 and 88 and returns 0. If either pointer is null it writes
    /// nothing and returns -1.
    /// </summary>
    internal static unsafe int GetSensorPosition(Velsalor.Device.Camera.CameraCR* camera, int* x, int* y)
    {
        int num = -1;
        if (x != null && y != null)
        {
            *x = *(int*)((byte*)camera + 84);
            *y = *(int*)((byte*)camera + 88);
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Copies the ints at offsets 100 and 104 under the same null rule as GetSensorPosition.
    /// </summary>
    internal static unsafe int GetSensorIncrement(Velsalor.Device.Camera.CameraCR* camera, int* incX, int* incY)
    {
        int num = -1;
        if (incX != null && incY != null)
        {
            *incX = *(int*)((byte*)camera + 100);
            *incY = *(int*)((byte*)camera + 104);
            num = 0;
        }
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIdle(Velsalor.Device.Camera.CameraCR* camera)
    {
        // The camera counts as idle while the byte at offset 40 is zero.
        return *((byte*)camera + 40) == 0;
    }

    internal static unsafe int GetSensorFormat(Velsalor.Device.Camera.CameraCR* camera, Velsalor.Device.Camera.SensorFormat* format)
    {
        // Copies the int at offset 192 into format; a null format gives -1 and nothing is written.
        int num = -1;
        if (format != null)
        {
            *(int*)format = *(int*)((byte*)camera + 192);
            num = 0;
        }
        return num;
    }

    internal static unsafe int GetImage(Velsalor.Device.Camera.CameraCR* camera, byte* buffer, ulong* time_marker, int frameNumber, Velsalor.Device.Camera.ImageFormat format)
    {
        // Passes everything on to CameraReadMemoryFrame through the CameraBase view of the camera
        // and returns its result unchanged.
        return CameraReadMemoryFrame((CameraBase*)camera, frameNumber, buffer, time_marker, format);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStreaming(Velsalor.Device.Camera.CameraCR* camera)
    {
        // Always reports not streaming.
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFrameDropCountAvailable(Velsalor.Device.Camera.CameraCR* camera)
    {
        // Reports that no frame-drop count exists, which matches GetFrameDrops always failing.
        return false;
    }

    internal static unsafe int GetFrameDrops(Velsalor.Device.Camera.CameraCR* camera, int* frame_drops)
    {
        *frame_drops = -1;
        return -1;
    }

    internal static unsafe uint GetBufferCount(Velsalor.Device.Camera.CameraCR* camera)
    {
        // Returns the int at offset 80 reinterpreted as unsigned.
        return (uint)(*(int*)((byte*)camera + 80));
    }

    internal static unsafe void SetBufferCount(Velsalor.Device.Camera.CameraCR* camera, uint number)
    {
        // Counts of 2 or less are stored as 2, so 0 becomes 2 while 5 stays 5.
        if (number > 2U)
        {
            *(int*)((byte*)camera + 80) = (int)number;
            return;
        }
        *(int*)((byte*)camera + 80) = 2;
    }
}
