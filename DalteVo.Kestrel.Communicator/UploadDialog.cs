/*
 * A modal marquee progress dialog for a running read: the Cancel button sets a flag that the
 * reading code polls through CancelRequested or IsCancelled, and the button's Cancel result closes
 * the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator
{
    public class UploadDialog : Form, ICallback
    {
        /// <summary>
        /// Never reset once set, so each read needs a fresh dialog.
        /// </summary>
        private bool isCancelled;
        /// <summary>
        /// This stays null, so Dispose skips it and only the base form's disposal runs.
        /// </summary>
        private readonly IContainer components = null;
        private Button btnCancelUpload;
        public ProgressBar progressBarUpload;

        public UploadDialog()
        {
            InitializeComponent();
        }

        public bool IsCancelled
        {
            get
            {
                return isCancelled;
            }
        }

        /// <summary>
        /// The reading code's poll of the cancel flag.
        /// </summary>
        public bool CancelRequested()
        {
            return isCancelled;
        }

        /// <summary>
        /// This only sets a flag that the reading code must poll. The button's DialogResult also
        /// closes the dialog when it is shown with ShowDialog.
        /// </summary>
        private void btnCancelUpload_Click(object sender, EventArgs e)
        {
            isCancelled = true;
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
        /// Marquee style animates continuously without tracking Value, so Step has no visible
        /// effect here.
        /// </summary>
        private void InitializeComponent()
        {
            progressBarUpload = new ProgressBar();
            btnCancelUpload = new Button();
            SuspendLayout();

            progressBarUpload.Location = new Point(35, 26);
            progressBarUpload.Name = "progressBarUpload";
            progressBarUpload.Size = new Size(289, 23);
            progressBarUpload.Step = 1;
            progressBarUpload.Style = ProgressBarStyle.Marquee;
            progressBarUpload.TabIndex = 0;

            btnCancelUpload.DialogResult = DialogResult.Cancel;
            btnCancelUpload.Location = new Point(142, 71);
            btnCancelUpload.Name = "btnCancelUpload";
            btnCancelUpload.Size = new Size(75, 23);
            btnCancelUpload.TabIndex = 2;
            btnCancelUpload.Text = "Cancel";
            btnCancelUpload.Click += btnCancelUpload_Click;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(358, 115);
            ControlBox = false;
            Controls.Add(btnCancelUpload);
            Controls.Add(progressBarUpload);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UploadDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Reading Kestrel® data...";
            ResumeLayout(false);
        }
    }
}
