using System.Runtime.InteropServices;

/// <summary>
/// The camera system's instance members that the camera tab calls: its current project (+20) and
/// its parameters.
/// </summary>
public partial struct CamSystem
{
    /// <summary>The system's parameters: adoptSettings, whether footages take over the camera's settings.</summary>
    public struct Parameters
    {
        public bool adoptSettings;
    }

    /// <summary>The current project, or null when none is open.</summary>
    public unsafe void GetProject(out Velsalor.Project.Project project)
    {
        fixed (CamSystem* self = &this)
        {
            project = Module1.GetCurrentProject((gb*)((byte*)self + 20));
        }
    }

    /// <summary>A footage saved from a camera always takes over the camera's settings (its camera setup).</summary>
    public Parameters GetParameters()
    {
        Parameters parameters = new Parameters();
        parameters.adoptSettings = true;
        return parameters;
    }
}
