using System.Windows.Forms;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// One input, its rule and the message shown when the rule fails ("Label: Description").
    /// </summary>
    internal class FieldCheck
    {
        public readonly TextBox Box;
        public readonly TextBoxValidator Validator;
        public readonly string Message;

        public FieldCheck(TextBox box, ISpecification<string> rule, TextBoxLegend legend)
        {
            Box = box;
            Validator = new TextBoxValidator(box, rule);
            Message = string.Format("{0}: {1}", legend.Label, legend.Description);
        }
    }
}
