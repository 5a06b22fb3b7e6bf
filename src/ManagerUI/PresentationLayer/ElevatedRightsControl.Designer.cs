namespace ManagerUI.PresentationLayer
{
    partial class ElevatedRightsControl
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
        /// HeaderLabel, CodeLabel, CodeDescrLabel and FooterLabel are named after the legend
        /// members the registrar binds to them; codeInput and statusLabel are part of no legend
        /// member name.
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.CodeLabel = new System.Windows.Forms.Label();
            this.codeInput = new System.Windows.Forms.TextBox();
            this.CodeDescrLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.FooterLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.HeaderLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HeaderLabel.Location = new System.Drawing.Point(12, 10);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(576, 34);
            this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CodeLabel
            // 
            this.CodeLabel.Location = new System.Drawing.Point(12, 58);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(140, 32);
            this.CodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // codeInput
            // 
            this.codeInput.Location = new System.Drawing.Point(160, 63);
            this.codeInput.Name = "codeInput";
            this.codeInput.Size = new System.Drawing.Size(260, 21);
            this.codeInput.TabIndex = 0;
            // 
            // CodeDescrLabel
            // 
            this.CodeDescrLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.CodeDescrLabel.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.CodeDescrLabel.Location = new System.Drawing.Point(428, 58);
            this.CodeDescrLabel.Name = "CodeDescrLabel";
            this.CodeDescrLabel.Size = new System.Drawing.Size(160, 32);
            this.CodeDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 102);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(576, 40);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FooterLabel
            // 
            this.FooterLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.FooterLabel.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.FooterLabel.Location = new System.Drawing.Point(12, 148);
            this.FooterLabel.Name = "FooterLabel";
            this.FooterLabel.Size = new System.Drawing.Size(576, 44);
            this.FooterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ElevatedRightsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.codeInput);
            this.Controls.Add(this.CodeDescrLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.FooterLabel);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "ElevatedRightsControl";
            this.Size = new System.Drawing.Size(600, 200);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label HeaderLabel;
        private System.Windows.Forms.Label CodeLabel;
        private System.Windows.Forms.TextBox codeInput;
        private System.Windows.Forms.Label CodeDescrLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label FooterLabel;
    }
}
