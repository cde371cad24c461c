using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;

using Velsalor.Imaging;
using Velsalor.Project;
using Velsalor.Video;

namespace Velsalor.UI
{
	using ImageFormat = Velsalor.Imaging.ImageFormat;

	/// <summary>
	/// The frame writers: frames are read from the footage files through the native image, their
	/// image processing, rotation and mirroring applied, the overlays, measurements and tracking
	/// objects drawn in, and written as a video (through Video.VideoWriter) or as image files. A
	/// progress window shows the export; Escape there cancels it.
	/// </summary>
	public partial class Export
	{
		/// <summary>
		/// Exports the footage's images from set_in to set_out into the video file
		/// "name.avi" in the data's path. Returns false when the video cannot be written.
		/// </summary>
		public bool Video(VideoExportDataSingle data, int set_in, int set_out)
		{
			m_cancel_export = false;
			if (data == null || data.Footage() == null || data.Footage().Footage() == null)
			{
				return true;
			}
			Footage footage = data.Footage().Footage();
			List<long> images = Range(set_in, set_out, Step(footage, data), 0, footage.NumberOfImages());
			return WriteFootage(data, footage, images, FileName(data, null));
		}

		/// <summary>
		/// Exports each footage of the list over its whole length into a video file of its own,
		/// "name_footage.avi" in the data's path: the main window's export of several footages.
		/// </summary>
		public bool Videos(VideoExportData data, List<Footage> footages)
		{
			m_cancel_export = false;
			bool result = true;
			for (int i = 0; i < footages.Count && !m_cancel_export; i++)
			{
				Footage footage = footages[i];
				List<long> images = Range(0, footage.NumberOfImages() - 1L, Step(footage, data), 0, footage.NumberOfImages());
				result &= WriteFootage(data, footage, images, FileName(data, footage));
			}
			return result;
		}

		/// <summary>
		/// A group with one view per video: each selected footage is written to its own file,
		/// "name_footage.avi", over the group's range from set_in to set_out. Group image k is the
		/// footage's image k plus its trigger position less the group's.
		/// </summary>
		bool VideoGroupSingle(VideoExportDataMulti data, SequenceGroupParameter group_parameter)
		{
			bool result = true;
			List<VideoExportFootageExt> footages = data.Footages();
			for (int i = 0; footages != null && i < footages.Count && !m_cancel_export; i++)
			{
				Footage footage = footages[i].Footage();
				if (footages[i].Selected() && footage != null)
				{
					long offset = footage.TriggerPosition() - group_parameter.trigger_position;
					List<long> images = Range(group_parameter.set_in + offset, group_parameter.set_out + offset, Step(footage, data), 0, footage.NumberOfImages());
					result &= WriteFootage(data, footage, images, FileName(data, footage));
				}
			}
			return result;
		}

		/// <summary>
		/// A group in one video of several views: each selected footage is drawn at its position
		/// and size into a frame of the output format, "name.avi". A footage that has no image for
		/// a group image leaves its place black.
		/// </summary>
		bool VideoGroupMulti(VideoExportDataMulti data, SequenceGroupParameter group_parameter)
		{
			List<VideoExportFootageExt> views = new List<VideoExportFootageExt>();
			Rectangle bounds = Rectangle.Empty;
			foreach (VideoExportFootageExt view in data.Footages() ?? new List<VideoExportFootageExt>())
			{
				if (view.Selected() && view.Footage() != null)
				{
					views.Add(view);
					bounds = Rectangle.Union(bounds, Place(view));
				}
			}
			if (views.Count == 0)
			{
				return true;
			}
			Size size = data.OutputWidth() > 0 && data.OutputHeight() > 0 ? data.OutputFormat() : new Size(bounds.Right, bounds.Bottom);
			List<long> images = Range(group_parameter.set_in, group_parameter.set_out, Step(views[0].Footage(), data), 0, group_parameter.frames);
			return Write(FileName(data, null), data, size, images.Count, GroupFrames(data, views, images, group_parameter.trigger_position, size));
		}

		/// <summary>
		/// Exports images of the footage as image files "name_number.ext" in the path, in the
		/// format: the current image, all images from set_in to set_out, or every step-th of them.
		/// Returns false when an image cannot be written.
		/// </summary>
		public bool Images(Footage footage, string path, string name, ImageFormat format, bool color, bool overlay, ImageRange range, int step, int current, int set_in, int set_out)
		{
			m_cancel_export = false;
			List<long> images = range == ImageRange.Current ? Range(current, current, 1, 0, footage.NumberOfImages())
				: Range(set_in, set_out, range == ImageRange.EveryX ? Math.Max(step, 1) : 1, 0, footage.NumberOfImages());
			string extension = format == ImageFormat.BMP_8Bit ? "bmp" : format.ToString().ToLowerInvariant();
			string digits = new string('0', footage.NumberOfImages().ToString().Length);
			m_nof_sequence_images = (int)footage.NumberOfImages();
			bool result = true;
			using (ui_status_progress progress = Progress(images.Count))
			{
				for (int i = 0; i < images.Count && !m_cancel_export && result; i++)
				{
					using (Bitmap frame = Frame(footage, (uint)images[i], color, overlay))
					{
						string file = Path.Combine(path, name + "_" + (images[i] + 1).ToString(digits) + "." + extension);
						try
						{
							if (format == ImageFormat.BMP_8Bit)
							{
								using (Bitmap grey = Greyscale8(frame))
								{
									grey.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
								}
							}
							else
							{
								frame.Save(file, Convert.ToImageFormat(format));
							}
						}
						catch (Exception)
						{
							result = false;
						}
					}
					progress.IncrementProgress();
					System.Windows.Forms.Application.DoEvents();
				}
				progress.CloseForm();
			}
			return result;
		}

		/// <summary>
		/// Every step-th image from first to last, kept inside [0, count).
		/// </summary>
		static List<long> Range(long first, long last, int step, long lowest, long count)
		{
			List<long> images = new List<long>();
			for (long i = first; i <= last; i += step)
			{
				if (i >= lowest && i < count)
				{
					images.Add(i);
				}
			}
			return images;
		}

		/// <summary>
		/// The images between two frames of the video: the video plays the footage slowed by the
		/// slow-motion factor at the output frame rate. A footage of 1000 fps written at 25 fps
		/// with factor 4 takes every 10th image; images are never skipped below 1.
		/// </summary>
		static int Step(Footage footage, VideoExportData data)
		{
			return Step(footage.Framerate(), data.FramerateOutput(), data.SlowMotionFactor());
		}

		/// <summary>The same step for frames recorded at framerate (the drive tab's export).</summary>
		internal static int Step(double framerate, int framerate_output, int slow_motion)
		{
			double per_frame = framerate / Math.Max(1, framerate_output) / Math.Max(1, slow_motion);
			return Math.Max(1, (int)Math.Round(per_frame));
		}

		static string FileName(VideoExportData data, Footage footage)
		{
			string name = footage == null ? data.Name() : data.Name() + "_" + footage.Name();
			return Path.Combine(data.Path(), name.EndsWith(".avi", StringComparison.OrdinalIgnoreCase) ? name : name + ".avi");
		}

		static Rectangle Place(VideoExportFootageExt view)
		{
			Footage footage = view.Footage();
			int width = view.Width() > 0 ? view.Width() : footage.ResolutionX();
			int height = view.Height() > 0 ? view.Height() : footage.ResolutionY();
			return new Rectangle(view.X(), view.Y(), width, height);
		}

		bool WriteFootage(VideoExportData data, Footage footage, List<long> images, string file)
		{
			m_nof_sequence_images = (int)footage.NumberOfImages();
			return Write(file, data, FrameSize(footage), images.Count, Frames(data, footage, images));
		}

		IEnumerable<Bitmap> Frames(VideoExportData data, Footage footage, List<long> images)
		{
			for (int i = 0; i < images.Count && !m_cancel_export; i++)
			{
				yield return Frame(footage, (uint)images[i], data.Color(), data.Overlays());
			}
		}

		IEnumerable<Bitmap> GroupFrames(VideoExportData data, List<VideoExportFootageExt> views, List<long> images, long trigger_position, Size size)
		{
			for (int i = 0; i < images.Count && !m_cancel_export; i++)
			{
				Bitmap canvas = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
				using (Graphics g = Graphics.FromImage(canvas))
				{
					g.Clear(System.Drawing.Color.Black);
					foreach (VideoExportFootageExt view in views)
					{
						Footage footage = view.Footage();
						long image = images[i] + footage.TriggerPosition() - trigger_position;
						if (image >= 0 && image < footage.NumberOfImages())
						{
							m_nof_sequence_images = (int)footage.NumberOfImages();
							using (Bitmap frame = Frame(footage, (uint)image, data.Color(), data.Overlays()))
							{
								g.DrawImage(frame, Place(view));
							}
						}
					}
				}
				yield return canvas;
			}
		}

		/// <summary>
		/// Writes the frames while a progress window counts them; Escape there stops the writing,
		/// and the video keeps the frames written until then.
		/// </summary>
		bool Write(string file, VideoExportData data, Size size, int count, IEnumerable<Bitmap> frames)
		{
			using (ui_status_progress progress = Progress(count))
			{
				bool result;
				try
				{
					Task<bool> writing = VideoWriter.Write(file, data.CodecFOURCC(), data.FramerateOutput(), size, Counted(frames, progress));
					while (!writing.IsCompleted)
					{
						System.Windows.Forms.Application.DoEvents();
						writing.Wait(20);
					}
					result = writing.Result;
				}
				catch (Exception)
				{
					result = false;
				}
				progress.CloseForm();
				return result;
			}
		}

		static IEnumerable<Bitmap> Counted(IEnumerable<Bitmap> frames, ui_status_progress progress)
		{
			foreach (Bitmap frame in frames)
			{
				progress.IncrementProgress();
				yield return frame;
			}
		}

		ui_status_progress Progress(int count)
		{
			ui_status_progress progress = new ui_status_progress(ui_status_progress.ProgressType.Increment, 0, 0, (uint)Math.Max(count, 1), true, null);
			progress.CancelByUser += OnCancelExportSequence;
			progress.Message(Velsalor.Resource.Localization.GetString("RSTR_MSG_EXPORT", "Export..."));
			progress.Show();
			return progress;
		}

		/// <summary>
		/// The size of the footage's frames as shown: width and height swap when it is turned by
		/// 90 or 270 degrees.
		/// </summary>
		static Size FrameSize(Footage footage)
		{
			bool turned = footage.DisplayRotation() == 90 || footage.DisplayRotation() == 270;
			return turned ? new Size(footage.ResolutionY(), footage.ResolutionX()) : new Size(footage.ResolutionX(), footage.ResolutionY());
		}

		/// <summary>
		/// Image image_no of the footage as it is shown: its 8-bit pixels (a Bayer mosaic for a
		/// colour footage) read into a native image, made into colour or grey, processed with the
		/// footage's processing parameters (Module1.ApplyProcessing; a grey frame without its false
		/// colour palette), turned and mirrored, and with the overlays, measurements and tracking
		/// objects drawn in when overlays is set.
		/// </summary>
		unsafe Bitmap Frame(Footage footage, uint image_no, bool color, bool overlays)
		{
			int width = footage.ResolutionX();
			int height = footage.ResolutionY();
			int bayer = footage.ColorMode() != 0 ? footage.BayerFormat() : (int)Velsalor.Device.Camera.BayerFormat.BAYER_NO;
			bool mono = !color || footage.ColorMode() == 0;
			ulong time_marker = 0;
			Bitmap bmp;
			Velsalor.Imaging.Image* img = global::Module1.CreateImage();
			try
			{
				global::Module1.InitImage(img, width, height, mono ? Velsalor.Device.Camera.ColorFormat.SENSOR_MONO : Velsalor.Device.Camera.ColorFormat.SENSOR_COLOR,
					Velsalor.Device.Camera.ImageFormat.IMAGE_8_BIT, (Velsalor.Device.Camera.BayerFormat)bayer);
				byte* raw = global::Module1.MatPtr((cv.Mat*)((byte*)img + RawMat), 0);
				footage.GetImage(image_no, (sbyte*)raw, &time_marker);
				if (mono)
					NativeImage.DemosaicGrey(img);
				else
					NativeImage.Demosaic(img);
				ImageProcessing(img, footage.ProcessingParameter());
				if (!color)
					NativeImage.SetFalseColor(img, 0);
				global::Module1.ApplyProcessing(img);
				bmp = NativeImage.ToBitmap(img, false, false, 0);
			}
			finally
			{
				global::Module1.DeleteImage(img);
			}

			if (footage.DisplayMirrorHorizontal()) bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
			if (footage.DisplayMirrorVertical()) bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
			if (footage.DisplayRotation() == 90) bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
			else if (footage.DisplayRotation() == 180) bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
			else if (footage.DisplayRotation() == 270) bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);

			if (overlays)
			{
				DrawOverlays(bmp, footage, (int)image_no, time_marker);
				DrawMeasurements(bmp, footage);
				DrawTrackingObjects(bmp, footage, (int)image_no);
			}
			return bmp;
		}

		/// <summary>
		/// Offset in the native image of its raw Mat (the pixels as read).
		/// </summary>
		const int RawMat = 340;

		/// <summary>
		/// An 8-bit image of the frame's luminance with a grey palette.
		/// </summary>
		static Bitmap Greyscale8(Bitmap frame)
		{
			Bitmap grey = new Bitmap(frame.Width, frame.Height, PixelFormat.Format8bppIndexed);
			ColorPalette palette = grey.Palette;
			for (int i = 0; i < 256; i++)
			{
				palette.Entries[i] = System.Drawing.Color.FromArgb(i, i, i);
			}
			grey.Palette = palette;
			Rectangle all = new Rectangle(0, 0, frame.Width, frame.Height);
			BitmapData source = frame.LockBits(all, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			BitmapData target = grey.LockBits(all, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
			byte[] line = new byte[source.Stride];
			byte[] values = new byte[target.Stride];
			for (int y = 0; y < frame.Height; y++)
			{
				System.Runtime.InteropServices.Marshal.Copy(source.Scan0 + y * source.Stride, line, 0, source.Stride);
				for (int x = 0; x < frame.Width; x++)
				{
					values[x] = (byte)((114 * line[3 * x] + 587 * line[3 * x + 1] + 299 * line[3 * x + 2]) / 1000);
				}
				System.Runtime.InteropServices.Marshal.Copy(values, 0, target.Scan0 + y * target.Stride, target.Stride);
			}
			frame.UnlockBits(source);
			grey.UnlockBits(target);
			return grey;
		}
	}
}
