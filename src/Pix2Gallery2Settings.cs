/*
 * Holds the user's settings (a gallery list and chosen gallery, field mappings, a default database
 * name and upload options) and keeps them as XML in Pix2Gallery2.config under the user's
 * application data folder. Each setter raises a change flag, and most of them do so only when the
 * value really differs. SaveAppSettings writes the whole object only while that flag is set.
 * LoadAppSettings copies every setting from a freshly deserialized instance into this one. Errors
 * from either file operation are caught and left as text in lastErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pix2Gallery2
{
    public class Pix2Gallery2Settings
    {
        /// <summary>
        /// Set by the setters and read by both save methods. Loading never touches it, so the
        /// reload inside SaveGallerySettings keeps a pending change.
        /// </summary>
        private bool appSettingsChanged;
        public string lastErrorMessage;         //used to return an error message to calling application

        //set up array list for user settings
        private string m_defaultGalleryUrl;
        private List<Gallery2Url> m_Gallery2Urls = new List<Gallery2Url>();
        private bool uselongTitles;
        private bool uselongDescriptions;
        private bool uselongSummaries;

        private List<PseField2Gallery2Field> m_PseField2Gallery2Fields = new List<PseField2Gallery2Field>();

        private string m_PSE_DefaultUploadPictureSize;
        private bool m_PSE_DefaultConvertToJPG;

        private string m_defaultPSEdb;

        private bool m_PSE_HideInstructionsOnStartup;

        /// <summary>
        /// Assigning a new list marks the settings changed, but adding to or editing the list
        /// returned by the getter does not.
        /// </summary>
        public List<PseField2Gallery2Field> PseField2Gallery2Fields
        {
            get { return m_PseField2Gallery2Fields; }
            set { m_PseField2Gallery2Fields = value; appSettingsChanged = true; }
        }

        /// <summary>
        /// Because this is a public read/write property, XmlSerializer writes it to the file too,
        /// but LoadAppSettings does not copy it back.
        /// </summary>
        public bool AppSettingsChanged
        {
            get { return appSettingsChanged; }
            set { appSettingsChanged = value; }
        }
        public string DefaultGalleryUrl
        {
            get { return m_defaultGalleryUrl; }
            // The setter compares before assigning, so setting the current value again leaves the
            // flag clear.
            set { if (value != m_defaultGalleryUrl) { m_defaultGalleryUrl = value; appSettingsChanged = true; } }
        }

        public string DefaultPSEdb
        {
            get { return m_defaultPSEdb; }
            set { if (value != m_defaultPSEdb) { m_defaultPSEdb = value; appSettingsChanged = true; } }
        }

        public bool UseLongTitles
        {
            get { return uselongTitles; }
            set { if (value != uselongTitles) { uselongTitles = value; appSettingsChanged = true; } }
        }

        public bool UseLongDescriptions
        {
            get { return uselongDescriptions; }
            set { if (value != uselongDescriptions) { uselongDescriptions = value; appSettingsChanged = true; } }
        }

        public bool UseLongSummaries
        {
            get { return uselongSummaries; }
            set { if (value != uselongSummaries) { uselongSummaries = value; appSettingsChanged = true; } }
        }

        public string PSE_DefaultUploadPictureSize
        {
            get { return m_PSE_DefaultUploadPictureSize; }
            set { if (value != m_PSE_DefaultUploadPictureSize) { m_PSE_DefaultUploadPictureSize = value; appSettingsChanged = true; } }
        }

        public bool PSE_DefaultConvertToJPG
        {
            get { return m_PSE_DefaultConvertToJPG; }
            set { if (value != m_PSE_DefaultConvertToJPG) { m_PSE_DefaultConvertToJPG = value; appSettingsChanged = true; } }
        }

        public bool PSE_HideInstructionsOnStartup
        {
            get { return m_PSE_HideInstructionsOnStartup; }
            set { if (value != m_PSE_HideInstructionsOnStartup) { m_PSE_HideInstructionsOnStartup = value; AppSettingsChanged = true; } }
        }

        /// <summary>
        /// Edits made through the returned list don't raise the flag; set AppSettingsChanged
        /// afterwards so they are saved.
        /// </summary>
        public List<Gallery2Url> Gallery2Urls
        {
            get { return m_Gallery2Urls; }
            set { m_Gallery2Urls = value; appSettingsChanged = true; }
        }

        /// <summary>
        /// Returns the flag itself, so true means a write was attempted even if it threw, and
        /// callers must check lastErrorMessage. False means the file was not touched.
        /// </summary>
        public bool SaveAppSettings()
        {
            if (appSettingsChanged)
            {
                lastErrorMessage = "";
                System.IO.StreamWriter writer = null;
                XmlSerializer xmlSerializer = null;

                try
                {
                    xmlSerializer = new XmlSerializer(typeof(Pix2Gallery2Settings));

                    // Passing false overwrites the file rather than appending, so the file holds a
                    // single XML document.
                    writer = new System.IO.StreamWriter(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pix2Gallery2.config"), false);

                    xmlSerializer.Serialize(writer, this);
                }
                catch (Exception Ex)
                {
                    lastErrorMessage = Ex.Message;
                }
                finally
                {
                    // Closing in finally releases the file even when Serialize throws partway
                    // through.
                    if (writer != null)
                    {
                        writer.Close();
                    }
                }
            }
            return appSettingsChanged;
        }

        /// <summary>
        /// Saves this instance's gallery list and chosen gallery over the settings as the file holds
        /// them now, so what another window saved meanwhile (catalog, Elements options) is kept.
        /// </summary>
        public bool SaveGallerySettings()
        {
            // SaveAppSettings would write nothing, so the file need not be read either.
            if (!appSettingsChanged)
            {
                return false;
            }
            // Keeps references to this instance's gallery data, because LoadAppSettings replaces
            // both fields with the file's values.
            List<Gallery2Url> gallery2Urls = m_Gallery2Urls;
            string defaultGalleryUrl = m_defaultGalleryUrl;
            // If the file is missing or unreadable, nothing is replaced and the in-memory values
            // of the other settings are written as they are.
            LoadAppSettings();
            m_Gallery2Urls = gallery2Urls;
            m_defaultGalleryUrl = defaultGalleryUrl;
            return SaveAppSettings();
        }

        public bool LoadAppSettings()
        {
            lastErrorMessage = "";
            XmlSerializer xmlSerializer = null;
            System.IO.FileStream fsLoad = null;
            bool settingsLoaded = false;

            try
            {
                // Create an XmlSerializer for the settings type.
                xmlSerializer = new XmlSerializer(typeof(Pix2Gallery2Settings));

                System.IO.FileInfo fileToLoad = new System.IO.FileInfo(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pix2Gallery2.config"));
                // With no file, the method returns false with lastErrorMessage empty and every
                // field unchanged, so a first run can be told apart from a failure.
                if (fileToLoad.Exists)
                {
                    fsLoad = fileToLoad.OpenRead();
                    // Each Gallery2Url's password is decrypted here by its property setter as the
                    // entry is read.
                    Pix2Gallery2Settings ProjAO = (Pix2Gallery2Settings)xmlSerializer.Deserialize(fsLoad);

                    // Fields are copied only after Deserialize succeeds, so a malformed file
                    // leaves this instance as it was. The lists are taken over by reference from
                    // the loaded object.
                    m_defaultGalleryUrl = ProjAO.m_defaultGalleryUrl;
                    m_Gallery2Urls = ProjAO.m_Gallery2Urls;
                    m_PseField2Gallery2Fields = ProjAO.m_PseField2Gallery2Fields;
                    m_defaultPSEdb = ProjAO.m_defaultPSEdb;
                    uselongTitles = ProjAO.uselongTitles;
                    uselongDescriptions = ProjAO.uselongDescriptions;
                    uselongSummaries = ProjAO.uselongSummaries;
                    m_PSE_DefaultUploadPictureSize = ProjAO.m_PSE_DefaultUploadPictureSize;
                    m_PSE_DefaultConvertToJPG = ProjAO.m_PSE_DefaultConvertToJPG;
                    m_PSE_HideInstructionsOnStartup = ProjAO.m_PSE_HideInstructionsOnStartup;
                    settingsLoaded = true;
                }
            }
            catch (Exception Ex)
            {
                lastErrorMessage = Ex.Message;
            }
            finally
            {
                if (fsLoad != null)
                {
                    fsLoad.Close();
                }
            }
            return settingsLoaded;
        }
    }
}
