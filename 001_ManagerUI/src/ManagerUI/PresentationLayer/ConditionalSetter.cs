using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class ConditionalSetter : ITextSetter
    {
        private readonly ITextSetter setter;
        private readonly ISpecification<bool> _rule;
        private readonly bool flag;
        /// <summary>
        /// The flag is copied once here; later changes to the caller's variable are never seen by
        /// the rule.
        /// </summary>
        public ConditionalSetter(ref bool flag , ISpecification<bool> rule, ITextSetter setter )
        {
            this.setter = setter;
            _rule = rule;
            this.flag = flag;
        }

        public void Set(string text)
        {
            // When the rule fails, the target text stays as it was.
            if(_rule.IsSatisfied(flag))
                setter.Set(text);
        }

        public void Append(string text)
        {
            if(_rule.IsSatisfied(flag))
                setter.Append(text);
        }
    }
}
