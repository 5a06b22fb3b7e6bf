namespace ManagerUI.PresentationLayer
{
    partial class UpdateDongleDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateDongleDialog));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.FooterText = new System.Windows.Forms.Label();
            this.HeaderText = new System.Windows.Forms.Label();
            this.DongleLabel = new System.Windows.Forms.Label();
            this.DongleDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.DongleBoxInput = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "not_ok");
            this.imageList.Images.SetKeyName(1, "ok");
            // 
            // FooterText
            // 
            this.FooterText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.FooterText.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.FooterText, 4);
            this.FooterText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FooterText.Location = new System.Drawing.Point(269, 161);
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
            this.HeaderText.Location = new System.Drawing.Point(251, 26);
            this.HeaderText.Margin = new System.Windows.Forms.Padding(0);
            this.HeaderText.Name = "HeaderText";
            this.HeaderText.Size = new System.Drawing.Size(97, 18);
            this.HeaderText.TabIndex = 90;
            this.HeaderText.Text = "headerLabel";
            // 
            // DongleLabel
            // 
            this.DongleLabel.AutoSize = true;
            this.DongleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DongleLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.DongleLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
            this.DongleLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DongleLabel.Location = new System.Drawing.Point(2, 70);
            this.DongleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DongleLabel.Name = "DongleLabel";
            this.DongleLabel.Size = new System.Drawing.Size(146, 28);
            this.DongleLabel.TabIndex = 75;
            this.DongleLabel.Text = "DongleLabel";
            this.DongleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DongleDescription
            // 
            this.DongleDescription.AutoSize = true;
            this.DongleDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DongleDescription.Font = new System.Drawing.Font("Arial", 8F);
            this.DongleDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
            this.DongleDescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DongleDescription.Location = new System.Drawing.Point(472, 70);
            this.DongleDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DongleDescription.Name = "DongleDescription";
            this.DongleDescription.Size = new System.Drawing.Size(126, 28);
            this.DongleDescription.TabIndex = 80;
            this.DongleDescription.Text = "DongleDescription";
            this.DongleDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.Controls.Add(this.FooterText, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.HeaderText, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.DongleLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.DongleDescription, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.DongleBoxInput, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 2, 1);
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(600, 218);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // DongleBoxInput
            // 
            this.DongleBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DongleBoxInput.BackColor = System.Drawing.Color.FromArgb(237, 237, 237);
            this.DongleBoxInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DongleBoxInput.Font = new System.Drawing.Font("Arial", 9F);
            this.DongleBoxInput.FormattingEnabled = true;
            this.DongleBoxInput.Location = new System.Drawing.Point(150, 72);
            this.DongleBoxInput.Margin = new System.Windows.Forms.Padding(0);
            this.DongleBoxInput.Name = "DongleBoxInput";
            this.DongleBoxInput.Size = new System.Drawing.Size(300, 23);
            this.DongleBoxInput.TabIndex = 92;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.Location = new System.Drawing.Point(452, 76);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 86;
            this.pictureBox2.TabStop = false;
            // 
            // UpdateDongleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "UpdateDongleDialog";
            this.Size = new System.Drawing.Size(600, 266);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label FooterText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label HeaderText;
        private System.Windows.Forms.Label DongleLabel;
        private System.Windows.Forms.Label DongleDescription;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox DongleBoxInput;
    }
}
