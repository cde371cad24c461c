/*
 * Holds one recorded image sequence: its metadata, display settings and project-file values, and
 * the overlays, measurements, tracking objects and tracking data views attached to it. Images are
 * read one at a time from the sequence file through C runtime file calls on a handle kept in
 * m_file. GetImage and Close both take the instance lock, so a read cannot be interleaved with a
 * close. Deleting a tracking object also removes its entries from every data view by Guid. Dispose
 * closes the file, disposes every attached item, and then disposes the processing parameter and
 * camera setup, which the footage owns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Velsalor.Project
{
    public partial class Footage: IDisposable
    {
        #region Attributes

        /// <summary>
        /// Starts false. SetNotAvailable resets it and IsAvailable reports it.
        /// </summary>
        private Boolean m_available = false;
        private Int32 m_bayerFormat;
        private String m_sequenceFile;
        private String m_name;
        private Int32 m_resolutionX;
        private Int32 m_resolutionY;
        private UInt32 m_numberOfImages;
        private Int32 m_bitsPerPixel;
        private Int32 m_colorMode;
        /// <summary>
        /// Owned by the footage. The setter disposes a replaced setup, and Dispose disposes the
        /// current one.
        /// </summary>
        private CameraSetup m_cameraSetup;
        private ProcessingParameter m_processingParameter;
        /// <summary>
        /// Every Delete and Clear method disposes each removed overlay that implements IDisposable.
        /// Add, Get and Delete return -1 or null when this list is null.
        /// </summary>
        private List<OverlayBase> m_overlays;

        // project file entries
        private Int32 m_exposure_time;
        private Int32 m_triggerPosition;
        private Int32 m_acquisitionMode;
        private Int32 m_numberOfSequences;
        private Int32 m_fps;
        private Double m_fpsReal;
        private Double m_display_rotation;
        private Boolean m_display_mirror_horizontal;
        private Boolean m_display_mirror_vertical;
        private String m_description;
        /// <summary>
        /// Copied into each tracking object when it is added. Objects added earlier keep the value
        /// they received then.
        /// </summary>
        private UInt64 m_timemarker_reference;
        private UInt64 m_offset;
        private Boolean m_triggered_by_software;
        private Boolean m_slave_sequence;

        // runtime
        private UInt32 m_currentImage;

        /// <summary>
        /// C runtime FILE handle for the sequence file, or null when closed. It is only touched
        /// inside methods holding the instance lock.
        /// </summary>
        private unsafe _iobuf* m_file;

        private Object m_parent;

        /// <summary>
        /// Items in these three lists are owned. Each delete and each clear disposes what it
        /// removes.
        /// </summary>
        private List<Velsalor.Measurement.Measurement> m_measurements;
        private List<Velsalor.Tracking.TrackingObject> m_tracking_objects;
        private List<Velsalor.Tracking.TrackingDataView> m_tracking_data_views;

        #endregion

        /// <summary>
        /// The file is closed first; Close waits for any GetImage running on another thread. The
        /// lists are then emptied, with each item disposed. Data views go last, after the tracking
        /// objects whose entries they hold.
        /// </summary>
        private void Cleanup()
        {
            Close();
            ClearOverlays();
            ClearMeasurements();
            ClearTrackingObjects();
            ClearTrackingDataViews();
            
        }

        #region Access Functions

        public Int32 BayerFormat()
        {
            return m_bayerFormat;
        }

        public void BayerFormat(Int32 format)
        {
            m_bayerFormat = format;
        }

        public String Name()
        {
            return m_name;
        }

        public void Name(String name)
        {
            m_name = name;
        }

        public Int32 ResolutionX()
        {
            return m_resolutionX;
        }

        public void ResolutionX(Int32 resolutionX)
        {
            m_resolutionX = resolutionX;
        }

        public Int32 ResolutionY()
        {
            return m_resolutionY;
        }

        public void ResolutionY(Int32 resolutionY)
        {
           m_resolutionY = resolutionY;
        }

        /// <summary>
        /// After this call, IsAvailable returns false until m_available is set again.
        /// </summary>
        public void SetNotAvailable()
        {
            m_available = false;
        }

        public UInt32 NumberOfImages()
        {
            return m_numberOfImages;
        }

        public void NumberOfImages(UInt32 numberOfImages)
        {
            m_numberOfImages = numberOfImages;
        }

       public Int32 ColorMode()
        {
            return m_colorMode;
        }

        public void ColorMode(Int32 colorMode)
        {
            m_colorMode = colorMode;
        }

        public CameraSetup CameraSetup()
        {
            return m_cameraSetup;
        }

        /// <summary>
        /// Takes over the new setup and disposes the one it replaces. Passing the same instance
        /// again leaves it alive.
        /// </summary>
        public void CameraSetup(CameraSetup cameraSetup)
        {
            CameraSetup previous = m_cameraSetup;
            try
            {
                m_cameraSetup = cameraSetup;
            }
            finally
            {
                if ((previous != null) && (previous != cameraSetup))
                {
                    previous.Dispose();
                }
            }
        }

        public ProcessingParameter ProcessingParameter()
        {
            return m_processingParameter;
        }

        /// <summary>
        /// Assigning null clears the parameter and disposes the previous one. Passing the instance
        /// already held keeps it alive.
        /// </summary>
        public void ProcessingParameter(ProcessingParameter processingParameter)
        {
            ProcessingParameter previous = m_processingParameter;
            m_processingParameter = processingParameter;
            if ((previous != null) && (previous != processingParameter))
            {
                previous.Dispose();
            }
        }

        /// <summary>
        /// Like ProcessingParameter, this takes over the new parameter and disposes the one it
        /// replaces.
        /// </summary>
        public void AssignProcessingParameter(ProcessingParameter processingParameter)
        {
            ProcessingParameter previous = m_processingParameter;
            try
            {
                m_processingParameter = processingParameter;
            }
            finally
            {
                if ((previous != null) && (previous != processingParameter))
                {
                    previous.Dispose();
                }
            }
        }

        public void SequenceFile(String fileName)
        {
            m_sequenceFile = fileName;
        }

        public String SequenceFile()
        {
            return m_sequenceFile;
        }

        public Int32 BitsPerPixel()
        {
            return m_bitsPerPixel;
        }

        public void BitsPerPixel(Int32 bitsPerPixel)
        {
            m_bitsPerPixel = bitsPerPixel;
        }

        public Int32 ExposureTime()
        {
            return m_exposure_time;
        }

        public void ExposureTime(Int32 exposure_time)
        {
            m_exposure_time = exposure_time;
        }

        public Int32 TriggerPosition()
        {
            return m_triggerPosition;
        }

        public void TriggerPosition(Int32 trigger_position)
        {
            m_triggerPosition = trigger_position;
        }

        public Int32 AcquisitionMode()
        {
            return m_acquisitionMode;
        }

        public void AcquisitionMode(Int32 acquisition_mode)
        {
            m_acquisitionMode = acquisition_mode;
        }

        public Int32 NumberOfSequences()
        {
            return m_numberOfSequences;
        }

        public void NumberOfSequences(Int32 number_of_sequences)
        {
            m_numberOfSequences = number_of_sequences;
        }

        public Int32 Framerate()
        {
            return m_fps;
        }

        public void Framerate(Int32 fps)
        {
            m_fps = fps;
        }

        public Double FramerateReal()
        {
            return m_fpsReal;
        }

        public void FramerateReal(Double fps_real)
        {
            m_fpsReal = fps_real;
        }

        public String Description()
        {
            return m_description;
        }

        public void Description(String description)
        {
            m_description = description;
        }

        public UInt64 TimemarkerReference()
        {
            return m_timemarker_reference;
        }

        public void TimemarkerReference(UInt64 timemarker_reference)
        {
            m_timemarker_reference = timemarker_reference;
        }

        public UInt64 Offset()
        {
            return m_offset;
        }

        public void Offset(UInt64 offset)
        {
            m_offset = offset;
        }

        public Double DisplayRotation()
        {
            return m_display_rotation;
        }

        public void DisplayRotation(Double rotation)
        {
            m_display_rotation = rotation;
        }

        public Boolean DisplayMirrorHorizontal()
        {
            return m_display_mirror_horizontal;
        }

        public void DisplayMirrorHorizontal(Boolean enabled)
        {
            m_display_mirror_horizontal = enabled;
        }

        public Boolean DisplayMirrorVertical()
        {
            return m_display_mirror_vertical;
        }

        public void DisplayMirrorVertical(Boolean enabled)
        {
            m_display_mirror_vertical = enabled;
        }

        public Boolean TriggeredBySoftware()
        {
            return m_triggered_by_software;
        }

        public void TriggeredBySoftware(Boolean enabled)
        {
            m_triggered_by_software = enabled;
        }

        public Boolean SlaveSequence()
        {
            return m_slave_sequence;
        }

        public void SlaveSequence(Boolean enabled)
        {
            m_slave_sequence = enabled;
        }
        #endregion

        #region Functional interface

        public Boolean IsAvailable()
        {
            return m_available;
        }

        /// <summary>
        /// Reads image i from the open sequence file into the caller's buffers. Returns false when
        /// the file cannot be opened, i is out of range, or the seek or a read fails.
        /// </summary>
        // The seek and the reads share one file position: the tab's read and tracking threads take turns.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public unsafe Boolean GetImage(UInt32 i, SByte* image, UInt64* time_marker)
        {
            Boolean ret = false;
            // Open must give a usable handle before anything is read. If it fails, the method
            // returns false without touching the buffers.
            if (Open())
            {
                // Valid indices run from 0 to m_numberOfImages - 1. With zero images, every call
                // returns false.
                if (i < m_numberOfImages)
                {
                    ret = true;
                    // Recorded before the seek and reads, so it holds i even when a read then
                    // fails.
                    m_currentImage = i;
                    // Each record is an 8-byte time marker followed by width * height bytes of
                    // image data. The image buffer must hold at least item_size bytes.
                    UInt32 item_size = (UInt32)(m_resolutionY * m_resolutionX);
                    // The cast to UInt64 happens before the multiply, so offsets past 4 GiB stay
                    // correct. Example: 1024 x 768 gives item_size 786432 and a record size of
                    // 786440, so image 3 starts at byte 2359320.
                    UInt64 position = (UInt64)(item_size + 8) * i;
                    // Origin 0 is SEEK_SET, which makes the offset absolute from the start of the
                    // file. A nonzero return means the seek failed.
                    if (global::Module1._fseeki64(m_file, (long)position, 0) != 0)
                    {
                        ret = false;
                    }
                    else if (global::Module1.fread((UInt64*)time_marker, 8, 1, m_file) < 1)
                    {
                        // Reached when the time marker, read as one 8-byte item, comes back short,
                        // for example at the end of a truncated file.
                        ret = false;
                    }
                    else if (global::Module1.fread(image, 1, item_size, m_file) < item_size)
                    {
                        // The image is read with element size 1, so fread's result is a byte
                        // count. A short read leaves the buffer partly filled, and the method
                        // returns false.
                        ret = false;
                    }
                }
            }
            return ret;
        }

        public Int32 GetNumberOfOverlays()
        {
            return m_overlays.Count;
        }

        /// <summary>
        /// Returns null, not an exception, for a negative or too-large index or a null list.
        /// </summary>
        public OverlayBase GetOverlay(Int32 number)
        {
            OverlayBase ret = null;
            List<OverlayBase> overlays = m_overlays;
            if (overlays != null)
            {
                if ((number >= 0) && (number < overlays.Count))
                {
                    ret = m_overlays[number];
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 on success and -1 for a null overlay or list. The same overlay can be added
        /// more than once.
        /// </summary>
        public Int32 AddOverlay(OverlayBase overlay)
        {
            Int32 ret = -1;
            List<OverlayBase> overlays = m_overlays;
            if ((overlays != null) && (overlay != null))
            {
                overlays.Add(overlay);
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Finds the overlay by reference, removes the first match and disposes it if it implements
        /// IDisposable. Returns 0 when found and -1 otherwise.
        /// </summary>
        public Int32 DeleteOverlay(OverlayBase overlay)
        {
            Int32 ret = -1;
            List<OverlayBase> overlays = m_overlays;            
            if ((overlays != null) && (overlay != null))
                {
                    for (int i = 0; i < overlays.Count; i++)
                    {
                        OverlayBase o = m_overlays[i];
                        // The object casts make this a reference comparison, even if the overlay
                        // type defines its own equality operator.
                        if ((object)o == (object)overlay)
                        {
                            m_overlays.Remove(o);
                            IDisposable d = o as IDisposable;
                            if (d != null)
                            {
                                d.Dispose();
                            }
                            ret = 0;
                            break;
                        }
                    }
                }
            return ret;
        }

        /// <summary>
        /// Matches with the culture-sensitive String.CompareTo, where a result of 0 means equal.
        /// Only the first overlay with that name is removed and disposed.
        /// </summary>
        public Int32 DeleteOverlay(String name)
        {
            Int32 ret = -1;
            if ((m_overlays != null) && (name != null))
                {
                    for (int i = 0; i < m_overlays.Count; i++)
                    {
                        OverlayBase o = m_overlays[i];
                        if (name.CompareTo(o.Name()) == 0)
                        {
                            m_overlays.Remove(o);
                            IDisposable d = o as IDisposable;
                            if (d != null)
                            {
                                d.Dispose();
                            }
                            ret = 0;
                            break;
                        }
                    }
                }
            return ret;
        }

        /// <summary>
        /// Removes and disposes the overlay at that index. An out-of-range index returns -1 and
        /// changes nothing.
        /// </summary>
        public Int32 DeleteOverlay(Int32 number)
        {
            Int32 ret = -1;
            List<OverlayBase> overlays = m_overlays;            
            if (overlays != null)
                {
                    if ((number >= 0) && (number < overlays.Count))
                    {
                        OverlayBase o = m_overlays[number];
                        m_overlays.Remove(o);
                        IDisposable d = o as IDisposable;
                        if (d != null)
                        {
                            d.Dispose();
                        }
                        ret = 0;
                    }
                }
            return ret;
        }

        /// <summary>
        /// Returns the live list. Changes made through it bypass the disposal done by the Delete
        /// methods.
        /// </summary>
        public List<OverlayBase> Overlays()
        {
            return m_overlays;
        }

        #endregion

        #region File handling

        /// <summary>
        /// The lock is shared with GetImage, so the handle is never closed while a seek or read is
        /// in progress. Setting it to null makes a second Close do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public unsafe void Close()
        {
            if (m_file != null)
            {
                global::Module1.fclose(m_file);
                m_file = null;
            }
        }

        #endregion

        /// <summary>
        /// Returns the footage name, which can be null if it was never set.
        /// </summary>
        public override String ToString()
        {
            return m_name;
        }

        public Int32 GetNumberOfMeasurements()
        {
            return m_measurements.Count;
        }

        /// <summary>
        /// Returns null for an out-of-range index or a null list.
        /// </summary>
        public Velsalor.Measurement.Measurement GetMeasurement(Int32 number)
        {
            Velsalor.Measurement.Measurement ret = null;

            List<Velsalor.Measurement.Measurement> measurements = m_measurements;
            if (measurements != null)
            {
                if ((number >= 0) && (number < measurements.Count))
                {
                    ret = m_measurements[number];
                }
            }
            return ret;

        }

        /// <summary>
        /// Returns 0 on success and -1 for a null measurement or list.
        /// </summary>
        public Int32 AddMeasurement(Velsalor.Measurement.Measurement measurement)
        {
            System.Int32 ret = -1;

            List<Velsalor.Measurement.Measurement> measurements = m_measurements;
            if ((measurements != null) && (measurement != null))
            {
                measurements.Add(measurement);
                ret = 0;
            }
            return ret;

        }

        /// <summary>
        /// Removes the first entry that is the same object as to_delete and disposes it. Returns -1
        /// when there is no match.
        /// </summary>
        public Int32 DeleteMeasurement(Velsalor.Measurement.Measurement to_delete)
        {
            Int32 ret = -1;
            List<Velsalor.Measurement.Measurement> measurements = m_measurements;
            if ((measurements != null) && (to_delete != null))
            {
                for (int i = 0; i < measurements.Count; i++)
                {
                    Velsalor.Measurement.Measurement measurement = m_measurements[i];
                    if ((object)measurement == (object)to_delete)
                    {
                        m_measurements.Remove(measurement);
                        if (measurement != null)
                        {
                            ((IDisposable)measurement).Dispose();
                        }
                        ret = 0;
                        break;
                    }
                }
            }
            return ret;

        }

        /// <summary>
        /// Compares against each measurement's Name property with the culture-sensitive CompareTo.
        /// Only the first match is removed and disposed.
        /// </summary>
        public Int32 DeleteMeasurement(String name)
        {
            Int32 ret = -1;
            if ((m_measurements != null) && (name != null))
            {
                for (int i = 0; i < m_measurements.Count; i++)
                {
                    Velsalor.Measurement.Measurement measurement = m_measurements[i];
                    if (name.CompareTo(measurement.Name) == 0)
                    {
                        m_measurements.Remove(measurement);
                        if (measurement != null)
                        {
                            ((IDisposable)measurement).Dispose();
                        }
                        ret = 0;
                        break;
                    }
                }
            }
            return ret;

        }

        /// <summary>
        /// Removes and disposes the measurement at the index. An invalid index returns -1.
        /// </summary>
        public Int32 DeleteMeasurement(Int32 number)
        {
            Int32 ret = -1;
            List<Velsalor.Measurement.Measurement> measurements = m_measurements;
            if (measurements != null)
            {
                if ((number >= 0) && (number < measurements.Count))
                {
                    Velsalor.Measurement.Measurement measurement = m_measurements[number];
                    m_measurements.Remove(measurement);
                    if (measurement != null)
                    {
                        ((IDisposable)measurement).Dispose();
                    }
                    ret = 0;
                }
            }
            return ret;
        }

        public List<Velsalor.Measurement.Measurement> Measurements()
        {
            return m_measurements;
        }

        #region Tracking

        public Int32 GetNumberOfTrackingObjects()
        {
            return m_tracking_objects.Count;
        }

        /// <summary>
        /// Returns null for an out-of-range index or a null list.
        /// </summary>
        public Velsalor.Tracking.TrackingObject GetTrackingObject(Int32 number)
        {
            Velsalor.Tracking.TrackingObject ret = null;

            List<Velsalor.Tracking.TrackingObject> trackings = m_tracking_objects;
            if (trackings != null)
            {
                if ((number >= 0) && (number < trackings.Count))
                {
                    ret = m_tracking_objects[number];
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 on success and -1 for a null object or list. The reference is copied by value,
        /// so later changes to the footage's reference do not reach objects added before.
        /// </summary>
        public Int32 AddTrackingObject(Velsalor.Tracking.TrackingObject measurement)
        {
            System.Int32 ret = -1;
            List<Velsalor.Tracking.TrackingObject> trackings = m_tracking_objects;
            if ((trackings != null) && (measurement != null))
            {
                // The object's times count from the footage's reference, as the data views' do.
                measurement.TimeMarkerReference = m_timemarker_reference;
                trackings.Add(measurement);
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Unlike the name and index overloads, this one leaves the data views in place when the
        /// list becomes empty.
        /// </summary>
        public Int32 DeleteTrackingObject(Velsalor.Tracking.TrackingObject to_delete)
        {
            Int32 ret = -1;
            List<Velsalor.Tracking.TrackingObject> trackings = m_tracking_objects;
            if ((trackings != null) && (to_delete != null))
            {
                for (int i = 0; i < trackings.Count; i++)
                {
                    Velsalor.Tracking.TrackingObject tracking = m_tracking_objects[i];
                    if ((object)tracking == (object)to_delete)
                    {
                        m_tracking_objects.Remove(tracking);
                        // Each data view drops the entries for this object's Guid before the
                        // object is disposed, while its Guid can still be read from a live object.
                        for (int j = 0; j < m_tracking_data_views.Count; j++)
                        {
                            m_tracking_data_views[j].Delete(tracking.Guid);
                        }
                        if (tracking != null)
                        {
                            ((IDisposable)tracking).Dispose();
                        }
                        ret = 0;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// First name match only. Entries for its Guid are removed from all data views before the
        /// object is disposed.
        /// </summary>
        public Int32 DeleteTrackingObject(String name)
        {
            Int32 ret = -1;
            if ((m_tracking_objects != null) && (name != null))
            {
                for (int i = 0; i < m_tracking_objects.Count; i++)
                {
                    Velsalor.Tracking.TrackingObject tracking = m_tracking_objects[i];
                    if (name.CompareTo(tracking.Name) == 0)
                    {
                        m_tracking_objects.Remove(tracking);
                        for (int j = 0; j < m_tracking_data_views.Count; j++)
                        {
                            m_tracking_data_views[j].Delete(tracking.Guid);
                        }
                        if (tracking != null)
                        {
                            ((IDisposable)tracking).Dispose();
                        }
                        ret = 0;
                        break;
                    }
                }
                // Runs whether or not a match was found. Example: with an empty list and an
                // unknown name, all data views are cleared and the method still returns -1.
                if (m_tracking_objects.Count == 0)
                {
                    ClearTrackingDataViews();
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes the object at the index, purges its Guid from each data view, disposes it, and
        /// clears all views if no tracking objects remain.
        /// </summary>
        public Int32 DeleteTrackingObject(Int32 number)
        {
            Int32 ret = -1;
            List<Velsalor.Tracking.TrackingObject> trackings = m_tracking_objects;
            if (trackings != null)
            {
                if ((number >= 0) && (number < trackings.Count))
                {
                    Velsalor.Tracking.TrackingObject tracking = m_tracking_objects[number];
                    m_tracking_objects.Remove(tracking);
                    for (int j = 0; j < m_tracking_data_views.Count; j++)
                    {
                        m_tracking_data_views[j].Delete(tracking.Guid);
                    }
                    if (tracking != null)
                    {
                        ((IDisposable)tracking).Dispose();
                    }
                    ret = 0;
                    if (m_tracking_objects.Count == 0)
                    {
                        ClearTrackingDataViews();
                    }
                }
            }
            return ret;
        }

        public List<Velsalor.Tracking.TrackingObject> TrackingObjects()
        {
            return m_tracking_objects;
        }

        public Int32 GetNumberOfTrackingDataViews()
        {
            return m_tracking_data_views.Count;
        }

        /// <summary>
        /// Returns null for an out-of-range index or a null list.
        /// </summary>
        public Velsalor.Tracking.TrackingDataView GetTrackingDataView(Int32 number)
        {
            Velsalor.Tracking.TrackingDataView ret = null;

            List<Velsalor.Tracking.TrackingDataView> views = m_tracking_data_views;
            if (views != null)
            {
                if ((number >= 0) && (number < views.Count))
                {
                    ret = m_tracking_data_views[number];
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 on success and -1 for a null view or list.
        /// </summary>
        public Int32 AddTrackingDataView(Velsalor.Tracking.TrackingDataView view)
        {
            System.Int32 ret = -1;
            List<Velsalor.Tracking.TrackingDataView> views = m_tracking_data_views;

            if ((views != null) && (view != null))
            {
                views.Add(view);
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Removes and disposes the first view that is the same object as to_delete. Returns -1
        /// when there is none.
        /// </summary>
        public Int32 DeleteTrackingDataView(Velsalor.Tracking.TrackingDataView to_delete)
        {
            Int32 ret = -1;
            List<Velsalor.Tracking.TrackingDataView> views = m_tracking_data_views;

            if ((views != null) && (to_delete != null))
            {
                for (int i = 0; i < views.Count; i++)
                {
                    Velsalor.Tracking.TrackingDataView view = m_tracking_data_views[i];
                    if ((object)view == (object)to_delete)
                    {
                        m_tracking_data_views.Remove(view);
                        if (view != null)
                        {
                            ((IDisposable)view).Dispose();
                        }
                        ret = 0;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes and disposes the view at the index. An invalid index returns -1.
        /// </summary>
        public Int32 DeleteTrackingDataView(Int32 number)
        {
            Int32 ret = -1;
            List<Velsalor.Tracking.TrackingDataView> views = m_tracking_data_views;
            if (views != null)
            {
                if ((number >= 0) && (number < views.Count))
                {
                    Velsalor.Tracking.TrackingDataView view = m_tracking_data_views[number];
                    m_tracking_data_views.Remove(view);
                    if (view != null)
                    {
                        ((IDisposable)view).Dispose();
                    }
                    ret = 0;
                }
            }
            return ret;
        }

        public List<Velsalor.Tracking.TrackingDataView> TrackingDataViews()
        {
            return m_tracking_data_views;
        }


        #endregion

        #region private member functions

        /// <summary>
        /// Walks from the end, so RemoveAt never shifts the indices still to be visited. Each
        /// overlay is disposed before it is removed.
        /// </summary>
        private void ClearOverlays()
        {
            List<OverlayBase> overlays = m_overlays;
            if (overlays != null)
            {
                for (int i = overlays.Count - 1; i >= 0; i--)
                {
                    IDisposable o = m_overlays[i] as IDisposable;
                    if (o != null)
                    {
                        o.Dispose();
                    }
                    m_overlays.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Walks backward like ClearOverlays, but removes each measurement from the list before
        /// disposing it.
        /// </summary>
        private void ClearMeasurements()
        {
            List<Velsalor.Measurement.Measurement> measurements = m_measurements;
            if (measurements != null)
            {
                for (int i = measurements.Count - 1; i >= 0; i--)
                {
                    Velsalor.Measurement.Measurement m = m_measurements[i];
                    m_measurements.RemoveAt(i);
                    if (m != null)
                    {
                        ((IDisposable)m).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Removes each object before disposing it, from the last index to the first.
        /// </summary>
        private void ClearTrackingObjects()
        {
            List<Velsalor.Tracking.TrackingObject> trackings = m_tracking_objects;
            if (trackings != null)
            {
                for (int i = trackings.Count - 1; i >= 0; i--)
                {
                    Velsalor.Tracking.TrackingObject t = m_tracking_objects[i];
                    m_tracking_objects.RemoveAt(i);
                    if (t != null)
                    {
                        ((IDisposable)t).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Called from Cleanup and when the last tracking object is deleted. Views are removed back
        /// to front and each is disposed.
        /// </summary>
        private void ClearTrackingDataViews()
        {
            List<Velsalor.Tracking.TrackingDataView> views = m_tracking_data_views;
            if (views != null)
            {
                for (int i = views.Count - 1; i >= 0; i--)
                {
                    Velsalor.Tracking.TrackingDataView v = m_tracking_data_views[i];
                    m_tracking_data_views.RemoveAt(i);
                    if (v != null)
                    {
                        ((IDisposable)v).Dispose();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The nested finally blocks make the parameter and the camera setup each get disposed even
        /// if Cleanup or the earlier Dispose throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    Cleanup();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_processingParameter).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_cameraSetup).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes managed state through Dispose(true), then tells the garbage collector not to
        /// run a finalizer for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
