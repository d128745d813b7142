/*
 * Shows a notice about the chosen export format and reports through dontAskAgain whether the user
 * ticked "Do not ask again".
 */
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator
{
    public partial class FileExportPromptDlg : Form
    {
        public bool dontAskAgain;

        public FileExportPromptDlg ()
        {
            InitializeComponent ();
        }

        private void btnOK_Click (object sender, System.EventArgs e)
        {
            // The field is reset first so it reflects only the checkbox state at this click.
            this.dontAskAgain = false;
            if (chkBoxDontAsk.CheckState == CheckState.Checked)
            {
                this.dontAskAgain = true;
            }
            this.Close ();
        }
    }
}
