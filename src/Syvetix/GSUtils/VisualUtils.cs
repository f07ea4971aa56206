/*
 * Shows a modal message box with only an OK button, using the error icon for errors and the
 * information icon otherwise, and returns once the user closes it.
 */
using System.Windows.Forms;

namespace Syvetix.GSUtils
{
    public static class VisualUtils
    {
        public static void ShowError(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfo(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
