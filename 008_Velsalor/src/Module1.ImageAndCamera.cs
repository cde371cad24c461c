/*
 * Helpers that work on unmanaged objects by reading and writing fixed byte offsets. They search
 * and assign unmanaged strings, copy .NET strings into them, free vector storage, and run an image
 * object that holds several OpenCV matrices. The image setters only store values into fields.
 * ProcessImage sets a flag and calls ApplyProcessing, and GetCurrentMat and WrapBitmap use that
 * flag to choose which matrix to expose. The Camera1900 routines fill capability lists from the
 * firmware version, the model string and feature bytes, report stored trigger and sensor settings,
 * and look up the local network adapter behind the camera's TCP connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Velsalor;
using Velsalor.Device.Camera;
using Velsalor.Imaging;
using BayerFormat = Velsalor.Device.Camera.BayerFormat;
using ColorFormat = Velsalor.Device.Camera.ColorFormat;
using ImageFormat = Velsalor.Device.Camera.ImageFormat;
using Interface = Velsalor.Device.Camera.Interface;

partial class Module1
{
	/// <summary>
	/// Searches backward for the last occurrence of the _Count characters at _Ptr that starts no
	/// later than _Off, and returns its index or uint.MaxValue. The size is the int at offset 16.
	/// When the int at offset 20 is 8 or more, the characters sit behind the pointer in the first
	/// word; otherwise they sit inline at a.
	/// </summary>
	static unsafe internal uint WStringRfind(std.bq* a, char* _Ptr, uint _Off, uint _Count)
	{
		char* position;
		uint size;
		// An empty pattern matches at _Off clamped to the size: size 5 and _Off 9 give 5.
		if (_Count == 0u)
		{
			size = (uint)(*(int*)((nint)a + 16));
			uint result;
			if (_Off >= size)
			{
				result = size;
			}
			else
			{
				result = _Off;
			}
			return result;
		}
		else
		{
			size = (uint)(*(int*)((nint)a + 16));
			if (_Count <= size)
			{
				char* begin;
				char* first;
				char* data;
				// lastStart is the last index where the whole pattern still fits. With size 10 and
				// _Count 3 it is 7, so _Off 9 starts the search at 7 and _Off 4 starts it at 4.
				uint lastStart = size - _Count;
				uint start;
				if (_Off >= lastStart)
				{
					start = lastStart;
				}
				else
				{
					start = _Off;
				}
				if (8u <= (uint)(*(int*)((nint)a + 20)))
				{
					data = (char*)(*(int*)a);
				}
				else
				{
					data = (char*)a;
				}
				position = data + start;
				// The first-character test skips the full compare at most positions. The loop
				// steps back one character at a time and gives up only after index 0 has been
				// checked.
				while (*position != *_Ptr || CompareChars(position, _Ptr, _Count) != 0)
				{
					if (8u <= (uint)(*(int*)((nint)a + 20)))
					{
						first = (char*)(*(int*)a);
					}
					else
					{
						first = (char*)a;
					}
					if (position == first)
					{
						return uint.MaxValue;
					}
					position -= 1;
				}
				if (8u <= (uint)(*(int*)((nint)a + 20)))
				{
					begin = (char*)(*(int*)a);
				}
				else
				{
					begin = (char*)a;
				}
				return (uint)(position - begin);
			}
		}
		// Reached only when the pattern is longer than the string.
		return uint.MaxValue;
	}
	/// <summary>
	/// Frees the buffer whose pointer is in the first word and zeroes all three pointer words, so a
	/// second call finds 0 and does nothing. Iterators are orphaned before the memory is freed.
	/// </summary>
	static unsafe internal void CameraVectorTidy(std.fy* a)
	{
		if (*(int*)a != 0)
		{
			OrphanAll((std._Container_base0*)a);
			delete((void*)(*(int*)a));
			*(int*)a = 0;
			*(int*)((nint)a + 4) = 0;
			*(int*)((nint)a + 8) = 0;
		}
	}
	/// <summary>
	/// Stores only the character pointer in the first word and returns a itself, so the call can be
	/// used inside an expression.
	/// </summary>
	static unsafe internal std.bg* WStringIteratorConstruct(std.bg* a, char* _Parg, std._Container_base0* _Pstring)
	{
		*(int*)a = (int)_Parg;
		return a;
	}
	/// <summary>
	/// Copies the pointer range [_First, _Last) to _Dest with a single memmove, so overlapping
	/// ranges are allowed. It returns _Dest advanced by the copied byte count; for three pointers
	/// that is three pointer widths past _Dest.
	/// </summary>
	static unsafe internal CameraBase** UninitializedMove(
CameraBase** _First,
CameraBase** _Last,
CameraBase** _Dest,
std.gf* destCategory,
CameraBase** destHint,
std._Scalar_ptr_iterator_tag scalarTag)
	{
		uint byteCount = (uint)((nint)_Last - (nint)_First);
		return (CameraBase**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount);
	}
	/// <summary>
	/// Returns Unknown unless init_val equals the fixed marker. When it does, a format_version
	/// equal to the second constant maps to enum value 0 and any other value maps to 1.
	/// </summary>
	static internal SSDFormat DetectSSDFormat(int init_val, int format_version)
	{
		SSDFormat format;
		if (init_val != 0x41434443)
		{
			format = SSDFormat.Unknown;
		}
		else
		{
			int version;
			if (format_version != 0x312E3030)
			{
				version = 1;
			}
			else
			{
				version = 0;
			}
			format = (SSDFormat)version;
		}
		return format;
	}
	/// <summary>
	/// Frees the block whose pointer is in the first word and leaves that word unchanged, so the
	/// block must not be freed again through a.
	/// </summary>
	static unsafe internal void buj(std.gk* a)
	{
		delete((void*)(*(int*)a));
	}
	/// <summary>
	/// The unmanaged copy is freed once StringAssign returns, so nothing may keep text afterwards.
	/// An empty string passes length 0.
	/// </summary>
	static unsafe internal void MarshalString(string s, std.bm* os)
	{
		sbyte* text;
		sbyte* end;
		nint memory;
		IntPtr buffer = Marshal.StringToHGlobalAnsi(s);
		text = (sbyte*)buffer.ToPointer();
		uint length;
		// The length counts the bytes before the terminator, so "abc" gives 3.
		if (*text == 0)
		{
			length = 0U;
		}
		else
		{
			end = text;
			do
			{
				end += 1;
			}
			while (*end != 0);
			length = (uint)(int)(end - text);
		}
		StringAssign(os, text, length);
		memory = new IntPtr((void*)text);
		Marshal.FreeHGlobal(memory);
	}
	/// <summary>
	/// Wide-char form of the above. The copy is freed after WStringAssign returns.
	/// </summary>
	static unsafe internal void MarshalString(string s, std.bq* os)
	{
		char* text;
		char* end;
		uint length;
		nint memory;
		IntPtr buffer = Marshal.StringToHGlobalUni(s);
		text = (char*)buffer.ToPointer();
		// Counts UTF-16 code units up to the terminator, so a surrogate pair counts as two.
		if (*text == 0)
		{
			length = 0U;
		}
		else
		{
			end = text;
			do
			{
				end += 1;
			}
			while (*end != 0);
			length = (uint)(int)(end - text);
		}
		WStringAssign(os, text, length);
		memory = new IntPtr((void*)text);
		Marshal.FreeHGlobal(memory);
	}
	/// <summary>
	/// Returns true when the name holds at least one character outside the set ? : \ / * " &lt;
	/// &gt; |. A name is not refused for also containing those characters, so "a:b" passes while
	/// ":" and an empty name fail.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	static internal bool HasAllowedNameCharacter(string name)
	{
		bool valid = true;
		bool matches;
		if (Regex.IsMatch(name, "[^?:\\\\/*?\"<>|]"))
		{
			matches = valid;
		}
		else
		{
			matches = false;
		}
		valid = matches;
		return valid;
	}
	/// <summary>
	/// Waits in 5 ms steps until msec milliseconds have passed by Environment.TickCount, so the
	/// wait can run over by up to one step. Zero or a negative msec returns at once.
	/// </summary>
	static internal void SleepWithEvents(int msec)
	{
		int start = Environment.TickCount;
		if (Environment.TickCount - start < msec)
		{
			do
			{
				// Only the UI thread pumps. Called from a worker (a pool thread), DoEvents would read
				// events off the X connection under Mono, among them the one the UI thread's cairo
				// waits for, which then hangs in GdipDeleteGraphics; a worker only sleeps.
				if (!System.Threading.Thread.CurrentThread.IsThreadPoolThread)
					System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
			while (Environment.TickCount - start < msec);
		}
	}
	/// <summary>
	/// Measures the null-terminated text and forwards it to the overload that takes an explicit
	/// length.
	/// </summary>
	static unsafe internal std.bm* StringAssign(std.bm* a, sbyte* _Ptr)
	{
		sbyte* end;
		uint length;
		if (*_Ptr == 0)
		{
			length = 0U;
		}
		else
		{
			end = _Ptr;
			do
			{
				end += 1;
			}
			while (*end != 0);
			length = (uint)(int)(end - _Ptr);
		}
		return StringAssign(a, _Ptr, length);
	}
	/// <summary>
	/// Allocates the display matrix at offset 56 and the raw matrix at offset 340, both with y rows
	/// and x columns. It records the mono flag at 436, the Bayer pattern at 440 and the bit depth
	/// at 428.
	/// </summary>
	static unsafe internal void InitImage(
Image* a,
int x,
int y,
ColorFormat color,
ImageFormat depth,
BayerFormat bayer)
	{
		Image* mono;
		if (color == ColorFormat.COLOR_FORMAT_MONO)
		{
			mono = (Image*)((nint)a + 436);
			*(sbyte*)mono = 1;
		}
		else
		{
			mono = (Image*)((nint)a + 436);
			*(sbyte*)mono = 0;
		}
		*(int*)((nint)a + 440) = (int)bayer;
		*(int*)((nint)a + 432) = 16;
		// Type 16 is written first and kept for colour images. A mono image overwrites it with 0
		// before the display matrix is created from it.
		nint displayType = (nint)a + 432;
		int type;
		if (*(byte*)mono == 0)
		{
			type = *(int*)((nint)a + 432);
		}
		else
		{
			type = 0;
		}
		*(int*)displayType = type;
		MatCreate((cv.Mat*)((nint)a + 56), y, x, *(int*)((nint)a + 432));
		int rawType;
		// IMAGE_10_BIT stores depth 10 with raw type 2, and IMAGE_8_BIT stores 8 with type 0. Any
		// other depth stores 16 with type 2.
		switch (depth)
		{
			case ImageFormat.IMAGE_10_BIT:
				*(int*)((nint)a + 428) = 10;
				rawType = 2;
				break;
			case ImageFormat.IMAGE_8_BIT:
				*(int*)((nint)a + 428) = 8;
				rawType = 0;
				break;
			default:
				*(int*)((nint)a + 428) = 16;
				rawType = 2;
				break;
		}
		MatCreate((cv.Mat*)((nint)a + 340), y, x, rawType);
	}
	/// <summary>
	/// Releases each matrix whose data word, 16 bytes into the matrix, is non-zero, so matrices
	/// that were never allocated are skipped one by one.
	/// </summary>
	static unsafe internal void ReleaseImage(Image* a)
	{
		if (*(int*)((nint)a + 72) != 0)
		{
			MatRelease((cv.Mat*)((nint)a + 56));
		}
		if (*(int*)((nint)a + 356) != 0)
		{
			MatRelease((cv.Mat*)((nint)a + 340));
		}
		if (*(int*)((nint)a + 128) != 0)
		{
			MatRelease((cv.Mat*)((nint)a + 112));
		}
		if (*(int*)((nint)a + 184) != 0)
		{
			MatRelease((cv.Mat*)((nint)a + 168));
		}
		if (*(int*)((nint)a + 240) != 0)
		{
			MatRelease((cv.Mat*)((nint)a + 224));
		}
		if (*(int*)((nint)a + 16) != 0)
		{
			MatRelease((cv.Mat*)a);
		}
	}
	static unsafe internal System.Drawing.Bitmap GetBitmap(Image* a)
	{
		return WrapBitmap(a);
	}
	/// <summary>
	/// Copies the four ints at offsets 552 to 564 into rect as X, Y, Width and Height, and always
	/// returns 1.
	/// </summary>
	static unsafe internal int bva(Image* a, ref System.Drawing.Rectangle rect)
	{
		rect.X = *(int*)((nint)a + 552);
		rect.Y = *(int*)((nint)a + 556);
		rect.Width = *(int*)((nint)a + 560);
		rect.Height = *(int*)((nint)a + 564);
		return 1;
	}
	/// <summary>
	/// Reads the column count of the raw matrix at 340 and returns -1 while that matrix has no
	/// data. GetHeight reads the row count the same way.
	/// </summary>
	static unsafe internal int GetWidth(Image* a)
	{
		if (*(int*)((nint)a + 356) == 0)
		{
			return -1;
		}
		return *(int*)((nint)a + 352);
	}
	static unsafe internal int GetHeight(Image* a)
	{
		if (*(int*)((nint)a + 356) == 0)
		{
			return -1;
		}
		return *(int*)((nint)a + 348);
	}
	/// <summary>
	/// 255 is returned both for a missing image and for coordinates at or past the stored width or
	/// height.
	/// </summary>
	static unsafe internal byte GetPixel(Image* a, int x, int y)
	{
		if (*(int*)((nint)a + 356) == 0)
		{
			return (byte)255;
		}
		if (x >= *(int*)((nint)a + 352))
		{
			return (byte)255;
		}
		if (y >= *(int*)((nint)a + 348))
		{
			return (byte)255;
		}
		return *MatPtr((cv.Mat*)((nint)a + 340), y, x);
	}
	static unsafe internal void SetGamma(Image* a, double gamma)
	{
		*(double*)((nint)a + 488) = gamma;
	}
	static unsafe internal void SetContrast(Image* a, double contrast)
	{
		*(double*)((nint)a + 496) = contrast;
	}
	static unsafe internal void SetBrightness(Image* a, int brightness)
	{
		*(int*)((nint)a + 456) = brightness;
	}
	/// <summary>
	/// The parameters arrive in the order red, blue, green, but they are stored red at 464, blue at
	/// 472 and green at 480.
	/// </summary>
	static unsafe internal void SetColorGains(Image* a, double brightnessRed, double brightnessBlue, double brightnessGreen)
	{
		*(double*)((nint)a + 464) = brightnessRed;
		*(double*)((nint)a + 480) = brightnessGreen;
		*(double*)((nint)a + 472) = brightnessBlue;
	}
	static unsafe internal void SetSaturation(Image* a, int saturation)
	{
		*(int*)((nint)a + 504) = saturation;
	}
	static unsafe internal void SetHue(Image* a, int hue)
	{
		*(int*)((nint)a + 508) = hue;
	}
	/// <summary>
	/// Takes effect only once the display matrix at 56 holds data; before that the call is ignored.
	/// The angle is stored as a double, which SetDisplaySize compares with 90 and 270.
	/// </summary>
	static unsafe internal void SetMirrorAndRotation(Image* a, [MarshalAs(UnmanagedType.U1)] bool horizontalMirror,
[MarshalAs(UnmanagedType.U1)] bool verticalMirror,
int rotationAngle)
	{
		if (*(int*)((nint)a + 72) != 0)
		{
			*(bool*)((nint)a + 445) = horizontalMirror;
			*(bool*)((nint)a + 444) = verticalMirror;
			*(double*)((nint)a + 448) = rotationAngle;
		}
	}
	/// <summary>
	/// Returns the raw matrix's data word, the same word GetWidth checks, so it is null while that
	/// matrix has no data.
	/// </summary>
	static unsafe internal byte* GetRawData(Image* a)
	{
		return (byte*)(*(int*)((nint)a + 356));
	}
	static unsafe internal void bvx(Image* a, int x, int y)
	{
		*(int*)((nint)a + 540) = x;
		*(int*)((nint)a + 544) = y;
	}
	/// <summary>
	/// At a rotation of exactly 90 or 270 degrees the width and height are swapped: a size of 640
	/// by 480 at 90 stores 480 at 516 and 640 at 520. Nothing is stored while the display matrix is
	/// empty, and the flag at 512 marks the size as set.
	/// </summary>
	static unsafe internal void SetDisplaySize(Image* a, cv.bt* size)
	{
		if (*(int*)((nint)a + 72) != 0)
		{
			*(sbyte*)((nint)a + 512) = 1;
			double rotation = *(double*)((nint)a + 448);
			if (rotation != 90D && rotation != 270D)
			{
				*(int*)((nint)a + 516) = *(int*)size;
				*(int*)((nint)a + 520) = *(int*)((nint)size + 4);
			}
			else
			{
				*(int*)((nint)a + 520) = *(int*)size;
				*(int*)((nint)a + 516) = *(int*)((nint)size + 4);
			}
		}
	}
	static unsafe internal void SetOffset(Image* a, int x, int y)
	{
		*(int*)((nint)a + 524) = x;
		*(int*)((nint)a + 528) = y;
	}
	static unsafe internal void SetViewSize(Image* a, int x, int y)
	{
		*(int*)((nint)a + 532) = x;
		*(int*)((nint)a + 536) = y;
	}
	/// <summary>
	/// Forces the stored x offset to 0 when the display width at 516 is smaller than the view width
	/// at 532, then returns it. For example, display 400, view 800 and offset 30 return 0 and write
	/// 0 back, so this getter changes state.
	/// </summary>
	static unsafe internal int GetOffsetX(Image* a)
	{
		if (*(int*)((nint)a + 516) < *(int*)((nint)a + 532))
		{
			*(int*)((nint)a + 524) = 0;
		}
		return *(int*)((nint)a + 524);
	}
	/// <summary>
	/// The y counterpart of GetOffsetX, comparing 520 with 536.
	/// </summary>
	static unsafe internal int GetOffsetY(Image* a)
	{
		if (*(int*)((nint)a + 520) < *(int*)((nint)a + 536))
		{
			*(int*)((nint)a + 528) = 0;
		}
		return *(int*)((nint)a + 528);
	}
	static unsafe internal void SetZoom(Image* a, float zoom)
	{
		*(float*)((nint)a + 568) = zoom;
	}
	static unsafe internal void bwh(Image* a)
	{
		vt = false;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static unsafe internal bool IsMono(Image* a)
	{
		return *(byte*)((nint)a + 436) != 0;
	}
	static unsafe internal void EnableFalseColor(Image* a, [MarshalAs(UnmanagedType.U1)]
bool enable)
	{
		*(bool*)((nint)a + 740) = enable;
	}
	static unsafe internal void bwn(Image* a, [MarshalAs(UnmanagedType.U1)]
bool enable)
	{
		*(bool*)((nint)a + 741) = enable;
	}
	/// <summary>
	/// Wraps the processed matrix at 280 when byte 437 is set, and otherwise the display matrix at
	/// 56, as a 24-bit RGB bitmap that uses the matrix's own memory and row step. The pixels are
	/// not copied, so the bitmap must be disposed before that matrix is released or reallocated.
	/// </summary>
	static unsafe internal System.Drawing.Bitmap WrapBitmap(Image* a)
	{
		IntPtr displayData;
		System.Drawing.Bitmap bitmap;
		if (*(byte*)((nint)a + 437) != 0)
		{
			IntPtr processedData = new IntPtr((void*)MatPtr((cv.Mat*)((nint)a + 280), 0));
			bitmap = new System.Drawing.Bitmap(*(int*)((nint)a + 292), *(int*)((nint)a + 288), (int)MatStepToSize(
				(cv.MatStep*)((nint)a + 324)), System.Drawing.Imaging.PixelFormat.Format24bppRgb, processedData);
		}
		else
		{
			displayData = new IntPtr((void*)MatPtr((cv.Mat*)((nint)a + 56), 0));
			bitmap = new System.Drawing.Bitmap(*(int*)((nint)a + 68), *(int*)((nint)a + 64), (int)MatStepToSize(
				(cv.MatStep*)((nint)a + 100)), System.Drawing.Imaging.PixelFormat.Format24bppRgb, displayData);
		}
		return bitmap;
	}
	static unsafe internal void SetEdgeDetection(Image* a, [MarshalAs(UnmanagedType.U1)]
bool activate,
double lower_threshold,
[MarshalAs(UnmanagedType.U1)]
bool l2_gradient)
	{
		*(bool*)((nint)a + 742) = activate;
		*(double*)((nint)a + 744) = lower_threshold;
		*(bool*)((nint)a + 752) = l2_gradient;
	}
	static unsafe internal void bwu(Image* a, [MarshalAs(UnmanagedType.U1)]
bool enable)
	{
		*(bool*)((nint)a + 446) = enable;
	}
	/// <summary>
	/// The flag is set before ApplyProcessing runs.
	/// </summary>
	static unsafe internal void ProcessImage(Image* a)
	{
		*(sbyte*)((nint)a + 396) = 1;
		ApplyProcessing(a);
	}
	/// <summary>
	/// After this call, GetCurrentMat returns the unprocessed matrices again.
	/// </summary>
	static unsafe internal void ClearProcessedFlag(Image* a)
	{
		*(sbyte*)((nint)a + 396) = 0;
	}
	/// <summary>
	/// With the processed flag at 396 set, returns the matrix at 280 when byte 437 is set and the
	/// display matrix at 56 otherwise. With the flag clear, it returns 112 or 56 under the same
	/// test. So with 437 set, the choice is 280 after ProcessImage and 112 after
	/// ClearProcessedFlag.
	/// </summary>
	static unsafe internal cv.Mat* GetCurrentMat(Image* a)
	{
		cv.Mat* mat;
		if (*(byte*)((nint)a + 396) != 0)
		{
			if (*(byte*)((nint)a + 437) != 0)
			{
				mat = (cv.Mat*)((nint)a + 280);
			}
			else
			{
				mat = (cv.Mat*)((nint)a + 56);
			}
		}
		else if (*(byte*)((nint)a + 437) != 0)
		{
			mat = (cv.Mat*)((nint)a + 112);
		}
		else
		{
			mat = (cv.Mat*)((nint)a + 56);
		}
		return mat;
	}
	/// <summary>
	/// Runs the destructor, then frees the memory only when bit 0 of flags is set; in that case the
	/// returned pointer no longer points to valid memory.
	/// </summary>
	static unsafe internal void* MatDeletingDestructor(cv.Mat* a,
uint flags)
	{
		MatDestructor(a);
		if ((flags & 1U) != 0U)
		{
			delete((void*)a);
		}
		return (void*)a;
	}
	/// <summary>
	/// Sets flag 2048 after clearing the bits in mask 3584, and returns the same stream so the call
	/// can be chained.
	/// </summary>
	static unsafe internal std.ios_base* StdHex(std.ios_base* _Iosbase)
	{
		IosBaseSetf(_Iosbase, 2048, 3584);
		return _Iosbase;
	}
	/// <summary>
	/// The inner object sits 104 bytes in, and its stream part is destroyed before its base.
	/// </summary>
	static unsafe internal void StringStreamVbaseDestroy(std.hj* a)
	{
		std.hj* inner = (std.hj*)((nint)a + 104);
		StringStreamDestroy(inner);
		BasicIosDestroy((std.ce*)inner);
	}
	static unsafe internal CameraType GetCameraType(Camera1900* a)
	{
		return CameraType.CAM_TYPE_RECORDING;
	}
	/// <summary>
	/// X1 is always added when the list exists. X2 and X4 are added for firmware 0.90.17 or newer,
	/// or for any model string other than "Runner-25". For example, 0.90.16 on "Runner-25" gets
	/// only X1, while 0.91.0 on the same model gets all three.
	/// </summary>
	static unsafe internal int FillGainList(Camera1900* a)
	{
		List<Gain> gains = GetList((fq*)((nint)a + 204));
		if (gains != null)
		{
			gains.Add(Gain.GAIN_X1);
			int major = *(int*)((nint)a + 264);
			int minor = *(int*)((nint)a + 268);
			int build = *(int*)((nint)a + 272);
			bool newFirmware = major > 0 || (major == 0 && (minor > 90 || (minor == 90 && build >= 17)));
			if (newFirmware || String.Compare(GetRootedString((fn*)((nint)a + 128)), "Runner-25") != 0)
			{
				gains.Add(Gain.GAIN_X2);
				gains.Add(Gain.GAIN_X4);
			}
		}
		return 0;
	}
	/// <summary>
	/// 10-bit is offered only when byte 35 is set.
	/// </summary>
	static unsafe internal int FillSensorFormatList(Camera1900* a)
	{
		List<SensorFormat> formats = GetList((ft*)((nint)a + 216));
		if (formats != null)
		{
			formats.Add(SensorFormat.SENSOR_8_BIT);
			if (*(byte*)((nint)a + 35) != 0)
			{
				formats.Add(SensorFormat.SENSOR_10_BIT);
			}
		}
		return 0;
	}
	/// <summary>
	/// The start list at 224 also gets the automatic trigger when byte 37 is set; the stop list at
	/// 228 never gets it. Each list is filled only if it exists.
	/// </summary>
	static unsafe internal int FillTriggerModeLists(Camera1900* a)
	{
		Camera1900* startModes = (Camera1900*)((nint)a + 224);
		if (GetTriggerModeList((fv*)startModes) != null)
		{
			GetTriggerModesRoot((fv*)startModes).Add(TriggerMode.TRIGGER_KEYBOARD);
			GetTriggerModesRoot((fv*)startModes).Add(TriggerMode.TRIGGER_EXT_TTL);
			GetTriggerModesRoot((fv*)startModes).Add(TriggerMode.TRIGGER_EXT_SWITCH);
			if (*(byte*)((nint)a + 37) != 0)
			{
				GetTriggerModesRoot((fv*)startModes).Add(TriggerMode.TRIGGER_AUTO);
			}
		}
		Camera1900* stopModes = (Camera1900*)((nint)a + 228);
		if (GetTriggerModeList((fv*)stopModes) != null)
		{
			GetTriggerModesRoot((fv*)stopModes).Add(TriggerMode.TRIGGER_KEYBOARD);
			GetTriggerModesRoot((fv*)stopModes).Add(TriggerMode.TRIGGER_EXT_TTL);
			GetTriggerModesRoot((fv*)stopModes).Add(TriggerMode.TRIGGER_EXT_SWITCH);
		}
		return 0;
	}
	static unsafe internal int FillSyncModeList(Camera1900* a)
	{
		List<SyncMode> modes = GetSyncModeList((fu*)((nint)a + 220));
		if (modes != null)
		{
			modes.Add(SyncMode.SYNC_INT);
			modes.Add(SyncMode.SYNC_EXT);
		}
		return 0;
	}
	/// <summary>
	/// The multi-sequence and multi-segment modes are offered only when byte 32 is set.
	/// </summary>
	static unsafe internal int FillAcquisitionModeList(Camera1900* a)
	{
		List<AcquisitionMode> modes = GetList((fo*)((nint)a + 196));
		if (modes != null)
		{
			modes.Add(AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE);
			if (*(byte*)((nint)a + 32) != 0)
			{
				modes.Add(AcquisitionMode.ACQ_MODE_MULTI_SEQUENCE);
				modes.Add(AcquisitionMode.ACQ_MODE_MULTI_SEGMENT);
			}
		}
		return 0;
	}
	/// <summary>
	/// The int at 452 is reset to 0 even when the list is missing.
	/// </summary>
	static unsafe internal int FillBackupModeSSDList(Camera1900* a)
	{
		List<BackupModeSSD> modes = GetList((fp*)((nint)a + 200));
		if (modes != null)
		{
			modes.Add(BackupModeSSD.BAK_MODE_SSD_MANUAL);
			modes.Add(BackupModeSSD.BAK_MODE_SSD_AUTO);
			modes.Add(BackupModeSSD.BAK_MODE_SSD_AUTO_MULTI);
		}
		*(int*)((nint)a + 452) = 0;
		return 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static unsafe internal bool IsRecorderAvailable(Camera1900* a)
	{
		return true;
	}
	/// <summary>
	/// value must be a GigE instance, since the cast throws otherwise. A null value gives -1;
	/// otherwise the result of SetIpAddress is returned.
	/// </summary>
	static unsafe internal int SetInterface(Camera1900* a, Interface.IInterface value)
	{
		Interface.GigE gige;
		int result = -1;
		if (value != null)
		{
			gige = (Interface.GigE)(object)value;
			result = SetIpAddress(a, gige.Ip());
		}
		return result;
	}
	/// <summary>
	/// Fills IP, MAC, NIC IP, NIC MAC and NIC subnet in that order, stops at the first non-zero
	/// result and returns it. The failing step still writes whatever text its getter left; the NIC
	/// getters leave "". Fields after that step are not touched.
	/// </summary>
	static unsafe internal int GetInterface(Camera1900* a, ref Interface.IInterface value)
	{
		int result = -1;
		string text;
		Interface.GigE gige;
		Interface.IInterface current;
		current = value;
		if (current != null)
		{
			text = "";
			gige = (Interface.GigE)(object)current;
			result = GetIpAddress(a, ref text);
			gige.Ip(text);
			if (result == 0)
			{
				text = "";
				result = GetMacAddress(a, ref text);
				gige.Mac(text);
				if (result == 0)
				{
					text = "";
					result = GetNicIpAddress(a, ref text);
					gige.IpNic(text);
					if (result == 0)
					{
						text = "";
						result = GetNicMacAddress(a, ref text);
						gige.MacNic(text);
						if (result == 0)
						{
							text = "";
							result = GetNicSubnetMask(a, ref text);
							gige.SubnetNic(text);
						}
					}
				}
			}
		}
		return result;
	}
	static unsafe internal int GetInterfaceType(Camera1900* a, ref Interface.Type value)
	{
		value = Interface.Type.GigabitEthernet;
		return 0;
	}
	/// <summary>
	/// Both pointers must be non-null; otherwise nothing is written and -1 is returned.
	/// </summary>
	static unsafe internal int GetSensorPosition(Camera1900* a, int* x,
int* y)
	{
		int result = -1;
		if (x != null && y != null)
		{
			*x = *(int*)((nint)a + 84);
			*y = *(int*)((nint)a + 88);
			result = 0;
		}
		return result;
	}
	/// <summary>
	/// Same rule as GetSensorPosition, reading the ints at 100 and 104.
	/// </summary>
	static unsafe internal int GetSensorIncrement(Camera1900* a, int* incX,
int* incY)
	{
		int result = -1;
		if (incX != null && incY != null)
		{
			*incX = *(int*)((nint)a + 100);
			*incY = *(int*)((nint)a + 104);
			result = 0;
		}
		return result;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	static unsafe internal bool IsIdle(Camera1900* a)
	{
		return *(byte*)((nint)a + 40) == 0;
	}
	static unsafe internal int byy(Camera1900* a, int id)
	{
		return 0;
	}
	/// <summary>
	/// Writes 0 to id and returns 0 when the pointer is non-null; a null pointer gives -1.
	/// </summary>
	static unsafe internal int byz(Camera1900* a, int* id)
	{
		int result = -1;
		if (id != null)
		{
			result = 0;
			*id = 0;
		}
		return result;
	}
	static unsafe internal int GetSensorFormat(Camera1900* a, SensorFormat* format)
	{
		int result = -1;
		if (format != null)
		{
			*(int*)format = *(int*)((nint)a + 192);
			result = 0;
		}
		return result;
	}
	/// <summary>
	/// True only for firmware 0.90.15 or newer on a model whose string does not begin with
	/// "Runner", compared case-insensitively over six characters. So 0.90.15 on "runner-25" gives
	/// false and on another model gives true, while 0.90.14 gives false on any model.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	static unsafe internal bool SupportsFirmware09015Features(Camera1900* a)
	{
		bool supported;
		int major = *(int*)((nint)a + 264);
		int minor = *(int*)((nint)a + 268);
		int build = *(int*)((nint)a + 272);
		supported = major > 0 || (major == 0 && (minor > 90 || (minor == 90 && build >= 15)));
		bool result;
		if (String.Compare(GetRootedString((fn*)((nint)a + 128)), 0, "Runner", 0, 6, true) != 0)
		{
			result = supported;
		}
		else
		{
			result = false;
		}
		supported = result;
		return supported;
	}
	/// <summary>
	/// Unlike the check above, this uses an ordinal, case-sensitive Contains, so "Runner" anywhere
	/// in the string counts and a lower-case "runner" does not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	static unsafe internal bool IsRunner(Camera1900* a)
	{
		bool isRunner = false;
		bool result;
		if (!ReadRootedString((fn*)((nint)a + 128)).Contains("Runner"))
		{
			result = isRunner;
		}
		else
		{
			result = true;
		}
		isRunner = result;
		return isRunner;
	}
	static unsafe internal uint GetBufferCount(Camera1900* a)
	{
		return (uint)(*(int*)((nint)a + 80));
	}
	/// <summary>
	/// Values of 2 or less are raised to 2: 0 and 1 store 2, while 5 stores 5.
	/// </summary>
	static unsafe internal void SetBufferCount(Camera1900* a, uint number)
	{
		if (number <= 2)
		{
			*(int*)((nint)a + 80) = 2;
		}
		else
		{
			*(int*)((nint)a + 80) = (int)number;
		}
	}
	/// <summary>
	/// mode must be a valid pointer. This getter and the trigger, sensitivity and sync accessors
	/// below copy one int to or from the camera without checking their pointer.
	/// </summary>
	static unsafe internal int GetTriggerMode(Camera1900* a, TriggerMode* mode)
	{
		*(int*)mode = *(int*)((nint)a + 44);
		return 0;
	}
	/// <summary>
	/// The fields are laid out left at 56, right at 60, top at 64 and bottom at 68. A null roi
	/// gives -1.
	/// </summary>
	static unsafe internal int GetTriggerRoi(Camera1900* a, ROI roi)
	{
		int result = 0;
		if (roi != null)
		{
			roi.Left(*(int*)((nint)a + 56));
			roi.Top(*(int*)((nint)a + 64));
			roi.Bottom(*(int*)((nint)a + 68));
			roi.Right(*(int*)((nint)a + 60));
		}
		else
		{
			result = -1;
		}
		return result;
	}
	static unsafe internal int GetSensitivity(Camera1900* a, int* sensitvitiy)
	{
		*sensitvitiy = *(int*)((nint)a + 72);
		return 0;
	}
	static unsafe internal int SetTriggerMode(Camera1900* a, TriggerMode mode)
	{
		*(int*)((nint)a + 44) = (int)mode;
		return 0;
	}
	static unsafe internal int GetTriggerQueue(Camera1900* a, int* number)
	{
		*number = *(int*)((nint)a + 52);
		return 0;
	}
	static unsafe internal int SetTriggerQueue(Camera1900* a, int number)
	{
		*(int*)((nint)a + 52) = number;
		return 0;
	}
	static unsafe internal int GetTriggerPosition(Camera1900* a, int* position)
	{
		*position = *(int*)((nint)a + 48);
		return 0;
	}
	static unsafe internal int SetTriggerPosition(Camera1900* a, int position)
	{
		*(int*)((nint)a + 48) = position;
		return 0;
	}
	static unsafe internal int GetSyncMode(Camera1900* a, SyncMode* mode)
	{
		*(int*)mode = *(int*)((nint)a + 76);
		return 0;
	}
	/// <summary>
	/// Returns the local address of the socket of the TCP connection stored at 436. With no client
	/// it returns -1 and leaves ip unchanged.
	/// </summary>
	static unsafe internal int GetNicIpAddress(Camera1900* a, ref string ip)
	{
		int result = -1;
		Camera1900* connection = (Camera1900*)((nint)a + 436);
		if (GetTcpClientRoot((hl*)connection) != null)
		{
			IPEndPoint endPoint = (IPEndPoint)(object)ReadTcpClientRoot((hl*)connection).Client.LocalEndPoint;
			ip = endPoint.Address.ToString();
			result = 0;
		}
		return result;
	}
	/// <summary>
	/// Finds the adapter holding the local IPv4 address from GetNicIpAddress and returns its
	/// physical address as plain hex digits. mac must be non-null on entry. If GetNicIpAddress
	/// fails, localIp stays null, nothing matches and -1 is returned.
	/// </summary>
	static unsafe internal int GetNicMacAddress(Camera1900* a, ref string mac)
	{
		IEnumerator<UnicastIPAddressInformation> addresses;
		UnicastIPAddressInformation address;
		NetworkInterface nic;
		IEnumerator nics;
		bool found;
		int result;
		string addressText;
		string localIp = null;
		result = -1;
		found = false;
		if (mac != null)
		{
			GetNicIpAddress(a, ref localIp);
			nics = NetworkInterface.GetAllNetworkInterfaces().GetEnumerator();
			while (nics.MoveNext() && !found)
			{
				nic = (NetworkInterface)nics.Current;
				addresses = nic.GetIPProperties().UnicastAddresses.GetEnumerator();
				try
				{
					while (addresses.MoveNext())
					{
						address = addresses.Current;
						if (address.Address.AddressFamily == AddressFamily.InterNetwork)
						{
							addressText = address.Address.ToString();
							// The first IPv4 match ends the inner loop through break, and found
							// then ends the outer loop. The enumerator is disposed in either case.
							if (localIp != null && localIp.CompareTo(addressText) == 0)
							{
								mac = nic.GetPhysicalAddress().ToString();
								found = true;
								result = 0;
								break;
							}
						}
					}
				}
				finally
				{
					if (addresses != null)
					{
						addresses.Dispose();
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Same lookup as GetNicMacAddress, but returns the IPv4 mask of the matching address.
	/// </summary>
	static unsafe internal int GetNicSubnetMask(Camera1900* a, ref string mask)
	{
		IEnumerator<UnicastIPAddressInformation> addresses;
		UnicastIPAddressInformation address;
		IEnumerator nics;
		bool found;
		int result;
		string addressText;
		string localIp = null;
		result = -1;
		found = false;
		if (mask != null)
		{
			GetNicIpAddress(a, ref localIp);
			nics = NetworkInterface.GetAllNetworkInterfaces().GetEnumerator();
			while (nics.MoveNext() && !found)
			{
				addresses = ((NetworkInterface)nics.Current).GetIPProperties().UnicastAddresses.GetEnumerator();
				try
				{
					while (addresses.MoveNext())
					{
						address = addresses.Current;
						if (address.Address.AddressFamily == AddressFamily.InterNetwork)
						{
							addressText = address.Address.ToString();
							if (localIp != null && localIp.CompareTo(addressText) == 0)
							{
								mask = address.IPv4Mask.ToString();
								found = true;
								result = 0;
								break;
							}
						}
					}
				}
				finally
				{
					if (addresses != null)
					{
						addresses.Dispose();
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Must be paired with ReleaseLock. Without a mutex, both calls do nothing and give no
	/// exclusion.
	/// </summary>
	static unsafe internal void AcquireLock(Camera1900* a)
	{
		Camera1900* mutex = (Camera1900*)((nint)a + 444);
		if (GetMutexRoot((hn*)mutex) != null)
		{
			GetMutexRoot((hn*)mutex).WaitOne();
		}
	}
	/// <summary>
	/// Must run on the thread that called AcquireLock, because Mutex.ReleaseMutex throws otherwise.
	/// </summary>
	static unsafe internal void ReleaseLock(Camera1900* a)
	{
		Camera1900* mutex = (Camera1900*)((nint)a + 444);
		if (GetMutexRoot((hn*)mutex) != null)
		{
			GetMutexRoot((hn*)mutex).ReleaseMutex();
		}
	}
	/// <summary>
	/// Always writes type value 1 and returns 0.
	/// </summary>
	static unsafe internal int GetPermanentMemoryType(Camera1900* a, PermanentMemoryType* type)
	{
		*(int*)type = 1;
		return 0;
	}
}
