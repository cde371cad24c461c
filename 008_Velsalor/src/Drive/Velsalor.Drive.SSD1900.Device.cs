#region Using Directives

using System;

#endregion

namespace Velsalor.Drive {
/// <summary>
/// The drive access of SSD1900. Without a drive attached every call reports -1; the drive
/// stand-in of the device layer is not part of this piece.
/// </summary>
public partial class SSD1900 {

    /// <summary>
    /// Looks for attached drives; the number found.
    /// </summary>
    public int SearchDrive() {

        return 0;

    } // SearchDrive

    public override int Initialize(int identifier) {

        m_unique_identifier = identifier;
        return -1;

    } // Initialize

    public override UInt64 GetSequenceNumber() {

        return 0;

    } // GetSequenceNumber

    public override int SetCurrentSeq(UInt64 seq_id) {

        return -1;

    } // SetCurrentSeq

    public override int GetSequenceHeader(UInt64 seq_id, SequenceHeader header) {

        return -1;

    } // GetSequenceHeader

    public override unsafe int GetFrame(UInt64 frame, ref UInt64 time_marker, byte* buffer) {

        return -1;

    } // GetFrame

    public override int DeleteSequences(Int32 n) {

        return -1;

    } // DeleteSequences

    public override int EditDescription(String description) {

        return -1;

    } // EditDescription

    public override int GetDescription(ref String description) {

        return -1;

    } // GetDescription

} // class: SSD1900

} // namespace Drive
