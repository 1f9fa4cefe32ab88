using System;
using System.Reflection;
using System.Windows.Forms;

namespace Pix2Gallery2
{
    public partial class AboutBoxPix2Gallery2 : Form
    {
        public AboutBoxPix2Gallery2()
        {
            InitializeComponent();
            this.labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }

    /// <summary>
    /// The About box of the Photoshop Elements windows: the same box with its own description.
    /// </summary>
    public class AboutBoxElements2Pix2Gallery : AboutBoxPix2Gallery2
    {
        public AboutBoxElements2Pix2Gallery()
        {
            this.Text = "About Elements 2 Pix 2 Gallery2";
            this.labelDescription.Text = "Uploads photos from a Photoshop Elements catalog into Gallery 2 albums that mirror its collections and tags.";
        }
    }
}
