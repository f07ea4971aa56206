using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.SyvetixCenter
{
    /// <summary>
    /// A tiny top-most window that closes itself as soon as it is shown, so that the installer,
    /// started from the setup in the background, gains the foreground for the window it opens next.
    /// </summary>
    public class BringToFront : Form
    {
        public BringToFront()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.Size = new Size(1, 1);
            this.TopMost = true;
            this.Text = "Syvetix Center Setup";
            this.Shown += (s, e) => BeginInvoke(new MethodInvoker(Close));
        }
    }
}
