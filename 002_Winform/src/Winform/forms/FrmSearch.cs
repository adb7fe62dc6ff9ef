/*
 * Builds a two-tab search dialog in code: the criteria tab holds TblSearch, three columns wide,
 * with an Ara button, and the result tab holds GrdResult with a Seç button. Ara and the Enter key
 * pass the search to the Search object in the search field. Double-clicking the grid or pressing
 * Seç passes the selected row to that object through onSelect. The search field must be set before
 * either button is used, because both handlers call it without a null check.
 */
using System;
using System.Windows.Forms;
using Winform.lib;
using Winform.UserControls;

namespace Winform.forms
{
	/// <summary>
	/// Search dialog driven by Winform.lib.Search: criteria on the first tab, results on the second.
	/// </summary>
	public class FrmSearch : Form
	{
		public Search search;
		public TabControl Tab;
		public TableLayoutPanel TblSearch;
		public ucGrid GrdResult;
		private Button btnAra;
		private Button btnSec;
		private bool aktifSec;

		public FrmSearch()
		{
			Tab = new TabControl();
			TblSearch = new TableLayoutPanel();
			GrdResult = new ucGrid();
			btnAra = new Button();
			btnSec = new Button();
			TabPage pgKriter = new TabPage("Kriterler");
			TabPage pgSonuc = new TabPage("Sonuç");

			TblSearch.Dock = DockStyle.Fill;
			TblSearch.ColumnCount = 3;
			TblSearch.AutoScroll = true;
			btnAra.Text = "Ara";
			btnAra.Dock = DockStyle.Bottom;
			btnAra.Click += new EventHandler(btnAra_Click);
			pgKriter.Controls.Add(TblSearch);
			pgKriter.Controls.Add(btnAra);

			// Results come from the main database unless Search.db is set.
			GrdResult.GridConnectParams = Framework.lib.AppSettings.MainDB;
			GrdResult.Dock = DockStyle.Fill;
			GrdResult.DoubleClick += new EventHandler(sec_Click);
			btnSec.Text = "Seç";
			btnSec.Dock = DockStyle.Bottom;
			btnSec.Click += new EventHandler(sec_Click);
			pgSonuc.Controls.Add(GrdResult);
			pgSonuc.Controls.Add(btnSec);

			Tab.Dock = DockStyle.Fill;
			Tab.TabPages.Add(pgKriter);
			Tab.TabPages.Add(pgSonuc);
			Controls.Add(Tab);
			AcceptButton = btnAra;
			StartPosition = FormStartPosition.CenterParent;
			Size = new System.Drawing.Size(600, 450);
		}

		/// <summary>
		/// With AktifSec on, a search that returns exactly one row selects that row at once, as if
		/// Seç had been pressed.
		/// </summary>
		public bool AktifSec
		{
			get { return aktifSec; }
			set { aktifSec = value; }
		}

		// Without criteria the criteria tab stays empty.
		public bool searchVisible
		{
			set
			{
				TblSearch.Visible = value;
				btnAra.Visible = value;
			}
		}

		private void btnAra_Click(object sender, EventArgs e)
		{
			search.search_Click(sender, e);
			if (aktifSec && GrdResult.Rows.Count == 1)
				sec_Click(sender, e);
		}

		private void sec_Click(object sender, EventArgs e)
		{
			// Nothing is passed on while the grid has no active row, so a double-click on an empty
			// grid does nothing.
			if (GrdResult.activeDataRow != null)
				search.onSelect(sender, e);
		}
	}
}
