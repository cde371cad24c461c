// The gcroot slots of the program's native classes. Each slot is four bytes and holds a GCHandle
// as an int (Module1's Alloc/Assign, Set, Get and Free functions work on it). Where one slot type
// is written under a short name too, the short name is an alias of the one declaration.
global using fo = AcquisitionModeListRoot;
global using fp = BackupModeSSDListRoot;
global using fq = GainListRoot;
global using fr = MultiSlopeModeListRoot;
global using fs = SensorResolutionListRoot;
global using ft = SensorFormatListRoot;
global using fu = SyncModeListRoot;
global using fv = TriggerModeListRoot;
// CameraCR.cs names the SSD sequence parameter block SSDParameter.
global using SSDParameter = Velsalor.Device.Camera.SequenceParameterSSD;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>gcroot&lt;String^&gt;: the strings of FrameGrabberAS (+8, +12, +16) and b.LanguageSupport.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct GcHandleSlot { }
/// <summary>gcroot&lt;cliext.kf^&gt;: FrameGrabberAS +256, the node map of its configuration file.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct ConfigSlot { }
/// <summary>gcroot&lt;Velsalor.Thread.ImageBuffer^&gt;: FrameGrabberAS +212.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct ImageBufferSlot { }
/// <summary>gcroot&lt;Velsalor.Thread.RecordThread^&gt;.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct RecordSlot { }
/// <summary>gcroot&lt;Mutex^&gt;: FrameGrabberAS +272 and +276.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct MutexSlot { }
/// <summary>gcroot&lt;Velsalor.GenAPI.XmlNode.Type^&gt;.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct XmlTypeSlot { }
/// <summary>A gcroot of any list; DisposeGcRoot(GcRoot*) frees it.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct GcRoot { }

// CameraBase +196 to +228, alias fo to fv
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct AcquisitionModeListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct BackupModeSSDListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct GainListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct MultiSlopeModeListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct SensorResolutionListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct SensorFormatListRoot { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct SyncModeListRoot { }
/// <summary>CameraBase +224 (trigger start modes) and +228 (trigger stop modes).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct TriggerModeListRoot { }

/// <summary>gcroot&lt;String^&gt;: CameraBase +128, the model name.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct fn { }

// CamSystem +16 to +36
/// <summary>gcroot&lt;List&lt;Project^&gt;^&gt;: CamSystem +16.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct ga { }
/// <summary>gcroot&lt;Project^&gt;: CamSystem +20, the current project.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct gb { }
/// <summary>gcroot&lt;List&lt;SSDBase^&gt;^&gt;: CamSystem +24, the drives.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct gc { }
/// <summary>gcroot&lt;Application.Logging^&gt;: CamSystem +32.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct gd { }
/// <summary>gcroot&lt;SynchronizationGroup^&gt;: CamSystem +36.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct ge { }

// Camera1900 +436 to +448
/// <summary>gcroot&lt;TcpClient^&gt;: Camera1900 +436.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct hl { }
/// <summary>gcroot&lt;NetworkStream^&gt;: Camera1900 +440.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct hm { }
/// <summary>gcroot&lt;Mutex^&gt;: Camera1900 +444.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct hn { }
/// <summary>gcroot&lt;List&lt;ConnectionData^&gt;^&gt;.</summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass]
internal struct ho { }
