namespace Pix2Gallery2
{
    public class Gallery2Url
    {
        /// <summary>
        /// Public fields are written to and read back from the settings file by XmlSerializer, so
        /// renaming one changes the XML element name.
        /// </summary>
        public string m_GalleryTitle;
        public string m_GalleryUrl;
        public string m_GalleryUserName;
        /// <summary>
        /// The password is stored with the other settings in the XML file as the string it holds.
        /// </summary>
        public string m_GalleryPassword;
    }
}
