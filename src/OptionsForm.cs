/*
 * Shows and edits the user's settings held in a Preferences object, and reports and clears the
 * cached download files. The constructor copies stored values into the controls, and each
 * control's change handler writes its value back through Preferences.Update as a string. Closing
 * first asks Validator to accept the window size and cancels the close if it refuses, so the
 * preferences are saved to disk only when a close completes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace prirofen
{
    public partial class OptionsForm : Form
    {
        private Preferences preferences;
        public OptionsForm(Preferences preferences)
        {
            InitializeComponent();

            this.preferences=preferences;
            // InitializeComponent has already attached the change handlers, so any assignment here
            // that differs from the designer value (25, 5 or unchecked) calls Update and copies
            // the value into the stored set. A stored number outside 1 to 999 makes NumericUpDown
            // throw.
            this.udContextRangePadding.Value=preferences.GetIntPreference("contextRangePadding");
            this.udWindowSize.Value=preferences.GetIntPreference("windowSize");
            this.chkIncludeSpecialRequests.Checked=preferences.GetBoolPreference("includeSpecialRequests");
            this.chkIncludeNumbers.Checked=preferences.GetBoolPreference("includeNumbers");
            this.chkContextualSearchDonut.Checked=preferences.GetBoolPreference("contextualSearchDonut");
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            string error = null;
            // FormClosing runs before this, so the save happens only after the window size has
            // passed validation.
            this.preferences.Save(out error);

            if (error != null)
                MessageBox.Show(error);
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            UpdateCachedFileSize();
        }

        private void UpdateCachedFileSize()
        {
            this.lblCachedFileSize.Text="Size of files cached on hard drive: "+Idx.GetCachedFilesSizeInMB().ToString("F0")+" MB";
            // The label auto-sizes to its new text, so its width is current here; this puts its
            // right edge 10 pixels left of the Clear button.
            this.lblCachedFileSize.Left=cmdClear.Left-lblCachedFileSize.Width-10;
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            this.Cursor=Cursors.WaitCursor;
            // Lets the wait cursor appear before the deletion blocks the UI thread.
            Application.DoEvents();
            try
            {
                Idx.DeleteAllDownloadDirs();
            }
            catch (Exception exc)
            {
                // Sets the flag for the later attempt the message promises; the size label is
                // refreshed below whether or not the deletion failed.
                Globals.clearCacheOnClose=true;
                MessageBox.Show("It is not possible to clear cached files at this time for this reason: \""+exc.Message+"\"\n\nI'll attempt to clear the cache again when you exit the program.");
            }
            this.Cursor=Cursors.Default;
            this.UpdateCachedFileSize();
        }

        private void udContextRangePadding_ValueChanged(object sender, EventArgs e)
        {
            this.preferences.Update("contextRangePadding", udContextRangePadding.Value.ToString());
        }

        private void udWindowSize_ValueChanged(object sender, EventArgs e)
        {
            this.preferences.Update("windowSize", udWindowSize.Value.ToString());
        }

        private void chkIncludeSpecialRequests_CheckedChanged(object sender, EventArgs e)
        {
            // Checked.ToString() gives "True" or "False", and Boolean.Parse in GetBoolPreference
            // accepts either case, so the value reads back.
            preferences.Update("includeSpecialRequests", chkIncludeSpecialRequests.Checked.ToString());
        }

        private void chkIncludeNumbers_CheckedChanged(object sender, EventArgs e)
        {
            preferences.Update("includeNumbers", chkIncludeNumbers.Checked.ToString());
        }

        private void chkContextualSearchDonut_CheckedChanged(object sender, EventArgs e)
        {
            preferences.Update("contextualSearchDonut", chkContextualSearchDonut.Checked.ToString());
        }

        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Validator v = new Validator();
            if (!v.ValidateWindowSize((int)udWindowSize.Value)) e.Cancel=true;
        }
    }
}
