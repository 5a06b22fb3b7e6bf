/*
 * Adapts a specification to the validator interface, so that Validate returns whether the rule is
 * satisfied by the input.
 */
using System.Linq.Expressions;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class Validator<TObject> : IValidator<TObject>
    {
        private readonly ISpecification<TObject> rule;

        public Validator(ISpecification<TObject> rule)
        {
            this.rule = rule;
        }

        public bool Validate(TObject input)
        {
            return this.rule.IsSatisfied(input);
        }
    }
}
