namespace DalteVo.Kestrel.Communicator {
    partial class ChartSettings {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabCharts = new System.Windows.Forms.TabControl();
            this.tabChart1 = new System.Windows.Forms.TabPage();
            this.comboChart1Right = new System.Windows.Forms.ComboBox();
            this.comboChart1Left = new System.Windows.Forms.ComboBox();
            this.tabChart2 = new System.Windows.Forms.TabPage();
            this.comboChart2Right = new System.Windows.Forms.ComboBox();
            this.comboChart2Left = new System.Windows.Forms.ComboBox();
            this.tabChart3 = new System.Windows.Forms.TabPage();
            this.comboChart3Right = new System.Windows.Forms.ComboBox();
            this.comboChart3Left = new System.Windows.Forms.ComboBox();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.numCharts = new System.Windows.Forms.NumericUpDown();
            this.comboDateTimeFormat = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            this.tabCharts.SuspendLayout();
            this.tabChart1.SuspendLayout();
            this.tabChart2.SuspendLayout();
            this.tabChart3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCharts)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(29, 56);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(91, 13);
            label1.TabIndex = 1;
            label1.Text = "Number of charts:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(16, 17);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(49, 13);
            label2.TabIndex = 1;
            label2.Text = "Left axis:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(9, 44);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 13);
            label3.TabIndex = 2;
            label3.Text = "Right axis:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(16, 17);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(49, 13);
            label4.TabIndex = 1;
            label4.Text = "Left axis:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 44);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(56, 13);
            label5.TabIndex = 2;
            label5.Text = "Right axis:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(16, 17);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(49, 13);
            label6.TabIndex = 0;
            label6.Text = "Left axis:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(9, 44);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 13);
            label7.TabIndex = 1;
            label7.Text = "Right axis:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(50, 21);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(70, 13);
            label8.TabIndex = 7;
            label8.Text = "X-axis format:";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(9, 205);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(87, 205);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(72, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabCharts
            // 
            this.tabCharts.Controls.Add(this.tabChart1);
            this.tabCharts.Controls.Add(this.tabChart2);
            this.tabCharts.Controls.Add(this.tabChart3);
            this.tabCharts.Location = new System.Drawing.Point(9, 90);
            this.tabCharts.Name = "tabCharts";
            this.tabCharts.SelectedIndex = 0;
            this.tabCharts.Size = new System.Drawing.Size(228, 106);
            this.tabCharts.TabIndex = 5;
            // 
            // tabChart1
            // 
            this.tabChart1.Controls.Add(this.comboChart1Right);
            this.tabChart1.Controls.Add(label3);
            this.tabChart1.Controls.Add(label2);
            this.tabChart1.Controls.Add(this.comboChart1Left);
            this.tabChart1.Location = new System.Drawing.Point(4, 22);
            this.tabChart1.Name = "tabChart1";
            this.tabChart1.Padding = new System.Windows.Forms.Padding(3);
            this.tabChart1.Size = new System.Drawing.Size(220, 80);
            this.tabChart1.TabIndex = 0;
            this.tabChart1.Text = "First chart";
            this.tabChart1.UseVisualStyleBackColor = true;
            // 
            // comboChart1Right
            // 
            this.comboChart1Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChart1Right.FormattingEnabled = true;
            this.comboChart1Right.Items.AddRange(new object[] {
            "None",
            "Wind speed",
            "Temperature",
            "Wind chill",
            "Relative humidity",
            "Heat index",
            "Dewpoint",
            "Wet bulb",
            "Barometric pressure",
            "Altitude",
            "Density altitude",
            "Evaporation rate"});
            this.comboChart1Right.Location = new System.Drawing.Point(71, 41);
            this.comboChart1Right.MaxDropDownItems = 11;
            this.comboChart1Right.Name = "comboChart1Right";
            this.comboChart1Right.Size = new System.Drawing.Size(132, 21);
            this.comboChart1Right.TabIndex = 3;
            // 
            // comboChart1Left
            // 
            this.comboChart1Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChart1Left.FormattingEnabled = true;
            this.comboChart1Left.Items.AddRange(new object[] {
            "None",
            "Wind speed",
            "Temperature",
            "Wind chill",
            "Relative humidity",
            "Heat index",
            "Dewpoint",
            "Wet bulb",
            "Barometric pressure",
            "Altitude",
            "Density altitude",
            "Evaporation rate"});
            this.comboChart1Left.Location = new System.Drawing.Point(71, 14);
            this.comboChart1Left.MaxDropDownItems = 11;
            this.comboChart1Left.Name = "comboChart1Left";
            this.comboChart1Left.Size = new System.Drawing.Size(132, 21);
            this.comboChart1Left.TabIndex = 0;
            // 
            // tabChart2
            // 
            this.tabChart2.Controls.Add(this.comboChart2Right);
            this.tabChart2.Controls.Add(label5);
            this.tabChart2.Controls.Add(label4);
            this.tabChart2.Controls.Add(this.comboChart2Left);
            this.tabChart2.Location = new System.Drawing.Point(4, 22);
            this.tabChart2.Name = "tabChart2";
            this.tabChart2.Padding = new System.Windows.Forms.Padding(3);
            this.tabChart2.Size = new System.Drawing.Size(220, 80);
            this.tabChart2.TabIndex = 1;
            this.tabChart2.Text = "Second chart";
            this.tabChart2.UseVisualStyleBackColor = true;
            // 
            // comboChart2Right
            // 
            this.comboChart2Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChart2Right.FormattingEnabled = true;
            this.comboChart2Right.Items.AddRange(new object[] {
            "None",
            "Wind speed",
            "Temperature",
            "Wind chill",
            "Relative humidity",
            "Heat index",
            "Dewpoint",
            "Wet bulb",
            "Barometric pressure",
            "Altitude",
            "Density altitude",
            "Evaporation rate"});
            this.comboChart2Right.Location = new System.Drawing.Point(71, 41);
            this.comboChart2Right.MaxDropDownItems = 11;
            this.comboChart2Right.Name = "comboChart2Right";
            this.comboChart2Right.Size = new System.Drawing.Size(132, 21);
            this.comboChart2Right.TabIndex = 3;
            // 
            // comboChart2Left
            // 
            this.comboChart2Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChart2Left.FormattingEnabled = true;
            this.comboChart2Left.Items.AddRange(new object[] {
            "None",
            "Wind speed",
            "Temperature",
            "Wind chill",
            "Relative humidity",
            "Heat index",
            "Dewpoint",
            "Wet bulb",
            "Barometric pressure",
            "Altitude",
            "Density altitude",
            "Evaporation rate"});
            this.comboChart2Left.Location = new System.Drawing.Point(71, 14);
            this.comboChart2Left.MaxDropDownItems = 11;
            this.comboChart2Left.Name = "comboChart2Left";
            this.comboChart2Left.Size = new System.Drawing.Size(132, 21);
            this.comboChart2Left.TabIndex = 0;
            // 
            // tabChart3
            // 
            this.tabChart3.Controls.Add(this.comboChart3Right);
            this.tabChart3.Controls.Add(this.comboChart3Left);
            this.tabChart3.Controls.Add(label7);
            this.tabChart3.Controls.Add(label6);
            this.tabChart3.Location = new System.Drawing.Point(4, 22);
            this.tabChart3.Name = "tabChart3";
            this.tabChart3.Size = new System.Drawing.Size(220, 80);
            this.tabChart3.TabIndex = 2;
            this.tabChart3.Text = "Third chart";
            this.tabChart3.UseVisualStyleBackColor = true;
            // 
            // comboChart3Right
            // 
            this.comboChart3Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChart3Right.FormattingEnabled = true;
            this.comboChart3Right.Items.AddRange(new object[] {
            "None",
            "Wind speed",
            "Temperature",
            "Wind chill",
            "Relative humidity",
            "Heat index",
            "Dewpoint",
            "Wet bulb",
            "Barometric pressure",
            "Altitude",
            "Density altitude",
            "Evaporation rate"});
            this.comboChart3Right.Location = new System.Drawing.Point(71, 41);
            this.comboChart3Right.MaxDropDownItems = 11;
            this.comboChart3Right.Name = "comboChart3Right";
            this.comboChart3Right.Size = new System.Drawing.Size(132, 21);
            this.comboChart3Right.TabIndex = 3;
            // 
            // comboChart3Left
            // 
            this.comboChart3Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChart3Left.FormattingEnabled = true;
            this.comboChart3Left.Items.AddRange(new object[] {
            "None",
            "Wind speed",
            "Temperature",
            "Wind chill",
            "Relative humidity",
            "Heat index",
            "Dewpoint",
            "Wet bulb",
            "Barometric pressure",
            "Altitude",
            "Density altitude",
            "Evaporation rate"});
            this.comboChart3Left.Location = new System.Drawing.Point(71, 14);
            this.comboChart3Left.MaxDropDownItems = 11;
            this.comboChart3Left.Name = "comboChart3Left";
            this.comboChart3Left.Size = new System.Drawing.Size(132, 21);
            this.comboChart3Left.TabIndex = 2;
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Location = new System.Drawing.Point(165, 205);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(72, 24);
            this.btnSetDefault.TabIndex = 6;
            this.btnSetDefault.Text = "Set default";
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // numCharts
            // 
            this.numCharts.Location = new System.Drawing.Point(127, 54);
            this.numCharts.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numCharts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCharts.Name = "numCharts";
            this.numCharts.Size = new System.Drawing.Size(32, 20);
            this.numCharts.TabIndex = 0;
            this.numCharts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboDateTimeFormat
            // 
            this.comboDateTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateTimeFormat.FormattingEnabled = true;
            this.comboDateTimeFormat.Items.AddRange(new object[] {
            "Date",
            "Time",
            "Date/Time"});
            this.comboDateTimeFormat.Location = new System.Drawing.Point(127, 18);
            this.comboDateTimeFormat.Name = "comboDateTimeFormat";
            this.comboDateTimeFormat.Size = new System.Drawing.Size(106, 21);
            this.comboDateTimeFormat.TabIndex = 8;
            // 
            // ChartSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 243);
            this.Controls.Add(this.comboDateTimeFormat);
            this.Controls.Add(label8);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.tabCharts);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(label1);
            this.Controls.Add(this.numCharts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartSettings";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Chart Appearance";
            this.tabCharts.ResumeLayout(false);
            this.tabChart1.ResumeLayout(false);
            this.tabChart1.PerformLayout();
            this.tabChart2.ResumeLayout(false);
            this.tabChart2.PerformLayout();
            this.tabChart3.ResumeLayout(false);
            this.tabChart3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCharts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numCharts;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TabControl tabCharts;
        private System.Windows.Forms.TabPage tabChart1;
        private System.Windows.Forms.TabPage tabChart2;
        private System.Windows.Forms.TabPage tabChart3;
        private System.Windows.Forms.ComboBox comboChart1Right;
        private System.Windows.Forms.ComboBox comboChart1Left;
        private System.Windows.Forms.ComboBox comboChart2Right;
        private System.Windows.Forms.ComboBox comboChart2Left;
        private System.Windows.Forms.ComboBox comboChart3Right;
        private System.Windows.Forms.ComboBox comboChart3Left;
        private System.Windows.Forms.Button btnSetDefault;
        private System.Windows.Forms.ComboBox comboDateTimeFormat;
    }
}
