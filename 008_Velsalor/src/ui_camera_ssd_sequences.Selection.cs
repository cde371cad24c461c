namespace Velsalor
{
    public partial class ui_camera_ssd_sequences
    {
        /// <summary>The embedded detail panel of the sequence selected, which the camera tab fills.</summary>
        public ui_camera_ssd_sequences_details SequenceDetails()
        {
            return m_uiSequenceDetails;
        }

        /// <summary>
        /// The sequence the camera tab shows (-1 none): its item is selected, and while it is, its
        /// description can be edited.
        /// </summary>
        public void SelectedSequence(int sequence_no)
        {
            m_selected_sequence_no = sequence_no;
            if (sequence_no >= 0 && sequence_no < m_lvSequencesSSD.Items.Count)
            {
                m_lvSequencesSSD.Items[sequence_no].Selected = true;
            }
            UpdateControls();
        }
    }
}
