namespace ManagerUI.Documents.RegisterCredentials
{
    partial class SendCodewordDialog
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
        /// HeaderText, emailLabel, emailDescription and FooterText are named after the legend
        /// members the registrar binds to them; emailInput is part of no legend member name.
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderText = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailInput = new System.Windows.Forms.TextBox();
            this.emailDescription = new System.Windows.Forms.Label();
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
            this.HeaderText.Text = "HeaderText";
            this.HeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // emailLabel
            // 
            this.emailLabel.Location = new System.Drawing.Point(12, 58);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(140, 32);
            this.emailLabel.Text = "emailLabel";
            this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // emailInput
            // 
            this.emailInput.Location = new System.Drawing.Point(160, 63);
            this.emailInput.Name = "emailInput";
            this.emailInput.Size = new System.Drawing.Size(230, 21);
            this.emailInput.TabIndex = 0;
            // 
            // emailDescription
            // 
            this.emailDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.emailDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.emailDescription.Location = new System.Drawing.Point(398, 58);
            this.emailDescription.Name = "emailDescription";
            this.emailDescription.Size = new System.Drawing.Size(190, 32);
            this.emailDescription.Text = "emailDescription";
            this.emailDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FooterText
            // 
            this.FooterText.Location = new System.Drawing.Point(12, 102);
            this.FooterText.Name = "FooterText";
            this.FooterText.Size = new System.Drawing.Size(576, 40);
            this.FooterText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SendCodewordDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HeaderText);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.emailInput);
            this.Controls.Add(this.emailDescription);
            this.Controls.Add(this.FooterText);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "SendCodewordDialog";
            this.Size = new System.Drawing.Size(600, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label HeaderText;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.TextBox emailInput;
        private System.Windows.Forms.Label emailDescription;
        private System.Windows.Forms.Label FooterText;
    }
}
