using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Message box shown on top of the program's active window.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            var owner = Form.ActiveForm;
            return owner == null ? MessageBox.Show(text) : MessageBox.Show(owner, text);
        }
    }
}
