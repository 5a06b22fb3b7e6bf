/*
 * Combinators that build new specifications from existing ones. Each result re-evaluates its
 * operands on every IsSatisfied call.
 */
namespace ManagerUI.Common
{
    public static class RuleExtensions
    {
        public static Specification<T> And<T>(this ISpecification<T> left, ISpecification<T> right)
        {
            // && and || short-circuit, so right is not evaluated when left already decides the
            // outcome.
            return new Specification<T>(o => left.IsSatisfied(o) && right.IsSatisfied(o));
        }

        public static Specification<T> Or<T>(this ISpecification<T> left, ISpecification<T> right)
        {
            return new Specification<T>(o => left.IsSatisfied(o) || right.IsSatisfied(o));
        }

        public static Specification<T> Not<T>(this ISpecification<T> left)
        {
            return new Specification<T>(o => !left.IsSatisfied(o));
        }
    }
}
