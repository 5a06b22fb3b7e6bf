/*
 * Moves through the pages of a TabControl by setting SelectedIndex; the page count and current
 * index are read straight from the control.
 */
using System;
using System.Windows.Forms;
using WizardDialog.Interface;
using WizardDialog.Interface.Exceptions;

namespace TabControlWizardBase
{
    public class TabControlWizardNavigate : IWizardNavigate
    {
        private readonly TabControl _wizard;

        public TabControlWizardNavigate(TabControl wizard)
        {
            if (wizard == null) throw new ArgumentNullException("wizard");

            _wizard = wizard;
        }

        public int PageCount
        {
            get { return _wizard.TabCount; }
        }

        public void ShowFirst()
        {
            _wizard.SelectedIndex = 0;
        }

        public void ShowLast()
        {
            _wizard.SelectedIndex = PageCount - 1;
        }

        public void ShowNext()
        {
            // The guard keeps the index in range, e.g. with 4 pages at index 3 nothing happens;
            // ShowPrevious likewise stops at index 0.
            if (CurrentPageIndex < PageCount- 1) _wizard.SelectedIndex = CurrentPageIndex + 1;
        }

        public void ShowPrevious()
        {
            if (CurrentPageIndex > 0) _wizard.SelectedIndex = CurrentPageIndex - 1;
        }

        public int CurrentPageIndex { get { return _wizard.SelectedIndex; } }
    }
}
