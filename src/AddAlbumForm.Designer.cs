namespace Pix2Gallery2
{
    partial class AddAlbumForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelNewAlbum = new System.Windows.Forms.Label();
            this.textBoxNewAlbum = new System.Windows.Forms.TextBox();
            this.labelParent = new System.Windows.Forms.Label();
            this.treeViewAlbums = new System.Windows.Forms.TreeView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNewAlbum
            // 
            this.labelNewAlbum.AutoSize = true;
            this.labelNewAlbum.Location = new System.Drawing.Point(12, 15);
            this.labelNewAlbum.Name = "labelNewAlbum";
            this.labelNewAlbum.Size = new System.Drawing.Size(95, 13);
            this.labelNewAlbum.TabIndex = 0;
            this.labelNewAlbum.Text = "New Album Name:";
            // 
            // textBoxNewAlbum
            // 
            this.textBoxNewAlbum.Location = new System.Drawing.Point(120, 12);
            this.textBoxNewAlbum.Name = "textBoxNewAlbum";
            this.textBoxNewAlbum.Size = new System.Drawing.Size(232, 20);
            this.textBoxNewAlbum.TabIndex = 1;
            // 
            // labelParent
            // 
            this.labelParent.AutoSize = true;
            this.labelParent.Location = new System.Drawing.Point(12, 44);
            this.labelParent.Name = "labelParent";
            this.labelParent.Size = new System.Drawing.Size(106, 13);
            this.labelParent.TabIndex = 2;
            this.labelParent.Text = "Add Under Album:";
            // 
            // treeViewAlbums
            // 
            this.treeViewAlbums.HideSelection = false;
            this.treeViewAlbums.Location = new System.Drawing.Point(15, 62);
            this.treeViewAlbums.Name = "treeViewAlbums";
            this.treeViewAlbums.Size = new System.Drawing.Size(337, 200);
            this.treeViewAlbums.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(196, 272);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(277, 272);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AddAlbumForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 307);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.treeViewAlbums);
            this.Controls.Add(this.labelParent);
            this.Controls.Add(this.textBoxNewAlbum);
            this.Controls.Add(this.labelNewAlbum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAlbumForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Album";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelNewAlbum;
        public System.Windows.Forms.TextBox textBoxNewAlbum;
        private System.Windows.Forms.Label labelParent;
        public System.Windows.Forms.TreeView treeViewAlbums;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
