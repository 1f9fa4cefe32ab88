namespace Pix2Gallery2
{
    partial class UploadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button loginButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadForm));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.loginButton = new System.Windows.Forms.Button();
            this.comboBoxGalleries = new System.Windows.Forms.ComboBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarUpload = new System.Windows.Forms.ToolStripProgressBar();
            this.panelMain = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainerVertical = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.treeViewAlbums = new System.Windows.Forms.TreeView();
            this.labelChooseAlbum = new System.Windows.Forms.Label();
            this.splitContainerPix = new System.Windows.Forms.SplitContainer();
            this.listViewPix = new System.Windows.Forms.ListView();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.stateImageList = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxPictureSize = new System.Windows.Forms.ComboBox();
            this.labelPictureSize = new System.Windows.Forms.Label();
            this.textBoxCaption = new System.Windows.Forms.TextBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsAddAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getExistingPicturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuAddAlbum = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.splitContainerVertical.Panel1.SuspendLayout();
            this.splitContainerVertical.Panel2.SuspendLayout();
            this.splitContainerVertical.SuspendLayout();
            this.splitContainerPix.Panel1.SuspendLayout();
            this.splitContainerPix.Panel2.SuspendLayout();
            this.splitContainerPix.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.contextMenuAddAlbum.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "jpg";
            this.openFileDialog.Filter = "JPEG Files|*.jpg;*.jpeg";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.Title = "Pix 2 Gallery 2 File Open";
            // 
            // loginButton
            // 
            this.loginButton.Enabled = false;
            this.loginButton.Location = new System.Drawing.Point(409, 4);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(75, 23);
            this.loginButton.TabIndex = 1;
            this.loginButton.Text = "Login";
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            // 
            // comboBoxGalleries
            // 
            this.comboBoxGalleries.FormattingEnabled = true;
            this.comboBoxGalleries.Location = new System.Drawing.Point(153, 4);
            this.comboBoxGalleries.Name = "comboBoxGalleries";
            this.comboBoxGalleries.Size = new System.Drawing.Size(250, 21);
            this.comboBoxGalleries.TabIndex = 4;
            this.comboBoxGalleries.SelectedIndexChanged += new System.EventHandler(this.comboBoxGalleries_SelectedIndexChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripProgressBarUpload});
            this.statusStrip.Location = new System.Drawing.Point(0, 542);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(854, 22);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBarUpload
            // 
            this.toolStripProgressBarUpload.Name = "toolStripProgressBarUpload";
            this.toolStripProgressBarUpload.Size = new System.Drawing.Size(300, 16);
            this.toolStripProgressBarUpload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.toolStripProgressBarUpload.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.loginButton);
            this.panelMain.Controls.Add(this.comboBoxGalleries);
            this.panelMain.Controls.Add(this.splitContainerVertical);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 24);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(4, 32, 4, 4);
            this.panelMain.Size = new System.Drawing.Size(854, 518);
            this.panelMain.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(7, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "1. Choose Gallery and Login";
            // 
            // splitContainerVertical
            // 
            this.splitContainerVertical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerVertical.Location = new System.Drawing.Point(4, 32);
            this.splitContainerVertical.Name = "splitContainerVertical";
            // 
            // splitContainerVertical.Panel1
            // 
            this.splitContainerVertical.Panel1.Controls.Add(this.label1);
            this.splitContainerVertical.Panel1.Controls.Add(this.treeViewAlbums);
            this.splitContainerVertical.Panel1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.splitContainerVertical.Panel1.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
            this.splitContainerVertical.Panel1MinSize = 90;
            // 
            // splitContainerVertical.Panel2
            // 
            this.splitContainerVertical.Panel2.Controls.Add(this.labelChooseAlbum);
            this.splitContainerVertical.Panel2.Controls.Add(this.splitContainerPix);
            this.splitContainerVertical.Panel2.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.splitContainerVertical.Panel2.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
            this.splitContainerVertical.Size = new System.Drawing.Size(846, 482);
            this.splitContainerVertical.SplitterDistance = 216;
            this.splitContainerVertical.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "2. Choose Album";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // treeViewAlbums
            // 
            this.treeViewAlbums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAlbums.Enabled = false;
            this.treeViewAlbums.FullRowSelect = true;
            this.treeViewAlbums.HideSelection = false;
            this.treeViewAlbums.Location = new System.Drawing.Point(0, 22);
            this.treeViewAlbums.Name = "treeViewAlbums";
            this.treeViewAlbums.Size = new System.Drawing.Size(212, 456);
            this.treeViewAlbums.TabIndex = 0;
            this.treeViewAlbums.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAlbums_AfterSelect);
            // 
            // labelChooseAlbum
            // 
            this.labelChooseAlbum.AutoSize = true;
            this.labelChooseAlbum.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelChooseAlbum.Location = new System.Drawing.Point(3, 6);
            this.labelChooseAlbum.Name = "labelChooseAlbum";
            this.labelChooseAlbum.Size = new System.Drawing.Size(313, 13);
            this.labelChooseAlbum.TabIndex = 7;
            this.labelChooseAlbum.Text = "3. Pictures to Add to Chosen Album (Drag and Drop or File-Open)";
            this.labelChooseAlbum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainerPix
            // 
            this.splitContainerPix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPix.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerPix.IsSplitterFixed = true;
            this.splitContainerPix.Location = new System.Drawing.Point(0, 22);
            this.splitContainerPix.Name = "splitContainerPix";
            this.splitContainerPix.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPix.Panel1
            // 
            this.splitContainerPix.Panel1.Controls.Add(this.listViewPix);
            // 
            // splitContainerPix.Panel2
            // 
            this.splitContainerPix.Panel2.Controls.Add(this.comboBoxPictureSize);
            this.splitContainerPix.Panel2.Controls.Add(this.labelPictureSize);
            this.splitContainerPix.Panel2.Controls.Add(this.textBoxCaption);
            this.splitContainerPix.Panel2.Controls.Add(this.labelCaption);
            this.splitContainerPix.Panel2.Controls.Add(this.buttonUpload);
            this.splitContainerPix.Panel2MinSize = 83;
            this.splitContainerPix.Size = new System.Drawing.Size(622, 456);
            this.splitContainerPix.SplitterDistance = 369;
            this.splitContainerPix.TabIndex = 0;
            // 
            // listViewPix
            // 
            this.listViewPix.AllowDrop = true;
            this.listViewPix.CheckBoxes = true;
            this.listViewPix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPix.Enabled = false;
            this.listViewPix.GridLines = true;
            this.listViewPix.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewPix.HideSelection = false;
            this.listViewPix.LabelEdit = true;
            this.listViewPix.LargeImageList = this.images;
            this.listViewPix.Location = new System.Drawing.Point(0, 0);
            this.listViewPix.MultiSelect = false;
            this.listViewPix.Name = "listViewPix";
            this.listViewPix.Size = new System.Drawing.Size(622, 369);
            this.listViewPix.StateImageList = this.stateImageList;
            this.listViewPix.TabIndex = 0;
            this.listViewPix.TileSize = new System.Drawing.Size(128, 128);
            this.listViewPix.UseCompatibleStateImageBehavior = false;
            this.listViewPix.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewPix_ItemChecked);
            this.listViewPix.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewPix_AfterLabelEdit);
            this.listViewPix.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewPix_DragDrop);
            this.listViewPix.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewPix_ItemSelectionChanged);
            this.listViewPix.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewPix_DragEnter);
            this.listViewPix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewPix_KeyDown);
            // 
            // images
            // 
            this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.images.ImageSize = new System.Drawing.Size(128, 128);
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // stateImageList
            // 
            this.stateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stateImageList.ImageStream")));
            this.stateImageList.TransparentColor = System.Drawing.Color.White;
            this.stateImageList.Images.SetKeyName(0, "unchecked_small.jpg");
            this.stateImageList.Images.SetKeyName(1, "checked_small.jpg");
            // 
            // comboBoxPictureSize
            // 
            this.comboBoxPictureSize.Enabled = false;
            this.comboBoxPictureSize.FormattingEnabled = true;
            this.comboBoxPictureSize.Items.AddRange(new object[] {
            "Original Size",
            "Larger: 1600 x 1200",
            "Large: 1280 x 1024",
            "Medium: 1024 x 768",
            "Small: 800 x 600",
            "Smaller: 640 x 480"});
            this.comboBoxPictureSize.Location = new System.Drawing.Point(110, 53);
            this.comboBoxPictureSize.Name = "comboBoxPictureSize";
            this.comboBoxPictureSize.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPictureSize.TabIndex = 4;
            // 
            // labelPictureSize
            // 
            this.labelPictureSize.AutoSize = true;
            this.labelPictureSize.Enabled = false;
            this.labelPictureSize.Location = new System.Drawing.Point(3, 56);
            this.labelPictureSize.Name = "labelPictureSize";
            this.labelPictureSize.Size = new System.Drawing.Size(100, 13);
            this.labelPictureSize.TabIndex = 3;
            this.labelPictureSize.Text = "Upload Picture Size";
            // 
            // textBoxCaption
            // 
            this.textBoxCaption.Enabled = false;
            this.textBoxCaption.Location = new System.Drawing.Point(52, 5);
            this.textBoxCaption.Multiline = true;
            this.textBoxCaption.Name = "textBoxCaption";
            this.textBoxCaption.Size = new System.Drawing.Size(318, 41);
            this.textBoxCaption.TabIndex = 2;
            this.textBoxCaption.TextChanged += new System.EventHandler(this.textBoxCaption_TextChanged);
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Enabled = false;
            this.labelCaption.Location = new System.Drawing.Point(3, 8);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(43, 13);
            this.labelCaption.TabIndex = 1;
            this.labelCaption.Text = "Caption";
            // 
            // buttonUpload
            // 
            this.buttonUpload.Enabled = false;
            this.buttonUpload.Location = new System.Drawing.Point(376, 51);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(75, 23);
            this.buttonUpload.TabIndex = 0;
            this.buttonUpload.Text = "Upload";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(854, 24);
            this.menuStripMain.TabIndex = 9;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Enabled = false;
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(143, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.toolStripSeparator4,
            this.selectAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Enabled = false;
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.cutToolStripMenuItem.Text = "Cu&t";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(163, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.selectAllToolStripMenuItem.Text = "Check &All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsAddAlbumToolStripMenuItem,
            this.getExistingPicturesToolStripMenuItem,
            this.uploadToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // toolsAddAlbumToolStripMenuItem
            // 
            this.toolsAddAlbumToolStripMenuItem.Name = "toolsAddAlbumToolStripMenuItem";
            this.toolsAddAlbumToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.toolsAddAlbumToolStripMenuItem.Text = "Add &Album";
            this.toolsAddAlbumToolStripMenuItem.Click += new System.EventHandler(this.toolsAddAlbumToolStripMenuItem_Click);
            // 
            // getExistingPicturesToolStripMenuItem
            // 
            this.getExistingPicturesToolStripMenuItem.Enabled = false;
            this.getExistingPicturesToolStripMenuItem.Name = "getExistingPicturesToolStripMenuItem";
            this.getExistingPicturesToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.getExistingPicturesToolStripMenuItem.Text = "&Get Existing Pictures";
            this.getExistingPicturesToolStripMenuItem.Click += new System.EventHandler(this.getExistingPicturesToolStripMenuItem_Click);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.uploadToolStripMenuItem.Enabled = false;
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.uploadToolStripMenuItem.Text = "&Upload From Adobe Elements";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(89, 22);
            this.toolStripMenuItem2.Text = "5.0";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(89, 22);
            this.toolStripMenuItem3.Text = "6.0";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // contextMenuAddAlbum
            // 
            this.contextMenuAddAlbum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAlbumToolStripMenuItem});
            this.contextMenuAddAlbum.Name = "contextMenuAddAlbum";
            this.contextMenuAddAlbum.Size = new System.Drawing.Size(136, 26);
            // 
            // addAlbumToolStripMenuItem
            // 
            this.addAlbumToolStripMenuItem.Name = "addAlbumToolStripMenuItem";
            this.addAlbumToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.addAlbumToolStripMenuItem.Text = "Add Album";
            this.addAlbumToolStripMenuItem.Click += new System.EventHandler(this.addAlbumToolStripMenuItem_Click);
            // 
            // UploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 564);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "UploadForm";
            this.Text = "Pix 2 Gallery 2";
            this.Load += new System.EventHandler(this.UploadForm_Load);
            this.Shown += new System.EventHandler(this.UploadForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UploadForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadForm_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.splitContainerVertical.Panel1.ResumeLayout(false);
            this.splitContainerVertical.Panel1.PerformLayout();
            this.splitContainerVertical.Panel2.ResumeLayout(false);
            this.splitContainerVertical.Panel2.PerformLayout();
            this.splitContainerVertical.ResumeLayout(false);
            this.splitContainerPix.Panel1.ResumeLayout(false);
            this.splitContainerPix.Panel2.ResumeLayout(false);
            this.splitContainerPix.Panel2.PerformLayout();
            this.splitContainerPix.ResumeLayout(false);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.contextMenuAddAlbum.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxGalleries;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.SplitContainer splitContainerVertical;
        private System.Windows.Forms.SplitContainer splitContainerPix;
        private System.Windows.Forms.ListView listViewPix;
        private System.Windows.Forms.TreeView treeViewAlbums;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.TextBox textBoxCaption;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarUpload;
        private System.Windows.Forms.ContextMenuStrip contextMenuAddAlbum;
        private System.Windows.Forms.ToolStripMenuItem addAlbumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsAddAlbumToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelChooseAlbum;
        private System.Windows.Forms.ComboBox comboBoxPictureSize;
        private System.Windows.Forms.Label labelPictureSize;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getExistingPicturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ImageList stateImageList;
        private System.Windows.Forms.ImageList images;
    }
}
