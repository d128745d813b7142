namespace DalteVo.Kestrel.Communicator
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveChartImage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChartSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabRealTime = new System.Windows.Forms.TabPage();
            this.flowTiles = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRealTimeControls = new System.Windows.Forms.Panel();
            this.lblPort = new System.Windows.Forms.Label();
            this.comboPort = new System.Windows.Forms.ComboBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblSampleTime = new System.Windows.Forms.Label();
            this.tabData = new System.Windows.Forms.TabPage();
            this.kestrelChart = new DalteVo.Kestrel.Communicator.KestrelChart();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabRealTime.SuspendLayout();
            this.panelRealTimeControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.tabData.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuDevice,
            this.menuChart});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(894, 24);
            this.menuStrip.TabIndex = 2;
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuSaveAs,
            this.menuSaveChartImage,
            this.menuFileSeparator,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(37, 20);
            this.menuFile.Text = "&File";
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(180, 22);
            this.menuOpen.Text = "&Open...";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Enabled = false;
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Size = new System.Drawing.Size(180, 22);
            this.menuSaveAs.Text = "Save &As...";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuSaveChartImage
            // 
            this.menuSaveChartImage.Enabled = false;
            this.menuSaveChartImage.Name = "menuSaveChartImage";
            this.menuSaveChartImage.Size = new System.Drawing.Size(180, 22);
            this.menuSaveChartImage.Text = "Save Chart &Image...";
            this.menuSaveChartImage.Click += new System.EventHandler(this.menuSaveChartImage_Click);
            // 
            // menuFileSeparator
            // 
            this.menuFileSeparator.Name = "menuFileSeparator";
            this.menuFileSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(180, 22);
            this.menuExit.Text = "E&xit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuDevice
            // 
            this.menuDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDownload});
            this.menuDevice.Name = "menuDevice";
            this.menuDevice.Size = new System.Drawing.Size(54, 20);
            this.menuDevice.Text = "&Device";
            // 
            // menuDownload
            // 
            this.menuDownload.Name = "menuDownload";
            this.menuDownload.Size = new System.Drawing.Size(180, 22);
            this.menuDownload.Text = "&Download";
            this.menuDownload.Click += new System.EventHandler(this.menuDownload_Click);
            // 
            // menuChart
            // 
            this.menuChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuChartSettings});
            this.menuChart.Name = "menuChart";
            this.menuChart.Size = new System.Drawing.Size(48, 20);
            this.menuChart.Text = "&Chart";
            // 
            // menuChartSettings
            // 
            this.menuChartSettings.Enabled = false;
            this.menuChartSettings.Name = "menuChartSettings";
            this.menuChartSettings.Size = new System.Drawing.Size(180, 22);
            this.menuChartSettings.Text = "&Settings...";
            this.menuChartSettings.Click += new System.EventHandler(this.menuChartSettings_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabRealTime);
            this.tabMain.Controls.Add(this.tabData);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 24);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(894, 755);
            this.tabMain.TabIndex = 0;
            // 
            // tabRealTime
            // 
            this.tabRealTime.Controls.Add(this.flowTiles);
            this.tabRealTime.Controls.Add(this.panelRealTimeControls);
            this.tabRealTime.Location = new System.Drawing.Point(4, 22);
            this.tabRealTime.Name = "tabRealTime";
            this.tabRealTime.Padding = new System.Windows.Forms.Padding(3);
            this.tabRealTime.Size = new System.Drawing.Size(886, 753);
            this.tabRealTime.TabIndex = 0;
            this.tabRealTime.Text = "Real Time";
            this.tabRealTime.UseVisualStyleBackColor = true;
            // 
            // flowTiles
            // 
            this.flowTiles.AutoScroll = true;
            this.flowTiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowTiles.Location = new System.Drawing.Point(3, 39);
            this.flowTiles.Name = "flowTiles";
            this.flowTiles.Size = new System.Drawing.Size(880, 711);
            this.flowTiles.TabIndex = 1;
            // 
            // panelRealTimeControls
            // 
            this.panelRealTimeControls.Controls.Add(this.lblPort);
            this.panelRealTimeControls.Controls.Add(this.comboPort);
            this.panelRealTimeControls.Controls.Add(this.lblInterval);
            this.panelRealTimeControls.Controls.Add(this.numInterval);
            this.panelRealTimeControls.Controls.Add(this.btnStart);
            this.panelRealTimeControls.Controls.Add(this.btnStop);
            this.panelRealTimeControls.Controls.Add(this.btnReset);
            this.panelRealTimeControls.Controls.Add(this.lblSampleTime);
            this.panelRealTimeControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRealTimeControls.Location = new System.Drawing.Point(3, 3);
            this.panelRealTimeControls.Name = "panelRealTimeControls";
            this.panelRealTimeControls.Size = new System.Drawing.Size(880, 36);
            this.panelRealTimeControls.TabIndex = 0;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(8, 11);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 13);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "Port:";
            // 
            // comboPort
            // 
            this.comboPort.FormattingEnabled = true;
            this.comboPort.Location = new System.Drawing.Point(43, 7);
            this.comboPort.Name = "comboPort";
            this.comboPort.Size = new System.Drawing.Size(160, 21);
            this.comboPort.TabIndex = 1;
            this.comboPort.TextChanged += new System.EventHandler(this.comboPort_TextChanged);
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(220, 11);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(66, 13);
            this.lblInterval.TabIndex = 2;
            this.lblInterval.Text = "Interval (s):";
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(292, 8);
            this.numInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(56, 20);
            this.numInterval.TabIndex = 3;
            this.numInterval.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numInterval.ValueChanged += new System.EventHandler(this.numInterval_ValueChanged);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(364, 6);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(72, 23);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(442, 6);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(72, 23);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(520, 6);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(72, 23);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblSampleTime
            // 
            this.lblSampleTime.AutoSize = true;
            this.lblSampleTime.Location = new System.Drawing.Point(610, 11);
            this.lblSampleTime.Name = "lblSampleTime";
            this.lblSampleTime.Size = new System.Drawing.Size(0, 13);
            this.lblSampleTime.TabIndex = 7;
            // 
            // tabData
            // 
            this.tabData.Controls.Add(this.kestrelChart);
            this.tabData.Controls.Add(this.lblRemarks);
            this.tabData.Controls.Add(this.txtRemarks);
            this.tabData.Location = new System.Drawing.Point(4, 22);
            this.tabData.Name = "tabData";
            this.tabData.Padding = new System.Windows.Forms.Padding(3);
            this.tabData.Size = new System.Drawing.Size(886, 753);
            this.tabData.TabIndex = 1;
            this.tabData.Text = "Logged Data";
            this.tabData.UseVisualStyleBackColor = true;
            // 
            // kestrelChart
            // 
            this.kestrelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kestrelChart.Location = new System.Drawing.Point(3, 3);
            this.kestrelChart.Name = "kestrelChart";
            this.kestrelChart.Size = new System.Drawing.Size(880, 654);
            this.kestrelChart.TabIndex = 0;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRemarks.Location = new System.Drawing.Point(3, 657);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(880, 18);
            this.lblRemarks.TabIndex = 1;
            this.lblRemarks.Text = "Remarks (the first line is the chart title):";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtRemarks.Location = new System.Drawing.Point(3, 675);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(880, 75);
            this.txtRemarks.TabIndex = 2;
            this.txtRemarks.TextChanged += new System.EventHandler(this.txtRemarks_TextChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 779);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(894, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(879, 17);
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 801);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalteVo Kestrel Communicator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabRealTime.ResumeLayout(false);
            this.panelRealTimeControls.ResumeLayout(false);
            this.panelRealTimeControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.tabData.ResumeLayout(false);
            this.tabData.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAs;
        private System.Windows.Forms.ToolStripMenuItem menuSaveChartImage;
        private System.Windows.Forms.ToolStripSeparator menuFileSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuDevice;
        private System.Windows.Forms.ToolStripMenuItem menuDownload;
        private System.Windows.Forms.ToolStripMenuItem menuChart;
        private System.Windows.Forms.ToolStripMenuItem menuChartSettings;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabRealTime;
        private System.Windows.Forms.FlowLayoutPanel flowTiles;
        private System.Windows.Forms.Panel panelRealTimeControls;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox comboPort;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblSampleTime;
        private System.Windows.Forms.TabPage tabData;
        private DalteVo.Kestrel.Communicator.KestrelChart kestrelChart;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
    }
}
