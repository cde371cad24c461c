using System;
using System.Drawing;

using Velsalor.Project;

namespace Velsalor.UI
{
	using Overlay = Velsalor.Project.Overlay;
	public partial class Export : IDisposable
	{
		#region Members

		/// <summary>
		/// Set by OnCancelExportSequence and reset at the start of every Video call, so a cancel
		/// from an earlier export does not carry over.
		/// </summary>
		bool m_cancel_export;
		int m_nof_sequence_images;
		#endregion

		#region Constructor and destructor

		public Export()
		{
			m_cancel_export = false;
		}

		#endregion

		#region Methods
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			else
			{
			}
		}

        // controls export of video files (avi, mp4, etc.)
		public bool Video(Velsalor.Imaging.VideoExportDataMulti data, SequenceGroupParameter group_parameter)
		{
			bool result = true;

			m_cancel_export = false;

			// With null data or parameters nothing is exported and the result stays true.
			if (data != null && group_parameter != null)
			{	
				// MultiView decides whether one video file or several are written.
				if (data.MultiView() == false)
				{
                    // one video file for each footage, a single view in each
					result = this.VideoGroupSingle(data, group_parameter);
				}
				else
				{
                    // one video file holding multiple views
					result = this.VideoGroupMulti(data, group_parameter);
				}
			}

			return result;
		}
		
        // controls image processing for every image
		internal static unsafe void ImageProcessing(Velsalor.Imaging.Image* img, ProcessingParameter param)
		{
			if (img != null)
			{
				// processing is performed on the original images
			
				NativeImage.SetBrightness(img, param.Brightness());
				NativeImage.SetGamma(img, param.Gamma());
				NativeImage.SetContrast(img, param.Contrast());
				// Monochrome images get false colour only; colour balance, saturation and hue are
				// applied only to colour images, never to both.
				if (NativeImage.IsMonochrome(img) == true)
				{
					NativeImage.SetFalseColor(img, param.FalseColor());
				}
				else
				{
					NativeImage.SetColorBalance(img, param.BrightnessRed(), param.BrightnessGreen(), param.BrightnessBlue());
					NativeImage.SetSaturation(img, param.Saturation());
					NativeImage.SetHue(img, param.Hue());
				}
				
				// Edge detection runs last, so it works on the image after all the other
				// adjustments.
				NativeImage.SetEdgeDetection(img, param.EdgeDetectionActive(), param.EdgeDetectionLowerThreshold(), param.EdgeDetectionL2Gradient());
			}
		}
		
        // controls drawing of overlays
		bool DrawOverlays(Bitmap bmp, Footage f, int image_no, ulong time_marker)
		{
			bool result = false;
            
			if (bmp != null && f != null)
			{
                // create necessary objects
				TimeMarker tm = new TimeMarker(f.TimemarkerReference());
				try
				{
					Graphics g   = Graphics.FromImage(bmp);
					
	                // iterate through all overlays
					var overlays = f.Overlays();

					for (int i = 0; i < overlays.Count; ++i)
					{
						OverlayBase overlay = overlays[i];
						overlay.Selected(false);
						
						if (overlay != null && overlay.IsShown() == true)
						{
	                        // this object will be given to every overlay type that wants it
							OverlayDataBase overlay_data = null;

							switch (overlay.Type())
							{
	                            case Overlay.Type.SEQ_PARAMETER:
								{
									OverlaySequenceParameterData overlay_seq = new OverlaySequenceParameterData();
																
									// dirty hack: Select resolution variables so that text is of the correct size
									if ((f.DisplayRotation() != 90) && (f.DisplayRotation() != 270))
									{
										overlay_seq.m_resX = f.ResolutionX();
										overlay_seq.m_resY = f.ResolutionY();
									}
									else
									{
										overlay_seq.m_resX = f.ResolutionY();
										overlay_seq.m_resY = f.ResolutionX();
									}

									// image_no is zero based, so the overlay shows it plus one;
									// for example image 0 of 500 is shown as 1 of 500.
									overlay_seq.m_imageNo	= (ulong)(image_no+1);
									// m_nof_sequence_images is never set in this class, so it must
									// be set before overlays are drawn or the total reads 0.
									overlay_seq.m_images	= (ulong)m_nof_sequence_images;
									overlay_seq.m_time		= tm.TimeToString(time_marker);
									overlay_seq.m_exposure	= f.ExposureTime();
									overlay_seq.m_speed		= f.Framerate();

									overlay_data = overlay_seq;

									break;
								}
								default:
								{
									break;
								}
							}

							// The text settings are applied to every overlay that is drawn, not
							// only the sequence parameter overlay.
							g.TextContrast = 12;
							g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
							
							// dirty hack: Select resolution variables so that text is of the correct size
							if ((f.DisplayRotation() != 90) && (f.DisplayRotation() != 270))
							{
								overlay.Draw(g, f.ResolutionX(), f.ResolutionY(), overlay_data);
							}
							else
							{
								overlay.Draw(g, f.ResolutionY(), f.ResolutionX(), overlay_data);
							}
						}
					}
					
					// The Graphics object is only released when every overlay draws without an
					// exception; only the time marker is released in finally.
					if (g != null)
					{
						g.Dispose();
	                }

					result = true;
				}
				finally
				{
	                // release time marker
					tm.Dispose();
				}
			}

			return result;
		}
		
        // controls drawing of measurements
		bool DrawMeasurements(Bitmap bmp, Footage f)
		{
			bool result = false;

			if (bmp != null && f != null)
			{
				for (int i = 0; i < f.GetNumberOfMeasurements(); ++i)
				{
					Measurement.Measurement measurement = f.GetMeasurement(i);
					
					// Only top level measurements are drawn.
					if (measurement != null && measurement.TopLevel == true)
					{
						measurement.Draw(bmp, bmp.Width, bmp.Height);
					}
				}
				
				result = true;
			}

			return result;
		}
		
        // controls drawing of tracking objects
		bool DrawTrackingObjects(Bitmap bmp, Footage f, int image_no)
		{
			bool result = false;

			if (bmp != null && f != null)
			{
				for (int i = 0; i < f.GetNumberOfTrackingObjects(); i++)
				{
                    // shown in all images
					Tracking.TrackingObject tracking_object = f.GetTrackingObject(i);
					// Every tracking object is given the current image number before it draws, so
					// it draws for this frame.
					tracking_object.ImageNo = image_no;
					if (tracking_object != null)
					{
						tracking_object.Draw(bmp, bmp.Width, bmp.Height);
					}
				}

				result = true;
			}

			return result;
		}
		#region Callbacks

        // callback from VideoProcessChannel, tells us to abort rendering process
		void OnCancelExportSequence(object sender)
		{
			m_cancel_export = true; 
		}
        #endregion
        #endregion
    }
}
