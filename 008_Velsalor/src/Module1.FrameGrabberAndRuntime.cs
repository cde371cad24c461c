/*
 * Supports a frame grabber wrapper and the module's own startup and shutdown. It provides
 * byte-string and allocator helpers, a resolver that matches a camera's colour and bit depth to a
 * bus input format, and accessors that read and write fields of a raw grabber block at fixed byte
 * offsets. Managed objects such as names, image buffers, record threads, configuration maps and
 * mutexes are held through GCHandles whose values are stored as 32-bit ints in that block, so each
 * slot must be allocated before it is set or read and freed once. Calls that use the native handle
 * at offset 152 take the mutex in the slot at offset 272 first and release it afterwards. Startup
 * code counts app domains, registers unload handlers and appends exit functions to growable lists
 * whose begin and end pointers are kept encoded.
 */
#pragma warning disable

using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these static value-type fields at one address for its
    /// lifetime, so native code can hold pointers to them.
    /// </summary>
    [FixedAddressValueType]
    internal static a.NativeLock StartupLock;
    [FixedAddressValueType]
    internal static a.NativeLock ShutdownLock;
    /// <summary>
    /// Set to 1 by OnUnloadEvent through Interlocked.Exchange, so only the first unload event runs
    /// the exit work; ResetExitHandlerRan clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitHandlerRan;
    [FixedAddressValueType]
    internal static b.Progress.State LoadProgress;
    [FixedAddressValueType]
    internal static bool IsInitialized;
    [FixedAddressValueType]
    internal static b.Progress.State UnloadProgress;
    /// <summary>
    /// OnUnloadEvent does nothing while this is zero; ResetExitRegistered sets it back to zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitRegistered;
    [FixedAddressValueType]
    internal static b.Progress.State InitProgress;
    [FixedAddressValueType]
    internal static b.Progress.State RegisterProgress;
    /// <summary>
    /// Capacity of the app-domain exit list in entries, not bytes; _initatexit_app_domain starts it
    /// at 32 for a 128-byte block of 4-byte entries.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Begin and end of the app-domain exit list, stored encoded by EncodePointer; _atexit_helper
    /// decodes them before use and re-encodes them after appending.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// When non-null, GetDefaultAppDomainValue wraps this pointer in a GCHandle;
    /// SetDefaultAppDomainValue clears it before storing a new object.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* DefaultAppDomainHandle;
    /// <summary>
    /// Nesting depth of BeginScope/EndScope pairs; when EndScope brings it to zero the shared lock
    /// object is released.
    /// </summary>
    [FixedAddressValueType]
    internal static int StartupRefCount;

    // Frame grabber library values used when matching the camera output to a bus input format.
    private const eStat StatusOk = (eStat)0;
    /// <summary>
    /// Status results of PhxCommonGetBusFormat: bad parameter when no bus input fits the source
    /// colour and depth, null pointer when no output location is given.
    /// </summary>
    private const eStat StatusBadParameter = (eStat)3;
    private const eStat StatusNullPointer = (eStat)23;
    /// <summary>
    /// RGB is tested by equality only; mono is tested by equality inside the branch for colour
    /// values of 1 or below.
    /// </summary>
    private const etParamValue CamSrcMono = (etParamValue)1;
    private const etParamValue CamSrcRgb = (etParamValue)3;
    // Four Bayer patterns followed by two further source colours.
    private const int CamSrcColourFirst = -1073606143;
    // Pattern-independent Bayer inputs, one per bit depth from 8 to 16.
    private const int BusBayerAnyFirst = -1073601002;
    // Bayer inputs, four patterns per bit depth from 8 to 16.
    private const int BusBayerFirst = -1073600984;
    // Inputs for the sixth source colour, one per bit depth from 8 to 16.
    private const int BusColour5First = -1073600989;
    /// <summary>
    /// For each RGB depth two inputs exist; a request for either one of a pair is kept as it is,
    /// otherwise the first is chosen.
    /// </summary>
    private const etParamValue BusColour4 = (etParamValue)(-1073600994);
    private const etParamValue BusMono8 = (etParamValue)(-1073601023);
    private const etParamValue BusMono10 = (etParamValue)(-1073601005);
    private const etParamValue BusMono12 = (etParamValue)(-1073601004);
    private const etParamValue BusMono14 = (etParamValue)(-1073601003);
    private const etParamValue BusMono16 = (etParamValue)(-1073601022);
    private const etParamValue BusRgb8 = (etParamValue)(-1073601006);
    private const etParamValue BusRgb8Alt = (etParamValue)(-1073601007);
    private const etParamValue BusRgb10 = (etParamValue)(-1073600963);
    private const etParamValue BusRgb10Alt = (etParamValue)(-1073600964);
    private const etParamValue BusRgb12 = (etParamValue)(-1073600995);
    private const etParamValue BusRgb12Alt = (etParamValue)(-1073600996);
    private const etParamValue BusRgb14 = (etParamValue)(-1073600961);
    private const etParamValue BusRgb14Alt = (etParamValue)(-1073600962);
    private const etParamValue BusRgb16 = (etParamValue)(-1073601010);
    private const etParamValue BusRgb16Alt = (etParamValue)(-1073601015);

    internal static double hypot(double x, double y)
    {
        return _hypot(x, y);
    }

    [SpecialName]
    internal static unsafe std.exception_ptr* ExceptionPtrAssign(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }

    /// <summary>
    /// Placement form of new: it allocates nothing, ignores size and returns the given address.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Counts bytes up to the terminating zero without counting the zero itself; "abc" gives 3 and
    /// an empty string gives 0. The pointer is read without a null check.
    /// </summary>
    internal static unsafe uint StringLength(sbyte* _First)
    {
        sbyte* end;
        uint length;
        if (*_First == 0)
            length = 0u;
        else
        {
            end = _First;
            do
                end++;
            while (*end != 0);
            length = (uint)(end - _First);
        }
        return length;
    }

    /// <summary>
    /// Uses memmove, so the source and destination may overlap; a zero count returns the
    /// destination without touching memory.
    /// </summary>
    internal static unsafe sbyte* CopyChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* result;
        if (_Count == 0u)
            result = _First1;
        else
            result = (sbyte*)memmove(_First1, _First2, _Count);
        return result;
    }

    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Copies the first 32-bit word of the container into the iterator; a null container leaves the
    /// iterator as it was.
    /// </summary>
    internal static unsafe void SetIteratorParent(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (_Parent != null)
            *(int*)self = *(int*)_Parent;
    }

    [SpecialName]
    internal static unsafe std.dg* AssignStdDg(std.dg* self, std.dg* other)
    {
        return self;
    }

    /// <summary>
    /// Runs the base exception destructor on self; no exception is raised here.
    /// </summary>
    internal static unsafe void ThrowRuntimeError(std.runtime_error* self)
    {
        ExceptionDestroy((std.exception*)self);
    }

    internal static unsafe std._Ignore* IgnoreAssign(std._Ignore* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.dh* AssignDh(std.dh* self, std.dh* other)
    {
        return self;
    }

    /// <summary>
    /// Forwards the interrupt mask only when the 32-bit word at offset 4 of the context is nonzero;
    /// otherwise the interrupt is dropped silently.
    /// </summary>
    internal static unsafe void OnInterruptCallback(uint dwInterruptMask, void* pvContext)
    {
        if (*(int*)((nint)pvContext + 4) != 0)
            InvokeCallback(dwInterruptMask, pvContext);
    }

    /// <summary>
    /// Offset 16 holds the length and offset 20 the capacity. Zeroing both puts the string in its
    /// inline state before TidyString runs, and the count of uint.MaxValue copies _Right from
    /// position 0 to its end.
    /// </summary>
    [SpecialName]
    internal static unsafe std.VectorProxy* AssignString(std.VectorProxy* self, std.VectorProxy* _Right)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        TidyString(self, false, 0u);
        AssignSubstring(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// Resets the string the same way as AssignString, then measures _Ptr up to its terminator and
    /// copies that many bytes; an empty C string leaves the string empty.
    /// </summary>
    internal static unsafe std.VectorProxy* AssignCString(std.VectorProxy* self, sbyte* _Ptr)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        TidyString(self, false, 0u);
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
            length = 0u;
        else
        {
            end = _Ptr;
            do
                end++;
            while (*end != 0);
            length = (uint)(end - _Ptr);
        }
        SetFromCString(self, _Ptr, length);
        return self;
    }

    /// <summary>
    /// Passing true asks TidyString to release the buffer instead of only resetting the string as
    /// the assignment helpers do.
    /// </summary>
    internal static unsafe void ReleaseStringBuffer(std.VectorProxy* self)
    {
        TidyString(self, true, 0u);
    }

    /// <summary>
    /// The length word at offset 16, also used by IsInternalPointer and AssignCStringPart.
    /// </summary>
    internal static unsafe uint GetStringLength(std.VectorProxy* self)
    {
        return (uint)(*(int*)((nint)self + 16));
    }

    /// <summary>
    /// Measures _Ptr the same way StringLength does and passes the length to the length-taking
    /// overload.
    /// </summary>
    internal static unsafe std.VectorProxy* SetFromCString(std.VectorProxy* self, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
            length = 0u;
        else
        {
            end = _Ptr;
            do
                end++;
            while (*end != 0);
            length = (uint)(end - _Ptr);
        }
        return SetFromCString(self, _Ptr, length);
    }

    internal static unsafe std.fd* AllocatorIdentity(std.fd* self)
    {
        return self;
    }

    internal static unsafe void DeallocateBuffer(std.fd* self, sbyte* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// A zero count returns null without allocating. A failed allocation calls ThrowBadAlloc and
    /// returns null if that call comes back.
    /// </summary>
    internal static unsafe sbyte* AllocateBuffer(std.fd* self, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (uint.MaxValue < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            memory = @new(_Count);
            if (memory == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    /// <summary>
    /// Zeroes the length and capacity words at offsets 16 and 20 and leaves the rest of the object
    /// untouched.
    /// </summary>
    internal static unsafe std.fe* ResetIteratorState(std.fe* self, std.fd* allocator)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        return self;
    }

    internal static unsafe std.ff* ConvertIterator(std.fe* self, std.ff* other)
    {
        return other;
    }

    internal static unsafe std.ff* ConvertIteratorCopy(std.ff* self, std.ff* other)
    {
        return other;
    }

    /// <summary>
    /// Tells whether _Ptr points into the string's live characters. A capacity of 16 or more means
    /// the data lives at the address stored in the first word; below 16 it lies inline at self. The
    /// result is true only for data &lt;= _Ptr &lt; data + length, so with inline data of length 5,
    /// self+3 gives true and self+5 gives false. A null _Ptr gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInternalPointer(std.VectorProxy* self, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            sbyte* data;
            sbyte* start;
            uint capacity = (uint)(*(int*)((nint)self + 20));
            if (16u <= capacity)
                start = (sbyte*)(*(int*)self);
            else
                start = (sbyte*)self;
            if ((nuint)_Ptr >= (nuint)start)
            {
                if (16u <= capacity)
                    data = (sbyte*)(*(int*)self);
                else
                    data = (sbyte*)self;
                if ((nuint)(*(int*)((nint)self + 16) + (nint)data) > (nuint)_Ptr)
                    return true;
            }
        }
        return false;
    }

    internal static unsafe std.ff* GetAllocatorRef(std.ff* self)
    {
        return self;
    }

    internal static unsafe std.ff* SetAllocatorRef(std.ff* self, std.fd* _Right)
    {
        return self;
    }

    internal static unsafe void DeallocateCharBuffer(std.ff* self, sbyte* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.fd* CopyAllocator(std.fd* self, std.fd* _Al)
    {
        return self;
    }

    /// <summary>
    /// Same reset as ResetIteratorState: length and capacity words at 16 and 20 become zero.
    /// </summary>
    internal static unsafe std.fi* ResetFiState(std.fi* self)
    {
        *(int*)((nint)self + 16) = 0;
        *(int*)((nint)self + 20) = 0;
        return self;
    }

    /// <summary>
    /// One less than uint.MaxValue.
    /// </summary>
    internal static unsafe uint MaxStringSize(std.VectorProxy* self)
    {
        return 4294967294u;
    }

    internal static unsafe std.fd* SelectAllocator(std.fd* self, std.fd* other)
    {
        return other;
    }

    [SpecialName]
    internal static unsafe std.fd* AssignAllocator(std.fd* self, std.fd* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.fl* AssignFl(std.fl* self, std.fl* other)
    {
        return self;
    }

    /// <summary>
    /// Same allocation rules as AllocateBuffer: zero gives null, and a failure goes through
    /// ThrowBadAlloc.
    /// </summary>
    internal static unsafe sbyte* AllocateChars(std.ff* self, uint _Count)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (uint.MaxValue < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            memory = @new(_Count);
            if (memory == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    internal static unsafe uint MaxAllocSizeFf(std.ff* self)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint MaxAllocSizeAllocator(std.fd* _Al)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint MaxAllocSizeFd(std.fd* self)
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Writes the 32-bit word at value into *_Ptr when _Ptr is non-null. The finally block frees
    /// the target only if the write did not finish, so a completed write always keeps the storage.
    /// </summary>
    internal static unsafe void ConstructPointerRange(std.ff* self, sbyte** _Ptr, sbyte** value)
    {
        sbyte** start = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(start, _Ptr);
        }
    }

    internal static unsafe void DestroyPointerRange(std.ff* self, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* PointerIdentity(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The hint is ignored; the size rules match AllocateBuffer.
    /// </summary>
    internal static unsafe sbyte* AllocateRaw(uint _Count, sbyte* hint)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            if (uint.MaxValue < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            memory = @new(_Count);
            if (memory == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (sbyte*)memory;
    }

    internal static unsafe sbyte** PointerRefIdentity(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same construct-or-free pattern as ConstructPointerRange, taking the allocator as a plain
    /// argument.
    /// </summary>
    internal static unsafe void ConstructPointerRangeAlloc(std.fd* _Al, sbyte** _Ptr, sbyte** value)
    {
        sbyte** start = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(start, _Ptr);
        }
    }

    internal static unsafe void DestroyPointerRangeAlloc(std.fd* _Al, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Same construct-or-free pattern as ConstructPointerRange, called through an allocator
    /// instance.
    /// </summary>
    internal static unsafe void ConstructPointerRangeCopy(std.fd* self, sbyte** _Ptr, sbyte** value)
    {
        sbyte** start = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)value;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(start, _Ptr);
        }
    }

    internal static unsafe void DestroyPointerRangeCopy(std.fd* self, sbyte** _Ptr)
    {
    }

    /// <summary>
    /// Nonzero when a console key press is waiting; PhxCommonKbRead then returns that key without
    /// echoing it. Init and close have nothing to do.
    /// </summary>
    internal static int PhxCommonKbHit()
    {
        return _kbhit();
    }

    internal static void PhxCommonKbClose()
    {
    }

    internal static void PhxCommonKbInit()
    {
    }

    internal static int PhxCommonKbRead()
    {
        return _getch();
    }

    /// <summary>
    /// Picks the bus input format that suits a camera source colour and bit depth, starting from
    /// the requested format. The result is written to *pePhxBusFormatOut. A request that already
    /// fits is kept; otherwise a fitting input of the same depth is chosen. Even depths from 8 to
    /// 16 are supported, except that the fifth colour value allows only 8 and 16.
    /// </summary>
    internal static unsafe eStat PhxCommonGetBusFormat(etParamValue ePhxCamSrcCol, uint dwPhxCamSrcDepth, etParamValue ePhxBusFormatIn, etParamValue* pePhxBusFormatOut)
    {
        eStat status = StatusOk;
        int requestedDepth = 0;

        // A null output pointer is the only case in which nothing is written.
        if (pePhxBusFormatOut == null)
            status = StatusNullPointer;
        else
        {
            // Offset of the source colour from the first colour value: 0 to 3 are Bayer patterns,
            // 4 and 5 the further colours, and anything else falls to the default case.
            int colourIndex = (int)ePhxCamSrcCol - CamSrcColourFirst;

            // position of the camera's Bayer pattern within a group of Bayer inputs
            int patternOffset;
            // The Bayer inputs within one depth are ordered differently from the camera colours,
            // so the first two patterns swap places: colour 0 maps to offset 1 and colour 1 to
            // offset 0.
            switch (colourIndex)
            {
                case 0:
                    patternOffset = 1;
                    break;
                case 1:
                    patternOffset = 0;
                    break;
                case 2:
                    patternOffset = 2;
                    break;
                case 3:
                    patternOffset = 3;
                    break;
                default:
                    patternOffset = -1;
                    break;
            }

            // a pattern-independent Bayer input is narrowed to the camera's pattern
            int anyDepthStep = (int)ePhxBusFormatIn - BusBayerAnyFirst;
            // Only applies when the camera is Bayer and the request is one of the five
            // pattern-independent inputs. Example: a 12-bit request gives anyDepthStep 2, and with
            // patternOffset 1 the request becomes BusBayerFirst + 9.
            if (patternOffset >= 0 && anyDepthStep >= 0 && anyDepthStep <= 4)
                ePhxBusFormatIn = (etParamValue)(BusBayerFirst + anyDepthStep * 4 + patternOffset);

            // bit depth requested by a Bayer input
            int bayerIndex = (int)ePhxBusFormatIn - BusBayerFirst;
            // Each depth has four Bayer inputs, so the depth is 8 + (index / 4) * 2; index 9 gives
            // 8 + 2*2 = 12. Inputs outside the 20 Bayer values leave requestedDepth at 0.
            if (bayerIndex >= 0 && bayerIndex < 20)
                requestedDepth = 8 + bayerIndex / 4 * 2;

            // start by assuming the requested format is used as it is
            *pePhxBusFormatOut = ePhxBusFormatIn;

            // Accepts 8, 10, 12, 14 or 16 bits; 9 and 18 both fail.
            bool evenDepth = dwPhxCamSrcDepth >= 8u && dwPhxCamSrcDepth <= 16u && dwPhxCamSrcDepth % 2u == 0u;
            // Index of the depth within a per-depth group: 8 bits gives 0 and 16 bits gives 4. It
            // is only used when evenDepth holds.
            int depthStep = ((int)dwPhxCamSrcDepth - 8) / 2;

            // The colour values from CamSrcColourFirst onward are negative, so they fall into this
            // branch together with mono; RGB, at 3, does not.
            if ((int)ePhxCamSrcCol <= 1)
            {
                // For a non-mono colour, the Bayer patterns, the fifth colour and the sixth colour
                // each have their own rule. Any other value here, such as 0, ends as bad
                // parameter.
                if (ePhxCamSrcCol != CamSrcMono)
                {
                    if (patternOffset >= 0)
                    {
                        // A Bayer camera always gets the Bayer input of its own depth and pattern,
                        // replacing whatever was requested; a 10-bit camera with pattern offset 2
                        // gets BusBayerFirst + 6.
                        if (evenDepth)
                            *pePhxBusFormatOut = (etParamValue)(BusBayerFirst + depthStep * 4 + patternOffset);
                        else
                            status = StatusBadParameter;
                    }
                    else if (colourIndex == 4)
                    {
                        // The fifth colour has a single input shared by its only two allowed
                        // depths, 8 and 16.
                        if (dwPhxCamSrcDepth == 8u || dwPhxCamSrcDepth == 16u)
                            *pePhxBusFormatOut = BusColour4;
                        else
                            status = StatusBadParameter;
                    }
                    else if (colourIndex == 5)
                    {
                        // The sixth colour has one input per depth: 14 bits gives BusColour5First
                        // + 3.
                        if (evenDepth)
                            *pePhxBusFormatOut = (etParamValue)(BusColour5First + depthStep);
                        else
                            status = StatusBadParameter;
                    }
                    else
                        status = StatusBadParameter;
                }
                else
                {
                    // mono source: keep a matching request, otherwise use the mono input of that depth
                    switch (dwPhxCamSrcDepth)
                    {
                        // A mono camera keeps a request that is either the mono input of its depth
                        // or a Bayer input of the same depth, so 8-bit mono with an 8-bit Bayer
                        // request leaves the output as requested; anything else becomes the mono
                        // input.
                        case 8u:
                            if (ePhxBusFormatIn != BusMono8 && requestedDepth != 8)
                                *pePhxBusFormatOut = BusMono8;
                            break;
                        case 10u:
                            if (ePhxBusFormatIn != BusMono10 && requestedDepth != 10)
                                *pePhxBusFormatOut = BusMono10;
                            break;
                        case 12u:
                            if (ePhxBusFormatIn != BusMono12 && requestedDepth != 12)
                                *pePhxBusFormatOut = BusMono12;
                            break;
                        case 14u:
                            if (ePhxBusFormatIn != BusMono14 && requestedDepth != 14)
                                *pePhxBusFormatOut = BusMono14;
                            break;
                        case 16u:
                            if (ePhxBusFormatIn != BusMono16 && requestedDepth != 16)
                                *pePhxBusFormatOut = BusMono16;
                            break;
                        default:
                            status = StatusBadParameter;
                            break;
                    }
                }
            }
            else if (ePhxCamSrcCol == CamSrcRgb)
            {
                // RGB source: keep either RGB input of that depth, otherwise use the first one
                switch (dwPhxCamSrcDepth)
                {
                    // An 8-bit RGB source with BusRgb8Alt requested keeps BusRgb8Alt; any other
                    // request becomes BusRgb8.
                    case 8u:
                        if (ePhxBusFormatIn != BusRgb8 && ePhxBusFormatIn != BusRgb8Alt)
                            *pePhxBusFormatOut = BusRgb8;
                        break;
                    case 10u:
                        if (ePhxBusFormatIn != BusRgb10 && ePhxBusFormatIn != BusRgb10Alt)
                            *pePhxBusFormatOut = BusRgb10;
                        break;
                    case 12u:
                        if (ePhxBusFormatIn != BusRgb12 && ePhxBusFormatIn != BusRgb12Alt)
                            *pePhxBusFormatOut = BusRgb12;
                        break;
                    case 14u:
                        if (ePhxBusFormatIn != BusRgb14 && ePhxBusFormatIn != BusRgb14Alt)
                            *pePhxBusFormatOut = BusRgb14;
                        break;
                    case 16u:
                        if (ePhxBusFormatIn != BusRgb16 && ePhxBusFormatIn != BusRgb16Alt)
                            *pePhxBusFormatOut = BusRgb16;
                        break;
                    // Odd or out-of-range depths fail for RGB as they do for mono.
                    default:
                        status = StatusBadParameter;
                        break;
                }
            }
            else
                status = StatusBadParameter;
        }
        return status;
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores its value as a 32-bit int in the slot.
    /// Setters then fill the target, and FreeHandleSlot must be called once to free the handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe GcHandleSlot* AllocHandleSlot(GcHandleSlot* self)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleSlot(GcHandleSlot* self)
    {
        // Frees the handle and zeroes the slot so the stored value no longer refers to a freed
        // handle.
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Compares bytes as unsigned values, like memcmp, returning -1, 0 or 1 at the first
    /// difference. "abc" against "abd" with count 3 gives -1 at the third byte, and a count of 0
    /// gives 0.
    /// </summary>
    internal static unsafe int CompareChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        int result = 0;
        if (_Count != 0u)
        {
            uint remaining = _Count;
            byte* left = (byte*)_First1;
            byte* right = (byte*)_First2;
            while (true)
            {
                if (*left < *right)
                {
                    result = -1;
                    break;
                }
                if (*left > *right)
                {
                    result = 1;
                    break;
                }
                if (remaining == 1u)
                    break;
                remaining--;
                left++;
                right++;
            }
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLessString(string _Left, string _Right)
    {
        // String.CompareTo compares using the current culture, so the order can differ from an
        // ordinal byte comparison.
        return _Left.CompareTo(_Right) < 0;
    }

    /// <summary>
    /// Bit 1 of flags also frees the object's memory after the native handle has been released.
    /// </summary>
    internal static unsafe void* DisposeCore(CPhxCore* self, uint flags)
    {
        ReleaseCore(self);
        if ((flags & 1u) != 0u)
            delete(self);
        return self;
    }

    /// <summary>
    /// The image buffer slot sits at offset 212. The buffer is disposed and the slot's target set
    /// to null, but the handle stays allocated for reuse. The flag byte at 209 is cleared in every
    /// case.
    /// </summary>
    internal static unsafe void ReleaseImageBuffer(Velsalor.Device.FrameGrabberAS* self)
    {
        ImageBufferSlot* slot = (ImageBufferSlot*)((nint)self + 212);
        if (GetImageBufferHandle(slot) != null)
        {
            IDisposable buffer = GetImageBufferHandle(slot);
            if (buffer != null)
                buffer.Dispose();
            SetImageBufferHandle(slot, null);
        }
        *(sbyte*)((nint)self + 209) = 0;
    }

    /// <summary>
    /// The native handle at offset 224 is zero when none is held; zeroing it after release makes a
    /// second call do nothing.
    /// </summary>
    internal static unsafe void ReleaseCameraHandle(Velsalor.Device.FrameGrabberAS* self)
    {
        uint handle = (uint)(*(int*)((nint)self + 224));
        if (handle != 0u)
        {
            ReleaseNative((void*)handle);
            *(int*)((nint)self + 224) = 0;
        }
    }

    internal static unsafe void ResetFrameGrabber(Velsalor.Device.FrameGrabberAS* self)
    {
    }

    /// <summary>
    /// Acknowledging and rearming use the native grabber handle at offset 152 while the grabber
    /// mutex is held; the mutex is then released directly rather than through ReleaseLock.
    /// </summary>
    internal static unsafe void OnInterruptEvent(Velsalor.Device.FrameGrabberAS* self, Velsalor.Device.fIntrptType type)
    {
        AcquireLock(self);
        AcknowledgeInterrupt(*(int*)((nint)self + 152));
        RearmInterrupt(*(int*)((nint)self + 152));
        Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 272));
        if (mutex != null)
            mutex.ReleaseMutex();
    }

    internal static unsafe void SetFrameGrabberName(Velsalor.Device.FrameGrabberAS* self, string str)
    {
        SetHandleString((GcHandleSlot*)((nint)self + 8), str);
    }

    /// <summary>
    /// Resolves a partial configuration file name against a list of file paths. The match uses
    /// Contains, so "cam" matches "camA.pcf", and an empty name matches every file. No match sets
    /// configFile to "", one match sets it to the full path, and several matches open a dialog
    /// whose checked item becomes the result.
    /// </summary>
    internal static unsafe void SelectConfigFile(Velsalor.Device.FrameGrabberAS* self, ref string configFile, Array filesname)
    {
        int matchCount = 0;
        int fileCount = filesname.Length;
        int byteCount;
        // Four bytes are needed per index; above 1073741823 entries the product would overflow, so
        // -1 is passed and arrives as uint.MaxValue.
        if ((uint)fileCount <= 1073741823u)
            byteCount = fileCount << 2;
        else
            byteCount = -1;
        int* matches = (int*)AllocateArray((uint)byteCount);

        for (int fileIndex = 0; fileIndex < fileCount; fileIndex++)
        {
            if (((string)filesname.GetValue(fileIndex)).Contains(configFile))
            {
                matches[matchCount] = fileIndex;
                matchCount++;
            }
        }

        if (matchCount == 0)
            configFile = "";
        else if (matchCount == 1)
            configFile = (string)filesname.GetValue(*matches);
        else
        {
            // Entries shown in the dialog have a fixed folder prefix removed, so a choice made
            // here comes back without that prefix, unlike the single-match case, which keeps the
            // full path.
            Velsalor.ui_camera_config_pcf_file dialog = new Velsalor.ui_camera_config_pcf_file(configFile, filesname);
            for (int matchIndex = 0; matchIndex < matchCount; matchIndex++)
            {
                string fileName = (string)filesname.GetValue(matches[matchIndex]);
                fileName = fileName.Replace("Active Silicon_Velsalor PCF\\", "");
                dialog.AddtoChecklist(fileName);
            }
            // "Default" is always added as the last entry, after the matching files.
            dialog.AddtoChecklist("Default");
            dialog.setDefault();
            dialog.ShowDialog();
            configFile = dialog.getFileChecked();
        }

        if (matches != null)
            delete(matches);
    }

    /// <summary>
    /// The frame count is a plain int at offset 36 and is read back by GetFrameCount.
    /// </summary>
    internal static unsafe void SetFrameCount(Velsalor.Device.FrameGrabberAS* self, int count)
    {
        *(int*)((nint)self + 36) = count;
    }

    /// <summary>
    /// Forwards the parameter and value to the native handle at offset 152 under the grabber mutex.
    /// Mutex ownership belongs to the acquiring thread, so the release must happen on the same
    /// thread.
    /// </summary>
    internal static unsafe void SetFeatureValue(Velsalor.Device.FrameGrabberAS* self, uint parameter, uint value)
    {
        AcquireLock(self);
        SetParameterValue(*(int*)((nint)self + 152), (etParam)parameter, (etParamValue)value);
        Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 272));
        if (mutex != null)
            mutex.ReleaseMutex();
    }

    internal static unsafe string GetFrameGrabberName(Velsalor.Device.FrameGrabberAS* self)
    {
        return GetHandleString((GcHandleSlot*)((nint)self + 8));
    }

    internal static unsafe int GetFrameCount(Velsalor.Device.FrameGrabberAS* self)
    {
        return *(int*)((nint)self + 36);
    }

    /// <summary>
    /// The raw form of SetFeatureValue: value is passed to the native call as a pointer under the
    /// same mutex.
    /// </summary>
    internal static unsafe void SetFeatureRaw(Velsalor.Device.FrameGrabberAS* self, uint parameter, void* value)
    {
        AcquireLock(self);
        SetParameterRaw(*(int*)((nint)self + 152), (etParam)parameter, value);
        Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 272));
        if (mutex != null)
            mutex.ReleaseMutex();
    }

    /// <summary>
    /// Vendor and model names live in handle slots at offsets 12 and 16, next to the grabber name
    /// at 8.
    /// </summary>
    internal static unsafe string GetVendorName(Velsalor.Device.FrameGrabberAS* self)
    {
        return GetHandleString((GcHandleSlot*)((nint)self + 12));
    }

    internal static unsafe string GetModelName(Velsalor.Device.FrameGrabberAS* self)
    {
        return GetHandleString((GcHandleSlot*)((nint)self + 16));
    }

    /// <summary>
    /// Writes a register only while the byte at 149 is zero, the flag IsLocked reports. The node's
    /// address is parsed as hexadecimal with the invariant culture, so "1A0" gives register 416. A
    /// missing node or an empty address writes nothing, and an address that is not hexadecimal
    /// makes uint.Parse throw.
    /// </summary>
    internal static unsafe void SetNodeValue(Velsalor.Device.FrameGrabberAS* self, string nodeName, uint data)
    {
        if (*(byte*)((nint)self + 149) == 0)
        {
            cliext.kf config = GetConfigHandle((ConfigSlot*)((nint)self + 256));
            if (((cliext.impl.ConfigNodeMap)config)[nodeName] != null)
            {
                string address = ((cliext.impl.ConfigNodeMap)config)[nodeName].GetAddress();
                if (address != "")
                {
                    uint registerAddress = uint.Parse(address, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    AcquireLock(self);
                    WriteRegister(*(int*)((nint)self + 152), registerAddress, data);
                    Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 272));
                    if (mutex != null)
                        mutex.ReleaseMutex();
                }
            }
        }
    }

    /// <summary>
    /// Status flags are single bytes: streaming at 148, open at 21, acquiring at 22 and locked at
    /// 149.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStreaming(Velsalor.Device.FrameGrabberAS* self)
    {
        return *(byte*)((nint)self + 148) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOpen(Velsalor.Device.FrameGrabberAS* self)
    {
        return *(byte*)((nint)self + 21) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAcquiring(Velsalor.Device.FrameGrabberAS* self)
    {
        return *(byte*)((nint)self + 22) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLocked(Velsalor.Device.FrameGrabberAS* self)
    {
        return *(byte*)((nint)self + 149) != 0;
    }

    /// <summary>
    /// These return fixed strings and do not read the name slots at offsets 12 and 16 used by
    /// GetVendorName and GetModelName.
    /// </summary>
    internal static unsafe string GetVendor(Velsalor.Device.FrameGrabberAS* self)
    {
        return "Active Silicon";
    }

    internal static unsafe string GetModel(Velsalor.Device.FrameGrabberAS* self)
    {
        return "Firebird Quad CXP-6";
    }

    /// <summary>
    /// Parses the node's minimum as an unsigned decimal. A negative or non-numeric text throws, and
    /// a value above int.MaxValue wraps when cast. A zero minimum is still written to w_Min but
    /// returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetWidthMin(Velsalor.Device.FrameGrabberAS* self, ref int w_Min)
    {
        uint value = uint.Parse(((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["Width"].GetMin());
        w_Min = (int)value;
        return value != 0u;
    }

    /// <summary>
    /// Same rules as TryGetWidthMin, applied to the Width increment.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetWidthInc(Velsalor.Device.FrameGrabberAS* self, ref int w_inc)
    {
        uint value = uint.Parse(((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["Width"].GetInc());
        w_inc = (int)value;
        return value != 0u;
    }

    /// <summary>
    /// Same rules as TryGetWidthMin, applied to the Height node's minimum and increment.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetHeightMin(Velsalor.Device.FrameGrabberAS* self, ref int h_Min)
    {
        uint value = uint.Parse(((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["Height"].GetMin());
        h_Min = (int)value;
        return value != 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetHeightInc(Velsalor.Device.FrameGrabberAS* self, ref int h_inc)
    {
        uint value = uint.Parse(((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["Height"].GetInc());
        h_inc = (int)value;
        return value != 0u;
    }

    /// <summary>
    /// Same parsing rules, applied to the minimums of the ExposureTime and AcquisitionFrameRate
    /// nodes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetExposureMin(Velsalor.Device.FrameGrabberAS* self, ref int exp_Min)
    {
        uint value = uint.Parse(((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["ExposureTime"].GetMin());
        exp_Min = (int)value;
        return value != 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetFrameRateMin(Velsalor.Device.FrameGrabberAS* self, ref int f_Min)
    {
        uint value = uint.Parse(((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["AcquisitionFrameRate"].GetMin());
        f_Min = (int)value;
        return value != 0u;
    }

    /// <summary>
    /// Depth is taken from digits in the current PixelFormat entry, tested in the order 8, 10, 12,
    /// 16. A name such as "Mono14" matches none of them, so it returns false with depth set to 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetPixelDepth(Velsalor.Device.FrameGrabberAS* self, int* depth)
    {
        bool found = false;
        string pixelFormat = ((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["PixelFormat"].GetEnumEntry();
        *depth = 0;
        if (pixelFormat.Contains("8"))
        {
            *depth = 8;
            found = true;
        }
        else if (pixelFormat.Contains("10"))
        {
            *depth = 10;
            found = true;
        }
        else if (pixelFormat.Contains("12"))
        {
            *depth = 12;
            found = true;
        }
        else if (pixelFormat.Contains("16"))
        {
            *depth = 16;
            found = true;
        }
        return found;
    }

    /// <summary>
    /// The entry is upper-cased and tested in the order GR, GB, RG, BG, MONO, and the order
    /// matters. "BayerGB8" contains both "GB" and "RG" but yields 1, and "BayerGR8" contains both
    /// "GR" and "RG" but yields 0. When nothing matches, *bayer is left unchanged, unlike
    /// TryGetPixelDepth, which zeroes its output.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetBayerPattern(Velsalor.Device.FrameGrabberAS* self, int* bayer)
    {
        string pixelFormat = ((cliext.impl.ConfigNodeMap)GetConfigHandle((ConfigSlot*)((nint)self + 256)))["PixelFormat"].GetEnumEntry();
        pixelFormat = pixelFormat.ToUpper();
        bool found;
        if (pixelFormat.Contains("GR"))
        {
            *bayer = 0;
            found = true;
        }
        else if (pixelFormat.Contains("GB"))
        {
            *bayer = 1;
            found = true;
        }
        else if (pixelFormat.Contains("RG"))
        {
            *bayer = 2;
            found = true;
        }
        else if (pixelFormat.Contains("BG"))
        {
            *bayer = 3;
            found = true;
        }
        else if (pixelFormat.Contains("MONO"))
        {
            *bayer = 4;
            found = true;
        }
        else
            found = false;
        return found;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCallbackEnabled(Velsalor.Device.FrameGrabberAS* self)
    {
        return *(byte*)((nint)self + 24) != 0;
    }

    internal static unsafe int GetStatusCode(Velsalor.Device.FrameGrabberAS* self)
    {
        return *(int*)((nint)self + 128);
    }

    /// <summary>
    /// When the byte at 96 is exactly 1, the value at 104 is copied to 120, 124 receives the value
    /// at 100 minus the value at 116 (1000 and 200 give 800), and the byte at 97 is set to 1. Any
    /// other value at 96 clears 97 and leaves 120 and 124 as they were.
    /// </summary>
    internal static unsafe void UpdateFrameBuffer(Velsalor.Device.FrameGrabberAS* self)
    {
        if (*(byte*)((nint)self + 96) == 1)
        {
            *(int*)((nint)self + 120) = *(int*)((nint)self + 104);
            *(int*)((nint)self + 124) = *(int*)((nint)self + 100) - *(int*)((nint)self + 116);
            *(sbyte*)((nint)self + 97) = 1;
        }
        else
            *(sbyte*)((nint)self + 97) = 0;
    }

    /// <summary>
    /// Writes the byte that UpdateFrameBuffer tests at offset 96.
    /// </summary>
    internal static unsafe void SetEnabledFlag(Velsalor.Device.FrameGrabberAS* self, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        *(bool*)((nint)self + 96) = enable;
    }

    internal static unsafe void ClearPending(Velsalor.Device.FrameGrabberAS* self)
    {
    }

    internal static unsafe void FlushPending(Velsalor.Device.FrameGrabberAS* self)
    {
    }

    /// <summary>
    /// Clears the status code read by GetStatusCode and sets the byte at 228 to 1.
    /// </summary>
    internal static unsafe void ResetStatus(Velsalor.Device.FrameGrabberAS* self)
    {
        *(int*)((nint)self + 128) = 0;
        *(sbyte*)((nint)self + 228) = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReadyForCapture(Velsalor.Device.FrameGrabberAS* self)
    {
        return false;
    }

    /// <summary>
    /// Waits for the grabber mutex in 10 ms attempts, sleeping 5 ms and pumping window messages
    /// between attempts so a UI thread keeps responding. Other handlers can therefore run while
    /// this waits. A null mutex returns at once without any lock held, and every acquisition must
    /// be matched by one release on the same thread.
    /// </summary>
    internal static unsafe void AcquireLock(Velsalor.Device.FrameGrabberAS* self)
    {
        Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 272));
        if (mutex != null && !mutex.WaitOne(10))
        {
            do
            {
                Thread.Sleep(5);
                Application.DoEvents();
            } while (!mutex.WaitOne(10));
        }
    }

    internal static unsafe void ReleaseLock(Velsalor.Device.FrameGrabberAS* self)
    {
        Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 272));
        if (mutex != null)
            mutex.ReleaseMutex();
    }

    /// <summary>
    /// Same waiting pattern as AcquireLock, applied to the second mutex slot at offset 276.
    /// </summary>
    internal static unsafe void AcquireSecondaryLock(Velsalor.Device.FrameGrabberAS* self)
    {
        Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 276));
        if (mutex != null && !mutex.WaitOne(10))
        {
            do
            {
                Thread.Sleep(5);
                Application.DoEvents();
            } while (!mutex.WaitOne(10));
        }
    }

    internal static unsafe void ReleaseSecondaryLock(Velsalor.Device.FrameGrabberAS* self)
    {
        Mutex mutex = GetMutexHandle((MutexSlot*)((nint)self + 276));
        if (mutex != null)
            mutex.ReleaseMutex();
    }

    /// <summary>
    /// Allocates 280 bytes, which covers the furthest field used here, the mutex slot at 276. If
    /// the constructor throws, the memory is freed and the exception propagates; if the allocation
    /// returns null, null is returned.
    /// </summary>
    internal static unsafe Velsalor.Device.FrameGrabberBase* CreateFG()
    {
        Velsalor.Device.FrameGrabberAS* memory = (Velsalor.Device.FrameGrabberAS*)@new(280u);
        bool constructed = false;
        Velsalor.Device.FrameGrabberAS* grabber;
        try
        {
            if (memory != null)
                grabber = ConstructFrameGrabber(memory);
            else
                grabber = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(memory);
        }
        return (Velsalor.Device.FrameGrabberBase*)grabber;
    }

    /// <summary>
    /// Compares the whole string, from 0 for its stored length, with the C string measured up to
    /// its terminator, and returns CompareRange's ordering; EqualsCString tests the result for
    /// zero.
    /// </summary>
    internal static unsafe int AssignCStringPart(std.VectorProxy* self, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
            length = 0u;
        else
        {
            end = _Ptr;
            do
                end++;
            while (*end != 0);
            length = (uint)(end - _Ptr);
        }
        return CompareRange(self, 0u, (uint)(*(int*)((nint)self + 16)), _Ptr, length);
    }

    /// <summary>
    /// Replaces the target of the handle stored in the slot, so the slot must already have been
    /// allocated by AllocHandleSlot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe GcHandleSlot* SetHandleString(GcHandleSlot* self, string value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe string GetHandleString(GcHandleSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (string)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ImageBufferSlot* AllocImageBufferHandle(ImageBufferSlot* self)
    {
        // The image buffer, record, configuration, mutex and XML type slots below each follow the
        // same allocate, set, get and free pattern as the plain handle slot, differing only in the
        // target's type.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeImageBufferHandle(ImageBufferSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ImageBufferSlot* SetImageBufferHandle(ImageBufferSlot* self, Velsalor.Thread.ImageBuffer value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Velsalor.Thread.ImageBuffer GetImageBufferHandle(ImageBufferSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Velsalor.Thread.ImageBuffer)handle.Target;
    }

    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe RecordSlot* AllocRecordHandle(RecordSlot* self)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeRecordHandle(RecordSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe RecordSlot* SetRecordHandle(RecordSlot* self, Velsalor.Thread.RecordThread value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Velsalor.Thread.RecordThread GetRecordHandle(RecordSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Velsalor.Thread.RecordThread)handle.Target;
    }

    /// <summary>
    /// Reads the target exactly as GetRecordHandle does.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Velsalor.Thread.RecordThread PeekRecordHandle(RecordSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Velsalor.Thread.RecordThread)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe ConfigSlot* AllocConfigHandle(ConfigSlot* self)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeConfigHandle(ConfigSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ConfigSlot* SetConfigHandle(ConfigSlot* self, cliext.kf value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe cliext.kf GetConfigHandle(ConfigSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (cliext.kf)handle.Target;
    }

    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe MutexSlot* AllocMutexHandle(MutexSlot* self)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMutexHandle(MutexSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe Mutex GetMutexHandle(MutexSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Mutex)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe XmlTypeSlot* AllocXmlTypeHandle(XmlTypeSlot* self)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeXmlTypeHandle(XmlTypeSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe XmlTypeSlot* SetXmlTypeHandle(XmlTypeSlot* self, Velsalor.GenAPI.XmlNode.Type value)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = value;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe Velsalor.GenAPI.XmlNode.Type GetXmlTypeHandle(XmlTypeSlot* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (Velsalor.GenAPI.XmlNode.Type)handle.Target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsCString(std.VectorProxy* _Left, sbyte* _Right)
    {
        return AssignCStringPart(_Left, _Right) == 0;
    }

    /// <summary>
    /// Computed in double through Math.Pow, so negative exponents give fractions: 2 and -1 give
    /// 0.5.
    /// </summary>
    internal static double IntPow(int _Left, int _Right)
    {
        return Math.Pow(_Left, _Right);
    }

    internal static object GetIteratorContainer(Microsoft.VisualC.StlClr.Generic.IInputIterator<Microsoft.VisualC.StlClr.GenericPair<string, Velsalor.GenAPI.XmlNode.Type>> _Next)
    {
        return _Next.container();
    }

    /// <summary>
    /// The embedded stream at offset 104 is destroyed first, then its ios base part.
    /// </summary>
    internal static unsafe void DestroyFaSubobject(std.fa* self)
    {
        std.fa* stream = (std.fa*)((nint)self + 104);
        StreamDestroy(stream);
        IosBaseDestroy((std.em*)stream);
    }

    /// <summary>
    /// Zeroes three words; the second, at offset 4, holds the native handle that ReleaseCore and
    /// HasCoreHandle check.
    /// </summary>
    internal static unsafe CPhxCore* InitCore(CPhxCore* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// PHX_Destroy receives the address of the handle word; zeroing the word afterwards makes a
    /// second call do nothing. DisposeCoreHandle repeats the same steps.
    /// </summary>
    internal static unsafe void ReleaseCore(CPhxCore* self)
    {
        CPhxCore* handle = (CPhxCore*)((nint)self + 4);
        if (*(int*)handle != 0)
        {
            PHX_Destroy((uint*)handle);
            *(int*)handle = 0;
        }
    }

    internal static unsafe void DisposeCoreHandle(CPhxCore* self)
    {
        CPhxCore* handle = (CPhxCore*)((nint)self + 4);
        if (*(int*)handle != 0)
        {
            PHX_Destroy((uint*)handle);
            *(int*)handle = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasCoreHandle(CPhxCore* self)
    {
        return *(int*)((nint)self + 4) != 0;
    }

    internal static unsafe uint GetCoreHandle(CPhxCore* self)
    {
        return (uint)(*(int*)((nint)self + 4));
    }

    /// <summary>
    /// uint.MaxValue marks that no DllMain reason has been recorded; 1 and 0 are the standard
    /// process attach and detach reasons.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainUnset()
    {
        return __native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainAttach()
    {
        return __native_dllmain_reason == 1u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainDetach()
    {
        return __native_dllmain_reason == 0u;
    }

    /// <summary>
    /// True when no reason is recorded, or when the reason is neither process attach nor detach.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainThreadEvent()
    {
        if (__native_dllmain_reason == uint.MaxValue)
            return true;
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static void ThrowNestedModuleLoadError(Exception innerException, Exception nestedException)
    {
        throw new ModuleSupport.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new ModuleSupport.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadErrorWithInner(string errorMessage, Exception innerException)
    {
        throw new ModuleSupport.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        ModuleSupport.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reads a native GUID field by field: a 32-bit value, two 16-bit values and eight single
    /// bytes, in the process's byte order.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ToGuid(_GUID* guid)
    {
        Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
        return result;
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when per-process state exists but is not initialised, or when native state exists, is
    /// not initialised and its startup state is still the default.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunExitHandlers()
    {
        return HasPerProcessState() && !PerProcessInitialized
            || HasNativeState() && !NativeInitialized && __native_startup_state == default(__enative_startup_state);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupComplete()
    {
        return StartupComplete;
    }

    internal static void ResetExitRegistered()
    {
        ExitRegistered = 0;
    }

    internal static void ResetExitHandlerRan()
    {
        ExitHandlerRan = 0;
    }

    internal static void ResetIsInitialized()
    {
        IsInitialized = false;
    }

    internal static void ResetInitProgress()
    {
        InitProgress = default(b.Progress.State);
    }

    internal static void ResetUnloadProgress()
    {
        UnloadProgress = default(b.Progress.State);
    }

    internal static void ResetRegisterProgress()
    {
        RegisterProgress = default(b.Progress.State);
    }

    internal static void ResetLoadProgress()
    {
        LoadProgress = default(b.Progress.State);
    }

    /// <summary>
    /// Each step stores its failure message in the slot before it starts, so if it throws,
    /// InitModuleRegistration's catch reports the message of the step that failed.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void FailAppDomainInit(b.LanguageSupport* self)
    {
        SetHandleString((GcHandleSlot*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(b.LanguageSupport* self)
    {
        SetHandleString((GcHandleSlot*)self, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnUnloadEvent));
    }

    [SecurityCritical]
    internal static void ExecuteAppExit()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears the per-process flag. The C runtime is shut down and its
    /// startup state reset only if it was started, and the native-initialised flag is cleared last
    /// in every case.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int OnProcessExit(void* cookie)
    {
        _exit_callback();
        PerProcessInitialized = false;
        if (NativeCrtStarted)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            NativeCrtStarted = false;
        }
        NativeInitialized = false;
        return 0;
    }

    /// <summary>
    /// Runs only when exit registration has been recorded, and the Exchange lets just the first
    /// unload event through. The app-domain count is decremented first, so only the domain that
    /// brings it to zero also runs the process-wide exit.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [PrePrepareMethod]
    internal static void OnUnloadEvent(object source, EventArgs arguments)
    {
        if (ExitRegistered != 0 && Interlocked.Exchange(ref ExitHandlerRan, 1) == 0)
        {
            bool lastAppDomain = Interlocked.Decrement(ref AppDomainCount) == 0;
            ExecuteAppExit();
            if (lastAppDomain)
                ExecuteProcessExit();
        }
    }

    /// <summary>
    /// Undoes the app-domain count taken by InitModuleRegistration. If this teardown also fails,
    /// the nested exception is thrown together with the original one.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void ReleaseOnFailure(b.LanguageSupport* self, Exception innerException)
    {
        try
        {
            bool lastAppDomain = Interlocked.Decrement(ref AppDomainCount) == 0;
            ExecuteAppExit();
            if (lastAppDomain)
                ExecuteProcessExit();
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadError(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadError(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe b.LanguageSupport* CreateLanguageSupport(b.LanguageSupport* self)
    {
        AllocHandleSlot((GcHandleSlot*)self);
        return self;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* self)
    {
        FreeHandleSlot((GcHandleSlot*)self);
    }

    /// <summary>
    /// The count is incremented inside the finally block of a constrained region, so the increment
    /// and the registered flag are set together. On failure the count is undone only if it was
    /// taken, and the error is rethrown as a module load exception carrying the last message stored
    /// in the slot.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void InitModuleRegistration(b.LanguageSupport* self)
    {
        bool registered = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleString((GcHandleSlot*)self, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref AppDomainCount);
                registered = true;
            }
            InitializeModule(self);
        }
        catch (Exception exception)
        {
            if (registered)
                ReleaseOnFailure(self, exception);
            ThrowModuleLoadErrorWithInner(GetHandleString((GcHandleSlot*)self), exception);
        }
        catch
        {
            if (registered)
                ReleaseOnFailure(self, null);
            ThrowModuleLoadErrorWithInner(GetHandleString((GcHandleSlot*)self), null);
        }
    }

    /// <summary>
    /// Returns the handle boxed as a GCHandle, or null when no pointer is stored.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetDefaultAppDomainValue()
    {
        if (DefaultAppDomainHandle != null)
        {
            IntPtr handle = new IntPtr(DefaultAppDomainHandle);
            return GCHandle.FromIntPtr(handle);
        }
        return null;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void SetDefaultAppDomainValue(object value)
    {
        DefaultAppDomainHandle = null;
        StoreDefaultDomainObject(value);
    }

    [SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDefaultValue()
    {
        return GetDefaultDomainObject() != null;
    }

    /// <summary>
    /// The first entry creates the shared lock object and starts the count at zero before
    /// incrementing, so the first BeginScope leaves the count at 1.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterRefScope()
    {
        if (!HasDefaultValue())
        {
            SetDefaultAppDomainValue(new object());
            StartupRefCount = 0;
        }
        StartupRefCount = StartupRefCount + 1;
    }

    /// <summary>
    /// Every EndScope must match one BeginScope; when the count reaches zero, the shared lock
    /// object is released.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitRefScope()
    {
        StartupRefCount = StartupRefCount - 1;
        if (StartupRefCount == 0)
            ReleaseDefaultDomainObject();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterMonitor()
    {
        Monitor.Enter(GetDefaultDomainObject());
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitMonitor()
    {
        Monitor.Exit(GetDefaultDomainObject());
    }

    /// <summary>
    /// Returns false without locking when no shared object exists, so callers must skip the
    /// matching exit in that case.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterMonitor()
    {
        bool entered = false;
        if (HasDefaultValue())
        {
            EnterMonitor();
            entered = true;
        }
        return entered;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitMonitor()
    {
        bool exited = false;
        if (HasDefaultValue())
        {
            ExitMonitor();
            exited = true;
        }
        return exited;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BeginScope()
    {
        EnterRefScope();
        return HasDefaultValue();
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EndScope()
    {
        ExitRefScope();
    }

    /// <summary>
    /// Appends func to an exit list under the shared monitor and returns 0, or -1 for a null func,
    /// when the monitor object is missing, or when memory runs out. Begin and end are decoded, the
    /// list is grown when full, func is stored at end, and both pointers are encoded back.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        delegate*<void> registered = null;
        if (func == null)
            return -1;

        if (TryEnterMonitor())
        {
            try
            {
                try
                {
                    delegate*<void>* begin = (delegate*<void>*)DecodePointer(*__ponexitbegin_e);
                    delegate*<void>* end = (delegate*<void>*)DecodePointer(*__ponexitend_e);
                    // Bytes in use; with 4-byte entries, usedBytes >> 2 is the number of
                    // registered functions.
                    int usedBytes = (int)((nint)end - (nint)begin);

                    // grow the list when it is full
                    if (*__pexit_list_size - 1u < (uint)usedBytes >> 2)
                    {
                        try
                        {
                            uint currentBytes = *__pexit_list_size * 4u;
                            uint growBytes = currentBytes < 2048u ? currentBytes : 2048u;
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + growBytes)));
                            end = (delegate*<void>*)((nint)grown.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)grown.ToPointer();
                            uint currentSize = *__pexit_list_size;
                            uint growSize = 512u < currentSize ? 512u : currentSize;
                            *__pexit_list_size = currentSize + growSize;
                        }
                        catch (OutOfMemoryException)
                        {
                            // When the larger block cannot be had, a second attempt asks for only
                            // four more entries.
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4u + 16u)));
                            // end is moved by the same distance as begin, keeping the used byte
                            // count unchanged in the new block.
                            end = (delegate*<void>*)((nint)grown.ToPointer() - (nint)begin + (nint)end);
                            begin = (delegate*<void>*)grown.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4u;
                        }
                    }

                    *end = func;
                    end++;
                    registered = func;
                    *__ponexitbegin_e = (delegate*<void>*)EncodePointer(begin);
                    *__ponexitend_e = (delegate*<void>*)EncodePointer(end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                TryExitMonitor();
            }
            if (registered != null)
                return 0;
        }
        return -1;
    }

    /// <summary>
    /// 128 bytes give room for 32 entries of 4 bytes; begin equal to end marks an empty list. The
    /// result is 1 only when the scope has a lock object, whereas _initatexit_app_domain returns 1
    /// in every case.
    /// </summary>
    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (BeginScope())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            ProcessExitListBegin = (delegate*<void>*)EncodePointer(block.ToPointer());
            ProcessExitListEnd = ProcessExitListBegin;
            ProcessExitListSize = 32u;
            result = 1;
        }
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        if (BeginScope())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// A facet node is two 32-bit words: the next node at offset 0 and the facet pointer at offset
    /// 4.
    /// </summary>
    internal static unsafe std._Fac_node* InitFacNode(std._Fac_node* self, std._Fac_node* _Nextarg, std._Facet_base* _Facptrarg)
    {
        *(int*)self = (int)_Nextarg;
        *(int*)((nint)self + 4) = (int)_Facptrarg;
        return self;
    }

    /// <summary>
    /// Pops nodes from the head one at a time, destroying and freeing each, so the list is empty on
    /// return.
    /// </summary>
    internal static unsafe void RunFacetCleanup(std._Fac_tidy_reg_t* self)
    {
        while (FacetListHead != null)
        {
            std._Fac_node* node = FacetListHead;
            FacetListHead = (std._Fac_node*)(*(int*)FacetListHead);
            FacNodeDestructor(node);
            delete(node);
        }
    }

    internal static unsafe void* DestroyFacNode(std._Fac_node* self, uint flags)
    {
        FacNodeDestructor(self);
        if ((flags & 1u) != 0u)
            delete(self);
        return self;
    }

    internal static unsafe void RegisterFacetCleanup()
    {
        _atexit_m((delegate*<void>)&FacetCleanupCallback);
    }

    /// <summary>
    /// Builds a node that points at the current head and holds _This, then makes it the new head;
    /// the head changes only after the node is fully built.
    /// </summary>
    internal static unsafe void PushFacetNode(std._Facet_base* _This)
    {
        std._Fac_node* memory = (std._Fac_node*)@new(8u);
        bool constructed = false;
        std._Fac_node* node;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)FacetListHead;
                *(int*)((nint)memory + 4) = (int)_This;
                node = memory;
            }
            else
                node = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                delete(memory);
        }
        FacetListHead = node;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a metadata method token, resolves it in this module and
    /// returns that method's native entry point.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = method.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
