/*
 * Edits the options that map photo item information to the Gallery2 title, summary and description
 * fields, plus the default upload size, JPG conversion, startup instructions and long-form flags.
 * Load builds a settings object, fetches the item rows, adds three extra rows, sorts them by id
 * and binds a copy to each of the three checked lists. It then restores control states from the
 * saved settings. Change handlers write each value into the settings object at once, but only OK
 * rebuilds the field mapping and saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Pix2Gallery2
{
    public partial class PSEOptionsForm : Form
    {
        /// <summary>
        /// Assigned in Load rather than the constructor, so every handler that touches it depends
        /// on Load having run.
        /// </summary>
        Pix2Gallery2Settings pix2gallery2Settings;

        public PSEOptionsForm()
        {
            InitializeComponent(); 
        }

        private void PSEOptionsForm_Load(object sender, EventArgs e)
        {
            pix2gallery2Settings = new Pix2Gallery2Settings();

            PSE6Interface.PhotoItemInfo pi = new PSE6Interface.PhotoItemInfo();

            DataTable dtItemInfo = pi.GetItemInfo();

            // Each row is given in column order id, identifier, data_type, multi_item, the same
            // columns AddPSE2GalItems reads back; the empty-identifier row is a selectable entry
            // like any other.
            dtItemInfo.Rows.Add("-99", "", "text", "0");
            dtItemInfo.Rows.Add("-75", "All Tags", "text", "0");
            dtItemInfo.Rows.Add("-70", "All Album Names", "text", "0");

            DataView dataView = dtItemInfo.DefaultView;

            dataView.Sort = "id ASC";

            dtItemInfo = dataView.ToTable();

            // Each list gets its own table copy, so the three lists do not share one binding
            // position in the form's BindingContext.
            DataTable dt1 = dataView.ToTable();
            clbTitle.DataSource = dt1;
            clbTitle.DisplayMember = "identifier";
            clbTitle.ValueMember = "id";
            clbTitle.SelectedIndex = 0;

            DataTable dt2 = dataView.ToTable();
            clbSummary.DataSource = dt2;
            clbSummary.DisplayMember = "identifier";
            clbSummary.ValueMember = "id";
            clbSummary.SelectedIndex = 0;

            DataTable dt3 = dataView.ToTable();
            clbDescription.DataSource = dt3;
            clbDescription.DisplayMember = "identifier";
            clbDescription.ValueMember = "id";
            clbDescription.SelectedIndex = 0;

            // If loading fails, the picture size combo keeps no selection (index -1), so the check
            // below leaves JPG conversion disabled.
            if (pix2gallery2Settings.LoadAppSettings())
            {
                if (pix2gallery2Settings.PSE_DefaultUploadPictureSize != "" && pix2gallery2Settings.PSE_DefaultUploadPictureSize != null)
                {
                    // The setting holds the combo index as text, e.g. "2" selects "Medium: 1024 x
                    // 768", the same format cmbDefaultPictureSize_SelectedIndexChanged writes.
                    cmbDefaultPictureSize.SelectedIndex = Convert.ToInt16(pix2gallery2Settings.PSE_DefaultUploadPictureSize);
                }
                else
                {
                    cmbDefaultPictureSize.SelectedIndex = 0;
                }

                ckbDefaultConvertToJPG.Checked = pix2gallery2Settings.PSE_DefaultConvertToJPG;
                
                // The setting is a hide flag, so the checkbox shows its inverse.
                cbxShowUsageInstructionsOnStartup.Checked = !pix2gallery2Settings.PSE_HideInstructionsOnStartup;

                if (pix2gallery2Settings.PseField2Gallery2Fields.Count > 0)
                {
                    SetPSE2GalCheckBoxes("TITLE", ref clbTitle);
                    SetPSE2GalCheckBoxes("SUMMARY", ref clbSummary);
                    SetPSE2GalCheckBoxes("DESCRIPTION", ref clbDescription);
                }

                chkbxLongTitle.Checked = pix2gallery2Settings.UseLongTitles;
                chkbxLongSummary.Checked = pix2gallery2Settings.UseLongSummaries;
                chkbxLongDescription.Checked = pix2gallery2Settings.UseLongDescriptions;
            }

            ckbDefaultConvertToJPG.Enabled = (cmbDefaultPictureSize.SelectedIndex == 0);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The mapping list is replaced, not edited, so items unchecked since load drop out and
            // the list reflects only current checks.
            pix2gallery2Settings.PseField2Gallery2Fields = null;
            pix2gallery2Settings.PseField2Gallery2Fields = new List<PseField2Gallery2Field>();

            AddPSE2GalItems("TITLE", ref clbTitle);
            AddPSE2GalItems("SUMMARY", ref clbSummary);
            AddPSE2GalItems("DESCRIPTION", ref clbDescription);

            pix2gallery2Settings.AppSettingsChanged = true;
            pix2gallery2Settings.SaveAppSettings();

            // A reported save error is shown, but the form closes either way.
            if (pix2gallery2Settings.lastErrorMessage != "")
            {
                MessageBox.Show("Error: " + pix2gallery2Settings.lastErrorMessage);
            }

            this.Close();
        }

        /// <summary>
        /// Adds one mapping per checked row, tagged with strgalleryfield; an item checked in two
        /// lists yields two entries with different gallery fields.
        /// </summary>
        private void AddPSE2GalItems(string strgalleryfield, ref CheckedListBox clbOptions)
        {
            PseField2Gallery2Field tempField;
            foreach (DataRowView drv in clbOptions.CheckedItems)
            {
                tempField = new PseField2Gallery2Field();
                tempField.m_id = drv["id"].ToString();
                tempField.m_identifier = drv["identifier"].ToString();
                tempField.m_data_type = drv["data_type"].ToString();
                tempField.m_multi_item = drv["multi_item"].ToString();
                tempField.m_gallery2field = strgalleryfield;
                pix2gallery2Settings.PseField2Gallery2Fields.Add(tempField);
            }
        }

        /// <summary>
        /// For each saved mapping whose gallery field equals strgalleryfield, checks the first row
        /// with the same identifier; matching is by identifier, not id, and a stored identifier
        /// absent from the list checks nothing.
        /// </summary>
        private void SetPSE2GalCheckBoxes(string strgalleryfield, ref CheckedListBox clbOptions)
        {
            foreach (PseField2Gallery2Field pp2Field in pix2gallery2Settings.PseField2Gallery2Fields)
            { 
                foreach (DataRowView drv in clbOptions.Items)
                {
                    if (drv["identifier"].ToString() == pp2Field.m_identifier && strgalleryfield == pp2Field.m_gallery2field )
                    {
                        clbOptions.SetItemChecked(clbOptions.Items.IndexOf(drv), true);
                        break;
                    }
                }
            }
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbDefaultPictureSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved as the index string that Load converts back with Convert.ToInt16.
            pix2gallery2Settings.PSE_DefaultUploadPictureSize = cmbDefaultPictureSize.SelectedIndex.ToString();

            UpdateDefaultConvertToJPGEditable();
        }

        private void ckbDefaultConvertToJPG_CheckedChanged(object sender, EventArgs e)
        {
           pix2gallery2Settings.PSE_DefaultConvertToJPG = ckbDefaultConvertToJPG.Checked;
        }

        /// <summary>
        /// JPG conversion can be changed only while index 0, "Original Size", is selected; any
        /// resize choice disables the checkbox without clearing its value.
        /// </summary>
        private void UpdateDefaultConvertToJPGEditable()
        {
            ckbDefaultConvertToJPG.Enabled = (cmbDefaultPictureSize.SelectedIndex == 0);           
        }

        private void cbxShowUsageInstructionsOnStartup_CheckedChanged(object sender, EventArgs e)
        {
           // Inverted because the setting records hiding, while the checkbox asks about showing.
           pix2gallery2Settings.PSE_HideInstructionsOnStartup = !cbxShowUsageInstructionsOnStartup.Checked;
        }

        private void chkbxLongTitle_CheckedChanged(object sender, EventArgs e)
        {
            pix2gallery2Settings.UseLongTitles = chkbxLongTitle.Checked;
        }

        private void chkbxLongSummary_CheckedChanged(object sender, EventArgs e)
        {
            pix2gallery2Settings.UseLongSummaries = chkbxLongSummary.Checked;
        }

        private void chkbxLongDescription_CheckedChanged(object sender, EventArgs e)
        {
            pix2gallery2Settings.UseLongDescriptions = chkbxLongDescription.Checked;
        }
    }
}
