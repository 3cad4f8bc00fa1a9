/*
 * Dialog that collects a focal word's bound words, each marked to keep or omit, plus a distance
 * and window size, and returns them to a caller. The caller supplies context through Initialize.
 * Load pairs the combo boxes with the Omit check boxes by vertical position, and the
 * BoundTokenCount property decides which rows show and how tall the form is. Search checks the
 * input, hides the dialog and passes the split word lists to the caller's callback. Closing only
 * hides the form unless ForceClose is used, so the same instance is reused.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace prirofen
{
    public partial class SpecifyBoundTokenForm : Form
    {
        /// <summary>
        /// Set only by ForceClose; while false, the closing handler turns every close into a hide.
        /// </summary>
        private bool forceClose = false;
        private string focalToken = "";
        private string corpusName = "";
        /// <summary>
        /// Pixel padding used when resizing; TITLE_BAR_OFFSET is added for the window frame when
        /// the form height is computed.
        /// </summary>
        private const int GUTTER = 5;
        private const int TITLE_BAR_OFFSET = 15;
        /// <summary>
        /// Both lists are filled on Load and sorted by Top, so index i in each refers to the same
        /// row.
        /// </summary>
        private List<ComboBox> boundTokenComboBoxes = new List<ComboBox>();
        private List<CheckBox> omitTokenCheckBoxes = new List<CheckBox>();
        private IEnumerable<int> years;
        private string[] vocab;
        private int distance;
        private int windowSize;
        private ISBTFormCaller caller = null;

        private int _boundTokenCount = 1;
        /// <summary>
        /// Number of visible rows. Setting it clamps the value to between 1 and the number of combo
        /// boxes; with six boxes, 0 becomes 1 and 7 becomes 6. It then shows exactly the first
        /// rows, fills any newly shown empty combo with the vocabulary, and resizes the layout.
        /// </summary>
        private int BoundTokenCount
        {
            get
            {
                return _boundTokenCount;
            }
            set
            {
                Cursor = Cursors.WaitCursor;
                // Processes pending messages so the wait cursor appears before the work below.
                Application.DoEvents();
                if (value < 1) _boundTokenCount = 1;
                else if (value > boundTokenComboBoxes.Count) _boundTokenCount = boundTokenComboBoxes.Count;
                else _boundTokenCount = value;
                for (int i = 0; i < boundTokenComboBoxes.Count; i++)
                {
                    boundTokenComboBoxes[i].Visible = i < _boundTokenCount;
                    omitTokenCheckBoxes[i].Visible = i < _boundTokenCount;
                    // Vocabulary is loaded lazily, only when a row is visible and still has no
                    // items.
                    if (i < _boundTokenCount && boundTokenComboBoxes[i].Items.Count == 0)
                    {
                        boundTokenComboBoxes[i].Items.AddRange(vocab);
                    }
                }
                ComboBox lastVisibleCbo = boundTokenComboBoxes[_boundTokenCount - 1];
                // At design size with one row, the first combo has Top 6 and height 24, so the
                // panel becomes 6 + 24 + 5 = 35 pixels tall.
                pnlBoundTokenCbos.Height = lastVisibleCbo.Top + lastVisibleCbo.Height + GUTTER; // 1+ last element
                // The lower controls follow the panel, and the form height follows them.
                pnlLowerControls.Top = pnlBoundTokenCbos.Bottom;
                Height = pnlLowerControls.Bottom + TITLE_BAR_OFFSET + GUTTER;
                Cursor = Cursors.Default;
            }
        }

        public SpecifyBoundTokenForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting the up-down Values raises their ValueChanged handlers, which also update the
        /// fields. The values must lie in the controls' ranges: window size 1 to 999 and distance 0
        /// to 999.
        /// </summary>
        public void Initialize(string focalToken, string corpusName, string[] vocab, int windowSize, int distance, IEnumerable<int> years, ISBTFormCaller caller)
        {
            this.focalToken = focalToken;
            lblInfo.Text = focalToken + "\n" + corpusName;
            udDistance.Value = distance;
            udWindowSize.Value = windowSize;
            this.vocab = vocab;
            this.windowSize = windowSize;
            this.distance = distance;
            this.years = years;
            this.caller = caller;

            // A new corpus makes the cached combo items stale, so they are all cleared and the
            // count is reset to one row, which refills the first combo from the new vocab. The
            // count check skips this before Load has built the list.
            if (this.corpusName != corpusName && boundTokenComboBoxes.Count > 0) {
                foreach (var cbo in boundTokenComboBoxes) {
                    cbo.Items.Clear();
                }
                BoundTokenCount = 1;
            }

            this.corpusName = corpusName;

            BringToFront();
        }

        private void SpecifyBoundTokenForm_Load(object sender, EventArgs e)
        {
            // The lists must exist before BoundTokenCount is set, because the setter indexes them.
            InitializeControls(ref boundTokenComboBoxes);
            InitializeControls(ref omitTokenCheckBoxes);
            BoundTokenCount = 1;
            BringToFront();
        }

        /// <summary>
        /// Takes the list by ref because sorting replaces it with a new list. Combos sit at Top 6,
        /// 34, 62… and check boxes at 9, 37, 64…, so both sort into the same row order.
        /// </summary>
        private void InitializeControls<T>(ref List<T> controlPool) where T : Control
        {
            foreach (Control control in pnlBoundTokenCbos.Controls)
            {
                if (control is T)
                {
                    controlPool.Add((T)control);
                }
            }
            controlPool = controlPool.OrderBy(x => x.Top)
                                     .ToList();
        }

        private void cmdAddBoundToken_Click(object sender, EventArgs e)
        {
            BoundTokenCount++;
        }

        private void cmdRemoveBoundToken_Click(object sender, EventArgs e)
        {
            BoundTokenCount--;
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            Validator validator = new Validator();
            if (!validator.ValidateWindowSize((int)udWindowSize.Value))
            {
                return;
            }

            // Blank entries are allowed; any other text in a visible row must match an item in
            // that combo's list.
            for (int i = 0; i < _boundTokenCount; i++)
            {
                if (boundTokenComboBoxes[i].Text != "" && 
                    !boundTokenComboBoxes[i].Items.Contains(boundTokenComboBoxes[i].Text))
                {
                    MessageBox.Show("Word '" + boundTokenComboBoxes[i].Text + "' not recognized.");
                    return;
                }
            }

            Hide();
            List<string> boundTokens = new List<string>();
            List<string> omitTokens = new List<string>();
            // Each visible row goes to exactly one list according to its Omit box; a blank row
            // adds an empty string.
            for (int i = 0; i < _boundTokenCount; i++)
            {
                if (omitTokenCheckBoxes[i].Checked)
                {
                    omitTokens.Add(boundTokenComboBoxes[i].Text);
                }
                else
                {
                    boundTokens.Add(boundTokenComboBoxes[i].Text);
                }
            }

            // Uses the distance and windowSize fields, which the up-down ValueChanged handlers
            // keep in step with the controls.
            caller.SBTFormCallback(focalToken, boundTokens.ToArray(), omitTokens.ToArray(), distance, windowSize, corpusName, years);
        }

        private void udWindowSize_ValueChanged(object sender, EventArgs e)
        {
            windowSize = (int)udWindowSize.Value;
        }

        private void SpecifyBoundTokenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is reused, so an ordinary close is cancelled and turned into a hide.
            if (!forceClose)
            {
                e.Cancel = true; // decline close
                Hide();
            }
        }

        public void ForceClose()
        {
            forceClose = true;
            Close();
        }

        private void udDistance_ValueChanged(object sender, EventArgs e)
        {
            distance = (int)udDistance.Value;
        }
    }
}
