using System.Windows.Forms;
using CommandPattern;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Wizard that registers this station with the licensing service: the alias page, then the
    /// result page.
    /// </summary>
    public partial class RegisterStationDlg : Form
    {
        private readonly IRegisterStationWizardLegend _legend;
        private readonly IQueryProcessor _query;

        public RegisterStationDlg(IRegisterStationWizardLegend legend, IQueryProcessor query)
        {
            _legend = legend;
            _query = query;

            InitializeComponent();

            SetLegend(legend);
        }

        private void SetLegend(IRegisterStationWizardLegend legend)
        {
            Text = legend.Form;
            Header.Text = legend.Header;
            acceptButton.Text = legend.acceptButton;
            cancelButton.Text = legend.cancelButton;
            doneButton.Text = legend.doneButton;

            AliasLabel.Text = legend.AliasTabLegend.AliasLabel;
            AliasCommentLabel.Text = legend.AliasTabLegend.CommentLabel;
            CheckBoxLabel.Text = legend.AliasTabLegend.CheckBoxLabel;
            AliasFooterLabel.Text = legend.AliasTabLegend.FooterLabel;

            ResultCommentLabel.Text = legend.ResultTabLegend.CommentLabel;
            ResultFooterLabel.Text = legend.ResultTabLegend.FooterDefaultLabel;
        }
    }
}
