using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pix2Gallery2
{
    /// <summary>
    /// Edits a copy of the gallery list; only OK puts it into pix2gallery2Settings.Gallery2Urls
    /// and saves the settings.
    /// </summary>
    public partial class OptionsForm : Form
    {
        public Pix2Gallery2Settings pix2gallery2Settings;
        private List<Gallery2Url> gallery2Urls = new List<Gallery2Url>();

        public OptionsForm()
        {
            InitializeComponent();
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            foreach (Gallery2Url gallery2Url in pix2gallery2Settings.Gallery2Urls)
            {
                gallery2Urls.Add(gallery2Url);
            }
            LoadGalleryList();
        }

        private void LoadGalleryList()
        {
            listBoxGalleries.Items.Clear();
            foreach (Gallery2Url gallery2Url in gallery2Urls)
            {
                listBoxGalleries.Items.Add(gallery2Url.m_GalleryTitle);
            }
        }

        private void listBoxGalleries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxGalleries.SelectedIndex < 0)
            {
                return;
            }
            Gallery2Url gallery2Url = gallery2Urls[listBoxGalleries.SelectedIndex];
            textBoxTitle.Text = gallery2Url.m_GalleryTitle;
            textBoxUrl.Text = gallery2Url.m_GalleryUrl;
            textBoxUserName.Text = gallery2Url.m_GalleryUserName;
            textBoxPassword.Text = gallery2Url.m_GalleryPassword;
        }

        private Gallery2Url GetGalleryFromTextBoxes()
        {
            Gallery2Url gallery2Url = new Gallery2Url();
            gallery2Url.m_GalleryTitle = textBoxTitle.Text;
            gallery2Url.m_GalleryUrl = textBoxUrl.Text;
            gallery2Url.m_GalleryUserName = textBoxUserName.Text;
            gallery2Url.m_GalleryPassword = textBoxPassword.Text;
            return gallery2Url;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxTitle.Text == "" || textBoxUrl.Text == "")
            {
                MessageBox.Show("Please enter a title and a URL for the gallery.", "Pix2Gallery2");
                return;
            }
            gallery2Urls.Add(GetGalleryFromTextBoxes());
            LoadGalleryList();
            listBoxGalleries.SelectedIndex = gallery2Urls.Count - 1;
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            int index = listBoxGalleries.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            gallery2Urls[index] = GetGalleryFromTextBoxes();
            LoadGalleryList();
            listBoxGalleries.SelectedIndex = index;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxGalleries.SelectedIndex < 0)
            {
                return;
            }
            gallery2Urls.RemoveAt(listBoxGalleries.SelectedIndex);
            LoadGalleryList();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            pix2gallery2Settings.Gallery2Urls = gallery2Urls;
            pix2gallery2Settings.SaveGallerySettings();
            if (pix2gallery2Settings.lastErrorMessage != "")
            {
                MessageBox.Show("Error: " + pix2gallery2Settings.lastErrorMessage);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
