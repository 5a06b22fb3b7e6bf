namespace ManagerUI.Documents.ViewDongle
{
    partial class KeyInfoDialog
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

        private static System.Windows.Forms.Label CaptionLabel(string name)
        {
            return new System.Windows.Forms.Label
            {
                Name = name,
                Text = name,
                Dock = System.Windows.Forms.DockStyle.Fill,
                ForeColor = System.Drawing.Color.FromArgb(114, 112, 113),
                TextAlign = System.Drawing.ContentAlignment.MiddleRight
            };
        }

        private static System.Windows.Forms.Label ValueLabel(string name)
        {
            return new System.Windows.Forms.Label
            {
                Name = name,
                Dock = System.Windows.Forms.DockStyle.Fill,
                AutoEllipsis = true,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft
            };
        }

        private static System.Windows.Forms.TableLayoutPanel PairTable(string name, int rows)
        {
            var table = new System.Windows.Forms.TableLayoutPanel
            {
                Name = name,
                ColumnCount = 2,
                RowCount = rows,
                Dock = System.Windows.Forms.DockStyle.Top,
                Height = rows * 26 + 8,
                Padding = new System.Windows.Forms.Padding(4)
            };
            table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            for (int i = 0; i < rows; i++)
                table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            return table;
        }

        private void InitializeComponent()
        {
            this.keyTabs = new System.Windows.Forms.TabControl();
            this.GeneralTab = new System.Windows.Forms.TabPage();
            this.ProductsTab = new System.Windows.Forms.TabPage();
            this.TimespanTab = new System.Windows.Forms.TabPage();
            this.generalTable = PairTable("generalTable", 4);
            this.timespanTable = PairTable("timespanTable", 5);
            this.GeneralTab_TypeLabel = CaptionLabel("GeneralTab_TypeLabel");
            this.GeneralTab_StatusLabel = CaptionLabel("GeneralTab_StatusLabel");
            this.GeneralTab_Id = CaptionLabel("GeneralTab_Id");
            this.GeneralTab_State = CaptionLabel("GeneralTab_State");
            this.keyTypeValue = ValueLabel("keyTypeValue");
            this.keyStatusValue = ValueLabel("keyStatusValue");
            this.keyIdValue = ValueLabel("keyIdValue");
            this.keyStateValue = ValueLabel("keyStateValue");
            this.TimespanTab_CreatedLabel = CaptionLabel("TimespanTab_CreatedLabel");
            this.TimespanTab_UpdateLabel = CaptionLabel("TimespanTab_UpdateLabel");
            this.TimespanTab_ExpiresLabel = CaptionLabel("TimespanTab_ExpiresLabel");
            this.TimespanTab_LifetimeLabel = CaptionLabel("TimespanTab_LifetimeLabel");
            this.TimespanTab_TimeLeftLabel = CaptionLabel("TimespanTab_TimeLeftLabel");
            this.createdValue = ValueLabel("createdValue");
            this.updatedValue = ValueLabel("updatedValue");
            this.expiresValue = ValueLabel("expiresValue");
            this.untilValue = ValueLabel("untilValue");
            this.timeLeftValue = ValueLabel("timeLeftValue");
            this.productList = new System.Windows.Forms.ListView();
            this.productNameColumn = new System.Windows.Forms.ColumnHeader();
            this.productUsersColumn = new System.Windows.Forms.ColumnHeader();
            this.okButton = new System.Windows.Forms.Button();
            this.keyTabs.SuspendLayout();
            this.GeneralTab.SuspendLayout();
            this.ProductsTab.SuspendLayout();
            this.TimespanTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // keyTabs
            // 
            this.keyTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keyTabs.Controls.Add(this.GeneralTab);
            this.keyTabs.Controls.Add(this.ProductsTab);
            this.keyTabs.Controls.Add(this.TimespanTab);
            this.keyTabs.Location = new System.Drawing.Point(8, 8);
            this.keyTabs.Name = "keyTabs";
            this.keyTabs.SelectedIndex = 0;
            this.keyTabs.Size = new System.Drawing.Size(418, 240);
            this.keyTabs.TabIndex = 0;
            // 
            // GeneralTab
            // 
            this.generalTable.Controls.Add(this.GeneralTab_TypeLabel, 0, 0);
            this.generalTable.Controls.Add(this.keyTypeValue, 1, 0);
            this.generalTable.Controls.Add(this.GeneralTab_StatusLabel, 0, 1);
            this.generalTable.Controls.Add(this.keyStatusValue, 1, 1);
            this.generalTable.Controls.Add(this.GeneralTab_Id, 0, 2);
            this.generalTable.Controls.Add(this.keyIdValue, 1, 2);
            this.generalTable.Controls.Add(this.GeneralTab_State, 0, 3);
            this.generalTable.Controls.Add(this.keyStateValue, 1, 3);
            this.GeneralTab.Controls.Add(this.generalTable);
            this.GeneralTab.Name = "GeneralTab";
            this.GeneralTab.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralTab.TabIndex = 0;
            this.GeneralTab.Text = "GeneralTab";
            this.GeneralTab.UseVisualStyleBackColor = true;
            // 
            // ProductsTab
            // 
            this.productList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.productNameColumn,
            this.productUsersColumn});
            this.productList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productList.FullRowSelect = true;
            this.productList.HideSelection = false;
            this.productList.MultiSelect = false;
            this.productList.Name = "productList";
            this.productList.TabIndex = 0;
            this.productList.UseCompatibleStateImageBehavior = false;
            this.productList.View = System.Windows.Forms.View.Details;
            this.productNameColumn.Width = 290;
            this.productUsersColumn.Width = 90;
            this.productUsersColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ProductsTab.Controls.Add(this.productList);
            this.ProductsTab.Name = "ProductsTab";
            this.ProductsTab.Padding = new System.Windows.Forms.Padding(3);
            this.ProductsTab.TabIndex = 1;
            this.ProductsTab.Text = "ProductsTab";
            this.ProductsTab.UseVisualStyleBackColor = true;
            // 
            // TimespanTab
            // 
            this.timespanTable.Controls.Add(this.TimespanTab_CreatedLabel, 0, 0);
            this.timespanTable.Controls.Add(this.createdValue, 1, 0);
            this.timespanTable.Controls.Add(this.TimespanTab_UpdateLabel, 0, 1);
            this.timespanTable.Controls.Add(this.updatedValue, 1, 1);
            this.timespanTable.Controls.Add(this.TimespanTab_ExpiresLabel, 0, 2);
            this.timespanTable.Controls.Add(this.expiresValue, 1, 2);
            this.timespanTable.Controls.Add(this.TimespanTab_LifetimeLabel, 0, 3);
            this.timespanTable.Controls.Add(this.untilValue, 1, 3);
            this.timespanTable.Controls.Add(this.TimespanTab_TimeLeftLabel, 0, 4);
            this.timespanTable.Controls.Add(this.timeLeftValue, 1, 4);
            this.TimespanTab.Controls.Add(this.timespanTable);
            this.TimespanTab.Name = "TimespanTab";
            this.TimespanTab.Padding = new System.Windows.Forms.Padding(3);
            this.TimespanTab.TabIndex = 2;
            this.TimespanTab.Text = "TimespanTab";
            this.TimespanTab.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(346, 256);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // KeyInfoDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 289);
            this.Controls.Add(this.keyTabs);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyInfoDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KeyInfoDialog";
            this.keyTabs.ResumeLayout(false);
            this.GeneralTab.ResumeLayout(false);
            this.ProductsTab.ResumeLayout(false);
            this.TimespanTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl keyTabs;
        private System.Windows.Forms.TabPage GeneralTab;
        private System.Windows.Forms.TabPage ProductsTab;
        private System.Windows.Forms.TabPage TimespanTab;
        private System.Windows.Forms.TableLayoutPanel generalTable;
        private System.Windows.Forms.TableLayoutPanel timespanTable;
        private System.Windows.Forms.Label GeneralTab_TypeLabel;
        private System.Windows.Forms.Label GeneralTab_StatusLabel;
        private System.Windows.Forms.Label GeneralTab_Id;
        private System.Windows.Forms.Label GeneralTab_State;
        private System.Windows.Forms.Label keyTypeValue;
        private System.Windows.Forms.Label keyStatusValue;
        private System.Windows.Forms.Label keyIdValue;
        private System.Windows.Forms.Label keyStateValue;
        private System.Windows.Forms.Label TimespanTab_CreatedLabel;
        private System.Windows.Forms.Label TimespanTab_UpdateLabel;
        private System.Windows.Forms.Label TimespanTab_ExpiresLabel;
        private System.Windows.Forms.Label TimespanTab_LifetimeLabel;
        private System.Windows.Forms.Label TimespanTab_TimeLeftLabel;
        private System.Windows.Forms.Label createdValue;
        private System.Windows.Forms.Label updatedValue;
        private System.Windows.Forms.Label expiresValue;
        private System.Windows.Forms.Label untilValue;
        private System.Windows.Forms.Label timeLeftValue;
        private System.Windows.Forms.ListView productList;
        private System.Windows.Forms.ColumnHeader productNameColumn;
        private System.Windows.Forms.ColumnHeader productUsersColumn;
        private System.Windows.Forms.Button okButton;
    }
}
