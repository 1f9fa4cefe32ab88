// Stand-in for the Goheer EXIFextractor class, which no package registry serves. It holds only the
// members that src/ImageHandler.cs calls: setTag writes one metadata property item onto the bitmap.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;

namespace Goheer.EXIF
{
    public class EXIFextractor
    {
        private Bitmap bmp;

        public EXIFextractor(ref Bitmap bmp, string sp)
        {
            this.bmp = bmp;
        }

        public void setTag(int id, int len, short type, byte[] data)
        {
            // PropertyItem has no public constructor, so an empty one is made and filled in.
            PropertyItem p = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            p.Id = id;
            p.Len = len;
            p.Type = type;
            p.Value = data;
            bmp.SetPropertyItem(p);
        }
    }
}
