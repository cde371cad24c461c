/*
 * Abstract contract for a drive that holds sequences of frames: a subclass is initialized with an
 * identifier, reports a sequence count, selects a current sequence, fills a SequenceHeader for a
 * sequence and copies single frames into a caller's buffer.
 */
using System;
using std;

namespace Velsalor.Drive
{
    public abstract class SSDBase : IDisposable
    {
        public abstract int Initialize(int identifier);
        public abstract int Identifier();
        public abstract UInt64 GetSequenceNumber();
        public abstract int SetCurrentSeq(UInt64 seq_id);
        public abstract int GetSequenceHeader(UInt64 seq_id, SequenceHeader header);
        /// <summary>
        /// The frame data goes through the raw buffer pointer supplied by the caller, while its
        /// time marker comes back through the ref argument.
        /// </summary>
        public unsafe abstract int GetFrame(UInt64 frame, ref UInt64 time_marker, byte* buffer);
        public abstract int DeleteSequences(Int32 n);
        public abstract int EditDescription(String description);
        public abstract int GetDescription(ref String description);
        unsafe private void Destruct()
        {
        }

        /// <summary>
        /// Empty here, so Dispose releases nothing unless a subclass overrides this method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
