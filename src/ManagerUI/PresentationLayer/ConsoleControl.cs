using System;
using System.Windows.Forms;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.PresentationLayer.Main
{
    /// <summary>
    /// The console panel of the main window: every dialog writes its messages here. Each time the
    /// panel is shown it also writes the licence manager's current state.
    /// </summary>
    public partial class ConsoleControl : UserControl, IOutputSink
    {
        private readonly IQueryProcessor _query;

        public ConsoleControl(IQueryProcessor query)
        {
            _query = query;

            InitializeComponent();

            VisibleChanged += (s, e) => { if (Visible) WriteCurrentState(); };
        }

        public void Write(string message)
        {
            // Messages come from worker threads too, so they are moved onto the UI thread.
            if (outputBox.InvokeRequired)
            {
                outputBox.Invoke(new ControlUpdateEventHandler<string>(Write), message);
                return;
            }
            outputBox.AppendText(message);
        }

        public void Write(string format, params object[] args)
        {
            Write(string.Format(format, args));
        }

        public void WriteLine(string format, params object[] args)
        {
            Write(string.Format(format, args) + Environment.NewLine);
        }

        private void WriteCurrentState()
        {
            try
            {
                WriteLine("{0}", _query.Process(new GetCurrentStateQuery()));
            }
            catch (Exception e)
            {
                WriteLine("{0}", e.Message);
            }
        }
    }
}
