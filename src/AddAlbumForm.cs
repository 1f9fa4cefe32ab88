using System;
using System.Windows.Forms;

namespace Pix2Gallery2
{
    /// <summary>
    /// Asks for the new album's name and its parent. UploadForm fills treeViewAlbums and creates
    /// the album under the selected node's Name once this closes with OK.
    /// </summary>
    public partial class AddAlbumForm : Form
    {
        private Gallery2Interface G2int;

        public AddAlbumForm(Gallery2Interface G2int)
        {
            InitializeComponent();
            this.G2int = G2int;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The gallery root is the parent unless another album was chosen.
            if (treeViewAlbums.SelectedNode == null && treeViewAlbums.Nodes.Count > 0)
            {
                treeViewAlbums.SelectedNode = treeViewAlbums.Nodes[0];
            }
            // Mono forgets a TreeView's selection when the closing window destroys its handle,
            // and UploadForm reads it after the dialog has closed, so the tree leaves the window.
            this.Controls.Remove(treeViewAlbums);
        }
    }
}
