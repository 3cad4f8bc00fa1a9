using System;
using System.Windows.Forms;

namespace prirofen
{
    /// <summary>
    /// The window of one contextual search: the contexts as they are found, a Pause/Resume
    /// button and the list of their sources. The search starts when the window is first shown.
    /// </summary>
    public partial class WordsInContextForm : Form
    {
        public event EventHandler PauseDownload;
        public event EventHandler UnpauseDownload;
        private WICQuery query;
        private ContextRetriever retriever;

        internal WordsInContextForm(WICQuery query)
        {
            InitializeComponent();
            this.query = query;
            Text = "Contexts of '" + query.FocalToken + "', " + query.Corpus;
            retriever = new ContextRetriever(this, new RichTextLogger(rtbContexts));
            retriever.ProcessedStopStart += (s, e) => cmdPause.Text = cmdPause.Text == "Pause" ? "Resume" : "Pause";
            retriever.SourceAdded += (s, e) => lstSources.Items.Add(e.N + ". " + e.Metadata.ToShortString());
            retriever.Finished += (s, e) => cmdPause.Enabled = false;
            retriever.DownloadError += (s, e) => MessageBox.Show(e.GetException().Message);
        }

        private void WordsInContextForm_Shown(object sender, EventArgs e)
        {
            retriever.TryFindContexts(query);
        }

        private void cmdPause_Click(object sender, EventArgs e)
        {
            TogglePause();
        }

        /// <summary>
        /// Asks the search to stop while the button says Pause, to go on while it says Resume.
        /// </summary>
        internal void TogglePause()
        {
            if (cmdPause.Text == "Pause") PauseDownload?.Invoke(this, EventArgs.Empty);
            else UnpauseDownload?.Invoke(this, EventArgs.Empty);
        }
    }
}
