// Stand-in for the Windows API Code Pack's Microsoft.WindowsAPICodePack.Dialogs types, written for ManagerUI (HwActivateDialog, HwBurnFileDialog); not the original code.
using System;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>What <see cref="CommonFileDialog.ShowDialog"/> returns.</summary>
    public enum CommonFileDialogResult
    {
        Ok = 1,
        Cancel = 2
    }

    /// <summary>
    /// Base of the Vista-style file dialogs. This stand-in has no such dialog:
    /// <see cref="IsPlatformSupported"/> is always false, and the program then uses its own
    /// FolderBrowserDialog branch instead.
    /// </summary>
    public abstract class CommonFileDialog
    {
        protected CommonFileDialog()
        {
        }

        /// <summary>Always false: the stand-in cannot show a common file dialog.</summary>
        public static bool IsPlatformSupported
        {
            get { return false; }
        }

        public string Title { get; set; }

        public bool EnsureReadOnly { get; set; }

        public bool AllowNonFileSystemItems { get; set; }

        /// <summary>The chosen path. Nothing can be chosen here, so reading it throws.</summary>
        public string FileName
        {
            get { throw new InvalidOperationException("No file was chosen: this stand-in shows no dialog."); }
        }

        /// <summary>
        /// Shows nothing and returns <see cref="CommonFileDialogResult.Cancel"/>: the stand-in has no
        /// dialog to show. The program never gets here, because it checks
        /// <see cref="IsPlatformSupported"/> (false) first.
        /// </summary>
        public CommonFileDialogResult ShowDialog()
        {
            return CommonFileDialogResult.Cancel;
        }
    }

    /// <summary>The open-file / pick-folder dialog.</summary>
    public class CommonOpenFileDialog : CommonFileDialog
    {
        public bool IsFolderPicker { get; set; }

        public bool Multiselect { get; set; }
    }
}
