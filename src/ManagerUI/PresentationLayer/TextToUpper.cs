/*
 * Upper-cases text using the current culture's rules, then passes it to the wrapped setter for Set
 * or Append.
 */
namespace ManagerUI.PresentationLayer
{
    public class TextToUpper : ITextSetter
    {
        private readonly ITextSetter _target;
        public TextToUpper(ITextSetter target)
        {
            _target = target;
        }

        public void Set(string text)
        {
            _target.Set(text.ToUpper());
        }

        public void Append(string text)
        {
            _target.Append(text.ToUpper());
        }
    }
}
