using System;

namespace ManagerUI.Common
{
    /// <summary>
    /// A rule that a value satisfies or not.
    /// </summary>
    public interface ISpecification<T>
    {
        bool IsSatisfied(T value);
    }

    public class Specification<T> : ISpecification<T>
    {
        private readonly Func<T, bool> _rule;

        public Specification(Func<T, bool> rule)
        {
            _rule = rule;
        }

        public bool IsSatisfied(T value)
        {
            return _rule(value);
        }
    }
}
