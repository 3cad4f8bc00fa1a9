namespace prirofen
{
    partial class WordsInContextForm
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
            this.rtbContexts = new System.Windows.Forms.RichTextBox();
            this.lstSources = new System.Windows.Forms.ListBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdPause = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbContexts
            // 
            this.rtbContexts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbContexts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.rtbContexts.Name = "rtbContexts";
            this.rtbContexts.ReadOnly = true;
            this.rtbContexts.TabIndex = 0;
            // 
            // lstSources
            // 
            this.lstSources.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstSources.HorizontalScrollbar = true;
            this.lstSources.Name = "lstSources";
            this.lstSources.Size = new System.Drawing.Size(800, 120);
            this.lstSources.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdPause);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(800, 40);
            // 
            // cmdPause
            // 
            this.cmdPause.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdPause.Location = new System.Drawing.Point(690, 6);
            this.cmdPause.Name = "cmdPause";
            this.cmdPause.Size = new System.Drawing.Size(100, 28);
            this.cmdPause.TabIndex = 2;
            this.cmdPause.Text = "Pause";
            this.cmdPause.UseVisualStyleBackColor = true;
            this.cmdPause.Click += new System.EventHandler(this.cmdPause_Click);
            // 
            // WordsInContextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.rtbContexts);
            this.Controls.Add(this.lstSources);
            this.Controls.Add(this.pnlButtons);
            this.Name = "WordsInContextForm";
            this.Shown += new System.EventHandler(this.WordsInContextForm_Shown);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.RichTextBox rtbContexts;
        internal System.Windows.Forms.ListBox lstSources;
        internal System.Windows.Forms.Panel pnlButtons;
        internal System.Windows.Forms.Button cmdPause;
    }
}
