/*
 * Keeps the program's user settings in one shared object that reads and writes values under
 * Software\Velsalor\TimeViewer through a Registry wrapper. GetInstance creates the object on first
 * use, and the constructor opens the wrapper at that root. Delete disposes the object and clears
 * the shared reference, so the next GetInstance builds a fresh one. Each setting is a pair of
 * same-named methods: the overload with an argument writes a subkey/value pair, and the
 * parameterless one reads it back, passing a per-setting fallback to Read. Flags are stored as 0/1
 * integers; processing limits and defaults are stored as text.
 */
using System;
using System.Windows.Forms;

namespace Velsalor.Configuration
{
	using Convert = System.Convert;

	/// <summary>
	/// One shared settings object for the whole program, mapped onto keys under
	/// Software\Velsalor\TimeViewer. Every getter falls back to a fixed default when a value is
	/// missing. When m_registry is null, getters return the type's zero value (0, false, 0.0) or
	/// null for some strings, regardless of the registry fallback.
	/// </summary>
	public class Application : IDisposable
	{
		/// <summary>
		/// The one shared object; it is null before the first GetInstance and again after Delete,
		/// and it is the only state the static methods touch.
		/// </summary>
		private static Application m_instance;
		/// <summary>
		/// Wrapper rooted at the TimeViewer key. Every accessor tests it for null first, so with no
		/// wrapper each setter writes nothing and each getter returns its local initial value
		/// instead of calling Read.
		/// </summary>
		private Registry m_registry;
		/// <summary>
		/// Set only by Logger, which also hands the same object to the registry wrapper.
		/// </summary>
		private Velsalor.Application.Logging m_logger;

		/// <summary>
		/// Protected, so outside code obtains the object through GetInstance. The subkey names
		/// passed to Read and Write below, such as Options\General, are given without the
		/// Software\Velsalor\TimeViewer root opened here.
		/// </summary>
		protected Application()
		{
			m_registry = null;
			m_logger = null;

			m_registry = new Registry(@"Software\Velsalor\TimeViewer");
		}

		/// <summary>
		/// Disposes the shared object and clears the static field; with no instance it does
		/// nothing. References that callers kept still point at the disposed object, and a later
		/// GetInstance returns a different one.
		/// </summary>
		public static void Delete()
		{
			if (m_instance != null)
			{
				m_instance.Dispose();
				m_instance = null;
			}
		}

		/// <summary>
		/// Lazy creation: the first call constructs the object and opens the registry wrapper, and
		/// later calls return that same object until Delete clears it.
		/// </summary>
		public static Application GetInstance()
		{
			if (m_instance == null)
			{
				m_instance = new Application();
			}

			return m_instance;
		}

		/// <summary>
		/// Reports whether a shared object exists without creating one, so it has no side effect,
		/// unlike GetInstance.
		/// </summary>
		public static bool IsInstance()
		{
			bool Is = true;

			Is = m_instance == null ? false : true;

			return Is;
		}

		/// <summary>
		/// Stores the logger and passes it on to the wrapper when one exists; passing null is
		/// stored and forwarded the same way.
		/// </summary>
		public void Logger(Velsalor.Application.Logging logger)
		{
			m_logger = logger;

			if (m_registry != null) m_registry.Logger(logger);
		}

		/// <summary>
		/// The enum is written as its underlying int, so the stored number depends on the enum's
		/// numeric values, not on member names.
		/// </summary>
		public void Language(Resource.Language value)
		{
			if (m_registry != null) m_registry.Write(@"Options\General", "Language", (int)value);
		}

		/// <summary>
		/// Casts the stored int back to the enum without checking it, so a number with no matching
		/// member yields an unnamed enum value. A missing value reads as 0, the member numbered 0.
		/// </summary>
		public Resource.Language Language()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Options\General", "Language", (int)0);

			return (Resource.Language)value;
		}

		/// <summary>
		/// Stored under the value name RecentlyOpenedProject, not under the method's own name;
		/// anything else reading this setting must use that name.
		/// </summary>
		public void RecentlySelectedProject(string value)
		{
			if (m_registry != null) m_registry.Write(@"Options\General", "RecentlyOpenedProject", value);
		}

		/// <summary>
		/// With a wrapper, a missing value is read with an empty-string fallback; without one, the
		/// local null is returned unchanged.
		/// </summary>
		public string RecentlySelectedProject()
		{
			string value = null;

			if (m_registry != null) value = m_registry.Read(@"Options\General", "RecentlyOpenedProject", @"");

			return value;
		}

		public void StartModeProject(int value)
		{
			if (m_registry != null) m_registry.Write(@"Options\General", "StartModeProject", value);
		}

		/// <summary>
		/// The read fallback is 1, but the result is 0 when no wrapper exists, so these two cases
		/// give different results.
		/// </summary>
		public int StartModeProject()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Options\General", "StartModeProject", (int)1);

			return value;
		}

		/// <summary>
		/// Flags are stored as integers: true becomes 1 and false becomes 0.
		/// </summary>
		public void ShowCameraSelectionForm(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Options\General", "ShowCameraSelectionForm", n);
			}
		}

		/// <summary>
		/// Any nonzero stored number counts as true: a stored 2 maps through (2 == 0 ? 0 : 1) to 1
		/// and returns true. The fallback of 1 makes the flag true until a 0 is saved.
		/// </summary>
		public bool ShowCameraSelectionForm()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Options\General", "ShowCameraSelectionForm", (int)1);

				result = (value == 0 ? (int)0 : 1) == 1;
			}

			return result;
		}

		public void ShowVersionConflictForm(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Options\General", "ShowVersionConflictForm", n);
			}
		}

		/// <summary>
		/// Decoded like ShowCameraSelectionForm: nonzero is true and the fallback is 1, so the flag
		/// starts out enabled.
		/// </summary>
		public bool ShowVersionConflictForm()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Options\General", "ShowVersionConflictForm", (int)1);

				result = (value == 0 ? (int)0 : 1) == 1;
			}

			return result;
		}

		/// <summary>
		/// The text is stored as given; this class does not split or parse it.
		/// </summary>
		public void ConnectedCameras(string value)
		{
			if (m_registry != null) m_registry.Write(@"Options\General", "ConnectedCameras", value);
		}

		public string ConnectedCameras()
		{
			string value = null;

			if (m_registry != null) value = m_registry.Read(@"Options\General", "ConnectedCameras", @"");

			return value;
		}

		/// <summary>
		/// Stored under SearchCameraCRSeries, with singular Camera, not under the method's plural
		/// name.
		/// </summary>
		public void SearchCamerasCRSeries(bool value)
		{
			if (m_registry != null)
			{
				int search = value ? 1 : 0;

				m_registry.Write(@"Options\General", "SearchCameraCRSeries", search);
			}
		}

		/// <summary>
		/// Uses the nonzero-is-true rule with a fallback of 1, so this search is on unless a 0 has
		/// been written.
		/// </summary>
		public bool SearchCamerasCRSeries()
		{
			bool result = false;

			if (m_registry != null)
			{
				int camera = m_registry.Read(@"Options\General", "SearchCameraCRSeries", (int)1);

				result = (camera == 0 ? (int)0 : 1) == 1;
			}

			return result;
		}

		/// <summary>
		/// Writes the flag as 0/1 under SearchCameraSprinterSeries, again with singular Camera.
		/// </summary>
		public void SearchCamerasSprinterSeries(bool value)
		{
			if (m_registry != null)
			{
				int search = value ? 1 : 0;

				m_registry.Write(@"Options\General", "SearchCameraSprinterSeries", search);
			}
		}

		/// <summary>
		/// Nonzero-is-true decoding with a fallback of 1, like the CR series flag.
		/// </summary>
		public bool SearchCamerasSprinterSeries()
		{
			bool result = false;

			if (m_registry != null)
			{
				int camera = m_registry.Read(@"Options\General", "SearchCameraSprinterSeries", (int)1);

				result = (camera == 0 ? (int)0 : 1) == 1;
			}

			return result;
		}

		/// <summary>
		/// Writes the flag as 0/1 under SearchCameraCXPSeries.
		/// </summary>
		public void SearchCamerasCXPSeries(bool value)
		{
			if (m_registry != null)
			{
				int search = value ? 1 : 0;

				m_registry.Write(@"Options\General", "SearchCameraCXPSeries", search);
			}
		}

		/// <summary>
		/// Same nonzero-is-true decoding and fallback of 1 as the other camera-series flags.
		/// </summary>
		public bool SearchCamerasCXPSeries()
		{
			bool result = false;

			if (m_registry != null)
			{
				int camera = m_registry.Read(@"Options\General", "SearchCameraCXPSeries", (int)1);

				result = (camera == 0 ? (int)0 : 1) == 1;
			}

			return result;
		}

		/// <summary>
		/// The version text is stored as given and compared nowhere in this class.
		/// </summary>
		public void TimeViewerVersion(string value)
		{
			if (m_registry != null) m_registry.Write(@"Options\General", "TimeViewerVersion", value);
		}

		public string TimeViewerVersion()
		{
			string value = null;

			if (m_registry != null) value = m_registry.Read(@"Options\General", "TimeViewerVersion", @"");

			return value;
		}

		/// <summary>
		/// The count sits in the same RecentProjects subkey as the Project_N entries, under the
		/// value name Projects.
		/// </summary>
		public void RecentProjects(int n)
		{
			if (m_registry != null) m_registry.Write(@"Options\General\RecentProjects", "Projects", n);
		}

		/// <summary>
		/// The read fallback is -1, so a count that was never saved can be told apart from a saved
		/// 0. Without a wrapper the method returns 0 instead.
		/// </summary>
		public int RecentProjects()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Options\General\RecentProjects", "Projects", -1);

			return value;
		}

		/// <summary>
		/// The value name is built from the index: index 3 writes Project_3. The index is not
		/// range-checked, so -1 would write Project_-1.
		/// </summary>
		public void RecentProject(int index, string file_name)
		{
			if (m_registry != null) m_registry.Write(@"Options\General\RecentProjects", "Project_" + index, file_name);
		}

		/// <summary>
		/// Reads Project_N for the given index with an empty-string fallback, or returns null when
		/// no wrapper exists.
		/// </summary>
		public string RecentProject(int index)
		{
			string file_name = null;

			if (m_registry != null) file_name = m_registry.Read(@"Options\General\RecentProjects", "Project_" + index, @"");

			return file_name;
		}

		/// <summary>
		/// Directory paths go to the Options\Directories subkey, one value per kind of directory.
		/// </summary>
		public void DirectoryLastProject(string value)
		{
			if (m_registry != null) m_registry.Write(@"Options\Directories", "LastProject", value);
		}

		/// <summary>
		/// The same empty string serves as the read fallback and as the result when no wrapper
		/// exists, so, unlike the Options\General string getters, this one does not hand back null
		/// for a missing wrapper.
		/// </summary>
		public string DirectoryLastProject()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"Options\Directories", "LastProject", directory);

			return value;
		}

		public void DirectoryProjects(string value)
		{
			if (m_registry != null) m_registry.Write(@"Options\Directories", "Projects", value);
		}

		/// <summary>
		/// Same pattern as DirectoryLastProject: empty string as the fallback and as the result
		/// when no wrapper exists.
		/// </summary>
		public string DirectoryProjects()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"Options\Directories", "Projects", directory);

			return value;
		}

		public void DirectoryOverlayLogo(string value)
		{
			if (m_registry != null) m_registry.Write(@"Options\Directories", "OverlayLogo", value);
		}

		/// <summary>
		/// Same empty-string fallback pattern, for the Options\Directories value OverlayLogo.
		/// </summary>
		public string DirectoryOverlayLogo()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"Options\Directories", "OverlayLogo", directory);

			return value;
		}

		/// <summary>
		/// Export flags are written as 0/1 like the others, under the Export\Image subkey.
		/// </summary>
		public void ExportImageColor(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\Image", "Color", n);
			}
		}

		/// <summary>
		/// Only an exact 1 counts as true here: a stored 2 returns false, whereas the
		/// Options\General flags would read it as true. The fallback of 1 makes colour export on by
		/// default.
		/// </summary>
		public bool ExportImageColor()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\Image", "Color", 1);

				result = value == 1;
			}

			return result;
		}

		public void ExportImageDirectory(string value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Image", "Directory", value);
		}

		/// <summary>
		/// Empty string is both the read fallback and the result when no wrapper exists.
		/// </summary>
		public string ExportImageDirectory()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"Export\Image", "Directory", directory);

			return value;
		}

		public void ExportImageFormat(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Image", "Format", value);
		}

		/// <summary>
		/// Format index with a fallback of 0; the number is passed through without checking its
		/// range.
		/// </summary>
		public int ExportImageFormat()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\Image", "Format", (int)0);

			return value;
		}

		public void ExportImageOverlay(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\Image", "Overlay", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 1, so overlay is on until a 0 is saved.
		/// </summary>
		public bool ExportImageOverlay()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\Image", "Overlay", 1);

				result = value == 1;
			}

			return result;
		}

		public void ExportImageRange(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Image", "Range", value);
		}

		/// <summary>
		/// Range with a fallback of 0; no range check is applied.
		/// </summary>
		public int ExportImageRange()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\Image", "Range", (int)0);

			return value;
		}

		public void ExportImageRangeStep(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Image", "RangeStep", value);
		}

		/// <summary>
		/// Range step with a fallback of 0. The value is returned as read, so a caller dividing by
		/// it must handle 0.
		/// </summary>
		public int ExportImageRangeStep()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\Image", "RangeStep", (int)0);

			return value;
		}

		/// <summary>
		/// Video export settings use the Export\Video subkey, separate from image export.
		/// </summary>
		public void ExportVideoCodec(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Video", "Codec", value);
		}

		/// <summary>
		/// Codec index with a fallback of 0, passed through unchecked.
		/// </summary>
		public int ExportVideoCodec()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\Video", "Codec", (int)0);

			return value;
		}

		public void ExportVideoColor(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\Video", "Color", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 1, as for image colour.
		/// </summary>
		public bool ExportVideoColor()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\Video", "Color", 1);

				result = value == 1;
			}

			return result;
		}

		public void ExportVideoDirectory(string value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Video", "Directory", value);
		}

		/// <summary>
		/// Empty string is both the read fallback and the result when no wrapper exists.
		/// </summary>
		public string ExportVideoDirectory()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"Export\Video", "Directory", directory);

			return value;
		}

		/// <summary>
		/// Stored under the value name Framerate, although the method is called FramerateOutput.
		/// </summary>
		public void ExportVideoFramerateOutput(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Video", "Framerate", value);
		}

		/// <summary>
		/// The fallback is 25; without a wrapper the result is 0, so a caller using it as a divisor
		/// must handle that case.
		/// </summary>
		public int ExportVideoFramerateOutput()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\Video", "Framerate", (int)25);

			return value;
		}

		public void ExportVideoOverlay(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\Video", "Overlay", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 1, so video overlay starts out on.
		/// </summary>
		public bool ExportVideoOverlay()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\Video", "Overlay", 1);

				result = value == 1;
			}

			return result;
		}

		public void ExportVideoSlowMotionFactor(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\Video", "SlowMotionFactor", value);
		}

		/// <summary>
		/// The fallback factor is 1, but the result is 0 when no wrapper exists.
		/// </summary>
		public int ExportVideoSlowMotionFactor()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\Video", "SlowMotionFactor", (int)1);

			return value;
		}

		/// <summary>
		/// Group video export keeps its own Export\VideoGroup subkey, so its codec, framerate and
		/// flags are independent of single-video export.
		/// </summary>
		public void ExportVideoGroupCodec(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\VideoGroup", "Codec", value);
		}

		/// <summary>
		/// Codec index with a fallback of 0, separate from Export\Video Codec.
		/// </summary>
		public int ExportVideoGroupCodec()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\VideoGroup", "Codec", (int)0);

			return value;
		}

		public void ExportVideoGroupColor(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\VideoGroup", "Color", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 1, as for the other colour flags.
		/// </summary>
		public bool ExportVideoGroupColor()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\VideoGroup", "Color", 1);

				result = value == 1;
			}

			return result;
		}

		public void ExportVideoGroupDirectory(string value)
		{
			if (m_registry != null) m_registry.Write(@"Export\VideoGroup", "Directory", value);
		}

		/// <summary>
		/// Empty string is both the read fallback and the result when no wrapper exists.
		/// </summary>
		public string ExportVideoGroupDirectory()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"Export\VideoGroup", "Directory", directory);

			return value;
		}

		public void ExportVideoGroupFramerate(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\VideoGroup", "Framerate", value);
		}

		/// <summary>
		/// The fallback is 25, the same as single-video export, but it is read from the group
		/// subkey.
		/// </summary>
		public int ExportVideoGroupFramerate()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\VideoGroup", "Framerate", (int)25);

			return value;
		}

		public void ExportVideoGroupOverlay(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\VideoGroup", "Overlay", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 1, so group overlay starts out on.
		/// </summary>
		public bool ExportVideoGroupOverlay()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\VideoGroup", "Overlay", 1);

				result = value == 1;
			}

			return result;
		}

		public void ExportVideoGroupMultiView(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\VideoGroup", "MultiView", n);
			}
		}

		/// <summary>
		/// Unlike the other export flags, the fallback here is 0, so multi-view is off until a 1 is
		/// written; a stored 2 also reads as off.
		/// </summary>
		public bool ExportVideoGroupMultiView()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\VideoGroup", "MultiView", 0);

				result = value == 1;
			}

			return result;
		}

		public void ExportVideoGroupOutputFormatWidth(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\VideoGroup", "OutputFormatWidth", value);
		}

		/// <summary>
		/// The fallback width is 1920, paired with the height fallback of 1080 below.
		/// </summary>
		public int ExportVideoGroupOutputFormatWidth()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\VideoGroup", "OutputFormatWidth", (int)1920);

			return value;
		}

		public void ExportVideoGroupOutputFormatHeight(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\VideoGroup", "OutputFormatHeight", value);
		}

		/// <summary>
		/// The fallback height is 1080; without a wrapper both dimensions come back as 0.
		/// </summary>
		public int ExportVideoGroupOutputFormatHeight()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\VideoGroup", "OutputFormatHeight", (int)1080);

			return value;
		}

		public void ExportVideoGroupMaintainAspectRatio(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Export\VideoGroup", "MaintainAspectRatio", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 1, so aspect ratio is kept unless a 0 is saved.
		/// </summary>
		public bool ExportVideoGroupMaintainAspectRatio()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Export\VideoGroup", "MaintainAspectRatio", 1);

				result = value == 1;
			}

			return result;
		}

		public void ExportVideoGroupSlowMotionFactor(int value)
		{
			if (m_registry != null) m_registry.Write(@"Export\VideoGroup", "SlowMotionFactor", value);
		}

		/// <summary>
		/// The fallback factor is 1, read from the group subkey rather than Export\Video.
		/// </summary>
		public int ExportVideoGroupSlowMotionFactor()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Export\VideoGroup", "SlowMotionFactor", (int)1);

			return value;
		}

		/// <summary>
		/// Processing values are written as text rather than as registry integers;
		/// Convert.ToString(int) formats with the current culture.
		/// </summary>
		public void ProcessingEdgeDetectionThresholdDefault(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\EdgeDetectionThreshold", "Default", Convert.ToString(value));
		}

		/// <summary>
		/// The stored text is parsed with Convert.ToInt32, so 40 comes back as 40, while
		/// non-numeric text throws FormatException and a number outside the int range throws
		/// OverflowException.
		/// </summary>
		public int ProcessingEdgeDetectionThresholdDefault()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\EdgeDetectionThreshold", "Default", Convert.ToString(0)));

			return value;
		}

		public void ProcessingEdgeDetectionThresholdMax(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\EdgeDetectionThreshold", "Max", Convert.ToString(value));
		}

		/// <summary>
		/// The fallback is the text 100, which parses to 100.
		/// </summary>
		public int ProcessingEdgeDetectionThresholdMax()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\EdgeDetectionThreshold", "Max", Convert.ToString(100)));

			return value;
		}

		public void ProcessingEdgeDetectionThresholdMin(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\EdgeDetectionThreshold", "Min", Convert.ToString(value));
		}

		/// <summary>
		/// The fallback is the text 0, which parses to 0.
		/// </summary>
		public int ProcessingEdgeDetectionThresholdMin()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\EdgeDetectionThreshold", "Min", Convert.ToString(0)));

			return value;
		}

		/// <summary>
		/// Unlike the threshold values, this flag is stored as an integer 0/1, under the value name
		/// Default in its own subkey.
		/// </summary>
		public void ProcessingEdgeDetectionActiveDefault(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Processing\EdgeDetectionActive", "Default", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 0, so edge detection starts out inactive.
		/// </summary>
		public bool ProcessingEdgeDetectionActiveDefault()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Processing\EdgeDetectionActive", "Default", 0);

				result = value == 1;
			}

			return result;
		}

		public void ProcessingEdgeDetectionL2GradientDefault(bool value)
		{
			if (m_registry != null)
			{
				int n = value ? 1 : 0;

				m_registry.Write(@"Processing\EdgeDetectionL2Gradient", "Default", n);
			}
		}

		/// <summary>
		/// Exact-1 decoding with a fallback of 0, so the L2 gradient option starts out off.
		/// </summary>
		public bool ProcessingEdgeDetectionL2GradientDefault()
		{
			bool result = false;

			if (m_registry != null)
			{
				int value = m_registry.Read(@"Processing\EdgeDetectionL2Gradient", "Default", 0);

				result = value == 1;
			}

			return result;
		}

		/// <summary>
		/// Doubles are formatted with the invariant culture, so 1.5 is stored as 1.5 in every
		/// locale; reading uses the same culture, and the two directions must stay matched or a
		/// comma-decimal string would parse to a different number.
		/// </summary>
		public void ProcessingGammaDefault(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Gamma", "Default", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		public double ProcessingGammaDefault()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\Gamma", "Default", Convert.ToString(1.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingGammaMax(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Gamma", "Max", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 5.0, formatted and parsed with the invariant culture like the other
		/// gamma values.
		/// </summary>
		public double ProcessingGammaMax()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\Gamma", "Max", Convert.ToString(5.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingGammaMin(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Gamma", "Min", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback 0.1 round-trips through the text 0.1 to 0.1.
		/// </summary>
		public double ProcessingGammaMin()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\Gamma", "Min", Convert.ToString(0.1, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingGammaStep(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Gamma", "Step", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback 0.05 is stored and read as the text 0.05, independent of the user's decimal
		/// separator.
		/// </summary>
		public double ProcessingGammaStep()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\Gamma", "Step", Convert.ToString(0.05, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		/// <summary>
		/// Brightness is an int stored as text, like the edge-detection threshold, and parsed back
		/// with Convert.ToInt32.
		/// </summary>
		public void ProcessingBrightnessDefault(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Brightness", "Default", Convert.ToString(value));
		}

		public int ProcessingBrightnessDefault()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Brightness", "Default", Convert.ToString(0)));

			return value;
		}

		public void ProcessingBrightnessMax(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Brightness", "Max", Convert.ToString(value));
		}

		/// <summary>
		/// The fallback is 100, the upper end of the -100..100 range that these fallbacks describe.
		/// </summary>
		public int ProcessingBrightnessMax()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Brightness", "Max", Convert.ToString(100)));

			return value;
		}

		public void ProcessingBrightnessMin(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Brightness", "Min", Convert.ToString(value));
		}

		/// <summary>
		/// The fallback is -100; the minus sign is part of the stored text and is parsed back by
		/// Convert.ToInt32.
		/// </summary>
		public int ProcessingBrightnessMin()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Brightness", "Min", Convert.ToString(-100)));

			return value;
		}

		/// <summary>
		/// Per-channel brightness is a double, stored with the invariant culture like gamma, and
		/// each of the blue, green and red subkeys holds its own Default, Max, Min and Step.
		/// </summary>
		public void ProcessingBrightnessBlueDefault(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessBlue", "Default", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 1.0, read back from the text 1.
		/// </summary>
		public double ProcessingBrightnessBlueDefault()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessBlue", "Default", Convert.ToString(1.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessBlueMax(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessBlue", "Max", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 3.0 for the blue channel.
		/// </summary>
		public double ProcessingBrightnessBlueMax()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessBlue", "Max", Convert.ToString(3.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessBlueMin(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessBlue", "Min", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 0.1 for the blue channel.
		/// </summary>
		public double ProcessingBrightnessBlueMin()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessBlue", "Min", Convert.ToString(0.1, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessBlueStep(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessBlue", "Step", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 0.05, the same as the gamma step.
		/// </summary>
		public double ProcessingBrightnessBlueStep()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessBlue", "Step", Convert.ToString(0.05, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		/// <summary>
		/// The green channel mirrors blue under Processing\BrightnessGreen, with the same
		/// invariant-culture text format.
		/// </summary>
		public void ProcessingBrightnessGreenDefault(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessGreen", "Default", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 1.0.
		/// </summary>
		public double ProcessingBrightnessGreenDefault()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessGreen", "Default", Convert.ToString(1.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessGreenMax(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessGreen", "Max", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 3.0.
		/// </summary>
		public double ProcessingBrightnessGreenMax()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessGreen", "Max", Convert.ToString(3.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessGreenMin(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessGreen", "Min", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 0.1.
		/// </summary>
		public double ProcessingBrightnessGreenMin()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessGreen", "Min", Convert.ToString(0.1, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessGreenStep(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessGreen", "Step", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 0.05.
		/// </summary>
		public double ProcessingBrightnessGreenStep()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessGreen", "Step", Convert.ToString(0.05, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		/// <summary>
		/// The red channel mirrors blue and green under Processing\BrightnessRed.
		/// </summary>
		public void ProcessingBrightnessRedDefault(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessRed", "Default", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 1.0.
		/// </summary>
		public double ProcessingBrightnessRedDefault()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessRed", "Default", Convert.ToString(1.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessRedMax(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessRed", "Max", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 3.0.
		/// </summary>
		public double ProcessingBrightnessRedMax()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessRed", "Max", Convert.ToString(3.0, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessRedMin(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessRed", "Min", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 0.1.
		/// </summary>
		public double ProcessingBrightnessRedMin()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessRed", "Min", Convert.ToString(0.1, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		public void ProcessingBrightnessRedStep(double value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\BrightnessRed", "Step", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The fallback is 0.05.
		/// </summary>
		public double ProcessingBrightnessRedStep()
		{
			double value = 0.0;

			if (m_registry != null) value = Convert.ToDouble(m_registry.Read(@"Processing\BrightnessRed", "Step", Convert.ToString(0.05, System.Globalization.CultureInfo.InvariantCulture)), System.Globalization.CultureInfo.InvariantCulture);

			return value;
		}

		/// <summary>
		/// Contrast is an int stored as text, with fallbacks of 0, 100 and -100 like brightness.
		/// </summary>
		public void ProcessingContrastDefault(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Contrast", "Default", Convert.ToString(value));
		}

		/// <summary>
		/// Parsed with Convert.ToInt32; invalid stored text throws rather than falling back to 0.
		/// </summary>
		public int ProcessingContrastDefault()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Contrast", "Default", Convert.ToString(0)));

			return value;
		}

		public void ProcessingContrastMax(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Contrast", "Max", Convert.ToString(value));
		}

		public int ProcessingContrastMax()
		{
			int value = 0;

			// The fallback is 100.
			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Contrast", "Max", Convert.ToString(100)));

			return value;
		}

		public void ProcessingContrastMin(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Contrast", "Min", Convert.ToString(value));
		}

		public int ProcessingContrastMin()
		{
			int value = 0;

			// The fallback is -100.
			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Contrast", "Min", Convert.ToString(-100)));

			return value;
		}

		/// <summary>
		/// Hue is an int stored as text, with wider fallbacks of -255..255 and a default of 0.
		/// </summary>
		public void ProcessingHueDefault(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Hue", "Default", Convert.ToString(value));
		}

		public int ProcessingHueDefault()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Hue", "Default", Convert.ToString(0)));

			return value;
		}

		public void ProcessingHueMax(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Hue", "Max", Convert.ToString(value));
		}

		public int ProcessingHueMax()
		{
			int value = 0;

			// The fallback is 255.
			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Hue", "Max", Convert.ToString(255)));

			return value;
		}

		public void ProcessingHueMin(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Hue", "Min", Convert.ToString(value));
		}

		public int ProcessingHueMin()
		{
			int value = 0;

			// The fallback is -255.
			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Hue", "Min", Convert.ToString(-255)));

			return value;
		}

		/// <summary>
		/// Saturation uses the same text format and -255..255 fallbacks as hue.
		/// </summary>
		public void ProcessingSaturationDefault(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Saturation", "Default", Convert.ToString(value));
		}

		public int ProcessingSaturationDefault()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Saturation", "Default", Convert.ToString(0)));

			return value;
		}

		public void ProcessingSaturationMax(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Saturation", "Max", Convert.ToString(value));
		}

		public int ProcessingSaturationMax()
		{
			int value = 0;

			// The fallback is 255.
			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Saturation", "Max", Convert.ToString(255)));

			return value;
		}

		public void ProcessingSaturationMin(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\Saturation", "Min", Convert.ToString(value));
		}

		public int ProcessingSaturationMin()
		{
			int value = 0;

			// The fallback is -255.
			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\Saturation", "Min", Convert.ToString(-255)));

			return value;
		}

		public void ProcessingFalseColorPaletteDefault(int value)
		{
			if (m_registry != null) m_registry.Write(@"Processing\FalseColorPalette", "Default", Convert.ToString(value));
		}

		/// <summary>
		/// The fallback is the text 12, parsed to 12 and returned without range checking.
		/// </summary>
		public int ProcessingFalseColorPaletteDefault()
		{
			int value = 0;

			if (m_registry != null) value = Convert.ToInt32(m_registry.Read(@"Processing\FalseColorPalette", "Default", Convert.ToString(12)));

			return value;
		}

		/// <summary>
		/// Manual snapshots use the Snapshot subkey, which is separate from SnapshotAuto below.
		/// </summary>
		public void SnapshotDirectory(string value)
		{
			if (m_registry != null) m_registry.Write(@"Snapshot", "Directory", value);
		}

		/// <summary>
		/// Empty string is both the read fallback and the result when no wrapper exists.
		/// </summary>
		public string SnapshotDirectory()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"Snapshot", "Directory", directory);

			return value;
		}

		public void SnapshotFormat(int value)
		{
			if (m_registry != null) m_registry.Write(@"Snapshot", "Format", value);
		}

		/// <summary>
		/// Format index with a fallback of 0.
		/// </summary>
		public int SnapshotFormat()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"Snapshot", "Format", (int)0);

			return value;
		}

		/// <summary>
		/// Automatic snapshots keep their own directory, format, name and counter under
		/// SnapshotAuto.
		/// </summary>
		public void SnapshotAutoDirectory(string value)
		{
			if (m_registry != null) m_registry.Write(@"SnapshotAuto", "Directory", value);
		}

		/// <summary>
		/// Empty string is both the read fallback and the result when no wrapper exists.
		/// </summary>
		public string SnapshotAutoDirectory()
		{
			string directory = @"";
			string value = directory;

			if (m_registry != null) value = m_registry.Read(@"SnapshotAuto", "Directory", directory);

			return value;
		}

		public void SnapshotAutoFormat(int value)
		{
			if (m_registry != null) m_registry.Write(@"SnapshotAuto", "Format", value);
		}

		/// <summary>
		/// Format index with a fallback of 0, independent of the manual snapshot format.
		/// </summary>
		public int SnapshotAutoFormat()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"SnapshotAuto", "Format", (int)0);

			return value;
		}

		public void SnapshotAutoName(string value)
		{
			if (m_registry != null) m_registry.Write(@"SnapshotAuto", "Name", value);
		}

		/// <summary>
		/// Empty string is both the read fallback and the result when no wrapper exists.
		/// </summary>
		public string SnapshotAutoName()
		{
			string name = @"";
			string value = name;

			if (m_registry != null) value = m_registry.Read(@"SnapshotAuto", "Name", name);

			return value;
		}

		/// <summary>
		/// The counter is stored as an integer; an argument equal to Int32.MaxValue is written as
		/// 0, so 2147483647 is saved as 0 instead of being kept.
		/// </summary>
		public void SnapshotAutoNextIncrement(int value)
		{
			if (m_registry != null)
			{
				if (value >= Int32.MaxValue || value < Int32.MinValue) value = 0;

				m_registry.Write(@"SnapshotAuto", "NextIncrement", value);
			}
		}

		/// <summary>
		/// The fallback is 0, which is also the result when no wrapper exists.
		/// </summary>
		public int SnapshotAutoNextIncrement()
		{
			int value = 0;

			if (m_registry != null) value = m_registry.Read(@"SnapshotAuto", "NextIncrement", (int)0);

			return value;
		}

		/// <summary>
		/// Runs the disposing path and then tells the runtime that no finalizer call is needed for
		/// this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the disposing path does any work here: Dispose(true) calls Destruct, and
		/// Dispose(false) does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Destruct();
			}
		}

		/// <summary>
		/// Destruct is the only step disposal runs, and its body is empty, so disposing leaves
		/// m_registry and m_logger unchanged.
		/// </summary>
		void Destruct()
		{

		}
	}
}
