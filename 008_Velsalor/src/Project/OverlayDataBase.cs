namespace Velsalor.Project
{
    /// <summary>
    /// What an overlay is given to draw besides its own settings, such as the sequence parameter
    /// overlay's image number and time. Overlays that need nothing are given null.
    /// </summary>
    public class OverlayDataBase
    {
    }
}
