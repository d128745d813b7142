/*
 * Builds a fixed 170 by 150 pixel control with no behavior of its own: a name label drawn over the
 * headerdisabled bitmap, a large current-value label, and a nested panel holding three smaller
 * value labels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteVo.Kestrel.Communicator.Properties;

namespace DalteVo.Kestrel.Communicator.usercontrols
{
    public class datapointdisabled : UserControl
    {
        private readonly IContainer components = null;
        private Panel panelDisabled;
        private Label lblCurrentValue;
        private Label lblName;
        private Panel pnlMeasurements;
        private Label lblAvgValue;
        private Label lblMinValue;
        private Label lblMaxValue;

        public datapointdisabled()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Value label locations are relative to pnlMeasurements, stacking lblMinValue, lblAvgValue
        /// and lblMaxValue at y 2, 23 and 44.
        /// </summary>
        private void InitializeComponent()
        {
            panelDisabled = new Panel();
            lblCurrentValue = new Label();
            pnlMeasurements = new Panel();
            lblAvgValue = new Label();
            lblMinValue = new Label();
            lblMaxValue = new Label();
            lblName = new Label();
            panelDisabled.SuspendLayout();
            pnlMeasurements.SuspendLayout();
            SuspendLayout();

            panelDisabled.Controls.Add(pnlMeasurements);
            panelDisabled.Controls.Add(lblCurrentValue);
            panelDisabled.Controls.Add(lblName);
            panelDisabled.Location = new Point(0, 0);
            panelDisabled.Name = "panelDisabled";
            panelDisabled.Size = new Size(170, 150);
            panelDisabled.TabIndex = 0;

            lblCurrentValue.BackColor = SystemColors.Control;
            lblCurrentValue.BorderStyle = BorderStyle.Fixed3D;
            lblCurrentValue.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCurrentValue.Location = new Point(14, 37);
            lblCurrentValue.Margin = new Padding(0);
            lblCurrentValue.Name = "lblCurrentValue";
            lblCurrentValue.Size = new Size(138, 30);
            lblCurrentValue.TabIndex = 20;
            lblCurrentValue.TextAlign = ContentAlignment.MiddleRight;

            pnlMeasurements.Controls.Add(lblAvgValue);
            pnlMeasurements.Controls.Add(lblMinValue);
            pnlMeasurements.Controls.Add(lblMaxValue);
            pnlMeasurements.Location = new Point(14, 70);
            pnlMeasurements.Name = "pnlMeasurements";
            pnlMeasurements.Size = new Size(140, 68);
            pnlMeasurements.TabIndex = 21;

            lblAvgValue.BackColor = SystemColors.Control;
            lblAvgValue.BorderStyle = BorderStyle.Fixed3D;
            lblAvgValue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblAvgValue.ImageAlign = ContentAlignment.MiddleRight;
            lblAvgValue.Location = new Point(36, 23);
            lblAvgValue.Margin = new Padding(3);
            lblAvgValue.Name = "lblAvgValue";
            lblAvgValue.Padding = new Padding(3);
            lblAvgValue.Size = new Size(103, 20);
            lblAvgValue.TabIndex = 18;
            lblAvgValue.TextAlign = ContentAlignment.MiddleRight;

            lblMinValue.BackColor = SystemColors.Control;
            lblMinValue.BorderStyle = BorderStyle.Fixed3D;
            lblMinValue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMinValue.ImageAlign = ContentAlignment.MiddleRight;
            lblMinValue.Location = new Point(36, 2);
            lblMinValue.Margin = new Padding(3);
            lblMinValue.Name = "lblMinValue";
            lblMinValue.Padding = new Padding(3);
            lblMinValue.Size = new Size(103, 20);
            lblMinValue.TabIndex = 17;
            lblMinValue.TextAlign = ContentAlignment.MiddleRight;

            lblMaxValue.BackColor = SystemColors.Control;
            lblMaxValue.BorderStyle = BorderStyle.Fixed3D;
            lblMaxValue.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMaxValue.ImageAlign = ContentAlignment.MiddleRight;
            lblMaxValue.Location = new Point(36, 44);
            lblMaxValue.Margin = new Padding(3);
            lblMaxValue.Name = "lblMaxValue";
            lblMaxValue.Padding = new Padding(3);
            lblMaxValue.Size = new Size(103, 20);
            lblMaxValue.TabIndex = 14;
            lblMaxValue.TextAlign = ContentAlignment.MiddleRight;

            lblName.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblName.ForeColor = Color.WhiteSmoke;
            lblName.Image = Resources.headerdisabled;
            lblName.Location = new Point(14, 12);
            lblName.Name = "lblName";
            lblName.Size = new Size(85, 20);
            lblName.TabIndex = 19;
            lblName.TextAlign = ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelDisabled);
            Name = "datapointdisabled";
            Size = new Size(170, 150);
            panelDisabled.ResumeLayout(false);
            pnlMeasurements.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
