using System;

namespace Velsalor
{
    /// <summary>
    /// Releases objects and clears the references to them.
    /// </summary>
    static class DisposeHelper
    {
        /// <summary>
        /// Disposes the object if it is disposable and sets the reference to null.
        /// </summary>
        internal static void SafeDispose<T>(ref T item) where T : class
        {
            // Works on a local copy so the ref is read once before disposing.
            T current = item;
            if (current != null)
            {
                IDisposable disposable = current as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                // The reference is cleared even when the object is not disposable, so a second
                // call does nothing.
                item = null;
            }
        }
    }
}
