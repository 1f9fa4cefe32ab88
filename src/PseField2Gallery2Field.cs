namespace Pix2Gallery2
{
    public class PseField2Gallery2Field
    {
        //Database field information
        public string m_id;
        /// <summary>
        /// These values are saved as strings in the settings file, so whatever they hold is written
        /// as text.
        /// </summary>
        public string m_identifier;
        public string m_data_type;
        public string m_multi_item;

        //user's selected field name
        public string m_gallery2field;
    }
}
