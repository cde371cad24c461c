/*
 * Each event here stores its subscribers in a delegate field declared elsewhere in the class, and
 * its add and remove blocks are written out by hand instead of being generated. Both blocks are
 * marked Synchronized, so on one control every subscribe and unsubscribe locks the control
 * instance and runs one at a time. Each raise_ method reads its field once. When a handler is
 * attached, it calls the whole invocation list synchronously on the caller's thread and passes the
 * arguments through unchanged. Raising an event that has no subscriber does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using Velsalor.Device.Camera;

namespace Velsalor
{
    /// <summary>
    /// The camera tab's events over the handler fields of ui_camera.cs, and their raisers. In a sync
    /// group the *Event requests (live, record, playback, markers, modes) go to the main window,
    /// which passes them to every camera of the group.
    /// </summary>
    public unsafe partial class ui_camera
    {
        /// <summary>
        /// Footage saved hands subscribers an object and two uint values. Nothing here checks or
        /// limits the numbers; they arrive exactly as the raiser passes them.
        /// </summary>
        public event CameraMemoryFootageSavedEventHandler CameraMemoryFootageSaved
        {
            // Synchronized on an instance accessor locks this, so other code that locks the
            // control shares the same monitor with these accessors.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerCameraMemoryFootageSaved = (CameraMemoryFootageSavedEventHandler)Delegate.Combine(this.m_handlerCameraMemoryFootageSaved, value); }
            // Delegate.Remove drops the last matching occurrence of value. Removing a handler that
            // was never added leaves the field unchanged, and removing the only one sets the field
            // back to null.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerCameraMemoryFootageSaved = (CameraMemoryFootageSavedEventHandler)Delegate.Remove(this.m_handlerCameraMemoryFootageSaved, value); }
        }

        /// <summary>
        /// Protected, so only this control and classes derived from it can fire the event.
        /// </summary>
        protected void raise_CameraMemoryFootageSaved(object value0, uint value1, uint value2)
        {
            // The field is copied to a local first. A remove on another thread between the null
            // test and the call can set the field to null, but the local still holds the list that
            // was read.
            CameraMemoryFootageSavedEventHandler handler = this.m_handlerCameraMemoryFootageSaved;
            if (handler != null)
            {
                // Handlers run in subscription order. If one throws, the handlers after it are
                // skipped and the exception reaches the caller of the raiser.
                handler(value0, value1, value2);
            }
        }

        /// <summary>
        /// Setup load click carries a single object argument and nothing else.
        /// </summary>
        public event CameraSetupLoadClickEventHandler CameraSetupLoadClick
        {
            // Delegate.Combine with a null field returns value itself, so the first subscriber
            // needs no special case.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerCameraSetupLoadClick = (CameraSetupLoadClickEventHandler)Delegate.Combine(this.m_handlerCameraSetupLoadClick, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerCameraSetupLoadClick = (CameraSetupLoadClickEventHandler)Delegate.Remove(this.m_handlerCameraSetupLoadClick, value); }
        }

        /// <summary>
        /// Same snapshot-then-invoke shape as every raiser in this class.
        /// </summary>
        protected void raise_CameraSetupLoadClick(object value0)
        {
            CameraSetupLoadClickEventHandler handler = this.m_handlerCameraSetupLoadClick;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// Save click has the same shape as load click but its own field, so subscribing to one
        /// never receives the other.
        /// </summary>
        public event CameraSetupSaveClickEventHandler CameraSetupSaveClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerCameraSetupSaveClick = (CameraSetupSaveClickEventHandler)Delegate.Combine(this.m_handlerCameraSetupSaveClick, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerCameraSetupSaveClick = (CameraSetupSaveClickEventHandler)Delegate.Remove(this.m_handlerCameraSetupSaveClick, value); }
        }

        /// <summary>
        /// Raising save does not touch the load handlers, and the reverse also holds.
        /// </summary>
        protected void raise_CameraSetupSaveClick(object value0)
        {
            CameraSetupSaveClickEventHandler handler = this.m_handlerCameraSetupSaveClick;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// EnableParentForm pairs the object with a bool.
        /// </summary>
        public event EnableParentFormEventHandler EnableParentForm
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerEnableParentForm = (EnableParentFormEventHandler)Delegate.Combine(this.m_handlerEnableParentForm, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerEnableParentForm = (EnableParentFormEventHandler)Delegate.Remove(this.m_handlerEnableParentForm, value); }
        }

        /// <summary>
        /// The bool is forwarded as given and no earlier value is remembered, so raising true twice
        /// calls the handlers twice.
        /// </summary>
        protected void raise_EnableParentForm(object value0, bool value1)
        {
            EnableParentFormEventHandler handler = this.m_handlerEnableParentForm;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Save to project carries a camera pointer and two strings along with the object.
        /// </summary>
        public event FootageSaveToProjectEventHandler FootageSaveToProject
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerFootageSaveToProject = (FootageSaveToProjectEventHandler)Delegate.Combine(this.m_handlerFootageSaveToProject, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerFootageSaveToProject = (FootageSaveToProjectEventHandler)Delegate.Remove(this.m_handlerFootageSaveToProject, value); }
        }

        /// <summary>
        /// The CameraBase pointer and both strings go through without a null check, so handlers
        /// receive exactly what the caller passed, null included.
        /// </summary>
        protected void raise_FootageSaveToProject(object value0, CameraBase* value1, string value2, string value3)
        {
            FootageSaveToProjectEventHandler handler = this.m_handlerFootageSaveToProject;
            if (handler != null)
            {
                handler(value0, value1, value2, value3);
            }
        }

        /// <summary>
        /// RecordingStarted and RecordingStopped carry no camera pointer, unlike RecordStartEvent
        /// and RecordStopEvent further down. The two pairs are separate events with separate
        /// fields.
        /// </summary>
        public event RecordingStartedEventHandler RecordingStarted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerRecordingStarted = (RecordingStartedEventHandler)Delegate.Combine(this.m_handlerRecordingStarted, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerRecordingStarted = (RecordingStartedEventHandler)Delegate.Remove(this.m_handlerRecordingStarted, value); }
        }

        /// <summary>
        /// Subscribers get only the object argument, so the raiser names no camera.
        /// </summary>
        protected void raise_RecordingStarted(object value0)
        {
            RecordingStartedEventHandler handler = this.m_handlerRecordingStarted;
            if (handler != null)
            {
                handler(value0);
            }
        }

        public event RecordingStoppedEventHandler RecordingStopped
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerRecordingStopped = (RecordingStoppedEventHandler)Delegate.Combine(this.m_handlerRecordingStopped, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerRecordingStopped = (RecordingStoppedEventHandler)Delegate.Remove(this.m_handlerRecordingStopped, value); }
        }

        /// <summary>
        /// Mirrors raise_RecordingStarted with its own field.
        /// </summary>
        protected void raise_RecordingStopped(object value0)
        {
            RecordingStoppedEventHandler handler = this.m_handlerRecordingStopped;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// ProjectSave takes one object argument, like the click events.
        /// </summary>
        public event ProjectSaveEventHandler ProjectSave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerProjectSave = (ProjectSaveEventHandler)Delegate.Combine(this.m_handlerProjectSave, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerProjectSave = (ProjectSaveEventHandler)Delegate.Remove(this.m_handlerProjectSave, value); }
        }

        protected void raise_ProjectSave(object value0)
        {
            ProjectSaveEventHandler handler = this.m_handlerProjectSave;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// LiveStartEvent pairs the camera pointer with a bool, while LiveStopEvent below pairs it
        /// with an int. A subscriber must use the matching delegate type for each.
        /// </summary>
        public event LiveStartEventHandler LiveStartEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerLiveStart = (LiveStartEventHandler)Delegate.Combine(this.m_handlerLiveStart, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerLiveStart = (LiveStartEventHandler)Delegate.Remove(this.m_handlerLiveStart, value); }
        }

        /// <summary>
        /// All three arguments pass through untouched, including a null camera pointer.
        /// </summary>
        protected void raise_LiveStartEvent(object value0, CameraBase* value1, bool value2)
        {
            LiveStartEventHandler handler = this.m_handlerLiveStart;
            if (handler != null)
            {
                handler(value0, value1, value2);
            }
        }

        /// <summary>
        /// Live stop's third argument is an int, where live start's is a bool.
        /// </summary>
        public event LiveStopEventHandler LiveStopEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerLiveStop = (LiveStopEventHandler)Delegate.Combine(this.m_handlerLiveStop, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerLiveStop = (LiveStopEventHandler)Delegate.Remove(this.m_handlerLiveStop, value); }
        }

        /// <summary>
        /// The int is forwarded unchanged; its meaning is agreed between the raiser and the
        /// handlers.
        /// </summary>
        protected void raise_LiveStopEvent(object value0, CameraBase* value1, int value2)
        {
            LiveStopEventHandler handler = this.m_handlerLiveStop;
            if (handler != null)
            {
                handler(value0, value1, value2);
            }
        }

        /// <summary>
        /// Playback start has the same argument shape as live start: object, camera pointer and
        /// bool.
        /// </summary>
        public event PlayBackStartEventHandler PlayBackStartEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackStart = (PlayBackStartEventHandler)Delegate.Combine(this.m_handlerPlayBackStart, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackStart = (PlayBackStartEventHandler)Delegate.Remove(this.m_handlerPlayBackStart, value); }
        }

        /// <summary>
        /// Each of start, stop, skips, previous and next keeps its own handler field, so one
        /// request never reaches another request's subscribers.
        /// </summary>
        protected void raise_PlayBackStartEvent(object value0, CameraBase* value1, bool value2)
        {
            PlayBackStartEventHandler handler = this.m_handlerPlayBackStart;
            if (handler != null)
            {
                handler(value0, value1, value2);
            }
        }

        /// <summary>
        /// Stop, skip to begin, skip to end, previous and next all carry just the object and a
        /// camera pointer.
        /// </summary>
        public event PlayBackStopEventHandler PlayBackStopEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackStop = (PlayBackStopEventHandler)Delegate.Combine(this.m_handlerPlayBackStop, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackStop = (PlayBackStopEventHandler)Delegate.Remove(this.m_handlerPlayBackStop, value); }
        }

        protected void raise_PlayBackStopEvent(object value0, CameraBase* value1)
        {
            PlayBackStopEventHandler handler = this.m_handlerPlayBackStop;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Skip to begin is a separate event from skip to end, each with its own field.
        /// </summary>
        public event PlayBackSkipToBeginEventHandler PlayBackSkipToBeginEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackSkipToBegin = (PlayBackSkipToBeginEventHandler)Delegate.Combine(this.m_handlerPlayBackSkipToBegin, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackSkipToBegin = (PlayBackSkipToBeginEventHandler)Delegate.Remove(this.m_handlerPlayBackSkipToBegin, value); }
        }

        protected void raise_PlayBackSkipToBeginEvent(object value0, CameraBase* value1)
        {
            PlayBackSkipToBeginEventHandler handler = this.m_handlerPlayBackSkipToBegin;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Counterpart of the skip-to-begin event.
        /// </summary>
        public event PlayBackSkipToEndEventHandler PlayBackSkipToEndEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackSkipToEnd = (PlayBackSkipToEndEventHandler)Delegate.Combine(this.m_handlerPlayBackSkipToEnd, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackSkipToEnd = (PlayBackSkipToEndEventHandler)Delegate.Remove(this.m_handlerPlayBackSkipToEnd, value); }
        }

        protected void raise_PlayBackSkipToEndEvent(object value0, CameraBase* value1)
        {
            PlayBackSkipToEndEventHandler handler = this.m_handlerPlayBackSkipToEnd;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Previous and next carry no step count, only the object and the camera pointer.
        /// </summary>
        public event PlayBackPrevEventHandler PlayBackPrevEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackPrev = (PlayBackPrevEventHandler)Delegate.Combine(this.m_handlerPlayBackPrev, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackPrev = (PlayBackPrevEventHandler)Delegate.Remove(this.m_handlerPlayBackPrev, value); }
        }

        protected void raise_PlayBackPrevEvent(object value0, CameraBase* value1)
        {
            PlayBackPrevEventHandler handler = this.m_handlerPlayBackPrev;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Counterpart of the previous event.
        /// </summary>
        public event PlayBackNextEventHandler PlayBackNextEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackNext = (PlayBackNextEventHandler)Delegate.Combine(this.m_handlerPlayBackNext, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackNext = (PlayBackNextEventHandler)Delegate.Remove(this.m_handlerPlayBackNext, value); }
        }

        protected void raise_PlayBackNextEvent(object value0, CameraBase* value1)
        {
            PlayBackNextEventHandler handler = this.m_handlerPlayBackNext;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Speed changes carry a double and no camera pointer, so the raiser names no camera.
        /// </summary>
        public event PlayBackSpeedChangedEventHandler PlayBackSpeedChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackSpeedChanged = (PlayBackSpeedChangedEventHandler)Delegate.Combine(this.m_handlerPlayBackSpeedChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackSpeedChanged = (PlayBackSpeedChangedEventHandler)Delegate.Remove(this.m_handlerPlayBackSpeedChanged, value); }
        }

        /// <summary>
        /// The double is passed through as given, with no range check, so zero or negative values
        /// reach the handlers.
        /// </summary>
        protected void raise_PlayBackSpeedChangedEvent(object value0, double value1)
        {
            PlayBackSpeedChangedEventHandler handler = this.m_handlerPlayBackSpeedChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Image selection carries an int and no camera pointer.
        /// </summary>
        public event PlayBackSelectImageEventHandler PlayBackSelectImageEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerPlayBackSelectImage = (PlayBackSelectImageEventHandler)Delegate.Combine(this.m_handlerPlayBackSelectImage, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerPlayBackSelectImage = (PlayBackSelectImageEventHandler)Delegate.Remove(this.m_handlerPlayBackSelectImage, value); }
        }

        /// <summary>
        /// The int is forwarded unchecked; negative values also reach the handlers.
        /// </summary>
        protected void raise_PlayBackSelectImageEvent(object value0, int value1)
        {
            PlayBackSelectImageEventHandler handler = this.m_handlerPlayBackSelectImage;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Record start and record stop both pair the camera pointer with an int.
        /// </summary>
        public event RecordStartEventHandler RecordStartEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerRecordStart = (RecordStartEventHandler)Delegate.Combine(this.m_handlerRecordStart, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerRecordStart = (RecordStartEventHandler)Delegate.Remove(this.m_handlerRecordStart, value); }
        }

        /// <summary>
        /// Pointer and int are forwarded unchanged.
        /// </summary>
        protected void raise_RecordStartEvent(object value0, CameraBase* value1, int value2)
        {
            RecordStartEventHandler handler = this.m_handlerRecordStart;
            if (handler != null)
            {
                handler(value0, value1, value2);
            }
        }

        /// <summary>
        /// Its own field, separate from RecordingStopped.
        /// </summary>
        public event RecordStopEventHandler RecordStopEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerRecordStop = (RecordStopEventHandler)Delegate.Combine(this.m_handlerRecordStop, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerRecordStop = (RecordStopEventHandler)Delegate.Remove(this.m_handlerRecordStop, value); }
        }

        protected void raise_RecordStopEvent(object value0, CameraBase* value1, int value2)
        {
            RecordStopEventHandler handler = this.m_handlerRecordStop;
            if (handler != null)
            {
                handler(value0, value1, value2);
            }
        }

        /// <summary>
        /// Record trigger carries only the object and a camera pointer.
        /// </summary>
        public event RecordTriggerEventHandler RecordTriggerEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerRecordTrigger = (RecordTriggerEventHandler)Delegate.Combine(this.m_handlerRecordTrigger, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerRecordTrigger = (RecordTriggerEventHandler)Delegate.Remove(this.m_handlerRecordTrigger, value); }
        }

        protected void raise_RecordTriggerEvent(object value0, CameraBase* value1)
        {
            RecordTriggerEventHandler handler = this.m_handlerRecordTrigger;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// The two mode events take only the object argument, so the raiser names neither a camera
        /// nor a mode value.
        /// </summary>
        public event SetModeCameraMemoryEventHandler SetModeCameraMemoryEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerSetModeCameraMemory = (SetModeCameraMemoryEventHandler)Delegate.Combine(this.m_handlerSetModeCameraMemory, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerSetModeCameraMemory = (SetModeCameraMemoryEventHandler)Delegate.Remove(this.m_handlerSetModeCameraMemory, value); }
        }

        protected void raise_SetModeCameraMemoryEvent(object value0)
        {
            SetModeCameraMemoryEventHandler handler = this.m_handlerSetModeCameraMemory;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// Acquisition mode is kept apart from memory mode, each with its own field.
        /// </summary>
        public event SetModeCameraAcquisitionEventHandler SetModeCameraAcquisitionEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerSetModeCameraAcquisition = (SetModeCameraAcquisitionEventHandler)Delegate.Combine(this.m_handlerSetModeCameraAcquisition, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerSetModeCameraAcquisition = (SetModeCameraAcquisitionEventHandler)Delegate.Remove(this.m_handlerSetModeCameraAcquisition, value); }
        }

        protected void raise_SetModeCameraAcquisitionEvent(object value0)
        {
            SetModeCameraAcquisitionEventHandler handler = this.m_handlerSetModeCameraAcquisition;
            if (handler != null)
            {
                handler(value0);
            }
        }

        /// <summary>
        /// Marker in carries an int with the object.
        /// </summary>
        public event SetMarkerSetInEventHandler SetMarkerSetInEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerSetMarkerSetIn = (SetMarkerSetInEventHandler)Delegate.Combine(this.m_handlerSetMarkerSetIn, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerSetMarkerSetIn = (SetMarkerSetInEventHandler)Delegate.Remove(this.m_handlerSetMarkerSetIn, value); }
        }

        /// <summary>
        /// The int is forwarded unchecked.
        /// </summary>
        protected void raise_SetMarkerSetInEvent(object value0, int value1)
        {
            SetMarkerSetInEventHandler handler = this.m_handlerSetMarkerSetIn;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Marker out is the counterpart of marker in and has its own handler field.
        /// </summary>
        public event SetMarkerSetOutEventHandler SetMarkerSetOutEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.m_handlerSetMarkerSetOut = (SetMarkerSetOutEventHandler)Delegate.Combine(this.m_handlerSetMarkerSetOut, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.m_handlerSetMarkerSetOut = (SetMarkerSetOutEventHandler)Delegate.Remove(this.m_handlerSetMarkerSetOut, value); }
        }
    }
}
