using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// A label whose background runs from its BackColor to GradientColorTwo, with a 3D border;
	/// the forms filers' wizard title bars use it.
	/// </summary>
	public class LabelGradient : Label
	{
		private Border3DStyle borderStyle = Border3DStyle.Flat;
		private Color gradientColorTwo = Color.White;
		private LinearGradientMode gradientMode = LinearGradientMode.ForwardDiagonal;

		public new Border3DStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; Invalidate(); }
		}

		public Color GradientColorTwo
		{
			get { return gradientColorTwo; }
			set { gradientColorTwo = value; Invalidate(); }
		}

		public LinearGradientMode GradientMode
		{
			get { return gradientMode; }
			set { gradientMode = value; Invalidate(); }
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (Width <= 0 || Height <= 0)
				return;
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, gradientColorTwo, gradientMode))
				e.Graphics.FillRectangle(brush, ClientRectangle);
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, borderStyle);
		}
	}
}
