/*
 * Supplies the temporary-directory and JPEG helpers that the gallery tests also use, and tests
 * settings persistence and image handling. The settings test points XDG_CONFIG_HOME at a fresh
 * directory, so each Pix2Gallery2Settings instance reads and writes Pix2Gallery2.config there. The
 * image tests build red JPEGs with a blue centred square. They then check ImageHandler's
 * aspect-preserving resize and its centre-square thumbnail.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Pix2Gallery2;
using Xunit;

// Gallery2Interface keeps its replies in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pix2Gallery2.Tests
{
    public class SettingsAndImageTests
    {
        internal static string TempDir()
        {
            // Guid format N gives 32 hex digits without hyphens, so each call gets a new
            // directory; nothing here deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "p2g-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static string MakeJpeg(string dir, string name, int width, int height)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Red);
                    // A blue centre square, so a centred crop is all blue.
                    int side = Math.Min(width, height);
                    // For 400 by 200, side is 200 and the square spans x 100 to 300 and y 0 to
                    // 200.
                    g.FillRectangle(Brushes.Blue, (width - side) / 2, (height - side) / 2, side, side);
                }
                bmp.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        [Fact]
        public void SavedSettingsComeBackInANewInstance()
        {
            string configDir = TempDir();
            // With no config file yet in the new directory, the first load returns false.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configDir);
            Pix2Gallery2Settings settings = new Pix2Gallery2Settings();
            Assert.False(settings.LoadAppSettings());
            Gallery2Url url = new Gallery2Url();
            url.m_GalleryTitle = "Home";
            url.m_GalleryUrl = "http://127.0.0.1:1/gallery2";
            url.m_GalleryUserName = "admin";
            url.m_GalleryPassword = "secret";
            settings.Gallery2Urls.Add(url);
            settings.DefaultGalleryUrl = "Home";
            settings.PSE_DefaultUploadPictureSize = "2";
            settings.PSE_HideInstructionsOnStartup = true;
            settings.SaveAppSettings();
            // An empty lastErrorMessage and the file under the redirected directory show that the
            // save succeeded.
            Assert.Equal("", settings.lastErrorMessage);
            Assert.True(File.Exists(Path.Combine(configDir, "Pix2Gallery2.config")));

            // An Elements window saves the catalog; the main window's later save keeps it.
            Pix2Gallery2Settings elements = new Pix2Gallery2Settings();
            elements.LoadAppSettings();
            elements.DefaultPSEdb = "/photos/catalog.psedb";
            elements.SaveAppSettings();
            // SaveGallerySettings on the older instance, which never saw DefaultPSEdb, must leave
            // the catalog path that elements wrote.
            settings.SaveGallerySettings();

            Pix2Gallery2Settings loaded = new Pix2Gallery2Settings();
            Assert.True(loaded.LoadAppSettings());
            Assert.Equal("Home", loaded.DefaultGalleryUrl);
            Assert.Equal("2", loaded.PSE_DefaultUploadPictureSize);
            Assert.Equal("/photos/catalog.psedb", loaded.DefaultPSEdb);
            Assert.True(loaded.PSE_HideInstructionsOnStartup);
            Assert.Single(loaded.Gallery2Urls);
            Assert.Equal("http://127.0.0.1:1/gallery2", loaded.Gallery2Urls[0].m_GalleryUrl);
            // The password round-trips, yet the literal text is absent from the file, so it is
            // stored in some other form.
            Assert.Equal("secret", loaded.Gallery2Urls[0].m_GalleryPassword);
            Assert.DoesNotContain("secret", File.ReadAllText(Path.Combine(configDir, "Pix2Gallery2.config")));
            // No field mappings were added, so the loaded list is empty.
            Assert.Empty(loaded.PseField2Gallery2Fields);

            // A long-form option changed on its own is saved too.
            loaded.UseLongSummaries = true;
            loaded.SaveAppSettings();
            Pix2Gallery2Settings reloaded = new Pix2Gallery2Settings();
            reloaded.LoadAppSettings();
            Assert.True(reloaded.UseLongSummaries);
        }

        [Fact]
        public void ResizeKeepsTheAspectRatioWithinTheLimit()
        {
            string dir = TempDir();
            ImageHandler handler = new ImageHandler();

            // For 2000 by 1000 within 1000 by 800, the factor 0.5 gives 1000 by 500, which is
            // under the height limit.
            string landscape = handler.ResizePicture_ConstantAspectRatio(MakeJpeg(dir, "land.jpg", 2000, 1000), 1000, 800);
            Assert.False(handler.resizeError);
            using (Bitmap bmp = new Bitmap(landscape))
            {
                Assert.Equal(new Size(1000, 500), bmp.Size);
            }

            // For 1000 by 2000 within 800 by 800, the height decides: the factor 0.4 gives 400 by
            // 800.
            string portrait = handler.ResizePicture_ConstantAspectRatio(MakeJpeg(dir, "port.jpg", 1000, 2000), 800, 800);
            using (Bitmap bmp = new Bitmap(portrait))
            {
                Assert.Equal(new Size(400, 800), bmp.Size);
            }

            string small = MakeJpeg(dir, "small.jpg", 300, 200);
            // A 300 by 200 picture already inside 640 by 480 comes back as the same path.
            Assert.Equal(small, handler.ResizePicture_ConstantAspectRatio(small, 640, 480));

            // Scaling by the width alone would leave the height past its limit.
            string tall = MakeJpeg(dir, "tall.jpg", 2000, 1900);
            // Width 1000 gives 1000 by 950, past 500. The call returns the original path and sets
            // resizeError.
            Assert.Equal(tall, handler.ResizePicture_ConstantAspectRatio(tall, 1000, 500));
            Assert.True(handler.resizeError);
        }

        [Fact]
        public void SquareThumbnailIsTheCentreSquare()
        {
            string path = MakeJpeg(TempDir(), "wide.jpg", 400, 200);
            // The 200-pixel blue centre of a 400 by 200 image, scaled to 128, fills the thumbnail,
            // so points near both edges and the middle of row 64 must be blue.
            Bitmap thumb = (Bitmap)new ImageHandler().GetSquareThumbnail(path, 128);
            Assert.Equal(new Size(128, 128), thumb.Size);
            foreach (Point p in new[] { new Point(2, 64), new Point(64, 64), new Point(125, 64) })
            {
                Color c = thumb.GetPixel(p.X, p.Y);
                // Loose colour bounds leave room for JPEG compression shifting colours.
                Assert.True(c.B > 200 && c.R < 60, "not the blue centre at " + p);
            }
        }
    }
}
