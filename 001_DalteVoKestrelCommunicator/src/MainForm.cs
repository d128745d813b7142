using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteVo.Kestrel.Communicator.Properties;
using DalteVo.Kestrel.Communicator.usercontrols;

namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// The main window: the meter's readings in real time, the logged data's chart with its remarks,
    /// and a status line.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set when the window closes, so the sampling threads stop and none is started again.
        /// </summary>
        public static bool ApplicationClosing;

        private RealTimeSampling realTimeSampling = new RealTimeSampling();
        private bool sampling;

        /// <summary>
        /// The tile of each reading on show, by its short name.
        /// </summary>
        private Dictionary<string, Control> tiles = new Dictionary<string, Control>();

        public MainForm()
        {
            InitializeComponent();

            comboPort.Items.AddRange(IOManager.GetPortNames());
            comboPort.Text = Settings.Default.port;
            realTimeSampling.DisplayData = new DelegateToDisplayData(RealTimeSampling_DisplayData);
            realTimeSampling.RaiseError = new DelegateToHandleErrors(RealTimeSampling_RaiseError);
            realTimeSampling.InitDone = new DelegateForInitializationDone(RealTimeSampling_InitDone);
        }

        private void comboPort_TextChanged(object sender, EventArgs e)
        {
            Settings.Default.port = comboPort.Text;
            Settings.Default.Save();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            sampling = true;
            btnStart.Enabled = false;
            btnStop.Enabled = true;
            realTimeSampling.Start((int)numInterval.Value * 1000);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopRealTime();
        }

        private void StopRealTime()
        {
            // Stop waits for a start that never came, so it is called only after Start.
            if (sampling)
            {
                realTimeSampling.Stop(true);
                sampling = false;
                statusLabel.Text = "Real-time reading stopped";
            }
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            realTimeSampling.Reset();
        }

        private void numInterval_ValueChanged(object sender, EventArgs e)
        {
            realTimeSampling.ChangeSampleInterval((int)numInterval.Value * 1000);
        }

        private void RealTimeSampling_InitDone(bool showMessage)
        {
            foreach (Control tile in tiles.Values)
            {
                tile.Dispose();
            }
            tiles.Clear();
            lblSampleTime.Text = string.Empty;
            if (showMessage)
            {
                statusLabel.Text = "Looking for a Kestrel meter on " + Settings.Default.port + "...";
            }
        }

        private void RealTimeSampling_RaiseError(string errormessage)
        {
            if (!ApplicationClosing)
            {
                BeginInvoke(new MethodInvoker(delegate { statusLabel.Text = errormessage.Replace("\r\n", " "); }));
            }
        }

        /// <summary>
        /// Comes on the sampling threads with the analyzer's live table, which the UI thread shows
        /// while the sampling thread waits.
        /// </summary>
        private void RealTimeSampling_DisplayData(Hashtable datapoints, string sampleTime)
        {
            if (!ApplicationClosing)
            {
                Invoke(new MethodInvoker(delegate { ShowDataPoints(datapoints, sampleTime); }));
            }
        }

        private void ShowDataPoints(Hashtable datapoints, string sampleTime)
        {
            lblSampleTime.Text = sampleTime;
            if (sampleTime.Length > 0)
            {
                statusLabel.Text = "Reading the Kestrel meter on " + Settings.Default.port;
            }

            // DT is the sample time, not a reading; the tiles keep the order of KestrelProperty.
            List<string> keys = new List<string>();
            foreach (string key in datapoints.Keys)
            {
                if (KestrelProperties.IsShortName(key))
                {
                    keys.Add(key);
                }
            }
            keys.Sort(delegate (string a, string b) { return KestrelProperties.PropertyFromName(a).CompareTo(KestrelProperties.PropertyFromName(b)); });

            foreach (string key in keys)
            {
                RealTimeDataPoint point = (RealTimeDataPoint)datapoints[key];
                bool available = !double.IsNaN(point.CurrentValue);
                Control tile;
                tiles.TryGetValue(key, out tile);

                if (key == "MG" || key == "TR" || key == "HD")
                {
                    direction bearing = tile as direction ?? new direction();
                    bearing.DataPointName = point.Name;
                    bearing.ShortName = key;
                    if (available)
                    {
                        bearing.SetDirection(point.CurrentValueString);
                        bearing.EnableDisplay();
                    }
                    else
                    {
                        bearing.ClearValues();
                        bearing.DisableDisplay();
                    }
                    ShowTile(key, bearing);
                }
                else if (available)
                {
                    datapoint reading = tile as datapoint ?? new datapoint();
                    reading.SetDataPoint(point);
                    ShowTile(key, reading);
                }
                else if (!(tile is datapointdisabled))
                {
                    ShowTile(key, new datapointdisabled());
                }
            }
        }

        /// <summary>
        /// Puts the tile of a reading on show, in the place of the one it had.
        /// </summary>
        private void ShowTile(string key, Control tile)
        {
            Control old;
            if (tiles.TryGetValue(key, out old) && old == tile)
            {
                return;
            }
            flowTiles.Controls.Add(tile);
            if (old != null)
            {
                flowTiles.Controls.SetChildIndex(tile, flowTiles.Controls.GetChildIndex(old));
                old.Dispose();
            }
            tiles[key] = tile;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ApplicationClosing = true;
            StopRealTime();
        }
    }
}
