namespace DalteVo.Kestrel.Communicator {
    partial class FileExportPromptDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.chkBoxDontAsk = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.promptLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkBoxDontAsk
            // 
            this.chkBoxDontAsk.AutoSize = true;
            this.chkBoxDontAsk.Location = new System.Drawing.Point(42, 80);
            this.chkBoxDontAsk.Name = "chkBoxDontAsk";
            this.chkBoxDontAsk.Size = new System.Drawing.Size(107, 17);
            this.chkBoxDontAsk.TabIndex = 0;
            this.chkBoxDontAsk.Text = "Do not ask again";
            this.chkBoxDontAsk.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(182, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(131, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // promptLbl
            // 
            this.promptLbl.Location = new System.Drawing.Point(35, 16);
            this.promptLbl.Name = "promptLbl";
            this.promptLbl.Size = new System.Drawing.Size(331, 42);
            this.promptLbl.TabIndex = 2;
            this.promptLbl.Text = "This format does not allow your data to be re-imported.  If you wish to be able t" +
                "o re-import your data, save as XML format.";
            // 
            // FileExportPromptDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 120);
            this.Controls.Add(this.promptLbl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkBoxDontAsk);
            this.Name = "FileExportPromptDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Prompt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkBoxDontAsk;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label promptLbl;
    }
}
