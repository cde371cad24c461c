using System;
using System.Globalization;
using System.IO;
using System.Resources;

namespace Velsalor.Resource
{
    public partial class Localization
    {
        private Localization(Language language, string resource_file)
        {
            m_language = language;
            m_resource_file = resource_file;
            switch (language)
            {
                case Language.GERMAN: m_language_string = "de"; break;
                case Language.FRENCH: m_language_string = "fr"; break;
                case Language.CHINESE: m_language_string = "zh"; break;
                default: m_language_string = "en"; break;
            }

            // A string table is loaded only when the named .resources file exists.
            if (!String.IsNullOrEmpty(resource_file) && File.Exists(resource_file))
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(resource_file));
                m_resManager = ResourceManager.CreateFileBasedResourceManager(Path.GetFileNameWithoutExtension(resource_file), folder, null);
            }
        }

        /// <summary>
        /// The translation of key in the active language, or default_text when no translation is loaded.
        /// </summary>
        public static string GetString(string key, string default_text)
        {
            Localization instance = m_instance;
            if (instance == null || instance.m_resManager == null)
                return default_text;

            try
            {
                return instance.m_resManager.GetString(key, new CultureInfo(instance.m_language_string)) ?? default_text;
            }
            catch (MissingManifestResourceException)
            {
                return default_text;
            }
        }
    }
}
