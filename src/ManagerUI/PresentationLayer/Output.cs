/*
 * Routes text output to the user in three ways: a message box per call, a control's text through a
 * property setter, or a fan-out to a list of other sinks. CompositeSink lets one call reach
 * several of these destinations at once. In every sink, WriteLine formats exactly like Write and
 * adds no line break.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ManagerUI.PresentationLayer
{
    public class MessageBoxOutput : ManagerUI.Common.IOutputSink
    {
        public void Write(string message)
        {
            MessageBoxEx.Show(message);
        }

        /// <summary>
        /// string.Format throws FormatException when the format names an index beyond args, so no
        /// box is shown in that case.
        /// </summary>
        public void Write(string format, params object[] args)
        {
            MessageBoxEx.Show(string.Format(format, args));
        }

        public void WriteLine(string format, params object[] args)
        {
            MessageBoxEx.Show(string.Format(format, args));
        }
    }

    public class CompositeSink : ManagerUI.Common.IOutputSink
    {
        /// <summary>
        /// Must be assigned before any write, because foreach over a null list throws
        /// NullReferenceException.
        /// </summary>
        public IList<ManagerUI.Common.IOutputSink> OutputList { get; set; }

        public void Write(string message)
        {
            // Sinks receive the message in list order, and null entries are skipped.
            foreach (var item in OutputList)
            {
                if (item != null)
                {
                    item.Write(message);
                }
            }
        }

        public void Write(string format, params object[] args)
        {
            foreach (var item in OutputList)
            {
                if (item != null)
                {
                    // The format and args are passed on unformatted, so each inner sink does its
                    // own formatting.
                    item.Write(format, args);
                }
            }
        }

        public void WriteLine(string format, params object[] args)
        {
            foreach (var item in OutputList)
            {
            if (item != null)
                {
                    item.WriteLine(format, args);
                }
            }
        }
    }

    public class ControlTextSink : ManagerUI.Common.IOutputSink
    {
        /// <summary>
        /// Every write hands the fully formatted text to this setter in a single Set call; nothing
        /// is buffered here.
        /// </summary>
        private readonly ManagerUI.Common.IControlPropertySetter<string> setter;


        public ControlTextSink(ManagerUI.Common.IControlPropertySetter<string> setter)
        {
            this.setter = setter;
        }

        public void Write(string message)
        {
            this.setter.Set(message);
        }

        public void Write(string format, params object[] args)
        {
            this.setter.Set(string.Format(format, args));
        }

        public void WriteLine(string format, params object[] args)
        {
            this.setter.Set(string.Format(format, args));
        }
    }
}
