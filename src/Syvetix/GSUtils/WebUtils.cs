using System.Windows.Forms;

namespace Syvetix.GSUtils
{
	public static class WebUtils
	{
		/// <summary>
		/// Shows the page in a window of its own, titled title.
		/// </summary>
		public static void ShowWebPopup(string url, string title)
		{
			Form f = new Form();
			f.Text = title;
			f.Size = new System.Drawing.Size(800, 600);
			f.StartPosition = FormStartPosition.CenterParent;
			WebBrowser wb = new WebBrowser();
			wb.Dock = DockStyle.Fill;
			f.Controls.Add(wb);
			wb.Navigate(url);
			f.Show();
		}
	}
}
