// Stand-in for OpenCV core's cv::Mat internals (create, release, ptr, step) in the 56-byte
// 32-bit layout the program reads: flags +0, dims +4, rows +8, cols +12, data +16, datastart +20,
// dataend +24, datalimit +28, allocator +32, u +36 (here: the reference count block), size.p +40,
// step.p +44, step.buf +48 and +52. Pixel memory comes from NativeHeap.
using System;

internal partial class Module1
{
    private const int MatMagic = 0x42FF0000;
    private const int MatContinuous = 1 << 14;

    private static int MatElemSize(int type)
    {
        int depth = type & 7;
        int channels = ((type >> 3) & 511) + 1;
        int depthSize = depth <= 1 ? 1 : depth <= 3 || depth == 7 ? 2 : depth <= 5 ? 4 : 8;
        return depthSize * channels;
    }

    /// <summary>The default constructor: an empty Mat whose size.p and step.p point into it.</summary>
    internal static unsafe cv.Mat* ConstructMat(cv.Mat* m)
    {
        for (int i = 0; i < 56; i += 4)
            *(int*)((nint)m + i) = 0;
        *(int*)m = MatMagic;
        *(int*)((nint)m + 40) = (int)((nint)m + 8);
        *(int*)((nint)m + 44) = (int)((nint)m + 48);
        return m;
    }

    /// <summary>Mat::create(rows, cols, type): keeps the data when it already fits.</summary>
    internal static unsafe void MatCreate(cv.Mat* m, int rows, int cols, int type)
    {
        type &= 4095;
        if (*(int*)((nint)m + 16) != 0 && *(int*)((nint)m + 8) == rows && *(int*)((nint)m + 12) == cols && (*(int*)m & 4095) == type)
            return;
        MatRelease(m);
        int elemSize = MatElemSize(type);
        long total = (long)rows * cols * elemSize;
        if (rows < 0 || cols < 0 || total > int.MaxValue)
            throw new ArgumentOutOfRangeException(nameof(rows), "cv::Mat::create: bad size");
        *(int*)m = MatMagic | MatContinuous | type;
        *(int*)((nint)m + 4) = 2;
        *(int*)((nint)m + 8) = rows;
        *(int*)((nint)m + 12) = cols;
        *(int*)((nint)m + 40) = (int)((nint)m + 8);
        *(int*)((nint)m + 44) = (int)((nint)m + 48);
        *(int*)((nint)m + 48) = cols * elemSize;
        *(int*)((nint)m + 52) = elemSize;
        if (total > 0)
        {
            byte* data = (byte*)@new((uint)total);
            int* refcount = (int*)@new(8u);
            *refcount = 1;
            *(int*)((nint)m + 16) = (int)data;
            *(int*)((nint)m + 20) = (int)data;
            *(int*)((nint)m + 24) = (int)(data + total);
            *(int*)((nint)m + 28) = (int)(data + total);
            *(int*)((nint)m + 36) = (int)refcount;
        }
    }

    /// <summary>Mat::release: drops this Mat's reference; the last one frees the pixels.</summary>
    internal static unsafe void MatRelease(cv.Mat* m)
    {
        int* refcount = (int*)*(int*)((nint)m + 36);
        if (refcount != null && --*refcount == 0)
        {
            delete((void*)*(int*)((nint)m + 20));
            delete(refcount);
        }
        for (int offset = 16; offset <= 36; offset += 4)
            *(int*)((nint)m + offset) = 0;
        *(int*)((nint)m + 8) = 0;
        *(int*)((nint)m + 12) = 0;
    }

    internal static unsafe void ReleaseMat(cv.Mat* m) => MatRelease(m);

    /// <summary>The Mat destructor: release, and free a step array that is not the inline one.</summary>
    internal static unsafe void MatDestructor(cv.Mat* m)
    {
        MatRelease(m);
        int step = *(int*)((nint)m + 44);
        if (step != 0 && step != (int)((nint)m + 48))
            FastFree((uint)step);
    }

    internal static unsafe void FastFree(uint p) => delete((void*)p);

    /// <summary>Mat::ptr(row).</summary>
    internal static unsafe byte* MatPtr(cv.Mat* m, int row)
    {
        return (byte*)*(int*)((nint)m + 16) + (long)*(int*)((nint)m + 48) * row;
    }

    /// <summary>Mat::ptr(y, x).</summary>
    internal static unsafe byte* MatPtr(cv.Mat* m, int y, int x)
    {
        return (byte*)*(int*)((nint)m + 16) + (long)*(int*)((nint)m + 48) * y + (long)*(int*)((nint)m + 52) * x;
    }

    /// <summary>MatStep's conversion to size_t: step[0].</summary>
    internal static unsafe uint MatStepToSize(cv.MatStep* step) => (uint)*(int*)((nint)step + 4);

    /// <summary>cv::String::deallocate: frees the characters.</summary>
    internal static unsafe void DeallocateString(cv.String* s)
    {
        delete((void*)*(int*)s);
        *(int*)s = 0;
        *(int*)((nint)s + 4) = 0;
    }

    /// <summary>Copies a 16-byte cv object.</summary>
    internal static unsafe void NativeObjectCopy(cv.NativeObject* first, cv.NativeObject* second)
    {
        memmove(first, second, 16u);
    }
}
