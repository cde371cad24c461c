/*
 * Keeps one shared Localization in a static field. Init builds a new one from a language and a
 * resource file, Delete disposes and clears it, and IsInstance reports whether one is currently
 * stored.
 */
using System;
using System.ComponentModel;
using System.Resources;

using System.Xml.Serialization;

namespace Velsalor.Resource
{
    /**
    * <summary>
    *   Description: localization class
    * </summary>
    *
    **/
    public partial class Localization : IDisposable
    {
        #region PrivatMember
        private static Localization m_instance;
        private ResourceManager m_resManager;
        private Language m_language;
        #endregion

        private string m_language_string;
        private string m_resource_file;

        #region CTOR_DTOR
        /// <summary>
        /// Initialize instance with language and related resource file
        /// </summary>
        /// <param name="language"> selected language </param>
        /// <param name="resource_file"> related resource file </param>
        public static void Init(Language language, String resource_file)
        {
            // Each call replaces whatever instance the field held before.
            m_instance = new Localization(language, resource_file);
        }

        /// <summary>
        /// Delete instance  
        /// </summary>
        public static void Delete()
        {
            // With no stored instance, Delete does nothing, so calling it before Init or twice in
            // a row is harmless.
            if (m_instance != null)
            {
                m_instance.Dispose();
                m_instance = null;
            }
        }

        public static bool IsInstance()
        {
            bool isSomething = false;
            isSomething = m_instance != null ? true : false;
            return isSomething;
        }

        #endregion
        private void Destruct() { }

        #region IDisposable Members
        /// <summary>
        /// Dispose passes true; in both cases this method returns without releasing anything.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime not to finalize an object that has already been disposed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
