using System;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class ConditionalSetter : ITextSetter
    {
        private readonly ITextSetter setter;
        private readonly ISpecification<bool> _rule;
        private readonly Func<bool> flag;
        /// <summary>
        /// The flag is read at each write, so the rule sees the caller's current value.
        /// </summary>
        public ConditionalSetter(Func<bool> flag , ISpecification<bool> rule, ITextSetter setter )
        {
            this.setter = setter;
            _rule = rule;
            this.flag = flag;
        }

        public void Set(string text)
        {
            // When the rule fails, the target text stays as it was.
            if(_rule.IsSatisfied(flag()))
                setter.Set(text);
        }

        public void Append(string text)
        {
            if(_rule.IsSatisfied(flag()))
                setter.Append(text);
        }
    }
}
