using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Pix2Gallery2;
using Xunit;

namespace Pix2Gallery2.Tests
{
    public class GalleryTests : IDisposable
    {
        private Gallery2Server.Gallery2Server server;
        internal string url;

        internal static Gallery2Server.Gallery2Server StartServer(bool noMainPhp, out string url)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Gallery2Server.Gallery2Server server = new Gallery2Server.Gallery2Server(port, "admin", "secret", noMainPhp);
            server.Start();
            url = "http://127.0.0.1:" + port + "/gallery2";
            return server;
        }

        public GalleryTests()
        {
            server = StartServer(false, out url);
        }

        public void Dispose()
        {
            server.Stop();
        }

        private Gallery2Interface Login()
        {
            Gallery2Interface g2 = new Gallery2Interface(new Uri(url));
            Assert.True(g2.LoginToGallery2("admin", "secret"));
            return g2;
        }

        [Fact]
        public void ProbeAndLoginRefuseAWrongPassword()
        {
            Gallery2Interface g2 = new Gallery2Interface(new Uri(url));
            Assert.False(g2.LoginToGallery2("admin", "wrong"));
            // Without a login the gallery refuses every other command.
            Assert.False(g2.CreateNewAlbum("x", "", "7"));
            Assert.True(g2.LoginToGallery2("admin", "secret"));
        }

        [Fact]
        public void AlbumListComesThroughTheWorkerThread()
        {
            Gallery2Interface g2 = Login();
            NameValueCollection albums = null;
            GetAlbumListThread worker = new GetAlbumListThread(g2, delegate (NameValueCollection nv) { albums = nv; });
            Thread thread = new Thread(worker.ThreadProc);
            thread.Start();
            thread.Join();
            Assert.Equal("0", albums["status"]);
            Assert.Equal("1", albums["album_count"]);
            Assert.Equal("7", albums["album.name.1"]);
            Assert.Equal("0", albums["album.parent.1"]);
        }

        [Fact]
        public void CreateNewAlbumAddsItUnderItsParent()
        {
            Gallery2Interface g2 = Login();
            Assert.True(g2.CreateNewAlbum("Trips", "", "7"));
            Assert.False(g2.CreateNewAlbum("Lost", "", "999"));
            NameValueCollection albums = new NameValueCollection(g2.GetAlbumList());
            Assert.Equal("2", albums["album_count"]);
            Assert.Equal("Trips", albums["album.title.2"]);
            Assert.Equal("7", albums["album.parent.2"]);
        }

        [Fact]
        public void UploadedPictureLandsWithItsCaptionAndDownloadsAgain()
        {
            Gallery2Interface g2 = Login();
            string file = SettingsAndImageTests.MakeJpeg(SettingsAndImageTests.TempDir(), "sea.jpg", 300, 200);
            bool uploaded = false;
            UploadFileThread worker = new UploadFileThread("7", "The sea", file, "sea.jpg", g2, delegate (bool ok) { uploaded = ok; });
            Thread thread = new Thread(worker.ThreadProc);
            thread.Start();
            thread.Join();
            Assert.True(uploaded);
            Assert.Single(server.Items);
            Assert.Equal("The sea", server.Items[0].Caption);
            Assert.Equal("sea.jpg", server.Items[0].Title);
            Assert.Equal(File.ReadAllBytes(file), server.Items[0].Data);

            NameValueCollection images = new NameValueCollection(g2.GetPicturesForAlbum("7"));
            Assert.Equal("1", images["image_count"]);
            string name = images["image.name.1"];
            string local = g2.GetPicture("7", name + ".jpg", images["baseurl"] + name);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(local));
            Assert.Equal("", g2.GetPicture(".." + Path.DirectorySeparatorChar + "x", "y.jpg", images["baseurl"] + name));
            Assert.Equal("", g2.GetPicture("7", ".." + Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar + "y.jpg", images["baseurl"] + name));
            g2.CleanupCachedFiles();
            Assert.False(File.Exists(local));
        }

        [Fact]
        public void WithoutMainPhpTheGallery1PathIsUsed()
        {
            string g1Url;
            Gallery2Server.Gallery2Server g1 = StartServer(true, out g1Url);
            try
            {
                Gallery2Interface g2 = new Gallery2Interface(new Uri(g1Url));
                Assert.True(g2.LoginToGallery2("admin", "secret"));
                Assert.True(g2.CreateNewAlbum("Old", "", "7"));
                Assert.Equal("Old", g1.Albums[1].Title);
            }
            finally
            {
                g1.Stop();
            }
        }
    }
}
