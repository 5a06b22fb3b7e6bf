namespace ManagerUI.PresentationLayer.Hardware
{
    partial class BurnDongleDialog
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
            this.components = new System.ComponentModel.Container();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.HeaderText = new System.Windows.Forms.Label();
            this.DongleLabel = new System.Windows.Forms.Label();
            this.DongleBoxInput = new System.Windows.Forms.ComboBox();
            this.DonglePicture = new System.Windows.Forms.PictureBox();
            this.DongleDescription = new System.Windows.Forms.Label();
            this.ProductCodeLabel = new System.Windows.Forms.Label();
            this.ProductCodeInput = new System.Windows.Forms.TextBox();
            this.ProductCodePicture = new System.Windows.Forms.PictureBox();
            this.ProductCodeDescription = new System.Windows.Forms.Label();
            this.FooterText = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DonglePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductCodePicture)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel.Controls.Add(this.HeaderText, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.DongleLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.DongleBoxInput, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.DonglePicture, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.DongleDescription, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.ProductCodeLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.ProductCodeInput, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.ProductCodePicture, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.ProductCodeDescription, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.FooterText, 0, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(600, 270);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // HeaderText
            // 
            this.HeaderText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.HeaderText.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.HeaderText, 4);
            this.HeaderText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.HeaderText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HeaderText.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderText.Name = "HeaderText";
            this.HeaderText.TabIndex = 90;
            this.HeaderText.Text = "HeaderText";
            // 
            // DongleLabel
            // 
            this.DongleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DongleLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.DongleLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
            this.DongleLabel.Margin = new System.Windows.Forms.Padding(3);
            this.DongleLabel.Name = "DongleLabel";
            this.DongleLabel.TabIndex = 75;
            this.DongleLabel.Text = "DongleLabel";
            this.DongleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DongleBoxInput
            // 
            this.DongleBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DongleBoxInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DongleBoxInput.Font = new System.Drawing.Font("Arial", 9F);
            this.DongleBoxInput.FormattingEnabled = true;
            this.DongleBoxInput.Margin = new System.Windows.Forms.Padding(3);
            this.DongleBoxInput.Name = "DongleBoxInput";
            this.DongleBoxInput.Size = new System.Drawing.Size(294, 23);
            this.DongleBoxInput.TabIndex = 1;
            // 
            // DonglePicture
            // 
            this.DonglePicture.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.DonglePicture.Name = "DonglePicture";
            this.DonglePicture.Size = new System.Drawing.Size(16, 16);
            this.DonglePicture.TabIndex = 86;
            this.DonglePicture.TabStop = false;
            // 
            // DongleDescription
            // 
            this.DongleDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DongleDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.DongleDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.DongleDescription.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
            this.DongleDescription.Name = "DongleDescription";
            this.DongleDescription.TabIndex = 80;
            this.DongleDescription.Text = "DongleDescription";
            // 
            // ProductCodeLabel
            // 
            this.ProductCodeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductCodeLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.ProductCodeLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
            this.ProductCodeLabel.Margin = new System.Windows.Forms.Padding(3);
            this.ProductCodeLabel.Name = "ProductCodeLabel";
            this.ProductCodeLabel.TabIndex = 77;
            this.ProductCodeLabel.Text = "ProductCodeLabel";
            this.ProductCodeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ProductCodeInput
            // 
            this.ProductCodeInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProductCodeInput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProductCodeInput.Margin = new System.Windows.Forms.Padding(3);
            this.ProductCodeInput.MaxLength = 64;
            this.ProductCodeInput.Name = "ProductCodeInput";
            this.ProductCodeInput.Size = new System.Drawing.Size(294, 21);
            this.ProductCodeInput.TabIndex = 2;
            // 
            // ProductCodePicture
            // 
            this.ProductCodePicture.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.ProductCodePicture.Name = "ProductCodePicture";
            this.ProductCodePicture.Size = new System.Drawing.Size(16, 16);
            this.ProductCodePicture.TabIndex = 85;
            this.ProductCodePicture.TabStop = false;
            // 
            // ProductCodeDescription
            // 
            this.ProductCodeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductCodeDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.ProductCodeDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.ProductCodeDescription.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
            this.ProductCodeDescription.Name = "ProductCodeDescription";
            this.ProductCodeDescription.TabIndex = 81;
            this.ProductCodeDescription.Text = "ProductCodeDescription";
            // 
            // FooterText
            // 
            this.FooterText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.SetColumnSpan(this.FooterText, 4);
            this.FooterText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FooterText.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.FooterText.Name = "FooterText";
            this.FooterText.TabIndex = 91;
            this.FooterText.Text = "FooterText";
            this.FooterText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BurnDongleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "BurnDongleDialog";
            this.Size = new System.Drawing.Size(600, 270);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DonglePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductCodePicture)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label HeaderText;
        private System.Windows.Forms.Label DongleLabel;
        private System.Windows.Forms.ComboBox DongleBoxInput;
        private System.Windows.Forms.PictureBox DonglePicture;
        private System.Windows.Forms.Label DongleDescription;
        private System.Windows.Forms.Label ProductCodeLabel;
        private System.Windows.Forms.TextBox ProductCodeInput;
        private System.Windows.Forms.PictureBox ProductCodePicture;
        private System.Windows.Forms.Label ProductCodeDescription;
        private System.Windows.Forms.Label FooterText;
    }
}
