namespace ManagerUI.PresentationLayer
{
    partial class ResetPasswordControl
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
        /// HeaderText and FooterText are named after the legend members the registrar binds to
        /// them. No other control name may be part of a legend member name: the registrar binds a
        /// control to the first member whose name contains the control's name.
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderText = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailInput = new System.Windows.Forms.TextBox();
            this.emailDescription = new System.Windows.Forms.Label();
            this.codewordLabel = new System.Windows.Forms.Label();
            this.codewordInput = new System.Windows.Forms.TextBox();
            this.codewordDescription = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordInput = new System.Windows.Forms.TextBox();
            this.passwordDescription = new System.Windows.Forms.Label();
            this.repeatPasswordLabel = new System.Windows.Forms.Label();
            this.repeatPasswordInput = new System.Windows.Forms.TextBox();
            this.repeatPasswordDescription = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.FooterText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // HeaderText
            // 
            this.HeaderText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.HeaderText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HeaderText.Location = new System.Drawing.Point(12, 10);
            this.HeaderText.Name = "HeaderText";
            this.HeaderText.Size = new System.Drawing.Size(576, 34);
            this.HeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // emailLabel
            // 
            this.emailLabel.Location = new System.Drawing.Point(12, 54);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(140, 32);
            this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // emailInput
            // 
            this.emailInput.Location = new System.Drawing.Point(160, 59);
            this.emailInput.Name = "emailInput";
            this.emailInput.Size = new System.Drawing.Size(230, 21);
            this.emailInput.TabIndex = 0;
            // 
            // emailDescription
            // 
            this.emailDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.emailDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.emailDescription.Location = new System.Drawing.Point(398, 54);
            this.emailDescription.Name = "emailDescription";
            this.emailDescription.Size = new System.Drawing.Size(190, 32);
            this.emailDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // codewordLabel
            // 
            this.codewordLabel.Location = new System.Drawing.Point(12, 90);
            this.codewordLabel.Name = "codewordLabel";
            this.codewordLabel.Size = new System.Drawing.Size(140, 32);
            this.codewordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // codewordInput
            // 
            this.codewordInput.Location = new System.Drawing.Point(160, 95);
            this.codewordInput.Name = "codewordInput";
            this.codewordInput.Size = new System.Drawing.Size(230, 21);
            this.codewordInput.TabIndex = 1;
            // 
            // codewordDescription
            // 
            this.codewordDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.codewordDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.codewordDescription.Location = new System.Drawing.Point(398, 90);
            this.codewordDescription.Name = "codewordDescription";
            this.codewordDescription.Size = new System.Drawing.Size(190, 32);
            this.codewordDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(12, 126);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(140, 32);
            this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // passwordInput
            // 
            this.passwordInput.Location = new System.Drawing.Point(160, 131);
            this.passwordInput.Name = "passwordInput";
            this.passwordInput.Size = new System.Drawing.Size(230, 21);
            this.passwordInput.TabIndex = 2;
            this.passwordInput.UseSystemPasswordChar = true;
            // 
            // passwordDescription
            // 
            this.passwordDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.passwordDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.passwordDescription.Location = new System.Drawing.Point(398, 126);
            this.passwordDescription.Name = "passwordDescription";
            this.passwordDescription.Size = new System.Drawing.Size(190, 32);
            this.passwordDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // repeatPasswordLabel
            // 
            this.repeatPasswordLabel.Location = new System.Drawing.Point(12, 162);
            this.repeatPasswordLabel.Name = "repeatPasswordLabel";
            this.repeatPasswordLabel.Size = new System.Drawing.Size(140, 32);
            this.repeatPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // repeatPasswordInput
            // 
            this.repeatPasswordInput.Location = new System.Drawing.Point(160, 167);
            this.repeatPasswordInput.Name = "repeatPasswordInput";
            this.repeatPasswordInput.Size = new System.Drawing.Size(230, 21);
            this.repeatPasswordInput.TabIndex = 3;
            this.repeatPasswordInput.UseSystemPasswordChar = true;
            // 
            // repeatPasswordDescription
            // 
            this.repeatPasswordDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.repeatPasswordDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.repeatPasswordDescription.Location = new System.Drawing.Point(398, 162);
            this.repeatPasswordDescription.Name = "repeatPasswordDescription";
            this.repeatPasswordDescription.Size = new System.Drawing.Size(190, 32);
            this.repeatPasswordDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 204);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(576, 40);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FooterText
            // 
            this.FooterText.Font = new System.Drawing.Font("Arial", 8F);
            this.FooterText.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.FooterText.Location = new System.Drawing.Point(12, 250);
            this.FooterText.Name = "FooterText";
            this.FooterText.Size = new System.Drawing.Size(576, 44);
            this.FooterText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ResetPasswordControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HeaderText);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.emailInput);
            this.Controls.Add(this.emailDescription);
            this.Controls.Add(this.codewordLabel);
            this.Controls.Add(this.codewordInput);
            this.Controls.Add(this.codewordDescription);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordInput);
            this.Controls.Add(this.passwordDescription);
            this.Controls.Add(this.repeatPasswordLabel);
            this.Controls.Add(this.repeatPasswordInput);
            this.Controls.Add(this.repeatPasswordDescription);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.FooterText);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "ResetPasswordControl";
            this.Size = new System.Drawing.Size(600, 298);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label HeaderText;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.TextBox emailInput;
        private System.Windows.Forms.Label emailDescription;
        private System.Windows.Forms.Label codewordLabel;
        private System.Windows.Forms.TextBox codewordInput;
        private System.Windows.Forms.Label codewordDescription;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordInput;
        private System.Windows.Forms.Label passwordDescription;
        private System.Windows.Forms.Label repeatPasswordLabel;
        private System.Windows.Forms.TextBox repeatPasswordInput;
        private System.Windows.Forms.Label repeatPasswordDescription;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label FooterText;
    }
}
