namespace Velsalor
{
    /// <summary>
    /// Which project the program opens at start (Options, Configuration.Application's
    /// StartModeProject, stored as an int).
    /// </summary>
    public enum ProjectStartMode
    {
        Implicit = 0,
        New = 1,
        Last = 2
    }
}
