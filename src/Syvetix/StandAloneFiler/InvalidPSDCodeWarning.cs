using System.Windows.Forms;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Tells the user which employees' PA PSD codes were not recognized and were filed under the
    /// default code.
    /// </summary>
    public class InvalidPSDCodeWarning : Form
    {
        public InvalidPSDCodeWarning(string details)
        {
            Text = "Unrecognized PSD Codes";
            Width = 560;
            Height = 360;
            Label intro = new Label { Dock = DockStyle.Top, Height = 40, Text = "These PSD codes were not recognized.  Correct them in your payroll before you file your Pennsylvania local returns." };
            TextBox text = new TextBox { Name = "tbDetails", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = details };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(text);
            Controls.Add(intro);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
