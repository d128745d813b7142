/*
 * Shows a wind-direction reading: SetDirection puts the degree value on screen and names the
 * nearest of sixteen compass points, and ClearValues blanks the reading. EnableDisplay and
 * DisableDisplay swap which of two same-sized overlapping panels is visible.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator.usercontrols {
    public partial class direction : UserControl {
        public direction() {
            InitializeComponent();
        }

        /// <summary>
        /// Seventeen entries, with "N" repeated last, so readings near 360 land on N: 355 + 11.25 =
        /// 366.25, and 366.25 / 22.5 = 16.3 gives index 16.
        /// </summary>
        string[] directionString = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW", "N" };

        public string DataPointName {
            get { return lblName.Text; }
            set { lblName.Text = value; lblNameDisabled.Text = value; }
        }

        private string _shortName;
        public string ShortName { get { return _shortName; } set { _shortName = value; } }

        public string Unit {
            get { return lblUnit.Text; }
            set { lblUnit.Text = value; }
        }

        public string CurrentValue { get { return lblCurrentValue.Text; } set { lblCurrentValue.Text = value; } }

        public string CurrentDirection {
            get { return lblCurrentDirection.Text; }
            set { lblCurrentDirection.Text = value; }
        }

        public void SetDirection(string value) {
            CurrentValue = value;
            CurrentDirection = string.Empty;
            Unit = "°";

            double v;
            // If the text does not parse, it still shows as entered, with the degree unit and no
            // compass point.
            if (!Double.TryParse(value, System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out v)) { return; }

            // Half a sector is added so each label is centred on its heading: 10 gives 0.94, index
            // 0 (N); 12 gives 1.03 (NNE).
            double raw = v + 11.25;
            int pos = (int)(raw / 22.5);
            // Values such as 400 (index 18) or -40 (index -1) leave the compass point blank.
            if (pos >= 0 && pos < directionString.Length) {
                CurrentDirection = directionString[pos];
            }
        }

        public void ClearValues() {
            CurrentValue = "---";
            Unit = string.Empty;
            CurrentDirection = string.Empty;
        }

        public void EnableDisplay() {
            panelDisabled.Visible = false;
            panelEnabled.Visible = true;
        }

        public void DisableDisplay() {
            panelEnabled.Visible = false;
            panelDisabled.Visible = true;
        }
    }
}
