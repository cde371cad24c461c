namespace Velsalor.ProjectList
{
    /// <summary>
    /// Kinds of nodes in the project tree.
    /// </summary>
    public enum ElementType
    {
        PROJECT = 0,
        CAMERA_SETUPS = 1,
        CAMERA_SETUP = 2,
        FOOTAGES = 3,
        FOOTAGE = 4,
        FOOTAGE_GROUP = 5,
        SYNC_GROUP = 6
    }
}
