namespace ManagerUI.PresentationLayer.Hardware
{
    partial class HwSaveFileDialog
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
            this.selectKeyLabel = new System.Windows.Forms.Label();
            this.keyNumberTextBox = new System.Windows.Forms.TextBox();
            this.selectKeyButton = new System.Windows.Forms.Button();
            this.keyPicture = new System.Windows.Forms.PictureBox();
            this.selectKeyDescription = new System.Windows.Forms.Label();
            this.selectFolderLabel = new System.Windows.Forms.Label();
            this.selectFolderInput = new System.Windows.Forms.TextBox();
            this.selectFolderBrowser = new System.Windows.Forms.Button();
            this.folderPicture = new System.Windows.Forms.PictureBox();
            this.selectFolderDescription = new System.Windows.Forms.Label();
            this.FooterText = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.keyPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPicture)).BeginInit();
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
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel.Controls.Add(this.HeaderText, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.selectKeyLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.keyNumberTextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.selectKeyButton, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.keyPicture, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.selectKeyDescription, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.selectFolderLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.selectFolderInput, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.selectFolderBrowser, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.folderPicture, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.selectFolderDescription, 4, 2);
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
            this.tableLayoutPanel.SetColumnSpan(this.HeaderText, 5);
            this.HeaderText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.HeaderText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HeaderText.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderText.Name = "HeaderText";
            this.HeaderText.TabIndex = 90;
            this.HeaderText.Text = "HeaderText";
            // 
            // selectKeyLabel
            // 
            this.selectKeyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectKeyLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.selectKeyLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
            this.selectKeyLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectKeyLabel.Name = "selectKeyLabel";
            this.selectKeyLabel.TabIndex = 75;
            this.selectKeyLabel.Text = "selectKeyLabel";
            this.selectKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // keyNumberTextBox
            // 
            this.keyNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keyNumberTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.keyNumberTextBox.Margin = new System.Windows.Forms.Padding(3);
            this.keyNumberTextBox.MaxLength = 19;
            this.keyNumberTextBox.Name = "keyNumberTextBox";
            this.keyNumberTextBox.Size = new System.Drawing.Size(244, 21);
            this.keyNumberTextBox.TabIndex = 1;
            // 
            // selectKeyButton
            // 
            this.selectKeyButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
            this.selectKeyButton.Name = "selectKeyButton";
            this.selectKeyButton.Size = new System.Drawing.Size(26, 21);
            this.selectKeyButton.TabIndex = 2;
            this.selectKeyButton.Text = "...";
            this.selectKeyButton.UseVisualStyleBackColor = true;
            // 
            // keyPicture
            // 
            this.keyPicture.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.keyPicture.Name = "keyPicture";
            this.keyPicture.Size = new System.Drawing.Size(16, 16);
            this.keyPicture.TabIndex = 86;
            this.keyPicture.TabStop = false;
            // 
            // selectKeyDescription
            // 
            this.selectKeyDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectKeyDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.selectKeyDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.selectKeyDescription.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
            this.selectKeyDescription.Name = "selectKeyDescription";
            this.selectKeyDescription.TabIndex = 80;
            this.selectKeyDescription.Text = "selectKeyDescription";
            // 
            // selectFolderLabel
            // 
            this.selectFolderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectFolderLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.selectFolderLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
            this.selectFolderLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectFolderLabel.Name = "selectFolderLabel";
            this.selectFolderLabel.TabIndex = 96;
            this.selectFolderLabel.Text = "selectFolderLabel";
            this.selectFolderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // selectFolderInput
            // 
            this.selectFolderInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectFolderInput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.selectFolderInput.Margin = new System.Windows.Forms.Padding(3);
            this.selectFolderInput.Name = "selectFolderInput";
            this.selectFolderInput.Size = new System.Drawing.Size(244, 21);
            this.selectFolderInput.TabIndex = 3;
            // 
            // selectFolderBrowser
            // 
            this.selectFolderBrowser.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
            this.selectFolderBrowser.Name = "selectFolderBrowser";
            this.selectFolderBrowser.Size = new System.Drawing.Size(26, 21);
            this.selectFolderBrowser.TabIndex = 4;
            this.selectFolderBrowser.Text = "...";
            this.selectFolderBrowser.UseVisualStyleBackColor = true;
            // 
            // folderPicture
            // 
            this.folderPicture.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.folderPicture.Name = "folderPicture";
            this.folderPicture.Size = new System.Drawing.Size(16, 16);
            this.folderPicture.TabIndex = 87;
            this.folderPicture.TabStop = false;
            // 
            // selectFolderDescription
            // 
            this.selectFolderDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectFolderDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.selectFolderDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.selectFolderDescription.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
            this.selectFolderDescription.Name = "selectFolderDescription";
            this.selectFolderDescription.TabIndex = 97;
            this.selectFolderDescription.Text = "selectFolderDescription";
            // 
            // FooterText
            // 
            this.FooterText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.SetColumnSpan(this.FooterText, 5);
            this.FooterText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FooterText.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.FooterText.Name = "FooterText";
            this.FooterText.TabIndex = 91;
            this.FooterText.Text = "FooterText";
            this.FooterText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HwSaveFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "HwSaveFileDialog";
            this.Size = new System.Drawing.Size(600, 270);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.keyPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPicture)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label HeaderText;
        private System.Windows.Forms.Label selectKeyLabel;
        private System.Windows.Forms.TextBox keyNumberTextBox;
        private System.Windows.Forms.Button selectKeyButton;
        private System.Windows.Forms.PictureBox keyPicture;
        private System.Windows.Forms.Label selectKeyDescription;
        private System.Windows.Forms.Label selectFolderLabel;
        private System.Windows.Forms.TextBox selectFolderInput;
        private System.Windows.Forms.Button selectFolderBrowser;
        private System.Windows.Forms.PictureBox folderPicture;
        private System.Windows.Forms.Label selectFolderDescription;
        private System.Windows.Forms.Label FooterText;
    }
}
