/*
 * Writes text to a ToolStripItem's Text property, and Append adds onto the item's existing text
 * instead of replacing it.
 */
using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    public class ToolStripItemSetter : ITextSetter
    {
        private readonly ToolStripItem _target;
        public ToolStripItemSetter(ToolStripItem target)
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
