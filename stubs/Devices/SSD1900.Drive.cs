// Stand-in for the SSD drive's access (the drive methods of Velsalor.Drive.SSD1900, whose bodies
// talked to the drive and are lost), on the drive that SimulatedDevices offers.
#region Using Directives

using System;

#endregion

namespace Velsalor.Drive {
/// <summary>
/// The drive access of SSD1900, on the drive that the device stand-in offers
/// (SimulatedDevices.TheDrive). Without a drive every call reports -1. The sequences are counted
/// from 0; GetFrame writes one byte per pixel, resolution_x by resolution_y.
/// </summary>
public partial class SSD1900 {

    private SimulatedDevices.Drive m_drive;

    /// <summary>
    /// Looks for attached drives; the number found.
    /// </summary>
    public int SearchDrive() {

        return (SimulatedDevices.TheDrive() != null) ? 1 : 0;

    } // SearchDrive

    public override int Initialize(int identifier) {

        m_unique_identifier = identifier;
        m_drive = (identifier == 0) ? SimulatedDevices.TheDrive() : null;
        if (m_lockDrive == null)
            m_lockDrive = new System.Threading.Mutex();
        return (m_drive != null) ? 0 : -1;

    } // Initialize

    private SimulatedDevices.Sequence Sequence(UInt64 seq_id) {

        if (m_drive == null || seq_id >= (UInt64)m_drive.Sequences.Count)
            return null;
        return m_drive.Sequences[(int)seq_id];

    } // Sequence

    public override UInt64 GetSequenceNumber() {

        return (m_drive != null) ? (UInt64)m_drive.Sequences.Count : 0;

    } // GetSequenceNumber

    public override int SetCurrentSeq(UInt64 seq_id) {

        if (Sequence(seq_id) == null)
            return -1;
        m_drive.Current = (int)seq_id;
        return 0;

    } // SetCurrentSeq

    public override int GetSequenceHeader(UInt64 seq_id, SequenceHeader header) {

        SimulatedDevices.Sequence sequence = Sequence(seq_id);
        if (sequence == null || header == null)
            return -1;
        header.frames = (UInt64)sequence.Frames;
        header.resolution_x = sequence.Width;
        header.resolution_y = sequence.Height;
        header.fps = (UInt64)sequence.Fps;
        // The real frame rate as the bits of a double, as the tab reads it.
        header.real_fps_hex = (UInt64)BitConverter.DoubleToInt64Bits(sequence.Fps);
        header.exposure_time = 1000000UL / (UInt64)sequence.Fps;
        header.trigger_position = sequence.TriggerPosition;
        header.bitdepth8 = true;
        header.serial_number_camera = m_drive.Serial;
        header.user_information = sequence.Description;
        m_res_x = sequence.Width;
        m_res_y = sequence.Height;
        return 0;

    } // GetSequenceHeader

    public override unsafe int GetFrame(UInt64 frame, ref UInt64 time_marker, byte* buffer) {

        SimulatedDevices.Sequence sequence = (m_drive != null) ? Sequence((UInt64)m_drive.Current) : null;
        if (sequence == null || buffer == null || frame >= (UInt64)sequence.Frames)
            return -1;
        LockDrive();
        try {
            SimulatedDevices.Frame(sequence, (int)frame, buffer);
            time_marker = SimulatedDevices.TimeMarker(sequence, (int)frame);
        }
        finally {
            UnlockDrive();
        }
        return 0;

    } // GetFrame

    /// <summary>
    /// Deletes the last n sequences; -1 when there are fewer.
    /// </summary>
    public override int DeleteSequences(Int32 n) {

        if (m_drive == null || n < 0 || n > m_drive.Sequences.Count)
            return -1;
        m_drive.Sequences.RemoveRange(m_drive.Sequences.Count - n, n);
        if (m_drive.Current >= m_drive.Sequences.Count)
            m_drive.Current = Math.Max(0, m_drive.Sequences.Count - 1);
        return 0;

    } // DeleteSequences

    public override int EditDescription(String description) {

        SimulatedDevices.Sequence sequence = (m_drive != null) ? Sequence((UInt64)m_drive.Current) : null;
        if (sequence == null || description == null)
            return -1;
        sequence.Description = description;
        return 0;

    } // EditDescription

    public override int GetDescription(ref String description) {

        SimulatedDevices.Sequence sequence = (m_drive != null) ? Sequence((UInt64)m_drive.Current) : null;
        if (sequence == null)
            return -1;
        description = sequence.Description;
        return 0;

    } // GetDescription

} // class: SSD1900

} // namespace Drive
