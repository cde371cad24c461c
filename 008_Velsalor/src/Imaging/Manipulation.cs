using System.Runtime.InteropServices;

namespace Velsalor.Imaging
{
	public class Manipulation
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool Crop(int[] @in, int[] @out, int x_in, int y_in, int offset_x, int offset_y, int x, int y)
		{
			// x and y are the crop size and x_in and y_in the source size; the crop must fit
			// inside the source, and out must hold at least x*y values. Negative offsets are not
			// rejected.
			if ((x + offset_x) <= x_in && (y + offset_y) <= y_in)
			{
				int	container_x = x + offset_x;
				int	container_y = y + offset_y;

        int	out_index = 0;
				for (int y_in_index = offset_y; y_in_index < container_y; ++y_in_index)
				{
					for (int x_in_index = offset_x; x_in_index < container_x; ++x_in_index)
					{
						// Row-major index: with x_in 640, pixel (3, 2) is in[640*2 + 3] =
						// in[1283].
						@out[out_index] = @in[x_in * y_in_index + x_in_index];
						out_index++;
					}
				}
				return true;
			}
			return false;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool Average(int[] @in, ref int average)
		{
			// The sum is a long so that adding many large ints does not overflow before dividing.
			long   sum   = 0;
			bool   found = false;

			if (@in != null)
			{
				int count = @in.Length;

				for (int i = 0; i < count; ++i)
				{
					sum = sum + @in[i];
				}

				// An empty array makes count 0, so this throws DivideByZeroException.
				sum = sum / count;

				found = true;
			}

			// Integer division truncates: values {1, 2} give 1. A null input gives 0 and returns
			// false.
			average = (int)sum;

			return found;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool Min(int[] @in, ref int min)
		{
			int　minValue   = 0;
			bool min_found = false;

			if (@in != null)
			{
				// An empty, non-null array throws IndexOutOfRangeException here; a null one gives
				// 0 and returns false.
				minValue = @in[0];
				for (int i = 1; i < @in.Length; ++i)
				{
					int	tmp = @in[i];

					if (minValue > tmp)
						minValue = tmp;
				}
				min_found = true;
			}

			min = minValue;

			return min_found;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool Max(int[] @in, ref int max)
		{
			int　maxValue   = 0;
			bool max_found = false;

			if (@in != null)
			{
				maxValue = @in[0];
				for (int i = 1; i < @in.Length; ++i)
				{
					int	tmp = @in[i];

					if (maxValue < tmp)
						maxValue = tmp;
				}
				max_found = true;
			}

			max = maxValue;

			return max_found;
		}

		/// <summary>
		/// Fixed pattern noise correction in place: each of the count 8-bit pixels becomes pixel -
		/// fpn + average, held between min and max. Example: pixel 100, fpn 30 and average 20
		/// give 90. False, with the image left as it was, when the image or the correction data is
		/// missing or the data holds fewer than count values.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public static bool Sub(byte* image, int[] fpn, int average, int min, int max, int count)
		{
			if (image == null || fpn == null || count < 0 || fpn.Length < count)
			{
				return false;
			}
			for (int i = 0; i < count; ++i)
			{
				int value = image[i] - fpn[i] + average;
				if (value < min)
					value = min;
				else if (value > max)
					value = max;
				image[i] = (byte)value;
			}
			return true;
		}
	}
}
