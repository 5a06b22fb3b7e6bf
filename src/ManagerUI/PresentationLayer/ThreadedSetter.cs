/*
 * Sets enabled state, wait cursor and text on a control from any thread. Off the UI thread, each
 * method calls itself through Control.Invoke; on the UI thread InvokeRequired is false, so the
 * property is set directly.
 */
using System;
using System.Windows.Forms; 
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class ThreadedSetter : ITextSetter
    {
        readonly Control _target;
        public ThreadedSetter(Control target)
        {
            _target = target;
        }

        public void SetEnabled(bool enabled)
        {
            if (_target.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call.
                _target.Invoke(new ControlUpdateEventHandler<bool>(SetEnabled), enabled);
                return;
            }
            _target.Enabled = enabled;
        }

		public void SetUseWaitCursor(bool use)
		{
			if (_target.InvokeRequired)
			{
				_target.Invoke(new ControlUpdateEventHandler<bool>(SetUseWaitCursor), use);
				return;
			}
			_target.UseWaitCursor = use;
		}

        public void Set(string text)
        {
            if (_target.InvokeRequired)
            {
                // Only Set catches exceptions from Invoke and drops them; the other methods let
                // them reach the caller.
                try { _target.Invoke(new ControlUpdateEventHandler<string>(Set), text); }
                catch (Exception ex) { string message = ex.Message; }
                return;
            }
            _target.Text = text;
        }

        public void Append(string text)
        {
            if (_target.InvokeRequired)
            {
                _target.Invoke(new ControlUpdateEventHandler<string>(Append), text);
                return;
            }
            // Reads and writes Text on the UI thread.
            _target.Text += text;
        }
    }
}
