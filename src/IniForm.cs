/*
 * Start-up dialog that lists the files in Globals.IniDir by name without extension and keeps the
 * chosen one as a full .ini path in SelectedFile. Each change of selection rewrites SelectedFile.
 * OK, a double-click or Enter in the list sets itemWasSelected and closes the form, and closing it
 * any other way ends the whole process with exit code 0.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace prirofen
{
    public class IniForm : Form
    {
        private ListBox lstInis;
        private Button cmdOK;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// Only the three confirm handlers set this, and FormClosed reads it to tell a confirmed
        /// close from a dismissal.
        /// </summary>
        private bool itemWasSelected = false;

        public string SelectedFile { get; private set; }

        public IniForm()
        {
            InitializeComponent();

        }

        private void IniForm_Load(object sender, System.EventArgs e)
        {
            string[] files = Directory.GetFiles(Globals.IniDir);

            foreach (string f in files)
            {
                lstInis.Items.Add(Path.GetFileNameWithoutExtension(f));
            }
            // Setting index 0 raises SelectedIndexChanged, so SelectedFile is filled even if the
            // user confirms at once; with an empty directory this assignment throws
            // ArgumentOutOfRangeException.
            lstInis.SelectedIndex = 0;
        }

        private void lstInis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The path is joined by plain concatenation, so IniDir must already end in a directory
            // separator, and a listed "x" always maps to "x.ini" whatever extension the file had.
            SelectedFile = Globals.IniDir + lstInis.SelectedItem.ToString() + ".ini";
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            itemWasSelected = true;
            Close();
        }

        private void IniForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing through the title bar, or any path that skips the confirm handlers, ends the
            // application here.
            if (!itemWasSelected)
                System.Environment.Exit(0);
        }

        private void lstInis_DoubleClick(object sender, System.EventArgs e)
        {
            itemWasSelected = true;
            Close();
        }

        private void lstInis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                itemWasSelected = true;
                Close();
            }
        }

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
            this.lstInis = new ListBox();
            this.cmdOK = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // lstInis
            // 
            this.lstInis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstInis.FormattingEnabled = true;
            this.lstInis.ItemHeight = 16;
            this.lstInis.Location = new Point(12, 44);
            this.lstInis.Name = "lstInis";
            this.lstInis.Size = new Size(454, 196);
            this.lstInis.TabIndex = 0;
            this.lstInis.SelectedIndexChanged += new System.EventHandler(this.lstInis_SelectedIndexChanged);
            this.lstInis.DoubleClick += new System.EventHandler(this.lstInis_DoubleClick);
            this.lstInis.KeyDown += new KeyEventHandler(this.lstInis_KeyDown);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmdOK.Location = new Point(12, 250);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(454, 32);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(283, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select corpora and press Enter to continue.";
            // 
            // IniForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(478, 296);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lstInis);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "IniForm";
            this.Text = "Initialization Settings";
            this.FormClosed += new FormClosedEventHandler(this.IniForm_FormClosed);
            this.Load += new System.EventHandler(this.IniForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
