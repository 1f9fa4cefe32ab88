using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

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
        /// The password as typed. The settings file holds it through m_GalleryPasswordProtected.
        /// </summary>
        [XmlIgnore]
        public string m_GalleryPassword;

        /// <summary>
        /// Written under the password's element name, encrypted for the current user with the
        /// system's data protection. A password saved in plain text by an earlier version fails
        /// to decrypt and is read as it stands.
        /// </summary>
        [XmlElement("m_GalleryPassword")]
        public string m_GalleryPasswordProtected
        {
            get { return m_GalleryPassword == null ? null : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(m_GalleryPassword), null, DataProtectionScope.CurrentUser)); }
            set
            {
                try
                {
                    m_GalleryPassword = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                {
                    m_GalleryPassword = value;
                }
            }
        }
    }
}
