using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// A group box drawn with a border of its own colour (Color.Empty keeps the system border).
	/// </summary>
	public class GPGroupBox : GroupBox
	{
		private Color bordercolor = Color.Empty;

		public Color Bordercolor
		{
			get { return bordercolor; }
			set { bordercolor = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (bordercolor.IsEmpty)
				return;
			int top = Font.Height / 2;
			using (Pen p = new Pen(bordercolor))
				e.Graphics.DrawRectangle(p, 0, top, Width - 1, Height - top - 1);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), ForeColor, BackColor);
		}
	}
}
