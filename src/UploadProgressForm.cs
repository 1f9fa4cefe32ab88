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
    }
}
