using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteVo.Kestrel.Communicator.Properties;

namespace DalteVo.Kestrel.Communicator.usercontrols
{
    /// <summary>
    /// The enabled tile of one real-time reading: a fixed 170x150 tile, the look of datapointdisabled
    /// with Resources.header behind the name, the unit, the current value and its min, avg and max.
    /// </summary>
    public class datapoint : UserControl
    {
        private readonly IContainer components = null;
        private Panel panelEnabled;
        private Label lblCurrentValue;
        private Label lblName;
        private Label lblUnit;
        private Panel pnlMeasurements;
        private Label lblAvg;
        private Label lblMin;
        private Label lblMax;
        private Label lblAvgValue;
        private Label lblMinValue;
        private Label lblMaxValue;

        public datapoint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the reading; min, avg and max keep the current value's number of decimals.
        /// </summary>
        internal void SetDataPoint(RealTimeDataPoint point)
        {
            // Decimals are counted after the first '.' of the current value. For "23.45" the dot
            // is at 2 and the length is 5, so the format is "F2". "101" has no dot, so it gets
            // "F0".
            int dot = point.CurrentValueString.IndexOf('.');
            string format = "F" + (dot < 0 ? 0 : point.CurrentValueString.Length - dot - 1);

            lblName.Text = point.Name;
            // The meter sends the degree sign as '?', as in its memory dump: shown by IOManager.ReadMemory's rule.
            lblUnit.Text = point.Unit.StartsWith("?") ? "°" + point.Unit.Substring(1) : point.Unit == "w/m?" ? "w/m²" : point.Unit;
            lblCurrentValue.Text = point.CurrentValueString;
            // ToString rounds min, avg and max to that many places, so 23.456 shows as "23.46"
            // under F2.
            lblMinValue.Text = point.Min.ToString(format);
            lblAvgValue.Text = point.Avg.ToString(format);
            lblMaxValue.Text = point.Max.ToString(format);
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
            panelEnabled = new Panel();
            lblCurrentValue = new Label();
            pnlMeasurements = new Panel();
            lblAvg = new Label();
            lblMin = new Label();
            lblMax = new Label();
            lblAvgValue = new Label();
            lblMinValue = new Label();
            lblMaxValue = new Label();
            lblUnit = new Label();
            lblName = new Label();
            panelEnabled.SuspendLayout();
            pnlMeasurements.SuspendLayout();
            SuspendLayout();

            panelEnabled.Controls.Add(pnlMeasurements);
            panelEnabled.Controls.Add(lblCurrentValue);
            panelEnabled.Controls.Add(lblUnit);
            panelEnabled.Controls.Add(lblName);
            panelEnabled.Location = new Point(0, 0);
            panelEnabled.Name = "panelEnabled";
            panelEnabled.Size = new Size(170, 150);
            panelEnabled.TabIndex = 0;

            lblCurrentValue.BackColor = Color.White;
            lblCurrentValue.BorderStyle = BorderStyle.Fixed3D;
            lblCurrentValue.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCurrentValue.Location = new Point(14, 37);
            lblCurrentValue.Margin = new Padding(0);
            lblCurrentValue.Name = "lblCurrentValue";
            lblCurrentValue.Size = new Size(138, 30);
            lblCurrentValue.TabIndex = 20;
            lblCurrentValue.TextAlign = ContentAlignment.MiddleRight;

            pnlMeasurements.Controls.Add(lblAvg);
            pnlMeasurements.Controls.Add(lblMin);
            pnlMeasurements.Controls.Add(lblMax);
            pnlMeasurements.Controls.Add(lblAvgValue);
            pnlMeasurements.Controls.Add(lblMinValue);
            pnlMeasurements.Controls.Add(lblMaxValue);
            pnlMeasurements.Location = new Point(14, 70);
            pnlMeasurements.Name = "pnlMeasurements";
            pnlMeasurements.Size = new Size(140, 68);
            pnlMeasurements.TabIndex = 21;

            lblMin.Location = new Point(0, 2);
            lblMin.Name = "lblMin";
            lblMin.Size = new Size(34, 20);
            lblMin.TabIndex = 11;
            lblMin.Text = "Min";
            lblMin.TextAlign = ContentAlignment.MiddleLeft;

            lblAvg.Location = new Point(0, 23);
            lblAvg.Name = "lblAvg";
            lblAvg.Size = new Size(34, 20);
            lblAvg.TabIndex = 12;
            lblAvg.Text = "Avg";
            lblAvg.TextAlign = ContentAlignment.MiddleLeft;

            lblMax.Location = new Point(0, 44);
            lblMax.Name = "lblMax";
            lblMax.Size = new Size(34, 20);
            lblMax.TabIndex = 13;
            lblMax.Text = "Max";
            lblMax.TextAlign = ContentAlignment.MiddleLeft;

            lblAvgValue.BackColor = Color.White;
            lblAvgValue.BorderStyle = BorderStyle.Fixed3D;
            lblAvgValue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAvgValue.Location = new Point(36, 23);
            lblAvgValue.Margin = new Padding(3);
            lblAvgValue.Name = "lblAvgValue";
            lblAvgValue.Size = new Size(103, 20);
            lblAvgValue.TabIndex = 18;
            lblAvgValue.TextAlign = ContentAlignment.MiddleRight;

            lblMinValue.BackColor = Color.White;
            lblMinValue.BorderStyle = BorderStyle.Fixed3D;
            lblMinValue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMinValue.Location = new Point(36, 2);
            lblMinValue.Margin = new Padding(3);
            lblMinValue.Name = "lblMinValue";
            lblMinValue.Size = new Size(103, 20);
            lblMinValue.TabIndex = 17;
            lblMinValue.TextAlign = ContentAlignment.MiddleRight;

            lblMaxValue.BackColor = Color.White;
            lblMaxValue.BorderStyle = BorderStyle.Fixed3D;
            lblMaxValue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMaxValue.Location = new Point(36, 44);
            lblMaxValue.Margin = new Padding(3);
            lblMaxValue.Name = "lblMaxValue";
            lblMaxValue.Size = new Size(103, 20);
            lblMaxValue.TabIndex = 14;
            lblMaxValue.TextAlign = ContentAlignment.MiddleRight;

            lblUnit.BackColor = Color.DarkGray;
            lblUnit.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblUnit.ForeColor = Color.White;
            lblUnit.Location = new Point(102, 12);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new Size(50, 20);
            lblUnit.TabIndex = 1;
            lblUnit.TextAlign = ContentAlignment.MiddleCenter;

            lblName.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblName.ForeColor = Color.WhiteSmoke;
            lblName.Image = Resources.header;
            lblName.Location = new Point(14, 12);
            lblName.Name = "lblName";
            lblName.Size = new Size(85, 20);
            lblName.TabIndex = 19;
            lblName.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelEnabled);
            Name = "datapoint";
            Size = new Size(170, 150);
            panelEnabled.ResumeLayout(false);
            pnlMeasurements.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
