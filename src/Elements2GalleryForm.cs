using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Threading;


namespace Pix2Gallery2
{
	/// <summary>
	/// Form to import Adobe Elements Database and Upload Photos to Gallery2
	/// </summary>
	public class Elements2GalleryForm : System.Windows.Forms.Form
	{
		private PSE6Interface EleInter = new PSE6Interface();//instantiate elements interface
		public int numFailed;
        /// <summary>
        /// Written on the upload worker thread through SetSuccessCallback. The UI thread reads it
        /// only after Join has returned.
        /// </summary>
        private bool success;
		private Gallery2Interface G2int;
		Pix2Gallery2Settings pix2gallery2Settings;
        
		#region "Designer Stuff"
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView tvCollections;
		private System.Windows.Forms.ListView lvPhoto;
		private System.Windows.Forms.ColumnHeader clFileName;
		private System.Windows.Forms.ColumnHeader clFilePath;
		private System.Windows.Forms.ColumnHeader clPhotoId;
		private System.Windows.Forms.ColumnHeader clCaption;
		private System.Windows.Forms.MenuStrip mnuElements;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog ofSelectDatabase;
		private System.Windows.Forms.PictureBox picPhotoPreview;
		private System.Windows.Forms.Button btnUploadSelected;
		private System.Windows.Forms.StatusStrip statusStrip;

		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarUpload;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.SplitContainer splitContainerVertical;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelChoosePhotos;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.Windows.Forms.ColumnHeader clStars;
		private System.Windows.Forms.Button btnInsertSelection;
		private System.Windows.Forms.CheckBox cbx2Stars;
		private System.Windows.Forms.CheckBox cbx1Stars;
		private System.Windows.Forms.CheckBox cbx0Stars;
		private System.Windows.Forms.CheckBox cbx4Stars;
		private System.Windows.Forms.CheckBox cbx3Stars;
		private System.Windows.Forms.CheckBox cbx5Stars;
		private System.Windows.Forms.ComboBox cmbPictureSize;
		private System.Windows.Forms.Label labelPictureSize;
		private System.Windows.Forms.CheckBox ckbConvertToJPG;
		private System.Windows.Forms.ToolTip ToolTip;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem usageInstructionsToolStripMenuItem;
		#endregion



		public Elements2GalleryForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region "Events"
		/// <summary>
		/// Occurs when form closes. Close connection to Elements database.
		/// </summary>
		private void Elements2GalleryForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing the form releases the catalog connection, as the Close menu item does.
			EleInter.DisconnectFromPSEDB();
		}

		private void Elements2GalleryForm_Load(object sender, System.EventArgs e)
		{
			// Index 0 (original size) is set first, so it stays in effect when the settings fail
			// to load.
			cmbPictureSize.SelectedIndex = 0;
			pix2gallery2Settings = new Pix2Gallery2Settings();
			if (pix2gallery2Settings.LoadAppSettings())
			{
				//set size of pictures on upload
				String prefferedUploadSize = pix2gallery2Settings.PSE_DefaultUploadPictureSize;
				if ((prefferedUploadSize == "")||(prefferedUploadSize == null))
				{//blank ... default to original size
					cmbPictureSize.SelectedIndex = 0;
				}
				else
				{//faster than a switch statement
					// The stored setting is the combo index as text, e.g. "2" selects Medium 1024
					// x 768. It must parse as a number from 0 to 4.
					cmbPictureSize.SelectedIndex =Convert.ToInt16(pix2gallery2Settings.PSE_DefaultUploadPictureSize);
				}
				ckbConvertToJPG.Checked = pix2gallery2Settings.PSE_DefaultConvertToJPG;				

				if (!pix2gallery2Settings.PSE_HideInstructionsOnStartup)
				{//show the usage instructions form
					PSEUsageInstructionsForm fUsage = new PSEUsageInstructionsForm("5");
					fUsage.ShowDialog();
				}
				
			}
		}


		private void btnShowTreeDet_Click(object sender, System.EventArgs e)
		{
			
		
			
			TreeNode node = tvCollections.SelectedNode;
			MessageBox.Show("Name: "+node.Name+" Full Path: "+node.FullPath+" Handle: "+node.Handle+"Text: "+node.Text.ToString()+EleInter.ReturnFullTreeIndex(node));

			
		}

		private void btnListPhotos_Click(object sender, System.EventArgs e)
		{
			ListPhotos();
		}
		/// <summary>
		/// Populate Photo List View with Photos from all albums in the collection selected 
		/// the method was imlemented late in the development of this appliction and will 
		/// probably be removed at a later date.
		/// </summary>
		private void ListPhotos()
		{
		
			TreeNode node = tvCollections.SelectedNode;
			uint[] albumIDArray = new uint[1];
			// The node's Name carries the album ID as text; Convert.ToUInt32 throws if it is not
			// numeric.
			albumIDArray[0] = Convert.ToUInt32(node.Name);//populate uint array with all albumIDs in}
			EleInter.PopulatePhotoListFromAlbumImageList(lvPhoto,albumIDArray);
		}

		private void treeViewCollections_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
		
			UInt32[] albumIDArray = new UInt32[1];
			albumIDArray[0] = Convert.ToUInt32(e.Node.Name);//populate uint array with all albumIDs in}

			// All rating filters are reset when the album changes. Each change fires
			// UpdateStarSelection against the list still shown, before it is repopulated below.
			this.cbx0Stars.Checked = true;
			this.cbx1Stars.Checked = true;
			this.cbx2Stars.Checked = true;
			this.cbx3Stars.Checked = true;
			this.cbx4Stars.Checked = true;
			this.cbx5Stars.Checked = true;
			
			EleInter.PopulatePhotoListFromAlbumImageList(lvPhoto,albumIDArray);

		}

		/// <summary>
		/// Calls populatephotolist to populate list view and open uploading form. 
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			OpenDatabase();
		}

		/// <summary>
		/// This method handles open dialog and after the file is chosen, connects to database, populates photocollection tree view
		/// </summary>
		private void OpenDatabase()
		{
			
			try
			{
				if(ofSelectDatabase.ShowDialog()==DialogResult.OK)
				{
					// The catalog shown so far goes, whether or not the new one opens.
					tvCollections.Nodes.Clear();
					lvPhoto.Items.Clear();
					if (EleInter.ConnectToPSEDB(ofSelectDatabase.FileName,G2int))//connect database using preferences stored in config file
					{
						EleInter.PopulateCollectionTree(ref tvCollections);
						EleInter.SetCollectionTreeIcons(tvCollections);
					}
				}
			}
			catch(OutOfMemoryException)
			{
				MessageBox.Show("For some reason the computer didnt like that file.","Invalid File",MessageBoxButtons.OK);
			}
			
		}

		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			
			// The tree and list are cleared after disconnecting so no stale album IDs remain
			// selectable.
			EleInter.DisconnectFromPSEDB();
			tvCollections.Nodes.Clear();
			lvPhoto.Items.Clear();
		}

		private void lvPhoto_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The preview changes only for a single selection; a multi-selection leaves the
			// previous image shown.
			if(lvPhoto.SelectedItems.Count == 1)
			{
				ListViewItem node = lvPhoto.SelectedItems[0];
				// Column 2 holds the full file path.
				String FilePath = lvPhoto.SelectedItems[0].SubItems[2].Text.ToString();//get path to pz
				try
				{
					// The previous preview is let go once replaced, as it keeps its file open.
					Image previousImage = picPhotoPreview.Image;
					picPhotoPreview.Image = Image.FromFile(FilePath);
					if (previousImage != null)
					{
						previousImage.Dispose();
					}
				}
				catch
				{
					// Any failure to load the file as an image ends up here, including a missing
					// file.
					MessageBox.Show("Error opening file "+FilePath);
				}
   
				
			}
		}

		/// <summary>
		/// Uploads selected photos with the correct comment and tags
		/// </summary>
		private void btnUploadSelected_Click(object sender, System.EventArgs e)
		{

			// Returns before the cursor or progress bar is touched.
			if (lvPhoto.CheckedItems.Count == 0) {return;}//no files to process
			
			this.numFailed = 0;
			int totalFiles = lvPhoto.CheckedItems.Count;

			this.Cursor = Cursors.WaitCursor;

			this.ThreadedUploadCheckedFiles();
			
			UInt32[] albumIDArray = new UInt32[1];
			// The upload uses the album of the currently selected tree node. Node.Name must hold a
			// numeric album ID.
			albumIDArray[0] = Convert.ToUInt32(tvCollections.SelectedNode.Name);
			EleInter.UpdateImageInfoAfterUploading();//must update icons after uploaded to set/unset marker
			EleInter.SetCollectionTreeIcons(tvCollections);
			this.Cursor = Cursors.Default;

			toolStripProgressBarUpload.Visible = false;
			EleInter.PopulatePhotoListFromAlbumImageList(lvPhoto,albumIDArray);
			
		}

		/// <summary>
		/// This method uses Threading to upload the files.  The reason for this is that the g2.exe command-line utility
		/// does not return until it recieves its first successful response from the Gallery2 server.  Since pix2gallery2
		/// depends on a response from g2.exe in order to determine whether to mark the photo, it must wait until it recieves
		/// a response.  Much confusion would result by having a response from the previous photo come in while the next photo
		/// is being processed, so the UploadFileThread subclass was created below to handle this.
		/// </summary>
		private int ThreadedUploadCheckedFiles()
		{
			// Returns the number of failed uploads; skipped photos count as neither success nor
			// failure.
			int returnVar = 1;
			int successfulUploads = 0;
			int failedUploads = 0;
			int skippedUploads = 0;
			int totalFileCount = lvPhoto.CheckedItems.Count;//which is the same as the checkedindices count

            // One step per photo actually uploaded.
            toolStripProgressBarUpload.Value = 0;
            toolStripProgressBarUpload.Minimum = 0;
            toolStripProgressBarUpload.Maximum = totalFileCount;
            toolStripProgressBarUpload.Step = 1;
            toolStripProgressBarUpload.Visible = true;
			

			String sAlbum = EleInter.ReturnAlbum(tvCollections, G2int);
			//Determine default upload options based on settings from options form
			Boolean includeComment = false;
			Boolean includeTags = false;
			Boolean includeStars = false;

			// Field codes used by the switches below: 0 none, 1 caption, 2 tags, 3 stars.
			int CaptionType = 0;//none
			int SummaryType = 1;//Caption
			int DescriptionType = 0;//none
			pix2gallery2Settings = new Pix2Gallery2Settings();
			pix2gallery2Settings.LoadAppSettings();
			// Each field is read from the catalog only when a gallery field takes it.
			includeComment = (CaptionType == 1 || SummaryType == 1 || DescriptionType == 1);
			includeTags = (CaptionType == 2 || SummaryType == 2 || DescriptionType == 2);
			includeStars = (CaptionType == 3 || SummaryType == 3 || DescriptionType == 3);
			foreach(ListViewItem lvitem in lvPhoto.CheckedItems)	
            {                           			
                int statusIndex = lvitem.ImageIndex;
				//check if this photo is already uploaded
				if (statusIndex == 3) //file already uploaded
				{
					skippedUploads++;
				}
				else
				{
					toolStripProgressBarUpload.PerformStep();
				
				
					Gallery2Interface G2int2 = G2int;
					String picComment = "";
					String picTags = "";
					String picStars = "";

					if (includeComment)
					{
                        picComment  = lvitem.SubItems[3].Text.ToString();//get the caption
                    }

                    if (includeTags)
					{
						picTags = EleInter.ReturnTagsForPicture(Convert.ToUInt16(lvitem.Text),true,false,false,false) ;
					}
                    
					if (includeStars)
					{
						picStars = EleInter.ReturnTagsForPicture(Convert.ToUInt16(lvitem.Text),true,true,true,true) ;
					}

					String picDescription="",picSummary="",picTitle="";
                                        
                    switch(DescriptionType)
                    {
                        case 1: 
                            picDescription = picComment;
                            break;
                        case 2: 
                            picDescription = picTags;
                            break;
                        case 3: 
                            picDescription = picStars;
                            break;
                    }

                    switch(CaptionType)
                    {
                        case 1: 
                            picTitle = picComment;
                            break;
                        case 2: 
                            picTitle = picTags;
                            break;
                        case 3: 
                            picTitle = picStars;
                            break;
                    }

                    switch(SummaryType)
                    {
                        case 1:
                            picSummary = picComment;
                            break;
                        case 2:
                            picSummary = picTags;
                            break;
                        case 3:
                            picSummary = picStars;
                            break;
                    }
                  
                    
					String filePath = lvitem.SubItems[2].Text.ToString() ;
					// The upload name is the photo ID plus the original extension, e.g. ID "42"
					// and path "C:\pics\beach.tif" give "42.tif". It is built before ResizePicture
					// can change filePath.
					int lastDotIndex = filePath.LastIndexOf(".");
					int length = filePath.Length;
					String fileName = filePath.Substring(lastDotIndex,length-lastDotIndex);
					fileName = lvitem.Text + fileName;

					//Resize the Picture before Upload if needed

					if ((cmbPictureSize.SelectedIndex > 0)|| (ckbConvertToJPG.Checked == true))
					{
					
						        // ResizePicture returns the original path when nothing was done or
						        // the resize failed.
						        String newFilePath = ResizePicture(filePath,cmbPictureSize.SelectedIndex);
                                filePath = newFilePath;  
					}


                    // Reset before every upload so a failure on the previous photo cannot carry
                    // over. The worker's callback then overwrites the value with this photo's
                    // result.
                    SetSuccess(true);
                    UploadFileThread ufthread = new UploadFileThread(sAlbum, picSummary,filePath, fileName, picTitle, picDescription, G2int2, new SetSuccessCallback(this.SetSuccess));
					
					Thread newThread = new Thread(new ThreadStart(ufthread.ThreadProc));
                    newThread.Start();
                    toolStripStatusLabel.Text = "Uploading file " + Path.GetFileName(filePath) + " "; // operation is async, may not show in status bar
					// Join blocks the UI thread until this photo's upload has finished. This keeps
					// uploads strictly one at a time, and means success is read only after the
					// worker's callback has written it.
					newThread.Join();
                    newThread = null;
					if(success)//the callback sets success to false if the upload failed
                    {
						successfulUploads++;
						// Only successful items are unchecked, so pressing Upload again retries
						// just the failures.
						lvitem.Checked = false;//won't set the marker, but we do set the checkbox
                    }
                    else
                    {
                        failedUploads++;
                       toolStripStatusLabel.Text = "Failed uploading " + Path.GetFileName(filePath) + " "; // operation is async, may not show in status bar
                    }

				}  
			}//End processing all photos	 
			toolStripStatusLabel.Text = "Successful uploads: " + successfulUploads + " ; Failed uploads: " + failedUploads + " ; Skipped uploads: " + skippedUploads;//returnMessages
            // Forces an immediate repaint, because the UI thread was held in Join while the
            // earlier status texts were set.
            statusStrip.Refresh();
			returnVar = failedUploads;
			return returnVar;
		}

        private void SetSuccess(bool success)
        {
            this.success = success;
        }

		/// <summary>
		/// G2int is assigned only here in this form, and the upload worker calls into it. It must
		/// be supplied before uploading.
		/// </summary>
		public void SetG2Int(Gallery2Interface NewG2int)
		{
			this.G2int = NewG2int;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			ListViewItem lvitem = lvPhoto.SelectedItems[0];
			
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AboutBoxElements2Pix2Gallery fAbout = new AboutBoxElements2Pix2Gallery();
			fAbout.ShowDialog();
		}

		private void labelChoosePhotos_Click(object sender, System.EventArgs e)
		{
		
		}
		#endregion

		public void InvertPhotoSelection()
		{
			// Flips every item, including already-uploaded ones, which the upload still skips.
			for(int i=0; i<lvPhoto.Items.Count;i++)
			{
				lvPhoto.Items[i].Checked = !(lvPhoto.Items[i].Checked);
			}

		}

		private void btnInsertSelection_Click(object sender, System.EventArgs e)
		{
			InvertPhotoSelection();
		}
		
		/// <summary>
		/// Reapplies every rating box to every item, so any check a user changed by hand is
		/// overwritten whenever a star box changes.
		/// </summary>
		public void UpdateStarSelection()
		{
			for(int i=0; i<lvPhoto.Items.Count;i++)
			{
				//0 - phot id, 1 - file nm, 2 - file path,3 - , 4 - stars
				String fileID = lvPhoto.Items[i].SubItems[0].Text.ToString();
				String fileName =lvPhoto.Items[i].SubItems[1].Text.ToString();
				String filePath =lvPhoto.Items[i].SubItems[2].ToString();
				String caption =lvPhoto.Items[i].SubItems[3].ToString();
				String stars =lvPhoto.Items[i].SubItems[4].ToString();
				
				// Column 4 must hold a number. Ratings outside 0-5 fall to the default branch and
				// keep their current check state.
				int starValue = Convert.ToInt16(lvPhoto.Items[i].SubItems[4].Text.ToString());
				switch(starValue)
				{
					case 0:
						lvPhoto.Items[i].Checked = this.cbx0Stars.Checked;
						break;
					case 1:
						lvPhoto.Items[i].Checked = this.cbx1Stars.Checked;
						break;
					case 2:
						lvPhoto.Items[i].Checked = this.cbx2Stars.Checked;
						break;
					case 3:
						lvPhoto.Items[i].Checked = this.cbx3Stars.Checked;
						break;
					case 4:
						lvPhoto.Items[i].Checked = this.cbx4Stars.Checked;
						break;
					case 5:
						lvPhoto.Items[i].Checked = this.cbx5Stars.Checked;
						break;
					default:
						break;
				}
				
			}
		}
		/// <summary>
		/// Updates the star selection
		/// </summary>
		private void cbx0Stars_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStarSelection();
		}

		private void cbx1Stars_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStarSelection();
		}

		private void cbx2Stars_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStarSelection();
		}

		private void cbx3Stars_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStarSelection();
		}

		private void cbx4Stars_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStarSelection();
		}

		private void cbx5Stars_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateStarSelection();
		}




		
		/// <summary>
		/// Holds one upload's arguments so that a parameterless ThreadStart can run the upload.
		/// </summary>
		public class UploadFileThread//for Threaded uploading
		{
			private string album;
			private string caption;
			private string filePath;
			private string fileName;
			private string picDescription;
			private string picSummary;

			private Gallery2Interface G2int;
			private SetSuccessCallback uploadCallback;

			public UploadFileThread(string album, string caption, string filePath, string fileName, String picDescription, string picSummary, Gallery2Interface G2int, SetSuccessCallback uploadCallback)
			{
				this.album = album;
				this.caption = caption;
				this.filePath = filePath;
				this.fileName = fileName;
				this.G2int = G2int;
				this.uploadCallback = uploadCallback;
				this.picSummary=picSummary;
                this.picDescription = picDescription;
			}

			//required to load ThreadProc
			public void ThreadProc()
			{
				Boolean success;
                // Runs on the worker thread, so the callback below also runs there and must not
                // touch controls.
                success = G2int.UploadFileToAlbumEvents(album, caption, filePath, fileName, picSummary, picDescription, false);
              
                
                // Without a callback the result is dropped, and the form's success flag keeps the
                // true set before the thread started.
                if (uploadCallback != null)
                    uploadCallback(success);
				
			}
		}

        /// <summary>
        /// The argument is the upload result as SetSuccess stores it: true means the upload
        /// succeeded, despite the parameter name.
        /// </summary>
        public delegate void SetSuccessCallback(Boolean failed);

		/// <summary>
		/// This method will resize a picture if needed
		/// </summary>
		/// <returns>old picture path if not resized or new pictures path if resized</returns>
		private String ResizePicture(String filePath,int sizeIndex)
		{		
			ImageHandler ImgHandler;
			// Original size without conversion returns the path untouched and creates no handler.
			if ((sizeIndex ==0)&& (ckbConvertToJPG.Checked == false))
			{//default - dont do anything
				return filePath;
			}
						
			int sizeWidthX;
			int sizeHeightX;
			//1- 1280x1024, 2 -1024x768, 3 - 800 x 600, 4 - 640x480
			switch(sizeIndex)
			{
				case 1://Large
					sizeWidthX = 1280; 
					sizeHeightX = 1024;
					break;
				case 2://Medium
					sizeWidthX = 1024; 
					sizeHeightX = 768;
					break;
				case 3://Small
					sizeWidthX = 800; 
					sizeHeightX = 600;
					break;
				// Any index above 3 maps here; the combo's last entry, index 4, is 640 x 480.
				default://eg Smaller
					sizeWidthX = 640; 
					sizeHeightX = 480;
					break;
			}
			//original and convert to jpg... resize to maintain image quality
			if ((sizeIndex == 0)&&(ckbConvertToJPG.Checked))
			{
				sizeWidthX = 0;
				sizeHeightX = 0;
			}
			//pass the info to resize it
			
			ImgHandler = new ImageHandler();
			String newFilePath = ImgHandler.ResizePicture_ConstantAspectRatio(filePath,sizeWidthX,sizeHeightX);

			// On a resize error the original path is returned, so the upload still goes ahead with
			// the unconverted file.
			if(ImgHandler.resizeError)//show error
			{
				MessageBox.Show("Resize Picture Error - See Log File in "+ System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
				ImgHandler = null;
				return filePath;
			}
			
			ImgHandler = null;
			return newFilePath;
				
		}

		private void UpdateConvertToJPGEditable()
		{
			if(cmbPictureSize.SelectedIndex == 0)
			{//the "original" size is selected
				ckbConvertToJPG.Enabled= true;
			}
			else
			{
				// Any size other than original clears the JPG box; the combo tooltip says resized
				// pictures are converted to JPG anyway.
				ckbConvertToJPG.Checked = false;
				
			}
		}

        private void cmbPictureSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateConvertToJPGEditable();
			
        }

		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{//opens the options form
			PSEOptionsForm fOptions = new PSEOptionsForm();
			fOptions.Show();
		}

		private void usageInstructionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PSEUsageInstructionsForm fUsage = new PSEUsageInstructionsForm("5");
			fUsage.ShowDialog();
		}

		#region "Generated Stuff"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Elements2GalleryForm));
			this.tvCollections = new System.Windows.Forms.TreeView();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.lvPhoto = new System.Windows.Forms.ListView();
			this.clPhotoId = new System.Windows.Forms.ColumnHeader();
			this.clFileName = new System.Windows.Forms.ColumnHeader();
			this.clFilePath = new System.Windows.Forms.ColumnHeader();
			this.clCaption = new System.Windows.Forms.ColumnHeader();
			this.clStars = new System.Windows.Forms.ColumnHeader();
			this.mnuElements = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ofSelectDatabase = new System.Windows.Forms.OpenFileDialog();
			this.picPhotoPreview = new System.Windows.Forms.PictureBox();
			this.btnUploadSelected = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBarUpload = new System.Windows.Forms.ToolStripProgressBar();
			this.label2 = new System.Windows.Forms.Label();
			this.splitContainerVertical = new System.Windows.Forms.SplitContainer();
			this.label1 = new System.Windows.Forms.Label();
			this.ckbConvertToJPG = new System.Windows.Forms.CheckBox();
			this.cmbPictureSize = new System.Windows.Forms.ComboBox();
			this.labelPictureSize = new System.Windows.Forms.Label();
			this.cbx5Stars = new System.Windows.Forms.CheckBox();
			this.cbx4Stars = new System.Windows.Forms.CheckBox();
			this.cbx3Stars = new System.Windows.Forms.CheckBox();
			this.cbx2Stars = new System.Windows.Forms.CheckBox();
			this.cbx1Stars = new System.Windows.Forms.CheckBox();
			this.cbx0Stars = new System.Windows.Forms.CheckBox();
			this.btnInsertSelection = new System.Windows.Forms.Button();
			this.labelChoosePhotos = new System.Windows.Forms.Label();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.usageInstructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuElements.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPhotoPreview)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.splitContainerVertical.Panel1.SuspendLayout();
			this.splitContainerVertical.Panel2.SuspendLayout();
			this.splitContainerVertical.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvCollections
			// 
			this.tvCollections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvCollections.ImageIndex = 0;
			this.tvCollections.ImageList = this.imageListIcons;
			this.tvCollections.Location = new System.Drawing.Point(3, 25);
			this.tvCollections.Name = "tvCollections";
			this.tvCollections.SelectedImageIndex = 0;
			this.tvCollections.Size = new System.Drawing.Size(254, 441);
			this.tvCollections.TabIndex = 0;
			this.tvCollections.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewCollections_NodeMouseClick);
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Black;
			this.imageListIcons.Images.SetKeyName(0, "white-sphere.png");
			this.imageListIcons.Images.SetKeyName(1, "red-sphere.png");
			this.imageListIcons.Images.SetKeyName(2, "yellow-sphere.png");
			this.imageListIcons.Images.SetKeyName(3, "green-sphere.png");
			// 
			// lvPhoto
			// 
			this.lvPhoto.AllowColumnReorder = true;
			this.lvPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvPhoto.CheckBoxes = true;
			this.lvPhoto.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clPhotoId,
            this.clFileName,
            this.clFilePath,
            this.clCaption,
            this.clStars});
			this.lvPhoto.FullRowSelect = true;
			this.lvPhoto.Location = new System.Drawing.Point(3, 25);
			this.lvPhoto.Name = "lvPhoto";
			this.lvPhoto.Size = new System.Drawing.Size(516, 304);
			this.lvPhoto.SmallImageList = this.imageListIcons;
			this.lvPhoto.TabIndex = 5;
			this.lvPhoto.TileSize = new System.Drawing.Size(128, 96);
			this.lvPhoto.UseCompatibleStateImageBehavior = false;
			this.lvPhoto.View = System.Windows.Forms.View.Details;
			this.lvPhoto.SelectedIndexChanged += new System.EventHandler(this.lvPhoto_SelectedIndexChanged);
			// 
			// clPhotoId
			// 
			this.clPhotoId.Text = "Photo ID";
			// 
			// clFileName
			// 
			this.clFileName.Text = "File Name";
			// 
			// clFilePath
			// 
			this.clFilePath.Text = "File Path";
			// 
			// clCaption
			// 
			this.clCaption.Text = "Caption";
			this.clCaption.Width = 104;
			// 
			// clStars
			// 
			this.clStars.Text = "Stars";
			// 
			// mnuElements
			// 
			this.mnuElements.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem});
			this.mnuElements.Location = new System.Drawing.Point(0, 0);
			this.mnuElements.Name = "mnuElements";
			this.mnuElements.Size = new System.Drawing.Size(794, 24);
			this.mnuElements.TabIndex = 6;
			this.mnuElements.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.openToolStripMenuItem.Text = "&Open Elements Database";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
			this.closeToolStripMenuItem.Text = "Close Elements Database";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(48, 20);
			this.toolStripMenuItem1.Text = "&Tools";
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
			this.optionsToolStripMenuItem.Text = "&Options";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.usageInstructionsToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.aboutToolStripMenuItem.Text = "&About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// ofSelectDatabase
			// 
			this.ofSelectDatabase.Filter = "Adobe Photoshop Elements 5.0 Database | *.psa|All|*.*";
			this.ofSelectDatabase.Title = "Select Adobe Elements 5.0 Database";
			// 
			// picPhotoPreview
			// 
			this.picPhotoPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.picPhotoPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPhotoPreview.Location = new System.Drawing.Point(6, 335);
			this.picPhotoPreview.Name = "picPhotoPreview";
			this.picPhotoPreview.Size = new System.Drawing.Size(177, 131);
			this.picPhotoPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPhotoPreview.TabIndex = 7;
			this.picPhotoPreview.TabStop = false;
			// 
			// btnUploadSelected
			// 
			this.btnUploadSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUploadSelected.Location = new System.Drawing.Point(444, 443);
			this.btnUploadSelected.Name = "btnUploadSelected";
			this.btnUploadSelected.Size = new System.Drawing.Size(75, 23);
			this.btnUploadSelected.TabIndex = 8;
			this.btnUploadSelected.Text = "Upload Selected";
			this.btnUploadSelected.UseVisualStyleBackColor = true;
			this.btnUploadSelected.Click += new System.EventHandler(this.btnUploadSelected_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBarUpload});
			this.statusStrip.Location = new System.Drawing.Point(0, 516);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(794, 22);
			this.statusStrip.TabIndex = 9;
			this.statusStrip.Text = "statusStrip";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
			this.toolStripStatusLabel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// toolStripProgressBarUpload
			// 
			this.toolStripProgressBarUpload.Name = "toolStripProgressBarUpload";
			this.toolStripProgressBarUpload.Size = new System.Drawing.Size(300, 16);
			this.toolStripProgressBarUpload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.toolStripProgressBarUpload.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Location = new System.Drawing.Point(12, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(194, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "1. Open Photoshop Elements Database";
			// 
			// splitContainerVertical
			// 
			this.splitContainerVertical.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainerVertical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainerVertical.Location = new System.Drawing.Point(0, 40);
			this.splitContainerVertical.Name = "splitContainerVertical";
			// 
			// splitContainerVertical.Panel1
			// 
			this.splitContainerVertical.Panel1.Controls.Add(this.label1);
			this.splitContainerVertical.Panel1.Controls.Add(this.tvCollections);
			this.splitContainerVertical.Panel1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.splitContainerVertical.Panel1.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
			// 
			// splitContainerVertical.Panel2
			// 
			this.splitContainerVertical.Panel2.Controls.Add(this.ckbConvertToJPG);
			this.splitContainerVertical.Panel2.Controls.Add(this.cmbPictureSize);
			this.splitContainerVertical.Panel2.Controls.Add(this.labelPictureSize);
			this.splitContainerVertical.Panel2.Controls.Add(this.cbx5Stars);
			this.splitContainerVertical.Panel2.Controls.Add(this.cbx4Stars);
			this.splitContainerVertical.Panel2.Controls.Add(this.cbx3Stars);
			this.splitContainerVertical.Panel2.Controls.Add(this.cbx2Stars);
			this.splitContainerVertical.Panel2.Controls.Add(this.cbx1Stars);
			this.splitContainerVertical.Panel2.Controls.Add(this.cbx0Stars);
			this.splitContainerVertical.Panel2.Controls.Add(this.btnInsertSelection);
			this.splitContainerVertical.Panel2.Controls.Add(this.labelChoosePhotos);
			this.splitContainerVertical.Panel2.Controls.Add(this.picPhotoPreview);
			this.splitContainerVertical.Panel2.Controls.Add(this.btnUploadSelected);
			this.splitContainerVertical.Panel2.Controls.Add(this.lvPhoto);
			this.splitContainerVertical.Panel2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.splitContainerVertical.Panel2.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
			this.splitContainerVertical.Size = new System.Drawing.Size(794, 473);
			this.splitContainerVertical.SplitterDistance = 264;
			this.splitContainerVertical.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "2. Choose Elements Collection";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ckbConvertToJPG
			// 
			this.ckbConvertToJPG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ckbConvertToJPG.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ckbConvertToJPG.Location = new System.Drawing.Point(294, 418);
			this.ckbConvertToJPG.Name = "ckbConvertToJPG";
			this.ckbConvertToJPG.Size = new System.Drawing.Size(118, 17);
			this.ckbConvertToJPG.TabIndex = 20;
			this.ckbConvertToJPG.Text = "Convert to JPG";
			this.ToolTip.SetToolTip(this.ckbConvertToJPG, "Converting to JPG before uploading can reduce file upload size, and ensure that g" +
        "allery2 handles the file correctly");
			this.ckbConvertToJPG.UseVisualStyleBackColor = true;
			// 
			// cmbPictureSize
			// 
			this.cmbPictureSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPictureSize.FormattingEnabled = true;
			this.cmbPictureSize.Items.AddRange(new object[] {
            "Original Size",
            "Large: 1280 x 1024",
            "Medium: 1024 x 768",
            "Small: 800 x 600",
            "Smaller: 640 x 480"});
			this.cmbPictureSize.Location = new System.Drawing.Point(398, 391);
			this.cmbPictureSize.Name = "cmbPictureSize";
			this.cmbPictureSize.Size = new System.Drawing.Size(121, 21);
			this.cmbPictureSize.TabIndex = 18;
			this.ToolTip.SetToolTip(this.cmbPictureSize, "Picture will be converted to JPG when resized");
			this.cmbPictureSize.SelectedIndexChanged += new System.EventHandler(this.cmbPictureSize_SelectedIndexChanged);
			// 
			// labelPictureSize
			// 
			this.labelPictureSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPictureSize.AutoSize = true;
			this.labelPictureSize.Location = new System.Drawing.Point(291, 394);
			this.labelPictureSize.Name = "labelPictureSize";
			this.labelPictureSize.Size = new System.Drawing.Size(100, 13);
			this.labelPictureSize.TabIndex = 17;
			this.labelPictureSize.Text = "Upload Picture Size";
			// 
			// cbx5Stars
			// 
			this.cbx5Stars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbx5Stars.AutoSize = true;
			this.cbx5Stars.Checked = true;
			this.cbx5Stars.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbx5Stars.Location = new System.Drawing.Point(188, 450);
			this.cbx5Stars.Name = "cbx5Stars";
			this.cbx5Stars.Size = new System.Drawing.Size(59, 17);
			this.cbx5Stars.TabIndex = 16;
			this.cbx5Stars.Text = "5 Stars";
			this.cbx5Stars.UseVisualStyleBackColor = true;
			this.cbx5Stars.CheckedChanged += new System.EventHandler(this.cbx5Stars_CheckedChanged);
			// 
			// cbx4Stars
			// 
			this.cbx4Stars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbx4Stars.AutoSize = true;
			this.cbx4Stars.Checked = true;
			this.cbx4Stars.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbx4Stars.Location = new System.Drawing.Point(188, 427);
			this.cbx4Stars.Name = "cbx4Stars";
			this.cbx4Stars.Size = new System.Drawing.Size(59, 17);
			this.cbx4Stars.TabIndex = 15;
			this.cbx4Stars.Text = "4 Stars";
			this.cbx4Stars.UseVisualStyleBackColor = true;
			this.cbx4Stars.CheckedChanged += new System.EventHandler(this.cbx4Stars_CheckedChanged);
			// 
			// cbx3Stars
			// 
			this.cbx3Stars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbx3Stars.AutoSize = true;
			this.cbx3Stars.Checked = true;
			this.cbx3Stars.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbx3Stars.Location = new System.Drawing.Point(188, 404);
			this.cbx3Stars.Name = "cbx3Stars";
			this.cbx3Stars.Size = new System.Drawing.Size(59, 17);
			this.cbx3Stars.TabIndex = 14;
			this.cbx3Stars.Text = "3 Stars";
			this.cbx3Stars.UseVisualStyleBackColor = true;
			this.cbx3Stars.CheckedChanged += new System.EventHandler(this.cbx3Stars_CheckedChanged);
			// 
			// cbx2Stars
			// 
			this.cbx2Stars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbx2Stars.AutoSize = true;
			this.cbx2Stars.Checked = true;
			this.cbx2Stars.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbx2Stars.Location = new System.Drawing.Point(189, 381);
			this.cbx2Stars.Name = "cbx2Stars";
			this.cbx2Stars.Size = new System.Drawing.Size(59, 17);
			this.cbx2Stars.TabIndex = 13;
			this.cbx2Stars.Text = "2 Stars";
			this.cbx2Stars.UseVisualStyleBackColor = true;
			this.cbx2Stars.CheckedChanged += new System.EventHandler(this.cbx2Stars_CheckedChanged);
			// 
			// cbx1Stars
			// 
			this.cbx1Stars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbx1Stars.AutoSize = true;
			this.cbx1Stars.Checked = true;
			this.cbx1Stars.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbx1Stars.Location = new System.Drawing.Point(189, 358);
			this.cbx1Stars.Name = "cbx1Stars";
			this.cbx1Stars.Size = new System.Drawing.Size(54, 17);
			this.cbx1Stars.TabIndex = 12;
			this.cbx1Stars.Text = "1 Star";
			this.cbx1Stars.UseVisualStyleBackColor = true;
			this.cbx1Stars.CheckedChanged += new System.EventHandler(this.cbx1Stars_CheckedChanged);
			// 
			// cbx0Stars
			// 
			this.cbx0Stars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbx0Stars.AutoSize = true;
			this.cbx0Stars.Checked = true;
			this.cbx0Stars.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbx0Stars.Location = new System.Drawing.Point(189, 335);
			this.cbx0Stars.Name = "cbx0Stars";
			this.cbx0Stars.Size = new System.Drawing.Size(59, 17);
			this.cbx0Stars.TabIndex = 11;
			this.cbx0Stars.Text = "0 Stars";
			this.cbx0Stars.UseVisualStyleBackColor = true;
			this.cbx0Stars.CheckedChanged += new System.EventHandler(this.cbx0Stars_CheckedChanged);
			// 
			// btnInsertSelection
			// 
			this.btnInsertSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInsertSelection.Location = new System.Drawing.Point(400, 335);
			this.btnInsertSelection.Name = "btnInsertSelection";
			this.btnInsertSelection.Size = new System.Drawing.Size(119, 23);
			this.btnInsertSelection.TabIndex = 10;
			this.btnInsertSelection.Text = "Invert Selection";
			this.btnInsertSelection.UseVisualStyleBackColor = true;
			this.btnInsertSelection.Click += new System.EventHandler(this.btnInsertSelection_Click);
			// 
			// labelChoosePhotos
			// 
			this.labelChoosePhotos.AutoSize = true;
			this.labelChoosePhotos.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.labelChoosePhotos.Location = new System.Drawing.Point(3, 9);
			this.labelChoosePhotos.Name = "labelChoosePhotos";
			this.labelChoosePhotos.Size = new System.Drawing.Size(484, 13);
			this.labelChoosePhotos.TabIndex = 9;
			this.labelChoosePhotos.Text = "3. Select (or de-select) photos to upload (Note - Photos already uploaded (green " +
                "icon) will be skipped)";
			this.labelChoosePhotos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelChoosePhotos.Click += new System.EventHandler(this.labelChoosePhotos_Click);
			// 
			// usageInstructionsToolStripMenuItem
			// 
			this.usageInstructionsToolStripMenuItem.Name = "usageInstructionsToolStripMenuItem";
			this.usageInstructionsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.usageInstructionsToolStripMenuItem.Text = "Usage &Instructions";
			this.usageInstructionsToolStripMenuItem.Click += new System.EventHandler(this.usageInstructionsToolStripMenuItem_Click);
			// 
			// Elements2GalleryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 538);
			this.Controls.Add(this.splitContainerVertical);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.mnuElements);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mnuElements;
			this.Name = "Elements2GalleryForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Elements 5.0 2 Pix 2 Gallery2 (Beta)";
			this.Load += new System.EventHandler(this.Elements2GalleryForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Elements2GalleryForm_FormClosing);
			this.mnuElements.ResumeLayout(false);
			this.mnuElements.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPhotoPreview)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.splitContainerVertical.Panel1.ResumeLayout(false);
			this.splitContainerVertical.Panel1.PerformLayout();
			this.splitContainerVertical.Panel2.ResumeLayout(false);
			this.splitContainerVertical.Panel2.PerformLayout();
			this.splitContainerVertical.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
