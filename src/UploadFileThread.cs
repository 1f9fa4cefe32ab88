/*
 * Each class stores its arguments in the constructor so that a parameterless ThreadProc can run
 * one Gallery2Interface request and pass the outcome to a caller's delegate. The upload class
 * passes on the boolean result, and the album class passes on a copied collection.
 */
using System.Collections.Specialized;

namespace Pix2Gallery2
{
    public class UploadFileThread
    {
        private string album;
        private string caption;
        private string filePath;
        private string fileName;
        private Gallery2Interface G2int;
        private SetSuccessCallback uploadCallback;

        public UploadFileThread(string album, string caption,
            string filePath, string fileName, Gallery2Interface G2int, SetSuccessCallback uploadCallback)
        {
            this.album = album;
            this.caption = caption;
            this.filePath = filePath;
            this.fileName = fileName;
            this.G2int = G2int;
            this.uploadCallback = uploadCallback;
        }

        public void ThreadProc()
        {
            // The upload always runs, even when no callback was given; the two empty strings and
            // true are fixed for every call.
            bool res = G2int.UploadFileToAlbumEvents(album, caption, filePath, fileName, "", "", true);
            if (uploadCallback != null)
            {
                uploadCallback(res);
            }
        }
    }

    public class GetAlbumListThread
    {
        private Gallery2Interface G2int;
        private GetAlbumListCallback albumListCallback;

        public GetAlbumListThread(Gallery2Interface G2int, GetAlbumListCallback albumCallback)
        {
            this.G2int = G2int;
            this.albumListCallback = albumCallback;
        }

        public void ThreadProc()
        {
            // With no callback the result would go nowhere, so the album list is not requested at
            // all.
            if (albumListCallback == null)
                return;

            NameValueCollection result = new NameValueCollection(G2int.GetAlbumList());
            albumListCallback(result);
        }
    }
}
