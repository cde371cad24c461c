/*
 * Maps each Language value to its English display name, so callers get readable text instead of
 * enum identifiers.
 */
namespace Velsalor.Resource
{
    /**
    * <summary>
    *   Description: string converter class
    * </summary>
    **/
    public class Convert
    {
        public static string ToString(Language language)
        {
            switch (language)
            {
                case Language.ENGLISH:
                    return "English";
                case Language.GERMAN:
                    return "German";
                case Language.FRENCH:
                    return "French";
                case Language.CHINESE:
                    return "Chinese";
                // Any value without its own case, such as an integer cast to Language, yields
                // Unknown.
                default:
                    return "Unknown";
            }
        }
    }
}
