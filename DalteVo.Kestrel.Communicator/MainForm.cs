using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DalteVo.Kestrel.Communicator.Properties;
using DalteVo.Kestrel.Communicator.usercontrols;

namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// The main window: the meter's readings in real time, the download of its memory, the logged
    /// data's chart with its remarks, the data and chart files, and a status line.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set when the window closes, so the sampling threads stop and none is started again.
        /// </summary>
        public static bool ApplicationClosing;

        /// <summary>
        /// The logged data on show, and the chart settings that draw it.
        /// </summary>
        private KestrelMemory memory;
        private ChartSettings chartSettings;

        /// <summary>
        /// The export prompt's "Do not ask again", kept while the program runs.
        /// </summary>
        private bool dontAskAgain;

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

        private void menuDownload_Click(object sender, EventArgs e)
        {
            try
            {
                Download(new UploadDialog());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the meter's memory on a worker thread while the dialog shows, and shows it. On cancel
        /// the data shown before stays; an error is thrown on.
        /// </summary>
        internal void Download(UploadDialog uploadDialog)
        {
            StopRealTime();

            KestrelMemory downloaded = null;
            Exception error = null;
            Thread worker = new Thread(delegate ()
            {
                try
                {
                    using (IOManager manager = new IOManager(Settings.Default.port))
                    {
                        downloaded = manager.ReadMemory(uploadDialog);
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            uploadDialog.Shown += delegate
            {
                worker.Start();
                while (worker.IsAlive)
                {
                    worker.Join(100);
                    Application.DoEvents();
                }
                uploadDialog.Close();
            };
            uploadDialog.ShowDialog(this);
            uploadDialog.Dispose();

            if (error != null)
            {
                throw error;
            }
            if (downloaded != null)
            {
                ShowMemory(downloaded);
            }
        }

        /// <summary>
        /// Makes the data the current one: its chart, drawn at once, and its remarks.
        /// </summary>
        private void ShowMemory(KestrelMemory newMemory)
        {
            memory = newMemory;
            if (chartSettings != null)
            {
                chartSettings.Dispose();
            }
            chartSettings = new ChartSettings(memory, kestrelChart, memory.IntervalSet);
            chartSettings.RenderChart();
            txtRemarks.Text = memory.Remarks;
            menuChartSettings.Enabled = true;
            menuSaveAs.Enabled = true;
            menuSaveChartImage.Enabled = true;
            tabMain.SelectedTab = tabData;
        }

        private void txtRemarks_TextChanged(object sender, EventArgs e)
        {
            // Under Mono the box ends its lines with "\n"; the remarks keep "\r\n", as LoadFromXml
            // gives them, so that the chart title is their first line.
            if (memory != null)
            {
                memory.Remarks = txtRemarks.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
        }

        private void menuChartSettings_Click(object sender, EventArgs e)
        {
            chartSettings.ShowDialog(this);
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML (*.xml)|*.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        OpenData(dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "Open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        internal void OpenData(string fileName)
        {
            ShowMemory(KestrelMemory.LoadFromXml(fileName));
        }

        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "XML (*.xml)|*.xml|CSV (*.csv)|*.csv|Text (*.txt)|*.txt";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        SaveData(dialog.FileName, dialog.FilterIndex);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "Save As", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the data as XML (filter 1, the format that opens again), CSV (2) or text (3). Before
        /// CSV or text the export prompt shows, unless it was told not to ask again.
        /// </summary>
        internal void SaveData(string fileName, int filterIndex)
        {
            if (filterIndex == 1)
            {
                memory.SaveToXml(fileName);
                return;
            }
            if (!dontAskAgain)
            {
                using (FileExportPromptDlg prompt = new FileExportPromptDlg())
                {
                    prompt.ShowDialog(this);
                    dontAskAgain = prompt.dontAskAgain;
                }
            }
            if (filterIndex == 2)
            {
                memory.IntervalSet.SaveToCsv(fileName);
            }
            else
            {
                memory.IntervalSet.SaveToTxt(fileName);
            }
        }

        private void menuSaveChartImage_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG (*.png)|*.png|BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif|JPEG (*.jpeg)|*.jpeg|TIFF (*.tiff)|*.tiff|EMF (*.emf)|*.emf";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        SaveChartImage(dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "Save Chart Image", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The active chart saves itself in the format of the file's extension.
        /// </summary>
        internal void SaveChartImage(string fileName)
        {
            chartSettings.ActiveChart.SaveAsImage(fileName, Utils.GetImageFormat(fileName));
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ApplicationClosing = true;
            StopRealTime();
        }
    }
}
