/*
 * A named list of Footage that also stores an image count and a trigger position as plain values,
 * with no checks on them. Its Dispose runs an empty Cleanup, so the Footage objects it contains
 * are not disposed by the group.
 */
using System;
using System.Collections.Generic;
using Velsalor.Device;

namespace Velsalor.Project
{
    public class FootageGroup : List<Footage>, IDisposable
    {
        #region Attributes

        private String m_name;
        private Int64 m_nof_images;
	    private Int64 m_trigger_position;

        #endregion

        /// <summary>
        /// All three values are stored as given, with no range checks.
        /// </summary>
        public FootageGroup(String name, Int64 nof_images, Int64 trigger_position)
        {
            m_name = name;
            m_nof_images = nof_images;
            m_trigger_position = trigger_position;
        }

        public FootageGroup(String name)
        {
            m_name = name;
            m_nof_images = 0;
            m_trigger_position = 0;
        }

        /// <summary>
        /// The name starts as an empty string, not null.
        /// </summary>
        public FootageGroup()
        {
            m_name = "";
            m_nof_images = 0;
            m_trigger_position = 0;
        }

        private void Cleanup()
        {
        }

        #region Attribute access functions

        public void Name(String name)
        {
            m_name = name;
        }

        public String Name()
        {
            return m_name;
        }

        public void TriggerPosition(Int64 trigger_position)
        {
            m_trigger_position = trigger_position;
        }

        public Int64 TriggerPosition()
        {
            return m_trigger_position;
        }

        public void NumberOfImages(Int64 nof_images)
        {
            m_nof_images = nof_images;
        }

        public Int64 NumberOfImages()
        {
            return m_nof_images;
        }

        #endregion

        /// <summary>
        /// With disposing true this only calls the empty Cleanup. The footages in the list are left
        /// alone.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
