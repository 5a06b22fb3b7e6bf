/*
 * Puts a fixed symbol before or after the text, then passes the result to the wrapped setter for
 * both Set and Append.
 */
using System.Reflection.Emit;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class DecorateWith : ITextSetter
    {
        private readonly Position pos;
        private readonly string symbol;
        private readonly ITextSetter setter;
        private string format;
        public DecorateWith(string symbol, Position position, ITextSetter setter)
        {
            this.setter = setter;
            pos = position;
            this.symbol = symbol;
            // For example, symbol "*" with After gives "{0}*", so Set("Name") writes "Name*".
            format = pos == Position.After ? "{0}" + symbol : symbol + "{0}";
        }

        public void Set(string text)
        {
            setter.Set(string.Format(format, text));
        }

        public void Append(string text)
        {
            setter.Append(string.Format(format, text));
        }

        public enum Position
        {
            Before,
            After
        }
    }
}
