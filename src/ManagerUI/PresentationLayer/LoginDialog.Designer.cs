namespace ManagerUI.PresentationLayer
{
    partial class LoginDialog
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

        /// <summary>
        /// HeaderLabel, LoginLabel, PasswordLabel, RestorePasswordLabel, acceptButton and
        /// cancelButton are named after the legend members the registrar binds to them (PasswordLabel
        /// is declared before RestorePasswordLabel, so it is the first member containing its name).
        /// loginInput, passwordInput and messageLabel are part of no legend member name.
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.LoginLabel = new System.Windows.Forms.Label();
            this.loginInput = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.passwordInput = new System.Windows.Forms.TextBox();
            this.RestorePasswordLabel = new System.Windows.Forms.LinkLabel();
            this.messageLabel = new System.Windows.Forms.Label();
            this.acceptButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.HeaderLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HeaderLabel.Location = new System.Drawing.Point(12, 10);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(376, 30);
            this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoginLabel
            // 
            this.LoginLabel.Location = new System.Drawing.Point(12, 52);
            this.LoginLabel.Name = "LoginLabel";
            this.LoginLabel.Size = new System.Drawing.Size(110, 24);
            this.LoginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // loginInput
            // 
            this.loginInput.Location = new System.Drawing.Point(130, 54);
            this.loginInput.Name = "loginInput";
            this.loginInput.Size = new System.Drawing.Size(250, 21);
            this.loginInput.TabIndex = 0;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(12, 84);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(110, 24);
            this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // passwordInput
            // 
            this.passwordInput.Location = new System.Drawing.Point(130, 86);
            this.passwordInput.Name = "passwordInput";
            this.passwordInput.Size = new System.Drawing.Size(250, 21);
            this.passwordInput.TabIndex = 1;
            this.passwordInput.UseSystemPasswordChar = true;
            // 
            // RestorePasswordLabel
            // 
            this.RestorePasswordLabel.Location = new System.Drawing.Point(130, 112);
            this.RestorePasswordLabel.Name = "RestorePasswordLabel";
            this.RestorePasswordLabel.Size = new System.Drawing.Size(250, 20);
            this.RestorePasswordLabel.TabIndex = 4;
            this.RestorePasswordLabel.TabStop = true;
            this.RestorePasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RestorePasswordLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RestorePasswordLabel_LinkClicked);
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(12, 138);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(376, 36);
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(172, 182);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(105, 28);
            this.acceptButton.TabIndex = 2;
            this.acceptButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(283, 182);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(105, 28);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // LoginDialog
            // 
            this.AcceptButton = this.acceptButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(400, 222);
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.LoginLabel);
            this.Controls.Add(this.loginInput);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.passwordInput);
            this.Controls.Add(this.RestorePasswordLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label HeaderLabel;
        private System.Windows.Forms.Label LoginLabel;
        private System.Windows.Forms.TextBox loginInput;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.TextBox passwordInput;
        private System.Windows.Forms.LinkLabel RestorePasswordLabel;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
