/*
 * Drives a desktop uploader for a web photo gallery: the user picks a configured gallery, logs in,
 * picks an album from a tree, collects JPEG files by drag-drop or File-Open, and uploads the
 * checked ones with an optional resize. Settings are loaded when the form is first shown and saved
 * when it closes, and every network call goes through the Gallery2Interface object created at
 * login. Album lists and uploads run on worker threads, but each thread is joined at once, so the
 * UI thread waits for it and reads the result that the worker stored through a callback. Pictures
 * already in the album can be downloaded as gray, uncheckable list items, told apart by a
 * "<Existing>" image-key prefix, and their cached files are cleaned up when the album changes or
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows;
using System.Windows.Forms;

namespace Pix2Gallery2
{
    public partial class UploadForm : Form
    {
        /// <summary>
        /// Loaded in UploadForm_Shown and handed by reference to OptionsForm, so edits made in that
        /// dialog are seen here and saved in UploadForm_FormClosing.
        /// </summary>
        private Pix2Gallery2Settings pix2gallery2Settings = null;
        /// <summary>
        /// Created on each successful or failed login; stays null until the first login, which the
        /// upload, download and Elements handlers check before using it.
        /// </summary>
        private Gallery2Interface G2int = null;
        /// <summary>
        /// Album-list reply written by SetAlbumList from the worker thread; read only after that
        /// thread has been joined.
        /// </summary>
        private System.Collections.Specialized.NameValueCollection nvColl = null;
        private System.Collections.Specialized.NameValueCollection nvExistingPictures = null;
        /// <summary>
        /// True once existing pictures have been downloaded for the current album; tells
        /// AfterSelect and FormClosed that cached files and "&lt;Existing&gt;" items must be
        /// removed.
        /// </summary>
        private bool downloadedExisting = false;
        /// <summary>
        /// Per-file upload result, set to true before each upload thread starts and overwritten
        /// through SetSuccess by that thread.
        /// </summary>
        private bool success = false;
        public int numFailed = 0;

        public UploadForm()
        {
            InitializeComponent();
        }

        private void UploadForm_Load(object sender, EventArgs e)
        {
            // GetTempPath ends with a separator, so this yields a "Pix2Gallery2" folder inside the
            // temp folder; CreateDirectory does nothing if it already exists.
            string tempDirPath = Path.GetTempPath() + @"Pix2Gallery2\";
            Directory.CreateDirectory(tempDirPath);
            // FileMode.Create truncates the log on every start, so the file holds only the current
            // session; the stream stays open for the Trace listener and is flushed in FormClosing.
            FileStream logFS = new FileStream(tempDirPath + @"Pix2Gallery2Log.txt", FileMode.Create);
            TextWriterTraceListener twtl = new TextWriterTraceListener(logFS);
            Trace.Listeners.Add(twtl);
        }

        private void UploadForm_Shown(object sender, EventArgs e)
        {
            // Runs in Shown rather than Load so the form is visible behind any message box or
            // options dialog opened below.
            pix2gallery2Settings = new Pix2Gallery2Settings();

            if (pix2gallery2Settings.LoadAppSettings())
            {
                if (pix2gallery2Settings.Gallery2Urls.Count > 0)
                {
                    this.comboBoxGalleries.BeginUpdate();
                    this.comboBoxGalleries.Items.Clear();

                    foreach (Gallery2Url gallery2Url in pix2gallery2Settings.Gallery2Urls)
                    {
                        comboBoxGalleries.Items.Add(gallery2Url.m_GalleryTitle);
                    }
                    // Restores the last gallery used, which comboBoxGalleries_SelectedIndexChanged
                    // stores as DefaultGalleryUrl.
                    if (pix2gallery2Settings.DefaultGalleryUrl != "")
                    {
                        this.comboBoxGalleries.Text = pix2gallery2Settings.DefaultGalleryUrl;
                    }
                    this.comboBoxGalleries.EndUpdate();
                    comboBoxGalleries.Enabled = true;
                }
                else
                {
                    comboBoxGalleries.Enabled = false;
                    MessageBox.Show("Please configure at least one Gallery URL", "Pix2Gallery2");
                    this.optionsToolStripMenuItem_Click(null, null);
                }
            }
            else
            {
                comboBoxGalleries.Enabled = false;
                MessageBox.Show("Please configure at least one Gallery URL", "Pix2Gallery2");
                this.optionsToolStripMenuItem_Click(null, null);
            }

            // set default picture up-size to "Original Size"
            comboBoxPictureSize.SelectedIndex = 0;
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            // Clears the previous session's albums and disables the picture list so nothing can be
            // added until an album of the new gallery is selected; DoEvents lets the cleared
            // controls repaint before the blocking login.
            this.treeViewAlbums.Nodes.Clear();
            this.treeViewAlbums.Refresh();
            this.listViewPix.Enabled = false;
            this.toolStripStatusLabel.Text = "";
            this.statusStrip.Refresh();
            this.labelChooseAlbum.Text = "3. Pictures to Add to Chosen Album (Drag and Drop or File-Open)";
            Application.DoEvents();

            Uri galleryUriSelected = null;
            string userName = "", password = "";

            // Picks the first configured gallery whose title equals the combo text; titles are the
            // only key linking the combo box to the settings.
            foreach (Gallery2Url gallery2Url in pix2gallery2Settings.Gallery2Urls)
            {
                if (gallery2Url.m_GalleryTitle == this.comboBoxGalleries.Text)
                {
                    galleryUriSelected = new Uri(gallery2Url.m_GalleryUrl);
                    userName = gallery2Url.m_GalleryUserName;
                    password = gallery2Url.m_GalleryPassword;
                    break;
                }
            }

            Cursor = Cursors.WaitCursor;

            // A new interface object replaces any earlier one, so later uploads and downloads use
            // the gallery of the most recent login.
            G2int = new Gallery2Interface(galleryUriSelected);
            if (G2int.LoginToGallery2(userName, password))
            {
                this.toolStripStatusLabel.Text = "Login as " + userName + " successful!";
                this.statusStrip.Refresh();
                // Enables the Adobe Elements submenu only after login, since those forms need a
                // connected G2int.
                this.uploadToolStripMenuItem.Enabled = true;

                GetAndLoadAlbumsIntoTreeControl();
            }
            else
            {
                this.toolStripStatusLabel.Text = "Failure! Login as " + userName + " unsuccessful!";
                this.statusStrip.Refresh();
            }

            Cursor = Cursors.Default;
        }

        private void SetAlbumList(System.Collections.Specialized.NameValueCollection nvColl)
        {
            this.nvColl = nvColl;
        }

        private void GetAndLoadAlbumsIntoTreeControl()
        {
            this.labelChooseAlbum.Text = "3. Pictures to Add to Chosen Album (Drag and Drop or File-Open)";

            // Clears the previous reply so that, if the worker never calls back, the status check
            // below sees null instead of an older album list.
            SetAlbumList(null);

            GetAlbumListThread albumListThreadObj = new GetAlbumListThread(G2int, new GetAlbumListCallback(this.SetAlbumList));
            Thread albumListThread = new Thread(new ThreadStart(albumListThreadObj.ThreadProc));
            // Start followed at once by Join makes this a blocking call on the UI thread; nvColl
            // is only safe to read after Join returns.
            albumListThread.Start();
            albumListThread.Join();
            albumListThread = null;

            // Only a reply whose "status" value is "0" is loaded into the tree; any other reply
            // leaves the tree as it was.
            if (nvColl != null && nvColl["status"] == "0")
            {
                LoadAlbumsIntoTreeControl(nvColl);
            }
        }

        /// <summary>
        /// Builds the album tree from a flat reply in which album N is described by "album.name.N",
        /// "album.title.N" and "album.parent.N", with parent "0" marking a top-level album. Node
        /// Text is the title shown to the user, and node Name is the album name that uploads,
        /// downloads and album creation send to the gallery.
        /// </summary>
        private void LoadAlbumsIntoTreeControl(System.Collections.Specialized.NameValueCollection nvColl)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // The "Add Album" context menu is attached only once albums exist, so it is
            // unavailable before a successful album list.
            treeViewAlbums.ContextMenuStrip = contextMenuAddAlbum;

            treeViewAlbums.BeginUpdate();

            treeViewAlbums.Nodes.Clear();

            // Example: count 3, album 1 has parent "0" and name "7", albums 2 and 3 have parent
            // "7"; album 1 becomes a root (addedCount 1), LoadChildAlbums adds albums 2 and 3 and
            // returns 3, and the loop stops after i = 1.
            int count = Convert.ToInt32(nvColl["album_count"]);
            int addedCount = 0;
            for (int i = 1; i <= count; i++)
            {
                string albumParent = @"album.parent." + i.ToString();
                string albumName = @"album.name." + i.ToString();
                string albumTitle = @"album.title." + i.ToString();

                if (nvColl[albumParent] == "0")
                {
                    addedCount++;
                    TreeNode newNode = new TreeNode(nvColl[albumTitle]);
                    newNode.Name = nvColl[albumName];
                    treeViewAlbums.Nodes.Add(newNode);
                    addedCount = LoadChildAlbums(nvColl, newNode, addedCount);
                }
                if (addedCount == count)
                {
                    break;
                }
            }

            treeViewAlbums.ExpandAll();
            treeViewAlbums.EndUpdate();
            treeViewAlbums.Enabled = true;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Scans every album in the reply for entries whose parent equals this node's Name and adds
        /// them, recursing into each new child; each level costs a full pass over the album list.
        /// The value returned is albumsAdded plus the number of direct children added here.
        /// </summary>
        private int LoadChildAlbums(System.Collections.Specialized.NameValueCollection nvColl, TreeNode parentNode, int albumsAdded)
        {
            int count = Convert.ToInt32(nvColl["album_count"]);
            int addedCount = albumsAdded;
            for (int i = 1; i <= count; i++)
            {
                string albumParent = @"album.parent." + i.ToString();
                string albumName = @"album.name." + i.ToString();
                string albumTitle = @"album.title." + i.ToString();

                string parentName = nvColl[albumParent];
                // Matches by album name, not title, because the reply's parent field holds the
                // parent's name.
                if (parentName == parentNode.Name)
                {
                    addedCount++;
                    TreeNode newNode = new TreeNode(nvColl[albumTitle]);
                    newNode.Name = nvColl[albumName];
                    parentNode.Nodes.Add(newNode);
                    LoadChildAlbums(nvColl, newNode, albumsAdded);
                }
            }
            return addedCount;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void comboBoxGalleries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen title is remembered as the default so the next start preselects it.
            pix2gallery2Settings.DefaultGalleryUrl = this.comboBoxGalleries.Text;
            // Login stays disabled while no gallery is named, since loginButton_Click looks the
            // gallery up by this text.
            if (this.comboBoxGalleries.Text == "")
            {
                this.loginButton.Enabled = false;
            }
            else
            {
                this.loginButton.Enabled = true;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBoxPix2Gallery2 aboutBox = new AboutBoxPix2Gallery2();
            aboutBox.ShowDialog();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsForm optionsForm = new OptionsForm();
            optionsForm.pix2gallery2Settings = this.pix2gallery2Settings;
            optionsForm.ShowDialog();
            // After the dialog closes, the whole session is reset (albums, picture list, login),
            // because the selected gallery may have been edited or deleted; the user must choose
            // and log in again.
            comboBoxGalleries.Items.Clear();
            this.comboBoxGalleries.Text = "";
            this.comboBoxGalleries.Enabled = false;
            this.loginButton.Enabled = false;
            this.treeViewAlbums.Nodes.Clear();
            this.listViewPix.Enabled = false;
            this.toolStripStatusLabel.Text = "";

            if (pix2gallery2Settings.Gallery2Urls.Count > 0)
            {
                this.comboBoxGalleries.BeginUpdate();
                foreach (Gallery2Url gallery2Url in pix2gallery2Settings.Gallery2Urls)
                {
                    comboBoxGalleries.Items.Add(gallery2Url.m_GalleryTitle);
                }
                // Reselects the stored default title; if that title no longer exists, the combo
                // only shows the text and login looks it up by that text.
                if (pix2gallery2Settings.DefaultGalleryUrl != "")
                {
                    this.comboBoxGalleries.Text = pix2gallery2Settings.DefaultGalleryUrl;
                }
                this.comboBoxGalleries.EndUpdate();
                comboBoxGalleries.Enabled = true;
            }
        }

        private void listViewPix_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Caption editing is enabled on the first selection change and is not disabled again
            // by this handler.
            this.labelCaption.Enabled = true;
            this.textBoxCaption.Enabled = true;

            // MultiSelect is off, so at most one item is selected; assigning Text also fires
            // textBoxCaption_TextChanged, which writes the same caption back to that item.
            foreach (ListViewItem item in listViewPix.SelectedItems)
            {
                textBoxCaption.Text = item.Text;
            }
        }

        private void listViewPix_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label is null when the edit is cancelled, which leaves the caption as it was.
            if (e.Label != null && listViewPix.Items[e.Item].Selected)
            {
                textBoxCaption.Text = e.Label;
            }
        }

        private void listViewPix_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of full paths; listViewPix_DragEnter only allows the drop
            // when such data is present.
            string[] fileNameArray = (string[])e.Data.GetData(DataFormats.FileDrop);
            int count = 0;

            foreach (string fileName in fileNameArray)
            {
                // AddFileToListView returns false for a rejected extension, so count ends up as
                // the number of files that were not added.
                if (!AddFileToListView(fileName))
                {
                    count++;
                }
            }

            if (count > 0)
            {
                Trace.WriteLine("DragDrop: Only JPEG files supported. Count of non-JPEG files that were not added is: " + count);
                MessageBox.Show("Sorry, only JPEG files supported. Count of non-JPEG files that were not added is: " + count);
            }
        }

        /// <summary>
        /// Adds one picture to the list. fileTitle goes into Tag, imageKey is both the key of the
        /// 128-pixel thumbnail in the image list and the item's ImageKey, fileName is the file read
        /// for the thumbnail and stored as the item's Name, and sCaption becomes the item text.
        /// Returns false only when the JPEG check rejects the extension.
        /// </summary>
        private bool AddFileToListView(string fileTitle, string imageKey, string fileName, string sCaption, bool bJpegCheck, bool bChecked)
        {
            string extension;
            // perform JPEG check on the file name when requested
            if (bJpegCheck == true)
            {
                // The extension is upper-cased so ".jpg", ".Jpeg" and ".JPG" all pass; only ".JPG"
                // and ".JPEG" are accepted.
                extension = Path.GetExtension(fileName);
                extension = extension.ToUpper();
                if (extension != ".JPG" && extension != ".JPEG")
                {
                    Trace.WriteLine("AddFileToListView: " + fileName + " was not a JPEG");
                    return false;
                }
            }

            ImageHandler imageHandler = new ImageHandler();
            Image image = imageHandler.GetSquareThumbnail(fileName, 128);
            // Keys in the image list must match the item's ImageKey below for the thumbnail to
            // show.
            listViewPix.LargeImageList.Images.Add(imageKey, image);  // This is thumbnail image (128 pixel).
            // An empty caption is shown as "<No Caption>" so the item has visible text; that text
            // is what is uploaded as the caption unless edited.
            if (sCaption.Length == 0)
            {
                sCaption = "<No Caption>";
            }
            ListViewItem item = new ListViewItem(sCaption, fileName);
            item.Name = fileName;
            item.ImageKey = imageKey;  //This is thumbnail image (128 pixel). 	
            item.Tag = fileTitle;
            bool isExisting = isExistingImage(imageKey);  // must set this prior to setting item.Checked => set to false
            // Pictures already in the gallery are added unchecked and gray so they cannot be
            // uploaded again; new ones take bChecked and are green.
            item.Checked = isExisting ? false : bChecked;
            item.BackColor = isExisting ? Color.LightGray : Color.LightGreen;
            listViewPix.Items.Add(item);
            // The upload button and size choice are enabled once any picture has been added and
            // are not disabled here when items are removed.
            this.buttonUpload.Enabled = true;
            this.labelPictureSize.Enabled = true;
            this.comboBoxPictureSize.Enabled = true;
            imageHandler = null;
            return true;
        }

        // main method for adding a NEW file (called from drag-drop and file-open)
        private bool AddFileToListView(string fileName)
        {
            // Example: "C:\pics\beach.jpg" is used as image key, item Name and Tag, with caption
            // "beach"; the JPEG check is on and the item starts checked.
            return AddFileToListView(fileName, fileName, fileName,
                Path.GetFileNameWithoutExtension(fileName), true, true);
        }

        private void listViewPix_DragEnter(object sender, DragEventArgs e)
        {
            // Without file-drop data the effect stays at its default, so the cursor shows no-drop
            // and DragDrop is not raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void UploadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved on every close, including the default gallery chosen in the combo
            // box.
            pix2gallery2Settings.SaveGallerySettings();
            if (pix2gallery2Settings.lastErrorMessage != "")
            {
                MessageBox.Show("Error: " + pix2gallery2Settings.lastErrorMessage);
            }
            // flush log file
            Trace.Flush();
        }

        private void UploadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            listViewPix.Items.Clear();
            // Cached downloads are only deleted when existing pictures were fetched and not
            // already cleaned up by an album change.
            if (downloadedExisting == true)
            {
                G2int.CleanupCachedFiles();
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.String.ToUpper", Justification = "Because settings must be in invariant culture")]
        private void treeViewAlbums_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting an album enables the picture list and every menu item that needs a target
            // album.
            this.labelChooseAlbum.Text = "3. Pictures to Add to " + treeViewAlbums.SelectedNode.Text + " Album (Drag and Drop or File-Open)";
            listViewPix.Enabled = true;

            openToolStripMenuItem.Enabled = true;
            cutToolStripMenuItem.Enabled = true;
            selectAllToolStripMenuItem.Enabled = true;
            getExistingPicturesToolStripMenuItem.Enabled = true;

            if (downloadedExisting == true)
            {
                // if already downloaded and we changed albums, then remove existing thumbnails before continuing
                Regex removeRegex = new Regex(@"<Existing>.*</Existing>", RegexOptions.Compiled);
                // Backwards, so a removal does not skip the item after it.
                for (int i = listViewPix.Items.Count - 1; i >= 0; i--)
                {
                    ListViewItem item = listViewPix.Items[i];
                    if (removeRegex.IsMatch(item.ImageKey))
                    {
                        item.Remove();
                    }
                }

                // Their cached files go with them. Cleared so this removal runs once per download
                // and FormClosed skips cleanup until the next download.
                G2int.CleanupCachedFiles();
                downloadedExisting = false;
                this.toolStripStatusLabel.Text = "";
                this.statusStrip.Refresh();
            }
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            // No gallery connection or nothing checked: the click does nothing, with no message.
            if (G2int == null)
            {
                return;
            }

            if (listViewPix.CheckedItems.Count == 0)
            {
                return;
            }

            numFailed = 0;
            int count = listViewPix.CheckedItems.Count;
            Cursor = Cursors.WaitCursor;

            // Gives the interface a reference to this form before the uploads start.
            this.G2int.ParentForm = this;

            ThreadedUploadCheckedFiles();

            Cursor = Cursors.Default;

            // The progress bar is shown by ThreadedUploadCheckedFiles and hidden here once all
            // uploads are done.
            this.toolStripProgressBarUpload.Visible = false;
        }

        private void textBoxCaption_TextChanged(object sender, EventArgs e)
        {
            // Copies the caption box into the selected item, which is the caption sent on upload.
            if (listViewPix.SelectedItems.Count > 0)
            {
                listViewPix.SelectedItems[0].Text = textBoxCaption.Text;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                int count = 0;
                // Same rejection counting as listViewPix_DragDrop; Multiselect lets several files
                // be added at once.
                foreach (string fileName in openFileDialog.FileNames)
                {
                    if (!AddFileToListView(fileName))
                    {
                        count++;
                    }
                }
                if (count > 0)
                {
                    Trace.WriteLine("FileOpen: Only JPEG files supported. Count of non-JPEG files that were not added is: " + count);
                    MessageBox.Show("Sorry, only JPEG files supported. Count of non-JPEG files that were not added is: " + count);
                }
            }
        }

        /// <summary>
        /// Callback handed to the upload thread; it runs on that worker thread, and the UI thread
        /// reads success only after Join.
        /// </summary>
        private void SetSuccess(bool success)
        {
            this.success = success;
        }

        /// <summary>
        /// Maps the picture-size combo index to a bounding box: 1 is 1600x1200, 2 is 1280x1024, 3
        /// is 1024x768, 4 is 800x600, and any other index above 0 is 640x480. Index 0 returns the
        /// original path unchanged. Otherwise it returns the path of a resized copy from
        /// ImageHandler, or the original path if the resize reported an error, so the upload then
        /// goes ahead at full size.
        /// </summary>
        private string ResizePicture(string filePath, int sizeIndex)
        {
            int width, height;
            if (sizeIndex == 0)
            {
                return filePath;
            }
            switch (sizeIndex)
            {
                case 1:
                    width = 1600;
                    height = 1200;
                    break;
                case 2:
                    width = 1280;
                    height = 1024;
                    break;
                case 3:
                    width = 1024;
                    height = 768;
                    break;
                case 4:
                    width = 800;
                    height = 600;
                    break;
                default:
                    width = 640;
                    height = 480;
                    break;
            }
            ImageHandler imageHandler = new ImageHandler();
            string resizedFile = imageHandler.ResizePicture_ConstantAspectRatio(filePath, width, height);
            if (imageHandler.resizeError)
            {
                MessageBox.Show("Resize Picture Error - See Log File in " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                return filePath;
            }
            return resizedFile;
        }

        /// <summary>
        /// Uploads each checked item to the album selected in the tree, one file at a time, and
        /// returns the number of failures. The progress bar is stepped before each file, so with 4
        /// checked items it reads 1 of 4 while the first upload runs.
        /// </summary>
        private int ThreadedUploadCheckedFiles()
        {
            int currCount = 1;
            int successCount = 0;
            int failCount = 0;

            int count = listViewPix.CheckedItems.Count;

            this.toolStripProgressBarUpload.Value = 0;
            this.toolStripProgressBarUpload.Minimum = 0;
            this.toolStripProgressBarUpload.Maximum = count;
            this.toolStripProgressBarUpload.Step = 1;
            this.toolStripProgressBarUpload.Visible = true;

            foreach (ListViewItem item in listViewPix.CheckedItems)
            {
                this.toolStripProgressBarUpload.PerformStep();

                // The tree node's Name is the album name the gallery expects, not the title shown
                // in the tree.
                string albumName = treeViewAlbums.SelectedNode.Name;
                string itemCaption = item.Text;
                string filePath = item.Name;
                // The item's Name is the local file path; a resize replaces it with the path of a
                // temporary copy.
                if (comboBoxPictureSize.SelectedIndex > 0)
                {
                    string str = ResizePicture(filePath, comboBoxPictureSize.SelectedIndex);
                    filePath = str;
                }
                // Reset to true before each file so the result of the previous file does not carry
                // over.
                SetSuccess(true);
                UploadFileThread uploadFileThreadObj = new UploadFileThread(albumName, itemCaption,
                    filePath, Path.GetFileName(filePath), G2int, new SetSuccessCallback(this.SetSuccess));
                Thread uploadFileThread = new Thread(new ThreadStart(uploadFileThreadObj.ThreadProc));
                uploadFileThread.Start();
                this.toolStripStatusLabel.Text = "Uploading file " + Path.GetFileName(filePath) + " ";
                // Joining straight away makes each upload blocking and sequential; success is read
                // only after the worker has finished.
                uploadFileThread.Join();
                uploadFileThread = null;

                if (success == true)
                {
                    successCount++;
                    // Successful uploads are unchecked so another click on Upload does not send
                    // them again; failed ones stay checked for a retry.
                    item.Checked = false;
                }
                else
                {
                    failCount++;
                }
                currCount++;
                // if modified, delete temporary resized file
                if (filePath != item.ImageKey)
                {
                    File.Delete(filePath);
                }
            }
            // The three branches pick singular or plural wording for one success and one failure,
            // several successes and one failure, and every other combination.
            if (successCount == 1 && failCount == 1)
            {
                this.toolStripStatusLabel.Text = successCount + " successful upload and " + failCount + " failed upload ";
            }
            else if (successCount != 1 && failCount == 1)
            {
                this.toolStripStatusLabel.Text = successCount + " successful uploads and " + failCount + " failed upload ";
            }
            else
            {
                this.toolStripStatusLabel.Text = successCount + " successful uploads and " + failCount + " failed uploads ";
            }
            this.statusStrip.Refresh();
            return failCount;
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checking an existing picture fires listViewPix_ItemChecked, which unchecks it again
            // and shows its notice for each such picture.
            foreach (ListViewItem item in listViewPix.Items)
            {
                item.Checked = true;
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every checked item from the list only; nothing is deleted on disk or in the
            // gallery.
            foreach (ListViewItem item in listViewPix.CheckedItems)
            {
                item.Remove();
            }
        }

        private void listViewPix_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // MultiSelect is off, so the Delete key removes at most one item.
                if (listViewPix.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in listViewPix.SelectedItems)
                    {
                        item.Remove();
                    }
                }
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void addAlbumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets a copy of the current album tree so the user can choose the parent
            // of the new album.
            AddAlbumForm addAlbumForm = new AddAlbumForm(this.G2int);
            AddNodesToAddAlbumForm(addAlbumForm);
            if (addAlbumForm.ShowDialog(this) == DialogResult.OK)
            {
                // The parent is passed by the chosen node's Name, the album name used by the
                // gallery; on success the whole album tree is fetched again to show the new album.
                if (G2int.CreateNewAlbum(addAlbumForm.textBoxNewAlbum.Text, "", addAlbumForm.treeViewAlbums.SelectedNode.Name))
                {
                    MessageBox.Show("New album " + addAlbumForm.textBoxNewAlbum.Text + " created!");
                    GetAndLoadAlbumsIntoTreeControl();
                }
            }
            // Disposed explicitly because a form shown with ShowDialog is hidden, not disposed,
            // when it closes.
            addAlbumForm.Dispose();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void toolsAddAlbumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddAlbumForm addAlbumForm = new AddAlbumForm(this.G2int);
            AddNodesToAddAlbumForm(addAlbumForm);
            if (addAlbumForm.ShowDialog(this) == DialogResult.OK)
            {
                if (G2int.CreateNewAlbum(addAlbumForm.textBoxNewAlbum.Text, "", addAlbumForm.treeViewAlbums.SelectedNode.Name))
                {
                    MessageBox.Show("New album " + addAlbumForm.textBoxNewAlbum.Text + " created!");
                    GetAndLoadAlbumsIntoTreeControl();
                }
            }
            addAlbumForm.Dispose();
        }

        /// <summary>
        /// Copies the album tree into the dialog's tree with new nodes carrying the same Text and
        /// Name; a TreeNode can belong to only one TreeView, so the nodes of this form's tree
        /// cannot be reused there.
        /// </summary>
        private void AddNodesToAddAlbumForm(AddAlbumForm addAlbumForm)
        {
            if (addAlbumForm == null)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            addAlbumForm.treeViewAlbums.BeginUpdate();
            addAlbumForm.treeViewAlbums.Nodes.Clear();
            foreach (TreeNode curNode in treeViewAlbums.Nodes)
            {
                TreeNode parentNode = new TreeNode(curNode.Text);
                parentNode.Name = curNode.Name;
                addAlbumForm.treeViewAlbums.Nodes.Add(parentNode);
                AddChildNodes(curNode, parentNode, addAlbumForm);
            }
            addAlbumForm.treeViewAlbums.ExpandAll();
            addAlbumForm.treeViewAlbums.EndUpdate();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Recursive step of the copy: each child of mainParentNode gets a new node under
        /// parentNode, then its own children are copied the same way.
        /// </summary>
        private void AddChildNodes(TreeNode mainParentNode, TreeNode parentNode, AddAlbumForm addAlbumForm)
        {
            foreach (TreeNode curNode in mainParentNode.Nodes)
            {
                TreeNode newNode = new TreeNode(curNode.Text);
                newNode.Name = curNode.Name;
                parentNode.Nodes.Add(newNode);
                AddChildNodes(curNode, newNode, addAlbumForm);
            }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void getExistingPicturesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (G2int == null)
            {
                Trace.WriteLine(">> getExistingPicturesToolStripMenuItem_Click G2int == null");
                return;
            }
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            string albumName = treeViewAlbums.SelectedNode.Name;
            nvExistingPictures = G2int.GetPicturesForAlbum(albumName);

            int failCount = 0;
            // A missing "image_count" converts to 0, so the loop does not run and only the status
            // line is updated.
            int count = Convert.ToInt32(nvExistingPictures["image_count"]);
            String baseUrl = nvExistingPictures["baseurl"];
            int i;

            this.toolStripProgressBarUpload.Value = 0;
            this.toolStripProgressBarUpload.Minimum = 0;
            this.toolStripProgressBarUpload.Maximum = count;
            this.toolStripProgressBarUpload.Step = 1;
            this.toolStripProgressBarUpload.Visible = true;

            for (i = 1; i <= count; i++)
            {
                this.toolStripProgressBarUpload.PerformStep();
                this.statusStrip.Refresh();

                string itemNameTag = @"image.name." + i.ToString();
                string thumbNameTag = @"image.thumbName." + i.ToString();
                string itemCaptionTag = @"image.Caption." + i.ToString();
                string itemTitleTag = @"image.title." + i.ToString();
                string itemForceExtensionTag = @"image.forceExtension." + i.ToString();

                string itemName = nvExistingPictures[itemNameTag];
                string thumbName = nvExistingPictures[thumbNameTag];
                // An empty caption comes as "image.caption.N=", which the reply parser drops.
                string itemCaption = nvExistingPictures[itemCaptionTag] ?? "";
                string itemTitle = nvExistingPictures[itemTitleTag];
                string itemForceExtension = nvExistingPictures[itemForceExtensionTag];

                // The thumbnail name is preferred over the full picture name when the reply has
                // one, keeping downloads small for list display.
                string originalName = thumbName;
                if (originalName == null)
                {
                    originalName = itemName;
                }
                // The URL is built before the extension is appended, so it uses the bare name;
                // example: thumbName "abc" with forceExtension "jpg" gives URL baseurl + "abc" and
                // local name "abc.jpg".
                string pictureUrl = baseUrl + originalName;

                if (itemForceExtension != null)
                {
                    originalName = originalName + "." + itemForceExtension;
                    itemForceExtension = itemForceExtension.ToUpper();
                    // Pictures whose forced extension is not JPG or JPEG are skipped and counted
                    // as failures without downloading them.
                    if (itemForceExtension != "JPG" && itemForceExtension != "JPEG")
                    {
                        Trace.WriteLine(">> getExistingPicturesToolStripMenuItem_Click: " + originalName + " was not a JPEG");
                        failCount++;
                        continue;
                    }
                }
                this.toolStripStatusLabel.Text = "Downloading file " + i.ToString() + " of " + count.ToString();
                this.statusStrip.Refresh();
                // An empty string back from GetPicture means the download failed.
                string tempFile = G2int.GetPicture(albumName, originalName, pictureUrl);

                if (tempFile != "")
                {
                    // The key wraps the name in "<Existing>" tags so isExistingImage, AfterSelect
                    // and the upload code can tell this item apart from pictures added from disk;
                    // it is added unchecked.
                    AddFileToListView(itemName, "<Existing>" + originalName + "</Existing>", tempFile, itemCaption, true, false);
                }
                else
                {
                    failCount++;
                    MessageBox.Show("Download error for " + itemTitle + " with caption " + itemCaption);
                }
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Set even when every download failed, so an album change or closing the form still
            // runs the cache cleanup.
            downloadedExisting = true;
            // Example: 5 pictures with 1 skipped for its extension reports "Successfully
            // downloaded 4 of 5 existing pictures".
            this.toolStripStatusLabel.Text = "Successfully downloaded " + (count - failCount) + " of " + count + " existing pictures";
            this.toolStripProgressBarUpload.Visible = false;
            this.statusStrip.Refresh();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void OpenElements2GalleryForm()
        {
            if (G2int == null)
            {
                MessageBox.Show("You must connect to a gallery first.");
                return;
            }
            // The Elements form shares this form's gallery connection and opens over it at the
            // same size and position, modally.
            Elements2GalleryForm pseForm = new Elements2GalleryForm();
            pseForm.SetG2Int(G2int);
            pseForm.Size = this.Size;
            pseForm.Location = this.Location;
            pseForm.ShowDialog(this);
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            OpenElements2GalleryForm();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            OpenPSE6ToElementsForm();
        }

        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", MessageId = "System.Windows.Forms.MessageBox.Show(System.Windows.Forms.IWin32Window,System.String,System.String,System.Windows.Forms.MessageBoxButtons,System.Windows.Forms.MessageBoxIcon,System.Windows.Forms.MessageBoxDefaultButton,System.Windows.Forms.MessageBoxOptions)")]
        private void OpenPSE6ToElementsForm()
        {
            if (G2int == null)
            {
                MessageBox.Show("You must connect to a gallery first.");
                return;
            }
            // Same pattern as OpenElements2GalleryForm, for the form behind the "6.0" submenu
            // entry.
            PSE6ToGalleryForm pse6Form = new PSE6ToGalleryForm();
            pse6Form.SetG2Int(G2int);
            pse6Form.Size = this.Size;
            pse6Form.Location = this.Location;
            pse6Form.ShowDialog(this);
        }

        private bool isExistingImage(string imageKey)
        {
            // Pictures downloaded from the gallery get image keys starting with this marker; keys
            // of pictures added from disk are file paths, which do not start with it.
            return imageKey.StartsWith("<Existing>");
        }

        private void listViewPix_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListViewItem item = e.Item;
            // Any attempt to check an existing picture is undone at once; setting Checked to false
            // raises this event again, but the condition is then false, so there is no loop.
            if (isExistingImage(item.ImageKey) && item.Checked == true)
            {
                item.Checked = false;
                MessageBox.Show(listViewPix, "This picture has already been uploaded in the gallery!" + Environment.NewLine + "[Note the light gray background of the caption.]", "Picture already in gallery!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
