using System;
using Velsalor;

namespace Velsalor
{
  /// <summary>
  /// Wraps a raw unmanaged pointer without owning it; Dispose here never frees the pointed-to
  /// object.
  /// </summary>
  public class ObjectContainer : IDisposable
	{
    private unsafe void* m_unmanged_object;

    public unsafe ObjectContainer(void* unmanaged_object)
		{
			m_unmanged_object = unmanaged_object;
		}

    public unsafe void* UnmanagedObject()
		{
			return m_unmanged_object;
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Deterministically free memory allocated by instances of this type
		/// </summary>
		public void Dispose()
		{   // Call overridable dispose method
			Dispose(true);
			// Garbage collector doesn't have to free this object anymore
			GC.SuppressFinalize(this);
		}
	}
}
