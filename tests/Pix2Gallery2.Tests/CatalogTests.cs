/*
 * Builds a SQLite catalog from stubs/catalog/catalog.sql and checks how PSE6Interface and the two
 * upload forms read it and send photos to a gallery server started for the test. xUnit makes a new
 * instance of the class for every test, so each test gets its own running server, a logged-in
 * Gallery2Interface and a catalog file made by running the script, and Dispose stops that server.
 * Open gives the usual order of connect, tree fill and icon setting. The reflection helpers reach
 * private form fields and event handlers, and CountMessageBoxes closes and counts the message
 * boxes a step raises so that no test waits on one.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Pix2Gallery2;
using Xunit;

namespace Pix2Gallery2.Tests
{
    public class CatalogTests : IDisposable
    {
        private Gallery2Server.Gallery2Server server;
        private Gallery2Interface g2;
        private string catalog;

        /// <summary>
        /// Runs before each test, so a failed login fails the test before its body starts.
        /// </summary>
        public CatalogTests()
        {
            string url;
            server = GalleryTests.StartServer(false, out url);
            g2 = new Gallery2Interface(new Uri(url));
            Assert.True(g2.LoginToGallery2("admin", "secret"));

            // The catalog is built from the shipped script, as the README's sqlite3 command does.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs", "catalog")))
            {
                // BaseDirectory ends with a separator, and GetDirectoryName of "/a/b/" is "/a/b",
                // so the trim is what makes each pass climb one level: "/a/b/" becomes "/a".
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            catalog = Path.Combine(SettingsAndImageTests.TempDir(), "catalog.psedb");
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + catalog))
            {
                conn.Open();
                // The whole script runs as one command, with @photos bound to the photos folder
                // beside it, so the catalog can name image files that exist on disk, as
                // PhotoListLeavesOutHiddenPhotos checks.
                SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(root, "stubs", "catalog", "catalog.sql")), conn);
                cmd.Parameters.AddWithValue("@photos", Path.Combine(root, "stubs", "catalog", "photos"));
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>
        /// Connects first so the tree and its icons come from this catalog; the caller's tree
        /// variable is replaced by a new TreeView, which is why it is passed by ref.
        /// </summary>
        private PSE6Interface Open(ref TreeView tree)
        {
            PSE6Interface pse = new PSE6Interface();
            pse.ConnectToPSEDB(catalog, g2);
            tree = new TreeView();
            pse.PopulateCollectionTree(ref tree);
            pse.SetCollectionTreeIcons(tree);
            return pse;
        }

        internal static T GetField<T>(object target, string name)
        {
            // Looks only at non-public instance fields found through the object's runtime type; a
            // wrong name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        internal static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            // Takes the first non-public instance method with this name and argument count without
            // checking parameter types; an exception thrown inside it arrives wrapped in a
            // TargetInvocationException.
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (method.Name == name && method.GetParameters().Length == args.Length)
                {
                    return method.Invoke(target, args);
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// Runs the action, closing each message box it opens, and returns how many there were.
        /// </summary>
        internal static int CountMessageBoxes(Action action)
        {
            // The WinForms Timer ticks through this thread's message loop, and a modal message box
            // pumps that loop, so the tick runs while the box is open. If the action opens no
            // modal loop, no tick runs and the count stays 0.
            int count = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // Boxes are recognised only by the type name MessageBoxForm. The loop
                        // stops after closing one because closing changes OpenForms while it is
                        // being enumerated; a later tick catches the next box.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            count++;
                            form.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return count;
        }

        /// <summary>
        /// Fills a new ListView from a single album id.
        /// </summary>
        private static ListView List(PSE6Interface pse, uint album)
        {
            ListView list = new ListView();
            pse.PopulatePhotoListFromAlbumImageList(list, new uint[] { album });
            return list;
        }

        [Fact]
        public void CollectionTreeMirrorsTheCatalog()
        {
            TreeView tree = null;
            PSE6Interface pse = Open(ref tree);
            string[] roots = new string[tree.Nodes.Count];
            for (int i = 0; i < roots.Length; i++)
            {
                roots[i] = tree.Nodes[i].Text;
            }
            // The roots are expected in this fixed order, and a node's Name holds its catalog id
            // as text, as "11" for Alps under Vacation.
            Assert.Equal(new[] { "Last 6 Months", "Vacation", "Birthday", "People", "Places", "Events" }, roots);
            Assert.Equal("Alps", tree.Nodes[1].Nodes[0].Text);
            Assert.Equal("11", tree.Nodes[1].Nodes[0].Name);
            Assert.Equal("Paris", tree.Nodes[4].Nodes[0].Nodes[0].Text);
            Assert.Equal(1, tree.Nodes[1].Nodes[0].ImageIndex);
            pse.DisconnectFromPSEDB();
        }

        [Fact]
        public void PhotoListLeavesOutHiddenPhotos()
        {
            TreeView tree = null;
            PSE6Interface pse = Open(ref tree);
            ListView vacation = List(pse, 10);
            // Album 10 shows two photos. Each item keeps the photo id in Text, the file name in
            // column 1 and, in column 2, a full path that must exist on disk.
            Assert.Equal(2, vacation.Items.Count);
            Assert.Equal("1", vacation.Items[0].Text);
            Assert.Equal("beach.jpg", vacation.Items[0].SubItems[1].Text);
            Assert.True(File.Exists(vacation.Items[0].SubItems[2].Text));
            Assert.Equal("5", vacation.Items[0].SubItems[4].Text);
            Assert.Equal(1, vacation.Items[0].ImageIndex);
            Assert.True(vacation.Items[0].Checked);

            // The smart collection holds the last six months: not the old snow photo, not the hidden one.
            ListView recent = List(pse, 20);
            Assert.Equal(5, recent.Items.Count);
            foreach (ListViewItem item in recent.Items)
            {
                Assert.NotEqual("5", item.Text);
                Assert.NotEqual("7", item.Text);
            }
            pse.DisconnectFromPSEDB();
        }

        /// <summary>
        /// Builds one mapping from a catalog field, given by id and identifier, to a gallery field
        /// name.
        /// </summary>
        private static PseField2Gallery2Field Field(string id, string identifier, string galleryField)
        {
            PseField2Gallery2Field field = new PseField2Gallery2Field();
            field.m_id = id;
            field.m_identifier = identifier;
            field.m_gallery2field = galleryField;
            return field;
        }

        [Fact]
        public void MappedFieldsComeFromMetadataAndTags()
        {
            TreeView tree = null;
            PSE6Interface pse = Open(ref tree);
            Pix2Gallery2Settings settings = new Pix2Gallery2Settings();
            settings.PseField2Gallery2Fields.Add(Field("2", "tiff:ImageDescription", "TITLE"));
            settings.PseField2Gallery2Fields.Add(Field("-75", "All Tags", "SUMMARY"));
            settings.PseField2Gallery2Fields.Add(Field("-70", "All Album Names", "DESCRIPTION"));
            settings.PseField2Gallery2Fields.Add(Field("3", "album:notes", "DESCRIPTION"));

            // For photo 3 the first three slots hold the TITLE, SUMMARY and DESCRIPTION values,
            // each ending in a separator. The two DESCRIPTION mappings are joined in the order
            // they were added: the album path "(Vacation,Alps)," and then the notes "Taken by Tom,
            // ". Slots 3 and 4 repeat values with a label in front.
            string[] fields = pse.GetPSE2G2Fields(3, settings);
            Assert.Equal("Anna in the Alps, ", fields[0]);
            Assert.Equal("(People,Anna),", fields[1]);
            Assert.Equal("(Vacation,Alps),Taken by Tom, ", fields[2]);
            Assert.Equal("tiff:ImageDescription= Anna in the Alps, ", fields[3]);
            Assert.Equal("Tags= (People,Anna),", fields[4]);

            // A tag right under its category is named alone; a deeper one gets its path.
            Assert.Equal("(Places,France,Paris),", pse.GetPSE2G2Fields(6, settings)[1]);
            pse.DisconnectFromPSEDB();
        }

        [Fact]
        public void ASecondCatalogReplacesTheFirstAndAFailedOneLoadsNothing()
        {
            TreeView tree = null;
            PSE6Interface pse = Open(ref tree);
            string second = Path.Combine(SettingsAndImageTests.TempDir(), "second.psedb");
            File.Copy(catalog, second);
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + second))
            {
                conn.Open();
                // The copy differs only in the name of tag 10, so "Holiday" standing where
                // "Vacation" stood shows that the tree came from the second file, which was
                // connected without disconnecting first.
                new SQLiteCommand("UPDATE tag_table SET name = 'Holiday' WHERE id = 10", conn).ExecuteNonQuery();
            }
            Assert.Equal(0, CountMessageBoxes(delegate { Assert.True(pse.ConnectToPSEDB(second, g2)); }));
            tree = new TreeView();
            pse.PopulateCollectionTree(ref tree);
            Assert.Equal("Holiday", tree.Nodes[1].Text);

            // The path runs through the second catalog, which is a file, so it cannot exist; the
            // failed connect must return false and show exactly one message box.
            Assert.Equal(1, CountMessageBoxes(delegate { Assert.False(pse.ConnectToPSEDB(Path.Combine(second, "no", "catalog.psedb"), g2)); }));
            pse.DisconnectFromPSEDB();
        }

        [Fact]
        public void AnUnreachableGalleryStillLoadsTheTree()
        {
            // Stopping the server first leaves the gallery unreachable during Open. One message
            // box is expected, yet all six roots load and the photo list still gives its usual
            // icon index.
            server.Stop();
            TreeView tree = null;
            PSE6Interface pse = null;
            Assert.Equal(1, CountMessageBoxes(delegate { pse = Open(ref tree); }));
            Assert.Equal(6, tree.Nodes.Count);
            Assert.Equal(1, List(pse, 10).Items[0].ImageIndex);
            pse.DisconnectFromPSEDB();
        }

        [Fact]
        public void Elements6UploadSendsTheMappedFieldsAndLeavesUploadedPhotosUnchecked()
        {
            string configDir = SettingsAndImageTests.TempDir();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configDir);
            Pix2Gallery2Settings settings = new Pix2Gallery2Settings();
            settings.DefaultPSEdb = catalog;
            settings.PSE_HideInstructionsOnStartup = true;
            settings.PseField2Gallery2Fields.Add(Field("2", "tiff:ImageDescription", "TITLE"));
            settings.PseField2Gallery2Fields.Add(Field("-75", "All Tags", "SUMMARY"));
            settings.PseField2Gallery2Fields.Add(Field("3", "album:notes", "DESCRIPTION"));
            settings.SaveAppSettings();

            // The settings are saved before the form is built, and the test then expects the form
            // to open this catalog and send these mappings with no dialog.
            PSE6ToGalleryForm form = new PSE6ToGalleryForm();
            form.SetG2Int(g2);
            form.Show();
            TreeView tree = GetField<TreeView>(form, "tvCollections");
            ListView list = GetField<ListView>(form, "lvPhoto");
            tree.SelectedNode = tree.Nodes[1];
            // No real mouse click happens here, so the node is selected by hand and the private
            // click handler is invoked directly with a made-up left click, which fills lvPhoto.
            Call(form, "treeViewCollections_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[1], MouseButtons.Left, 1, 0, 0));
            Assert.True(list.Items[0].Checked);

            // No message box may appear during the upload, and only one item reaches the server.
            // The summary arrives as "(People,Anna)", without the trailing comma that the strings
            // from GetPSE2G2Fields carry.
            Assert.Equal(0, CountMessageBoxes(delegate { Call(form, "btnUploadSelected_Click", form, EventArgs.Empty); }));
            Assert.Single(server.Items);
            Assert.Equal("1.jpg", server.Items[0].Title);
            Assert.Equal("Sunset at the beach", server.Items[0].Caption);
            Assert.Equal("(People,Anna)", server.Items[0].Summary);
            Assert.Equal("Warm evening", server.Items[0].Description);
            Assert.Equal(3, list.Items[0].ImageIndex);
            Assert.False(list.Items[0].Checked);
            form.Close();
        }

        [Fact]
        public void Elements5UploadSendsTheCatalogCaption()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", SettingsAndImageTests.TempDir());
            Elements2GalleryForm form = new Elements2GalleryForm();
            form.SetG2Int(g2);
            // The catalog is connected through the form's own private interface, so the upload
            // below reads the tree and list that the test filled.
            PSE6Interface pse = GetField<PSE6Interface>(form, "EleInter");
            TreeView tree = GetField<TreeView>(form, "tvCollections");
            ListView list = GetField<ListView>(form, "lvPhoto");
            pse.ConnectToPSEDB(catalog, g2);
            pse.PopulateCollectionTree(ref tree);
            tree.SelectedNode = tree.Nodes[1];
            pse.PopulatePhotoListFromAlbumImageList(list, new uint[] { 10 });

            Call(form, "btnUploadSelected_Click", form, EventArgs.Empty);
            // Both photos shown for album 10 are uploaded here.
            Assert.Equal(2, server.Items.Count);
            Assert.Equal("Sunset at the beach", server.Items[0].Caption);
            Assert.Equal("1.jpg", server.Items[0].Title);
            pse.DisconnectFromPSEDB();
        }

        [Fact]
        public void ReturnAlbumCreatesTheNestedAlbumsOnce()
        {
            TreeView tree = null;
            PSE6Interface pse = Open(ref tree);
            tree.SelectedNode = tree.Nodes[1].Nodes[0];
            // ReturnAlbum builds the gallery album chain for the selected node, so three albums
            // exist afterwards with Alps under Vacation; the returned name is matched against each
            // album's Name as text.
            string alps = pse.ReturnAlbum(tree, g2);
            Assert.Equal(3, server.Albums.Count);
            Gallery2Server.Album album = server.Albums.Find(a => a.Name.ToString() == alps);
            Assert.Equal("Alps", album.Title);
            Assert.Equal("Vacation", server.Albums.Find(a => a.Name == album.Parent).Title);

            // Asking again gives the same album name and creates nothing, so albums that already
            // exist are found and reused.
            Assert.Equal(alps, pse.ReturnAlbum(tree, g2));
            Assert.Equal(3, server.Albums.Count);
            pse.DisconnectFromPSEDB();
        }

        [Fact]
        public void UploadedPhotosShowAsUploadedAgainInAFreshWindow()
        {
            TreeView tree = null;
            PSE6Interface pse = Open(ref tree);
            // The photo goes straight through g2, with no form, into the album that ReturnAlbum
            // gives for the first node under People.
            string file = List(pse, 31).Items[0].SubItems[2].Text;
            tree.SelectedNode = tree.Nodes[3].Nodes[0];
            string anna = pse.ReturnAlbum(tree, g2);
            Assert.True(g2.UploadFileToAlbumEvents(anna, "Sunset", file, "1.jpg", "", "", false));

            pse.UpdateImageInfoAfterUploading();
            ListView list = List(pse, 31);
            Assert.Equal(pse.pictureUploadedIndex, list.Items[0].ImageIndex);
            Assert.False(list.Items[0].Checked);
            // The second photo of album 31 was not uploaded and keeps index 1, while the tag
            // node's icon changes to 2 once the icons are set again.
            Assert.Equal(1, list.Items[1].ImageIndex);
            pse.SetCollectionTreeIcons(tree);
            Assert.Equal(2, tree.Nodes[3].Nodes[0].ImageIndex);
            pse.DisconnectFromPSEDB();

            // A new window matches the tag albums from its first load on.
            PSE6Interface fresh = Open(ref tree);
            // The fresh interface has had no upload call, yet it shows index 3 for the photo and 2
            // for the node right after Open.
            Assert.Equal(3, List(fresh, 31).Items[0].ImageIndex);
            Assert.Equal(2, tree.Nodes[3].Nodes[0].ImageIndex);
            fresh.DisconnectFromPSEDB();
        }
    }
}
