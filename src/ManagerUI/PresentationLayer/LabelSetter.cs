/*
 * Writes text to a WinForms Label's Text property, and Append concatenates onto the label's
 * current text instead of replacing it.
 */
using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    public class LabelSetter : ITextSetter
    {
        private readonly Label _target;
        public LabelSetter(Label target)
        {
            _target = target;
        }

        public void Set(string text)
        {
            _target.Text = text;
        }

        public void Append(string text)
        {
            _target.Text += text;
        }
    }
}
