using System.Windows.Forms;

namespace Pix2Gallery2
{
    /// <summary>
    /// The steps of using the Elements window of the given version, "5" or "6", following the
    /// numbered labels of that window.
    /// </summary>
    public partial class PSEUsageInstructionsForm : Form
    {
        public PSEUsageInstructionsForm(string version)
        {
            InitializeComponent();
            this.Text = "Elements " + version + ".0 Usage Instructions";
            string openStep = (version == "5")
                ? "1. Open the Photoshop Elements database with File > Open Elements Database."
                : "1. The Photoshop Elements database opens by itself; the first time, choose its file in the dialog.";
            this.labelInstructions.Text = openStep + "\r\n\r\n"
                + "2. Choose an Elements collection or tag in the tree. The icons tell how much of it is already in the gallery (green: all, yellow: some, red: none).\r\n\r\n"
                + "3. Select (or de-select) the photos to upload with their check boxes, the star boxes"
                + (version == "5" ? "" : ", the date filter") + " and Invert Selection. Photos already uploaded (green icon) are skipped.\r\n\r\n"
                + "4. Choose the upload picture size (and Convert to JPG for the original size), then press Upload Selected. "
                + "The gallery albums that mirror the collection's path are created when missing.\r\n\r\n"
                + "Tools > Options chooses which catalog fields fill the gallery's title, summary and description.";
        }
    }
}
