using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// A panel that draws a border of BorderWidth pixels in BorderColor, BorderPadding pixels
	/// inside its edge; the forms filers' wizard pages use it as their frame.
	/// </summary>
	public class BorderPanel : Panel
	{
		private Color borderColor = Color.Black;
		private int borderPadding = 0;
		private int borderWidth = 1;

		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		public int BorderPadding
		{
			get { return borderPadding; }
			set { borderPadding = value; Invalidate(); }
		}

		public int BorderWidth
		{
			get { return borderWidth; }
			set { borderWidth = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int inset = borderPadding + borderWidth / 2;
			Rectangle r = new Rectangle(inset, inset, Width - 2 * inset - 1, Height - 2 * inset - 1);
			if (r.Width <= 0 || r.Height <= 0)
				return;
			using (Pen pen = new Pen(borderColor, borderWidth))
				e.Graphics.DrawRectangle(pen, r);
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}
	}
}
