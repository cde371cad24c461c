namespace Velsalor
{
    #region Velsalor.ProjectStartMode
    /// <summary>
    /// Which project the program opens at start; stored as an int by
    /// Configuration.Application.StartModeProject.
    /// </summary>
    public enum ProjectStartMode
    {
        Implicit = 0,   // no project
        New = 1,        // a new project
        Last = 2        // the project opened last
    }
    #endregion
}
