/*
 * Describes where one footage sits in an export frame: its position, its size in pixels and
 * whether it is selected, added to the footage kept by VideoExportFootage. Setters and getters
 * come as overload pairs. The single-coordinate ones edit the stored Point and Size in place,
 * which works because those are fields. ToString gives the footage's name.
 */
namespace Velsalor.Imaging
{
  using Velsalor.Logging;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.Runtime.InteropServices;
  using Velsalor.Project;

	public class VideoExportFootageExt : VideoExportFootage
	{
		private System.Drawing.Size m_size;
		private System.Drawing.Point m_position;
		private bool m_selected;

		/// <summary>
		/// A layout record for the footage at (x, y) in the output, width by height pixels.
		/// </summary>
		public VideoExportFootageExt(Footage footage, bool selected, int x, int y, int width, int height)
		{
			Footage(footage);
			m_selected = selected;
			m_position = new System.Drawing.Point(x, y);
			m_size = new System.Drawing.Size(width, height);
		}

		public void X(int value)
		{
			// Changes only X of the stored Point; Position(value) replaces both coordinates at
			// once.
			m_position.X = value;
		}
		public int X()
		{
			return m_position.X;
		}
		public void Y(int value)
		{
			m_position.Y = value;
		}
		public int Y()
		{
			return m_position.Y;
		}
		public void Position(System.Drawing.Point value)
		{
			m_position = value;
		}

		public System.Drawing.Point Position()
		{
			return m_position;
		}
		public void Width(int value)
		{
			m_size.Width = value;
		}
		public int Width()
		{
			return m_size.Width;
		}
		public void Height(int value)
		{
			m_size.Height = value;
		}
		public int Height()
		{
			return m_size.Height;
		}
		public void Size(System.Drawing.Size value)
		{
			m_size = value;
		}

		public System.Drawing.Size Size()
		{
			return m_size;
		}
		public void Selected([MarshalAs(UnmanagedType.U1)] bool value)
		{
			m_selected = value;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Selected()
		{
			return m_selected;
		}

		public override string ToString()
		{
			// Reads the inherited footage, so ToString fails if none is held.
			return m_footage.Name();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The empty try only makes sure base.Dispose runs; both branches forward the flag
			// unchanged.
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
