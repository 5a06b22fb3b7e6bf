using System.Windows.Forms;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Checks a text box's input and reacts to the result.
    /// </summary>
    public interface ITextBoxProcessor
    {
        void Process(TextBox box);
    }
}
