namespace ManagerUI.PresentationLayer
{
    partial class RegisterStationDlg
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
            this.Header = new System.Windows.Forms.Label();
            this.wizard = new System.Windows.Forms.TabControlWizard();
            this.aliasTab = new System.Windows.Forms.TabPage();
            this.AliasLabel = new System.Windows.Forms.Label();
            this.aliasBox = new System.Windows.Forms.TextBox();
            this.AliasCommentLabel = new System.Windows.Forms.Label();
            this.CheckBoxLabel = new System.Windows.Forms.CheckBox();
            this.AliasFooterLabel = new System.Windows.Forms.Label();
            this.resultTab = new System.Windows.Forms.TabPage();
            this.ResultCommentLabel = new System.Windows.Forms.Label();
            this.resultBox = new System.Windows.Forms.ListBox();
            this.ResultFooterLabel = new System.Windows.Forms.Label();
            this.acceptButton = new System.Windows.Forms.Button();
            this.doneButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.wizard.SuspendLayout();
            this.aliasTab.SuspendLayout();
            this.resultTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Header.Location = new System.Drawing.Point(12, 9);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(476, 24);
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.aliasTab);
            this.wizard.Controls.Add(this.resultTab);
            this.wizard.Location = new System.Drawing.Point(12, 40);
            this.wizard.Name = "wizard";
            this.wizard.SelectedIndex = 0;
            this.wizard.Size = new System.Drawing.Size(476, 220);
            this.wizard.TabIndex = 0;
            this.wizard.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.wizard_Selecting);
            // 
            // aliasTab
            // 
            this.aliasTab.Controls.Add(this.AliasLabel);
            this.aliasTab.Controls.Add(this.aliasBox);
            this.aliasTab.Controls.Add(this.AliasCommentLabel);
            this.aliasTab.Controls.Add(this.CheckBoxLabel);
            this.aliasTab.Controls.Add(this.AliasFooterLabel);
            this.aliasTab.Name = "aliasTab";
            this.aliasTab.Padding = new System.Windows.Forms.Padding(3);
            // 
            // AliasLabel
            // 
            this.AliasLabel.AutoSize = true;
            this.AliasLabel.Location = new System.Drawing.Point(10, 16);
            this.AliasLabel.Name = "AliasLabel";
            // 
            // aliasBox
            // 
            this.aliasBox.Location = new System.Drawing.Point(150, 13);
            this.aliasBox.Name = "aliasBox";
            this.aliasBox.Size = new System.Drawing.Size(300, 20);
            this.aliasBox.TabIndex = 0;
            // 
            // AliasCommentLabel
            // 
            this.AliasCommentLabel.Location = new System.Drawing.Point(10, 46);
            this.AliasCommentLabel.Name = "AliasCommentLabel";
            this.AliasCommentLabel.Size = new System.Drawing.Size(440, 60);
            // 
            // CheckBoxLabel
            // 
            this.CheckBoxLabel.AutoSize = true;
            this.CheckBoxLabel.Location = new System.Drawing.Point(10, 112);
            this.CheckBoxLabel.Name = "CheckBoxLabel";
            this.CheckBoxLabel.TabIndex = 1;
            this.CheckBoxLabel.CheckedChanged += new System.EventHandler(this.CheckBoxLabel_CheckedChanged);
            // 
            // AliasFooterLabel
            // 
            this.AliasFooterLabel.Location = new System.Drawing.Point(10, 150);
            this.AliasFooterLabel.Name = "AliasFooterLabel";
            this.AliasFooterLabel.Size = new System.Drawing.Size(440, 36);
            // 
            // resultTab
            // 
            this.resultTab.Controls.Add(this.ResultCommentLabel);
            this.resultTab.Controls.Add(this.resultBox);
            this.resultTab.Controls.Add(this.ResultFooterLabel);
            this.resultTab.Name = "resultTab";
            this.resultTab.Padding = new System.Windows.Forms.Padding(3);
            // 
            // ResultCommentLabel
            // 
            this.ResultCommentLabel.Location = new System.Drawing.Point(10, 10);
            this.ResultCommentLabel.Name = "ResultCommentLabel";
            this.ResultCommentLabel.Size = new System.Drawing.Size(440, 36);
            // 
            // resultBox
            // 
            this.resultBox.Location = new System.Drawing.Point(10, 50);
            this.resultBox.Name = "resultBox";
            this.resultBox.Size = new System.Drawing.Size(440, 95);
            this.resultBox.TabIndex = 0;
            this.resultBox.HorizontalScrollbar = true;
            // 
            // ResultFooterLabel
            // 
            this.ResultFooterLabel.Location = new System.Drawing.Point(10, 150);
            this.ResultFooterLabel.Name = "ResultFooterLabel";
            this.ResultFooterLabel.Size = new System.Drawing.Size(440, 36);
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(262, 270);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(110, 28);
            this.acceptButton.TabIndex = 1;
            this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // doneButton
            // 
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.doneButton.Location = new System.Drawing.Point(262, 270);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(110, 28);
            this.doneButton.TabIndex = 2;
            this.doneButton.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(378, 270);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(110, 28);
            this.cancelButton.TabIndex = 3;
            // 
            // RegisterStationDlg
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(500, 310);
            this.Controls.Add(this.Header);
            this.Controls.Add(this.wizard);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterStationDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.wizard.ResumeLayout(false);
            this.aliasTab.ResumeLayout(false);
            this.aliasTab.PerformLayout();
            this.resultTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Header;
        private System.Windows.Forms.TabControlWizard wizard;
        private System.Windows.Forms.TabPage aliasTab;
        private System.Windows.Forms.Label AliasLabel;
        private System.Windows.Forms.TextBox aliasBox;
        private System.Windows.Forms.Label AliasCommentLabel;
        private System.Windows.Forms.CheckBox CheckBoxLabel;
        private System.Windows.Forms.Label AliasFooterLabel;
        private System.Windows.Forms.TabPage resultTab;
        private System.Windows.Forms.Label ResultCommentLabel;
        private System.Windows.Forms.ListBox resultBox;
        private System.Windows.Forms.Label ResultFooterLabel;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
