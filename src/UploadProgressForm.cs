using System.Windows.Forms;

namespace Pix2Gallery2
{
    /// <summary>
    /// Shown by Gallery2Interface while a picture uploads; it fills the labels and the bar itself.
    /// </summary>
    public partial class UploadProgressForm : Form
    {
        public UploadProgressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form lives on the upload thread, which runs no message loop, so under Mono the
        /// labels are painted only when updated here.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            labelFilename.Update();
            labelProgressText.Update();
        }
    }
}
