/*
 * Runs Gallery2Interface against a local Gallery2Server that is started on a free loopback port
 * for each test and stopped in Dispose. Most tests log in first. They then cover album listing,
 * album creation, picture upload, download and cache cleanup, partly through worker thread classes
 * whose callbacks deliver results before Join returns. One test wires an UploadForm to a logged-in
 * interface and checks what happens to downloaded pictures when another album is chosen. Another
 * starts a server with its noMainPhp flag set and checks that album creation still works there.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Pix2Gallery2;
using Xunit;

namespace Pix2Gallery2.Tests
{
    /// <summary>
    /// xUnit builds a fresh instance for every test and calls Dispose afterwards, so each test gets
    /// its own server and album state.
    /// </summary>
    public class GalleryTests : IDisposable
    {
        private Gallery2Server.Gallery2Server server;
        internal string url;

        internal static Gallery2Server.Gallery2Server StartServer(bool noMainPhp, out string url)
        {
            // Binding to port 0 lets the system pick an unused port, and the probe is stopped at
            // once so the server can bind that same number.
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
            // Asserting here makes any test that calls Login fail at the login step rather than at
            // a later command.
            Assert.True(g2.LoginToGallery2("admin", "secret"));
            return g2;
        }

        [Fact]
        public void ProbeAndLoginRefuseAWrongPassword()
        {
            Gallery2Interface g2 = new Gallery2Interface(new Uri(url));
            // The wrong password is refused, and the album command that follows has no session.
            Assert.False(g2.LoginToGallery2("admin", "wrong"));
            // Without a login the gallery refuses every other command.
            Assert.False(g2.CreateNewAlbum("x", "", "7"));
            // The failed attempt leaves the same object able to log in with the right password.
            Assert.True(g2.LoginToGallery2("admin", "secret"));
        }

        [Fact]
        public void AlbumListComesThroughTheWorkerThread()
        {
            Gallery2Interface g2 = Login();
            NameValueCollection albums = null;
            // The callback stores the reply in a local, and Join makes that write visible before
            // the assertions read it.
            GetAlbumListThread worker = new GetAlbumListThread(g2, delegate (NameValueCollection nv) { albums = nv; });
            Thread thread = new Thread(worker.ThreadProc);
            thread.Start();
            thread.Join();
            // The fresh server is expected to hold one album, named 7, at the top level under
            // parent 0.
            Assert.Equal("0", albums["status"]);
            Assert.Equal("1", albums["album_count"]);
            Assert.Equal("7", albums["album.name.1"]);
            Assert.Equal("0", albums["album.parent.1"]);
        }

        [Fact]
        public void CreateNewAlbumAddsItUnderItsParent()
        {
            Gallery2Interface g2 = Login();
            // Album 7 exists, so creating under it succeeds. Parent 999 does not exist, so that
            // call fails and adds nothing, which the count of 2 confirms.
            Assert.True(g2.CreateNewAlbum("Trips", "", "7"));
            Assert.False(g2.CreateNewAlbum("Lost", "", "999"));
            // The reply is copied because the interface keeps its replies in static fields, which
            // a later call would replace.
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
            // Byte equality shows that the upload sent the file unchanged, and the server kept the
            // caption and file name separately.
            Assert.Equal(File.ReadAllBytes(file), server.Items[0].Data);

            NameValueCollection images = new NameValueCollection(g2.GetPicturesForAlbum("7"));
            Assert.Equal("1", images["image_count"]);
            string name = images["image.name.1"];
            // The download address is baseurl plus the item name from the listing, and the call
            // returns a local path.
            string local = g2.GetPicture("7", name + ".jpg", images["baseurl"] + name);
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(local));
            // An album or file name holding a parent-directory step yields an empty string instead
            // of a local path.
            Assert.Equal("", g2.GetPicture(".." + Path.DirectorySeparatorChar + "x", "y.jpg", images["baseurl"] + name));
            Assert.Equal("", g2.GetPicture("7", ".." + Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar + "y.jpg", images["baseurl"] + name));
            g2.CleanupCachedFiles();
            Assert.False(File.Exists(local));
        }

        [Fact]
        public void ExistingPicturesLeaveWithTheirCacheWhenAnotherAlbumIsChosen()
        {
            Gallery2Interface g2 = Login();
            string file = SettingsAndImageTests.MakeJpeg(SettingsAndImageTests.TempDir(), "sea.jpg", 300, 200);
            Assert.True(g2.UploadFileToAlbumEvents("7", "The sea", file, "my-sea.jpg", "", "", false));
            NameValueCollection images = new NameValueCollection(g2.GetPicturesForAlbum("7"));
            // A gallery that names its items after their files gives names with hyphens.
            string cached = g2.GetPicture("7", "my-sea.jpg", images["baseurl"] + images["image.name.1"]);

            // The window opens on a saved gallery, so it asks for none.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", SettingsAndImageTests.TempDir());
            Pix2Gallery2Settings settings = new Pix2Gallery2Settings();
            Gallery2Url gallery = new Gallery2Url();
            gallery.m_GalleryTitle = "Home";
            settings.Gallery2Urls.Add(gallery);
            settings.DefaultGalleryUrl = "Home";
            settings.SaveAppSettings();
            UploadForm form = new UploadForm();
            // The form gets the logged-in interface, one local file, and one picture tagged as
            // Existing, with its cached path and the caption The sea.
            CatalogTests.SetField(form, "G2int", g2);
            CatalogTests.Call(form, "AddFileToListView", file);
            CatalogTests.Call(form, "AddFileToListView", "my-sea", "<Existing>my-sea.jpg</Existing>", cached, "The sea", true, false);
            CatalogTests.SetField(form, "downloadedExisting", true);
            ListView list = CatalogTests.GetField<ListView>(form, "listViewPix");
            TextBox caption = CatalogTests.GetField<TextBox>(form, "textBoxCaption");

            // A cancelled in-place edit gives a null label and keeps the caption.
            form.Show();
            list.Items[0].Selected = true;
            caption.Text = "Sunset";
            // LabelEditEventArgs built from only an index has a null Label, like a cancelled edit,
            // so item 0 (the local file) keeps the caption box text.
            CatalogTests.Call(form, "listViewPix_AfterLabelEdit", list, new LabelEditEventArgs(0));
            Assert.Equal("Sunset", list.Items[0].Text);

            TreeView albums = CatalogTests.GetField<TreeView>(form, "treeViewAlbums");
            // Picking album 8 leaves only the local file in the list, still titled Sunset, and
            // deletes the existing picture's cached copy.
            albums.Nodes.Add("8", "Trips");
            albums.SelectedNode = albums.Nodes[0];
            CatalogTests.Call(form, "treeViewAlbums_AfterSelect", albums, new TreeViewEventArgs(albums.Nodes[0]));
            Assert.Single(list.Items);
            Assert.Equal("Sunset", list.Items[0].Text);
            Assert.False(File.Exists(cached));
            form.Close();
        }

        [Fact]
        public void WithoutMainPhpTheGallery1PathIsUsed()
        {
            string g1Url;
            // This second server, with noMainPhp set, runs beside the class's own, and finally
            // stops it even when an assertion fails.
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
