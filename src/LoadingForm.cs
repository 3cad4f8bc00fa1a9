/*
 * Shows a small wait window whose label is rewritten during a long load. Closing the window any
 * way other than through CloseCleanly ends the whole process.
 */
using System;
using System.Windows.Forms;

namespace prirofen
{
    public partial class LoadingForm : Form
    {
        private bool closedDueToSuccessfulLoading;

        public LoadingForm()
        {
            InitializeComponent();
        }

        private DateTime lastTime;

        private void LoadingForm_Load(object sender, EventArgs e)
        {
            this.Show();
            // Pumps pending window messages so the form is painted before control returns to the
            // caller.
            Application.DoEvents();
        }

        public void Update(string message)
        {
            this.loadingLabel.Text = message;
            Application.DoEvents();
            lastTime = DateTime.Now;
        }

        private void LoadingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The flag is still false when the user closes the window, so the process exits with
            // code 0.
            if (!closedDueToSuccessfulLoading)
                Environment.Exit(0);
        }

        internal void CloseCleanly()
        {
            this.closedDueToSuccessfulLoading = true;
            this.Close();
        }
    }
}
