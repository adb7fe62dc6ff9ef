/*
 * Binds a WinForms record-editing screen to one database table. It adds new, save, cancel, delete,
 * refresh, navigation, search, quick-search and history items to a ToolStrip, loads a record into
 * the form's user controls by the value of an ID text box, and turns those controls back into an
 * INSERT or UPDATE statement. An optional navigation grid lists records: changing its row loads
 * that record, and a save or quick search reloads only that grid row. Host screens hook in through
 * OnRefresh, OnSave, OnDelete, OnControls, OnCancel, BeforeNew, AfterNew and AfterCommit, and the
 * disableRefresh and disableSave flags decide whether the built-in SQL runs at all.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Winform.UserControls;
using Framework.lib;
using Framework.yetki;

namespace Winform.lib
{
    /// <summary>
    /// One instance serves one form. The constructor wires the toolbar, grid, tab control, search
    /// dialog and key handler, and the Yetki flags then gate the new, save and delete actions.
    /// </summary>
    public class ClsForm
    {

        /// <summary>
        /// Optional controls whose current values build each history entry's label; only SetHistory
        /// assigns them.
        /// </summary>
        IUserControl historyKodKontrol = null;
        Label historyAcıklamaKontrol = null;
        Label historyAcıklamaKontrol2 = null;

        /// <summary>
        /// The getter also writes the normalized text back into navGridsql, so after any read the
        /// field and the returned string are the same. RefreshNavGridRow relies on this when it
        /// cuts the field at an index found in the upper-cased getter result.
        /// </summary>
        public string NavGridSql
        {
            get
            {
                // Line breaks of verbatim SQL (LF-only in this checkout) become spaces too.
                navGridsql = navGridsql.Replace("\r\n", " ").Replace("\n", " ");

                return navGridsql;
            }
            set
            {
                navGridsql = value;
            }
        }

        /// <summary>
        /// Set by saveForm whenever a save gets past the OnSave cancel check, whether or not
        /// generated SQL runs; nothing here resets it.
        /// </summary>
        public bool FormKayitYapildi = false;
        /// <summary>
        /// When true, a save, a quick search hit and a search selection skip RefreshNavGridRow.
        /// </summary>
        public bool DontRefreshNavGridRowAfterSelect = false;

        ToolStrip toolbar = null;
        Form mainForm = null;
        ucTextBox txtIDControl = null;
        private string tableName;

        /// <summary>
        /// Optional. RefreshNavGridRow and navGrid_RowChanged return early when it is null.
        /// </summary>
        private ucGrid navGrid = null;

        /// <summary>
        /// Backing field of NavGridSql. RefreshNavGrid hands it to the grid as stored, while
        /// RefreshNavGridRow works on the normalized text.
        /// </summary>
        private string navGridsql = null;
        /// <summary>
        /// Fixed-size list of recent records. SetHistory seeds it with ten empty ListItems, and
        /// AddHistory fills empty slots and then shifts the oldest out.
        /// </summary>
        List<ListItem> history = new List<ListItem>();
        /// <summary>
        /// 0 selects grid-row navigation through navigate(int); setNavigateSearch sets it to 1 for
        /// SQL navigation through navigate(NAVIGATEYON).
        /// </summary>
        public int NavigateTip=0;

        public bool ShowKayitYapildi = true;
        /// <summary>
        /// ID text saved by btnNew_Click so CancelClick can restore the record shown before a new
        /// record was started; the value "-1" is restored as an empty ID.
        /// </summary>
        private string lastActiveRecord = "";

        public string FormName = "";

        /// <summary>
        /// Collects the error from the constructor's FORM_OPEN check and from controlForm;
        /// btnSave_Click shows its text when validation fails.
        /// </summary>
        public ClsMessage message = new ClsMessage();

        /// <summary>
        /// Transaction handle passed to saveForm. When already set, btnSave_Click uses it as is and
        /// neither commits nor closes it. When null and disableSave is false, btnSave_Click opens,
        /// commits and closes its own.
        /// </summary>
        public DBObject db = null;
        public DBConnectParams DbParams = null;

        /// <summary>
        /// Tab control and page index used to show the detail page. A grid double click and a new
        /// record select activeTab, while a quick search hit selects index 1.
        /// </summary>
        private TabControl tab = null;
        private int activeTab = 0;
        private ucTextBox txtNavControl = null;

        /// <summary>
        /// All true by default. With disableRefresh, refreshForm only toggles the save button; with
        /// disableSave, saveForm never builds or runs SQL. A host must set them false to use the
        /// generated statements.
        /// </summary>
        public bool disableRefresh = true;              
        public bool disableSave = true;                     
        public bool disableDelete = true;                   

        private bool searchButtonVisible = true;
        private bool navigateButtonVisible = true;
        private bool refreshButtonVisible = true;
        private bool newButtonVisible = true;
        private bool saveButtonVisible = true;

        /// <summary>
        /// This setter and the other *Visible setters below store the flag and then index toolbar
        /// by item name, so they need a non-null toolbar; items not on the toolbar are skipped.
        /// </summary>
        public bool SearchButtonVisible
        {
            get
            {
                return searchButtonVisible;
            }
            set
            {
                searchButtonVisible = value;
                if (toolbar.Items["btnSearch"] != null)
                {
                    toolbar.Items["btnSearch"].Visible = value;
                }
            }
        }

        /// <summary>
        /// Covers the four navigation buttons and the history button together. It only shows or
        /// hides items that initToolbar or SetHistory already inserted.
        /// </summary>
        public bool NavigateButtonVisible
        {
            get
            {
                return navigateButtonVisible;
            }
            set
            {
                navigateButtonVisible = value;
                if (toolbar.Items["btnFirst"] != null)
                {
                    toolbar.Items["btnFirst"].Visible = value;
                }
                if (toolbar.Items["btnPrevious"] != null)
                {
                    toolbar.Items["btnPrevious"].Visible = value;
                }
                if (toolbar.Items["btnNext"] != null)
                {
                    toolbar.Items["btnNext"].Visible = value;
                }
                if (toolbar.Items["btnLast"] != null)
                {
                    toolbar.Items["btnLast"].Visible = value;
                }
                if (toolbar.Items["btnHistory"] != null)
                {
                    toolbar.Items["btnHistory"].Visible = value;
                }
            }
        }
        public bool RefreshButtonVisible
        {
            get
            {
                return refreshButtonVisible;
            }
            set
            {
                refreshButtonVisible = value;
                if (toolbar.Items["refresh"] != null)
                {
                    toolbar.Items["refresh"].Visible = value;
                }
            }
        }

        public bool NewButtonVisible
        {
            get
            {
                return newButtonVisible;
            }
            set
            {
                newButtonVisible = value;
                if (toolbar.Items["new"] != null)
                {
                    toolbar.Items["new"].Visible = value;
                }                
            }
        }

        public bool SaveButtonVisible
        {
            get
            {
                return saveButtonVisible;
            }
            set
            {
                saveButtonVisible = value;
                if (toolbar.Items["save"] != null)
                {
                    toolbar.Items["save"].Visible = value;
                }                
            }
        }

        /// <summary>
        /// Used by btnNew_Click. refreshForm sets the same Enabled flag based on whether the ID
        /// text is empty.
        /// </summary>
        public void SetSaveButtonEnable(bool enable)
        {
            if (toolbar.Items["save"] != null)
            {
                toolbar.Items["save"].Enabled = enable;
            }             
        }

        /// <summary>
        /// Read only by clearForm: when true, starting a new record leaves the control values as
        /// they are.
        /// </summary>
        public bool disableNew = false;
        private bool deleteButtonVisible = false;
        public bool DeleteButtonVisible
        {
            get
            {
                return deleteButtonVisible;
            }
            set
            {
                deleteButtonVisible = value;
                if (toolbar.Items["delete"] != null)
                {
                    toolbar.Items["delete"].Visible = value;
                }
            }            
        }
        
        /// <summary>
        /// refreshEventArgs carry the current ID and a Cancel flag that OnRefresh, OnDelete and
        /// OnControls handlers set to stop the built-in step. saveEventArgs are built with the ID
        /// and the DBObject, and btnSave_Click and saveForm read their Cancel, id, ErrorStatus and
        /// IsNew members.
        /// </summary>
        public delegate void refreshEventHandler(object sender, refreshEventArgs e);
        public delegate void saveEventHandler(object sender, saveEventArgs e);

        public event refreshEventHandler OnRefresh;
        public event refreshEventHandler OnDelete;

        public event saveEventHandler OnSave;
        public event saveEventHandler AfterCommit;

        public event EventHandler OnCancel;

        public event refreshEventHandler OnControls;

        public event EventHandler BeforeNew;
        public event EventHandler AfterNew;
        ArrayList allUcControls=null;
        /// <summary>
        /// Built on first read from the user controls under mainForm and then cached. Controls
        /// added to the form afterwards are not in it until the setter replaces the list.
        /// </summary>
        public ArrayList AllUcControls
        {
            get
            {
                if (allUcControls == null)
                {
                    allUcControls = new ArrayList();
                    WinUtil.GetAllControls(allUcControls, mainForm, true, false);
                }                
                return allUcControls;
            }
            set
            {
                allUcControls = value;
            }
        }

        /// <summary>
        /// Dialog opened by the search button or by Ctrl with KeyValue 70; the constructor wires
        /// its AfterSelect.
        /// </summary>
        public Search search = new Search();

        /// <summary>
        /// quickSearchSql is a SELECT prefix ending in an opening quote. quickSearchWhereSql is
        /// appended after the closing quote, so it must begin with its own connector such as " AND
        /// ". navField and navWhereSql drive SQL navigation.
        /// </summary>
        private string quickSearchSql = "";
        private string quickSearchWhereSql = "";
        private string navField="";
        private string navWhereSql = "";

        /// <summary>
        /// All false until yetkilendirme sets them. The new, save and delete handlers and
        /// buttonMode read them.
        /// </summary>
        bool YetkiInsert = false;
        bool YetkiUpdate = false;
        bool YetkiDelete = false;

        /// <summary>
        /// The key "public" sets all three flags and returns before touching the toolbar, so button
        /// visibility stays as initToolbar left it. Any other key asks Yetkilendirme.GetYetki for
        /// each action and shows new, save and delete only when granted, overriding
        /// NewButtonVisible and DeleteButtonVisible. That path needs a toolbar holding those items.
        /// The return value is always 0.
        /// </summary>
        int yetkilendirme(string yetkiKey)
        {
            if (yetkiKey == "public")
            {
                YetkiInsert = true;
                YetkiUpdate = true;
                YetkiDelete = true;
                return 0;
            }

            
            YetkiInsert = Yetkilendirme.GetYetki(yetkiKey, YETKI_TIPI.INSERT);
            YetkiUpdate = Yetkilendirme.GetYetki(yetkiKey, YETKI_TIPI.UPDATE);
            YetkiDelete = Yetkilendirme.GetYetki(yetkiKey, YETKI_TIPI.DELETE);

            toolbar.Items["new"].Visible = YetkiInsert;
            toolbar.Items["save"].Visible = YetkiUpdate;
            toolbar.Items["delete"].Visible = Yetkilendirme.GetYetki(yetkiKey, YETKI_TIPI.DELETE);

            return 0;
        }
        /// <summary>
        /// When GetYetki refuses FORM_OPEN, the constructor stops right after recording an error in
        /// message, leaving mainForm, txtIDControl and toolbar null. The host should therefore
        /// check message.HataDurumu before using the instance.
        /// </summary>
        public ClsForm(Form frm
                      ,ucTextBox txtID
                      ,ToolStrip Toolbar
                      ,ucGrid NavigateGrid
                      ,string NavGridSql
                      ,TabControl Tab
                      ,int ActiveTab
                      ,string yetkiKey,
                      DBConnectParams DbParamaters
                      )
        {
            FormName = frm.Name;
            // FormName is set before this check, so it is filled even when opening is refused.
            if (!Framework.yetki.Yetkilendirme.GetYetki(yetkiKey, YETKI_TIPI.FORM_OPEN))
            {
                message.AddError("Yetkisiz kullanıcı", "");
                message.HataDurumu = HATADURUMU.HATAVAR;
                return;
            }

            mainForm = frm;            
            txtIDControl = txtID;            
            
            navGrid = NavigateGrid;
            navGridsql = NavGridSql;

            DbParams = DbParamaters;
            if (NavigateGrid != null)
            {
                // The grid receives the same connection parameters that refreshForm and
                // RefreshNavGridRow use.
                NavigateGrid.GridConnectParams = DbParams;
            }

            if (Toolbar != null)
            {
                toolbar = Toolbar;
                initToolbar();
            }

            // Only the flag changes here. Navigation buttons that initToolbar inserted while the
            // flag was still true stay on the toolbar.
            if (navGrid == null)
            {
                navigateButtonVisible = false;
            }

            if (navGrid != null)
            {
                // The grid loads before RowChanged is attached, so rows selected during this first
                // load do not reach navGrid_RowChanged.
                RefreshNavGrid();
                initNavGrid();
                navGrid.RowChanged += new EventHandler(navGrid_RowChanged);
            } 

            if (Tab != null)
            {
                tab = Tab;
                activeTab = ActiveTab;

                if (navGrid != null)
                {
                    navGrid.DoubleClick += new EventHandler(navGrid_DoubleClick);
                }
            }

            search.AfterSelect += new Search.selectEventHandler(search_AfterSelect);

            // KeyPreview lets frm_KeyUp see keys even when a child control has focus.
            frm.KeyPreview = true;
            frm.KeyUp += new KeyEventHandler(frm_KeyUp);

            // Runs last because it sets the visibility of toolbar items that initToolbar created.
            yetkilendirme(yetkiKey);

        }

        /// <summary>
        /// F3 moves focus to the quick search box if setQuickSearch created it. Ctrl with KeyValue
        /// 70 opens the search dialog, but only while SearchButtonVisible is true. Both branches
        /// index toolbar, so the form needs one.
        /// </summary>
        void frm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F3)
            {
                if (toolbar.Items["txtQuickSearch"] != null)
                {
                    ToolStripTextBox txtQuickSearch = (ToolStripTextBox)toolbar.Items["txtQuickSearch"];
                    txtQuickSearch.Focus();
                }
            }

            if (e.Control && e.KeyValue == 70)
            {
                if (SearchButtonVisible == true)
                {
                    btnSearch_Click(null, null);
                }              
            }
            
        }

        /// <summary>
        /// Uses whatever ID the ID text box holds when the dialog raises AfterSelect. A zero ID or
        /// DontRefreshNavGridRowAfterSelect skips the grid update.
        /// </summary>
        void search_AfterSelect(object sender, selectEventArgs e)
        {
            if (this.txtIDControl.ValueInt != 0 && DontRefreshNavGridRowAfterSelect == false)
            {
                RefreshNavGridRow(this.txtIDControl.ValueInt);
            }
        }

        /// <summary>
        /// Next insertion index on the toolbar, shared by initToolbar, setQuickSearch and
        /// SetHistory. The items they add sit in front of any items the toolbar already had, in the
        /// order the calls happen.
        /// </summary>
        int sira = 0;

        /// <summary>
        /// The text box is created only on the first call, detected by quickSearchSql still being
        /// empty; later calls just rebuild the SQL prefix. Example: DataField ID, table T and field
        /// KOD give "SELECT ID FROM T WHERE KOD = '".
        /// </summary>
        public void setQuickSearch(string TableName,string QuickSearchField,string QuickSearchWhereSql)
        {

            // tableName is shared with refreshForm, saveForm and navigate, so this call also
            // changes the table they use.
            tableName = TableName;

            if (quickSearchSql == "")
            {
                ToolStripTextBox edt = new ToolStripTextBox();
                edt.Name = "txtQuickSearch";
                edt.KeyUp += new KeyEventHandler(itmQuickSearch_KeyUp);
                edt.ToolTipText = "Hızlı erişim için kodu girip enter tuşuna basınız.";
                toolbar.Items.Insert(sira, edt);

                edt.AutoSize = false;
                edt.Width = 50;
                sira++;
            }

            quickSearchSql = "SELECT "+txtIDControl.DataField+" FROM " + tableName + " WHERE "+QuickSearchField+" = '";
            quickSearchWhereSql = QuickSearchWhereSql;
        }

        /// <summary>
        /// Acts only on Enter. Text containing a comma is rejected before the box is cleared, so
        /// the user can correct it. Otherwise the box is emptied first, an empty entry ends here,
        /// and only the first row's first column is used as the found ID.
        /// </summary>
        private void itmQuickSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return)
            {
                return;
            }

            ToolStripTextBox edt = (ToolStripTextBox)toolbar.Items["txtQuickSearch"];
            string txtSearch = edt.Text;

            if (txtSearch.Contains(","))
            {
                 MessageBox.Show("Nokta, virgül gibi karakterler aramada kullanılamaz");
                 return;
            }

            edt.Text = "";

            if (txtSearch == "") return;

            // Single quotes are doubled. Example: with the prefix above and where text " AND
            // AKTIF=1", the entry A'1 runs SELECT ID FROM T WHERE KOD = 'A''1' AND AKTIF=1.
            string sqlsi = quickSearchSql + txtSearch.Replace("'", "''") + "'" + quickSearchWhereSql;
            DBObject db = new DBObject();
            dataTable dt = db.dataTable(sqlsi);

            if (dt.Rows.Count == 0)
            {
                DataUtil.closeDataTable(ref dt);
                DataUtil.closeDB(ref db);
                MessageBox.Show("Kayıt bulunamadı");
                return;
            }

            string id = dt.Rows[0][0].ToString();

            DataUtil.closeDataTable(ref dt);
            DataUtil.closeDB(ref db);

            // The found ID goes into the ID box. The grid row is refreshed when possible, and only
            // when that does not happen does the whole form reload through Refresh.
            this.txtIDControl.Text = id;

            //Bulunan kaydı işleme
            if (this.tab != null)
            {
                // Index 1 is fixed here, while navGrid_DoubleClick uses activeTab.
                this.tab.SelectedIndex = 1;
            }

            bool refreshYapildi = false;
            if (this.txtIDControl.ValueInt != 0 && DontRefreshNavGridRowAfterSelect == false && this.navGrid != null)
            {
                RefreshNavGridRow(this.txtIDControl.ValueInt);
                refreshYapildi = true;
            }
            
               
            if (refreshYapildi == false)
            {
                Refresh();
            }

            edt.Focus();

        }

        private void itmQuickSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            

        }


        /// <summary>
        /// btnNew_Click also calls this handler directly with null arguments to switch to the
        /// detail page.
        /// </summary>
        void navGrid_DoubleClick(object sender, EventArgs e)
        {
            if (tab != null)
            {
                tab.SelectedIndex = activeTab;
            }
        }

        void initNavGrid()
        {
            
            navGrid.setRowMode();
        }

        /// <summary>
        /// Reloads one record into the grid without requerying the whole list. It strips ORDER BY,
        /// adds an ID filter before any GROUP BY, runs the query and copies the first result row
        /// into the grid's DataTable row for that ID. It adds a new row when the grid lacks one,
        /// and returns untouched when neither the grid nor the query has the record. Non-positive
        /// IDs and a missing grid are ignored.
        /// </summary>
        public void RefreshNavGridRow(int idsi)
        {
            if (navGrid == null)
            {
                return;
            }

            if (idsi <= 0)
            {
                return;
            }

            int indexOf = 0;

            string whereek = " WHERE ";                        
            // Reading NavGridSql normalizes navGridsql as well, so an index found in this
            // upper-cased copy is valid for cutting the original-case field below. Example:
            // "SELECT ID, AD FROM T WHERE AKTIF=1 ORDER BY AD" with ID 7 and DataField ID becomes
            // "SELECT ID, AD FROM T WHERE AKTIF=1 AND ID=7".
            string sqlsi = NavGridSql.ToUpper();

            indexOf = sqlsi.IndexOf(" ORDER BY ");

            if (indexOf > 0)
            {
                sqlsi = navGridsql.Substring(0, indexOf);
            }
            else
            {
                sqlsi = navGridsql;
            }

            // This search runs on the original-case text, so only an upper-case " GROUP BY " is
            // found. The marker holds the place where the ID condition goes, ahead of the
            // grouping.
            int indexOf2 = sqlsi.IndexOf(" GROUP BY ");

            if (indexOf2 > 0)
            {
                sqlsi = sqlsi.Replace(" GROUP BY ", "_whereekle_ GROUP BY ");
            }

            // A " where " in any letter case switches the connector from WHERE to AND.
            indexOf = sqlsi.ToLower().IndexOf(" where ");

            if (indexOf > 0)
            {
                whereek = " AND ";
            }
            

            if (indexOf2 > 0)
            {
                sqlsi = sqlsi.Replace("_whereekle_", whereek + this.txtIDControl.DataField + "=" + idsi.ToString());
            }
            else
            {
                sqlsi = sqlsi + whereek + this.txtIDControl.DataField + "=" + idsi.ToString();
            }

            
            DBObject db = new DBObject(this.DbParams);
            dataTable dt = db.dataTable(sqlsi);

            // Both lookups go through ucGrid by ID. The row object is what gets updated; the index
            // only decides whether a new row must be added.
            int foundIndex = navGrid.GetRowIndex(idsi);
            DataRow rs = navGrid.GetDataRowFromID(idsi);

            DataTable dsagrid = (DataTable)navGrid.grid.DataSource;
            if (rs == null)
            {
                if (dt.Rows.Count > 0)
                {
                    rs = dsagrid.NewRow();
                } 
                else
                {
                    DataUtil.closeDataTable(ref dt);
                    DataUtil.closeDB(ref db);
                    return;
                }
                
            }

            // A fresh row is appended to the grid's DataTable, and its index is taken as the last
            // grid row.
            if (foundIndex < 0)
            {
                //Grid'de yok, yeni ekle
                dsagrid.Rows.Add(rs);
                foundIndex = this.navGrid.Rows.Count - 1;
            }

            //Bulunanın değerlerini yeni dataset'e ata
            if (dt.Rows.Count > 0)
            {
                DataRow rsek = dt.Rows[0];
                for (int i = 0; i < this.navGrid.Columns.Count; i++)
                {
                    rs[i] = rsek[i];
                }
            }
            
            // Selects the updated row by its ID text.
            this.navGrid.setRow(idsi.ToString());

            DataUtil.closeDataTable(ref dt);
            DataUtil.closeDB(ref db);
        }

        /// <summary>
        /// Sets the grid's SQL to the stored field and reloads it with DbParams; this needs a
        /// non-null navGrid.
        /// </summary>
        public void RefreshNavGrid()
        {
            this.navGrid.Sql = this.navGridsql;
            this.navGrid.RefreshGrid(DbParams);            
        }

        /// <summary>
        /// Runs on every grid row change. It drops any pending new-record state without reloading,
        /// takes the grid's CurrentID as the ID, then loads that record once.
        /// </summary>
        void navGrid_RowChanged(object sender, EventArgs e)
        {
            if (navGrid == null)
            {
                return;
            }

            CancelClick(false);
            this.txtIDControl.ValueInt = navGrid.CurrentID;
            Refresh();
        }

        /// <summary>
        /// Inserts new, save, a separator, cancel, delete, refresh, the four navigation buttons
        /// when navigateButtonVisible is set, and search, advancing sira each time. The item names
        /// set here are the keys every other member uses to find these items.
        /// </summary>
        void initToolbar()
        {
            if (toolbar == null)
            {
                return;
            }

            ToolStripButton sbtnYeni = new ToolStripButton();
            sbtnYeni.Name = "new";
            sbtnYeni.ToolTipText = "Yeni";
            sbtnYeni.TextImageRelation = TextImageRelation.ImageAboveText;
            sbtnYeni.Click += new EventHandler(btnNew_Click);
            sbtnYeni.Visible = this.NewButtonVisible;
            sbtnYeni.Image = global::Winform.Properties.Resources.add_16;

            toolbar.Items.Insert(sira, sbtnYeni);
            sira++;

            ToolStripButton sbtnKaydet = new ToolStripButton();
            sbtnKaydet.Name = "save";
            sbtnKaydet.ToolTipText = "Kaydet";
            sbtnKaydet.TextImageRelation = TextImageRelation.ImageAboveText;
            sbtnKaydet.Click += new EventHandler(btnSave_Click);
            sbtnKaydet.Image = global::Winform.Properties.Resources.save_16;

            toolbar.Items.Insert(sira, sbtnKaydet);
            sira++;

            toolbar.Items.Insert(sira, new ToolStripSeparator());
            sira++;

            ToolStripButton sbtnVazgec = new ToolStripButton();
            sbtnVazgec.Name = "cancel";
            sbtnVazgec.ToolTipText = "Vazgeç";
            sbtnVazgec.TextImageRelation = TextImageRelation.ImageAboveText;
            // Cancel starts disabled; buttonMode(true) enables it when a new record starts. Its
            // visibility follows NewButtonVisible.
            sbtnVazgec.Enabled = false;
            sbtnVazgec.Click += new EventHandler(btnCancel_Click);
            sbtnVazgec.Visible = this.NewButtonVisible;
            sbtnVazgec.Image = global::Winform.Properties.Resources.cancel_16;

            toolbar.Items.Insert(sira, sbtnVazgec);
            sira++;

            ToolStripButton sbtnSil = new ToolStripButton();
            sbtnSil.Name = "delete";
            sbtnSil.ToolTipText = "Sil";
            sbtnSil.TextImageRelation = TextImageRelation.ImageAboveText;            
            sbtnSil.Click += new EventHandler(btnDelete_Click);
            // deleteButtonVisible defaults to false, so delete starts hidden unless yetkilendirme
            // or DeleteButtonVisible shows it.
            sbtnSil.Visible = this.DeleteButtonVisible;
            sbtnSil.Image = global::Winform.Properties.Resources.trash_16;

            toolbar.Items.Insert(sira, sbtnSil);
            sira++;

            ToolStripButton sbtnYenidenoku = new ToolStripButton();
            sbtnYenidenoku.Name = "refresh";
            sbtnYenidenoku.ToolTipText = "Yeniden Oku";
            sbtnYenidenoku.TextImageRelation = TextImageRelation.ImageAboveText;            
            sbtnYenidenoku.Click += new EventHandler(btnRefresh_Click);

            sbtnYenidenoku.Image = global::Winform.Properties.Resources.refresh_16;

            toolbar.Items.Insert(sira, sbtnYenidenoku);
            sira++;

            if (this.navigateButtonVisible == true)
            {
                ToolStripButton btnFirst = new ToolStripButton();
                btnFirst.Name = "btnFirst";
                btnFirst.ToolTipText = "İlk Kayıt";
                btnFirst.TextImageRelation = TextImageRelation.ImageAboveText;
                btnFirst.Click += new EventHandler(btnFirst_Click);
                btnFirst.Image = global::Winform.Properties.Resources.first_16;

                toolbar.Items.Insert(sira, btnFirst);
                sira++;

                ToolStripButton btnPrevious = new ToolStripButton();
                btnPrevious.Name = "btnPrevious";
                btnPrevious.ToolTipText = "Önceki Kayıt";
                btnPrevious.TextImageRelation = TextImageRelation.ImageAboveText;
                btnPrevious.Click += new EventHandler(btnPrevious_Click);
                btnPrevious.Image = global::Winform.Properties.Resources.prev_16;

                toolbar.Items.Insert(sira, btnPrevious);
                sira++;

                ToolStripButton btnNext = new ToolStripButton();
                btnNext.Name = "btnNext";
                btnNext.ToolTipText = "Sonraki Kayıt";
                btnNext.TextImageRelation = TextImageRelation.ImageAboveText;
                btnNext.Click += new EventHandler(btnNext_Click);
                btnNext.Image = global::Winform.Properties.Resources.next_16;

                toolbar.Items.Insert(sira, btnNext);
                sira++;

                ToolStripButton btnLast = new ToolStripButton();
                btnLast.Name = "btnLast";
                btnLast.ToolTipText = "Son Kayıt";
                btnLast.TextImageRelation = TextImageRelation.ImageAboveText;
                btnLast.Click += new EventHandler(btnLast_Click);
                btnLast.Image = global::Winform.Properties.Resources.last_16;

                toolbar.Items.Insert(sira, btnLast);
                sira++;
            }            

            ToolStripButton sbtnSearch = new ToolStripButton();
            sbtnSearch.Name = "btnSearch";
            sbtnSearch.ToolTipText = "Ara";
            sbtnSearch.TextImageRelation = TextImageRelation.ImageAboveText;
            sbtnSearch.Image = global::Winform.Properties.Resources.Search;
            sbtnSearch.Click += new EventHandler(btnSearch_Click);

            toolbar.Items.Insert(sira, sbtnSearch);
            sira++;

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Each navigation click chooses its mode by NavigateTip. A value of 0 moves the grid row
        /// through navigate(int), using codes 0 to 3 for first, previous, next and last; any other
        /// value runs the SQL lookup of navigate(NAVIGATEYON).
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            if (NavigateTip==0)
            {
                navigate(0);
            }
            else
            {
                navigate(NAVIGATEYON.FIRST);
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (NavigateTip == 0)
            {
                navigate(1);
            }
            else
            {
                navigate(NAVIGATEYON.PREV);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (NavigateTip == 0)
            {
                navigate(2);
            }
            else
            {
                navigate(NAVIGATEYON.NEXT);
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            if (NavigateTip == 0)
            {
                navigate(3);
            }
            else
            {
                navigate(NAVIGATEYON.LAST);
            }
        }

        /// <summary>
        /// Switches navigation to SQL mode. navField is the column records are ordered by, WhereSql
        /// is an extra condition without a leading WHERE or AND, and TxtNavControl supplies the
        /// current position value. Showing the buttons only affects ones initToolbar already
        /// created.
        /// </summary>
        public void setNavigateSearch(ucTextBox TxtNavControl,string TableName,string NavigateField,string WhereSql)
        {
            tableName = TableName;
            navField = NavigateField;
            navWhereSql = WhereSql;
            txtNavControl = TxtNavControl;

            NavigateButtonVisible = true;
            NavigateTip = 1;

        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Float: "12.5", "-3" and "1e3" count
        /// as numeric, while "12,5" and "" do not.
        /// </summary>
        private static bool isNumericLiteral(string deger)
        {
            decimal sayi;
            return decimal.TryParse(deger, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi);
        }

        /// <summary>
        /// Finds the neighbouring record by navField and loads it. The current value is used bare
        /// when numeric and quoted with doubled quotes otherwise. An empty current value makes
        /// previous act as first and next act as last. Every STAJYER_NO in the built text is
        /// replaced by navField at the end. Example: navField KOD, DataField ID, table T, where
        /// AKTIF=1 and current value 15 give, for next, " SELECT TOP 1 KOD, ID FROM T WHERE KOD
        /// &gt; 15 AND AKTIF=1 ORDER BY KOD ".
        /// </summary>
        public void navigate(NAVIGATEYON yon)
        {
            string nowStr = txtNavControl.ValueData;
            string nowSql = isNumericLiteral(nowStr) ? nowStr : "'" + nowStr.Replace("'", "''") + "'";

            string sqlsi = " SELECT TOP 1 STAJYER_NO, "+ this.txtIDControl.DataField + " FROM " + tableName;
            string and = " ";

            if (navWhereSql != "")
            {
                and = " AND ";
            }

            if (yon == NAVIGATEYON.PREV && nowStr == "")
            {
                yon = NAVIGATEYON.FIRST;
            }

            if (yon == NAVIGATEYON.NEXT && nowStr == "")
            {
                yon = NAVIGATEYON.LAST;
            }

            

            switch (yon)
            {
                case NAVIGATEYON.FIRST:
                    if (navWhereSql != "")
                    {
                        sqlsi += " WHERE ";
                    }                    
                    sqlsi += navWhereSql;
                    
                    sqlsi += " ORDER BY STAJYER_NO ";
                    break;

                case NAVIGATEYON.PREV:
                    sqlsi += " WHERE STAJYER_NO < " + nowSql + and + navWhereSql;
                    sqlsi += " ORDER BY STAJYER_NO DESC ";
                    break;

                case NAVIGATEYON.NEXT:
                    sqlsi += " WHERE STAJYER_NO > " + nowSql + and + navWhereSql;
                    sqlsi += " ORDER BY STAJYER_NO ";
                    break;

                case NAVIGATEYON.LAST:
                    if (navWhereSql != "")
                    {
                        sqlsi += " WHERE ";
                    }
                    sqlsi += navWhereSql;
                    sqlsi += " ORDER BY STAJYER_NO DESC";
                    break;
            }

            sqlsi=sqlsi.Replace("STAJYER_NO", navField);

            dataTable dt = DataUtil.dataTable(sqlsi);

            // With no match, such as next on the last record, the ID stays the same and the form
            // reloads the same record.
            if (dt.Rows.Count > 0)
            {
                string id = dt.Rows[0][this.txtIDControl.DataField].ToString();

                this.txtIDControl.Text=id;
                
            }

            dt.Dispose();
            dt = null;            

            Refresh();
        }

        /// <summary>
        /// Moves the grid row with codes 0 first, 1 previous, 2 next and 3 last, where last assigns
        /// grid.RowCount. It needs a non-null navGrid.
        /// </summary>
        public void navigate(int yon)
        {
            switch (yon)
            {
                case(0):
                    navGrid.currentRowIndex=0;
                    break;
                case(1):
                    navGrid.currentRowIndex=navGrid.currentRowIndex-1;
                    break;
                case(2):
                    navGrid.currentRowIndex=navGrid.currentRowIndex+1;
                    break;
                case(3):                    
                    navGrid.currentRowIndex = navGrid.grid.RowCount;
                    break;
            }
        }

        /// <summary>
        /// true means a new record is being edited. New, refresh, delete, filter, navigation,
        /// search, quick search and history are disabled and cancel is enabled; false reverses
        /// that. new and cancel are indexed without a null check. Checking btnFirst stands for all
        /// four navigation buttons because initToolbar adds them together. When the Yetki flags
        /// allow insert but not update, save is visible only while editing.
        /// </summary>
        public void buttonMode(bool mod)
        {
            if (toolbar == null) return;

            toolbar.Items["new"].Enabled = !mod;            
            toolbar.Items["cancel"].Enabled = mod;            

            if (toolbar.Items["refresh"] != null)
            {
                toolbar.Items["refresh"].Enabled = !mod;            
            }            

            if (toolbar.Items["delete"] != null)
            {
                toolbar.Items["delete"].Enabled = !mod;
            }

            if (toolbar.Items["btnFilter"] != null)
                toolbar.Items["btnFilter"].Enabled = !mod;

            if (toolbar.Items["btnFirst"] != null)
            {
                toolbar.Items["btnFirst"].Enabled = !mod;
                toolbar.Items["btnPrevious"].Enabled = !mod;
                toolbar.Items["btnNext"].Enabled = !mod;
                toolbar.Items["btnLast"].Enabled = !mod;
            }

            if (toolbar.Items["btnSearch"] != null)
                toolbar.Items["btnSearch"].Enabled = !mod;

            if (toolbar.Items["txtQuickSearch"] != null)
                toolbar.Items["txtQuickSearch"].Enabled = !mod;

            if (toolbar.Items["btnHistory"] != null)
                toolbar.Items["btnHistory"].Enabled = !mod;

            if (YetkiUpdate == false && YetkiInsert == true)
            {
                toolbar.Items["save"].Visible = mod;
            }
        }

        public void New_Click()
        {
            btnNew_Click(null, null);            
        }

        /// <summary>
        /// The order is BeforeNew, remember the current ID, edit mode, clear controls, switch to
        /// the detail tab, AfterNew, then enable save. A BeforeNew handler can change the ID before
        /// it is remembered.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (YetkiInsert == false)
            {
                MessageBox.Show("Yetersiz yetki : Yeni Kayıt");
                return;
            }

            //1. Olay - yeni kayda basıldığında                        
            if (BeforeNew != null)
            {
                EventArgs ev = new EventArgs();
                this.BeforeNew(this, ev);
            }
            //2. Olay - yeni kayıt butonunu mod'a al
            //3. Olay - formdaki kontrolleri temizle

            lastActiveRecord = this.txtIDControl.ValueText;
            buttonMode(true);
            clearForm(mainForm);

            // Reuses the double-click handler to show the activeTab page when a tab control was
            // given.
            navGrid_DoubleClick(null, null);


            if (AfterNew != null)
            {
                EventArgs ev = new EventArgs();
                this.AfterNew(this, ev);
            }

            // Enables save even if refreshForm disabled it because the ID was empty.
            SetSaveButtonEnable(true);
        }

        /// <summary>
        /// A numeric ID of 0 is treated as an insert and needs the insert flag; any other ID needs
        /// the update flag. The steps then run in this order: validation, an optional own
        /// transaction, saveForm, commit, putting the new identity into the ID box, grid row
        /// refresh, AfterCommit and the success message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtIDControl.ValueInt == 0)
            {
                if (YetkiInsert == false)
                {
                    MessageBox.Show("Yetersiz yetki : Yeni Kayıt");
                    return;
                }
            } 
            else
            {
                if (this.YetkiUpdate == false)
                {
                    MessageBox.Show("Yetersiz yetki : Güncelleme");
                    return;
                }
            }
            bool transBeginYapildi = false;


            // IsNew for AfterCommit is true only when the ID text is empty.
            bool yeni=false;
            if (this.txtIDControl.Text == "")
            {
                yeni = true;
            }
            
            // controlForm runs every control's check and collects the messages; any failure stops
            // the save before a transaction opens.
            if (controlForm(mainForm, this.txtIDControl.Text) == HATADURUMU.HATAVAR)
            {
                MessageBox.Show("Kayıt Yapılamadı. : " +  message.getMessage());
                return;
            }

            
            if (disableSave == false && db == null)
            {
                db = new DBObject(this.DbParams);                
                db.BeginTransaction("");
                transBeginYapildi = true;
            }

            int idsi = saveForm(db, mainForm, this.tableName, this.txtIDControl.Text, this.txtIDControl.DataField);

            // An OnSave handler may close the form; this method then stops at once.
            if (mainForm.IsDisposed) return;

            // For inserts, idsi is the ExecuteScalar result of the SELECT SCOPE_IDENTITY() batch,
            // and it becomes the ID only when the box was empty or "0". A -1 from a cancelled
            // OnSave counts as failure.
            if (idsi >= 0)
            {
                buttonMode(false);


                if (transBeginYapildi) db.Commit("");

                if (txtIDControl.Text == "" || txtIDControl.Text == "0")
                {
                    txtIDControl.Text = idsi.ToString();
                }

            }
            else
            {
                MessageBox.Show("Kayıt Yapılamadı");
            }

           
            // Only a transaction opened in this method is closed here; a db set by the caller
            // stays open.
            if (transBeginYapildi)
            {
                DataUtil.closeDB(ref db);                
            }

            if (idsi < 0) return;
            

            // The grid row is refreshed before AfterCommit runs, so setting ev.Cancel in
            // AfterCommit only suppresses the success message.
            if (idsi >= 0 && txtIDControl.ValueInt != 0 && this.DontRefreshNavGridRowAfterSelect == false)
            {
                RefreshNavGridRow(txtIDControl.ValueInt);
            }

            if (AfterCommit != null)
            {
                // ErrorStatus receives the saveForm result, which is non-negative at this point.
                saveEventArgs ev = new saveEventArgs(null, this.txtIDControl.ValueInt, null);
                ev.ErrorStatus = idsi;
                ev.IsNew = yeni;
                AfterCommit(this, ev);
                if (ev.Cancel) return;
            }

            
            if (idsi >= 0 && ShowKayitYapildi == true)
            {
                MessageBox.Show("Kayıt yapıldı.");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (YetkiDelete == false)
            {
                MessageBox.Show("Yetersiz yetki : Silme");
                return;
            }

            deleteRecord();        
        }

        /// <summary>
        /// Returns 0 on every path. Nothing is removed unless an OnDelete handler is attached. The
        /// handler receives the current ID, and unless it sets Cancel, the selected grid row is
        /// removed and the selection moves to the previous row, or to row 0 when the first row was
        /// removed. The handler path needs a navGrid.
        /// </summary>
        private int deleteRecord()
        {
            if (WinUtil.DevamOnayi("Geçerli kaydı silmek istediğinize emin misiniz?") == false)
            {
                return 0;
            }

            if (OnDelete != null)
            {
                if ((this.navGrid != null) && this.navGrid.RowCount <= 0)
                {
                    MessageBox.Show("Seçili kayıt yok!");
                    return 0;
                }

                int satirindex = this.navGrid.currentRowIndex;
                
                if (satirindex < 0)
                {
                    MessageBox.Show("Seçili kayıt yok!");
                    return 0;
                }

                // The row is captured before the handler runs, so it is that row that gets removed
                // even if the handler changes the selection.
                DataGridViewRow selectedRow = this.navGrid.Rows[satirindex];

                refreshEventArgs ev = new refreshEventArgs(null, DataUtil.zeroOrInt(txtIDControl.Text));
                this.OnDelete(this, ev);
                if (ev.Cancel)
                {
                    return 0;
                }

                this.navGrid.grid.Rows.Remove(selectedRow);

                // When the grid is empty, New_Click clears the form and enters edit mode, and
                // CancelClick(true) leaves edit mode again and reloads with the restored ID.
                if (this.navGrid.RowCount == 0)
                {
                    this.New_Click();
                    this.CancelClick(true);
                    
                }
                else
                {
                    if (satirindex > 0)
                    {
                        this.navGrid.setRow(satirindex-1);
                    }

                    if (satirindex == 0)
                    {
                        this.navGrid.setRow(0);
                    }
                }
                MessageBox.Show("Kayıt silindi");
            }

            if (disableDelete==true)
            {
                return 0;
            }

            return 0;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            search.Show();            
        }

        /// <summary>
        /// OnCancel runs first. Then the toolbar leaves edit mode and the ID saved by btnNew_Click
        /// is restored; before any new record that saved value is empty, so the ID is cleared. With
        /// refreshForm false the caller reloads on its own, as navGrid_RowChanged does.
        /// </summary>
        public void CancelClick(bool refreshForm)
        {
            if (OnCancel != null)
            {
                EventArgs ev = new EventArgs();
                OnCancel(this, ev);
            }


            buttonMode(false);

            if (lastActiveRecord == "-1")
            {
                this.txtIDControl.ValueText = "";
            }
            else
            {
                this.txtIDControl.ValueText = lastActiveRecord;
            }
            
            if (refreshForm == true)
            {
                Refresh();            
            }
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelClick(true);
        }

        /// <summary>
        /// Loads the record whose ID is in txtIDControl.ValueData from tableName, which only
        /// setQuickSearch and setNavigateSearch assign.
        /// </summary>
        public int Refresh()
        {
            return this.refreshForm(this.mainForm,this.tableName, this.txtIDControl.ValueData, this.txtIDControl.DataField);
        }

        /// <summary>
        /// Form yenileme fonksiyonu
        /// Form açılırken, refresh girilirken, Add Refresh girilirken
        /// </summary>
        /// <param name="mainControl">Form'un Panel'i veya kendindeki Form Nesnesi</param>
        /// <param name="table">Tablo adı</param>
        /// <param name="id">ID kodu</param>
        /// <param name="idFieldName">ID Alan Adı</param>
        /// <returns></returns>
        public int refreshForm(Control mainControl, string table, string id, string idFieldName)
        {
            // OnRefresh gets the numeric ID text. The ID is added to history even when the handler
            // cancels, and a cancel skips the built-in load.
            if (OnRefresh != null)
            {
                refreshEventArgs e = new refreshEventArgs(null, DataUtil.zeroOrInt(txtIDControl.Text));
                this.OnRefresh(this, e);
                AddHistory(this.txtIDControl.ValueInt);
                if (e.Cancel)
                {
                    return 0;
                }
            }

            // With disableRefresh, control values are left to the handler, and save is enabled
            // only when an ID is present.
            if (disableRefresh == true)
            {
                if (this.txtIDControl.Text == "")
                {
                    toolbar.Items["save"].Enabled = false;
                }
                else
                {
                    toolbar.Items["save"].Enabled = true;
                }

                return 0;
            }

            ArrayList tumKontroller = new ArrayList();

            // An empty or "0" ID loads nothing and leaves the controls and the save state
            // unchanged.
            if (id.Trim() == "" || id.Trim() == "0") return 0;

            string sqlsi;

            
            // The ID is inserted without quotes, for example SELECT * FROM T WHERE ID = 7. Every
            // control not marked DontRefresh then gets the value from row 0 of the column named by
            // its DataField.
            sqlsi = " SELECT * FROM " + table + "  WHERE " + idFieldName + " = " + id;
            dataTable dt = new DBObject(this.DbParams).dataTable(sqlsi);

            WinUtil.GetAllControls(tumKontroller, mainControl, true, false);

            for (int x = 0; x <= tumKontroller.Count - 1; x++)
            {
                // The cast assumes GetAllControls with these flags returns only IUserControl
                // instances.
                IUserControl ctrl = (IUserControl)tumKontroller[x];
                if (ctrl.DontRefresh == false)
                {
                    ctrl.ValueData = dt.getStr(0, ctrl.DataField);
                }
            }
            dt.Dispose();

            if (this.txtIDControl.Text == "")
            {
                toolbar.Items["save"].Enabled = false;
            }
            else
            {
                toolbar.Items["save"].Enabled = true;
            }

            AddHistory(this.txtIDControl.ValueInt);            

            return 0;
        }

        /// <summary>
        /// An OnControls handler can veto the save outright. Otherwise every control's Kontrol runs
        /// without stopping at the first failure, so message gathers all errors, and each control's
        /// ErrorString is cleared after being copied.
        /// </summary>
        public HATADURUMU controlForm(Control mainControl, string id)
        {
            if (OnControls != null)
            {
                refreshEventArgs e = new refreshEventArgs(null, this.txtIDControl.ValueInt);
                this.OnControls(this, e);
                if (e.Cancel)
                {
                    return HATADURUMU.HATAVAR;
                }
            }

            HATADURUMU hata = HATADURUMU.HATAYOK;

            ArrayList tumKontroller = new ArrayList();
            WinUtil.GetAllControls(tumKontroller, mainControl, true, false);

            for (int x = 0; x <= tumKontroller.Count - 1; x++)
            {
                IUserControl ctrl = (IUserControl)tumKontroller[x];

                if (ctrl.Kontrol() != HATADURUMU.HATAYOK)
                {
                    hata = HATADURUMU.HATAVAR;
                    this.message.AddError(ctrl.ErrorString);
                    ctrl.ErrorString = "";
                }
            }

            return hata;

        }

        /// <summary>
        /// Builds one statement from the user controls under mainControl, where each supported
        /// control type gives a field and a value string. The value "null" is left bare, values of
        /// controls whose name has 'n' as its third character stay bare when numeric, and all
        /// others are single-quoted. An empty or "0" id gives an INSERT followed by SELECT
        /// SCOPE_IDENTITY(); any other id gives an UPDATE filtered by idFieldName.
        /// </summary>
        public string saveFormSql(Control mainControl, string table, string id, string idFieldName)
        {
            ArrayList fields = new ArrayList();
            ArrayList values = new ArrayList();

            ArrayList tumKontroller = new ArrayList();            
            WinUtil.GetAllControls(tumKontroller, mainControl, true, false);
            
            
            string hepsi = "";
            string hepsi1 = "";

            string hepsi2 = "";
            string hepsi3 = "";

            bool yeni = false;
            //insert
            if (id == "0" || id == "")
            {
                yeni = true;
            }

            for (int x = 0; x <= tumKontroller.Count - 1; x++)
            {
                string field = "";
                string fieldReal = "";
                object val = "";

                System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)tumKontroller[x];
            
                // Checkboxes have no DontSave check and save ValueInt whenever DataField is set.
                if (ctrl is ucCheckBox)
                {
                    ucCheckBox sec = (ucCheckBox)ctrl;

                    if (sec.DataField != "")
                    {
                        field = sec.DataField;
                        fieldReal = field;
                        val = sec.ValueInt;
                    }
                }

                if (ctrl is ucComboBox)
                {
                    ucComboBox sec = (ucComboBox)ctrl;

                    if (sec.DontSave == false && sec.DataField != "")
                    {
                        field = sec.DataField;
                        fieldReal = field;
                        val = sec.ValueData;
                        // An empty combo value, after trimming, becomes SQL NULL; otherwise quotes
                        // are doubled.
                        if (val.ToString().Trim() == "")
                        {
                            val = "null";
                        }
                        else
                        {
                            val = val.ToString().Replace("'", "''");
                        }
                    }
                }

                if (ctrl is ucTextBox)
                {
                    ucTextBox sec = (ucTextBox)ctrl;

                    if (sec.DontSave == false && sec.DataField != "")
                    {
                        field = sec.DataField;
                        val = sec.ValueData;
                        fieldReal = field;
                        // Quotes are doubled before the empty test, so only a truly empty text
                        // becomes NULL; spaces are kept and quoted.
                        val = val.ToString().Replace("'","''");
                        if (val.ToString() == "")
                        {
                            val = "null";
                        }
                    }
                }

                if (ctrl is ucSearchBox)
                {
                    ucSearchBox sec = (ucSearchBox)ctrl;
                    if (sec.DontSave == false && sec.DataField != "")
                    {
                        field = sec.DataField;
                        val = sec.ValueData;
                        fieldReal = field;

                        val = val.ToString().Replace("'", "''");

                        if (val.ToString() == "")
                        {
                            val = "null";
                        }
                    }
                }

                if (ctrl is ucMasked)
                {
                    ucMasked sec = (ucMasked)ctrl;

                    if (sec.DontSave == false && sec.DataField != "")
                    {
                        if (sec.maskedType == ucMasked.enumMaskedType.date || sec.maskedType == ucMasked.enumMaskedType.dateTime)
                        {
                            if (sec.ValueData == "")
                            {
                                val = "null";
                            }
                            else
                            {
                                DateTime dt = sec.ValueDateTime;
                                // Date parts are joined without zero padding and with a trailing
                                // space, as year-month-day hour:minute:second, so a single-digit
                                // month or minute stays one digit.
                                val = dt.Year.ToString() + '-' + dt.Month.ToString() + '-' + dt.Day.ToString() + ' ' + dt.Hour.ToString() + ':' + dt.Minute.ToString() + ':' + dt.Second.ToString()+' ';
                            }
                        }
                        if (sec.maskedType == ucMasked.enumMaskedType.numeric || sec.maskedType == ucMasked.enumMaskedType.decimal_)
                        {
                            // Formats with the current culture and turns any comma into a dot, so
                            // 12,5 becomes 12.5.
                            string val2 = sec.ValueDecimal.ToString();

                            val2 = val2.Replace(",", ".");

                            if (val2 == "")
                            {
                                val2 = "0";
                            }

                            val = val2;
                        }
                        if (sec.maskedType == ucMasked.enumMaskedType.phone || sec.maskedType == ucMasked.enumMaskedType.other)
                        {
                            // Phone and other masks keep their text with quotes doubled. A mask
                            // type in none of these groups leaves val as "", which is then saved
                            // as NULL.
                            val = sec.ValueData.Replace("'", "''");
                        }
                        field = sec.DataField;
                        fieldReal = field;
                        if (val.ToString() == "")
                        {
                            val = "null";
                        }
                    }
                }


                

                if (fieldReal != "")
                {
                    if (val.ToString() != "null")
                    {
                        // The control name must have at least three characters. Example: txnYas
                        // holding 30 saves 30 bare, txtAd holding O'Neil saves 'O''Neil', and a
                        // checkbox named chkX holding 1 saves '1'.
                        if ((ctrl.Name.Substring(2, 1).ToLower() != "n") || !isNumericLiteral(val.ToString()))
                        {
                            val = "'" + val + "'";
                        }
                    }

                    fields.Add(fieldReal);
                    values.Add(val);                    
                }
            }

            // For inserts, names and values go into two parallel lists; for updates, each pair
            // becomes "name = value", and the trailing ", " is cut off below. With the two text
            // boxes above, an insert gives " INSERT INTO T ( AD, YAS )  VALUES ('O''Neil', 30 )
            // SELECT SCOPE_IDENTITY() AS 'Identity';" and an update of ID 5 gives " UPDATE T SET
            // AD = 'O''Neil',  YAS = 30 WHERE ID = 5".
            for (int x = 0; x <= fields.Count - 1; x++)
            {
                string field = fields[x].ToString();
                string varRowStr = values[x].ToString();

                if (yeni == true)
                {
                    hepsi = hepsi + field + ", ";
                    hepsi1 = hepsi1 + varRowStr + ", ";
                    
                }
                else
                {
                    if (fields[x].ToString() != "")
                    {
                        hepsi = hepsi + " " + field + " = " + varRowStr + ", ";
                    }
                }
            }

            string retval = "";

            if (yeni == false)
            {
                if (hepsi != "")
                {
                    hepsi = hepsi.Substring(0, hepsi.Length - 2);
                }

                hepsi = " UPDATE " + table + " SET " + hepsi + " WHERE " + idFieldName + " = " + id;
                retval = hepsi;
            }
            //insert
            if (yeni == true)
            {
                if (hepsi != "")
                {
                    hepsi = hepsi.Substring(0, hepsi.Length - 2);
                }
                if (hepsi1 != "")
                {
                    hepsi1 = hepsi1.Substring(0, hepsi1.Length - 2);
                }

                hepsi2 = " INSERT INTO " + table;
                hepsi3 = " ( " + hepsi;
                string hepsi4 = " )  VALUES ("+hepsi1;

                hepsi = hepsi2 + hepsi3 + hepsi4;

                hepsi = hepsi + " ) ";
                // The identity query is part of the same batch, so saveForm's ExecuteScalar
                // returns the new ID.
                hepsi += " SELECT SCOPE_IDENTITY() AS 'Identity';";
                retval = hepsi;
            }

            return retval;

        }

        /// <summary>
        /// OnSave runs first with the current ID and db. Cancel returns -1, and if the form was
        /// closed the result is 0. Under disableSave the handler's e.id is returned, so a handler
        /// that saves the record itself reports the ID there; without a handler, disableSave
        /// returns 0. Otherwise saveFormSql's statement runs on db, with ExecuteScalar for inserts
        /// to get the identity and ExecuteSql for updates. btnSave_Click passes a non-null db
        /// whenever disableSave is false.
        /// </summary>
        public int saveForm(DBObject db, Control mainControl, string table, string id, string idFieldName)
        {
            if (OnSave != null)
            {
                saveEventArgs e = new saveEventArgs(null, DataUtil.zeroOrInt(txtIDControl.Text), db);
                this.OnSave(this, e);

                if (this.mainForm.IsDisposed) return 0;

                if (e.Cancel)
                {
                    return -1;
                }

                if (disableSave == true)
                {
                    FormKayitYapildi = true;
                    return e.id;
                }   
            }
            FormKayitYapildi = true;
            if (disableSave == true)
            {
                return 0;
            }

            string sqlsi = saveFormSql(mainControl,table,id,idFieldName);

            bool yeni = false;

            //insert
            if (id == "0" || id == "")
            {
                yeni = true;
            }

            int retval;
            if (yeni == true)
            {
                retval = db.ExecuteScalar(sqlsi);
            }
            else 
            {
                retval = db.ExecuteSql(sqlsi);
            }


            return retval;

        }

        /// <summary>
        /// Called when a new record starts; disableNew makes it a no-op.
        /// </summary>
        public void clearForm(Control mainControl)
        {
            if (this.disableNew == true)
            {
                return;
            }

            ClearForm(mainControl);
        }

        /// <summary>
        /// Clears only the controls whose AutoClear is true, leaving the others with their values.
        /// </summary>
        public static void ClearForm(Control mainControl)
        {

            ArrayList cont = new ArrayList();
            WinUtil.GetAllControls(cont, mainControl, true, false);
            for (int i = 0; i <= cont.Count - 1; i++)
            {
                IUserControl ctrl = (IUserControl)cont[i];
                if (ctrl.AutoClear == true)
                {
                    ctrl.Clear();
                }
            }
        }

        /// <summary>
        /// When tbl.ID is 0, the grid row for silinecekID is deleted and false is returned;
        /// otherwise the method returns true and leaves the grid untouched.
        /// </summary>
        public static bool SilinmeKontrol(TableBase tbl,ucGrid ucGrid1,int silinecekID)
        {
            if (tbl.ID == 0)
            {
                ucGrid1.DeleteRow(silinecekID);

                return false;
            }
            return true;
        }

        /// <summary>
        /// TreeView Doldurma Prosedürü - İlk parentlar loadlanır, sonra childlar ekleme yapılır
        /// </summary>
        /// <param name="tree">TreeView nesnesi</param>
        /// <param name="dt">dataTable - ID,PID,NAME</param>
        public static void LoadTree(TreeNode tree, dataTable dt)
        {
            // Rows are read by position as ID, parent ID and name, and an empty or "0" parent puts
            // the node at the root. A child whose ID is already in the tree is skipped. A child
            // whose parent is not yet present sets hata, after which the whole table is processed
            // again by recursion until a pass finds every parent. Node Names hold the IDs, which
            // Nodes.Find searches at all levels.
            bool hata = false;

            foreach (DataRow rs in dt.Rows)
            {
                string node_id = rs[0].ToString();
                string parent_node_id = rs[1].ToString();
                string node_name = rs[2].ToString();
                                
                if (parent_node_id == "")
                {
                    parent_node_id = "0";
                }

                TreeNode nde = new TreeNode();
                nde.Name = node_id;
                                
                nde.Text = node_name;

                if (parent_node_id == "0")
                {
                    tree.Nodes.Add(nde);
                }
                else
                {
                    TreeNode[] ekcu = tree.Nodes.Find(node_id, true);
                    if (ekcu.Length > 0)
                        continue;

                    TreeNode[] nodeBul = tree.Nodes.Find(parent_node_id, true);
                    if (nodeBul.Length==0)
                    {
                        hata = true;                        
                    }
                    else
                    {
                        nodeBul[0].Nodes.Add(nde);
                    }                    
                }
                
            }

            if (hata == true)
            {
                LoadTree(tree, dt);
            }

            

            tree.ExpandAll();
        }


        /// <summary>
        /// Returns the ValueData of the first cached control whose DataField matches exactly, or ""
        /// when none matches.
        /// </summary>
        public string GetValue(string FieldName)
        {
            for (int i = 0; i < this.AllUcControls.Count; i++)
            {
                IUserControl ucControl = (IUserControl)this.AllUcControls[i];
                if (ucControl.DataField == FieldName)
                {
                    return ucControl.ValueData;
                }
            }

            return "";
 
        }

        /// <summary>
        /// Searches a fresh control list built with the last GetAllControls flag set, finds the
        /// control by Name and casts it to ucGrid, so the name must belong to a ucGrid. The grid's
        /// GetValue is called with row -1.
        /// </summary>
        public string GetGridValue(string GridName,string FieldName)
        {
            ArrayList tumKontroller = new ArrayList();            
            WinUtil.GetAllControls(tumKontroller, mainForm, true, true);

            for (int x = 0; x < tumKontroller.Count; x++)
            {
                Control ctrl = (Control)tumKontroller[x];
                if (ctrl.Name == GridName)
                {
                    ucGrid grid = (ucGrid)tumKontroller[x];
                    return grid.GetValue(-1, FieldName);
                }
            }

            return "";
        }

        /// <summary>
        /// Adds the history drop-down at the current sira position and seeds ten empty slots; until
        /// this runs, AddHistory returns without changing the list. The three controls are optional
        /// and only affect labels.
        /// </summary>
        public void SetHistory(IUserControl HistoryKodKontrol,Label HistoryAcıklamaKontrol,Label HistoryAcıklamaKontrol2)
        {
            ToolStripDropDownButton sbtnHistory = new ToolStripDropDownButton();
            sbtnHistory.Name = "btnHistory";
            sbtnHistory.Text = "Geçmiş";
            sbtnHistory.TextImageRelation = TextImageRelation.ImageAboveText;            
                
            toolbar.Items.Insert(sira, sbtnHistory);
            sira++;

            historyKodKontrol = HistoryKodKontrol;
            historyAcıklamaKontrol = HistoryAcıklamaKontrol;
            historyAcıklamaKontrol2 = HistoryAcıklamaKontrol2;

            for (int i = 0; i < 10; i++)
            {
                ListItem lst = new ListItem("", "");
                history.Add(lst);
            }            
        }

        /// <summary>
        /// Label example: ID 7 with a code control holding K7 and labels X and Y gives "K7-X Y";
        /// without a code control the ID text is used. An ID already in the list is ignored.
        /// Otherwise the first empty slot takes it, and when all slots are used the oldest at index
        /// 0 is dropped and the rest shift down. The drop-down is then rebuilt newest first.
        /// </summary>
        public void AddHistory(int idsi)
        {
            string historyLabel = "";
            
            historyLabel=idsi.ToString();

            if (historyKodKontrol!=null)
            {
                historyLabel = historyKodKontrol.ValueData;
            }

            if (historyAcıklamaKontrol != null)
            {
                historyLabel = historyLabel + "-" + historyAcıklamaKontrol.Text;
            }

            if (historyAcıklamaKontrol2 != null)
            {
                historyLabel = historyLabel + " " + historyAcıklamaKontrol2.Text;
            }

            ListItem lh = new ListItem(idsi, historyLabel);

            if (toolbar.Items["btnHistory"] == null) return;

            bool eklenebilir = false;

            for (int i = 0; i < history.Count; i++)
            {
                ListItem li = (ListItem)history[i];
                if (li.Data.ToString() == lh.Data.ToString())
                {
                    return;
                }              
            }

            for (int i = 0; i < history.Count; i++)
            {
                ListItem li = (ListItem)history[i];
                if (li.Data.ToString() == lh.Data.ToString())
                {
                    return;
                }

                if (li.Data.ToString()=="")
                {
                    history[i] = lh;
                    eklenebilir = true;
                    break;
                }
            }

            if (eklenebilir == false)
            {
                for (int i = 1; i < history.Count; i++)
                {
                    history[i - 1] = history[i];
                }

                history[history.Count - 1] = lh;
            }

            ToolStripDropDownButton sbtnHistory = (ToolStripDropDownButton)toolbar.Items["btnHistory"];
            sbtnHistory.DropDownItems.Clear();

            for (int i = history.Count - 1; i >= 0; i--)
            {
                ListItem li = (ListItem)history[i];
                if (li.Data.ToString() != "")
                {
                    ToolStripMenuItem itm = new ToolStripMenuItem();
                    itm.Name = "mnuHistory" + i;
                    itm.Text = li.Label;
                    // Tag keeps the ID so itm_Click can load that record.
                    itm.Tag = li.Data;
                    itm.Click += new EventHandler(itm_Click);
                    sbtnHistory.DropDownItems.Add(itm);
                }                
            }
        }

        /// <summary>
        /// Puts the stored ID into the ID box and reloads the form. That goes through refreshForm,
        /// which calls AddHistory again, and AddHistory ignores the ID because it is already
        /// listed.
        /// </summary>
        void itm_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itm = (ToolStripMenuItem)sender;
            string idsi = itm.Tag.ToString();

            this.txtIDControl.Text = idsi;

            Refresh();
        }

            
    }
}
