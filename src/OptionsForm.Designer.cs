namespace prirofen
{
    partial class OptionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdClose = new System.Windows.Forms.Button();
            this.udContextRangePadding = new System.Windows.Forms.NumericUpDown();
            this.lblContextRangePadding = new System.Windows.Forms.Label();
            this.lblCachedFileSize = new System.Windows.Forms.Label();
            this.cmdClear = new System.Windows.Forms.Button();
            this.chkIncludeNumbers = new System.Windows.Forms.CheckBox();
            this.chkIncludeSpecialRequests = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkContextualSearchDonut = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.udWindowSize = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.udContextRangePadding)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWindowSize)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(239, 366);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(87, 37);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "OK";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // udContextRangePadding
            // 
            this.udContextRangePadding.Location = new System.Drawing.Point(25, 43);
            this.udContextRangePadding.Margin = new System.Windows.Forms.Padding(4);
            this.udContextRangePadding.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.udContextRangePadding.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udContextRangePadding.Name = "udContextRangePadding";
            this.udContextRangePadding.Size = new System.Drawing.Size(69, 22);
            this.udContextRangePadding.TabIndex = 3;
            this.udContextRangePadding.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.udContextRangePadding.ValueChanged += new System.EventHandler(this.udContextRangePadding_ValueChanged);
            // 
            // lblContextRangePadding
            // 
            this.lblContextRangePadding.AutoSize = true;
            this.lblContextRangePadding.Location = new System.Drawing.Point(21, 22);
            this.lblContextRangePadding.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContextRangePadding.Name = "lblContextRangePadding";
            this.lblContextRangePadding.Size = new System.Drawing.Size(496, 17);
            this.lblContextRangePadding.TabIndex = 4;
            this.lblContextRangePadding.Text = "Number of words to show before/after each coassociation in contexual search";
            // 
            // lblCachedFileSize
            // 
            this.lblCachedFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCachedFileSize.AutoSize = true;
            this.lblCachedFileSize.Location = new System.Drawing.Point(236, 322);
            this.lblCachedFileSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCachedFileSize.Name = "lblCachedFileSize";
            this.lblCachedFileSize.Size = new System.Drawing.Size(226, 17);
            this.lblCachedFileSize.TabIndex = 5;
            this.lblCachedFileSize.Text = "Size of files cached on hard drive: ";
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(469, 316);
            this.cmdClear.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(81, 27);
            this.cmdClear.TabIndex = 6;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // chkIncludeNumbers
            // 
            this.chkIncludeNumbers.AutoSize = true;
            this.chkIncludeNumbers.Location = new System.Drawing.Point(17, 34);
            this.chkIncludeNumbers.Margin = new System.Windows.Forms.Padding(4);
            this.chkIncludeNumbers.Name = "chkIncludeNumbers";
            this.chkIncludeNumbers.Size = new System.Drawing.Size(134, 21);
            this.chkIncludeNumbers.TabIndex = 7;
            this.chkIncludeNumbers.Text = "Include numbers";
            this.chkIncludeNumbers.UseVisualStyleBackColor = true;
            this.chkIncludeNumbers.CheckedChanged += new System.EventHandler(this.chkIncludeNumbers_CheckedChanged);
            // 
            // chkIncludeSpecialRequests
            // 
            this.chkIncludeSpecialRequests.AutoSize = true;
            this.chkIncludeSpecialRequests.Location = new System.Drawing.Point(17, 63);
            this.chkIncludeSpecialRequests.Margin = new System.Windows.Forms.Padding(4);
            this.chkIncludeSpecialRequests.Name = "chkIncludeSpecialRequests";
            this.chkIncludeSpecialRequests.Size = new System.Drawing.Size(226, 21);
            this.chkIncludeSpecialRequests.TabIndex = 8;
            this.chkIncludeSpecialRequests.Text = "Include \"special request\" words";
            this.chkIncludeSpecialRequests.UseVisualStyleBackColor = true;
            this.chkIncludeSpecialRequests.CheckedChanged += new System.EventHandler(this.chkIncludeSpecialRequests_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkContextualSearchDonut);
            this.groupBox1.Controls.Add(this.chkIncludeNumbers);
            this.groupBox1.Controls.Add(this.chkIncludeSpecialRequests);
            this.groupBox1.Location = new System.Drawing.Point(16, 171);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(533, 131);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inclusions";
            // 
            // chkContextualSearchDonut
            // 
            this.chkContextualSearchDonut.AutoSize = true;
            this.chkContextualSearchDonut.Location = new System.Drawing.Point(17, 91);
            this.chkContextualSearchDonut.Name = "chkContextualSearchDonut";
            this.chkContextualSearchDonut.Size = new System.Drawing.Size(235, 21);
            this.chkContextualSearchDonut.TabIndex = 12;
            this.chkContextualSearchDonut.Text = "Use \"donut\" in contextual search";
            this.chkContextualSearchDonut.UseVisualStyleBackColor = true;
            this.chkContextualSearchDonut.Visible = false;
            this.chkContextualSearchDonut.CheckedChanged += new System.EventHandler(this.chkContextualSearchDonut_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 84);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(486, 68);
            this.label1.TabIndex = 10;
            this.label1.Text = "Window size for contextual search*\r\n\r\n\r\n*(applies to contextual search only; si" +
    "ze used for list generation is fixed at 5)";
            // 
            // udWindowSize
            // 
            this.udWindowSize.Location = new System.Drawing.Point(25, 105);
            this.udWindowSize.Margin = new System.Windows.Forms.Padding(4);
            this.udWindowSize.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.udWindowSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udWindowSize.Name = "udWindowSize";
            this.udWindowSize.Size = new System.Drawing.Size(69, 22);
            this.udWindowSize.TabIndex = 11;
            this.udWindowSize.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udWindowSize.ValueChanged += new System.EventHandler(this.udWindowSize_ValueChanged);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 420);
            this.Controls.Add(this.udWindowSize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.lblCachedFileSize);
            this.Controls.Add(this.lblContextRangePadding);
            this.Controls.Add(this.udContextRangePadding);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionsForm_FormClosed);
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udContextRangePadding)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udWindowSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.NumericUpDown udContextRangePadding;
        private System.Windows.Forms.Label lblContextRangePadding;
        private System.Windows.Forms.Label lblCachedFileSize;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.CheckBox chkIncludeNumbers;
        private System.Windows.Forms.CheckBox chkIncludeSpecialRequests;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown udWindowSize;
        private System.Windows.Forms.CheckBox chkContextualSearchDonut;
    }
}
