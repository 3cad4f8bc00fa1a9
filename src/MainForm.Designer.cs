namespace prirofen
{
    partial class MainForm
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
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.pnlAdditional = new System.Windows.Forms.Panel();
            this.pnlLists = new System.Windows.Forms.Panel();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblCorpus = new System.Windows.Forms.Label();
            this.cboCorpus = new System.Windows.Forms.ComboBox();
            this.lblYears = new System.Windows.Forms.Label();
            this.cboStartYear = new System.Windows.Forms.ComboBox();
            this.cboEndYear = new System.Windows.Forms.ComboBox();
            this.lblWord = new System.Windows.Forms.Label();
            this.cboWord = new System.Windows.Forms.ComboBox();
            this.lblDistance = new System.Windows.Forms.Label();
            this.cboDistance = new System.Windows.Forms.ComboBox();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.txtThreshold = new System.Windows.Forms.TextBox();
            this.cboInterpretation = new System.Windows.Forms.ComboBox();
            this.cmdGetList = new System.Windows.Forms.Button();
            this.cmdAddList = new System.Windows.Forms.Button();
            this.cmdRemoveList = new System.Windows.Forms.Button();
            this.lblSortLists = new System.Windows.Forms.Label();
            this.cboSortLists = new System.Windows.Forms.ComboBox();
            this.lblOutputSort = new System.Windows.Forms.Label();
            this.cboOutputSort = new System.Windows.Forms.ComboBox();
            this.cmdLexicon = new System.Windows.Forms.Button();
            this.cmdGraphs = new System.Windows.Forms.Button();
            this.cmdTokenProfile = new System.Windows.Forms.Button();
            this.cmdContextualSearch = new System.Windows.Forms.Button();
            this.cmdOptions = new System.Windows.Forms.Button();
            this.lblAdditional = new System.Windows.Forms.Label();
            this.cboMeasure = new System.Windows.Forms.ComboBox();
            this.lblSmoothing = new System.Windows.Forms.Label();
            this.txtSmoothing = new System.Windows.Forms.TextBox();
            this.lblStat = new System.Windows.Forms.Label();
            this.cboStat = new System.Windows.Forms.ComboBox();
            this.lblCoocs = new System.Windows.Forms.Label();
            this.txtMinCoocs = new System.Windows.Forms.TextBox();
            this.lblCoocsTo = new System.Windows.Forms.Label();
            this.txtMaxCoocs = new System.Windows.Forms.TextBox();
            this.pnlQuery.SuspendLayout();
            this.pnlAdditional.SuspendLayout();
            this.pnlLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCorpus
            // 
            this.lblCorpus.AutoSize = true;
            this.lblCorpus.Location = new System.Drawing.Point(8, 11);
            this.lblCorpus.Name = "lblCorpus";
            this.lblCorpus.Size = new System.Drawing.Size(60, 17);
            this.lblCorpus.TabIndex = 0;
            this.lblCorpus.Text = "Corpus";
            // 
            // cboCorpus
            // 
            this.cboCorpus.Location = new System.Drawing.Point(72, 8);
            this.cboCorpus.Name = "cboCorpus";
            this.cboCorpus.Size = new System.Drawing.Size(170, 24);
            this.cboCorpus.TabIndex = 1;
            this.cboCorpus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCorpus.SelectedIndexChanged += new System.EventHandler(this.cboCorpus_SelectedIndexChanged);
            // 
            // lblYears
            // 
            this.lblYears.AutoSize = true;
            this.lblYears.Location = new System.Drawing.Point(252, 11);
            this.lblYears.Name = "lblYears";
            this.lblYears.Size = new System.Drawing.Size(45, 17);
            this.lblYears.TabIndex = 2;
            this.lblYears.Text = "Years";
            // 
            // cboStartYear
            // 
            this.cboStartYear.Location = new System.Drawing.Point(300, 8);
            this.cboStartYear.Name = "cboStartYear";
            this.cboStartYear.Size = new System.Drawing.Size(80, 24);
            this.cboStartYear.TabIndex = 3;
            this.cboStartYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
            // 
            // cboEndYear
            // 
            this.cboEndYear.Location = new System.Drawing.Point(385, 8);
            this.cboEndYear.Name = "cboEndYear";
            this.cboEndYear.Size = new System.Drawing.Size(80, 24);
            this.cboEndYear.TabIndex = 4;
            this.cboEndYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
            // 
            // lblWord
            // 
            this.lblWord.AutoSize = true;
            this.lblWord.Location = new System.Drawing.Point(8, 43);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new System.Drawing.Size(60, 17);
            this.lblWord.TabIndex = 5;
            this.lblWord.Text = "Word";
            // 
            // cboWord
            // 
            this.cboWord.Location = new System.Drawing.Point(72, 40);
            this.cboWord.Name = "cboWord";
            this.cboWord.Size = new System.Drawing.Size(170, 24);
            this.cboWord.TabIndex = 6;
            this.cboWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboWord_KeyDown);
            // 
            // lblDistance
            // 
            this.lblDistance.AutoSize = true;
            this.lblDistance.Location = new System.Drawing.Point(252, 43);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(85, 17);
            this.lblDistance.TabIndex = 7;
            this.lblDistance.Text = "Distance";
            // 
            // cboDistance
            // 
            this.cboDistance.Location = new System.Drawing.Point(340, 40);
            this.cboDistance.Name = "cboDistance";
            this.cboDistance.Size = new System.Drawing.Size(70, 24);
            this.cboDistance.TabIndex = 8;
            this.cboDistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Location = new System.Drawing.Point(420, 43);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(70, 17);
            this.lblThreshold.TabIndex = 9;
            this.lblThreshold.Text = "Threshold";
            // 
            // txtThreshold
            // 
            this.txtThreshold.Location = new System.Drawing.Point(492, 40);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(70, 22);
            this.txtThreshold.TabIndex = 10;
            this.txtThreshold.Text = "2";
            // 
            // cboInterpretation
            // 
            this.cboInterpretation.Location = new System.Drawing.Point(568, 40);
            this.cboInterpretation.Name = "cboInterpretation";
            this.cboInterpretation.Size = new System.Drawing.Size(110, 24);
            this.cboInterpretation.TabIndex = 11;
            this.cboInterpretation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInterpretation.Items.AddRange(new object[] { "Threshold", "Rank", "Automatic" });
            // 
            // cmdGetList
            // 
            this.cmdGetList.Location = new System.Drawing.Point(688, 38);
            this.cmdGetList.Name = "cmdGetList";
            this.cmdGetList.Size = new System.Drawing.Size(90, 28);
            this.cmdGetList.TabIndex = 12;
            this.cmdGetList.Text = "Get list";
            this.cmdGetList.UseVisualStyleBackColor = true;
            this.cmdGetList.Click += new System.EventHandler(this.cmdGetList_Click);
            // 
            // cmdAddList
            // 
            this.cmdAddList.Location = new System.Drawing.Point(8, 72);
            this.cmdAddList.Name = "cmdAddList";
            this.cmdAddList.Size = new System.Drawing.Size(32, 28);
            this.cmdAddList.TabIndex = 13;
            this.cmdAddList.Text = "+";
            this.cmdAddList.UseVisualStyleBackColor = true;
            this.cmdAddList.Click += new System.EventHandler(this.cmdAddList_Click);
            // 
            // cmdRemoveList
            // 
            this.cmdRemoveList.Location = new System.Drawing.Point(44, 72);
            this.cmdRemoveList.Name = "cmdRemoveList";
            this.cmdRemoveList.Size = new System.Drawing.Size(32, 28);
            this.cmdRemoveList.TabIndex = 14;
            this.cmdRemoveList.Text = "-";
            this.cmdRemoveList.UseVisualStyleBackColor = true;
            this.cmdRemoveList.Click += new System.EventHandler(this.cmdRemoveList_Click);
            // 
            // lblSortLists
            // 
            this.lblSortLists.AutoSize = true;
            this.lblSortLists.Location = new System.Drawing.Point(90, 77);
            this.lblSortLists.Name = "lblSortLists";
            this.lblSortLists.Size = new System.Drawing.Size(85, 17);
            this.lblSortLists.TabIndex = 15;
            this.lblSortLists.Text = "Sort lists by";
            // 
            // cboSortLists
            // 
            this.cboSortLists.Location = new System.Drawing.Point(178, 74);
            this.cboSortLists.Name = "cboSortLists";
            this.cboSortLists.Size = new System.Drawing.Size(130, 24);
            this.cboSortLists.TabIndex = 16;
            this.cboSortLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSortLists.Items.AddRange(new object[] { "Measure", "Frequency", "Co-occurrences" });
            this.cboSortLists.SelectedIndexChanged += new System.EventHandler(this.cboSortLists_SelectedIndexChanged);
            // 
            // lblOutputSort
            // 
            this.lblOutputSort.AutoSize = true;
            this.lblOutputSort.Location = new System.Drawing.Point(318, 77);
            this.lblOutputSort.Name = "lblOutputSort";
            this.lblOutputSort.Size = new System.Drawing.Size(100, 17);
            this.lblOutputSort.TabIndex = 17;
            this.lblOutputSort.Text = "Sort output by";
            // 
            // cboOutputSort
            // 
            this.cboOutputSort.Location = new System.Drawing.Point(420, 74);
            this.cboOutputSort.Name = "cboOutputSort";
            this.cboOutputSort.Size = new System.Drawing.Size(100, 24);
            this.cboOutputSort.TabIndex = 18;
            this.cboOutputSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutputSort.SelectedIndexChanged += new System.EventHandler(this.cboOutputSort_SelectedIndexChanged);
            // 
            // cmdLexicon
            // 
            this.cmdLexicon.Location = new System.Drawing.Point(530, 72);
            this.cmdLexicon.Name = "cmdLexicon";
            this.cmdLexicon.Size = new System.Drawing.Size(90, 28);
            this.cmdLexicon.TabIndex = 19;
            this.cmdLexicon.Text = "Lexicon";
            this.cmdLexicon.UseVisualStyleBackColor = true;
            this.cmdLexicon.Click += new System.EventHandler(this.cmdLexicon_Click);
            // 
            // cmdGraphs
            // 
            this.cmdGraphs.Location = new System.Drawing.Point(626, 72);
            this.cmdGraphs.Name = "cmdGraphs";
            this.cmdGraphs.Size = new System.Drawing.Size(90, 28);
            this.cmdGraphs.TabIndex = 20;
            this.cmdGraphs.Text = "Graphs";
            this.cmdGraphs.UseVisualStyleBackColor = true;
            this.cmdGraphs.Click += new System.EventHandler(this.cmdGraphs_Click);
            // 
            // cmdTokenProfile
            // 
            this.cmdTokenProfile.Location = new System.Drawing.Point(722, 72);
            this.cmdTokenProfile.Name = "cmdTokenProfile";
            this.cmdTokenProfile.Size = new System.Drawing.Size(110, 28);
            this.cmdTokenProfile.TabIndex = 21;
            this.cmdTokenProfile.Text = "Token profile";
            this.cmdTokenProfile.UseVisualStyleBackColor = true;
            this.cmdTokenProfile.Click += new System.EventHandler(this.cmdTokenProfile_Click);
            // 
            // cmdContextualSearch
            // 
            this.cmdContextualSearch.Location = new System.Drawing.Point(836, 72);
            this.cmdContextualSearch.Name = "cmdContextualSearch";
            this.cmdContextualSearch.Size = new System.Drawing.Size(140, 28);
            this.cmdContextualSearch.TabIndex = 22;
            this.cmdContextualSearch.Text = "Contextual search";
            this.cmdContextualSearch.UseVisualStyleBackColor = true;
            this.cmdContextualSearch.Click += new System.EventHandler(this.cmdContextualSearch_Click);
            // 
            // cmdOptions
            // 
            this.cmdOptions.Location = new System.Drawing.Point(886, 6);
            this.cmdOptions.Name = "cmdOptions";
            this.cmdOptions.Size = new System.Drawing.Size(90, 28);
            this.cmdOptions.TabIndex = 23;
            this.cmdOptions.Text = "Options";
            this.cmdOptions.UseVisualStyleBackColor = true;
            this.cmdOptions.Click += new System.EventHandler(this.cmdOptions_Click);
            // 
            // lblAdditional
            // 
            this.lblAdditional.AutoSize = true;
            this.lblAdditional.Location = new System.Drawing.Point(8, 9);
            this.lblAdditional.Name = "lblAdditional";
            this.lblAdditional.Size = new System.Drawing.Size(60, 17);
            this.lblAdditional.TabIndex = 24;
            this.lblAdditional.Text = "Measure";
            // 
            // cboMeasure
            // 
            this.cboMeasure.Location = new System.Drawing.Point(72, 6);
            this.cboMeasure.Name = "cboMeasure";
            this.cboMeasure.Size = new System.Drawing.Size(190, 24);
            this.cboMeasure.TabIndex = 25;
            this.cboMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeasure.Items.AddRange(new object[] { "dpf", "ig", "ig2", "conditional probability", "ochiai", "modified ochiai", "modified ochiai asym", "modified ochiai / 2000", "modified ochiai asym / 200", "pmi", "log smoothed dpf", "smoothed dpf" });
            // 
            // lblSmoothing
            // 
            this.lblSmoothing.AutoSize = true;
            this.lblSmoothing.Location = new System.Drawing.Point(272, 9);
            this.lblSmoothing.Name = "lblSmoothing";
            this.lblSmoothing.Size = new System.Drawing.Size(75, 17);
            this.lblSmoothing.TabIndex = 26;
            this.lblSmoothing.Text = "Smoothing";
            // 
            // txtSmoothing
            // 
            this.txtSmoothing.Location = new System.Drawing.Point(350, 6);
            this.txtSmoothing.Name = "txtSmoothing";
            this.txtSmoothing.Size = new System.Drawing.Size(50, 22);
            this.txtSmoothing.TabIndex = 27;
            this.txtSmoothing.Text = "0.5";
            // 
            // lblStat
            // 
            this.lblStat.AutoSize = true;
            this.lblStat.Location = new System.Drawing.Point(410, 9);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(65, 17);
            this.lblStat.TabIndex = 28;
            this.lblStat.Text = "Summary";
            // 
            // cboStat
            // 
            this.cboStat.Location = new System.Drawing.Point(478, 6);
            this.cboStat.Name = "cboStat";
            this.cboStat.Size = new System.Drawing.Size(110, 24);
            this.cboStat.TabIndex = 29;
            this.cboStat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStat.Items.AddRange(new object[] { "SetSize", "Median", "SumOverFreq" });
            // 
            // lblCoocs
            // 
            this.lblCoocs.AutoSize = true;
            this.lblCoocs.Location = new System.Drawing.Point(598, 9);
            this.lblCoocs.Name = "lblCoocs";
            this.lblCoocs.Size = new System.Drawing.Size(110, 17);
            this.lblCoocs.TabIndex = 30;
            this.lblCoocs.Text = "Co-occurrences";
            // 
            // txtMinCoocs
            // 
            this.txtMinCoocs.Location = new System.Drawing.Point(710, 6);
            this.txtMinCoocs.Name = "txtMinCoocs";
            this.txtMinCoocs.Size = new System.Drawing.Size(60, 22);
            this.txtMinCoocs.TabIndex = 31;
            this.txtMinCoocs.Text = "1";
            // 
            // lblCoocsTo
            // 
            this.lblCoocsTo.AutoSize = true;
            this.lblCoocsTo.Location = new System.Drawing.Point(774, 9);
            this.lblCoocsTo.Name = "lblCoocsTo";
            this.lblCoocsTo.Size = new System.Drawing.Size(20, 17);
            this.lblCoocsTo.TabIndex = 32;
            this.lblCoocsTo.Text = "to";
            // 
            // txtMaxCoocs
            // 
            this.txtMaxCoocs.Location = new System.Drawing.Point(798, 6);
            this.txtMaxCoocs.Name = "txtMaxCoocs";
            this.txtMaxCoocs.Size = new System.Drawing.Size(90, 22);
            this.txtMaxCoocs.TabIndex = 33;
            this.txtMaxCoocs.Text = "1000000000";
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.lblCorpus);
            this.pnlQuery.Controls.Add(this.cboCorpus);
            this.pnlQuery.Controls.Add(this.lblYears);
            this.pnlQuery.Controls.Add(this.cboStartYear);
            this.pnlQuery.Controls.Add(this.cboEndYear);
            this.pnlQuery.Controls.Add(this.lblWord);
            this.pnlQuery.Controls.Add(this.cboWord);
            this.pnlQuery.Controls.Add(this.lblDistance);
            this.pnlQuery.Controls.Add(this.cboDistance);
            this.pnlQuery.Controls.Add(this.lblThreshold);
            this.pnlQuery.Controls.Add(this.txtThreshold);
            this.pnlQuery.Controls.Add(this.cboInterpretation);
            this.pnlQuery.Controls.Add(this.cmdGetList);
            this.pnlQuery.Controls.Add(this.cmdAddList);
            this.pnlQuery.Controls.Add(this.cmdRemoveList);
            this.pnlQuery.Controls.Add(this.lblSortLists);
            this.pnlQuery.Controls.Add(this.cboSortLists);
            this.pnlQuery.Controls.Add(this.lblOutputSort);
            this.pnlQuery.Controls.Add(this.cboOutputSort);
            this.pnlQuery.Controls.Add(this.cmdLexicon);
            this.pnlQuery.Controls.Add(this.cmdGraphs);
            this.pnlQuery.Controls.Add(this.cmdTokenProfile);
            this.pnlQuery.Controls.Add(this.cmdContextualSearch);
            this.pnlQuery.Controls.Add(this.cmdOptions);
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(1000, 104);
            // 
            // pnlAdditional
            // 
            this.pnlAdditional.Controls.Add(this.lblAdditional);
            this.pnlAdditional.Controls.Add(this.cboMeasure);
            this.pnlAdditional.Controls.Add(this.lblSmoothing);
            this.pnlAdditional.Controls.Add(this.txtSmoothing);
            this.pnlAdditional.Controls.Add(this.lblStat);
            this.pnlAdditional.Controls.Add(this.cboStat);
            this.pnlAdditional.Controls.Add(this.lblCoocs);
            this.pnlAdditional.Controls.Add(this.txtMinCoocs);
            this.pnlAdditional.Controls.Add(this.lblCoocsTo);
            this.pnlAdditional.Controls.Add(this.txtMaxCoocs);
            this.pnlAdditional.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAdditional.Name = "pnlAdditional";
            this.pnlAdditional.Size = new System.Drawing.Size(1000, 36);
            // 
            // pnlLists
            // 
            this.pnlLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLists.Name = "pnlLists";
            this.pnlLists.Resize += new System.EventHandler(this.pnlLists_Resize);
            // 
            // txtOutput
            // 
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(380, 400);
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.WordWrap = false;
            // 
            // txtStatus
            // 
            this.txtStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(1000, 90);
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.pnlLists);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.pnlAdditional);
            this.Controls.Add(this.pnlQuery);
            this.Controls.Add(this.txtStatus);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Name = "MainForm";
            this.Text = "prirofen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.pnlAdditional.ResumeLayout(false);
            this.pnlAdditional.PerformLayout();
            this.pnlLists.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Panel pnlQuery;
        internal System.Windows.Forms.Panel pnlAdditional;
        internal System.Windows.Forms.Panel pnlLists;
        internal System.Windows.Forms.TextBox txtOutput;
        internal System.Windows.Forms.TextBox txtStatus;
        internal System.Windows.Forms.Label lblCorpus;
        internal System.Windows.Forms.ComboBox cboCorpus;
        internal System.Windows.Forms.Label lblYears;
        internal System.Windows.Forms.ComboBox cboStartYear;
        internal System.Windows.Forms.ComboBox cboEndYear;
        internal System.Windows.Forms.Label lblWord;
        internal System.Windows.Forms.ComboBox cboWord;
        internal System.Windows.Forms.Label lblDistance;
        internal System.Windows.Forms.ComboBox cboDistance;
        internal System.Windows.Forms.Label lblThreshold;
        internal System.Windows.Forms.TextBox txtThreshold;
        internal System.Windows.Forms.ComboBox cboInterpretation;
        internal System.Windows.Forms.Button cmdGetList;
        internal System.Windows.Forms.Button cmdAddList;
        internal System.Windows.Forms.Button cmdRemoveList;
        internal System.Windows.Forms.Label lblSortLists;
        internal System.Windows.Forms.ComboBox cboSortLists;
        internal System.Windows.Forms.Label lblOutputSort;
        internal System.Windows.Forms.ComboBox cboOutputSort;
        internal System.Windows.Forms.Button cmdLexicon;
        internal System.Windows.Forms.Button cmdGraphs;
        internal System.Windows.Forms.Button cmdTokenProfile;
        internal System.Windows.Forms.Button cmdContextualSearch;
        internal System.Windows.Forms.Button cmdOptions;
        internal System.Windows.Forms.Label lblAdditional;
        internal System.Windows.Forms.ComboBox cboMeasure;
        internal System.Windows.Forms.Label lblSmoothing;
        internal System.Windows.Forms.TextBox txtSmoothing;
        internal System.Windows.Forms.Label lblStat;
        internal System.Windows.Forms.ComboBox cboStat;
        internal System.Windows.Forms.Label lblCoocs;
        internal System.Windows.Forms.TextBox txtMinCoocs;
        internal System.Windows.Forms.Label lblCoocsTo;
        internal System.Windows.Forms.TextBox txtMaxCoocs;
    }
}
