/*
 * Lets the user open a photo catalog database, browse its collections in a tree, check photos in a
 * list and upload the checked ones to a gallery album. OpenDatabase connects through PSE6Interface
 * and fills the tree; a node click refills the list, after which the date filter and the six star
 * boxes decide which rows are checked. Uploading walks the checked rows, resizes or converts each
 * file if asked, then runs the upload on a worker thread and joins it at once, so files go one at
 * a time. The worker reports its result through a callback into the shared success field. G2int
 * stays null until SetG2Int is called, and it is passed to the connect, album lookup and upload
 * calls.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Pix2Gallery2
{
    public partial class PSE6ToGalleryForm : Form
    {
        /// <summary>
        /// Reset to zero at the start of each upload; the upload method counts failures in a local
        /// variable of the same name and returns that count.
        /// </summary>
        public int numFailed = 0;
        /// <summary>
        /// Written only through SetSuccess: set to true before each upload thread starts, then
        /// overwritten by the thread's callback, and read after Join returns.
        /// </summary>
        private bool success = false;

        /// <summary>
        /// Gallery connection, null until SetG2Int is called; handed to ConnectToPSEDB, ReturnAlbum
        /// and each UploadFileThread.
        /// </summary>
        Gallery2Interface G2int;
        /// <summary>
        /// Holds the catalog connection, opened by OpenDatabase and closed by the Close menu item
        /// and on FormClosing.
        /// </summary>
        PSE6Interface EleInter = new PSE6Interface();
        /// <summary>
        /// Created in Load; reloaded before each preview and replaced by a freshly loaded instance
        /// at the start of each upload.
        /// </summary>
        Pix2Gallery2Settings pix2gallery2Settings;


        /// <summary>
        /// Earliest date a photo needs to be auto-checked; a week before today until the picker
        /// changes it, and re-applied after every list refill.
        /// </summary>
        public DateTime StartOfRecentPeriod = DateTime.Today.AddDays(-7);

        /// <summary>
        /// Signature of the callback an UploadFileThread uses to report whether its upload
        /// succeeded.
        /// </summary>
        public delegate void SetSuccessCallback(bool failed);

        public PSE6ToGalleryForm()
        {
            InitializeComponent();

            // Setting Value raises ValueChanged, which filters the still empty photo list. A date the
            // user chooses is applied on ValueChanged too, as Mono's DateTimePicker raises no CloseUp.
            dateTimePickerFilterRecent.Value = StartOfRecentPeriod;
        }


        private void Elements2GalleryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close the database connection when the form closes.
            EleInter.DisconnectFromPSEDB();
        }


        /// <summary>
        /// Index 0 is selected first, so the size box has a selection even when settings fail to
        /// load.
        /// </summary>
        private void Elements2GalleryForm_Load(object sender, EventArgs e)
        {
            cmbPictureSize.SelectedIndex = 0;

            pix2gallery2Settings = new Pix2Gallery2Settings();
            if (pix2gallery2Settings.LoadAppSettings())
            {
                if (!(pix2gallery2Settings.PSE_DefaultUploadPictureSize is null)
                    && pix2gallery2Settings.PSE_DefaultUploadPictureSize != "")
                {
                    // The saved size is the combo index as text; "3", for example, selects "Small:
                    // 800 x 600". A number outside 0 to 4 makes SelectedIndex throw
                    // ArgumentOutOfRangeException.
                    cmbPictureSize.SelectedIndex = Convert.ToInt16(pix2gallery2Settings.PSE_DefaultUploadPictureSize);
                }
                else { cmbPictureSize.SelectedIndex = 0; }
                ckbConvertToJPG.Checked = pix2gallery2Settings.PSE_DefaultConvertToJPG;

                if (!pix2gallery2Settings.PSE_HideInstructionsOnStartup)
                {
                    // Show usage instructions (begining for first use)
                    PSEUsageInstructionsForm giForm = new PSEUsageInstructionsForm("6");
                    // Shown modally, so the catalog is opened only after the instructions window
                    // closes.
                    giForm.ShowDialog();
                }
            }


            // Runs whether or not settings loaded, because OpenDatabase itself asks for a file
            // when no default path is stored.
            OpenDatabase();

        }


        /// <summary>
        /// Needs a selected node; shows its name, path, handle and text, plus the index string
        /// EleInter builds for it.
        /// </summary>
        private void btnShowTreeDet_Click(object sender, EventArgs e)
        {
            TreeNode nd = tvCollections.SelectedNode;
            MessageBox.Show("Name: " + nd.Name + " Full Path: " + nd.FullPath + " Handle: " + nd.Handle + "Text: " + nd.Text.ToString() + EleInter.ReturnFullTreeIndex(nd));
        }


        private void btnListPhotos_Click(object sender, EventArgs e)
        {
            ListPhotos();
        }

        private void ListPhotos()
        {
            TreeNode nd = tvCollections.SelectedNode;
            uint[] alName = new uint[1];
            alName[0] = Convert.ToUInt32(nd.Name);
        }

        /// <summary>
        /// Setting each star box fires its CheckedChanged, so UpdateStarSelection runs over the
        /// rows still in the list. The refill then replaces those rows, and only the date filter
        /// decides the new check states, since every star box is now on.
        /// </summary>
        private void treeViewCollections_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            uint[] alName = new uint[1];
            // A node's Name holds the collection id as digits; Convert.ToUInt32 throws
            // FormatException on anything else.
            alName[0] = Convert.ToUInt32(e.Node.Name);
            cbx0Stars.Checked = true;
            cbx1Stars.Checked = true;
            cbx2Stars.Checked = true;
            cbx3Stars.Checked = true;
            cbx4Stars.Checked = true;
            cbx5Stars.Checked = true;
            EleInter.PopulatePhotoListFromAlbumImageList(lvPhoto, alName);
            FilterRecentPhotoSelection(StartOfRecentPeriod);

        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDatabase();
        }

        private void OpenDatabase()
        {
            try
            {
                // A saved path is used without asking; only a path picked in the dialog, and
                // opened, is saved. The tree is loaded only from a catalog that opened.
                bool connected = false;
                if (!(pix2gallery2Settings.DefaultPSEdb is null))
                {
                    connected = EleInter.ConnectToPSEDB(pix2gallery2Settings.DefaultPSEdb, G2int);
                }
                else if (ofSelectDatabase.ShowDialog() == DialogResult.OK)
                {
                    connected = EleInter.ConnectToPSEDB(ofSelectDatabase.FileName, G2int);
                    if (connected)
                    {
                        pix2gallery2Settings.DefaultPSEdb = ofSelectDatabase.FileName;
                        pix2gallery2Settings.SaveAppSettings();
                    }
                }
                if (connected)
                {
                    // Both views are cleared before refilling, so no collection or photo row from
                    // an earlier catalog survives a reopen.
                    tvCollections.Nodes.Clear();
                    lvPhoto.Items.Clear();
                    EleInter.PopulateCollectionTree(ref tvCollections);
                    // Icons are set only after the tree is built, since they are applied to
                    // existing nodes.
                    EleInter.SetCollectionTreeIcons(tvCollections);
                }
            }
            catch (OutOfMemoryException)
            {
                // Only OutOfMemoryException is caught here; any other exception from connecting or
                // filling the tree reaches Load or the menu handler.
                MessageBox.Show("For some reason the computer didnt like that file.", "Invalid File", MessageBoxButtons.OK);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The preview image and the three text boxes keep the last photo's content after
            // closing.
            EleInter.DisconnectFromPSEDB();
            tvCollections.Nodes.Clear();
            lvPhoto.Items.Clear();
        }

        private void lvPhoto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected; clearing the selection or a multi-select
            // leaves the previous preview in place.
            if (lvPhoto.SelectedItems.Count == 1)
            {
                ListViewItem selectedPhoto = lvPhoto.SelectedItems[0];
                // Column 2 is the file path, per the column order File Name, File Path after Photo
                // ID.
                string filePath = lvPhoto.SelectedItems[0].SubItems[2].Text.ToString();
                try
                {
                    // Image.FromFile keeps the file open for as long as the Image is alive, so the
                    // previous preview is let go once replaced.
                    Image previousImage = picPhotoPreview.Image;
                    picPhotoPreview.Image = System.Drawing.Image.FromFile(filePath);
                    if (previousImage != null)
                    {
                        previousImage.Dispose();
                    }

                    pix2gallery2Settings.LoadAppSettings();
                    // The row's Text is the photo id, used to look up the mapped title, summary
                    // and description.
                    string[] transposedPix2GallFields = GetTextFields(Convert.ToInt32(lvPhoto.SelectedItems[0].Text));

                    txtbxTitle.Text = transposedPix2GallFields[0];
                    txtbxSummary.Text = transposedPix2GallFields[1];
                    txtbxDescription.Text = transposedPix2GallFields[2];
                }
                catch
                {
                    // Any failure, from loading the image or from the field lookup, ends up in
                    // this one message.
                    MessageBox.Show("Error opening file " + filePath);
                }
            }
        }


        private void btnUploadSelected_Click(object sender, EventArgs e)
        {
            // Nothing is done, and the list is not refreshed, when no row is checked.
            if (lvPhoto.CheckedItems.Count == 0) return;

            numFailed = 0;
            int numToUpload;
            numToUpload = lvPhoto.CheckedItems.Count;

            this.Cursor = Cursors.WaitCursor;

            // Blocks until every checked row has been tried, because each upload thread is joined
            // before the next starts.
            ThreadedUploadCheckedFiles();

            //Populate the photo list.
            uint[] alName = new uint[1];
            // Needs a selected tree node; the list was filled from one, and its id is used to
            // refill the list.
            alName[0] = Convert.ToUInt32(tvCollections.SelectedNode.Name);
            this.Cursor = Cursors.Default;
            toolStripProgressBarUpload.Visible = false;
            // Upload info is updated before the list is refilled, so the new rows carry the
            // uploaded icon and the date filter skips them.
            EleInter.UpdateImageInfoAfterUploading();
            EleInter.PopulatePhotoListFromAlbumImageList(lvPhoto, alName);
            FilterRecentPhotoSelection(StartOfRecentPeriod);
            EleInter.SetCollectionTreeIcons(tvCollections);
        }

        private void SetSuccess(bool success)
        {
            this.success = success;
        }

        private int ThreadedUploadCheckedFiles()
        {
            int count = 1;
            int numSuccessful = 0;
            int numFailed = 0;
            int numSkipped = 0;

            int totalToUpload = lvPhoto.CheckedItems.Count;

            toolStripProgressBarUpload.Value = 0;
            toolStripProgressBarUpload.Minimum = 0;
            // The maximum counts skipped rows too, but only uploaded rows step the bar; with 10
            // checked rows of which 3 are already uploaded, it stops at 7 of 10.
            toolStripProgressBarUpload.Maximum = totalToUpload;
            toolStripProgressBarUpload.Step = 1;

            toolStripProgressBarUpload.Visible = true;

            // The target album is looked up once per run from the tree selection, so every file
            // goes to the same album.
            String album = EleInter.ReturnAlbum(tvCollections, G2int);
            pix2gallery2Settings = new Pix2Gallery2Settings();
            pix2gallery2Settings.LoadAppSettings();
            // These empty defaults are only overwritten when field mappings exist; with no
            // mappings, every file goes up with an empty title, summary and description.
            String[] pix2Gall2Pse2GalTransposedFields = new String[3] { "", "", "" };

            foreach (ListViewItem item in lvPhoto.CheckedItems)
            {
                // Check if already uploaded and skip if marked as uploaded
                if (item.ImageIndex == EleInter.pictureUploadedIndex)
                {
                    numSkipped++;
                    continue;
                }

                toolStripProgressBarUpload.PerformStep();

                // get G2 connection parameters
                Gallery2Interface tmpInt = G2int;
                int intPictureId = Convert.ToInt32(item.Text);

                // Get the Pix2Gallery2 / Gallery2 equivalent text fields
                if (pix2gallery2Settings.PseField2Gallery2Fields.Count > 0)
                {
                    pix2Gall2Pse2GalTransposedFields = GetTextFields(intPictureId);
                }
                string title = pix2Gall2Pse2GalTransposedFields[0];
                string summary = pix2Gall2Pse2GalTransposedFields[1];
                string description = pix2Gall2Pse2GalTransposedFields[2];

                string filePath = item.SubItems[2].Text.ToString();
                int extPos = filePath.LastIndexOf(".");
                // The upload name is the photo id plus the original extension: photo 42 at
                // "C:\pics\IMG_01.JPG" gives "42.JPG". A path with no dot gives -1, and Substring
                // throws.
                string fileExt = filePath.Substring(extPos, filePath.Length - extPos);
                string fileName = item.Text + fileExt;

                if ((cmbPictureSize.SelectedIndex > 0) || ckbConvertToJPG.Checked)
                {
                    // The file is converted when a size other than Original is chosen or when
                    // Convert to JPG is checked; the converted path replaces the original for the
                    // upload.
                    string convertedPath = ResizePicture(filePath, cmbPictureSize.SelectedIndex);
                    filePath = convertedPath;
                }

                // Clears the result left by the previous file before the worker writes this file's
                // result.
                SetSuccess(true);

                UploadFileThread ut = new UploadFileThread(album, title, filePath, fileName, description, summary, tmpInt, new SetSuccessCallback(SetSuccess));
                Thread UploadThread = new Thread(ut.ThreadProc);
                UploadThread.Start();
                toolStripStatusLabel.Text = "Uploading file " + Path.GetFileName(filePath) + " ";
                // Wait for the thread to finish.
                UploadThread.Join();
                UploadThread = null;

                if (success)
                {
                    numSuccessful++;
                    // A successful row is unchecked, so a repeat upload skips it even before the
                    // list is refilled.
                    item.Checked = false;
                    toolStripStatusLabel.Text = "Failed uploading " + Path.GetFileName(filePath) + " ";
                }
                else
                {
                    numFailed++;
                }
                count++;
            }

            toolStripStatusLabel.Text = "Successful uploads: " + numSuccessful + " ; Failed uploads: " + numFailed + " ; Skipped uploads: " + numSkipped;
            // Refresh repaints the status strip so the totals show while the handler is still
            // running.
            statusStrip.Refresh();
            return numFailed;
        }

        /// <summary>
        /// GetPSE2G2Fields yields six strings: indices 0 to 2 are the short title, summary and
        /// description, and 3 to 5 are their long forms. The loop below reads all six, so the
        /// result must hold at least six non-null entries.
        /// </summary>
        private String[] GetTextFields(int intPictureId)
        {
            String[] pix2Gall2Pse2GalTransposedFields = new String[3] { "", "", "" };
            const int numPix2GallFieldNames = 5;
            String[] pix2GallFieldNames = new String[numPix2GallFieldNames + 1] { "", "", "", "", "", "" };
            if (pix2gallery2Settings.PseField2Gallery2Fields.Count > 0)
            {
                pix2GallFieldNames = EleInter.GetPSE2G2Fields(intPictureId, pix2gallery2Settings);
            }

            // Remove any orphaned ", " at the end of any fields (as these would be generated by concatenating other missing fields)
            char[] charsToTrim = { ' ', ',' };
            for (int fldNum = 0; fldNum <= numPix2GallFieldNames; fldNum++)
            {
                // TrimEnd removes any mix of trailing spaces and commas: "Beach, Sunset, " becomes
                // "Beach, Sunset".
                pix2GallFieldNames[fldNum] = pix2GallFieldNames[fldNum].TrimEnd(charsToTrim);
            }

            // These are the transposed fields
            pix2Gall2Pse2GalTransposedFields[0] = (pix2gallery2Settings.UseLongTitles) ? (pix2GallFieldNames[3]) : (pix2GallFieldNames[0]);
            pix2Gall2Pse2GalTransposedFields[1] = (pix2gallery2Settings.UseLongSummaries) ? (pix2GallFieldNames[4]) : (pix2GallFieldNames[1]);
            pix2Gall2Pse2GalTransposedFields[2] = (pix2gallery2Settings.UseLongDescriptions) ? (pix2GallFieldNames[5]) : (pix2GallFieldNames[2]);
            return pix2Gall2Pse2GalTransposedFields;
        }


        /// <summary>
        /// Carries one upload's arguments, because the thread start method takes none. The callback
        /// runs on the worker thread, and SetSuccess only writes a field, so no control is touched
        /// off the UI thread.
        /// </summary>
        public class UploadFileThread
        {
            string album, caption, filePath, fileName, picDescription, picSummary;
            Gallery2Interface G2int;

            SetSuccessCallback uploadCallback;

            public UploadFileThread(string album, string caption, string filePath, string fileName, string picDescription, string picSummary, Gallery2Interface G2int, SetSuccessCallback uploadCallback)
            {
                this.album = album;
                this.caption = caption;
                this.filePath = filePath;
                this.fileName = fileName;
                this.G2int = G2int;
                this.uploadCallback = uploadCallback;
                this.picSummary = picSummary;
                this.picDescription = picDescription;
            }

            // This function is executed when the thread is started
            public void ThreadProc()
            {
                bool success;
                // The caption passed in as the title goes through here as the caption argument.
                success = G2int.UploadFileToAlbumEvents(album, caption, filePath, fileName, picSummary, picDescription, false);
                // Fire a callback if it's been set
                if (!(uploadCallback is null))
                {
                    uploadCallback(success);
                }
            }
        }

        public void SetG2Int(Gallery2Interface NewG2int)
        {
            G2int = NewG2int;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ListViewItem selectedPhoto = lvPhoto.SelectedItems[0];
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBoxElements2Pix2Gallery aboutBox = new AboutBoxElements2Pix2Gallery();
            aboutBox.ShowDialog();
        }

        private void labelChoosePhotos_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flips every row not marked uploaded; checked, unchecked and uploaded rows become
        /// unchecked, checked and unchanged.
        /// </summary>
        public void InvertPhotoSelection()
        {
            int itemCount;

            // Total number of items to check.
            itemCount = lvPhoto.Items.Count;

            for (int i = 0; i < itemCount; i++)
            {
                // Skip photos that are already uploaded.
                if (lvPhoto.Items[i].ImageIndex != EleInter.pictureUploadedIndex)
                {
                    lvPhoto.Items[i].Checked = !lvPhoto.Items[i].Checked;
                }
            }

        }

        private void btnInvertSelection_Click(object sender, EventArgs e)
        {
            InvertPhotoSelection();
        }

        /// <summary>
        /// Applies the star boxes to every row that is not uploaded, ignoring the date filter.
        /// Unchecking "3 Stars" unchecks every 3-star row, and checking it again checks them all,
        /// whatever their date.
        /// </summary>
        public void UpdateStarSelection()
        {
            int itemCount;

            // Total number of items to check.
            itemCount = lvPhoto.Items.Count;

            for (int i = 0; i < itemCount; i++)
            {
                // SubItems[0] -> PhotoID
                // SubItems[1] -> FileName
                // SubItems[2] ->FilePath
                // SubItems[3] ->Caption
                // SubItems[4] ->Stars
                // SubItems{5} -> Date Modified

                string photoID = lvPhoto.Items[i].SubItems[0].Text.ToString();
                string fileName = lvPhoto.Items[i].SubItems[1].Text.ToString();
                string caption = lvPhoto.Items[i].SubItems[2].ToString();
                string filePath = lvPhoto.Items[i].SubItems[3].ToString();
                string stars = lvPhoto.Items[i].SubItems[4].ToString();

                // Stars come from column 4; a value outside 0 to 5 leaves the check state as it
                // was, and so does an uploaded photo.
                if (lvPhoto.Items[i].ImageIndex == EleInter.pictureUploadedIndex)
                {
                    continue;
                }
                // The star column must hold an integer; Convert.ToInt16 throws FormatException on
                // other text.
                int starsInt = Convert.ToInt16(lvPhoto.Items[i].SubItems[4].Text.ToString());
                switch (starsInt)
                {
                    case 0: lvPhoto.Items[i].Checked = cbx0Stars.Checked; break;
                    case 1: lvPhoto.Items[i].Checked = cbx1Stars.Checked; break;
                    case 2: lvPhoto.Items[i].Checked = cbx2Stars.Checked; break;
                    case 3: lvPhoto.Items[i].Checked = cbx3Stars.Checked; break;
                    case 4: lvPhoto.Items[i].Checked = cbx4Stars.Checked; break;
                    case 5: lvPhoto.Items[i].Checked = cbx5Stars.Checked; break;
                }
            }
        }



        private void cbx0Stars_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStarSelection();
        }

        private void cbx1Stars_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStarSelection();
        }

        private void cbx2Stars_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStarSelection();
        }

        private void cbx3Stars_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStarSelection();
        }

        private void cbx4Stars_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStarSelection();
        }

        private void cbx5Stars_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStarSelection();
        }

        private String ResizePicture(string filePath, int sizeIndex)
        {
            // Returns the original path untouched when neither a resize nor a conversion is
            // requested.
            if (sizeIndex == 0 && !ckbConvertToJPG.Checked) return filePath;
            int newWidth, newHeight;

            switch (sizeIndex)
            {
                case 1: { newWidth = 1280; newHeight = 1024; } break;
                case 2: { newWidth = 1024; newHeight = 768; } break;
                case 3: { newWidth = 800; newHeight = 600; } break;
                // The default case covers index 4 and any index not listed, so the file is made
                // 640 x 480.
                default: { newWidth = 640; newHeight = 480; } break;
            }

            // Original size with conversion to JPG only
            if (sizeIndex == 0 && ckbConvertToJPG.Checked)
            {
                // Zero width and height are passed for the Original size with JPG conversion.
                newWidth = 0;
                newHeight = 0;
            }

            ImageHandler imageHandlder = new ImageHandler();
            string resizedFilePath = imageHandlder.ResizePicture_ConstantAspectRatio(filePath, newWidth, newHeight);

            if (imageHandlder.resizeError)
            {
                MessageBox.Show("Resize Picture Error - See Log File in " + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                imageHandlder = null;
                // On a resize error the original file is returned, so the upload goes ahead
                // unconverted.
                return filePath;
            }
            else
            {
                imageHandlder = null;
                return resizedFilePath;
            }

        }

        /// <summary>
        /// Choosing any resize size clears Convert to JPG; those sizes still reach ResizePicture,
        /// since the upload converts whenever SelectedIndex is above 0.
        /// </summary>
        private void UpdateConvertToJPGEditable()
        {
            if (cmbPictureSize.SelectedIndex == 0)
            {
                ckbConvertToJPG.Enabled = true;
            }
            else
            {
                ckbConvertToJPG.Checked = false;
            }

        }

        private void cmbPictureSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateConvertToJPGEditable();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PSEOptionsForm optionsPSE = new PSEOptionsForm();
            // Opened without blocking, so this form stays usable while options are edited.
            optionsPSE.Show();
        }

        private void usageInstructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PSEUsageInstructionsForm giForm = new PSEUsageInstructionsForm("6");
            giForm.ShowDialog();
        }

        /// <summary>
        /// Also bound to ValueChanged; the stored date is what later refills, after a node click or
        /// an upload, filter by.
        /// </summary>
        private void dateTimePickerFilterRecent_CloseUp(object sender, EventArgs e)
        {
            StartOfRecentPeriod = dateTimePickerFilterRecent.Value;
            FilterRecentPhotoSelection(StartOfRecentPeriod);
        }

        /// <summary>
        /// The parameter hides the field of the same name. For a start of 22 Sep, a row dated 21
        /// Sep is unchecked, a row dated 22 Sep at midnight is checked, and an uploaded row on or
        /// after that date keeps its state.
        /// </summary>
        public void FilterRecentPhotoSelection(DateTime StartOfRecentPeriod)
        {
            int itemCount = lvPhoto.Items.Count;
            for (int i = 0; i < itemCount; i++)
            {
                // Parsed with the current culture; a photo dated on the start date or later is
                // checked, unless it is already uploaded.
                if (Convert.ToDateTime(lvPhoto.Items[i].SubItems[5].Text) < StartOfRecentPeriod)
                {
                    lvPhoto.Items[i].Checked = false;
                }
                else if (lvPhoto.Items[i].ImageIndex != EleInter.pictureUploadedIndex)
                {
                    lvPhoto.Items[i].Checked = true;
                }
            }
        }

        private void lvPhoto_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck also fires when code sets Checked; the date and star loops leave uploaded
            // photos alone, so the box answers the user's own clicks.
            if (lvPhoto.Items[e.Index].ImageIndex == EleInter.pictureUploadedIndex)
            {
                StringBuilder message = new StringBuilder();
                message.AppendFormat("{0} = {1}", "Photo ",
                ((ListView)sender).Items[e.Index].SubItems[1].Text);
                message.AppendLine();
                MessageBox.Show(message.ToString(), "Already Uploaded!");
                // Setting NewValue to CurrentValue keeps the row's check state unchanged.
                e.NewValue = e.CurrentValue; // cancel item check
            }
        }

    }
}
