/*
 * Two IFormatter implementations insert an input string into a composite format string given at
 * construction, where {0} marks the input. The second one first joins the input's lines into a
 * single line.
 */
using System.Text;

namespace ManagerUI.PresentationLayer
{
    public class StringFormatter : IFormatter
    {
        private readonly string formatting;

        public StringFormatter(string formatting)
        {
            this.formatting = formatting;
        }


        public string Apply(string input)
        {
            // If formatting has no {0}, the input is dropped, and a stray brace makes
            // string.Format throw a FormatException.
            return string.Format(formatting, input);
        }
    }


    public class StringFlattingFormatter : IFormatter
    {
        private readonly string formatting;

        public StringFlattingFormatter(string formatting)
        {
            this.formatting = formatting;
        }

        public string Apply(string input)
        {
            var strs = input.Split('\n');
            
            var sb = new StringBuilder();

            foreach (var str in strs)
            {
                // Every piece, including the first, gets a leading space unless it ends in a space
                // or tab. So "a\nb" becomes " a b", and a "\r" left by CRLF input stays in the
                // text.
                if (!str.EndsWith(" ") && !str.EndsWith("\t"))
                {
                    sb.Append(" ");
                }

                sb.Append(str);
            }

            return string.Format(formatting, sb.ToString());
        }
    }
}
