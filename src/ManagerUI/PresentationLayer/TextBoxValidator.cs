/*
 * Pairs a text box with a rule. IsValid evaluates the rule on the box's current text each time it
 * is read, and nothing is cached.
 */
using System.Windows.Forms;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    internal class TextBoxValidator
    {
        private readonly TextBox box;
        private readonly ISpecification<string> rule;

        public bool IsValid
        {
            get { return this.rule.IsSatisfied(this.box.Text); }
        }

        public TextBoxValidator(TextBox box, ISpecification<string> rule)
        {
            this.box = box;
            this.rule = rule;
        }
    }
}
