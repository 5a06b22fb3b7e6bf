namespace ManagerUI.PresentationLayer
{
	partial class RenewSubscriptionDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenewSubscriptionDialog));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.activateFromTextBox = new System.Windows.Forms.TextBox();
			this.selectKeyTextBox = new System.Windows.Forms.TextBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.activationCodeInput = new System.Windows.Forms.TextBox();
			this.activationCodeDescription = new System.Windows.Forms.Label();
			this.selectKeyDescription = new System.Windows.Forms.Label();
			this.activationCodeLabel = new System.Windows.Forms.Label();
			this.selectKeyLabel = new System.Windows.Forms.Label();
			this.HeaderText = new System.Windows.Forms.Label();
			this.selectProductLabel = new System.Windows.Forms.Label();
			this.selectProductTextBox = new System.Windows.Forms.TextBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.selectProductDescription = new System.Windows.Forms.Label();
			this.activateFromLabel = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.activateFromDescription = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.FooterText = new System.Windows.Forms.RichTextBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "not_ok");
			this.imageList.Images.SetKeyName(1, "ok");
			// 
			// activateFromTextBox
			// 
			this.activateFromTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activateFromTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.activateFromTextBox.Location = new System.Drawing.Point(153, 169);
			this.activateFromTextBox.Name = "activateFromTextBox";
			this.activateFromTextBox.ReadOnly = true;
			this.activateFromTextBox.Size = new System.Drawing.Size(344, 21);
			this.activateFromTextBox.TabIndex = 109;
			// 
			// selectKeyTextBox
			// 
			this.selectKeyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectKeyTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.selectKeyTextBox.Location = new System.Drawing.Point(153, 69);
			this.selectKeyTextBox.Name = "selectKeyTextBox";
			this.selectKeyTextBox.ReadOnly = true;
			this.selectKeyTextBox.Size = new System.Drawing.Size(344, 21);
			this.selectKeyTextBox.TabIndex = 100;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Location = new System.Drawing.Point(503, 69);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(14, 16);
			this.pictureBox2.TabIndex = 86;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(503, 219);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(14, 16);
			this.pictureBox1.TabIndex = 85;
			this.pictureBox1.TabStop = false;
			// 
			// activationCodeInput
			// 
			this.activationCodeInput.BackColor = System.Drawing.SystemColors.Window;
			this.activationCodeInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activationCodeInput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.activationCodeInput.Location = new System.Drawing.Point(153, 219);
			this.activationCodeInput.Name = "activationCodeInput";
			this.activationCodeInput.Size = new System.Drawing.Size(344, 21);
			this.activationCodeInput.TabIndex = 93;
			// 
			// activationCodeDescription
			// 
			this.activationCodeDescription.AutoSize = true;
			this.activationCodeDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activationCodeDescription.Font = new System.Drawing.Font("Arial", 8F);
			this.activationCodeDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
			this.activationCodeDescription.Location = new System.Drawing.Point(522, 216);
			this.activationCodeDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.activationCodeDescription.Name = "activationCodeDescription";
			this.activationCodeDescription.Size = new System.Drawing.Size(46, 50);
			this.activationCodeDescription.TabIndex = 81;
			this.activationCodeDescription.Text = "ProductCodeDescription";
			// 
			// selectKeyDescription
			// 
			this.selectKeyDescription.AutoSize = true;
			this.selectKeyDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectKeyDescription.Font = new System.Drawing.Font("Arial", 8F);
			this.selectKeyDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
			this.selectKeyDescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.selectKeyDescription.Location = new System.Drawing.Point(523, 69);
			this.selectKeyDescription.Margin = new System.Windows.Forms.Padding(3);
			this.selectKeyDescription.Name = "selectKeyDescription";
			this.selectKeyDescription.Size = new System.Drawing.Size(44, 44);
			this.selectKeyDescription.TabIndex = 80;
			this.selectKeyDescription.Text = "selectKeyDescription";
			// 
			// activationCodeLabel
			// 
			this.activationCodeLabel.AutoSize = true;
			this.activationCodeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activationCodeLabel.Font = new System.Drawing.Font("Arial", 10F);
			this.activationCodeLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
			this.activationCodeLabel.Location = new System.Drawing.Point(3, 219);
			this.activationCodeLabel.Margin = new System.Windows.Forms.Padding(3);
			this.activationCodeLabel.Name = "activationCodeLabel";
			this.activationCodeLabel.Size = new System.Drawing.Size(144, 44);
			this.activationCodeLabel.TabIndex = 77;
			this.activationCodeLabel.Text = "activationCodeLabel";
			this.activationCodeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			this.selectKeyLabel.Size = new System.Drawing.Size(144, 44);
			this.selectKeyLabel.TabIndex = 75;
			this.selectKeyLabel.Text = "selectKeyLabel";
			this.selectKeyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// HeaderText
			// 
			this.HeaderText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.HeaderText.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.HeaderText, 4);
			this.HeaderText.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.HeaderText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.HeaderText.Location = new System.Drawing.Point(236, 24);
			this.HeaderText.Margin = new System.Windows.Forms.Padding(0);
			this.HeaderText.Name = "HeaderText";
			this.HeaderText.Size = new System.Drawing.Size(97, 18);
			this.HeaderText.TabIndex = 90;
			this.HeaderText.Text = "headerLabel";
			// 
			// selectProductLabel
			// 
			this.selectProductLabel.AutoSize = true;
			this.selectProductLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectProductLabel.Font = new System.Drawing.Font("Arial", 10F);
			this.selectProductLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
			this.selectProductLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.selectProductLabel.Location = new System.Drawing.Point(3, 119);
			this.selectProductLabel.Margin = new System.Windows.Forms.Padding(3);
			this.selectProductLabel.Name = "selectProductLabel";
			this.selectProductLabel.Size = new System.Drawing.Size(144, 44);
			this.selectProductLabel.TabIndex = 101;
			this.selectProductLabel.Text = "selectProductLabel";
			this.selectProductLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// selectProductTextBox
			// 
			this.selectProductTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectProductTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.selectProductTextBox.Location = new System.Drawing.Point(153, 119);
			this.selectProductTextBox.Name = "selectProductTextBox";
			this.selectProductTextBox.ReadOnly = true;
			this.selectProductTextBox.Size = new System.Drawing.Size(344, 21);
			this.selectProductTextBox.TabIndex = 102;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Location = new System.Drawing.Point(503, 119);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(14, 16);
			this.pictureBox3.TabIndex = 103;
			this.pictureBox3.TabStop = false;
			// 
			// selectProductDescription
			// 
			this.selectProductDescription.AutoSize = true;
			this.selectProductDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectProductDescription.Font = new System.Drawing.Font("Arial", 8F);
			this.selectProductDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
			this.selectProductDescription.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.selectProductDescription.Location = new System.Drawing.Point(523, 119);
			this.selectProductDescription.Margin = new System.Windows.Forms.Padding(3);
			this.selectProductDescription.Name = "selectProductDescription";
			this.selectProductDescription.Size = new System.Drawing.Size(44, 44);
			this.selectProductDescription.TabIndex = 104;
			this.selectProductDescription.Text = "selectProductDescription";
			// 
			// activateFromLabel
			// 
			this.activateFromLabel.AutoSize = true;
			this.activateFromLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activateFromLabel.Font = new System.Drawing.Font("Arial", 10F);
			this.activateFromLabel.ForeColor = System.Drawing.Color.FromArgb(114, 112, 113);
			this.activateFromLabel.Location = new System.Drawing.Point(3, 169);
			this.activateFromLabel.Margin = new System.Windows.Forms.Padding(3);
			this.activateFromLabel.Name = "activateFromLabel";
			this.activateFromLabel.Size = new System.Drawing.Size(144, 44);
			this.activateFromLabel.TabIndex = 105;
			this.activateFromLabel.Text = "activateFromLabel";
			this.activateFromLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(503, 169);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(14, 16);
			this.pictureBox4.TabIndex = 107;
			this.pictureBox4.TabStop = false;
			// 
			// activateFromDescription
			// 
			this.activateFromDescription.AutoSize = true;
			this.activateFromDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.activateFromDescription.Font = new System.Drawing.Font("Arial", 8F);
			this.activateFromDescription.ForeColor = System.Drawing.Color.FromArgb(108, 106, 107);
			this.activateFromDescription.Location = new System.Drawing.Point(522, 166);
			this.activateFromDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.activateFromDescription.Name = "activateFromDescription";
			this.activateFromDescription.Size = new System.Drawing.Size(46, 50);
			this.activateFromDescription.TabIndex = 108;
			this.activateFromDescription.Text = "activateFromDescription";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.tableLayoutPanel2.ColumnCount = 6;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.activateFromDescription, 3, 3);
			this.tableLayoutPanel2.Controls.Add(this.pictureBox4, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.activateFromLabel, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.selectProductDescription, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.pictureBox3, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.selectProductTextBox, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.selectProductLabel, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.HeaderText, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.selectKeyLabel, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.activationCodeLabel, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.selectKeyDescription, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.activationCodeDescription, 3, 4);
			this.tableLayoutPanel2.Controls.Add(this.activationCodeInput, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 2, 4);
			this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.selectKeyTextBox, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.activateFromTextBox, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 6);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 7;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(610, 366);
			this.tableLayoutPanel2.TabIndex = 2;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoScrollMargin = new System.Drawing.Size(5, 5);
			this.tableLayoutPanel2.SetColumnSpan(this.panel1, 6);
			this.panel1.Controls.Add(this.FooterText);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 269);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(604, 94);
			this.panel1.TabIndex = 110;
			// 
			// FooterText
			// 
			this.FooterText.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.FooterText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.FooterText.CausesValidation = false;
			this.FooterText.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.FooterText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FooterText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FooterText.Location = new System.Drawing.Point(0, 0);
			this.FooterText.Name = "FooterText";
			this.FooterText.ReadOnly = true;
			this.FooterText.Size = new System.Drawing.Size(604, 94);
			this.FooterText.TabIndex = 0;
			this.FooterText.TabStop = false;
			this.FooterText.Text = "";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			// 
			// RenewSubscriptionDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "RenewSubscriptionDialog";
			this.Size = new System.Drawing.Size(610, 366);
			this.Load += new System.EventHandler(this.RenewSubscriptionDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.TextBox activateFromTextBox;
		private System.Windows.Forms.TextBox selectKeyTextBox;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox activationCodeInput;
		private System.Windows.Forms.Label activationCodeDescription;
		private System.Windows.Forms.Label selectKeyDescription;
		private System.Windows.Forms.Label activationCodeLabel;
		private System.Windows.Forms.Label selectKeyLabel;
		private System.Windows.Forms.Label HeaderText;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label activateFromDescription;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label activateFromLabel;
		private System.Windows.Forms.Label selectProductDescription;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.TextBox selectProductTextBox;
		private System.Windows.Forms.Label selectProductLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RichTextBox FooterText;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	}
}
