using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// The label the wizard pages show progress and status text in.
	/// </summary>
	public class GPLabel : Label
	{
	}
}
