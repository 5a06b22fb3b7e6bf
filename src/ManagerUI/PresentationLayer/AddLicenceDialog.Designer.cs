namespace ManagerUI.PresentationLayer
{
    partial class AddLicenceDialog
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
            this.HeaderLabel = new System.Windows.Forms.Label();
            this.DongleLabel = new System.Windows.Forms.Label();
            this.dongleBox = new System.Windows.Forms.ComboBox();
            this.ProductCodeLabel = new System.Windows.Forms.Label();
            this.productCodeBox = new System.Windows.Forms.TextBox();
            this.DateFromLabel = new System.Windows.Forms.Label();
            this.dateFromPicker = new System.Windows.Forms.DateTimePicker();
            this.messageLabel = new System.Windows.Forms.Label();
            this.acceptButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.HeaderLabel.Location = new System.Drawing.Point(12, 9);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new System.Drawing.Size(456, 36);
            // 
            // DongleLabel
            // 
            this.DongleLabel.AutoSize = true;
            this.DongleLabel.Location = new System.Drawing.Point(12, 58);
            this.DongleLabel.Name = "DongleLabel";
            // 
            // dongleBox
            // 
            this.dongleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dongleBox.Location = new System.Drawing.Point(160, 55);
            this.dongleBox.Name = "dongleBox";
            this.dongleBox.Size = new System.Drawing.Size(308, 21);
            this.dongleBox.TabIndex = 0;
            // 
            // ProductCodeLabel
            // 
            this.ProductCodeLabel.AutoSize = true;
            this.ProductCodeLabel.Location = new System.Drawing.Point(12, 90);
            this.ProductCodeLabel.Name = "ProductCodeLabel";
            // 
            // productCodeBox
            // 
            this.productCodeBox.Location = new System.Drawing.Point(160, 87);
            this.productCodeBox.Name = "productCodeBox";
            this.productCodeBox.Size = new System.Drawing.Size(308, 20);
            this.productCodeBox.TabIndex = 1;
            // 
            // DateFromLabel
            // 
            this.DateFromLabel.AutoSize = true;
            this.DateFromLabel.Location = new System.Drawing.Point(12, 122);
            this.DateFromLabel.Name = "DateFromLabel";
            // 
            // dateFromPicker
            // 
            this.dateFromPicker.Checked = false;
            this.dateFromPicker.Location = new System.Drawing.Point(160, 119);
            this.dateFromPicker.Name = "dateFromPicker";
            this.dateFromPicker.ShowCheckBox = true;
            this.dateFromPicker.Size = new System.Drawing.Size(200, 20);
            this.dateFromPicker.TabIndex = 2;
            // 
            // messageLabel
            // 
            this.messageLabel.ForeColor = System.Drawing.Color.Red;
            this.messageLabel.Location = new System.Drawing.Point(12, 150);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(456, 36);
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(252, 194);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(105, 28);
            this.acceptButton.TabIndex = 3;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(363, 194);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(105, 28);
            this.cancelButton.TabIndex = 4;
            // 
            // AddLicenceDialog
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(480, 234);
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.DongleLabel);
            this.Controls.Add(this.dongleBox);
            this.Controls.Add(this.ProductCodeLabel);
            this.Controls.Add(this.productCodeBox);
            this.Controls.Add(this.DateFromLabel);
            this.Controls.Add(this.dateFromPicker);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddLicenceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label HeaderLabel;
        private System.Windows.Forms.Label DongleLabel;
        private System.Windows.Forms.ComboBox dongleBox;
        private System.Windows.Forms.Label ProductCodeLabel;
        private System.Windows.Forms.TextBox productCodeBox;
        private System.Windows.Forms.Label DateFromLabel;
        private System.Windows.Forms.DateTimePicker dateFromPicker;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
