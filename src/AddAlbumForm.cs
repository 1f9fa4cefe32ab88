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

        private void AddAlbumForm_Shown(object sender, EventArgs e)
        {
            // The gallery root is the parent unless another album is chosen.
            if (treeViewAlbums.SelectedNode == null && treeViewAlbums.Nodes.Count > 0)
            {
                treeViewAlbums.SelectedNode = treeViewAlbums.Nodes[0];
            }
        }
    }
}
