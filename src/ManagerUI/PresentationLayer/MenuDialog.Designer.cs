namespace ManagerUI.PresentationLayer.Options
{
    partial class MenuDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ApplicationLabel = new System.Windows.Forms.Label();
            this.LocaleLabel = new System.Windows.Forms.Label();
            this.localeBox = new System.Windows.Forms.ComboBox();
            this.LicencingManagerLabel = new System.Windows.Forms.Label();
            this.LicencingManagerPathLabel = new System.Windows.Forms.Label();
            this.pathBox = new System.Windows.Forms.TextBox();
            this.WebInterfaceLabel = new System.Windows.Forms.Label();
            this.WebInterfacePortLabel = new System.Windows.Forms.Label();
            this.portBox = new System.Windows.Forms.TextBox();
            this.ManageServiceLabel = new System.Windows.Forms.Label();
            this.WebServiceButtonStart = new System.Windows.Forms.Button();
            this.WebServiceButtonStop = new System.Windows.Forms.Button();
            this.acceptButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ApplicationLabel
            // 
            this.ApplicationLabel.AutoSize = true;
            this.ApplicationLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ApplicationLabel.Location = new System.Drawing.Point(12, 12);
            this.ApplicationLabel.Name = "ApplicationLabel";
            // 
            // LocaleLabel
            // 
            this.LocaleLabel.AutoSize = true;
            this.LocaleLabel.Location = new System.Drawing.Point(24, 40);
            this.LocaleLabel.Name = "LocaleLabel";
            // 
            // localeBox
            // 
            this.localeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.localeBox.Location = new System.Drawing.Point(180, 37);
            this.localeBox.Name = "localeBox";
            this.localeBox.Size = new System.Drawing.Size(200, 21);
            this.localeBox.TabIndex = 0;
            // 
            // LicencingManagerLabel
            // 
            this.LicencingManagerLabel.AutoSize = true;
            this.LicencingManagerLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.LicencingManagerLabel.Location = new System.Drawing.Point(12, 76);
            this.LicencingManagerLabel.Name = "LicencingManagerLabel";
            // 
            // LicencingManagerPathLabel
            // 
            this.LicencingManagerPathLabel.AutoSize = true;
            this.LicencingManagerPathLabel.Location = new System.Drawing.Point(24, 104);
            this.LicencingManagerPathLabel.Name = "LicencingManagerPathLabel";
            // 
            // pathBox
            // 
            this.pathBox.Location = new System.Drawing.Point(180, 101);
            this.pathBox.Name = "pathBox";
            this.pathBox.ReadOnly = true;
            this.pathBox.Size = new System.Drawing.Size(300, 20);
            this.pathBox.TabIndex = 1;
            // 
            // WebInterfaceLabel
            // 
            this.WebInterfaceLabel.AutoSize = true;
            this.WebInterfaceLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.WebInterfaceLabel.Location = new System.Drawing.Point(12, 140);
            this.WebInterfaceLabel.Name = "WebInterfaceLabel";
            // 
            // WebInterfacePortLabel
            // 
            this.WebInterfacePortLabel.AutoSize = true;
            this.WebInterfacePortLabel.Location = new System.Drawing.Point(24, 168);
            this.WebInterfacePortLabel.Name = "WebInterfacePortLabel";
            // 
            // portBox
            // 
            this.portBox.Location = new System.Drawing.Point(180, 165);
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(100, 20);
            this.portBox.TabIndex = 2;
            // 
            // ManageServiceLabel
            // 
            this.ManageServiceLabel.AutoSize = true;
            this.ManageServiceLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.ManageServiceLabel.Location = new System.Drawing.Point(12, 204);
            this.ManageServiceLabel.Name = "ManageServiceLabel";
            // 
            // WebServiceButtonStart
            // 
            this.WebServiceButtonStart.Location = new System.Drawing.Point(180, 228);
            this.WebServiceButtonStart.Name = "WebServiceButtonStart";
            this.WebServiceButtonStart.Size = new System.Drawing.Size(120, 28);
            this.WebServiceButtonStart.TabIndex = 3;
            // 
            // WebServiceButtonStop
            // 
            this.WebServiceButtonStop.Location = new System.Drawing.Point(310, 228);
            this.WebServiceButtonStop.Name = "WebServiceButtonStop";
            this.WebServiceButtonStop.Size = new System.Drawing.Size(120, 28);
            this.WebServiceButtonStop.TabIndex = 4;
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(260, 280);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(110, 28);
            this.acceptButton.TabIndex = 5;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(380, 280);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 28);
            this.cancelButton.TabIndex = 6;
            // 
            // MenuDialog
            // 
            this.AcceptButton = this.acceptButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(500, 322);
            this.Controls.Add(this.ApplicationLabel);
            this.Controls.Add(this.LocaleLabel);
            this.Controls.Add(this.localeBox);
            this.Controls.Add(this.LicencingManagerLabel);
            this.Controls.Add(this.LicencingManagerPathLabel);
            this.Controls.Add(this.pathBox);
            this.Controls.Add(this.WebInterfaceLabel);
            this.Controls.Add(this.WebInterfacePortLabel);
            this.Controls.Add(this.portBox);
            this.Controls.Add(this.ManageServiceLabel);
            this.Controls.Add(this.WebServiceButtonStart);
            this.Controls.Add(this.WebServiceButtonStop);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label ApplicationLabel;
        private System.Windows.Forms.Label LocaleLabel;
        private System.Windows.Forms.ComboBox localeBox;
        private System.Windows.Forms.Label LicencingManagerLabel;
        private System.Windows.Forms.Label LicencingManagerPathLabel;
        private System.Windows.Forms.TextBox pathBox;
        private System.Windows.Forms.Label WebInterfaceLabel;
        private System.Windows.Forms.Label WebInterfacePortLabel;
        private System.Windows.Forms.TextBox portBox;
        private System.Windows.Forms.Label ManageServiceLabel;
        private System.Windows.Forms.Button WebServiceButtonStart;
        private System.Windows.Forms.Button WebServiceButtonStop;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
