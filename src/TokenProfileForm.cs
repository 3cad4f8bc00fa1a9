/*
 * Lets the user compare two token profiles: two multiline text boxes sit side by side in the first
 * split panel, and a read-only box in the second panel shows ratios between them. Any text change
 * in either profile box runs UpdateComparisonBox, which reads "key: number" lines after the header
 * separator from both boxes and lists profile 2 over profile 1 for the keys they share. Load,
 * resize and splitter moves all go through ResizeTextboxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace prirofen
{
    internal class TokenProfileForm : Form
    {
        private SplitContainer splitContainer1;
        private TextBox txtProfile2;
        private TextBox txtProfile1;
        private TextBox txtComparison;
        private Button cmdClose;
        private IContainer components = null;

        public TokenProfileForm()
        {
            InitializeComponent();
        }

        public TokenProfileForm(TokenProfile tp) :
            this()
        {
            // Setting the text raises TextChanged, so the comparison box is filled as soon as the
            // profile is loaded.
            txtProfile1.Text = tp.ToString();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TokenProfileForm_Load(object sender, EventArgs e)
        {
            ResizeTextboxes();
            this.Show();
        }

        private void TokenProfileForm_Resize(object sender, EventArgs e)
        {
            ResizeTextboxes();
        }

        private void ResizeTextbox(TextBox textbox)
        {
            textbox.Width = (splitContainer1.Panel1.Width / 2);
            textbox.Top = 0;
            textbox.Height = splitContainer1.Panel1.Height;
        }

        private void ResizeTextboxes()
        {
            // The 50 pixels plus the button height keep the Close button visible below the split
            // container.
            splitContainer1.Height = Height - cmdClose.Height - 50;

            ResizeTextbox(txtProfile1);
            ResizeTextbox(txtProfile2);

            txtProfile2.Left = txtProfile1.Right;
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ResizeTextboxes();
        }

        private void txtProfile1_TextChanged(object sender, EventArgs e)
        {
            UpdateComparisonBox();
        }

        private void TxtProfile2_TextChanged(object sender, EventArgs e)
        {
            UpdateComparisonBox();
        }

        #region Comparison of profiles

        /// <summary>
        /// Only keys found in both profiles get a line, and the first occurrence of a key in
        /// profile 1 drives the order; a key repeated in profile 2 takes its first value. Ratios
        /// read as profile 2 over profile 1, so 4 against 2 gives "2.00x (100% increase)" and 1
        /// against 2 gives "0.50x (50% decrease)".
        /// </summary>
        private void UpdateComparisonBox()
        {
            var vals1 = GetValuesFromTextbox(txtProfile1);
            var vals2 = GetValuesFromTextbox(txtProfile2);

            // ignore the order of the ngram counts for now
            Dictionary<string, double> dict2 = vals2.GroupBy(keyItem => keyItem.Key).ToDictionary(group => group.Key, group => group.First().Value);

            string report = "Ratios\r\n" + TokenProfile.HeaderSeparator + "\r\n\r\n";

            foreach (var kvp in vals1)
            {
                if (dict2.ContainsKey(kvp.Key))
                {
                    var val1 = kvp.Value;
                    var val2 = dict2[kvp.Key];

                    // The ratio is computed in double arithmetic, so a zero in profile 1 yields an
                    // infinite or NaN ratio rather than an exception.
                    report += kvp.Key + ": " + (val2 / val1).ToString("N2") + "x";

                    // Equal values land in this branch and read "1.00x (0% increase)".
                    if (val2 >= val1)
                        report += " (" + ((val2 / val1 - 1) * 100).ToString("N0") + "% increase)";
                    else if (val2 < val1)
                        report += " (" + ((1 - (val2 / val1)) * 100).ToString("N0") + "% decrease)";

                    report += "\r\n";
                }
            }

            txtComparison.Text = report;
        }

        List<KeyValuePair<string, double>> GetValuesFromTextbox(TextBox txt)
        {
            List<KeyValuePair<string, double>> ret = new List<KeyValuePair<string, double>>();

            // The lazy key group takes everything up to the last colon that is followed only by
            // digits, dots and commas; for example, "Frequency: 1,234" gives key "Frequency" and
            // value 1234.
            Regex re = new Regex(@"(.*?):\s*([0-9\.,]+)$");
            
            string[] lines = txt.Lines.Select(x => x.Trim()).ToArray();

            bool startAdding = false;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                // Lines before the separator, such as a profile's title, are never parsed; from
                // the separator onward every matching line counts.
                if (line == TokenProfile.HeaderSeparator) startAdding = true;

                if (!startAdding)
                    continue;

                Match match = re.Match(line);
                if (match.Success)
                {
                    double val;
                    // The pattern accepts strings such as "1.2.3" or a lone "."; TryParse reads the
                    // group separators that ToString("N2") writes and drops the rest instead of throwing.
                    if (double.TryParse(match.Groups[2].ToString(), out val))
                        ret.Add(new KeyValuePair<string, double>(match.Groups[1].ToString(), val));
                }
            }
            
            return ret;
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout; the event hookups at its end connect the text-change, splitter, load,
        /// resize and close handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtProfile2 = new System.Windows.Forms.TextBox();
            this.txtProfile1 = new System.Windows.Forms.TextBox();
            this.txtComparison = new System.Windows.Forms.TextBox();
            this.cmdClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtProfile2);
            this.splitContainer1.Panel1.Controls.Add(this.txtProfile1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtComparison);
            this.splitContainer1.Size = new System.Drawing.Size(1026, 308);
            this.splitContainer1.SplitterDistance = 603;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // txtProfile2
            // 
            this.txtProfile2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProfile2.Location = new System.Drawing.Point(341, 0);
            this.txtProfile2.Multiline = true;
            this.txtProfile2.Name = "txtProfile2";
            this.txtProfile2.Size = new System.Drawing.Size(319, 305);
            this.txtProfile2.TabIndex = 6;
            this.txtProfile2.TextChanged += new System.EventHandler(this.TxtProfile2_TextChanged);
            // 
            // txtProfile1
            // 
            this.txtProfile1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProfile1.Location = new System.Drawing.Point(0, 3);
            this.txtProfile1.Multiline = true;
            this.txtProfile1.Name = "txtProfile1";
            this.txtProfile1.Size = new System.Drawing.Size(319, 305);
            this.txtProfile1.TabIndex = 4;
            this.txtProfile1.TextChanged += new System.EventHandler(this.txtProfile1_TextChanged);
            // 
            // txtComparison
            // 
            this.txtComparison.BackColor = System.Drawing.Color.Gainsboro;
            this.txtComparison.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtComparison.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComparison.Location = new System.Drawing.Point(0, 0);
            this.txtComparison.Multiline = true;
            this.txtComparison.Name = "txtComparison";
            this.txtComparison.ReadOnly = true;
            this.txtComparison.Size = new System.Drawing.Size(419, 308);
            this.txtComparison.TabIndex = 1;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.Location = new System.Drawing.Point(895, 318);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(123, 33);
            this.cmdClose.TabIndex = 7;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // TokenProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1026, 361);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.splitContainer1);
            this.MinimizeBox = false;
            this.Name = "TokenProfileForm";
            this.Text = "Token Profile";
            this.Load += new System.EventHandler(this.TokenProfileForm_Load);
            this.Resize += new System.EventHandler(this.TokenProfileForm_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
