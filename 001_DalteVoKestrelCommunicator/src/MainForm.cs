using System;
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator
{
    /// <summary>
    /// The main window: the logged data's chart with its remarks, and a status line.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set when the window closes, so the sampling threads stop and none is started again.
        /// </summary>
        public static bool ApplicationClosing;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ApplicationClosing = true;
        }
    }
}
