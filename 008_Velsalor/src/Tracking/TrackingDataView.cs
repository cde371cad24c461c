/*
 * Keeps an ordered list of TrackingDataOptions together with a selected Type, and lets callers add
 * entries, look them up or remove them by list position or by their tracking object Guid. Clear
 * and both Delete methods dispose each entry they take out, so the view owns what it holds, while
 * Get hands back an entry the list still holds. Clear always resets the selected type to
 * Type.None, and a Delete does the same when it leaves the list empty.
 */
using System;
using System.Collections.Generic;

namespace Velsalor.Tracking
{
    public class TrackingDataView : IDisposable
    {
        /// <summary>
        /// Entries keep insertion order, so an id passed to Get or Delete is a position in this
        /// list, and later entries shift down by one after each removal.
        /// </summary>
        private readonly List<TrackingDataOptions> m_list_tracking_data_options = new List<TrackingDataOptions>();
        private Type m_selected_type = Type.None;

        public TrackingDataView()
        {
        }

        private void ReleaseManagedResources()
        {
        }

        public Type SelectedType
        {
            get { return m_selected_type; }
            set { m_selected_type = value; }
        }

        /// <summary>
        /// Null elements are dropped silently, and duplicates are accepted.
        /// </summary>
        public virtual void Add(TrackingDataOptions element)
        {
            if (element != null)
            {
                m_list_tracking_data_options.Add(element);
            }
        }

        public virtual void Clear()
        {
            if (m_list_tracking_data_options.Count > 0)
            {
                // Removing from the end avoids shifting the remaining items; each entry leaves the
                // list before it is disposed.
                do
                {
                    int idx = m_list_tracking_data_options.Count - 1;
                    TrackingDataOptions options = m_list_tracking_data_options[idx];
                    m_list_tracking_data_options.RemoveAt(idx);
                    if (options != null)
                    {
                        options.Dispose();
                    }
                } while (m_list_tracking_data_options.Count > 0); 
            }

            // Reset even when the list was already empty.
            m_selected_type = Type.None;  
        }

        public virtual int Count()
        {
            return m_list_tracking_data_options.Count;
        }

        public virtual void Delete(ValueType guid)
        {
            if (guid != null)
            {
                for (int idx = 0; idx < m_list_tracking_data_options.Count; idx++)
                {
                    TrackingDataOptions options = m_list_tracking_data_options[idx];
                    // The boxed argument is unboxed with a cast, so a non-null value that is not a
                    // Guid throws InvalidCastException.
                    if (options.TrackingObjectGuid == (Guid) guid)
                    {
                        m_list_tracking_data_options.RemoveAt(idx);
                        if (options != null)
                        {
                            options.Dispose();
                        }
                        // Only the first entry with a matching Guid is removed and disposed.
                        break;
                    }
                }

                // Runs even when no entry matched, so the selected type is also reset if the list
                // was empty before the call.
                if (m_list_tracking_data_options.Count == 0)
                {
                    m_selected_type = Type.None;
                }
            }
        }

        public virtual void Delete(int id)
        {
            // Out-of-range ids are ignored; with three entries, Delete(3) or Delete(-1) changes
            // nothing.
            if (id >= 0 && id < m_list_tracking_data_options.Count)
            {
                TrackingDataOptions options = m_list_tracking_data_options[id];
                m_list_tracking_data_options.RemoveAt(id);
                if (options != null)
                {
                    options.Dispose();
                }
                if (m_list_tracking_data_options.Count == 0)
                {
                    m_selected_type = Type.None;
                }
            }
        }

        /// <summary>
        /// Returns the first entry whose TrackingObjectGuid matches, or null when the argument is
        /// null or nothing matches.
        /// </summary>
        public virtual TrackingDataOptions Get(ValueType guid)
        {
            TrackingDataOptions options = null;
         
            if (guid != null)
            {
                for (int idx = 0; idx < m_list_tracking_data_options.Count; idx++)
                {
                    TrackingDataOptions temp_options = m_list_tracking_data_options[idx];
                    if (temp_options.TrackingObjectGuid == (Guid)guid)
                    {
                        options = temp_options;
                        break; 
                    }
                }
            }

            return options;
        }

        public virtual TrackingDataOptions Get(int id)
        {
            TrackingDataOptions options = null;

            // An out-of-range id yields null rather than an exception.
            if (id >= 0 && id < m_list_tracking_data_options.Count)
            {
                options = m_list_tracking_data_options[id];
            }

            return options;
        }

        #region Implementation of IDisposable

        /// <summary>
        /// With disposing true this only calls ReleaseManagedResources; held entries are disposed
        /// only through Clear or Delete.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
        }

        public void Dispose()
        {
            // Take yourself off of the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
