namespace prirofen
{
    partial class SpecifyBoundTokenForm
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
            this.lblBound = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cboBoundToken1 = new System.Windows.Forms.ComboBox();
            this.cboBoundToken2 = new System.Windows.Forms.ComboBox();
            this.cboBoundToken3 = new System.Windows.Forms.ComboBox();
            this.cboBoundToken4 = new System.Windows.Forms.ComboBox();
            this.cboBoundToken5 = new System.Windows.Forms.ComboBox();
            this.cboBoundToken6 = new System.Windows.Forms.ComboBox();
            this.pnlBoundTokenCbos = new System.Windows.Forms.Panel();
            this.pnlLowerControls = new System.Windows.Forms.Panel();
            this.lblDistance = new System.Windows.Forms.Label();
            this.cmdAddBoundToken = new System.Windows.Forms.Button();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.cmdRemoveBoundToken = new System.Windows.Forms.Button();
            this.lblWindowSize = new System.Windows.Forms.Label();
            this.udDistance = new System.Windows.Forms.NumericUpDown();
            this.udWindowSize = new System.Windows.Forms.NumericUpDown();
            this.chkOmit1 = new System.Windows.Forms.CheckBox();
            this.chkOmit2 = new System.Windows.Forms.CheckBox();
            this.chkOmit3 = new System.Windows.Forms.CheckBox();
            this.chkOmit4 = new System.Windows.Forms.CheckBox();
            this.chkOmit5 = new System.Windows.Forms.CheckBox();
            this.chkOmit6 = new System.Windows.Forms.CheckBox();
            this.pnlBoundTokenCbos.SuspendLayout();
            this.pnlLowerControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWindowSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBound
            // 
            this.lblBound.AutoSize = true;
            this.lblBound.Location = new System.Drawing.Point(13, 66);
            this.lblBound.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBound.Name = "lblBound";
            this.lblBound.Size = new System.Drawing.Size(231, 17);
            this.lblBound.TabIndex = 1;
            this.lblBound.Text = "Bound token (leave blank for none)";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(11, 11);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(154, 17);
            this.lblInfo.TabIndex = 5;
            this.lblInfo.Text = "Searching for X in Y";
            // 
            // cboBoundToken1
            // 
            this.cboBoundToken1.FormattingEnabled = true;
            this.cboBoundToken1.Location = new System.Drawing.Point(11, 6);
            this.cboBoundToken1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboBoundToken1.Name = "cboBoundToken1";
            this.cboBoundToken1.Size = new System.Drawing.Size(228, 24);
            this.cboBoundToken1.TabIndex = 14;
            // 
            // cboBoundToken2
            // 
            this.cboBoundToken2.FormattingEnabled = true;
            this.cboBoundToken2.Location = new System.Drawing.Point(11, 34);
            this.cboBoundToken2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboBoundToken2.Name = "cboBoundToken2";
            this.cboBoundToken2.Size = new System.Drawing.Size(228, 24);
            this.cboBoundToken2.TabIndex = 19;
            // 
            // cboBoundToken3
            // 
            this.cboBoundToken3.FormattingEnabled = true;
            this.cboBoundToken3.Location = new System.Drawing.Point(11, 62);
            this.cboBoundToken3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboBoundToken3.Name = "cboBoundToken3";
            this.cboBoundToken3.Size = new System.Drawing.Size(228, 24);
            this.cboBoundToken3.TabIndex = 20;
            // 
            // cboBoundToken4
            // 
            this.cboBoundToken4.FormattingEnabled = true;
            this.cboBoundToken4.Location = new System.Drawing.Point(11, 90);
            this.cboBoundToken4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboBoundToken4.Name = "cboBoundToken4";
            this.cboBoundToken4.Size = new System.Drawing.Size(228, 24);
            this.cboBoundToken4.TabIndex = 21;
            // 
            // cboBoundToken5
            // 
            this.cboBoundToken5.FormattingEnabled = true;
            this.cboBoundToken5.Location = new System.Drawing.Point(11, 118);
            this.cboBoundToken5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboBoundToken5.Name = "cboBoundToken5";
            this.cboBoundToken5.Size = new System.Drawing.Size(228, 24);
            this.cboBoundToken5.TabIndex = 22;
            // 
            // cboBoundToken6
            // 
            this.cboBoundToken6.FormattingEnabled = true;
            this.cboBoundToken6.Location = new System.Drawing.Point(11, 146);
            this.cboBoundToken6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cboBoundToken6.Name = "cboBoundToken6";
            this.cboBoundToken6.Size = new System.Drawing.Size(228, 24);
            this.cboBoundToken6.TabIndex = 23;
            // 
            // pnlBoundTokenCbos
            // 
            this.pnlBoundTokenCbos.Controls.Add(this.chkOmit6);
            this.pnlBoundTokenCbos.Controls.Add(this.chkOmit5);
            this.pnlBoundTokenCbos.Controls.Add(this.chkOmit4);
            this.pnlBoundTokenCbos.Controls.Add(this.chkOmit3);
            this.pnlBoundTokenCbos.Controls.Add(this.chkOmit2);
            this.pnlBoundTokenCbos.Controls.Add(this.chkOmit1);
            this.pnlBoundTokenCbos.Controls.Add(this.cboBoundToken1);
            this.pnlBoundTokenCbos.Controls.Add(this.cboBoundToken6);
            this.pnlBoundTokenCbos.Controls.Add(this.cboBoundToken2);
            this.pnlBoundTokenCbos.Controls.Add(this.cboBoundToken5);
            this.pnlBoundTokenCbos.Controls.Add(this.cboBoundToken3);
            this.pnlBoundTokenCbos.Controls.Add(this.cboBoundToken4);
            this.pnlBoundTokenCbos.Location = new System.Drawing.Point(4, 86);
            this.pnlBoundTokenCbos.Name = "pnlBoundTokenCbos";
            this.pnlBoundTokenCbos.Size = new System.Drawing.Size(312, 229);
            this.pnlBoundTokenCbos.TabIndex = 18;
            // 
            // pnlLowerControls
            // 
            this.pnlLowerControls.Controls.Add(this.lblDistance);
            this.pnlLowerControls.Controls.Add(this.cmdAddBoundToken);
            this.pnlLowerControls.Controls.Add(this.cmdSearch);
            this.pnlLowerControls.Controls.Add(this.cmdRemoveBoundToken);
            this.pnlLowerControls.Controls.Add(this.lblWindowSize);
            this.pnlLowerControls.Controls.Add(this.udDistance);
            this.pnlLowerControls.Controls.Add(this.udWindowSize);
            this.pnlLowerControls.Location = new System.Drawing.Point(11, 119);
            this.pnlLowerControls.Name = "pnlLowerControls";
            this.pnlLowerControls.Size = new System.Drawing.Size(310, 171);
            this.pnlLowerControls.TabIndex = 19;
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.Location = new System.Drawing.Point(4, 13);
            this.lblDistance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(63, 17);
            this.lblDistance.TabIndex = 2;
            this.lblDistance.Text = "Distance";
            // 
            // cmdAddBoundToken
            // 
            this.cmdAddBoundToken.Location = new System.Drawing.Point(173, 2);
            this.cmdAddBoundToken.Name = "cmdAddBoundToken";
            this.cmdAddBoundToken.Size = new System.Drawing.Size(28, 28);
            this.cmdAddBoundToken.TabIndex = 17;
            this.cmdAddBoundToken.Text = "+";
            this.cmdAddBoundToken.UseVisualStyleBackColor = true;
            this.cmdAddBoundToken.Click += new System.EventHandler(this.cmdAddBoundToken_Click);
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(6, 124);
            this.cmdSearch.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(227, 28);
            this.cmdSearch.TabIndex = 0;
            this.cmdSearch.Text = "&Search";
            this.cmdSearch.UseVisualStyleBackColor = true;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // cmdRemoveBoundToken
            // 
            this.cmdRemoveBoundToken.Location = new System.Drawing.Point(201, 2);
            this.cmdRemoveBoundToken.Name = "cmdRemoveBoundToken";
            this.cmdRemoveBoundToken.Size = new System.Drawing.Size(28, 28);
            this.cmdRemoveBoundToken.TabIndex = 16;
            this.cmdRemoveBoundToken.Text = "-";
            this.cmdRemoveBoundToken.UseVisualStyleBackColor = true;
            this.cmdRemoveBoundToken.Click += new System.EventHandler(this.cmdRemoveBoundToken_Click);
            // 
            // lblWindowSize
            // 
            this.lblWindowSize.AutoSize = true;
            this.lblWindowSize.Location = new System.Drawing.Point(2, 65);
            this.lblWindowSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWindowSize.Name = "lblWindowSize";
            this.lblWindowSize.Size = new System.Drawing.Size(86, 17);
            this.lblWindowSize.TabIndex = 3;
            this.lblWindowSize.Text = "Window size";
            // 
            // udDistance
            // 
            this.udDistance.Location = new System.Drawing.Point(5, 33);
            this.udDistance.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.udDistance.Name = "udDistance";
            this.udDistance.Size = new System.Drawing.Size(64, 22);
            this.udDistance.TabIndex = 6;
            this.udDistance.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udDistance.ValueChanged += new System.EventHandler(this.udDistance_ValueChanged);
            // 
            // udWindowSize
            // 
            this.udWindowSize.Location = new System.Drawing.Point(7, 85);
            this.udWindowSize.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.udWindowSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udWindowSize.Name = "udWindowSize";
            this.udWindowSize.Size = new System.Drawing.Size(64, 22);
            this.udWindowSize.TabIndex = 7;
            this.udWindowSize.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.udWindowSize.ValueChanged += new System.EventHandler(this.udWindowSize_ValueChanged);
            // 
            // chkOmit1
            // 
            this.chkOmit1.AutoSize = true;
            this.chkOmit1.Location = new System.Drawing.Point(245, 9);
            this.chkOmit1.Name = "chkOmit1";
            this.chkOmit1.Size = new System.Drawing.Size(59, 21);
            this.chkOmit1.TabIndex = 18;
            this.chkOmit1.Text = "Omit";
            this.chkOmit1.UseVisualStyleBackColor = true;
            // 
            // chkOmit2
            // 
            this.chkOmit2.AutoSize = true;
            this.chkOmit2.Location = new System.Drawing.Point(245, 37);
            this.chkOmit2.Name = "chkOmit2";
            this.chkOmit2.Size = new System.Drawing.Size(59, 21);
            this.chkOmit2.TabIndex = 24;
            this.chkOmit2.Text = "Omit";
            this.chkOmit2.UseVisualStyleBackColor = true;
            // 
            // chkOmit3
            // 
            this.chkOmit3.AutoSize = true;
            this.chkOmit3.Location = new System.Drawing.Point(245, 64);
            this.chkOmit3.Name = "chkOmit3";
            this.chkOmit3.Size = new System.Drawing.Size(59, 21);
            this.chkOmit3.TabIndex = 25;
            this.chkOmit3.Text = "Omit";
            this.chkOmit3.UseVisualStyleBackColor = true;
            // 
            // chkOmit4
            // 
            this.chkOmit4.AutoSize = true;
            this.chkOmit4.Location = new System.Drawing.Point(245, 92);
            this.chkOmit4.Name = "chkOmit4";
            this.chkOmit4.Size = new System.Drawing.Size(59, 21);
            this.chkOmit4.TabIndex = 26;
            this.chkOmit4.Text = "Omit";
            this.chkOmit4.UseVisualStyleBackColor = true;
            // 
            // chkOmit5
            // 
            this.chkOmit5.AutoSize = true;
            this.chkOmit5.Location = new System.Drawing.Point(245, 121);
            this.chkOmit5.Name = "chkOmit5";
            this.chkOmit5.Size = new System.Drawing.Size(59, 21);
            this.chkOmit5.TabIndex = 27;
            this.chkOmit5.Text = "Omit";
            this.chkOmit5.UseVisualStyleBackColor = true;
            // 
            // chkOmit6
            // 
            this.chkOmit6.AutoSize = true;
            this.chkOmit6.Location = new System.Drawing.Point(245, 148);
            this.chkOmit6.Name = "chkOmit6";
            this.chkOmit6.Size = new System.Drawing.Size(59, 21);
            this.chkOmit6.TabIndex = 28;
            this.chkOmit6.Text = "Omit";
            this.chkOmit6.UseVisualStyleBackColor = true;
            // 
            // SpecifyBoundTokenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 296);
            this.Controls.Add(this.pnlLowerControls);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblBound);
            this.Controls.Add(this.pnlBoundTokenCbos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "SpecifyBoundTokenForm";
            this.Text = "Contextual Search Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpecifyBoundTokenForm_FormClosing);
            this.Load += new System.EventHandler(this.SpecifyBoundTokenForm_Load);
            this.pnlBoundTokenCbos.ResumeLayout(false);
            this.pnlBoundTokenCbos.PerformLayout();
            this.pnlLowerControls.ResumeLayout(false);
            this.pnlLowerControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udWindowSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBound;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ComboBox cboBoundToken1;
        private System.Windows.Forms.ComboBox cboBoundToken2;
        private System.Windows.Forms.ComboBox cboBoundToken3;
        private System.Windows.Forms.ComboBox cboBoundToken4;
        private System.Windows.Forms.ComboBox cboBoundToken5;
        private System.Windows.Forms.ComboBox cboBoundToken6;
        private System.Windows.Forms.Panel pnlBoundTokenCbos;
        private System.Windows.Forms.Panel pnlLowerControls;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.Button cmdAddBoundToken;
        private System.Windows.Forms.Button cmdSearch;
        private System.Windows.Forms.Button cmdRemoveBoundToken;
        private System.Windows.Forms.Label lblWindowSize;
        private System.Windows.Forms.NumericUpDown udDistance;
        private System.Windows.Forms.NumericUpDown udWindowSize;
        private System.Windows.Forms.CheckBox chkOmit6;
        private System.Windows.Forms.CheckBox chkOmit5;
        private System.Windows.Forms.CheckBox chkOmit4;
        private System.Windows.Forms.CheckBox chkOmit3;
        private System.Windows.Forms.CheckBox chkOmit2;
        private System.Windows.Forms.CheckBox chkOmit1;
    }
}
