/*
 * Lets the user choose which recorded measurements go on the left and right Y axes of up to three
 * charts, then draws them from an IntervalSet into the matching chart control of a KestrelChart.
 * The constructor fills the six axis boxes from the set's field names and then restores either
 * saved choices or model-based defaults. Apply calls RenderChart, which walks the boxes in order
 * and hands each one to RenderSeries. Set default writes the current choices to application
 * settings, which the constructor reads again the next time the form opens.
 */
using System;
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator {
    public partial class ChartSettings : Form {
        KestrelMemory memory;
        KestrelChart kestrelChart;
        IntervalSet intervalSet;

        /// <summary>
        /// The order is fixed as left then right for each chart, from chart 1 to chart 3.
        /// RenderChart relies on it: the same index i picks the box, the chart area slot and
        /// Series[i], and an even i means the left axis.
        /// </summary>
        private ComboBox[] axisSelectors;

        /// <summary>
        /// mem supplies the model used for defaults and the remarks used for the title; chart holds
        /// the chart controls; intervalSet supplies the data points and field names.
        /// </summary>
        public ChartSettings (KestrelMemory mem, KestrelChart chart, IntervalSet intervalSet) {
            this.InitializeComponent ();

            this.kestrelChart = chart;
            this.intervalSet = intervalSet;
            this.memory = mem;

            axisSelectors = new ComboBox[] {
                comboChart1Left,
                comboChart1Right,
                comboChart2Left,
                comboChart2Right,
                comboChart3Left,
                comboChart3Right
            };

            // Replaces the designer's fixed list. Each box gets "None" at index 0, then the full
            // name of each field in the interval set that is a short name, in FieldNames order.
            foreach (ComboBox box in this.axisSelectors) {
                box.Items.Clear ();
                box.Items.Add ("None");
                foreach (string name in intervalSet.FieldNames) {
                    if (KestrelProperties.IsShortName (name)) {
                        string fullname = KestrelProperties.FullNameFromShortName (name);
                        box.Items.Add (fullname);
                    }
                }
            }

            // Reload rereads persisted settings so values saved by btnSetDefault are picked up. An
            // empty Chart1Left is taken to mean nothing was saved; a saved "None" is not empty, so
            // it is restored.
            Properties.Settings.Default.Reload ();
            if (Properties.Settings.Default.Chart1Left != string.Empty) {
                // RenderChart sets any box that ends up with no selected item to index 0 ("None")
                // before reading it.
                comboChart1Left.Text = Properties.Settings.Default.Chart1Left;
                comboChart1Right.Text = Properties.Settings.Default.Chart1Right;
                comboChart2Left.Text = Properties.Settings.Default.Chart2Left;
                comboChart2Right.Text = Properties.Settings.Default.Chart2Right;
                comboChart3Left.Text = Properties.Settings.Default.Chart3Left;
                comboChart3Right.Text = Properties.Settings.Default.Chart3Right;
                this.numCharts.Value = Properties.Settings.Default.NumCharts;
                this.comboDateTimeFormat.Text = Properties.Settings.Default.DateTimeFormat;
            } else {
                // Defaults: right axes show nothing, X labels use "Date/Time" (index 2), all three
                // charts are shown, and the left axes get wind speed, temperature and a
                // model-dependent third measurement.
                comboChart1Right.SelectedIndex = 0;
                comboChart2Right.SelectedIndex = 0;
                comboChart3Right.SelectedIndex = 0;
                this.comboDateTimeFormat.SelectedIndex = 2;
                this.numCharts.Value = 3;
                this.comboChart1Left.Text = KestrelProperties.FullNameFromProperty(KestrelProperty.WindSpeed);
                this.comboChart2Left.Text = KestrelProperties.FullNameFromProperty(KestrelProperty.Temperature);
                // For Magnesense and K1000 the third left box is not set here, and models not
                // listed also leave it unset.
                switch (mem.Model) {
                    case KestrelModel.K3000:
                    case KestrelModel.K3500:
                        this.comboChart3Left.Text = KestrelProperties.FullNameFromProperty (KestrelProperty.RelativeHumidity);
                        break;
                    case KestrelModel.K4000:
                        this.comboChart3Left.Text = KestrelProperties.FullNameFromProperty (KestrelProperty.WindChill);
                        break;
                    case KestrelModel.KNV:
                        this.comboChart3Left.Text = KestrelProperties.FullNameFromProperty (KestrelProperty.Altitude);
                        break;
                    case KestrelModel.K4500:
                        this.comboChart3Left.Text = KestrelProperties.FullNameFromProperty(KestrelProperty.Dewpoint);
                        break;
                    case KestrelModel.KHP:
                        this.comboChart3Left.Text = KestrelProperties.FullNameFromProperty(KestrelProperty.AbsolutePressure);
                        break;
                    case KestrelModel.K5500:
                        this.comboChart3Left.Text = KestrelProperties.FullNameFromProperty(KestrelProperty.RelativeHumidity);
                        break;
                    case KestrelModel.Magnesense:
                    case KestrelModel.K1000:
                        /* Default is fine */
                        break;
                }
            }
        }

        KestrelMemory Memory {
            get {
                return memory;
            }
        }

        /// <summary>
        /// The designer limits numCharts to the range 1 to 3, so the cast from decimal is exact.
        /// </summary>
        int NumCharts {
            get {
                return (int) this.numCharts.Value;
            }
            set {
                this.numCharts.Value = value;
            }
        }

        /// <summary>
        /// Each chart count has its own chart control in kestrelChart: 1 maps to chart1, 2 to
        /// chart2 and 3 to chart3.
        /// </summary>
        public Dundas.Charting.WinControl.Chart ActiveChart {
            get {
                switch (this.NumCharts) {
                    case 1:
                        return this.kestrelChart.chart1;
                    case 2:
                        return this.kestrelChart.chart2;
                    case 3:
                        return this.kestrelChart.chart3;
                    default:
                        throw new ApplicationException ();
                }
            }
        }

        public void RenderChart () {
            Dundas.Charting.WinControl.ChartArea[] chartAreas;
            int count = this.NumCharts;

            // Each chart area appears twice, once for its left series and once for its right, so
            // the array length is twice the count. For a count of 2, i=3 is Chart2,
            // comboChart2Right and Series[3] on the right axis. Boxes and series past the end of
            // the array are not touched.
            switch (count) {
                case 1:
                    chartAreas = new Dundas.Charting.WinControl.ChartArea[] {
                        ActiveChart.ChartAreas["Chart1"],
                        ActiveChart.ChartAreas["Chart1"]
                    };
                    break;
                case 2:
                    chartAreas = new Dundas.Charting.WinControl.ChartArea[] {
                        ActiveChart.ChartAreas["Chart1"],
                        ActiveChart.ChartAreas["Chart1"],
                        ActiveChart.ChartAreas["Chart2"],
                        ActiveChart.ChartAreas["Chart2"]
                    };
                    break;
                case 3:
                    chartAreas = new Dundas.Charting.WinControl.ChartArea[] {
                        ActiveChart.ChartAreas["Chart1"],
                        ActiveChart.ChartAreas["Chart1"],
                        ActiveChart.ChartAreas["Chart2"],
                        ActiveChart.ChartAreas["Chart2"],
                        ActiveChart.ChartAreas["Chart3"],
                        ActiveChart.ChartAreas["Chart3"]
                    };
                    break;
                default:
                    throw new ApplicationException ();
            }

            // The chosen chart is brought to the front and fills its parent, hiding the chart
            // controls used for the other counts.
            this.ActiveChart.BringToFront ();
            this.ActiveChart.Dock = DockStyle.Fill;
            for (int i = 0; i < chartAreas.Length; i++) {
                if (this.axisSelectors[i].SelectedItem == null)
                    this.axisSelectors[i].SelectedIndex = 0;

                // SelectedIndex is passed on as propIndex, and RenderSeries uses it to index the
                // set's FieldNames and FieldUnits when building titles.
                KestrelProperty prop = KestrelProperties.PropertyFromFullName ((string) this.axisSelectors[i].SelectedItem);
                this.RenderSeries (chartAreas[i], this.ActiveChart.Series[i], (i % 2) == 0, prop, this.axisSelectors[i].SelectedIndex);
            }
            // Only the text before the first carriage return in the remarks becomes the chart
            // title; empty remarks hide the title.
            if (this.Memory.Remarks.Length > 0) {
                this.ActiveChart.Titles["Title"].Visible = true;
                this.ActiveChart.Titles["Title"].Text = this.Memory.Remarks.Split('\r')[0];
            } else
                this.ActiveChart.Titles["Title"].Visible = false;
        }

        private void RenderSeries (Dundas.Charting.WinControl.ChartArea chartArea, Dundas.Charting.WinControl.Series series,
                                   bool isLeft, KestrelProperty prop, int propIndex) {
            // Even slots draw on the primary Y axis and odd slots on the secondary one.
            Dundas.Charting.WinControl.Axis axis = isLeft ? chartArea.AxisY : chartArea.AxisY2;
            // A "None" choice disables the series and blanks its axis title without clearing the
            // existing points.
            if (prop == KestrelProperty.None) {
                series.Enabled = false;
                axis.Title = string.Empty;
                return;
            }

            // Both series of a chart area set the same X label format. "d", "t" and "g" are the
            // .NET short date, short time and general short date/time patterns. Any other text,
            // such as an empty box, throws.
            switch (this.comboDateTimeFormat.Text) {
                case "Date":
                    chartArea.AxisX.LabelStyle.Format = "d";
                    break;
                case "Time":
                    chartArea.AxisX.LabelStyle.Format = "t";
                    break;
                case "Date/Time":
                    chartArea.AxisX.LabelStyle.Format = "g";
                    break;
                default:
                    throw new ApplicationException ();
            }

            // Points are rebuilt on every render. X is the interval time as an OLE Automation
            // date, and intervals whose value is NaN are skipped. The series stays enabled only if
            // at least one point was added.
            bool validSeries = false;
            series.Points.Clear ();
            for (int i = 0; i < this.intervalSet.Intervals.Length; i++) {
                double yval = this.intervalSet.Intervals[i].GetProperty (prop);
                if (!double.IsNaN (yval)) {
                    series.Points.AddXY (this.intervalSet.Intervals[i].DateTime.ToOADate (), yval);
                    validSeries = true;
                }
            }

            series.Enabled = validSeries;
            if (validSeries) {
                // The axis title joins the field name and unit with a space. The tooltip and
                // legend tooltip show the full property name.
                axis.Title = this.intervalSet.FieldNames[propIndex] + " " + this.intervalSet.FieldUnits[propIndex];
                series.LegendText = this.intervalSet.FieldNames[propIndex];
                series.ToolTip = series.LegendToolTip = KestrelProperties.FullNameFromProperty (prop);
            } else
                axis.Title = string.Empty;
        }

        void btnApply_Click (object sender, EventArgs e) {
            this.RenderChart ();
        }

        /// <summary>
        /// Stores the current choices in application settings and saves them so the constructor
        /// reloads them next time. The chart itself is not redrawn.
        /// </summary>
        void btnSetDefault_Click (object sender, EventArgs e) {
            Properties.Settings.Default.Chart1Left = this.comboChart1Left.Text;
            Properties.Settings.Default.Chart1Right = this.comboChart1Right.Text;
            Properties.Settings.Default.Chart2Left = this.comboChart2Left.Text;
            Properties.Settings.Default.Chart2Right = this.comboChart2Right.Text;
            Properties.Settings.Default.Chart3Left = this.comboChart3Left.Text;
            Properties.Settings.Default.Chart3Right = this.comboChart3Right.Text;
            Properties.Settings.Default.NumCharts = this.numCharts.Value;
            Properties.Settings.Default.DateTimeFormat = this.comboDateTimeFormat.Text;
            Properties.Settings.Default.Save ();
        }

    }
}
