using System;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms
{
  /// <summary>
  /// In the designer the headers stay visible, so pages can still be picked and edited.
  /// </summary>
  public class TabControlWizard : TabControl
  {
    /*
     Tab control for wizards: hides the tab headers at run time and blocks Ctrl+Tab
     */
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      // Handle TCM_ADJUSTRECT outside the designer.
      if (m.Msg == 4904 && !base.DesignMode)
      {
        // Returning 1 keeps the tab headers hidden.
        m.Result = (System.IntPtr)1;
        // Skipping base keeps the default adjustment from running.
        return;
      }

      // Let the base call the WndProc of TabControl
      // so the other messages are processed.
      base.WndProc(ref m);
    }

    /*
     Disallow the user from navigating away by using ctrl-Tab 
     */
    protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs ke)
    {
			// Only the Control flag is tested, so Ctrl+Shift+Tab is swallowed as well.
			if(ke.Control && ke.KeyCode == Keys.Tab)
				return;
			
			base.OnKeyDown(ke);
		}
    
  }
}
