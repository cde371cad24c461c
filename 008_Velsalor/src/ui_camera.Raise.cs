/*
 * Raises the form's marker-set-out, frame-rate and auto-snapshot notifications by invoking the
 * delegate held in each handler field, and adds or removes frame-rate and auto-snapshot
 * subscribers. Subscribing goes through synchronized accessors, while raising reads the field once
 * without locking.
 */
namespace Velsalor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ui_camera : Form
    {
        protected void raise_SetMarkerSetOutEvent(object value0, int value1)
        {
            // Copying the field to a local means an unsubscribe on another thread between the null
            // check and the call cannot leave a null delegate to invoke.
            SetMarkerSetOutEventHandler handler = this.m_handlerSetMarkerSetOut;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public event FrameRateChangedEventHandler FrameRateChanged
        {
            // Synchronized on an instance accessor locks this form, so concurrent add and remove
            // calls cannot overwrite each other's result.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_handlerFrameRateChanged = (FrameRateChangedEventHandler)Delegate.Combine(this.m_handlerFrameRateChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns null once the last subscriber is gone, which the raise
                // method's null check handles.
                this.m_handlerFrameRateChanged = (FrameRateChangedEventHandler)Delegate.Remove(this.m_handlerFrameRateChanged, value);
            }
        }

        protected void raise_FrameRateChanged(object value0, int value1)
        {
            FrameRateChangedEventHandler handler = this.m_handlerFrameRateChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public event SnapshotAutoEventHandler SnapshotAutoEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_handlerSnapshotAuto = (SnapshotAutoEventHandler)Delegate.Combine(this.m_handlerSnapshotAuto, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_handlerSnapshotAuto = (SnapshotAutoEventHandler)Delegate.Remove(this.m_handlerSnapshotAuto, value);
            }
        }

        protected void raise_SnapshotAutoEvent(object value0)
        {
            SnapshotAutoEventHandler handler = this.m_handlerSnapshotAuto;
            if (handler != null)
            {
                // Handlers run in subscription order, and an exception from one skips the rest and
                // reaches the caller.
                handler(value0);
            }
        }
    }
}
