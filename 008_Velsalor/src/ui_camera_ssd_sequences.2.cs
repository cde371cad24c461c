namespace Velsalor
{
    public partial class ui_camera_ssd_sequences
    {
        /// <summary>The embedded detail panel of the sequence selected, which the camera tab fills.</summary>
        public ui_camera_ssd_sequences_details SequenceDetails()
        {
            return m_uiSequenceDetails;
        }
    }
}
