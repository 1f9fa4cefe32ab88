namespace Pix2Gallery2
{
    partial class PSE6ToGalleryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSE6ToGalleryForm));
            this.tvCollections = new System.Windows.Forms.TreeView();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.lvPhoto = new System.Windows.Forms.ListView();
            this.clPhotoId = new System.Windows.Forms.ColumnHeader();
            this.clFileName = new System.Windows.Forms.ColumnHeader();
            this.clFilePath = new System.Windows.Forms.ColumnHeader();
            this.clCaption = new System.Windows.Forms.ColumnHeader();
            this.clStars = new System.Windows.Forms.ColumnHeader();
            this.clDate = new System.Windows.Forms.ColumnHeader();
            this.mnuElements = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usageInstructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ofSelectDatabase = new System.Windows.Forms.OpenFileDialog();
            this.picPhotoPreview = new System.Windows.Forms.PictureBox();
            this.btnUploadSelected = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarUpload = new System.Windows.Forms.ToolStripProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainerVertical = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbxTitle = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelSummary = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerFilterRecent = new System.Windows.Forms.DateTimePicker();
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
            this.txtbxSummary = new System.Windows.Forms.TextBox();
            this.txtbxDescription = new System.Windows.Forms.TextBox();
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
            this.clStars,
            this.clDate});
            this.lvPhoto.FullRowSelect = true;
            this.lvPhoto.Location = new System.Drawing.Point(3, 25);
            this.lvPhoto.Name = "lvPhoto";
            this.lvPhoto.Size = new System.Drawing.Size(516, 231);
            this.lvPhoto.SmallImageList = this.imageListIcons;
            this.lvPhoto.TabIndex = 5;
            this.lvPhoto.TileSize = new System.Drawing.Size(128, 96);
            this.lvPhoto.UseCompatibleStateImageBehavior = false;
            this.lvPhoto.View = System.Windows.Forms.View.Details;
            this.lvPhoto.SelectedIndexChanged += new System.EventHandler(this.lvPhoto_SelectedIndexChanged);
            this.lvPhoto.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvPhoto_ItemCheck);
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
            // clDate
            // 
            this.clDate.Text = "Date";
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
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.openToolStripMenuItem.Text = "&Open Elements Database";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.closeToolStripMenuItem.Text = "Close Elements Database";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(51, 20);
            this.toolStripMenuItem1.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.usageInstructionsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // usageInstructionsToolStripMenuItem
            // 
            this.usageInstructionsToolStripMenuItem.Name = "usageInstructionsToolStripMenuItem";
            this.usageInstructionsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.usageInstructionsToolStripMenuItem.Text = "Usage &Instructions";
            this.usageInstructionsToolStripMenuItem.Click += new System.EventHandler(this.usageInstructionsToolStripMenuItem_Click);
            // 
            // ofSelectDatabase
            // 
            this.ofSelectDatabase.Filter = "Adobe Photoshop Elements 6.0 Database | *.psedb|All|*.*";
            this.ofSelectDatabase.Title = "Select Adobe Elements 6.0 Database";
            // 
            // picPhotoPreview
            // 
            this.picPhotoPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picPhotoPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPhotoPreview.Location = new System.Drawing.Point(3, 259);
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
            this.toolStripStatusLabel.Size = new System.Drawing.Size(129, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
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
            this.splitContainerVertical.Panel2.Controls.Add(this.txtbxDescription);
            this.splitContainerVertical.Panel2.Controls.Add(this.txtbxSummary);
            this.splitContainerVertical.Panel2.Controls.Add(this.txtbxTitle);
            this.splitContainerVertical.Panel2.Controls.Add(this.labelDescription);
            this.splitContainerVertical.Panel2.Controls.Add(this.labelSummary);
            this.splitContainerVertical.Panel2.Controls.Add(this.labelTitle);
            this.splitContainerVertical.Panel2.Controls.Add(this.label3);
            this.splitContainerVertical.Panel2.Controls.Add(this.dateTimePickerFilterRecent);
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
            // txtbxTitle
            // 
            this.txtbxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtbxTitle.Location = new System.Drawing.Point(66, 392);
            this.txtbxTitle.Name = "txtbxTitle";
            this.txtbxTitle.ReadOnly = true;
            this.txtbxTitle.Size = new System.Drawing.Size(368, 20);
            this.txtbxTitle.TabIndex = 26;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(3, 449);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(66, 13);
            this.labelDescription.TabIndex = 25;
            this.labelDescription.Text = "Description: ";
            // 
            // labelSummary
            // 
            this.labelSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSummary.AutoSize = true;
            this.labelSummary.Location = new System.Drawing.Point(3, 424);
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Size = new System.Drawing.Size(56, 13);
            this.labelSummary.TabIndex = 24;
            this.labelSummary.Text = "Summary: ";
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(3, 399);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(33, 13);
            this.labelTitle.TabIndex = 23;
            this.labelTitle.Text = "Title: ";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(291, 293);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Select Dates  >";
            // 
            // dateTimePickerFilterRecent
            // 
            this.dateTimePickerFilterRecent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFilterRecent.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFilterRecent.Location = new System.Drawing.Point(395, 289);
            this.dateTimePickerFilterRecent.Name = "dateTimePickerFilterRecent";
            this.dateTimePickerFilterRecent.Size = new System.Drawing.Size(121, 20);
            this.dateTimePickerFilterRecent.TabIndex = 21;
            this.ToolTip.SetToolTip(this.dateTimePickerFilterRecent, "Select earliest date to include in \"Last 6 Months\" collection");
            this.dateTimePickerFilterRecent.Value = new System.DateTime(2008, 9, 22, 0, 0, 0, 0);
            this.dateTimePickerFilterRecent.CloseUp += new System.EventHandler(this.dateTimePickerFilterRecent_CloseUp);
            this.dateTimePickerFilterRecent.ValueChanged += new System.EventHandler(this.dateTimePickerFilterRecent_CloseUp);
            // 
            // ckbConvertToJPG
            // 
            this.ckbConvertToJPG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ckbConvertToJPG.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbConvertToJPG.Location = new System.Drawing.Point(291, 342);
            this.ckbConvertToJPG.Name = "ckbConvertToJPG";
            this.ckbConvertToJPG.Size = new System.Drawing.Size(118, 17);
            this.ckbConvertToJPG.TabIndex = 20;
            this.ckbConvertToJPG.Text = "Convert to JPG";
            this.ToolTip.SetToolTip(this.ckbConvertToJPG, "Converting to JPG before uploading can reduce file upload size, and ensure that gallery2 handles the file correctly");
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
            this.cmbPictureSize.Location = new System.Drawing.Point(395, 315);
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
            this.labelPictureSize.Location = new System.Drawing.Point(291, 318);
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
            this.cbx5Stars.Location = new System.Drawing.Point(185, 374);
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
            this.cbx4Stars.Location = new System.Drawing.Point(185, 351);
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
            this.cbx3Stars.Location = new System.Drawing.Point(185, 328);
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
            this.cbx2Stars.Location = new System.Drawing.Point(186, 305);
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
            this.cbx1Stars.Location = new System.Drawing.Point(186, 282);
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
            this.cbx0Stars.Location = new System.Drawing.Point(186, 259);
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
            this.btnInsertSelection.Location = new System.Drawing.Point(397, 259);
            this.btnInsertSelection.Name = "btnInsertSelection";
            this.btnInsertSelection.Size = new System.Drawing.Size(119, 23);
            this.btnInsertSelection.TabIndex = 10;
            this.btnInsertSelection.Text = "Invert Selection";
            this.btnInsertSelection.UseVisualStyleBackColor = true;
            this.btnInsertSelection.Click += new System.EventHandler(this.btnInvertSelection_Click);
            // 
            // labelChoosePhotos
            // 
            this.labelChoosePhotos.AutoSize = true;
            this.labelChoosePhotos.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelChoosePhotos.Location = new System.Drawing.Point(3, 9);
            this.labelChoosePhotos.Name = "labelChoosePhotos";
            this.labelChoosePhotos.Size = new System.Drawing.Size(484, 13);
            this.labelChoosePhotos.TabIndex = 9;
            this.labelChoosePhotos.Text = "3. Select (or de-select) photos to upload (Note - Photos already uploaded (green icon) will be skipped)";
            this.labelChoosePhotos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelChoosePhotos.Click += new System.EventHandler(this.labelChoosePhotos_Click);
            // 
            // txtbxSummary
            // 
            this.txtbxSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtbxSummary.Location = new System.Drawing.Point(66, 417);
            this.txtbxSummary.Name = "txtbxSummary";
            this.txtbxSummary.ReadOnly = true;
            this.txtbxSummary.Size = new System.Drawing.Size(368, 20);
            this.txtbxSummary.TabIndex = 27;
            // 
            // txtbxDescription
            // 
            this.txtbxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtbxDescription.Location = new System.Drawing.Point(66, 442);
            this.txtbxDescription.Name = "txtbxDescription";
            this.txtbxDescription.ReadOnly = true;
            this.txtbxDescription.Size = new System.Drawing.Size(368, 20);
            this.txtbxDescription.TabIndex = 28;
            // 
            // PSE6ToGalleryForm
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
            this.Name = "PSE6ToGalleryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Elements 6.0 2 Pix 2 Gallery2 (Beta)";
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
        private System.Windows.Forms.DateTimePicker dateTimePickerFilterRecent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader clDate;
        private System.Windows.Forms.Label labelSummary;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox txtbxTitle;
        private System.Windows.Forms.TextBox txtbxDescription;
        private System.Windows.Forms.TextBox txtbxSummary;
    }
}
