namespace Velsalor.Project
{
    /// <summary>
    /// Outcome of Project.Load and its section parsers.
    /// </summary>
    public enum LoadProjectResult
    {
        OK = 0,
        ERROR = 1,
        /// <summary>
        /// The file's version is not one this program reads.
        /// </summary>
        UNKNOWN_VERSION = 2
    }
}
