/*
 * Gives the rest of the program low-level helpers that work on native memory through fixed byte
 * offsets: constructors, copies and destructors for cv and std value types, readers of bit fields
 * and camera flags, and GCHandle slots that let native structs hold managed lists. The numeric
 * core is ComputeHog. It calls GradientHistogram with twice the orientations, folds that result
 * into a half-size histogram, passes it to BuildNormMatrix for inverse block norms, then calls
 * NormalizeChannels to fill three or four sections of the output H. Addresses are kept as 32-bit
 * ints, as in InputArray and the GCHandle slots.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Velsalor.Device.Camera;

internal unsafe partial class Module1
{
  internal static void delete(void* pointer, void* place)
  {
  }

  /// <summary>
  /// Frees only the string's contents through DeallocateString; unlike DeleteString it never frees
  /// the object itself.
  /// </summary>
  internal static void DestroyString(cv.String* str)
  {
    DeallocateString(str);
  }

  /// <summary>
  /// Copies the four doubles of other into target at offsets 0, 8, 16 and 24, and returns target so
  /// calls can be chained.
  /// </summary>
  [SpecialName]
  internal static cv.Scalar* Scalar(cv.Scalar* target, cv.Scalar* other)
  {
    *(double*)target = *(double*)other;
    *(double*)((nint)target + 8) = *(double*)((nint)other + 8);
    *(double*)((nint)target + 16) = *(double*)((nint)other + 16);
    *(double*)((nint)target + 24) = *(double*)((nint)other + 24);
    return target;
  }

  /// <summary>
  /// Fills an input-array header for a Mat. The two size ints at offsets 8 and 12 are zeroed, the
  /// flag word goes at offset 0, and the Mat's address, cut to a 32-bit int, goes at offset 4.
  /// </summary>
  internal static cv._InputArray* InputArray(cv._InputArray* array, cv.Mat* m)
  {
    *(int*)((nint)array + 8) = 0;
    *(int*)((nint)array + 12) = 0;
    *(int*)array = 16842752;
    *(int*)((nint)array + 4) = (int)m;
    return array;
  }

  internal static void DestroyInputArray(cv._InputArray* array)
  {
  }

  internal static void DestroyOutputArray(cv._OutputArray* array)
  {
  }

  /// <summary>
  /// ReleaseMat runs first. The int at offset 44 is then treated as a buffer address, and FastFree
  /// is called only when it differs from the address of offset 48 inside the mat itself, so storage
  /// held in the object is not passed to FastFree.
  /// </summary>
  internal static void DestroyMat(cv.Mat* mat)
  {
    ReleaseMat(mat);
    uint sizeBuffer = (uint)(*(int*)((nint)mat + 44));
    if ((int)sizeBuffer != (nint)mat + 48)
    {
      FastFree(sizeBuffer);
    }
  }

  internal static std._Ignore* ConstructIgnore(std._Ignore* ignore)
  {
    return ignore;
  }

  internal static void DestroyInputOutputArray(cv._InputOutputArray* array)
  {
  }

  internal static void RegisterStaticCleanup()
  {
    // Hands DestroyStatics to _atexit_m as an unmanaged function pointer for exit-time cleanup.
    _atexit_m((delegate*<void>)&DestroyStatics);
  }

  /// <summary>
  /// Copy-constructs target from _Right. The ints at offsets 16 and 20 are cleared first, so
  /// TidyBasicString(false) works on zeroed fields rather than leftover memory. AssignBasicString
  /// then copies from _Right, with 0 and uint.MaxValue as its last two arguments.
  /// </summary>
  [SpecialName]
  internal static std.BasicString* InitBasicString(std.BasicString* target, std.BasicString* _Right)
  {
    *(int*)((nint)target + 16) = 0;
    *(int*)((nint)target + 20) = 0;
    TidyBasicString(target, false, 0u);
    AssignBasicString(target, _Right, 0u, uint.MaxValue);
    return target;
  }

  internal static std.BasicString* InitBasicString(std.BasicString* target, sbyte* _Ptr)
  {
    *(int*)((nint)target + 16) = 0;
    *(int*)((nint)target + 20) = 0;
    TidyBasicString(target, false, 0u);
    // Length comes from scanning to the first zero byte. An empty string gives 0 without scanning;
    // for "abc" the scan stops with end three bytes past _Ptr, so length is 3.
    uint length;
    if (*_Ptr == 0)
    {
      length = 0u;
    }
    else
    {
      sbyte* end = _Ptr;
      do
      {
        end++;
      }
      while (*end != 0);
      length = (uint)(end - _Ptr);
    }
    AssignBasicString(target, _Ptr, length);
    return target;
  }

  internal static void DestroyBasicString(std.BasicString* str)
  {
    // Passes true, where the Init methods pass false to the same Tidy call.
    TidyBasicString(str, true, 0u);
  }

  internal static void DestroyWideString(std.WideString* str)
  {
    TidyWideString(str, true, 0u);
  }

  /// <summary>
  /// Always frees the contents. Bit 0 of flags decides whether delete is also called on the object:
  /// flags 1 or 3 delete it, flags 0 or 2 do not. The pointer is returned in both cases.
  /// </summary>
  internal static void* DeleteString(cv.String* str, uint flags)
  {
    DeallocateString(str);
    if ((flags & 1u) != 0u)
    {
      delete((void*)str);
    }
    return (void*)str;
  }

  /// <summary>
  /// Same sequence as the BasicString copy constructor, using the wide-string Tidy and Assign.
  /// </summary>
  [SpecialName]
  internal static std.WideString* InitWideString(std.WideString* target, std.WideString* _Right)
  {
    *(int*)((nint)target + 16) = 0;
    *(int*)((nint)target + 20) = 0;
    TidyWideString(target, false, 0u);
    AssignWideString(target, _Right, 0u, uint.MaxValue);
    return target;
  }

  [SpecialName]
  internal static cv.Point2f* Point2f(cv.Point2f* target, cv.Point2f* pt)
  {
    *(float*)target = *(float*)pt;
    *(float*)((nint)target + 4) = *(float*)((nint)pt + 4);
    return target;
  }

  internal static cv.Scalar* Scalar(cv.Scalar* target, double v0, double v1, double v2, double v3)
  {
    *(double*)target = v0;
    *(double*)((nint)target + 8) = v1;
    *(double*)((nint)target + 16) = v2;
    *(double*)((nint)target + 24) = v3;
    return target;
  }

  [SpecialName]
  internal static cv.Size* Size(cv.Size* target, cv.Size* sz)
  {
    *(int*)target = *(int*)sz;
    *(int*)((nint)target + 4) = *(int*)((nint)sz + 4);
    return target;
  }

  [SpecialName]
  internal static cv.Point* Point(cv.Point* target, cv.Point* pt)
  {
    *(int*)target = *(int*)pt;
    *(int*)((nint)target + 4) = *(int*)((nint)pt + 4);
    return target;
  }

  internal static cv.Point* Point(cv.Point* target, int _x, int _y)
  {
    *(int*)target = _x;
    *(int*)((nint)target + 4) = _y;
    return target;
  }

  [SpecialName]
  internal static cv.Rect* Rect(cv.Rect* target, cv.Rect* r)
  {
    *(int*)target = *(int*)r;
    *(int*)((nint)target + 4) = *(int*)((nint)r + 4);
    *(int*)((nint)target + 8) = *(int*)((nint)r + 8);
    *(int*)((nint)target + 12) = *(int*)((nint)r + 12);
    return target;
  }

  internal static void ConstructException(std.exception* exception, sbyte** _Ptr)
  {
  }

  internal static cv.Vec4d* Vec4d(cv.Vec4d* target)
  {
    *(double*)target = 0d;
    *(double*)((nint)target + 8) = 0d;
    *(double*)((nint)target + 16) = 0d;
    *(double*)((nint)target + 24) = 0d;
    return target;
  }

  /// <summary>
  /// Returns the low 12 bits of the mat's first int; a word of 16 gives 16.
  /// </summary>
  internal static int MatType(cv.Mat* mat)
  {
    return *(int*)mat & 4095;
  }

  /// <summary>
  /// Takes bits 3 to 11 of the same word and adds one, so a zero field means one channel. For a
  /// word of 16, (16 &gt;&gt; 3) &amp; 511 is 2 and the result is 3.
  /// </summary>
  internal static int MatChannels(cv.Mat* mat)
  {
    return (*(int*)mat >> 3 & 511) + 1;
  }

  /// <summary>
  /// Reads the 32-bit value at offset 4 of the step and returns it as unsigned.
  /// </summary>
  internal static uint MatStepBuffer(cv.MatStep* step)
  {
    return (uint)(*(int*)((nint)step + 4));
  }

  internal static cv.Size* Size(cv.Size* target, int _width, int _height)
  {
    *(int*)target = _width;
    *(int*)((nint)target + 4) = _height;
    return target;
  }

  /// <summary>
  /// Returns a pointer, not a value, and the left pointer wins ties: Max(&amp;a, &amp;b) with a ==
  /// b yields &amp;a.
  /// </summary>
  internal static int* Max(int* _Left, int* _Right)
  {
    return (*_Left >= *_Right) ? _Left : _Right;
  }

  internal static cv.Point2f* Point2f(cv.Point2f* target, float _x, float _y)
  {
    *(float*)target = _x;
    *(float*)((nint)target + 4) = _y;
    return target;
  }

  internal static cv.Rect* Rect(cv.Rect* target, int _x, int _y, int _width, int _height)
  {
    *(int*)target = _x;
    *(int*)((nint)target + 4) = _y;
    *(int*)((nint)target + 8) = _width;
    *(int*)((nint)target + 12) = _height;
    return target;
  }

  /// <summary>
  /// Sets up an input-array header over a 1x2 float matx. The flag word goes at offset 0, the matx
  /// address as a 32-bit int at 4, and the size at 8 as width 2, height 1, in the width-then-height
  /// order the Size helpers use. The Matx21 versions below use width 1, height 2. The double
  /// versions differ only in the flag word.
  /// </summary>
  internal static cv._InputArray* InputArray(cv._InputArray* array, cv.Matx12f* mtx)
  {
    cv.Size* size = (cv.Size*)((nint)array + 8);
    *(int*)size = 0;
    *(int*)((nint)size + 4) = 0;
    *(int*)array = unchecked((int)0xC1010005);
    *(int*)((nint)array + 4) = (int)mtx;
    *(int*)size = 2;
    *(int*)((nint)size + 4) = 1;
    return array;
  }

  internal static cv._InputArray* InputArray(cv._InputArray* array, cv.Matx21f* mtx)
  {
    cv.Size* size = (cv.Size*)((nint)array + 8);
    *(int*)size = 0;
    *(int*)((nint)size + 4) = 0;
    *(int*)array = unchecked((int)0xC1010005);
    *(int*)((nint)array + 4) = (int)mtx;
    *(int*)size = 1;
    *(int*)((nint)size + 4) = 2;
    return array;
  }

  internal static cv._InputArray* InputArray(cv._InputArray* array, cv.Matx12d* mtx)
  {
    cv.Size* size = (cv.Size*)((nint)array + 8);
    *(int*)size = 0;
    *(int*)((nint)size + 4) = 0;
    *(int*)array = unchecked((int)0xC1010006);
    *(int*)((nint)array + 4) = (int)mtx;
    *(int*)size = 2;
    *(int*)((nint)size + 4) = 1;
    return array;
  }

  internal static cv._InputArray* InputArray(cv._InputArray* array, cv.Matx21d* mtx)
  {
    cv.Size* size = (cv.Size*)((nint)array + 8);
    *(int*)size = 0;
    *(int*)((nint)size + 4) = 0;
    *(int*)array = unchecked((int)0xC1010006);
    *(int*)((nint)array + 4) = (int)mtx;
    *(int*)size = 1;
    *(int*)((nint)size + 4) = 2;
    return array;
  }

  /// <summary>
  /// Builds a padded grid of inverse block norms, with columnCount rows of rowLength entries each.
  /// First it sums the squares of all orientations into each cell. The sums are stored one row and
  /// one entry in from the start, so cell (x, y) lands at inner[x*rowLength + y]. Next, each cell
  /// becomes 1 over the root of its 2x2 block sum plus epsilon. The last steps copy neighbours into
  /// the padding border. The caller owns the returned buffer and frees it with wrFree.
  /// </summary>
  internal static float* BuildNormMatrix(float* H, int nOrients, int hb, int wb, int bin)
  {
    int rowLength = hb + 1;
    int columnCount = wb + 1;
    float binSize = bin;
    // epsilon shrinks with the fourth power of bin; for bin 8 it is the constant divided by 4096.
    float epsilon = (float)(2.499999936844688e-05 / binSize / binSize / binSize / binSize);
    // The squared-sum loop adds into these entries instead of assigning them, so the buffer has to
    // start at zero.
    float* norm = (float*)wrCalloc((uint)(columnCount * rowLength), 4u);
    float* secondRow = norm + rowLength;
    float* inner = secondRow + 1;
    for (int o = 0; o < nOrients; o++)
    {
      for (int x = 0; x < wb; x++)
      {
        float* source = H + (o * wb + x) * hb;
        float* target = inner + x * rowLength;
        for (int y = 0; y < hb; y++)
        {
          double value = source[y];
          target[y] = (float)(value * value + target[y]);
        }
      }
    }
    // The update runs in place. Because y and x both walk upward, current[y+1] and the whole next
    // row are still raw sums when current[y] is overwritten. Only the first wb-1 by hb-1 cells are
    // normalized; the border copies below overwrite the last row and column of inner. With hb = wb
    // = 2, only norm[4] is normalized, from entries 4, 5, 7 and 8.
    for (int x = 0; x < wb - 1; x++)
    {
      float* current = inner + x * rowLength;
      float* next = current + rowLength;
      for (int y = 0; y < hb - 1; y++)
      {
        current[y] = (float)(1d / sqrt((float)((double)current[y + 1] + (double)current[y] + next[y] + next[y + 1] + epsilon)));
      }
    }
    norm[0] = secondRow[1];
    // Copies the first computed row into padding row 0, so blocks at that edge reuse their
    // neighbour's values.
    for (int y = 0; y < rowLength; y++)
    {
      norm[y] = secondRow[y];
    }
    // The last row then copies the row before it, and each row's first and last entries copy the
    // entries beside them. This way every border read in NormalizeChannels finds a computed value.
    int lastY = rowLength - 1;
    int lastX = columnCount - 1;
    norm[lastY] = norm[lastY + rowLength - 1];
    norm[lastX * rowLength] = norm[(lastX - 1) * rowLength + 1];
    for (int y = 0; y < rowLength; y++)
    {
      norm[lastX * rowLength + y] = norm[(lastX - 1) * rowLength + y];
    }
    norm[lastX * rowLength + lastY] = norm[(lastX - 1) * rowLength + lastY - 1];
    for (int x = 0; x < columnCount; x++)
    {
      norm[x * rowLength] = norm[x * rowLength + 1];
    }
    for (int x = 0; x < columnCount; x++)
    {
      norm[x * rowLength + lastY] = norm[x * rowLength + lastY - 1];
    }
    return norm;
  }

  /// <summary>
  /// Normalizes nOrients channels of R into H using the four block norms around each cell: norm[y],
  /// and the entries one back in y, one back in x, and one back in both. Each product is capped at
  /// clip from above only. type 0 writes the four results to planes channelStride apart. type 1
  /// adds half of each into a single value at the cell's own offset in H. type 2 adds the weighted
  /// results into four planes of cellCount shared by all channels, because sharedTarget restarts at
  /// H for each channel. Other types write nothing. Types 1 and 2 add to whatever H already holds.
  /// </summary>
  internal static void NormalizeChannels(float* H, float* R, float* N, int hb, int wb, int nOrients, float clip, int type)
  {
    int cellCount = hb * wb;
    int channelStride = cellCount * nOrients;
    int rowLength = hb + 1;
    float* source = R;
    for (int o = 0; o < nOrients; o++)
    {
      float* sharedTarget = H;
      float* column = source;
      // Starts at the padded grid's first real cell, so the reads at y-1 and y-rowLength stay
      // inside the border built by BuildNormMatrix.
      float* norm = N + rowLength + 1;
      for (int x = 0; x < wb; x++)
      {
        float* target;
        if (type <= 1)
        {
          // Keeps the cell's offset from R, so channel o, cell (x, y) lands at the same index in H
          // as in R.
          target = H + (column - R);
        }
        else
        {
          target = sharedTarget;
        }
        if (type == 0)
        {
          for (int y = 0; y < hb; y++)
          {
            float value = (float)((double)norm[y] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[y] = value;
            value = (float)((double)norm[y - 1] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[channelStride + y] = value;
            value = (float)((double)norm[y - rowLength] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[channelStride * 2 + y] = value;
            value = (float)((double)norm[y - rowLength - 1] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[channelStride * 3 + y] = value;
          }
        }
        else if (type == 1)
        {
          for (int y = 0; y < hb; y++)
          {
            float value = (float)((double)norm[y] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[y] = (float)(value * 0.5 + target[y]);
            value = (float)((double)norm[y - 1] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[y] = (float)(value * 0.5 + target[y]);
            value = (float)((double)column[y] * (double)norm[y - rowLength]);
            if (value > clip)
            {
              value = clip;
            }
            target[y] = (float)(value * 0.5 + target[y]);
            value = (float)((double)norm[y - rowLength - 1] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[y] = (float)(value * 0.5 + target[y]);
          }
        }
        else if (type == 2)
        {
          for (int y = 0; y < hb; y++)
          {
            float value = (float)((double)norm[y] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[y] = (float)(value * 0.23569999635219574 + target[y]);
            value = (float)((double)norm[y - 1] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[cellCount + y] = (float)(value * 0.23569999635219574 + target[cellCount + y]);
            value = (float)((double)norm[y - rowLength] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[cellCount * 2 + y] = (float)(value * 0.23569999635219574 + target[cellCount * 2 + y]);
            value = (float)((double)norm[y - rowLength - 1] * (double)column[y]);
            if (value > clip)
            {
              value = clip;
            }
            target[cellCount * 3 + y] = (float)(value * 0.23569999635219574 + target[cellCount * 3 + y]);
          }
        }
        // Each x step moves one padded row of rowLength in the norms but only hb in the unpadded
        // data, which is why the pointers advance by different amounts.
        norm += rowLength;
        column += hb;
        sharedTarget += hb;
      }
      source += cellCount;
    }
  }

  internal static void ComputeHog(float* M, float* O, float* H, int h, int w, int binSize, int nOrients, int softBin, float clip, [MarshalAs(UnmanagedType.U1)] bool calcEnergy)
  {
    // Integer division drops pixels past the last whole bin; h = 65 with binSize 8 gives 8 bins.
    int hb = h / binSize;
    int wb = w / binSize;
    int cellCount = wb * hb;
    int channelSize = cellCount * nOrients;
    uint channelLength = (uint)(cellCount * nOrients);
    // The buffer holds one float more than the two halves, and that last slot is set to zero
    // before GradientHistogram runs.
    float* histogram = (float*)wrCalloc(channelLength * 2u + 1u, 4u);
    histogram[channelLength * 2u] = 0f;
    GradientHistogram(M, O, histogram, h, w, binSize, nOrients * 2, softBin, true);
    float* combined = (float*)wrCalloc(channelLength, 4u);
    // Folds orientation o together with orientation o + nOrients into nOrients channels. The norms
    // are built from this folded copy, so it must be complete before BuildNormMatrix runs.
    for (int o = 0; o < nOrients; o++)
    {
      float* target = combined + o * cellCount;
      float* source = histogram + o * cellCount;
      for (int i = 0; i < cellCount; i++)
      {
        target[i] = (float)((double)source[i] + (double)source[channelSize + i]);
      }
    }
    float* norm = BuildNormMatrix(combined, nOrients, hb, wb, binSize);
    // With hb = wb = 2 and nOrients = 9, cellCount is 4 and channelSize is 36. H receives the 18
    // doubled channels at 0..71, the 9 folded channels at 72..107, and, with calcEnergy, 4 planes
    // at 108..123.
    NormalizeChannels(H, histogram, norm, hb, wb, nOrients * 2, clip, 1);
    NormalizeChannels(H + channelSize * 2, combined, norm, hb, wb, nOrients, clip, 1);
    if (calcEnergy)
    {
      NormalizeChannels(H + channelSize * 3, histogram, norm, hb, wb, nOrients * 2, clip, 2);
    }
    // Frees all three temporary buffers; H stays with the caller.
    wrFree((void*)histogram);
    wrFree((void*)norm);
    wrFree((void*)combined);
  }

  /// <summary>
  /// Gives a remainder with the divisor's sign: mod(-3, 5) is (-3 + 5) % 5 = 2, and mod(7, 5) is 2.
  /// A zero divisor throws DivideByZeroException.
  /// </summary>
  internal static int mod(int dividend, int divisor)
  {
    return (dividend % divisor + divisor) % divisor;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool isPageable(CameraBase* camera)
  {
    // The flag readers take single bytes of the camera at fixed offsets, where nonzero means true.
    return *(byte*)((nint)camera + 16) != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool isStreamable(CameraBase* camera)
  {
    return *(byte*)((nint)camera + 36) != 0;
  }

  internal static List<MultiSlopeMode> getMultiSlopeModeList(CameraBase* camera)
  {
    // Each list getter reads the GCHandle slot at its own offset in the camera. The two trigger
    // lists use separate slots, at 224 and 228.
    return GetList((MultiSlopeModeListRoot*)((nint)camera + 208));
  }

  internal static List<AcquisitionMode> getAcquisitionModeList(CameraBase* camera)
  {
    return GetList((AcquisitionModeListRoot*)((nint)camera + 196));
  }

  internal static List<BackupModeSSD> getBackupModeSSDList(CameraBase* camera)
  {
    return GetList((BackupModeSSDListRoot*)((nint)camera + 200));
  }

  internal static List<TriggerMode> getIOTriggerModeList(CameraBase* camera)
  {
    return GetTriggerModeList((TriggerModeListRoot*)((nint)camera + 224));
  }

  internal static List<TriggerMode> getTriggerModeList(CameraBase* camera)
  {
    return GetTriggerModeList((TriggerModeListRoot*)((nint)camera + 228));
  }

  internal static List<Gain> getGainList(CameraBase* camera)
  {
    return GetList((GainListRoot*)((nint)camera + 204));
  }

  internal static List<SensorFormat> getSensorFormatList(CameraBase* camera)
  {
    return GetList((SensorFormatListRoot*)((nint)camera + 216));
  }

  internal static List<SyncMode> getSyncModeList(CameraBase* camera)
  {
    return GetSyncModeList((SyncModeListRoot*)((nint)camera + 220));
  }

  internal static List<SensorResolution> getResolutionList(CameraBase* camera)
  {
    return GetList((SensorResolutionListRoot*)((nint)camera + 212));
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool acqSuspended(CameraBase* camera)
  {
    // Inverted test: the result is true when the byte at 119 is zero.
    return *(byte*)((nint)camera + 119) == 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool isMonitorable(CameraBase* camera)
  {
    return *(byte*)((nint)camera + 120) != 0;
  }

  internal static CommandMode get_commandMode(CameraBase* camera)
  {
    return (CommandMode)(*(int*)((nint)camera + 28));
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool get_returnFrameCounter(CameraBase* camera)
  {
    // Returns false whatever the camera holds, as does get_returnTimestamp.
    return false;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool get_returnTimestamp(CameraBase* camera)
  {
    return false;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void DisposeGcRoot(GcRoot* root)
  {
    // Rebuilds the handle from the int in the root's first four bytes, frees it, and zeroes the
    // slot. The handle must come from a matching AssignGcRoot and must be freed only once.
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static AcquisitionModeListRoot* AssignGcRoot(AcquisitionModeListRoot* root)
  {
    // Allocates a handle whose target is null and stores it as a 32-bit int, so GetList on a fresh
    // slot returns null.
    IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
    *(int*)root = handle.ToInt32();
    return root;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void DisposeGcRoot(AcquisitionModeListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }

  [SecuritySafeCritical]
  internal static List<AcquisitionMode> GetList(AcquisitionModeListRoot* root)
  {
    // Turns the stored int back into a GCHandle and casts its target; the cast throws
    // InvalidCastException if the target is a different type.
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    return (List<AcquisitionMode>)gCHandle.Target;
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static BackupModeSSDListRoot* AssignGcRoot(BackupModeSSDListRoot* root)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
    *(int*)root = handle.ToInt32();
    return root;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void DisposeGcRoot(BackupModeSSDListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }

  [SecuritySafeCritical]
  internal static List<BackupModeSSD> GetList(BackupModeSSDListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    return (List<BackupModeSSD>)gCHandle.Target;
  }

  /// <summary>
  /// The same allocate, read and free pattern repeats for each list type, with one slot per root.
  /// </summary>
  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static GainListRoot* AssignGcRoot(GainListRoot* root)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
    *(int*)root = handle.ToInt32();
    return root;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void DisposeGcRoot(GainListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }

  [SecuritySafeCritical]
  internal static List<Gain> GetList(GainListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    return (List<Gain>)gCHandle.Target;
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static MultiSlopeModeListRoot* AssignGcRoot(MultiSlopeModeListRoot* root)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
    *(int*)root = handle.ToInt32();
    return root;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void DisposeGcRoot(MultiSlopeModeListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }

  [SecuritySafeCritical]
  internal static List<MultiSlopeMode> GetList(MultiSlopeModeListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    return (List<MultiSlopeMode>)gCHandle.Target;
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static SensorResolutionListRoot* AssignGcRoot(SensorResolutionListRoot* root)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
    *(int*)root = handle.ToInt32();
    return root;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void DisposeGcRoot(SensorResolutionListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }

  [SecuritySafeCritical]
  internal static List<SensorResolution> GetList(SensorResolutionListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    return (List<SensorResolution>)gCHandle.Target;
  }

  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static SensorFormatListRoot* AssignGcRoot(SensorFormatListRoot* root)
  {
    IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
    *(int*)root = handle.ToInt32();
    return root;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void DisposeGcRoot(SensorFormatListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }

  [SecuritySafeCritical]
  internal static List<SensorFormat> GetList(SensorFormatListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    return (List<SensorFormat>)gCHandle.Target;
  }

  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static SyncModeListRoot* AssignGcRoot(SyncModeListRoot* root)
  {
    // Like the others, this slot must be disposed through DisposeGcRoot, which zeroes it after
    // freeing.
    IntPtr handle = (IntPtr)GCHandle.Alloc((object)null);
    *(int*)root = handle.ToInt32();
    return root;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void DisposeGcRoot(SyncModeListRoot* root)
  {
    GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)root);
    gCHandle.Free();
    *(int*)root = 0;
  }
}
