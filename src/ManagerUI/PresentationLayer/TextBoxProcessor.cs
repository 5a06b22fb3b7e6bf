/*
 * Processors that react to a text box's content and can be stacked as decorators. The innermost
 * processor runs the valid or invalid action. Wrappers first skip read-only boxes, or clear empty
 * text and stop, optionally restoring a default.
 */
using System;
using System.Windows.Forms;
using ManagerUI.Common;
using DatatypeExtensions;

namespace ManagerUI.PresentationLayer
{
    internal class TextBoxProcessor : ITextBoxProcessor
    {
        private readonly TextBoxValidator validator;
        readonly Action onValid, onInvalid;

        public TextBoxProcessor(TextBoxValidator validator, Action onValid, Action onInvalid)
        {
            this.validator = validator;
            this.onValid = onValid;
            this.onInvalid = onInvalid;
        }

        /// <summary>
        /// The box argument is not read. Validity comes from the box the validator was built with,
        /// so both should be the same control.
        /// </summary>
        public void Process(TextBox box)
        {
            if (validator.IsValid)
                onValid();
            else onInvalid();
        }
    }

    internal class TextBoxProcessorIgnoresEmpty : ITextBoxProcessor
    {
        readonly ITextBoxProcessor processor;
        /// <summary>
        /// Shared by all instances, it matches whatever StringExtensions.NotEmpty rejects.
        /// </summary>
        public static ISpecification<string> is_empty = new Specification<string>(s => !StringExtensions.NotEmpty(s));

        public TextBoxProcessorIgnoresEmpty(ITextBoxProcessor processor)
        {
            this.processor = processor;
        }

        public void Process(TextBox box)
        {
            // Empty text is replaced by String.Empty and neither action runs, so an empty box
            // counts as neither valid nor invalid.
            if (is_empty.IsSatisfied(box.Text))
            {
                box.Text = System.String.Empty;
                return;
            }
            processor.Process(box);
        }
    }

    internal class TextBoxProcessorRestoreDefault : ITextBoxProcessor
    {
        readonly ITextBoxProcessor processor;
        readonly Action restoreDefault;
        public static ISpecification<string> is_empty = new Specification<string>(s => !StringExtensions.NotEmpty(s));
        public TextBoxProcessorRestoreDefault(Action restoreDefault, ITextBoxProcessor processor)
        {
            this.processor = processor;
            this.restoreDefault = restoreDefault;
        }

        public void Process(TextBox box)
        {
            if (is_empty.IsSatisfied(box.Text))
            {
                // Clearing comes first so that restoreDefault can write a default text without
                // this step overwriting it.
                box.Text = String.Empty;
                restoreDefault();
                return;
            }
            processor.Process(box);
        }
    }

    internal class TextBoxProcessorIgnoresReadonly : ITextBoxProcessor
    {
        readonly ITextBoxProcessor processor;

        public TextBoxProcessorIgnoresReadonly(ITextBoxProcessor processor)
        {
            this.processor = processor;
        }

        public void Process(TextBox box)
        {
            // Read-only boxes are skipped before any inner processor runs, so their text is never
            // cleared or validated.
            if (box.ReadOnly) return;
            processor.Process(box);
        }
    }
}
