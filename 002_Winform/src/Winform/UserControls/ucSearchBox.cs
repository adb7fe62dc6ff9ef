/*
 * A WinForms control for choosing one database record: by typed code (Enter or the Oku button), by
 * ID (Refresh), or by picking a row in a Search window (the Ara button). Lookups build a SELECT
 * from the configured ID, code and description columns plus the FromSql and WhereSql fragments.
 * Each lookup fills the stored ID and the two text boxes, then raises AfterRefresh with the row,
 * or AfterNoRecord when nothing matches. Setting any field-name or SQL property calls initSearch,
 * which rebuilds the Search window, and the search setter wires its selection back into
 * search_OnSelect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Framework.lib;
using Winform.lib;

namespace Winform.UserControls
{
    public class ucSearchBox : UserControl
    {        
        /// <summary>
        /// Assigning a non-null Search subscribes search_OnSelect to its OnSelect, so picks made in
        /// that window fill this control; assigning null only drops the reference.
        /// </summary>
        public Search search { 
            get { return _search; }
            set {
                _search = value;
                if (_search != null) { 
                    search.OnSelect += new Search.selectEventHandler(search_OnSelect);
                }
            }
        }
        /// <summary>
        /// This first instance is stored straight into the field, so the setter's subscription does
        /// not run for it; initSearch later replaces it through the property.
        /// </summary>
        private Search _search = new Search();
        /// <summary>
        /// Optional shared connection: Refresh uses it when set and otherwise opens and closes its
        /// own DBObject.
        /// </summary>
        public DBObject DB;
        private String addValue;

        /// <summary>
        /// Selected record's ID, kept as text; Refresh treats "" and "0" as no record and clears
        /// the control.
        /// </summary>
        private String kayitID;

        /// <summary>
        /// Column names and SQL fragments that createSql and initSearch splice into queries; an
        /// empty kodFieldName drops the code column from both.
        /// </summary>
        private String idFieldName;
        private String kodFieldName;
        private String aciklamaFieldName;
        private String fromSql;
        private String whereSql;

        public delegate void refreshEventHandler(object sender, refreshEventArgs e);

        /// <summary>
        /// Raised after a record is loaded by Refresh, the Oku lookup or a Search pick, with the
        /// loaded row in dataRow.
        /// </summary>
        public event refreshEventHandler AfterRefresh;
        /// <summary>
        /// Raised when Refresh or the Oku lookup finds no row, after the control has already been
        /// cleared.
        /// </summary>
        public event refreshEventHandler AfterNoRecord;

        private String _Key;
        private String _ValueDefault;
        private bool _IsAutoClear = false;
        private bool _DontRefresh = false;

        private bool _DontSave = false;
        private string _DataField;
        private string _DataTable;
        private bool _Mandatory;
        private bool readOnly = false;                

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region COMPONENT DESIGNER

        private bool useAutoSearch = true;

        /// <summary>
        /// Decides which column layout search_OnSelect expects and whether txtKod is shown.
        /// </summary>
        private ARAMATIPI tipi = ARAMATIPI.ID_KOD_AD;

        public ucSearchBox() {
            InitializeComponent();
        }

        public bool AdEnabled {
            get { return !txtAd.ReadOnly; }
            set { txtAd.ReadOnly = !(value); }
        }

        public String AddValue {
            get { return addValue; }
            set { addValue = value; }
        }
        public bool UseAutoSearch {
            get {
                return useAutoSearch;
            }
            set {
                useAutoSearch = value;
            }
        }

        /// <summary>
        /// Only ID_AD and ID_KOD_AD change txtKod's visibility; any other value leaves it as it
        /// was.
        /// </summary>
        public ARAMATIPI Tipi {
            get {
                return tipi;
            }
            set {
                tipi = value;

                if (tipi == ARAMATIPI.ID_AD) {
                    txtKod.Visible = false;
                }

                if (tipi == ARAMATIPI.ID_KOD_AD) {
                    txtKod.Visible = true;
                }
            }
        }
        private bool enabled = true;
        /// <summary>
        /// Forwards the flag to each child control individually; the getter returns the stored
        /// flag.
        /// </summary>
        public bool Enabled {
            get { return enabled; }
            set {
                enabled = value;
                btnAra.Enabled = enabled;
                btnOku.Enabled = enabled;
                txtAd.Enabled = enabled;
                txtKod.Enabled = enabled;
            }
        }

        public String KayitID { get { return kayitID; } set { kayitID = value; } }

        /// <summary>
        /// The setter stores the number as text, e.g. 42 becomes "42"; the getter converts it back
        /// through DataUtil.zeroOrInt.
        /// </summary>
        public int KayitIDint { get { return DataUtil.zeroOrInt(kayitID); } set { kayitID = "" + value; } }
        public String Kod { get { return txtKod.Text; } set { txtKod.Text = value; } }
        public String Aciklama { get { return txtAd.Text; } set { txtAd.Text = value; } }

        /// <summary>
        /// Each of these five setters calls initSearch, so the Search window is rebuilt every time
        /// one of them changes.
        /// </summary>
        public String IDFieldName {
            get { return idFieldName; }
            set { idFieldName = value; initSearch(); }
        }
        public String KodFieldName {
            get { return kodFieldName; }
            set { kodFieldName = value; initSearch(); }
        }

        public String AciklamaFieldName {
            get { return aciklamaFieldName; }
            set { aciklamaFieldName = value; initSearch(); }
        }

        public String FromSql { get { return fromSql; } set { fromSql = value; initSearch(); } }
        public String WhereSql { get { return whereSql; } set { whereSql = value; initSearch(); } }
        /// <summary>
        /// Exposes the code box, not the description box.
        /// </summary>
        public TextBox textBox { get {
            return txtKod;
            } }
        
        private bool _LabelVisible = true;

        /// <summary>
        /// ValueData and ValueText are aliases for KayitID and the code text.
        /// </summary>
        public String ValueData {
            get { return this.KayitID; }
            set { this.KayitID = value; }
        }

        public String ValueText {
            get { return txtKod.Text; }
            set { txtKod.Text = value; }
        }

        public Label Label {
            get {
                return lblHeader1;
            }
        }

        public String LabelText {
            get { return lblHeader1.Text; }
            set { lblHeader1.Text = value; }
        }
        public String Label2Text {
            get { return lblHeader2.Text; }
            set { lblHeader2.Text = value; }
        }
        
        public bool LabelVisible {
            get { return _LabelVisible; }
            set { _LabelVisible = value;
            setSize();
            }
        }

        private int _LabelWidth = 50;
        public int LabelWidth {
            get {
                return _LabelWidth;
            }
            set {
                _LabelWidth = value;
                setSize();
            }
        }

        /// <summary>
        /// Lays out both label/box pairs via userControls.setSize, then narrows txtKod so it ends
        /// 50 pixels before btnOku. With btnOku at x 240 and txtKod at x 56, that gives 240 - 56 -
        /// 50 = 134. Finally txtAd is aligned under txtKod.
        /// </summary>
        private void setSize() {
            userControls.setSize(lblHeader1, txtKod, LabelVisible, LabelWidth, this.Width);
            txtKod.Width = btnOku.Left - txtKod.Left - 50;

            userControls.setSize(lblHeader2, txtAd, LabelVisible, LabelWidth, this.Width);
            txtAd.Left = txtKod.Left;
        }

        private int _Width = 100;

        /// <summary>
        /// Setting it re-runs setSize, which lays out against the control's own Width property.
        /// </summary>
        public int width {
            get {
                return _Width;
            }
            set {
                _Width = value;
                setSize();
            }

        }

        #region olmazsa olmaz
        public String Key {
            get {
                return _Key;
            }
            set {
                _Key = value;
            }
        }
        public String ValueDefault {
            get { return _ValueDefault; }
            set {
                _ValueDefault = value;
            }

        }
        public bool IsAutoClear {
            get {
                return _IsAutoClear;
            }
            set {
                _IsAutoClear = value;
            }
        }

        public bool DontRefresh {
            get { return _DontRefresh; }
            set { _DontRefresh = value; }
        }

        public bool DontSave {
            get { return _DontSave; }
            set {
                _DontSave = value;
            }
        }
        public String DataField {
            get { return _DataField; }
            set { _DataField = value; }
        }

        public String DataTable {
            get { return _DataTable; }
            set { _DataTable = value; }
        }

        public bool Mandatory {
            get { return _Mandatory; }
            set { _Mandatory = value; }
        }
        #endregion

        /// <summary>
        /// KeyUp is hooked at Load, not in InitializeComponent, so Enter lookups work only once the
        /// control has loaded.
        /// </summary>
        private void ucSearchBox_Load(object sender, EventArgs e) {
            txtKod.KeyUp += new KeyEventHandler(txtKod_KeyUp);
        }

        private void txtKod_KeyUp(object sender, KeyEventArgs e) {
            // KeyData includes modifiers, so only a plain Enter, not Shift+Enter, starts the
            // lookup.
            if (e.KeyData != Keys.Return)
                return;
            btnOku_Click(null, null);
        }

        /// <summary>
        /// Hands out consecutive indexes in the order code box, Oku, Ara, description. Setting 10
        /// gives 10, 11, 12, 13, and TabIndexLast then reports 13. The getter reads txtKod, not the
        /// control's own index.
        /// </summary>
        public new int TabIndex { get {
            return txtKod.TabIndex;
            } set {
                int index = value;
                base.TabIndex = value;
                txtKod.TabIndex = value;
                index++;
                btnOku.TabIndex = index;
                index++;
                btnAra.TabIndex = index;
                index++;
                txtAd.TabIndex = index;
                index++;
            } }

        public int TabIndexLast { get { return txtAd.TabIndex; } }

        /// <summary>
        /// Resets the ID, both text boxes and AddValue; it raises no event.
        /// </summary>
        public void Clear() {
            kayitID = "";
            Kod = "";
            Aciklama = "";
            addValue = "";
        }

        /// <summary>
        /// Opens the Search window; the chosen row comes back through search_OnSelect.
        /// </summary>
        private void btnAra_Click(object sender, EventArgs e) {
            search.Show();
        }

        /// <summary>
        /// Disables both buttons and locks the code box; the description box is made read-only
        /// whichever value is assigned.
        /// </summary>
        public bool ReadOnly {
            get {
                return readOnly;
            }
            set {
                readOnly = value;
                btnOku.Enabled = !(readOnly);
                btnAra.Enabled = !(readOnly);

                txtKod.ReadOnly = readOnly;
                txtAd.ReadOnly = true;
            }
        }

        private void loadSearch() {            
            search.OnSelect += new Search.selectEventHandler(search_OnSelect);
            search.showGrid = true;

        }

        /// <summary>
        /// Reads the picked row by position. Column 0 is always the ID. For ID_AD, column 1 is the
        /// description; for ID_KOD_AD, column 1 is the code and column 2 the description. When
        /// columns 2 and 3 are named KISI_AD and KISI_SOYAD, the description becomes both joined
        /// with a space. Any exception is shown in a message box rather than passed on.
        /// </summary>
        public void search_OnSelect(object sender, selectEventArgs e) {
            //UYARI : 3. adım : Select query de select edilen her alan burada bir kodda okunmalıdır
            try {                
                kayitID = (e.dataRow[0]).ToString();
                if (tipi == ARAMATIPI.ID_AD) { Aciklama = (e.dataRow[1]).ToString(); }

                if (tipi == ARAMATIPI.ID_KOD_AD) {                    
                    Kod = (e.dataRow[1]).ToString();
                    Aciklama = (e.dataRow[2]).ToString();
                    if (e.dataRow.Table.Columns[2].ColumnName == "KISI_AD" && e.dataRow.Table.Columns.Count > 3 && e.dataRow.Table.Columns[3].ColumnName == "KISI_SOYAD") {
                        Aciklama = (e.dataRow[2]).ToString() + " " + (e.dataRow[3]).ToString();
                    }

                }
                if (AfterRefresh != null) {
                    // No query runs here; the picked row itself is handed to listeners.
                    refreshEventArgs re = new refreshEventArgs(null, DataUtil.zeroOrInt(kayitID));
                    re.dataRow = e.dataRow;
                    //UYARI : 4. adım : Select query sonrası, dataRow üzerinden okunan değerleri sonuç olarak dış bileşene iletilmesi
                    AfterRefresh( this, re);                    
                }
            } catch (Exception dne) {
                MessageBox.Show(dne.ToString());
            }
        }
        /// <summary>
        /// Loads a record by ID. "" or "0" clears the control without querying. Otherwise it runs
        /// createSql(true), takes the first row, and fills the ID, the description and, if a code
        /// column is configured, the code. The connection is closed at the end only when it was
        /// created here, not when DB was supplied.
        /// </summary>
        public void Refresh(String KayitID) {
            DBObject DBo;
            if (DB != null)
                DBo = DB;
            else
                DBo = new DBObject();

            this.kayitID = KayitID;

            if (this.kayitID == "" || this.kayitID == "0") {
                Clear();
                return;
            }

            String sql = createSql(true);

            System.Data.DataSet ds = DBo.DataSet(sql);

            if (ds.Tables[0].Rows.Count == 0) {
                Clear();
                if (AfterNoRecord != null) {
                    refreshEventArgs re = new refreshEventArgs(null, DataUtil.zeroOrInt(kayitID));
                    AfterNoRecord(this, re);

                }
            } else {
                // Columns are looked up by the name DataUtil.getAliasName returns for each
                // configured field.
                kayitID = ds.Tables[0].Rows[0][DataUtil.getAliasName(idFieldName)].ToString();
                Aciklama = ds.Tables[0].Rows[0][DataUtil.getAliasName(aciklamaFieldName)].ToString();

                if (kodFieldName != "") {
                    Kod = ds.Tables[0].Rows[0][DataUtil.getAliasName(kodFieldName)].ToString();
                }

                if (AfterRefresh != null) {
                    refreshEventArgs re = new refreshEventArgs(null, DataUtil.zeroOrInt(kayitID));
                    re.dataRow = ds.Tables[0].Rows[0];
                    AfterRefresh(this, re);
                }
            }
            DataUtil.closeDataSet(ref ds);

            if(DB == null)
                DataUtil.closeDB(ref DBo);
        }

        public void Oku() {
            this.btnOku_Click(null, null);
        }

        /// <summary>
        /// Looks up a record by the typed code. Empty text clears the control, and a missing
        /// FromSql shows a message and stops. A match sets the ID and description, while the code
        /// box keeps what the user typed. No match shows a message, clears the control and raises
        /// AfterNoRecord.
        /// </summary>
        private void btnOku_Click(object sender, EventArgs e) {
            if (txtKod.Text == "") {
                Clear();
                return;
            }

            if (fromSql == null || fromSql == "") {
                MessageBox.Show("Tip seçili değil!");
                return;
            }

            String sql = createSql(false);

            // Goes through DataUtil.DataSet rather than the DB field, so this lookup does not use
            // a supplied connection.
            System.Data.DataSet ds = DataUtil.DataSet(sql);

            if (ds.Tables[0].Rows.Count == 0) {
                MessageBox.Show(txtKod.Text + " numaralı kayıt bulunamadı.");
                Clear();
                if (AfterNoRecord != null) {
                    refreshEventArgs re = new refreshEventArgs(null,  DataUtil.zeroOrInt(kayitID));
                 AfterNoRecord(this, re);
                }
            } else {
                kayitID = ds.Tables[0].Rows[0][DataUtil.getAliasName(idFieldName)].ToString();
                Aciklama = ds.Tables[0].Rows[0][DataUtil.getAliasName(aciklamaFieldName)].ToString();

                if (AfterRefresh != null) {
                refreshEventArgs re = new refreshEventArgs(null,  DataUtil.zeroOrInt(kayitID));
                    re.dataRow = ds.Tables[0].Rows[0];
                    AfterRefresh(this, re );
                }
            }
            DataUtil.closeDataSet(ref ds);
        }

        /// <summary>
        /// Builds SELECT id, [code,] description FROM fromSql, with a WHERE on the ID when fromID
        /// is true and on the typed code otherwise, doubling single quotes in the compared value.
        /// E.g. fields ID, KOD and AD from T with the code A'1 give SELECT ID, KOD, AD FROM T WHERE
        /// KOD = 'A''1'.
        /// </summary>
        private String createSql(bool fromID) {
            String sql = " SELECT " + idFieldName + ", ";
            if (kodFieldName != "") {
                sql = sql + kodFieldName + ", ";

            }
            sql = sql + aciklamaFieldName + " FROM " + fromSql;

            if (fromID) {
                sql = sql + " WHERE " + IDFieldName + " = '" + (kayitID ?? "").Replace("'", "''") + "'";
            } else {
                sql = sql + " WHERE " + kodFieldName + " = '" + txtKod.Text.Replace("'", "''") + "'";
            }

            String rw = "";

            // whereSql gets " AND " in front unless, after trimming, it already starts with AND in
            // any case. So "AKTIF=1" becomes "... AND AKTIF=1", while "and AKTIF=1" is appended as
            // is.
            if (whereSql != "") {
                rw = "";
                if (whereSql != null && whereSql.Trim().ToUpper().Substring(0, 3) != "AND") { rw = " AND "; }
                sql = sql + rw + whereSql;
            }

            return sql;
        }

        /// <summary>
        /// Rebuilds the Search window from the current field names and SQL. It gets text criteria
        /// on the code and the description, and grid columns for the ID (captioned Ref), the code
        /// if configured, and the description. Captions come from LabelText and Label2Text as they
        /// stand at call time, so set those before the field properties.
        /// </summary>
        private void initSearch() {
            // With UseAutoSearch off, the current Search is kept untouched, so turn it off before
            // setting the fields if a custom Search is assigned.
            if (!useAutoSearch) { return; }

            // The setter wires search_OnSelect to the new instance.
            this.search = null;
            search = new Search();

            search.addCrit(LabelText, kodFieldName, CONTROLTYPE.TEXT, false);
            search.addCrit(Label2Text, aciklamaFieldName, CONTROLTYPE.TEXT, false);
            search.showGrid = true;
            search.From = fromSql;
            search.WhereSql = whereSql;
            search.addGridField(idFieldName, "Ref");
            if (kodFieldName != "") search.addGridField(kodFieldName, LabelText);
            search.addGridField(aciklamaFieldName, Label2Text);

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.txtKod = new System.Windows.Forms.TextBox();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.txtAd = new System.Windows.Forms.TextBox();
            this.btnAra = new System.Windows.Forms.Button();
            this.btnOku = new System.Windows.Forms.Button();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtKod
            // 
            this.txtKod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKod.Location = new System.Drawing.Point(56, 3);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(178, 20);
            this.txtKod.TabIndex = 0;
            // 
            // lblHeader1
            // 
            this.lblHeader1.Location = new System.Drawing.Point(0, 6);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(50, 13);
            this.lblHeader1.TabIndex = 1;
            this.lblHeader1.Text = "Header";
            this.lblHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAd
            // 
            this.txtAd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAd.Location = new System.Drawing.Point(56, 26);
            this.txtAd.Name = "txtAd";
            this.txtAd.ReadOnly = true;
            this.txtAd.Size = new System.Drawing.Size(269, 20);
            this.txtAd.TabIndex = 2;
            // 
            // btnAra
            // 
            this.btnAra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAra.Location = new System.Drawing.Point(292, 2);
            this.btnAra.Name = "btnAra";
            this.btnAra.Size = new System.Drawing.Size(33, 23);
            this.btnAra.TabIndex = 3;
            this.btnAra.Text = "Ara";
            this.btnAra.UseVisualStyleBackColor = true;
            this.btnAra.Click += new System.EventHandler(this.btnAra_Click);
            // 
            // btnOku
            // 
            this.btnOku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOku.Location = new System.Drawing.Point(240, 3);
            this.btnOku.Name = "btnOku";
            this.btnOku.Size = new System.Drawing.Size(46, 21);
            this.btnOku.TabIndex = 4;
            this.btnOku.Text = "Oku";
            this.btnOku.UseVisualStyleBackColor = true;
            this.btnOku.Click += new System.EventHandler(this.btnOku_Click);
            // 
            // lblHeader2
            // 
            this.lblHeader2.Location = new System.Drawing.Point(0, 29);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(50, 13);
            this.lblHeader2.TabIndex = 5;
            this.lblHeader2.Text = "Header2";
            this.lblHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucSearchBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.btnOku);
            this.Controls.Add(this.btnAra);
            this.Controls.Add(this.txtAd);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.txtKod);
            this.Name = "ucSearchBox";
            this.Size = new System.Drawing.Size(332, 50);
            this.Load += new System.EventHandler(this.ucSearchBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// txtKod holds the code the user types; txtAd shows the description and starts read-only.
        /// </summary>
        private System.Windows.Forms.TextBox txtKod;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.TextBox txtAd;
        private System.Windows.Forms.Button btnAra;
        private System.Windows.Forms.Button btnOku;
        private System.Windows.Forms.Label lblHeader2;
    }
}
