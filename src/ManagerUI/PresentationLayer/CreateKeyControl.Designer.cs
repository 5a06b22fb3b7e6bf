namespace ManagerUI.Documents.CreateFeature
{
    partial class CreateKeyControl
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
        /// HeaderLabel, UserIdLabel, StationIdLabel and ProductCodeLabel are named after the legend
        /// members the registrar binds to them; the other names are part of no legend member name.
        /// </summary>
        private void InitializeComponent()
        {
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.UserIdLabel = new System.Windows.Forms.Label();
            this.userIdValue = new System.Windows.Forms.Label();
            this.StationIdLabel = new System.Windows.Forms.Label();
            this.stationIdValue = new System.Windows.Forms.Label();
            this.ProductCodeLabel = new System.Windows.Forms.Label();
            this.productCodeInput = new System.Windows.Forms.TextBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.HeaderLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HeaderLabel.Location = new System.Drawing.Point(12, 10);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(576, 40);
            this.HeaderLabel.Text = "HeaderLabel";
            this.HeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserIdLabel
            // 
            this.UserIdLabel.Location = new System.Drawing.Point(12, 60);
            this.UserIdLabel.Name = "UserIdLabel";
            this.UserIdLabel.Size = new System.Drawing.Size(140, 24);
            this.UserIdLabel.Text = "UserIdLabel";
            this.UserIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // userIdValue
            // 
            this.userIdValue.Location = new System.Drawing.Point(160, 60);
            this.userIdValue.Name = "userIdValue";
            this.userIdValue.Size = new System.Drawing.Size(428, 24);
            this.userIdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StationIdLabel
            // 
            this.StationIdLabel.Location = new System.Drawing.Point(12, 88);
            this.StationIdLabel.Name = "StationIdLabel";
            this.StationIdLabel.Size = new System.Drawing.Size(140, 24);
            this.StationIdLabel.Text = "StationIdLabel";
            this.StationIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stationIdValue
            // 
            this.stationIdValue.Location = new System.Drawing.Point(160, 88);
            this.stationIdValue.Name = "stationIdValue";
            this.stationIdValue.Size = new System.Drawing.Size(428, 24);
            this.stationIdValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProductCodeLabel
            // 
            this.ProductCodeLabel.Location = new System.Drawing.Point(12, 120);
            this.ProductCodeLabel.Name = "ProductCodeLabel";
            this.ProductCodeLabel.Size = new System.Drawing.Size(140, 28);
            this.ProductCodeLabel.Text = "ProductCodeLabel";
            this.ProductCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // productCodeInput
            // 
            this.productCodeInput.Font = new System.Drawing.Font("Courier New", 9F);
            this.productCodeInput.Location = new System.Drawing.Point(160, 124);
            this.productCodeInput.MaxLength = 64;
            this.productCodeInput.Name = "productCodeInput";
            this.productCodeInput.Size = new System.Drawing.Size(300, 21);
            this.productCodeInput.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 158);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(576, 44);
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CreateKeyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.UserIdLabel);
            this.Controls.Add(this.userIdValue);
            this.Controls.Add(this.StationIdLabel);
            this.Controls.Add(this.stationIdValue);
            this.Controls.Add(this.ProductCodeLabel);
            this.Controls.Add(this.productCodeInput);
            this.Controls.Add(this.statusLabel);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "CreateKeyControl";
            this.Size = new System.Drawing.Size(600, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label HeaderLabel;
        private System.Windows.Forms.Label UserIdLabel;
        private System.Windows.Forms.Label userIdValue;
        private System.Windows.Forms.Label StationIdLabel;
        private System.Windows.Forms.Label stationIdValue;
        private System.Windows.Forms.Label ProductCodeLabel;
        private System.Windows.Forms.TextBox productCodeInput;
        private System.Windows.Forms.Label statusLabel;
    }
}
