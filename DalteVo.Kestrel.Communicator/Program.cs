using System;
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            MainForm mainForm = new MainForm();

            // A fixed 910 by 840 pixel window, replacing whatever size the form set for itself.
            mainForm.Size = new System.Drawing.Size(910, 840);
            Application.Run(mainForm);
        }
    }
}
