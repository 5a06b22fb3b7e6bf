namespace ManagerUI.PresentationLayer
{
    partial class MainWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItem_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools_RegisterUser = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools_ManageStation = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools_ManageLicences = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Tools_SendCodeWord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Tools_HwDongle = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools_HwActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools_HwSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools_HwBurnFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Tools_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.Tools_InitUser = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_AppInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.console_panel = new System.Windows.Forms.Panel();
            this.table_layout = new System.Windows.Forms.TableLayoutPanel();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.hideConsoleButton = new System.Windows.Forms.Button();
            this.view_panel = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.table_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Tools,
            this.MenuItem_Help});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1013, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuItem_Tools
            // 
            this.MenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tools_RegisterUser,
            this.Tools_ManageStation,
            this.Tools_ManageLicences,
            this.toolStripSeparator1,
            this.Tools_SendCodeWord,
            this.toolStripSeparator3,
            this.Tools_HwDongle,
            this.toolStripSeparator2,
            this.Tools_Settings,
            this.Tools_InitUser});
            this.MenuItem_Tools.Name = "MenuItem_Tools";
            this.MenuItem_Tools.Size = new System.Drawing.Size(95, 20);
            this.MenuItem_Tools.Text = "Инструменты";
            // 
            // Tools_RegisterUser
            // 
            this.Tools_RegisterUser.Name = "Tools_RegisterUser";
            this.Tools_RegisterUser.Size = new System.Drawing.Size(199, 22);
            this.Tools_RegisterUser.Text = "Register User";
            this.Tools_RegisterUser.Click += new System.EventHandler(this.registerUserToolStripMenuItem_Click_2);
            // 
            // Tools_ManageStation
            // 
            this.Tools_ManageStation.Name = "Tools_ManageStation";
            this.Tools_ManageStation.Size = new System.Drawing.Size(199, 22);
            this.Tools_ManageStation.Text = "Manage Station";
            this.Tools_ManageStation.Click += new System.EventHandler(this.registerStationToolStripMenuItem_Click_1);
            // 
            // Tools_ManageLicences
            // 
            this.Tools_ManageLicences.Name = "Tools_ManageLicences";
            this.Tools_ManageLicences.Size = new System.Drawing.Size(199, 22);
            this.Tools_ManageLicences.Text = "Manage Licences";
            this.Tools_ManageLicences.Click += new System.EventHandler(this.manageLicencesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // Tools_SendCodeWord
            // 
            this.Tools_SendCodeWord.Name = "Tools_SendCodeWord";
            this.Tools_SendCodeWord.Size = new System.Drawing.Size(199, 22);
            this.Tools_SendCodeWord.Text = "Tools_SendCodeWord";
            this.Tools_SendCodeWord.Click += new System.EventHandler(this.Tools_SendCodeword_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
            // 
            // Tools_HwDongle
            // 
            this.Tools_HwDongle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tools_HwActivate,
            this.Tools_HwSaveFile,
            this.Tools_HwBurnFile});
            this.Tools_HwDongle.Name = "Tools_HwDongle";
            this.Tools_HwDongle.Size = new System.Drawing.Size(199, 22);
            this.Tools_HwDongle.Text = "Tools_HwDongles";
            // 
            // Tools_HwActivate
            // 
            this.Tools_HwActivate.Name = "Tools_HwActivate";
            this.Tools_HwActivate.Size = new System.Drawing.Size(176, 22);
            this.Tools_HwActivate.Text = "Tools_HwActivate";
            this.Tools_HwActivate.Click += new System.EventHandler(this.Tools_HwActivate_Click);
            // 
            // Tools_HwSaveFile
            // 
            this.Tools_HwSaveFile.Name = "Tools_HwSaveFile";
            this.Tools_HwSaveFile.Size = new System.Drawing.Size(176, 22);
            this.Tools_HwSaveFile.Text = "Tools_HwSaveFile";
            this.Tools_HwSaveFile.Click += new System.EventHandler(this.Tools_HwSaveFile_Click);
            // 
            // Tools_HwBurnFile
            // 
            this.Tools_HwBurnFile.Name = "Tools_HwBurnFile";
            this.Tools_HwBurnFile.Size = new System.Drawing.Size(176, 22);
            this.Tools_HwBurnFile.Text = "Tools_HwBurnFile";
            this.Tools_HwBurnFile.Click += new System.EventHandler(this.Tools_HwBurnFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(196, 6);
            this.toolStripSeparator2.Click += new System.EventHandler(this.Tools_UpdateDongle_Click);
            // 
            // Tools_Settings
            // 
            this.Tools_Settings.Name = "Tools_Settings";
            this.Tools_Settings.Size = new System.Drawing.Size(199, 22);
            this.Tools_Settings.Text = "Настройки";
            this.Tools_Settings.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // Tools_InitUser
            // 
            this.Tools_InitUser.Enabled = false;
            this.Tools_InitUser.Name = "Tools_InitUser";
            this.Tools_InitUser.Size = new System.Drawing.Size(199, 22);
            this.Tools_InitUser.Text = "Set User Credentials";
            this.Tools_InitUser.Visible = false;
            this.Tools_InitUser.Click += new System.EventHandler(this.setUserCredentialsToolStripMenuItem_Click_1);
            // 
            // MenuItem_Help
            // 
            this.MenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Help_AppInfo});
            this.MenuItem_Help.Name = "MenuItem_Help";
            this.MenuItem_Help.Size = new System.Drawing.Size(67, 20);
            this.MenuItem_Help.Text = "Помощь";
            // 
            // Help_AppInfo
            // 
            this.Help_AppInfo.Name = "Help_AppInfo";
            this.Help_AppInfo.Size = new System.Drawing.Size(133, 22);
            this.Help_AppInfo.Text = "about_app";
            this.Help_AppInfo.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // console_panel
            // 
            this.console_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.console_panel.Location = new System.Drawing.Point(0, 446);
            this.console_panel.Name = "console_panel";
            this.console_panel.Size = new System.Drawing.Size(1013, 200);
            this.console_panel.TabIndex = 14;
            // 
            // table_layout
            // 
            this.table_layout.AutoSize = true;
            this.table_layout.ColumnCount = 8;
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.44444F));
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.44444F));
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.44444F));
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.44444F));
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.722222F));
            this.table_layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.table_layout.Controls.Add(this.RefreshButton, 8, 1);
            this.table_layout.Controls.Add(this.hideConsoleButton, 0, 1);
            this.table_layout.Controls.Add(this.view_panel, 0, 0);
            this.table_layout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table_layout.Location = new System.Drawing.Point(0, 24);
            this.table_layout.Name = "table_layout";
            this.table_layout.RowCount = 2;
            this.table_layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table_layout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.table_layout.Size = new System.Drawing.Size(1013, 422);
            this.table_layout.TabIndex = 14;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RefreshButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("RefreshButton.Image")));
            this.RefreshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RefreshButton.Location = new System.Drawing.Point(886, 392);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(0);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(127, 30);
            this.RefreshButton.TabIndex = 2;
            this.RefreshButton.Text = "refreshButton";
            this.RefreshButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // hideConsoleButton
            // 
            this.hideConsoleButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hideConsoleButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.hideConsoleButton.Image = ((System.Drawing.Image)(resources.GetObject("hideConsoleButton.Image")));
            this.hideConsoleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hideConsoleButton.Location = new System.Drawing.Point(0, 392);
            this.hideConsoleButton.Margin = new System.Windows.Forms.Padding(0);
            this.hideConsoleButton.Name = "hideConsoleButton";
            this.hideConsoleButton.Size = new System.Drawing.Size(125, 30);
            this.hideConsoleButton.TabIndex = 1;
            this.hideConsoleButton.Text = "hideConsoleButton";
            this.hideConsoleButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hideConsoleButton.UseVisualStyleBackColor = true;
            // 
            // view_panel
            // 
            this.table_layout.SetColumnSpan(this.view_panel, 8);
            this.view_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.view_panel.Location = new System.Drawing.Point(3, 3);
            this.view_panel.Name = "view_panel";
            this.view_panel.Size = new System.Drawing.Size(1007, 386);
            this.view_panel.TabIndex = 0;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 646);
            this.Controls.Add(this.table_layout);
            this.Controls.Add(this.console_panel);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.Text = "MainWindow";
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.table_layout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Tools;
        private System.Windows.Forms.ToolStripMenuItem Tools_ManageStation;
        private System.Windows.Forms.ToolStripMenuItem Tools_ManageLicences;
        private System.Windows.Forms.ToolStripMenuItem Tools_RegisterUser;
        private System.Windows.Forms.ToolStripMenuItem Tools_InitUser;
        private System.Windows.Forms.ToolStripMenuItem Tools_Settings;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Help;
        private System.Windows.Forms.Panel console_panel;
        private System.Windows.Forms.TableLayoutPanel table_layout;
        private System.Windows.Forms.Panel view_panel;
        private System.Windows.Forms.Button hideConsoleButton;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.ToolStripMenuItem Help_AppInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem Tools_HwDongle;
        private System.Windows.Forms.ToolStripMenuItem Tools_HwActivate;
        private System.Windows.Forms.ToolStripMenuItem Tools_HwBurnFile;
        private System.Windows.Forms.ToolStripMenuItem Tools_HwSaveFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Tools_SendCodeWord;
    }
}
