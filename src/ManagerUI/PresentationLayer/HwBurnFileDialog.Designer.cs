namespace ManagerUI.PresentationLayer
{
    partial class HwBurnFileDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HwBurnFileDialog));
            this.selectFolderBrowser = new System.Windows.Forms.Button();
            this.keyNumberTextBox = new System.Windows.Forms.TextBox();
            this.selectKeyButton = new System.Windows.Forms.Button();
            this.selectFolderInput = new System.Windows.Forms.TextBox();
            this.selectFolderDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.selectFolderLabel = new System.Windows.Forms.Label();
            this.FooterText = new System.Windows.Forms.Label();
            this.HeaderText = new System.Windows.Forms.Label();
            this.selectKeyLabel = new System.Windows.Forms.Label();
            this.selectKeyDescription = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectFolderBrowser
            // 
            this.selectFolderBrowser.Dock = System.Windows.Forms.DockStyle.Right;
            this.selectFolderBrowser.Location = new System.Drawing.Point(221, 3);
            this.selectFolderBrowser.MaximumSize = new System.Drawing.Size(0, 20);
            this.selectFolderBrowser.MinimumSize = new System.Drawing.Size(26, 20);
            this.selectFolderBrowser.Name = "selectFolderBrowser";
            this.selectFolderBrowser.Size = new System.Drawing.Size(26, 20);
            this.selectFolderBrowser.TabIndex = 1;
            this.selectFolderBrowser.Text = "...";
            this.selectFolderBrowser.UseVisualStyleBackColor = true;
            this.selectFolderBrowser.Click += new System.EventHandler(this.selectFolderBrowser_Click);
            // 
            // keyNumberTextBox
            // 
            this.keyNumberTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.keyNumberTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.keyNumberTextBox.Location = new System.Drawing.Point(3, 3);
            this.keyNumberTextBox.Name = "keyNumberTextBox";
            this.keyNumberTextBox.Size = new System.Drawing.Size(212, 21);
            this.keyNumberTextBox.TabIndex = 0;
            // 
            // selectKeyButton
            // 
            this.selectKeyButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.selectKeyButton.Location = new System.Drawing.Point(221, 3);
            this.selectKeyButton.MaximumSize = new System.Drawing.Size(0, 20);
            this.selectKeyButton.MinimumSize = new System.Drawing.Size(26, 20);
            this.selectKeyButton.Name = "selectKeyButton";
            this.selectKeyButton.Size = new System.Drawing.Size(26, 20);
            this.selectKeyButton.TabIndex = 1;
            this.selectKeyButton.Text = "...";
            this.selectKeyButton.UseVisualStyleBackColor = true;
            // 
            // selectFolderInput
            // 
            this.selectFolderInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectFolderInput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.selectFolderInput.Location = new System.Drawing.Point(3, 3);
            this.selectFolderInput.Name = "selectFolderInput";
            this.selectFolderInput.Size = new System.Drawing.Size(212, 21);
            this.selectFolderInput.TabIndex = 0;
            this.selectFolderInput.TextChanged += new System.EventHandler(this.selectFolderInput_TextChanged);
            // 
            // selectFolderDescription
            // 
            this.selectFolderDescription.AutoSize = true;
            this.selectFolderDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectFolderDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.selectFolderDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.selectFolderDescription.Location = new System.Drawing.Point(422, 126);
            this.selectFolderDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.selectFolderDescription.Name = "selectFolderDescription";
            this.selectFolderDescription.Size = new System.Drawing.Size(126, 40);
            this.selectFolderDescription.TabIndex = 97;
            this.selectFolderDescription.Text = "selectFolderDescription";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.Controls.Add(this.selectFolderDescription, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.selectFolderLabel, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.FooterText, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.HeaderText, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.selectKeyLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.selectKeyDescription, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(550, 266);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // selectFolderLabel
            // 
            this.selectFolderLabel.AutoSize = true;
            this.selectFolderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectFolderLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.selectFolderLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
            this.selectFolderLabel.Location = new System.Drawing.Point(3, 129);
            this.selectFolderLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectFolderLabel.Name = "selectFolderLabel";
            this.selectFolderLabel.Size = new System.Drawing.Size(144, 34);
            this.selectFolderLabel.TabIndex = 96;
            this.selectFolderLabel.Text = "selectFolderLabel";
            this.selectFolderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // FooterText
            // 
            this.FooterText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.FooterText.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.FooterText, 4);
            this.FooterText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FooterText.Location = new System.Drawing.Point(244, 209);
            this.FooterText.Margin = new System.Windows.Forms.Padding(0);
            this.FooterText.Name = "FooterText";
            this.FooterText.Size = new System.Drawing.Size(62, 14);
            this.FooterText.TabIndex = 91;
            this.FooterText.Text = "footerLabel";
            this.FooterText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeaderText
            // 
            this.HeaderText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.HeaderText.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.HeaderText, 4);
            this.HeaderText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.HeaderText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.HeaderText.Location = new System.Drawing.Point(226, 24);
            this.HeaderText.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderText.Name = "HeaderText";
            this.HeaderText.Size = new System.Drawing.Size(97, 18);
            this.HeaderText.TabIndex = 90;
            this.HeaderText.Text = "headerLabel";
            // 
            // selectKeyLabel
            // 
            this.selectKeyLabel.AutoSize = true;
            this.selectKeyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectKeyLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.selectKeyLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
            this.selectKeyLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.selectKeyLabel.Location = new System.Drawing.Point(3, 69);
            this.selectKeyLabel.Margin = new System.Windows.Forms.Padding(3);
            this.selectKeyLabel.Name = "selectKeyLabel";
            this.selectKeyLabel.Size = new System.Drawing.Size(144, 54);
            this.selectKeyLabel.TabIndex = 75;
            this.selectKeyLabel.Text = "selectKeyLabel";
            this.selectKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // selectKeyDescription
            // 
            this.selectKeyDescription.AutoSize = true;
            this.selectKeyDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectKeyDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.selectKeyDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.selectKeyDescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectKeyDescription.Location = new System.Drawing.Point(423, 69);
            this.selectKeyDescription.Margin = new System.Windows.Forms.Padding(3);
            this.selectKeyDescription.Name = "selectKeyDescription";
            this.selectKeyDescription.Size = new System.Drawing.Size(124, 54);
            this.selectKeyDescription.TabIndex = 80;
            this.selectKeyDescription.Text = "selectKeyDescription";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(403, 69);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(14, 16);
            this.pictureBox2.TabIndex = 86;
            this.pictureBox2.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.keyNumberTextBox);
            this.flowLayoutPanel1.Controls.Add(this.selectKeyButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(150, 66);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(250, 26);
            this.flowLayoutPanel1.TabIndex = 94;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.selectFolderInput);
            this.flowLayoutPanel2.Controls.Add(this.selectFolderBrowser);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(150, 126);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(250, 26);
            this.flowLayoutPanel2.TabIndex = 95;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "not_ok");
            this.imageList.Images.SetKeyName(1, "ok");
            // 
            // HwBurnFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "HwBurnFileDialog";
            this.Size = new System.Drawing.Size(550, 266);
            this.Load += new System.EventHandler(this.HwBurnFileDialog_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button selectFolderBrowser;
        private System.Windows.Forms.TextBox keyNumberTextBox;
        private System.Windows.Forms.Button selectKeyButton;
        private System.Windows.Forms.TextBox selectFolderInput;
        private System.Windows.Forms.Label selectFolderDescription;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label selectFolderLabel;
        private System.Windows.Forms.Label FooterText;
        private System.Windows.Forms.Label HeaderText;
        private System.Windows.Forms.Label selectKeyLabel;
        private System.Windows.Forms.Label selectKeyDescription;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.ImageList imageList;
    }
}
