/*
 * Scales image files in two ways. One method shrinks a picture to fit a width and height bound
 * while keeping its aspect ratio. It saves the result as a JPEG in a temp subfolder and hands each
 * valued property item of the source to an EXIFextractor on the new bitmap. The other method crops
 * the centered square of a picture and scales it to a fixed-size thumbnail. Both clear the shared
 * resizeError flag on entry, but only the resize method sets it, so read it right after that call.
 */
using System.Web;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using Goheer.EXIF;

namespace Pix2Gallery2
{
    class ImageHandler
    {
        /// <summary>
        /// Set true when the aspect-preserving size still breaks the other bound. The original path
        /// is then returned unchanged, so this flag is the only sign that no resize happened.
        /// </summary>
        public bool resizeError;

        public string ResizePicture_ConstantAspectRatio(string filePath, int maxWidth, int maxHeight)
        {
            string newFilePath = "";
            resizeError = false;
            int newWidth;
            int newHeight;

            Bitmap origBitmap = new Bitmap(filePath);
                        
            // Both sides must be strictly below the bounds to skip. A 1024-wide image with
            // maxWidth 1024 still goes on and is re-encoded at the same width.
            if (origBitmap.Width < maxWidth && origBitmap.Height < maxHeight)
            {
                // no resize necessary
                origBitmap.Dispose();
                return filePath;
            }

            // Zero for both bounds keeps the original size, but the image is still re-encoded as
            // JPEG with its properties copied.
            if (maxHeight == 0 && maxWidth == 0)
            {
                // no resize necessary
                newHeight = origBitmap.Height;
                newWidth = origBitmap.Width;
            }
            else
            if (origBitmap.Width > origBitmap.Height) // landscape
            {
                if (origBitmap.Width > maxWidth)
                {
                    newWidth = maxWidth; // new width of resized picture
                }
                else
                {
                    newWidth = origBitmap.Width;
                }
                // Integer math, with the product taken before dividing. For example, 4000x3000 at
                // maxWidth 800 gives 800*3000/4000 = 600.
                newHeight = newWidth * origBitmap.Height / origBitmap.Width;

                // With a wide, short bound the height can overflow. For example, 4000x3000 into
                // 800x500 gives height 600 > 500, so nothing is resized.
                if (newHeight > maxHeight)
                {
                    resizeError = true;
                }
            }
            else
            {
                if (origBitmap.Height > maxHeight)
                {
                    newHeight = maxHeight; // new height of resized picture
                }
                else
                {
                    newHeight = origBitmap.Height;
                }
                newWidth = newHeight * origBitmap.Width / origBitmap.Height;

                if (newWidth > maxWidth)
                {
                    resizeError = true;
                }
            }

            if (resizeError)
            {
                Trace.WriteLine("ImageHandler.ResizePicture_ConstantAspectRatio error for " + filePath);
                Trace.WriteLine("origWidth = " + origBitmap.Width + " newWidth = " + newWidth + " maxWidth = " + maxWidth);
                Trace.WriteLine("origHeight = " + origBitmap.Height + " newHeight = " + newHeight + " maxHeight = " + maxHeight);
                origBitmap.Dispose();
                return filePath;
            }

            // The output keeps the source's file name, so two sources with the same name land on
            // the same temp path.
            newFilePath = Path.Combine(Path.GetTempPath(), "Pix2Gallery2") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(newFilePath);
            newFilePath += Path.GetFileName(filePath);

            Bitmap newBitmap = new Bitmap(newWidth, newHeight);
            Graphics graphicsHandle = Graphics.FromImage(newBitmap);

            graphicsHandle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphicsHandle.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphicsHandle.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            graphicsHandle.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // The white fill makes transparent areas white in the JPEG.
            graphicsHandle.FillRectangle(System.Drawing.Brushes.White, 0, 0, newWidth, newHeight);
            graphicsHandle.DrawImage(origBitmap, 0, 0, newWidth, newHeight);

            // write exif information
            Trace.WriteLine(">> Writing EXIF information to resized file");

            // Tags are set on newBitmap before Save, so they are in place when the file is
            // written.
            EXIFextractor exif = new EXIFextractor(ref newBitmap, "");
            foreach (System.Drawing.Imaging.PropertyItem pi in origBitmap.PropertyItems)
            {
                if (pi.Value != null)
                    exif.setTag(pi.Id, pi.Len, pi.Type, pi.Value);
            }

            // end write exif information

                newBitmap.Save(newFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);

            origBitmap.Dispose();
            graphicsHandle.Dispose();
            newBitmap.Dispose();

            return newFilePath;
        }

        public Image GetSquareThumbnail(string filePath, int thumbSize)
        {
            Rectangle r;
            resizeError = false;

            Image srcImage = new Bitmap(filePath);

            // The loaded bitmap itself is returned, not scaled to thumbSize, and the caller must
            // dispose it.
            if ((srcImage.Width < thumbSize) && (srcImage.Height < thumbSize))
            {
                return (srcImage);
            }

            Rectangle dstRect = new Rectangle(0, 0, thumbSize, thumbSize);

            // crop center square
            // first determine if picture is landscape or portrait

            if (srcImage.Width > srcImage.Height)
            {
                // For 4000x3000, l = 500, so the crop is the 3000x3000 square starting at x = 500.
                int l = (srcImage.Width - srcImage.Height) / 2;
                r = new Rectangle(l, 0, srcImage.Height, srcImage.Height);
            }
            else
            {
                int t;

                if (srcImage.Width == srcImage.Height)
                {
                    t = 0;
                }
                else
                {
                    t = (srcImage.Height - srcImage.Width) / 2;
                }
                r = new Rectangle(0, t, srcImage.Width, srcImage.Width);
            }

            Image destImage = new Bitmap(thumbSize, thumbSize);
            Graphics graphicsHandle = Graphics.FromImage(destImage);
            graphicsHandle.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphicsHandle.FillRectangle(System.Drawing.Brushes.White, 0, 0, thumbSize, thumbSize);
            // Maps the source square r onto dstRect, scaling it to thumbSize on both sides.
            graphicsHandle.DrawImage(srcImage, dstRect, r, GraphicsUnit.Pixel);
            graphicsHandle.Dispose();
            srcImage.Dispose();

            return destImage;
        }
    }
}
