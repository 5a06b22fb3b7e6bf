/*
 * A WinForms user control lists key values from a HwSelectKey object and writes the user's pick
 * back into its SelectedKey. The header and update-button texts come from the legend at
 * construction. The list fills on Load and again on each update-button click, and every refill
 * clears the selection. Picking an item stores it and re-evaluates the accept button through the
 * registrar, so InitializeCustomSetters must run before any selection changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class HwSelectKeyDialog : UserControl
    {
        private readonly IHwSelectKeyDialogLegend _legend;
        private readonly HwSelectKey _selectKey;
        /// <summary>
        /// Stays null until InitializeCustomSetters runs, and UpdateCanAccept dereferences it.
        /// </summary>
        private ControlSetterRegistrar _setters;

        private IContainer components;
        private ImageList imageList;
        private TableLayoutPanel tableLayoutPanel2;
        private ListBox keyListBox;
        private Label HeaderText;
        private Button updateButton;

        public HwSelectKeyDialog(IHwSelectKeyDialogLegend legend, HwSelectKey hwSelectKey )
        {
            _selectKey = hwSelectKey;
            _legend = legend;
            InitializeComponent();
            // Must follow InitializeComponent, because the controls it writes to exist only
            // afterwards; it replaces the designer placeholder texts.
            SetLegend(legend);
        }

        private void SetLegend(IHwSelectKeyDialogLegend legend)
        {
            HeaderText.Text = legend.HeaderText;
            updateButton.Text = legend.updateButton;

        }

        public void InitializeCustomSetters(ControlSetterRegistrar setters)
        {

            _setters = setters;
            // Only the header label gets a decorator; the update button's text is set directly.
            _setters.GetValue(HeaderText).AddDecorator<ToUpperDecorator>();
        }

        public void UpdateKeyList()
        {
            // Clearing a list that has a selected item can raise SelectedIndexChanged, which also
            // reaches UpdateCanAccept.
            keyListBox.Items.Clear();
            // Drops the previous choice so a refreshed list never keeps a key that may be gone.
            _selectKey.SelectedKey = null;

            foreach (var k in _selectKey.Keys())
            {
                keyListBox.Items.Add(k);
            }
            // Starts with nothing picked, so the user must choose a key again after each refresh.
            keyListBox.SelectedItem = null;
        }

        private void UpdateCanAccept()
        {
            // Relies on InitializeCustomSetters having run first; the accept button is not a child
            // of this control and is found by the name "acceptButton".
            _setters.GetValue("acceptButton").SetEnabled(_selectKey.SelectedKey != null);
        }

        private void keyListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items must be boxed uint values; a cleared selection yields null, which casts to an
            // empty uint? and disables accept.
            _selectKey.SelectedKey = (uint?)keyListBox.SelectedItem;
            UpdateCanAccept();
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            UpdateKeyList();
        }

        private void HwSelectKeyDialog_Load(object sender, EventArgs e)
        {
            UpdateKeyList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column table: the header spans both columns in a 70-pixel first row, and
        /// the list box and update button share the second row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(HwSelectKeyDialog));
            imageList = new ImageList(components);
            tableLayoutPanel2 = new TableLayoutPanel();
            keyListBox = new ListBox();
            HeaderText = new Label();
            updateButton = new Button();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "not_ok");
            imageList.Images.SetKeyName(1, "ok");

            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.BackColor = Color.FromArgb(250, 250, 250);
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(keyListBox, 0, 1);
            tableLayoutPanel2.Controls.Add(HeaderText, 0, 0);
            tableLayoutPanel2.Controls.Add(updateButton, 1, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            tableLayoutPanel2.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(10);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 70f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(404, 303);
            tableLayoutPanel2.TabIndex = 2;

            keyListBox.Dock = DockStyle.Fill;
            keyListBox.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            keyListBox.FormattingEnabled = true;
            keyListBox.ItemHeight = 15;
            keyListBox.Location = new Point(3, 73);
            keyListBox.Margin = new Padding(3, 3, 3, 30);
            keyListBox.MinimumSize = new Size(4, 200);
            keyListBox.Name = "keyListBox";
            keyListBox.Size = new Size(302, 200);
            keyListBox.TabIndex = 91;
            keyListBox.SelectedIndexChanged += keyListBox_SelectedIndexChanged;

            HeaderText.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(HeaderText, 2);
            HeaderText.Dock = DockStyle.Fill;
            HeaderText.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            HeaderText.ForeColor = Color.FromArgb(64, 64, 64);
            HeaderText.Location = new Point(0, 0);
            HeaderText.Margin = new Padding(0);
            HeaderText.Name = "HeaderText";
            HeaderText.Size = new Size(404, 70);
            HeaderText.TabIndex = 90;
            HeaderText.Text = "headerLabel";
            HeaderText.TextAlign = ContentAlignment.MiddleCenter;

            updateButton.AutoSize = true;
            updateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            updateButton.Dock = DockStyle.Top;
            updateButton.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            updateButton.Location = new Point(311, 73);
            updateButton.MinimumSize = new Size(40, 20);
            updateButton.Name = "updateButton";
            updateButton.Size = new Size(90, 25);
            updateButton.TabIndex = 92;
            updateButton.Text = "updateButton";
            updateButton.UseVisualStyleBackColor = true;
            updateButton.Click += updateButton_Click;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel2);
            Margin = new Padding(5);
            Name = "HwSelectKeyDialog";
            Size = new Size(404, 303);
            Load += HwSelectKeyDialog_Load;
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
