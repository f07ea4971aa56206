using System.Drawing;

namespace Syvetix.Controls
{
	/// <summary>
	/// The colours the Dynamics SL screens use, for controls that look like them.
	/// </summary>
	public static class GPUtils
	{
		public static Color borderColor = Color.FromArgb(123, 158, 189);
		public static Color backColor = Color.FromArgb(239, 239, 239);
	}
}
