namespace Pix2Gallery2
{
    partial class PSEOptionsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSEOptionsForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.ckbDefaultConvertToJPG = new System.Windows.Forms.CheckBox();
            this.cmbDefaultPictureSize = new System.Windows.Forms.ComboBox();
            this.labelPictureSize = new System.Windows.Forms.Label();
            this.cbxShowUsageInstructionsOnStartup = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.clbTitle = new System.Windows.Forms.CheckedListBox();
            this.clbSummary = new System.Windows.Forms.CheckedListBox();
            this.clbDescription = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkbxLongTitle = new System.Windows.Forms.CheckBox();
            this.chkbxLongSummary = new System.Windows.Forms.CheckBox();
            this.chkbxLongDescription = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(310, 341);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(390, 341);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ckbDefaultConvertToJPG
            // 
            this.ckbDefaultConvertToJPG.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbDefaultConvertToJPG.Location = new System.Drawing.Point(302, 310);
            this.ckbDefaultConvertToJPG.Name = "ckbDefaultConvertToJPG";
            this.ckbDefaultConvertToJPG.Size = new System.Drawing.Size(163, 17);
            this.ckbDefaultConvertToJPG.TabIndex = 23;
            this.ckbDefaultConvertToJPG.Text = "Default Convert to JPG";
            this.ckbDefaultConvertToJPG.UseVisualStyleBackColor = true;
            this.ckbDefaultConvertToJPG.CheckedChanged += new System.EventHandler(this.ckbDefaultConvertToJPG_CheckedChanged);
            // 
            // cmbDefaultPictureSize
            // 
            this.cmbDefaultPictureSize.FormattingEnabled = true;
            this.cmbDefaultPictureSize.Items.AddRange(new object[] {
            "Original Size",
            "Large: 1280 x 1024",
            "Medium: 1024 x 768",
            "Small: 800 x 600",
            "Smaller: 640 x 480"});
            this.cmbDefaultPictureSize.Location = new System.Drawing.Point(159, 310);
            this.cmbDefaultPictureSize.Name = "cmbDefaultPictureSize";
            this.cmbDefaultPictureSize.Size = new System.Drawing.Size(121, 21);
            this.cmbDefaultPictureSize.TabIndex = 22;
            this.cmbDefaultPictureSize.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultPictureSize_SelectedIndexChanged);
            // 
            // labelPictureSize
            // 
            this.labelPictureSize.AutoSize = true;
            this.labelPictureSize.Location = new System.Drawing.Point(12, 318);
            this.labelPictureSize.Name = "labelPictureSize";
            this.labelPictureSize.Size = new System.Drawing.Size(137, 13);
            this.labelPictureSize.TabIndex = 21;
            this.labelPictureSize.Text = "Default Upload Picture Size";
            // 
            // cbxShowUsageInstructionsOnStartup
            // 
            this.cbxShowUsageInstructionsOnStartup.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowUsageInstructionsOnStartup.Location = new System.Drawing.Point(12, 347);
            this.cbxShowUsageInstructionsOnStartup.Name = "cbxShowUsageInstructionsOnStartup";
            this.cbxShowUsageInstructionsOnStartup.Size = new System.Drawing.Size(201, 17);
            this.cbxShowUsageInstructionsOnStartup.TabIndex = 24;
            this.cbxShowUsageInstructionsOnStartup.Text = "Show Usage Instructions On Startup";
            this.cbxShowUsageInstructionsOnStartup.UseVisualStyleBackColor = true;
            this.cbxShowUsageInstructionsOnStartup.CheckedChanged += new System.EventHandler(this.cbxShowUsageInstructionsOnStartup_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(324, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Select PSE Information To Populate the Available Fields In Gallery2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(61, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Title";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(195, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Summary";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(342, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "Description";
            // 
            // clbTitle
            // 
            this.clbTitle.FormattingEnabled = true;
            this.clbTitle.Location = new System.Drawing.Point(3, 43);
            this.clbTitle.Name = "clbTitle";
            this.clbTitle.Size = new System.Drawing.Size(150, 214);
            this.clbTitle.TabIndex = 31;
            // 
            // clbSummary
            // 
            this.clbSummary.FormattingEnabled = true;
            this.clbSummary.Location = new System.Drawing.Point(159, 43);
            this.clbSummary.Name = "clbSummary";
            this.clbSummary.Size = new System.Drawing.Size(150, 214);
            this.clbSummary.TabIndex = 32;
            // 
            // clbDescription
            // 
            this.clbDescription.FormattingEnabled = true;
            this.clbDescription.Location = new System.Drawing.Point(315, 43);
            this.clbDescription.Name = "clbDescription";
            this.clbDescription.Size = new System.Drawing.Size(150, 214);
            this.clbDescription.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 270);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(323, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Use long form of information (include item identifier as well as value)";
            // 
            // chkbxLongTitle
            // 
            this.chkbxLongTitle.AutoSize = true;
            this.chkbxLongTitle.Location = new System.Drawing.Point(12, 287);
            this.chkbxLongTitle.Name = "chkbxLongTitle";
            this.chkbxLongTitle.Size = new System.Drawing.Size(101, 17);
            this.chkbxLongTitle.TabIndex = 35;
            this.chkbxLongTitle.Text = "Title Information";
            this.chkbxLongTitle.UseVisualStyleBackColor = true;
            this.chkbxLongTitle.CheckedChanged += new System.EventHandler(this.chkbxLongTitle_CheckedChanged);
            // 
            // chkbxLongSummary
            // 
            this.chkbxLongSummary.AutoSize = true;
            this.chkbxLongSummary.Location = new System.Drawing.Point(159, 287);
            this.chkbxLongSummary.Name = "chkbxLongSummary";
            this.chkbxLongSummary.Size = new System.Drawing.Size(124, 17);
            this.chkbxLongSummary.TabIndex = 36;
            this.chkbxLongSummary.Text = "Summary Information";
            this.chkbxLongSummary.UseVisualStyleBackColor = true;
            this.chkbxLongSummary.CheckedChanged += new System.EventHandler(this.chkbxLongSummary_CheckedChanged);
            // 
            // chkbxLongDescription
            // 
            this.chkbxLongDescription.AutoSize = true;
            this.chkbxLongDescription.Location = new System.Drawing.Point(315, 287);
            this.chkbxLongDescription.Name = "chkbxLongDescription";
            this.chkbxLongDescription.Size = new System.Drawing.Size(134, 17);
            this.chkbxLongDescription.TabIndex = 37;
            this.chkbxLongDescription.Text = "Description Information";
            this.chkbxLongDescription.UseVisualStyleBackColor = true;
            this.chkbxLongDescription.CheckedChanged += new System.EventHandler(this.chkbxLongDescription_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 380);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(234, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Note: Caption is stored in \"tiff:ImageDescription\"";
            // 
            // PSEOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 420);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkbxLongDescription);
            this.Controls.Add(this.chkbxLongSummary);
            this.Controls.Add(this.chkbxLongTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clbDescription);
            this.Controls.Add(this.clbSummary);
            this.Controls.Add(this.clbTitle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxShowUsageInstructionsOnStartup);
            this.Controls.Add(this.ckbDefaultConvertToJPG);
            this.Controls.Add(this.cmbDefaultPictureSize);
            this.Controls.Add(this.labelPictureSize);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PSEOptionsForm";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.PSEOptionsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox ckbDefaultConvertToJPG;
        private System.Windows.Forms.ComboBox cmbDefaultPictureSize;
        private System.Windows.Forms.Label labelPictureSize;
        private System.Windows.Forms.CheckBox cbxShowUsageInstructionsOnStartup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox clbTitle;
        private System.Windows.Forms.CheckedListBox clbSummary;
        private System.Windows.Forms.CheckedListBox clbDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkbxLongTitle;
        private System.Windows.Forms.CheckBox chkbxLongSummary;
        private System.Windows.Forms.CheckBox chkbxLongDescription;
        private System.Windows.Forms.Label label2;
    }
}
