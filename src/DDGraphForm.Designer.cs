namespace prirofen
{
   partial class DDGraphForm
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
         System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
         System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
         System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
         System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
         System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
         System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
         System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
         System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
         System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
         System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
         System.Windows.Forms.DataVisualization.Charting.Title title9 = new System.Windows.Forms.DataVisualization.Charting.Title();
         this.cboGraphSelector = new System.Windows.Forms.ComboBox();
         this.cmdSave = new System.Windows.Forms.Button();
         this.cmdSaveAll = new System.Windows.Forms.Button();
         this.dragChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
         this.declineChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
         this.priroFenChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
         this.picGridGraph = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.dragChart)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.declineChart)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.priroFenChart)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.picGridGraph)).BeginInit();
         this.SuspendLayout();
         // 
         // cboGraphSelector
         // 
         this.cboGraphSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.cboGraphSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboGraphSelector.FormattingEnabled = true;
         this.cboGraphSelector.Items.AddRange(new object[] {
            "Drag",
            "Shared Lexis",
            "Decline (window size 100)",
            "Decline (window size 30)",
            "Decline (window size 20)",
            "Decline (window size 10)",
            "Decline (window size 5)"});
         this.cboGraphSelector.Location = new System.Drawing.Point(12, 12);
         this.cboGraphSelector.Name = "cboGraphSelector";
         this.cboGraphSelector.Size = new System.Drawing.Size(593, 24);
         this.cboGraphSelector.TabIndex = 0;
         this.cboGraphSelector.SelectedIndexChanged += new System.EventHandler(this.cboGraphSelector_SelectedIndexChanged);
         this.cboGraphSelector.Resize += new System.EventHandler(this.cboGraphSelector_Resize);
         // 
         // cmdSave
         // 
         this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cmdSave.Location = new System.Drawing.Point(491, 509);
         this.cmdSave.Name = "cmdSave";
         this.cmdSave.Size = new System.Drawing.Size(114, 45);
         this.cmdSave.TabIndex = 3;
         this.cmdSave.Text = "Save";
         this.cmdSave.UseVisualStyleBackColor = true;
         this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
         // 
         // cmdSaveAll
         // 
         this.cmdSaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cmdSaveAll.Location = new System.Drawing.Point(371, 509);
         this.cmdSaveAll.Name = "cmdSaveAll";
         this.cmdSaveAll.Size = new System.Drawing.Size(114, 45);
         this.cmdSaveAll.TabIndex = 4;
         this.cmdSaveAll.Text = "Save All";
         this.cmdSaveAll.UseVisualStyleBackColor = true;
         this.cmdSaveAll.Click += new System.EventHandler(this.cmdSaveAll_Click);
         // 
         // dragChart
         // 
         this.dragChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         chartArea1.AxisX.MajorGrid.Enabled = false;
         chartArea1.AxisY.MajorGrid.Enabled = false;
         chartArea1.Name = "ChartArea1";
         this.dragChart.ChartAreas.Add(chartArea1);
         legend1.Enabled = false;
         legend1.Name = "Legend1";
         this.dragChart.Legends.Add(legend1);
         this.dragChart.Location = new System.Drawing.Point(12, 44);
         this.dragChart.Name = "dragChart";
         series1.ChartArea = "ChartArea1";
         series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
         series1.IsValueShownAsLabel = true;
         series1.LabelFormat = "G5";
         series1.Legend = "Legend1";
         series1.Name = "series1";
         this.dragChart.Series.Add(series1);
         this.dragChart.Size = new System.Drawing.Size(593, 456);
         this.dragChart.TabIndex = 5;
         title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
         title1.DockedToChartArea = "ChartArea1";
         title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title1.IsDockedInsideChartArea = false;
         title1.Name = "titleHeader";
         title1.Text = "Focal token (frequency)\\nCorpus: nant-revised\\nThreshold: 2.9\\nMeasure: Observed over expected (dpf)";
         title2.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
         title2.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
         title2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
         title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title2.IsDockedInsideChartArea = false;
         title2.Name = "titleYAxis";
         title2.Position.Auto = false;
         title2.Position.Height = 50F;
         title2.Position.Width = 3.427734F;
         title2.Position.X = 2F;
         title2.Position.Y = 3F;
         title2.Text = "Set size";
         title2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
         title3.Alignment = System.Drawing.ContentAlignment.BottomCenter;
         title3.DockedToChartArea = "ChartArea1";
         title3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
         title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title3.IsDockedInsideChartArea = false;
         title3.Name = "titleXAxis";
         title3.Text = "Window size";
         this.dragChart.Titles.Add(title1);
         this.dragChart.Titles.Add(title2);
         this.dragChart.Titles.Add(title3);
         // 
         // declineChart
         // 
         this.declineChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         chartArea2.AxisX.MajorGrid.Enabled = false;
         chartArea2.AxisY.MajorGrid.Enabled = false;
         chartArea2.Name = "ChartArea1";
         this.declineChart.ChartAreas.Add(chartArea2);
         legend2.Enabled = false;
         legend2.Name = "Legend1";
         this.declineChart.Legends.Add(legend2);
         this.declineChart.Location = new System.Drawing.Point(12, 44);
         this.declineChart.Name = "declineChart";
         this.declineChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
         series2.ChartArea = "ChartArea1";
         series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
         series2.Legend = "Legend1";
         series2.Name = "series1";
         this.declineChart.Series.Add(series2);
         this.declineChart.Size = new System.Drawing.Size(593, 454);
         this.declineChart.TabIndex = 6;
         title4.Alignment = System.Drawing.ContentAlignment.TopCenter;
         title4.DockedToChartArea = "ChartArea1";
         title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title4.IsDockedInsideChartArea = false;
         title4.Name = "titleHeader";
         title4.Text = "Focal token (frequency)\\nCorpus: nant-revised\\nThreshold: 2.9\\nWindow size: 100";
         title5.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
         title5.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
         title5.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
         title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title5.IsDockedInsideChartArea = false;
         title5.Name = "titleYAxis";
         title5.Position.Auto = false;
         title5.Position.Height = 70F;
         title5.Position.Width = 3.18455F;
         title5.Position.X = 1F;
         title5.Position.Y = 1F;
         title5.Text = "Observed over expected (dpf)";
         title5.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
         title6.Alignment = System.Drawing.ContentAlignment.BottomCenter;
         title6.DockedToChartArea = "ChartArea1";
         title6.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
         title6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title6.IsDockedInsideChartArea = false;
         title6.Name = "titleXAxis";
         title6.Text = "Rank";
         this.declineChart.Titles.Add(title4);
         this.declineChart.Titles.Add(title5);
         this.declineChart.Titles.Add(title6);
         // 
         // priroFenChart
         // 
         this.priroFenChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         chartArea3.AxisX.MajorGrid.Enabled = false;
         chartArea3.AxisY.MajorGrid.Enabled = false;
         chartArea3.Name = "ChartArea1";
         this.priroFenChart.ChartAreas.Add(chartArea3);
         legend3.Enabled = false;
         legend3.Name = "Legend1";
         this.priroFenChart.Legends.Add(legend3);
         this.priroFenChart.Location = new System.Drawing.Point(12, 50);
         this.priroFenChart.Name = "priroFenChart";
         series3.ChartArea = "ChartArea1";
         series3.Color = System.Drawing.Color.Blue;
         series3.LabelFormat = "G5";
         series3.Legend = "Legend1";
         series3.Name = "series1";
         this.priroFenChart.Series.Add(series3);
         this.priroFenChart.Size = new System.Drawing.Size(593, 450);
         this.priroFenChart.TabIndex = 7;
         title7.Alignment = System.Drawing.ContentAlignment.TopCenter;
         title7.DockedToChartArea = "ChartArea1";
         title7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title7.IsDockedInsideChartArea = false;
         title7.Name = "titleHeader";
         title7.Text = "Focal token (frequency)\\nCorpus: nant-revised\\nThreshold: 2.9\\nMeasure: Observed over expected (dpf)";
         title8.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
         title8.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
         title8.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
         title8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title8.IsDockedInsideChartArea = false;
         title8.Name = "titleYAxis";
         title8.Position.Auto = false;
         title8.Position.Height = 50F;
         title8.Position.Width = 3.427734F;
         title8.Position.X = 2F;
         title8.Position.Y = 3F;
         title8.Text = "Set size";
         title8.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
         title9.Alignment = System.Drawing.ContentAlignment.BottomCenter;
         title9.DockedToChartArea = "ChartArea1";
         title9.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
         title9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         title9.IsDockedInsideChartArea = false;
         title9.Name = "titleXAxis";
         title9.Text = "Window size";
         this.priroFenChart.Titles.Add(title7);
         this.priroFenChart.Titles.Add(title8);
         this.priroFenChart.Titles.Add(title9);
         // 
         // picGridGraph
         // 
         this.picGridGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.picGridGraph.BackColor = System.Drawing.Color.White;
         this.picGridGraph.Location = new System.Drawing.Point(12, 44);
         this.picGridGraph.Name = "picGridGraph";
         this.picGridGraph.Size = new System.Drawing.Size(593, 456);
         this.picGridGraph.TabIndex = 8;
         this.picGridGraph.TabStop = false;
         this.picGridGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.picGridGraph_Paint);
         // 
         // DDGraphForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(617, 561);
         this.Controls.Add(this.cmdSaveAll);
         this.Controls.Add(this.cmdSave);
         this.Controls.Add(this.cboGraphSelector);
         this.Controls.Add(this.picGridGraph);
         this.Controls.Add(this.priroFenChart);
         this.Controls.Add(this.dragChart);
         this.Controls.Add(this.declineChart);
         this.MaximizeBox = false;
         this.Name = "DDGraphForm";
         this.Text = "Graphs";
         this.Load += new System.EventHandler(this.GraphForm_Load);
         this.Resize += new System.EventHandler(this.GraphForm_Resize);
         ((System.ComponentModel.ISupportInitialize)(this.dragChart)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.declineChart)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.priroFenChart)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.picGridGraph)).EndInit();
         this.ResumeLayout(false);

      }

      private System.Windows.Forms.ComboBox cboGraphSelector;
      private System.Windows.Forms.Button cmdSave;
      private System.Windows.Forms.Button cmdSaveAll;
      private System.Windows.Forms.DataVisualization.Charting.Chart dragChart;
      private System.Windows.Forms.DataVisualization.Charting.Chart declineChart;
      private System.Windows.Forms.DataVisualization.Charting.Chart priroFenChart;
      private System.Windows.Forms.PictureBox picGridGraph;
   }
}
