namespace ManagerUI.Documents
{
    partial class AppInfoDialog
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
            this.AppInfoValue = new System.Windows.Forms.Label();
            this.versionText = new System.Windows.Forms.Label();
            this.AppStatusLabel = new System.Windows.Forms.Label();
            this.statusText = new System.Windows.Forms.Label();
            this.OwnerLabel = new System.Windows.Forms.Label();
            this.ownerText = new System.Windows.Forms.Label();
            this.CompanyLabel = new System.Windows.Forms.Label();
            this.ContactEmail = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AppInfoValue
            // 
            this.AppInfoValue.AutoSize = true;
            this.AppInfoValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.AppInfoValue.Location = new System.Drawing.Point(12, 12);
            this.AppInfoValue.Name = "AppInfoValue";
            // 
            // versionText
            // 
            this.versionText.AutoSize = true;
            this.versionText.Location = new System.Drawing.Point(300, 12);
            this.versionText.Name = "versionText";
            // 
            // AppStatusLabel
            // 
            this.AppStatusLabel.AutoSize = true;
            this.AppStatusLabel.Location = new System.Drawing.Point(12, 44);
            this.AppStatusLabel.Name = "AppStatusLabel";
            // 
            // statusText
            // 
            this.statusText.Location = new System.Drawing.Point(160, 44);
            this.statusText.Name = "statusText";
            this.statusText.Size = new System.Drawing.Size(280, 32);
            // 
            // OwnerLabel
            // 
            this.OwnerLabel.AutoSize = true;
            this.OwnerLabel.Location = new System.Drawing.Point(12, 84);
            this.OwnerLabel.Name = "OwnerLabel";
            // 
            // ownerText
            // 
            this.ownerText.AutoSize = true;
            this.ownerText.Location = new System.Drawing.Point(160, 84);
            this.ownerText.Name = "ownerText";
            // 
            // CompanyLabel
            // 
            this.CompanyLabel.AutoSize = true;
            this.CompanyLabel.Location = new System.Drawing.Point(12, 116);
            this.CompanyLabel.Name = "CompanyLabel";
            // 
            // ContactEmail
            // 
            this.ContactEmail.Location = new System.Drawing.Point(160, 116);
            this.ContactEmail.Name = "ContactEmail";
            this.ContactEmail.Size = new System.Drawing.Size(280, 52);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(360, 180);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 26);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "OK";
            // 
            // AppInfoDialog
            // 
            this.AcceptButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(452, 218);
            this.Controls.Add(this.AppInfoValue);
            this.Controls.Add(this.versionText);
            this.Controls.Add(this.AppStatusLabel);
            this.Controls.Add(this.statusText);
            this.Controls.Add(this.OwnerLabel);
            this.Controls.Add(this.ownerText);
            this.Controls.Add(this.CompanyLabel);
            this.Controls.Add(this.ContactEmail);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppInfoDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label AppInfoValue;
        private System.Windows.Forms.Label versionText;
        private System.Windows.Forms.Label AppStatusLabel;
        private System.Windows.Forms.Label statusText;
        private System.Windows.Forms.Label OwnerLabel;
        private System.Windows.Forms.Label ownerText;
        private System.Windows.Forms.Label CompanyLabel;
        private System.Windows.Forms.Label ContactEmail;
        private System.Windows.Forms.Button closeButton;
    }
}
