using System;
using System.Windows.Forms;

namespace prirofen
{
    /// <summary>
    /// The window of a contextual search.
    /// </summary>
    public partial class WordsInContextForm : Form
    {
        public event EventHandler PauseDownload;
        public event EventHandler UnpauseDownload;
    }
}
