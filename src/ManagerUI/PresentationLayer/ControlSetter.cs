/*
 * Writes text to any WinForms control's Text property, and Append concatenates onto the current
 * text so repeated appends build up.
 */
using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    public class ControlSetter : ITextSetter
    {
        private readonly Control _target;
        public ControlSetter(Control target)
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
