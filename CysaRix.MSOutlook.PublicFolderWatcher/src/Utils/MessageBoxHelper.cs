/*
 * Shows a Windows message box with the given text, caption, buttons and icon, and returns the
 * button chosen.
 */
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    internal static class MessageBoxHelper
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
