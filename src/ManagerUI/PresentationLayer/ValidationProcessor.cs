/*
 * Runs one of two actions, depending on whether an object passes the given validator.
 */
using System;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class ValidationProcessor<T> : IObjectProcessor<T>
    {
        readonly IValidator<T> validator;
        readonly Action onValid, onInvalid;

        public ValidationProcessor(IValidator<T> validator, Action onValid, Action onInvalid)
        {
            // Only the validator is checked here, so a null action fails only when Process reaches
            // it.
            if (validator == null)
                throw new ArgumentNullException("validator");

            this.validator = validator;
            this.onValid = onValid;
            this.onInvalid = onInvalid;
        }

        public void Process(T obj)
        {
            if (validator.Validate(obj))
                onValid();
            else
                onInvalid();
        }
    }
}
