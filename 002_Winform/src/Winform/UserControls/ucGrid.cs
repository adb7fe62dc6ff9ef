using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Framework.lib;
using Winform.lib;
using Grid = System.Windows.Forms.DataGridView;

namespace Winform.UserControls {
	/// <summary>
	/// Formlar sık sık datagridviewe sahip olacağından, datagridviewe kendi fonksiyonlarımızı kolay ekleyebilmek için türetildi
	/// </summary>
	public class ucGrid : System.Windows.Forms.UserControl {
		private string header = "";
		public enum NODE_ACIK : int {
			ALTNODEYOK = -1, KAPALI = 0, ACIK = 1
		}
		public String Header {
			get { return header; }
			// An empty header hides the title bar and gives its height back to the grid; otherwise
			// the grid moves below it, 2 pixels lower.
			set {
				header = value;
				if (header == null || header == "") {
					this.label1.Visible = false;
					this.grid.Top = 0;
					this.grid.Height = this.Height;
				} else {
					this.label1.Visible = true;
					this.label1.Text = header;
					this.grid.Top = label1.Height+2;
					this.grid.Height = this.Height - label1.Height;
				}
			}
		}
		public DBConnectParams GridConnectParams;
		private bool inRefresh = false;
		private bool decimalDortDigit = false;
		private bool InRefresh {
			get { return inRefresh; }
			// Every assignment of false fires OnRowChanged, so callers that set InRefresh = false
			// get exactly one notification after a refresh instead of one per selection change.
			set {
				inRefresh = value;
				if (!inRefresh) OnRowChanged();
			}
		}
		public bool DecimalDortDigit {
			get { return decimalDortDigit; }
			set { decimalDortDigit = value; }
		}

		public event EventHandler RowChanged;
		public void OnRowChanged() {
			// Selection changes raised by the grid during a rebind are swallowed here, so handlers
			// never see a half-loaded table.
			if (InRefresh) return;
			if (RowChanged != null) RowChanged(this, EventArgs.Empty);
		}
		public event EventHandler DoubleClick;
		public void OnDoubleClick() {
			if (DoubleClick != null) DoubleClick(this, EventArgs.Empty);
		}

		///dataGridView'ın tüm columnlarına bakılması için
		public DataGridViewColumnCollection Columns {
			get { return this.grid.Columns; }
		}
		public DataGridViewRowCollection Rows {
			get { return this.grid.Rows; }
		}

		#region set property - color #########################################
		public void SetBackColor(int Row, int Col, System.Drawing.Color color) {
			this.grid.Rows[Row].Cells[Col].Style.BackColor = color;
			this.grid.Rows[Row].Cells[Col].Style.SelectionBackColor = color;
		}

		public void SetBackColor(int Row, Color color) {
			DataGridViewCellStyle dataGridCellStyle = this.grid.Rows[Row].DefaultCellStyle;
			dataGridCellStyle.BackColor = color;
		}

		public void SetForeColor(int Row, int Col, System.Drawing.Color color) {
			this.grid.Rows[Row].Cells[Col].Style.ForeColor = color;
			this.grid.Rows[Row].Cells[Col].Style.SelectionForeColor = color;
		}

		public void SetForeColor(int row, System.Drawing.Color color) {
			// Row -1 means the current row. Black text is given white selection text so it stays
			// readable on the selection colour.
			if (row== -1) row = this.currentRowIndex;
			this.grid.Rows[row].DefaultCellStyle.ForeColor = color;
			this.grid.Rows[row].DefaultCellStyle.SelectionForeColor = color;
			if (color == Color.Black) this.grid.Rows[row].DefaultCellStyle.SelectionForeColor = Color.White;
		}

		#endregion

		#region User Control modlari #########################################
		///gridin row mode'a gecirilmesi - seçilen satırın tamamının bilgisinin alınması/ref kontrollerde dataset kullanılıyorsa rowmod suitable
		public void setRowMode() {
			this.grid.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.grid.MultiSelect = false;
			this.grid.ReadOnly = true;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			if (this.grid.Columns.Count > 0) this.grid.Columns[0].Visible = false;
			this.grid.AllowUserToAddRows = false;
		}
		///gridin hücre bazında update'e uygun hale getirilmesi
		public void SetUpdateMode() {
			this.grid.EditMode = DataGridViewEditMode.EditOnKeystroke;
			this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.grid.ReadOnly = false;
			this.grid.AllowUserToAddRows = false;
			for (int i = 0; i < this.grid.Columns.Count; i++) {
				this.grid.Columns[i].ReadOnly = true;
			}
			ColumnVisible(0, false);
			AutoResizeColumns();
		}
		#endregion

		public ucGrid() {
			this.InitializeComponent();
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);

			this.grid.KeyDown += grid_KeyDown;
			this.grid.CellEnter += grid_CellEnter;
		}

		void grid_CellEnter(object sender, DataGridViewCellEventArgs e) {
		}

		void grid_KeyDown(object sender, KeyEventArgs e) {
			System.Diagnostics.Debug.WriteLine(e.KeyCode);
		}

		private void dataGridView1_DoubleClick(object sender, System.EventArgs e) {
			OnDoubleClick();
		}

		private void dataGridView1_SelectionChanged(object sender, System.EventArgs e) {
			OnRowChanged();
		}

		///verilen id'ye ait datarowun, gridde hangi satırda olduğu bulunur - DataTable'in ilk kolonunun ID'li olduğunu varsayar
		public int GetRowIndex(int idsi) {
			// Compares the column-0 value with the given id; a non-numeric id reads as 0, and -1
			// means not found.
			for (int rowIndex = 0; rowIndex < this.grid.Rows.Count; rowIndex++) {
				int ds = Framework.lib.DataUtil.zeroOrInt(this.grid.Rows[rowIndex].Cells[0].Value);
				if (ds == idsi) return rowIndex;
			}
			return -1;
		}

		public DataRow GetDataRowFromIndex(int rowIndex) {
			DataTable dt = getDataTable();
			int cnt = dt.Rows.Count;
			DataRow dr = dt.Rows[rowIndex];
			return dr;
		}

		/// <summary>
		/// Searches the bound table by the id in column 0 and skips rows marked Deleted, whose
		/// values cannot be read. Returns null when the table has no columns or the id is not
		/// found.
		/// </summary>
		public DataRow GetDataRowFromID(int idsi) {
			DataTable dt = (DataTable)grid.DataSource;
			if (dt.Columns.Count == 0) { dt.Dispose(); dt = null;  return null;}
			for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++) {
				DataRow dr = dt.Rows[rowIndex];
				if (dr.RowState == DataRowState.Deleted) continue;
				int yy = Framework.lib.DataUtil.zeroOrInt(dr[0]);
				if (Framework.lib.DataUtil.zeroOrInt(dr[0]) == idsi) {
					dt.Dispose(); dt = null;
					return dr;
				}
			}
			dt.Dispose(); dt = null; 
			return null;
		}

		/// <summary>
		/// Returns the DataRow behind the selected grid row. The index alone is not trusted because
		/// sorting can reorder the view, so the id in column 0 is checked and the whole table is
		/// searched when it does not match.
		/// </summary>
		public DataRow activeDataRow {
			get {
				if (currentRowIndex < 0) return null;
				int curId = this.GetValueInt(-1,0);
				DataTable dt = (DataTable)grid.DataSource;
				DataRow dr = dt.Rows[currentRowIndex];
				if (DataUtil.zeroOrInt(dr[0]) == curId) return dr;
				for (int i = 0; i < dt.Rows.Count; i++) {
					dr = dt.Rows[i];
					if (DataUtil.zeroOrInt(dr[0]) == curId) return dr;
				}
				dt.Dispose(); dt = null;
				return null;
			}
		}
		
		//datagridviewden data table alınır
		public DataTable getDataTable() {
			DataTable dt = (DataTable)grid.DataSource;
			return dt;
		}

		///gridin seçili rowunun index'i alınır yada set edilir - gridde tek bir satır seçilebilmesi için, aksi hald ilk seçiliyi alır
		public int currentRowIndex {
			get {
				if (this.grid.RowCount < 1) return -1;
				if (this.grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) {
					if (this.grid.SelectedRows.Count == 0) {
						if (this.grid.RowCount > 0) return 0; else return -1;
					} else return this.grid.SelectedRows[0].Index;
				} else {
					if (this.grid.CurrentCell != null)
						return this.grid.CurrentCell.RowIndex;
					else
						return -1;
				}
			}
			set {
				int grdRowCnt = grid.RowCount;
				if (grdRowCnt < 1) return;
				int rIndex = value;
				// The value is clamped to the valid range, so -5 selects row 0 and 99 on a 10-row
				// grid selects row 9.
				if (value > grdRowCnt - 1) rIndex = grdRowCnt - 1;
				if (value < 0) rIndex = 0;
				satirSec(rIndex);
				// In cell-select mode a row selection alone does not move the current cell, so the
				// first visible column of the row is made current.
				if (grid.SelectionMode != DataGridViewSelectionMode.FullRowSelect) {
					for (int i = 0; i < grid.ColumnCount; ++i) {
						if (grid.Columns[i].Visible) {
							grid.CurrentCell = grid.Rows[rIndex].Cells[i];
							break;
						}
					}
				}
				grid.FirstDisplayedScrollingRowIndex = rIndex;
			}
		}

		// Selects row i alone: Mono's grid keeps earlier rows selected when a row is selected in
		// code, even with MultiSelect off, so the old selection is dropped first, without RowChanged.
		private void satirSec(int i) {
			bool r = inRefresh;
			inRefresh = true;
			grid.ClearSelection();
			inRefresh = r;
			grid.Rows[i].Selected = true;
		}

		///grid datasource'unu null olarak atar, bu durumda datagridview boşalır
		public void ClearGrid() {
			grid.DataSource = null;
		}

		/// gridin datasource'u dolu iken bunu boşaltır
		public void ClearRows() {
			DataTable dt = getDataTable();
			if (dt == null) return;
			int cnt = dt.Rows.Count;
			for (int i = 0; i < cnt; i++) {
				// Index 0 is always removed because each removal shifts the remaining rows up.
				DataRow dr = dt.Rows[0];
				dt.Rows.Remove(dr);
			}
		}

		/// gridin kaç satır olduğu bulunur
		public int RowCount {
			get { return this.grid.Rows.Count; }
		}

		///indisi verilen satırı gösterir ve seçer.
		public void setRow(int RowNo) {
			if (RowCount - 1 < RowNo) return;
			this.grid.FirstDisplayedScrollingRowIndex = RowNo;
			satirSec(RowNo);
		}

		///id';si verilen satırı bulur ve onu aktif satır yapar. Bulamaz ise false döner. Grid ilk kolonu ID olmalıdır
		public bool setRow(string id) {
			for (int i = 0; i < this.grid.Rows.Count; ++i) {
				if (this.grid.Rows[i].Cells[0].Value.ToString() == id.ToString()) {
					if (this.grid.SelectedRows.Count > 0) grid.SelectedRows[0].Selected = false;
					if (this.grid.SelectedCells.Count > 0) grid.SelectedCells[0].Selected = false;
					currentRowIndex = i;
					this.grid.FirstDisplayedScrollingRowIndex = i;
					OnRowChanged();
					return true;
				}
			}
			return false;
		}
		/// gride verilen satıra yeni header'ları yazar, header sayası grid kolon sayısından fazla ise sadece gride ait kolon sayısı kdar header yazılır
		public void setHeaders(params string[] headers) {
			for (int i = 0; i < headers.Length && i < this.grid.Columns.Count; ++i) {
				this.grid.Columns[i].HeaderText = headers[i];
			}
		}
		///tüm kolonların editlenebilirliğini ayarlar
		///<param name="isreadonly">TRUE ise kolonlar kulllanıcı tarafından değiştirilemez</param>
		public void setAllColumnsReadOnly(bool isreadonly) {
			foreach (DataGridViewColumn colm in this.grid.Columns) {
				colm.ReadOnly = isreadonly;
			}
		}
		/// grid ilk açıldığında ve datasource atandığında kolonların genişlikleri default değerleri ile yerleşir. Bu kolonların genişliklerini verilen değerlere ayarlar
		public void setColumnsWidth(params int[] widths) {
			for (int i = 0; i < widths.Length && i < this.grid.Columns.Count; ++i) {
				grid.Columns[i].Width = widths[i];
			}
		}

		#region iş bölümüne yarayan fonksiyonlar
		/// gridin seçili satırındaki kayıt id'sini döndürür - Tüm TABLELARIN İLK KOLONU BIGINT(20) UNSIGNED PK MESEL
		public int CurrentID {
			// In cell mode this returns -1 when nothing is selected, otherwise the column-0 value
			// of the first selected cell's row. In full-row mode it reads column 0 of the current
			// row.
			get {
				if (dataGridView1.SelectionMode != DataGridViewSelectionMode.FullRowSelect) {
					int rowIndex = -1;
					if (dataGridView1.SelectedCells.Count > 0) {
						rowIndex = dataGridView1.SelectedCells[0].RowIndex;
						rowIndex = GetValueInt(rowIndex, 0);
					}
					return rowIndex;
				}
				if (dataGridView1.SelectedRows.Count == 0) return -1;
				if (dataGridView1.SelectedRows[0].Cells.Count > 0) {
					return GetValueInt(-1, 0);
				} else return -1;
			}
		}
		#endregion

        #region grid erişimi
        public Grid grid { get { return this.dataGridView1; } }

        #endregion

		#region sql'in çalıştırılıp gride bilgilerin yazılması
		
		private string dataMember = "";
		private string sql = "";
		private int currentRow = 0;
		private bool treeMod = false;
		/// <summary>
		/// gride carpan datamember adi
		/// </summary>
		public string DataMember {
			get { return dataMember; }
			set { dataMember = value; }
		}
		/// <summary>
		/// gridin Datasource'una atanacak dataset'i döndüren sql
		/// </summary>
		public string Sql {
			get { return sql; }
			set { sql = value; }
		}

		///sql dataset alınır - datamember alınır - gridin datasource'una atanır
		public void RefreshGrid() {
			// Setting the refresh flag suppresses RowChanged while the data source is swapped;
			// clearing it raises one RowChanged once the new rows are in place.
			InRefresh = true;
			DBObject db = new DBObject(GridConnectParams);
			DataTable dt = db.dataTable(sql);
			grid.DataMember = dataMember;
			grid.DataSource = dt;
			grid.Refresh();
			currentRow = 0;
			// The table bound to the grid is disposed straight after binding, and the grid keeps
			// using it.
			dt.Dispose(); dt = null;
			DataUtil.closeDB(ref db);
			InRefresh = false;
		}
		///verilen dataset'in ilk tablosu ile grid yenilenir
		public void RefreshGrid(DataSet ds) {
			// Only the first table of the set is used.
			RefreshGrid(ds.Tables[0]);
			currentRow = 0;
		}

		///grid default database'e bağlanarak yenilenir
		public void RefreshGrid(string sql) {
			// This overload uses the default connection rather than GridConnectParams, and column
			// widths are refit afterwards.
			Framework.lib.dataTable dt = DataUtil.dataTable(sql); //default dataBase Server'a göre database'e bantlanır
			RefreshGrid(dt);
			Framework.lib.dataTable.CloseDataTable(ref dt);
			AutoResizeColumns();
		}

		///datasource'a satırları dataTable verilerek gri yenilenir
		public void RefreshGrid(DataTable dt) {
			InRefresh = true;
			grid.DataMember = dataMember;
			grid.DataSource = dt;
			grid.Refresh();
			InRefresh = false;
		}

		///gridi belirtilen database'e bağlanarak yeniler
		public void RefreshGrid(Framework.lib.DBConnectParams DBType) {
			InRefresh = true;
			Framework.lib.DBObject db = new Framework.lib.DBObject(DBType);
			Framework.lib.dataTable dt = db.dataTable(sql);
			grid.DataMember = dataMember;
			grid.DataSource = dt;
			grid.Refresh();
			DataUtil.closeDataTable(ref dt);
			DataUtil.closeDB(ref db);
			InRefresh = false;
		}		
		#endregion
		
		public DataTable DataTable() {
			DataTable dt = null;
			try {
				dt = (DataTable)grid.DataSource;
			} catch { }
			return dt;
		}

		public Framework.lib.dataTable dataTable() {
			Framework.lib.dataTable dt = null;
			try {
				dt = (Framework.lib.dataTable)grid.DataSource;
			} catch (Exception) {
				
			}
			return dt;
		}
		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			
		}

		#region Cell icerisindeki data alinir - tag, int, string vs.
		/// <summary>
		/// verilen row ve kolondaki hücre'nin tag değeri alınır. Yoksa "" döner
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		public string GetValueTagString(int row, int col) {
			string data="";
			if (this.grid.Rows[row].Cells[col].Tag != null) data = this.grid.Rows[row].Cells[col].Tag.ToString();
			return data;
		}

		/// kolon 0'a göre gridin seçili olan satırındaki id alanını döndürür - tüm sistem tablolarının ilk kolonu int yada unsigned bigint(20) pk
		public int GetSelectedID() {
			int id = GetValueInt(-1, 0);
			return id;
		}
		///verilen row col data integer olarak alınır
		public int GetValueInt(int row, int col) {
			string data;
			int f = 0;
			data = GetValue(row,col);
			f = DataUtil.zeroOrInt(data);
			return f;
		}
		///verilen row col data date tipinde alınır
		public DateTime GetValueDate(int row, int col) {
			string data = GetValue(row, col);
			return  Framework.lib.TarihUtil.ConvertToDateTime(data);
		}

		///fieldname database sorgusu ile dönen column adıdır, data date tipinde alınır
		public DateTime GetValueDate(int row, string FieldName) {
			int col = GetColIndex(FieldName); if (col < 0) return DateTime.MinValue;
			string data = GetValue(row, col);
			return Framework.lib.TarihUtil.ConvertToDateTime(data);
		}

		///verilen row col data decimal tipinde alınır
		public decimal GetValueDecimal(int row, int col) {
			string data;
			decimal f = 0;
			data = GetValue(row, col);
			f = DataUtil.zeroOrDecimal(data);
			return f;
		}

		///fieldName database'den dönen colomn adıdır, data decimal tipinde dönülür
		public decimal GetValueDecimal(int row, string FieldName) {
			// Returns -1 for an unknown field, which GetToplam adds into its sum as it is.
			int col = GetColIndex(FieldName); if (col < 0) return -1;
			return GetValueDecimal(row, col);
		}

		///fieldName database'den dönen colomn adıdır, data integer tipinde dönülür
		public int GetValueInt(int row, string FieldName) {
			int col = GetColIndex(FieldName); if (col < 0) return -1;
			return GetValueInt(row, col);
		}

		///verilen satırda silindi işareti var mı diye bakılır. Bu işaret text color kırmızıya çekme yöntemi ile gösterilir. 
		public bool SilinmisSatir(int row) {
			if (grid.Rows[row].DefaultCellStyle.ForeColor == Color.Red) return true;
			else return false;
		}
		/// silme işaretini ekler veya geri alır, işareti text color'un kırmızı yapılması ile gösterilir
		public void SilIsaretleKaldir(int row) {
			if (row == -1) row = currentRowIndex;
			Color color = Color.Red;
			if (SilinmisSatir(row)) color = Color.Black;
			else color = Color.Red;
			grid.Rows[row].DefaultCellStyle.ForeColor = color;
			grid.Rows[row].DefaultCellStyle.SelectionForeColor = color;
		}

		/// fieldname de bakarak belirtilen searchValue var mı yok mu diye bak. Gride sadece seçilen kriterlerin yazıldığında kontrol edilip kayd aolmadığına karar veremeyiz cunku, direk database uzerinde bu kontrol saglanabilir
		public bool SearchValue(string FieldName, string searchValue) {
			int col = GetColIndex(FieldName);
			if (col < 0) return false;
			for (int row=0; row < grid.Rows.Count; row++) {
				if (!SilinmisSatir(row)) {
					string str = GetValue(row, col);
					if (str == searchValue) return true;
					// Checkbox columns from the database may hold 1 for true, so "True" also
					// matches "1" here.
					if ((searchValue == "True")&&(str == "1")) return true;
				}
			}
			return false;			
		}

		/// fieldname de bakarak belirtilen searchValue var mı yok mu diye bak. Silinmiş olarak işaretlenmemiş ilk eşleşen satırın indisi döner, yoksa -1
		public int Search(string FieldName, string searchValue) {
			int col = GetColIndex(FieldName);
			if (col < 0) return -1;
			for (int row=0; row < grid.Rows.Count; row++) {
				if (!SilinmisSatir(row)) {
					string str = GetValue(row, col);
					if (str == searchValue) return row;
				}
			}
			return -1;			
		}
		/// fieldName de kayıtlı decimal alanların sum'unu bulur. silinmiş satırlar sum'a dahil edilmez
        public decimal GetToplam(string fieldName) {
			decimal f = 0;
			for (int row=0; row < RowCount; row++) {
				if (!SilinmisSatir(row)) 
                    f = f + (decimal)GetValueDecimal(row, fieldName);
			}
			return f;
        }

        /// fieldName de kayıtlı decimal alanların sum'unu bulur. silinmiş satırlar sum'a dahil edilmez
        public decimal GetToplam(string fieldName, string searchField, string searchValue) {
			// Returns -1 when the filter column is unknown; only rows whose filter value matches
			// exactly and which are not marked deleted are added.
			int searchColIndex = GetColIndex(searchField);
			if (searchColIndex < 0) return -1;
			decimal f = 0;
			for (int row=0; row < RowCount; row++) {
				string str = GetValue(row, searchColIndex);
				if ( (str==searchValue) && (!SilinmisSatir(row)) ) 
					f = f + GetValueDecimal(row, fieldName);
			}
			return f;
        }

		
		#region string, bool verilen row,col ya da FieldName'e göre data alınır
		/// gride FieldName ile verilen alan adından col indisi bulunur ve row ile birlikte değeri okunur
		public string GetValue(int row, string FieldName) {
			int col = GetColIndex(FieldName);
			if (col < 0) return "";
			return GetValue(row, col);
		}

		/// verilen row col dataset deki data string tipindedir.
		public string GetValue(int row, int col) {
			if (grid.Rows.Count == 0) return "";
			if (row == -1) row = currentRowIndex;
			if ((row == -1)) return "";
			if (col > grid.Columns.Count - 1) return "";
			if (grid.Rows[row].Cells == null) return "";
			if (grid.Rows[row].Cells[col].Value == null) return "";
			string value = grid.Rows[row].Cells[col].Value.ToString();
			return value;
		}
		///tablodaki belirtilen kolon ve rowun value değerinin bool olarak dönülmesi
		public bool GetValueBool(int row, string FieldName) {
			int col = GetColIndex(FieldName); 
			if (col < 0) return false;
			return GetValueBool(row, col);
		}
		///tablodaki belirtilen row, col'daki değerin bool olarak dönülmesi
		public bool GetValueBool(int row, int col) {
			// Empty or null cells read as false; any other text goes through Convert.ToBoolean and
			// throws when it is not a boolean.
			if (grid.Rows.Count == 0) return false;
			if (row == -1) row = currentRowIndex;
			if ((row == -1)) return false;
			if (col > grid.Columns.Count - 1) return false;
			if (grid.Rows[row].Cells[col].Value == null) return false;
			if (grid.Rows[row].Cells[col].Value.ToString() == "") return false;
			bool value = System.Convert.ToBoolean(grid.Rows[row].Cells[col].Value);
			return value;
		}

		/// tablodaki belirtilen columnFieldName'in index'inin bulunması 
		public int GetColIndex(string FieldName) {
			for (int i=0; i< grid.Columns.Count; ++i) {
				if (grid.Columns[i].Name == FieldName) return i;
			}
			return -1;
		}
		public void SetDecimalMod(string FieldName) {
			int col = GetColIndex(FieldName);
			SetDecimalMod(col);
		}

		/// <summary>
		/// Four decimals are used when DecimalDortDigit is set beforehand; columns formatted
		/// earlier keep their old format.
		/// </summary>
		public void SetDecimalMod(int col) {
			grid.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			if (DecimalDortDigit) grid.Columns[col].DefaultCellStyle.Format ="0.0000";
			else grid.Columns[col].DefaultCellStyle.Format = "0.00";
		}
		/// verilen row col ya da FieldName'e data atanır
		public bool SetValue(int row, string FieldName, string value) {
			int col = GetColIndex(FieldName); if (col < 0) return false;
			return SetValue(row,col,value);
		}
		/// FieldName'e göre decimal atanır
		public bool SetValueDecimal(int row, string FieldName, decimal value) {
			int col = GetColIndex(FieldName); if (col < 0) return false;
			return SetValueDecimal(row, col, value);
		}

		/// RowNo,col'a göre decimal atanır
		public bool SetValueDecimal(int row, int col, decimal value) {
			if (grid.Rows.Count == 0) return false;
			if (row == -1) row = currentRowIndex;
			if (col > grid.Columns.Count - 1) return false;
			grid.Rows[row].Cells[col].Value = value;
			return true;
		}

		/// verilen row, col'a göre string data atanır
		public bool SetValue(int row, int col, string value) {
			if (grid.Rows.Count == 0) return false;
			if (row == -1) row = currentRowIndex;
			if (col > grid.Columns.Count - 1) return false;
			grid.Rows[row].Cells[col].Value = value;
			return true;
		}
		/// verilen row, col'a göre bool data atanır
		public bool SetValue(int row, int col, bool value) {
			if (grid.Rows.Count == 0) return false;
			if (row == -1) row = currentRowIndex;
			if (col > grid.Columns.Count - 1) return false;
			grid.Rows[row].Cells[col].Value = value;
			return true;
		}
		#endregion

		/// tablodaki kolonun görünürlüğü
		public void ColumnVisible(int col, bool value) {
			grid.Columns[col].Visible = value;
		}
		/// tablodaki kolon görünürlüğü
		public void ColumnVisible(string FieldName, bool value) {
			int col = GetColIndex(FieldName);
			if (col >= 0) grid.Columns[col].Visible = value;
		}
		/// tablodaki column adının width'i set edilir
		public void ColumnWidth(string FieldName, int value) {
			int col = GetColIndex(FieldName);
			grid.Columns[col].Width = value;
		}
		/// tablodaki column adının readonly durumu set edilir.
		public void ColumnReadOnly(string FieldName, bool value) {
			int col = GetColIndex(FieldName);
			grid.Columns[col].ReadOnly = value;
		}
		/// tablodaki tüm columnlarının readonly durumu set edilir
		public void ColumnReadOnlyAll(bool value) {
			for (int i = 0; i < grid.Columns.Count; ++i) {
				grid.Columns[i].ReadOnly = value;
			}
		}
		/// verilen id'li row aranır bulunursa silinir, ardından ilk satır aktif yapılır
		public void DeleteRow(int id) {
			for (int row=0; row<grid.Rows.Count; row++) {
				string rowId = GetValue(row, 0);
				if (rowId == id.ToString()) {
					DataGridViewRow dr = grid.Rows[row];
					grid.Rows.Remove(dr);
					setRow(0);
					return;
				}
			}
		}

		/// kolon genişliklerini görünen hücrelerin içeriğine göre ayarlar
		public void AutoResizeColumns() {			
			grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
		}
		/// tablodaki belirlenen colunun datasını seç işaretleyip işareti kaldıran
		public void SelectUnselectAll(string FieldName, bool select) {
			int col = GetColIndex(FieldName);
			if (col < 0) return;
			for (int row = 0; row < grid.Rows.Count; row++) {
				SetValue(row, col, select);
			}
		}

		/// tablodaki belirlenen colunun datasını seç işaretleyip işareti kaldıran
		public void SelectUnselectAll(string FieldName, bool select, string kritField, string critValue) {
			int col = GetColIndex(FieldName);
			if (col < 0) return;
			for (int row = 0; row < grid.Rows.Count; row++) {
				// The criteria column is looked up again on every row; an unknown name gives -1,
				// GetValue indexes the row with it and throws.
				int kritColIndex = GetColIndex(kritField);
				if (GetValue(row, kritColIndex) == critValue) 
					SetValue(row, col, select);
			}
		}
		
		private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.E) {
				SendToExcel();
			}
		}

		private void SendToExcel() {
			// The spreadsheet export runs only when the user holds read permission on SYS_EXCEL;
			// otherwise Ctrl+E does nothing.
			bool sysExcelYetkisi = Framework.yetki.Yetkilendirme.GetYetki("SYS_EXCEL", Framework.yetki.YETKI_TIPI.OKU);
			if (sysExcelYetkisi == false) return;
			string errMsg = "";
			string filename = "tablo.csv";
			bool ret = Winform.lib.WinUtil.SaveToExcel(this, filename, ref errMsg);
			if (!ret) MessageBox.Show(errMsg, filename + " Dosyası kaydedilemedi!");
		}

		#endregion

		/// iki haneli decimal olarak göster
		public void ColumnDecimalMode(string columnName) {
			if (grid.Columns[columnName] == null) return;
			grid.Columns[columnName].DefaultCellStyle.Format = "0.00";
			grid.Columns[columnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}

		/// dataviewgride görsel ekleyebilmek için
		public void CreateGraphicsColumn(string name, string headerText, string imageFile) {
			Type myType = GetType();
			Icon img = new Icon(myType, imageFile);
			System.Windows.Forms.DataGridViewImageColumn iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
			iconColumn.Image=(Image)img.ToBitmap();
			iconColumn.Name = name;
			iconColumn.HeaderText = headerText;
			this.grid.Columns.Add(iconColumn);
		}

		/// grid'in belirli bir kolunununu combo olarak yazılmasını sağlar
		public void InsertComboColumn(string KolonAd, Framework.lib.dataTable DtCombo, string DtComboIDField, string DtComboAdField, string OncekiKolonAd, Framework.lib.dataTable DtRefresh, string RefreshField) {
			int col = GetColIndex(KolonAd);
			// Each combo item is the display text, padding, "@" and the id, so one string carries
			// both. Existing values are cut at "@" before writing.
			string idSplitter="          @";
			DataGridViewComboBoxColumn c1 =new DataGridViewComboBoxColumn();
			c1.MinimumWidth = 100;
			c1.Items.Add("");
			for (int i =0; i<DtCombo.Rows.Count; i++){
				string str = DtCombo.getStr(i,DtComboAdField)+idSplitter + DtCombo.getStr(i,DtComboIDField);
				c1.Items.Add(str);
			}
			c1.HeaderText = KolonAd;
			c1.Name = KolonAd;
			c1.Visible = true;
			col = GetColIndex(OncekiKolonAd);

			// The combo column goes right after the named column; if that name is unknown, col is
			// -1 and it is inserted at position 0.
			grid.Columns.Insert(col + 1, c1);
			int refreshCol = GetColIndex(KolonAd);
			// Rows of DtRefresh are matched to grid rows by position, so both must have the same
			// order and at least as many rows.
			for (int i = 0; i < grid.Rows.Count; i++) {
				string txt = DtRefresh.getStr(i, RefreshField);
				if (txt.Contains("@")) txt = Util.ParseData(ref txt, "@");
				SetValue(i, refreshCol, txt);
			}
		}

		public void PrintPreview() {
			GridPrint pg1 = new GridPrint(this);
			pg1.Print();
		}


		#region grid'in ağac seklinde göserilebilmesi için
		
		public bool TreeMod { 
			get { return treeMod;}
			// The click handler is attached on every assignment of true, so setting TreeMod to
			// true twice toggles a node twice per click. Column reordering is turned off because
			// the tree reads columns 1 and 2 by position.
			set { 
				treeMod = value;
				if (value == true) {
					this.grid.CellClick += new DataGridViewCellEventHandler(grid_CellClick);
					this.grid.AllowUserToOrderColumns = false;
				}
			}
		}
		///gridde yeni bir child satırı ekler, child index durumu hesaplanır
		public int ChildEkle(int ParentSatir) {
			int yeniSatir = altseviyedekiSonKaydiBul(ParentSatir);
			// When no row at the parent's level is found, the new row goes after the last row.
			if (yeniSatir == -1) yeniSatir = grid.Rows.Count - 1;
			yeniSatir++;
			grid.Rows.Insert(yeniSatir);
			int seviye = Seviye(ParentSatir) + 1;
			this.SetValue(yeniSatir, 2, seviye.ToString() );
			// Deeper rows get darker: level 1 gives 240, level 3 gives 210. Beyond level 17 the
			// value drops below 0 and FromArgb throws.
			int arkaPlanRenk = 255 - seviye * 15;
			grid.Rows[yeniSatir].DefaultCellStyle.BackColor = Color.FromArgb(arkaPlanRenk, arkaPlanRenk, arkaPlanRenk);
			// A parent that receives a child is marked "-" as open; a parent index of -1 means a
			// top-level row with no marker.
			if (ParentSatir >= 0) isaretYaz(ParentSatir, "-");
			// The marker column is widened to fit the indent, for example 17 pixels per level, so
			// level 2 gives 34 (top level: the column's minimum width).
			grid.Columns[1].Width = Math.Max(seviye * 17, grid.Columns[1].MinimumWidth);
			return yeniSatir;
		}
		//verilen satirin ilk kolununa yer isareti
		private void isaretYaz(int satirNo, string isaret) {
			int seviye = this.Seviye(satirNo);
			string str = Util.DupStr(" ", seviye) + isaret;
			this.SetValue(satirNo, 1, str);
		}
		private void grid_CellClick(object sender, DataGridViewCellEventArgs e) {
			// Only clicks on the marker column toggle a node.
			if (e.ColumnIndex != 1) return;
			ucGrid.NODE_ACIK durum = NodeDurum(e.RowIndex);
			if (durum == NODE_ACIK.ALTNODEYOK) return;
			if (durum == NODE_ACIK.ACIK) Collapse(e.RowIndex);
			else Expand(e.RowIndex);
		}
		public void Expand(int satirNo) {
			childlariGoster(satirNo);
			isaretYaz(satirNo, "-");
		}
		public void Collapse(int satirNo) {
			childlariGizle(satirNo);
			isaretYaz(satirNo, "+");
		}
		/// <summary>
		/// The node state is read back from the marker text in column 1: "-" is open, "+" is closed
		/// and blank means no children. Any other text also counts as no children.
		/// </summary>
		public ucGrid.NODE_ACIK NodeDurum(int satirNo) {
			ucGrid.NODE_ACIK durum = NODE_ACIK.ALTNODEYOK;
			string isaret = GetValue(satirNo, 1);
			if (isaret.Trim() == "") durum = NODE_ACIK.ALTNODEYOK;
			if (isaret.Trim() == "-") durum = NODE_ACIK.ACIK;
			if (isaret.Trim() == "+") durum = NODE_ACIK.KAPALI;
			return durum;
		}
		/// verilen parent satırın bütün childlarini getirir. direk child'lar da bulunur, alt levellerdaki child'lar da
		public ArrayList ChildlariGetir(int ParentSatirNo, bool AllNodes) {
			ArrayList indexler = new ArrayList();
			int parentSeviye = Seviye(ParentSatirNo);
			for (int i = ParentSatirNo + 1; i < this.Rows.Count; ++i) {
				int seviye = this.Seviye(i);
				if ( (!AllNodes) && (seviye != parentSeviye + 1) ) {
					if (seviye <= parentSeviye + 1) break; else continue;
				}
				if (seviye == parentSeviye) break;
				indexler.Add(i);
			}
			return indexler;
		}
		/// <summary>
		/// Hiding takes every descendant, so collapsing a parent hides grandchildren too, whatever
		/// their own marker says.
		/// </summary>
		private void childlariGizle(int parentSatirNo) {
			ucGrid.NODE_ACIK durum = NodeDurum(parentSatirNo);
			if (durum == NODE_ACIK.ALTNODEYOK) return;
			ArrayList indexler = ChildlariGetir(parentSatirNo, true);
			for (int i = 0; i < indexler.Count; ++i) {
				int index = (int)indexler[i];
				this.Rows[index].Visible = false;
			}
		}
		/// <summary>
		/// Only direct children are shown; a child whose own marker is "-" recurses, so nested
		/// nodes that were collapsed stay hidden.
		/// </summary>
		private void childlariGoster(int parentSatirNo) {
			ucGrid.NODE_ACIK durum = NodeDurum(parentSatirNo);
			if (durum == NODE_ACIK.ALTNODEYOK) return;
			ArrayList indexler = ChildlariGetir(parentSatirNo, false);
			for (int i = 0; i < indexler.Count; ++i) {
				int index = (int)indexler[i];
				durum = NodeDurum(index);
				this.Rows[index].Visible = true;
				//durum acik ise child'larini da goster
				if (durum == NODE_ACIK.ACIK) childlariGoster(index);
			}
		}
		//satirin icindeki durum bilgisi - durum normalde isaret'ten okunur/o an test amaciyla eklendi
		private string durumBilgi(int satirNo) {
			string res = GetValue(satirNo, 1);
			return res;
		}
		//icinde bulunulan satirdaki seviyedeki - ayni seviyedeki son kaydi bulur
		private int altseviyedekiSonKaydiBul(int satirNo) {
			int seviye = Seviye(satirNo);
			for (int i = satirNo; i < this.Rows.Count; ++i) {
				int seviye2 = Seviye(i);
				if (seviye2 == seviye) return i;
			}
			return satirNo;
		}
		///Satirdaki seviye numarasini (2) kolonundan bulur
		public int Seviye(int satirNo) {
			if (satirNo<0) return -1;
			int seviye = this.GetValueInt(satirNo, 2);
			return seviye;
		}
		
		#endregion //Grid Tree modu

		#region Component Designer generated code
		
		//bool Dispose(bool disposing) executes in two distinct scenarios.
		//If disposing equals true, the method has been called directly
		//or indirectly by a user's code. Managed and unmanaged resources
		//can be disposed.
		//If disposing equals false, the method has been called by the
		//runtime from inside the finalizer and you should not reference
		//other objects. Only unmanaged resources can be disposed.
		protected override void Dispose(bool disposing)    {
			if( disposing )   {
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Required by the WinForms Designer
		private System.ComponentModel.IContainer components;
		private Grid dataGridView1;
		private System.Windows.Forms.Button label1;
		
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Button();
			this.dataGridView1 = new Grid();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right));
			this.label1.BackgroundImage = global::Winform.Properties.Resources.ToolstripBG;
			this.label1.FlatAppearance.BorderSize = 0;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(564, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "button1";
			this.label1.UseVisualStyleBackColor = true;
			this.label1.Visible = false;
			// 
			// dataGridView1
			// 
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(564, 331);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
			this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
			// 
			// ucGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dataGridView1);
			this.Name = "ucGrid";
			this.Size = new System.Drawing.Size(564, 334);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#endregion

	}
}
