/*
 * Pairs a display string with a TrackingObject, with ToString returning the string so that
 * anything rendering the item as text shows it. Name-overloaded getter and setter methods stand in
 * for properties.
 */
using System;
using Velsalor.Tracking;

namespace Velsalor.DotNet.WinForm
{
    class TrackingItem : IDisposable
    {
        private Velsalor.Tracking.TrackingObject m_value;
        private string m_text;

        public TrackingItem(string text, Velsalor.Tracking.TrackingObject value)
        {
            m_text = text;
            m_value = value;
        }

        #region IDisposable Members

        private void Cleanup()
        {

        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // This class declares no finalizer, so suppression only matters for a subclass that
            // adds one.
            GC.SuppressFinalize(this);
        }

        #endregion

        public void Text(string text)
        {
            m_text = text;
        }

        public string Text()
        {
            return m_text;
        }

        public void Value(TrackingObject value)
        {
            m_value = value;
        }

        public TrackingObject Value()
        {
            return m_value;
        }

        /// <summary>
        /// Returns the stored text unchanged, so a null text gives a null result.
        /// </summary>
        public override string ToString()
        {
            return m_text;
        }
    }
}
