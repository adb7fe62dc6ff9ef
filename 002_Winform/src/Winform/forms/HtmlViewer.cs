/*
 * Opens a resizable 800 by 600 window titled with header, showing the given HTML string in a
 * docked WebBrowser.
 */
using System.Windows.Forms;

namespace Winform.forms
{
	/// <summary>
	/// Shows an HTML report (WinUtil.HtmlRaporGoster).
	/// </summary>
	public class HtmlViewer : Form
	{
		public WebBrowser Browser;

		public HtmlViewer(string header, string html)
		{
			Browser = new WebBrowser();
			Browser.Dock = DockStyle.Fill;
			Browser.DocumentText = html;
			Controls.Add(Browser);
			Text = header;
			Size = new System.Drawing.Size(800, 600);
		}
	}
}
