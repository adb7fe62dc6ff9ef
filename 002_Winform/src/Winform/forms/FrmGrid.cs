using System.Windows.Forms;
using Winform.UserControls;

namespace Winform.forms
{
	/// <summary>
	/// Lists the result of an SQL query in a grid.
	/// </summary>
	public class FrmGrid : Form
	{
		public ucGrid Grid;

		public FrmGrid(string title)
		{
			Grid = new ucGrid();
			Grid.Dock = DockStyle.Fill;
			Controls.Add(Grid);
			Text = title;
			Size = new System.Drawing.Size(700, 450);
		}

		public void RefreshGrid(string sql)
		{
			Grid.RefreshGrid(sql);
		}
	}
}
