using System.Collections.Specialized;
using System.Windows.Forms;

namespace Pix2Gallery2 {
    /// <summary>
    /// Enables a lower class to change mani program items.
    /// </summary>
    /// <param name="failed">Success</param>
    public delegate void SetSuccessCallback(bool failed);

    /// <summary>
    /// Offers a place to save album lists that have been retrieved
    /// </summary>
    /// <param name="nvColl">Key = name, Value = thumbnail url</param>
    public delegate void GetAlbumListCallback(NameValueCollection nvColl);
}
