/*
 * A WinForms dialog that puts a supplied user control in a panel above Finish and Cancel buttons
 * and reports the outcome through DialogResult and the OnDone and OnCancel callbacks. Finish
 * starts disabled, and the hosted code turns it on or off through EnableDoneButton and
 * DisableDoneButton.
 */
using System;
using System.Windows.Forms;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Hosts a dialog's control above its accept and cancel buttons. Null callbacks are skipped, so
    /// either button still closes the dialog. While the hosted control has its own handler on the
    /// accept button, a click runs that handler only.
    /// </summary>
    public class DialogHost : Form
    {
        private System.ComponentModel.IContainer components;
        private Button acceptButton;
        private Button cancelButton;
        private Panel Contents;

        public Action OnCancel { get; set; }
        public Action OnDone { get; set; }

        private ControlPropertySetter _accept;

        public DialogHost(UserControl contents)
        {
            if (contents == null)
                throw new ArgumentNullException("contents");

            InitializeComponent();
            // Finish stays disabled until EnableDoneButton is called.
            acceptButton.Enabled = false;
            Contents.Controls.Add(contents);
            Contents.ResumeLayout(false);
        }

        public void InitializeCustomSetters(ControlSetterRegistrar registrar)
        {
            // The "as" cast gives null for any other value type, so clicks then fall through to
            // OnDone.
            _accept = registrar.GetValue("acceptButton") as ControlPropertySetter;
        }

        public void EnableDoneButton()
        {
            acceptButton.Enabled = true;
        }

        public void DisableDoneButton()
        {
            acceptButton.Enabled = false;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (OnCancel != null)
                OnCancel();

            // If OnCancel throws, this line is never reached and the dialog stays open.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void acceptButton_Click(object sender, EventArgs e)
        {
            // The early return skips OnDone, DialogResult and Close, so the dialog stays open.
            if (_accept != null && _accept.HasOnClick)
                return;

            try
            {
                if (OnDone != null)
                    OnDone();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A throwing OnDone keeps the dialog open with Finish disabled until
                // EnableDoneButton runs again.
                MessageBox.Show(ex.Message);
                acceptButton.Enabled = false;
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
            acceptButton = new Button();
            cancelButton = new Button();
            Contents = new Panel();
            SuspendLayout();
            // 
            // acceptButton
            // 
            acceptButton.Location = new System.Drawing.Point(537, 407);
            acceptButton.Name = "acceptButton";
            acceptButton.Size = new System.Drawing.Size(80, 25);
            acceptButton.TabIndex = 7;
            acceptButton.Text = "Finish";
            acceptButton.UseVisualStyleBackColor = true;
            acceptButton.Click += new EventHandler(acceptButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(451, 407);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(80, 25);
            cancelButton.TabIndex = 6;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // Contents
            // 
            Contents.Location = new System.Drawing.Point(-2, 0);
            Contents.Name = "Contents";
            Contents.Size = new System.Drawing.Size(630, 400);
            Contents.TabIndex = 5;
            // 
            // DialogHost
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(624, 441);
            Controls.Add(acceptButton);
            Controls.Add(cancelButton);
            Controls.Add(Contents);
            Name = "DialogHost";
            StartPosition = FormStartPosition.CenterParent;
            Text = "DialogHost";
            ResumeLayout(false);
        }
    }
}
