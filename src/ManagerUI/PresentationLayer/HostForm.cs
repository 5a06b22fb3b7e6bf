/*
 * Wraps a user control in a fixed dialog that centers on its parent, puts the control in a
 * fill-docked panel, and takes its title from the legend.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    public class HostForm : Form
    {
        /// <summary>
        /// Holds the hosted control; its designed 784x561 size is replaced on Load.
        /// </summary>
        private Panel Contents;

        #region Constructors & helpers

        public HostForm(UserControl contents, IFormLegend legend)
        {
            InitializeComponent();

            Contents.Controls.Add(contents);
            Contents.ResumeLayout(false);
            // Under Mono an auto-sized form leaves its docked panel as designed, so both take the
            // hosted control's size when the form loads.
            Load += (sender, e) => ClientSize = Contents.Size = contents.Size;

            Text = legend.Form;
        }

        private void InitializeComponent()
        {
            Contents = new Panel();
            SuspendLayout();

            Contents.Dock = DockStyle.Fill;
            Contents.Location = new Point(0, 0);
            Contents.Name = "Contents";
            Contents.Size = new Size(784, 561);
            Contents.TabIndex = 0;

            AutoSize = true;
            ClientSize = new Size(784, 561);
            Controls.Add(Contents);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HostForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
