/*
 * Holds the settings for exporting several footages together: the list of placed footages, a
 * multiview flag and the output frame size, on top of what VideoExportData holds. Each setting is
 * a pair of overloads: the one taking a value stores it, and the one without arguments returns it.
 */
namespace Velsalor.Imaging
{
  using Velsalor.Logging;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.Runtime.InteropServices;

	public class VideoExportDataMulti : VideoExportData
	{
		private System.Collections.Generic.List<VideoExportFootageExt> m_export_Footgages;
		private bool m_multiview;
		private System.Drawing.Size m_output_format;

		public void Footages(System.Collections.Generic.List<VideoExportFootageExt> value)
		{
			// Keeps the caller's list itself, not a copy, so later changes to that list show
			// through Footages().
			m_export_Footgages = value;
		}

		public System.Collections.Generic.List<VideoExportFootageExt> Footages()
		{
			return m_export_Footgages;
		}

		public void MultiView([MarshalAs(UnmanagedType.U1)] bool value)
		{
			m_multiview = value;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool MultiView()
		{
			return m_multiview;
		}
		public void OutputFormat(System.Drawing.Size value)
		{
			m_output_format = value;
		}

		public System.Drawing.Size OutputFormat()
		{
			return m_output_format;
		}

		public void OutputWidth(int value)
		{
			// Writing Width on the field changes the stored Size in place; this works only because
			// m_output_format is a field and not a property.
			m_output_format.Width = value;
		}
		public int OutputWidth()
		{
			return m_output_format.Width;
		}
		public void OutputHeight(int value)
		{
			m_output_format.Height = value;
		}
		public int OutputHeight()
		{
			return m_output_format.Height;
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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
