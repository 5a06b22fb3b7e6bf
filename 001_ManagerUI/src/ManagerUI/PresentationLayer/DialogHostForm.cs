using System;
using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Null callbacks are skipped, so either button still closes the dialog.
    /// </summary>
    public class DialogHostForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button FinishButton;
        private Button CancelButton;
        private Panel Contents;

        public Action OnCancel { get; set; }
        public Action OnDone { get; set; }

        public DialogHostForm(UserControl contents)
        {
            if (contents == null)
                throw new ArgumentNullException("contents");

            InitializeComponent();
            // Finish stays unusable until the host calls EnableDoneButton.
            FinishButton.Enabled = false;
            Contents.Controls.Add(contents);
            Contents.ResumeLayout(false);
        }

        public void EnableDoneButton()
        {
            FinishButton.Enabled = true;
        }

        public void DisableDoneButton()
        {
            FinishButton.Enabled = false;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (OnCancel != null)
                OnCancel();

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FinishButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnDone != null)
                    OnDone();

                // Reached only when OnDone returns without throwing, so a failing callback never
                // closes with DialogResult.OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // The dialog stays open after a failed finish, and the host must call
                // EnableDoneButton before the user can try again.
                FinishButton.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            FinishButton = new Button();
            CancelButton = new Button();
            Contents = new Panel();
            SuspendLayout();
            // 
            // FinishButton
            // 
            FinishButton.Location = new System.Drawing.Point(537, 407);
            FinishButton.Name = "FinishButton";
            FinishButton.Size = new System.Drawing.Size(80, 25);
            FinishButton.TabIndex = 7;
            FinishButton.Text = "Finish";
            FinishButton.UseVisualStyleBackColor = true;
            FinishButton.Click += new EventHandler(FinishButton_Click);
            // 
            // CancelButton
            // 
            CancelButton.Location = new System.Drawing.Point(451, 407);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new System.Drawing.Size(80, 25);
            CancelButton.TabIndex = 6;
            CancelButton.Text = "Cancel";
            CancelButton.UseVisualStyleBackColor = true;
            CancelButton.Click += new EventHandler(CancelButton_Click);
            // 
            // Contents
            // 
            Contents.Location = new System.Drawing.Point(-2, 0);
            Contents.Name = "Contents";
            Contents.Size = new System.Drawing.Size(630, 400);
            Contents.TabIndex = 5;
            // 
            // DialogHostForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 441);
            Controls.Add(FinishButton);
            Controls.Add(CancelButton);
            Controls.Add(Contents);
            Name = "DialogHostForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "DialogHostForm";
            ResumeLayout(false);
        }
    }
}
