/*
 * Builds three charts that fill the same space, with one, two and three areas. Each area holds two
 * series, the second plotted on the secondary Y axis.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// Three charts docked to fill, one over the other: chart1 with the chart area "Chart1", chart2
    /// with "Chart1" and "Chart2", chart3 with "Chart1" to "Chart3". Series i lies in area
    /// "Chart" + (i / 2 + 1), even i on the left axis and odd i on the right. ChartSettings.RenderChart
    /// brings the active one to the front.
    /// </summary>
    public class KestrelChart : UserControl
    {
        /// <summary>
        /// Stays null, so Dispose frees nothing of its own; the charts go with the control's
        /// children.
        /// </summary>
        private readonly IContainer components = null;
        public Chart chart1;
        public Chart chart2;
        public Chart chart3;

        public KestrelChart()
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
        /// Adding chart1 first keeps it at the front of the z-order until another chart is brought
        /// forward.
        /// </summary>
        private void InitializeComponent()
        {
            chart1 = new Chart();
            ChartArea chartArea1 = new ChartArea();
            Series series1 = new Series();
            Series series2 = new Series();
            Title title1 = new Title();
            chart2 = new Chart();
            ChartArea chartArea2 = new ChartArea();
            ChartArea chartArea3 = new ChartArea();
            Series series3 = new Series();
            Series series4 = new Series();
            Series series5 = new Series();
            Series series6 = new Series();
            Title title2 = new Title();
            chart3 = new Chart();
            ChartArea chartArea4 = new ChartArea();
            ChartArea chartArea5 = new ChartArea();
            ChartArea chartArea6 = new ChartArea();
            Series series7 = new Series();
            Series series8 = new Series();
            Series series9 = new Series();
            Series series10 = new Series();
            Series series11 = new Series();
            Series series12 = new Series();
            Title title3 = new Title();
            SuspendLayout();

            chartArea1.Name = "Chart1";
            series1.ChartArea = "Chart1";
            series2.ChartArea = "Chart1";
            series2.YAxisType = AxisType.Secondary;
            title1.Name = "Title";

            chart1.Dock = DockStyle.Fill;
            chart1.Location = new Point(0, 0);
            chart1.Name = "chart1";
            chart1.Size = new Size(800, 500);
            chart1.TabIndex = 0;
            chart1.ChartAreas.Add(chartArea1);
            chart1.Series.Add(series1);
            chart1.Series.Add(series2);
            chart1.Titles.Add(title1);

            chartArea2.Name = "Chart1";
            chartArea3.Name = "Chart2";
            series3.ChartArea = "Chart1";
            series4.ChartArea = "Chart1";
            series4.YAxisType = AxisType.Secondary;
            series5.ChartArea = "Chart2";
            series6.ChartArea = "Chart2";
            series6.YAxisType = AxisType.Secondary;
            title2.Name = "Title";

            chart2.Dock = DockStyle.Fill;
            chart2.Location = new Point(0, 0);
            chart2.Name = "chart2";
            chart2.Size = new Size(800, 500);
            chart2.TabIndex = 1;
            chart2.ChartAreas.Add(chartArea2);
            chart2.ChartAreas.Add(chartArea3);
            chart2.Series.Add(series3);
            chart2.Series.Add(series4);
            chart2.Series.Add(series5);
            chart2.Series.Add(series6);
            chart2.Titles.Add(title2);

            chartArea4.Name = "Chart1";
            chartArea5.Name = "Chart2";
            chartArea6.Name = "Chart3";
            series7.ChartArea = "Chart1";
            series8.ChartArea = "Chart1";
            series8.YAxisType = AxisType.Secondary;
            series9.ChartArea = "Chart2";
            series10.ChartArea = "Chart2";
            series10.YAxisType = AxisType.Secondary;
            series11.ChartArea = "Chart3";
            series12.ChartArea = "Chart3";
            series12.YAxisType = AxisType.Secondary;
            title3.Name = "Title";

            chart3.Dock = DockStyle.Fill;
            chart3.Location = new Point(0, 0);
            chart3.Name = "chart3";
            chart3.Size = new Size(800, 500);
            chart3.TabIndex = 2;
            chart3.ChartAreas.Add(chartArea4);
            chart3.ChartAreas.Add(chartArea5);
            chart3.ChartAreas.Add(chartArea6);
            chart3.Series.Add(series7);
            chart3.Series.Add(series8);
            chart3.Series.Add(series9);
            chart3.Series.Add(series10);
            chart3.Series.Add(series11);
            chart3.Series.Add(series12);
            chart3.Titles.Add(title3);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chart1);
            Controls.Add(chart2);
            Controls.Add(chart3);
            Name = "KestrelChart";
            Size = new Size(800, 500);
            ResumeLayout(false);
        }
    }
}
