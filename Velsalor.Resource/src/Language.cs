namespace Velsalor.Resource
{
    /// <summary>
    /// Languages of the user interface, stored as an int in the settings (0 = English).
    /// </summary>
    public enum Language
    {
        ENGLISH = 0,
        GERMAN = 1,
        FRENCH = 2,
        CHINESE = 3,
        eEnglish = ENGLISH,
    }
}
