using System.ComponentModel;
using System.Windows.Forms;

namespace DalteVo.Kestrel.Communicator.usercontrols {
    partial class direction{
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            lblAvgDisabled = new System.Windows.Forms.Label();
            panelEnabled = new System.Windows.Forms.Panel();
            lblCurrentDirection = new System.Windows.Forms.Label();
            lblCurrentValue = new System.Windows.Forms.Label();
            lblUnit = new System.Windows.Forms.Label();
            lblName = new System.Windows.Forms.Label();
            lblMinDisabled = new System.Windows.Forms.Label();
            panelCalcsDisabled = new System.Windows.Forms.Panel();
            lblMaxDisabled = new System.Windows.Forms.Label();
            panelDisabled = new System.Windows.Forms.Panel();
            lblCurrentValueDisabled = new System.Windows.Forms.Label();
            lblNameDisabled = new System.Windows.Forms.Label();
            panelEnabled.SuspendLayout();
            panelCalcsDisabled.SuspendLayout();
            panelDisabled.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAvgDisabled
            // 
            lblAvgDisabled.BackColor = System.Drawing.SystemColors.Control;
            lblAvgDisabled.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblAvgDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAvgDisabled.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblAvgDisabled.Location = new System.Drawing.Point(36, 23);
            lblAvgDisabled.Margin = new System.Windows.Forms.Padding(3);
            lblAvgDisabled.Name = "lblAvgDisabled";
            lblAvgDisabled.Padding = new System.Windows.Forms.Padding(3);
            lblAvgDisabled.Size = new System.Drawing.Size(103, 20);
            lblAvgDisabled.TabIndex = 18;
            lblAvgDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEnabled
            // 
            panelEnabled.Controls.Add(lblCurrentDirection);
            panelEnabled.Controls.Add(lblCurrentValue);
            panelEnabled.Controls.Add(lblUnit);
            panelEnabled.Controls.Add(lblName);
            panelEnabled.Location = new System.Drawing.Point(0, 1);
            panelEnabled.Name = "panelEnabled";
            panelEnabled.Size = new System.Drawing.Size(170, 150);
            panelEnabled.TabIndex = 3;
            // 
            // lblCurrentDirection
            // 
            lblCurrentDirection.BackColor = System.Drawing.Color.White;
            lblCurrentDirection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCurrentDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCurrentDirection.Location = new System.Drawing.Point(14, 72);
            lblCurrentDirection.Margin = new System.Windows.Forms.Padding(0);
            lblCurrentDirection.Name = "lblCurrentDirection";
            lblCurrentDirection.Size = new System.Drawing.Size(138, 30);
            lblCurrentDirection.TabIndex = 3;
            lblCurrentDirection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrentValue
            // 
            lblCurrentValue.BackColor = System.Drawing.Color.White;
            lblCurrentValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCurrentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCurrentValue.Location = new System.Drawing.Point(14, 37);
            lblCurrentValue.Margin = new System.Windows.Forms.Padding(0);
            lblCurrentValue.Name = "lblCurrentValue";
            lblCurrentValue.Size = new System.Drawing.Size(138, 30);
            lblCurrentValue.TabIndex = 2;
            lblCurrentValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnit
            // 
            lblUnit.BackColor = System.Drawing.Color.DarkGray;
            lblUnit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblUnit.ForeColor = System.Drawing.Color.White;
            lblUnit.Location = new System.Drawing.Point(102, 12);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new System.Drawing.Size(50, 20);
            lblUnit.TabIndex = 1;
            lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblName
            // 
            lblName.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblName.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblName.Image = global::DalteVo.Kestrel.Communicator.Properties.Resources.header;
            lblName.Location = new System.Drawing.Point(14, 12);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(85, 20);
            lblName.TabIndex = 0;
            lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinDisabled
            // 
            lblMinDisabled.BackColor = System.Drawing.SystemColors.Control;
            lblMinDisabled.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblMinDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMinDisabled.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblMinDisabled.Location = new System.Drawing.Point(36, 2);
            lblMinDisabled.Margin = new System.Windows.Forms.Padding(3);
            lblMinDisabled.Name = "lblMinDisabled";
            lblMinDisabled.Padding = new System.Windows.Forms.Padding(3);
            lblMinDisabled.Size = new System.Drawing.Size(103, 20);
            lblMinDisabled.TabIndex = 17;
            lblMinDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCalcsDisabled
            // 
            panelCalcsDisabled.Controls.Add(lblAvgDisabled);
            panelCalcsDisabled.Controls.Add(lblMinDisabled);
            panelCalcsDisabled.Controls.Add(lblMaxDisabled);
            panelCalcsDisabled.Location = new System.Drawing.Point(14, 70);
            panelCalcsDisabled.Name = "panelCalcsDisabled";
            panelCalcsDisabled.Size = new System.Drawing.Size(140, 68);
            panelCalcsDisabled.TabIndex = 21;
            // 
            // lblMaxDisabled
            // 
            lblMaxDisabled.BackColor = System.Drawing.SystemColors.Control;
            lblMaxDisabled.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblMaxDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMaxDisabled.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblMaxDisabled.Location = new System.Drawing.Point(36, 44);
            lblMaxDisabled.Margin = new System.Windows.Forms.Padding(3);
            lblMaxDisabled.Name = "lblMaxDisabled";
            lblMaxDisabled.Padding = new System.Windows.Forms.Padding(3);
            lblMaxDisabled.Size = new System.Drawing.Size(103, 20);
            lblMaxDisabled.TabIndex = 14;
            lblMaxDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelDisabled
            // 
            panelDisabled.Controls.Add(panelCalcsDisabled);
            panelDisabled.Controls.Add(lblCurrentValueDisabled);
            panelDisabled.Controls.Add(lblNameDisabled);
            panelDisabled.Location = new System.Drawing.Point(0, 0);
            panelDisabled.Name = "panelDisabled";
            panelDisabled.Size = new System.Drawing.Size(170, 150);
            panelDisabled.TabIndex = 4;
            panelDisabled.Visible = false;
            // 
            // lblCurrentValueDisabled
            // 
            lblCurrentValueDisabled.BackColor = System.Drawing.SystemColors.Control;
            lblCurrentValueDisabled.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblCurrentValueDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCurrentValueDisabled.Location = new System.Drawing.Point(14, 37);
            lblCurrentValueDisabled.Margin = new System.Windows.Forms.Padding(0);
            lblCurrentValueDisabled.Name = "lblCurrentValueDisabled";
            lblCurrentValueDisabled.Size = new System.Drawing.Size(138, 30);
            lblCurrentValueDisabled.TabIndex = 20;
            lblCurrentValueDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNameDisabled
            // 
            lblNameDisabled.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblNameDisabled.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblNameDisabled.Image = global::DalteVo.Kestrel.Communicator.Properties.Resources.headerdisabled;
            lblNameDisabled.Location = new System.Drawing.Point(14, 12);
            lblNameDisabled.Name = "lblNameDisabled";
            lblNameDisabled.Size = new System.Drawing.Size(85, 20);
            lblNameDisabled.TabIndex = 19;
            lblNameDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // direction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(panelEnabled);
            this.Controls.Add(panelDisabled);
            this.Name = "direction";
            this.Size = new System.Drawing.Size(170, 150);
            panelEnabled.ResumeLayout(false);
            panelCalcsDisabled.ResumeLayout(false);
            panelDisabled.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IContainer components;
        private Label lblAvgDisabled;
        private Panel panelEnabled;
        private Label lblCurrentValue;
        private Label lblUnit;
        private Label lblName;
        private Label lblMinDisabled;
        private Panel panelCalcsDisabled;
        private Label lblMaxDisabled;
        private Panel panelDisabled;
        private Label lblCurrentValueDisabled;
        private Label lblNameDisabled;
        private Label lblCurrentDirection;
    }
}
