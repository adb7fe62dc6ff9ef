/*
 * Wraps a caption label and a ComboBox into one field that can be filled from ListItem or
 * ListItemEx objects, from DataTables or DataSets, from enums, or straight from SQL run through
 * DBObject. ValueData and ValueText read the selected entry's key and caption whatever the item
 * type, so callers need not know how the list was filled. The value setters pick an item by key,
 * and Kontrol checks the Mandatory flag against ValueData. Key, DataField, DataTable, ClassField
 * and the other flags are only stored here, for outside code to read. Layout is passed to
 * userControls.setSize whenever the size, label width or label visibility changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Framework.lib;

namespace Winform.UserControls
{
    public class ucComboBox : System.Windows.Forms.UserControl, IUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;

        #region Constructor
        public ucComboBox()
        {
            InitializeComponent();
            // The inner combo's selection changes are passed on through this control's own
            // SelectedIndexChanged event, so subscribers see this control as the sender.
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox1_SelectedIndexChanged);
            this.Resize += new EventHandler(ucComboBox_Resize);
        }
        private void ucComboBox_Resize(object sender, EventArgs e)
        {
            this.setSize();
        }
        #endregion Constructor

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region SelectedIndexChanged event
        #region Eventler
        private System.EventHandler SelectedIndexChangedEvent;
        /// <summary>
        /// Adding and removing handlers uses a compare-and-swap loop. If another thread replaces
        /// the delegate between the read and the swap, CompareExchange returns a different instance
        /// and the loop retries with that newer value, so no handler change is lost.
        /// </summary>
        public event System.EventHandler SelectedIndexChanged
        {
            add
            {
                System.EventHandler h = SelectedIndexChangedEvent;
                System.EventHandler x;
                do
                {
                    x = h;
                    System.EventHandler nv = (System.EventHandler)System.Delegate.Combine(x, value);
                    h = System.Threading.Interlocked.CompareExchange(ref SelectedIndexChangedEvent, nv, x);
                }
                while ((object)h != (object)x);
            }
            remove
            {
                System.EventHandler h = SelectedIndexChangedEvent;
                System.EventHandler x;
                do
                {
                    x = h;
                    System.EventHandler nv = (System.EventHandler)System.Delegate.Remove(x, value);
                    h = System.Threading.Interlocked.CompareExchange(ref SelectedIndexChangedEvent, nv, x);
                }
                while ((object)h != (object)x);
            }
        }
        #endregion Eventler

        #region EventExecute
        /// <summary>
        /// Raises SelectedIndexChanged with this control as the sender and empty args. It can also
        /// be called from outside to fire the event by hand, and does nothing when no handler is
        /// attached.
        /// </summary>
        public void selectedIndexChanged()
        {
            if (SelectedIndexChangedEvent != null) SelectedIndexChangedEvent(this, System.EventArgs.Empty);
        }
        #endregion EventExecute
        #endregion SelectedIndexChanged event

        /// <summary>
        /// Gives direct access to the inner ComboBox, for settings this wrapper does not expose.
        /// </summary>
        public ComboBox comboBox
        {
            get { return this.comboBox1; }
        }

        #region Database
        private DBConnectParams dbParams;
        public void setDBConnectParams(DBConnectParams dbConnectParams)
        {
            DbParams = dbConnectParams;
        }
        /// <summary>
        /// Connection settings for the TableBase and table-name LoadData overloads. Both a null
        /// value and a value whose DBName is null fall back to AppSettings.MainDB, so those loads
        /// have a connection even if setDBConnectParams is never called.
        /// </summary>
        private DBConnectParams DbParams
        {
            get
            {
                if (dbParams == null)
                    dbParams = AppSettings.MainDB;
                if (dbParams.DBName == null)
                    dbParams = AppSettings.MainDB;
                return dbParams;
            }
            set
            {
                if (value == null)
                    dbParams = AppSettings.MainDB;
                else
                    dbParams = value;
            }
        }
        #endregion Database

        /// <summary>
        /// The style decides behaviour elsewhere: in DropDown mode ValueData and ValueText return
        /// the typed text, and the SQL LoadData sets ValueMember only in DropDownList mode.
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return comboBox1.DropDownStyle;
            }
            set
            {
                comboBox1.DropDownStyle = value;
            }
        }

        #region AddItem, RemoveItem
        /// <summary>
        /// Appends without touching DataSource, so these methods are for unbound lists; ValueData
        /// and ValueText read Data and Label back from these objects.
        /// </summary>
        public void AddItemEx(string data, string label, string extraData)
        {
            ListItemEx item = new ListItemEx(data, label, extraData);
            comboBox1.Items.Add(item);
        }
        public void AddItem(string data, string label)
        {
            ListItem item = new ListItem(data, label);
            comboBox1.Items.Add(item);
        }
        /// <summary>
        /// The integer key is stored as its string form, so the value 5 is later matched against
        /// the string "5".
        /// </summary>
        public void AddItem(int data, string label)
        {
            ListItem item = new ListItem(data.ToString(), label);
            comboBox1.Items.Add(item);
        }
        /// <summary>
        /// Removes entries whose key equals idsi. For a bound DataRowView that key is column 0 and
        /// the row is deleted from its table, with any exception shown in a message box. For a
        /// ListItem the key is Data and the item is taken out of Items.
        /// </summary>
        public void RemoveItem(string idsi)
        {
            for (int i = 0; i < comboBox1.Items.Count; i++)
            {
                object itm = comboBox1.Items[i];
                if (itm is DataRowView)
                {
                    DataRowView dRow = (DataRowView)itm;
                    if (dRow[0].ToString() == idsi)
                    {
                        try
                        {
                            dRow.Delete();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                }
                if (itm is ListItem)
                {
                    ListItem item = (ListItem)itm;
                    if (item.Data.ToString() == idsi)
                    {
                        comboBox1.Items.Remove(itm);
                    }
                }
            }

        }
        #endregion AddItem, RemoveItem

        #region Framework Yardimcilari
        private string errorString;

        public string ErrorString
        {
            get
            {
                return errorString;
            }
            set
            {
                errorString = value;
            }
        }

        public string ValueSql
        {
            get
            {
                return Framework.lib.DataUtil.nullOrStr(this.ValueData);
            }
            set
            {
                if (value == null)
                {
                    ValueData = value;
                    return;
                }

                this.ValueData = "";
            }
        }

        private string _ClassField;
        public string ClassField
        {
            get { return _ClassField; }
            set { _ClassField = value; }
        }

        #endregion

        /// <summary>
        /// Read-only is carried out by disabling the inner combo, so the getter is the inverse of
        /// Enabled.
        /// </summary>
        public bool ReadOnly
        {
            get { return !comboBox1.Enabled; }
            set { comboBox1.Enabled = !value; }
        }

        /// <summary>
        /// SelectedValue and SelectedText are aliases for ValueData and ValueText.
        /// </summary>
        public string SelectedValue
        {
            get { return ValueData; }
            set { ValueData = value; }
        }

        public string SelectedText
        {
            get { return ValueText; }
            set { ValueText = value; }
        }

        public int SelectedIndex
        {
            get { return comboBox1.SelectedIndex; }
            set { comboBox1.SelectedIndex = value; }
        }

        /// <summary>
        /// A non-numeric key gives 0, so "12" yields 12 and "abc" or "" yields 0. The setter
        /// selects by the number's string form.
        /// </summary>
        public int ValueInt
        {
            get
            {
                if (Framework.lib.Util.isNumeric(ValueData))
                    return Framework.lib.DataUtil.zeroOrInt(ValueData);
                else
                    return 0;
            }
            set
            {
                ValueData = value.ToString();
            }
        }

        /// <summary>
        /// This is a direct cast, so it throws if the selected item is not a ListItemEx. With
        /// nothing selected it returns null.
        /// </summary>
        public ListItemEx SelectedListItemEx
        {
            get
            {
                ListItemEx lItem = (ListItemEx)this.SelectedItem;
                return lItem;
            }
        }

        public object SelectedItem
        {
            get
            {
                return comboBox1.SelectedItem;
            }
        }
        /// <summary>
        /// Returns the key of the current entry. In DropDown mode that is the free text. Otherwise
        /// it is ListItem or ListItemEx Data, or column 0 of a bound row. With nothing selected it
        /// returns "".
        /// </summary>
        public string ValueData
        {
            get
            {
                if (this.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    return ValueText;
                }
                if (comboBox1.SelectedItem != null)
                {
                    if (comboBox1.SelectedItem is ListItem)
                    {
                        ListItem lItem = (ListItem)comboBox1.SelectedItem;
                        return lItem.Data.ToString();
                    }
                    else if (comboBox1.SelectedItem is ListItemEx)
                    {
                        ListItemEx lItemEx = (ListItemEx)comboBox1.SelectedItem;
                        return lItemEx.Data.ToString();
                    }
                    else if (comboBox1.SelectedItem is DataRowView)
                    {
                        DataRowView dRow = (DataRowView)comboBox1.SelectedItem;
                        return dRow[0].ToString();
                    }
                    // For other item types the bound SelectedValue is used, which depends on
                    // ValueMember having been set.
                    return comboBox1.SelectedValue.ToString();
                }
                return "";
            }
            set
            {
                // Selects the first ListItem whose Data string, or the first bound row whose
                // column 0 string, equals the value. The first match wins, so duplicate keys
                // always pick the earlier item.
                if (comboBox1.Items.Count > 0)
                {

                    for (int i = 0; i < comboBox1.Items.Count; i++)
                    {
                        if (comboBox1.Items[i] is ListItem)
                        {
                            ListItem l = (ListItem)comboBox1.Items[i];
                            if (l.Data != null && l.Data.ToString() == value)
                            {
                                comboBox1.SelectedIndex = i;
                                return;
                            }
                        }
                        if (comboBox1.Items[i] is DataRowView)
                        {
                            DataRowView dRow = (DataRowView)comboBox1.Items[i];
                            if (dRow[0].ToString() == value)
                            {
                                comboBox1.SelectedIndex = i;
                                return;
                            }
                        }
                    }


                }

                // When no item matched, or the list is empty, the value is handed to SelectedValue
                // so a bound list can match it through ValueMember.
                comboBox1.SelectedValue = value;
                return;
            }
        }
        public int ItemCount
        {
            get
            {
                return this.comboBox1.Items.Count;
            }
        }
        /// <summary>
        /// This mirrors ValueData but returns the caption: Label for list items, and column 1 for
        /// bound rows.
        /// </summary>
        public string ValueText
        {
            get
            {
                if (this.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    return this.comboBox1.Text;
                }
                if (comboBox1.SelectedItem != null)
                {
                    if (comboBox1.SelectedItem is ListItem)
                    {
                        ListItem lItem = (ListItem)comboBox1.SelectedItem;
                        return lItem.Label;
                    }
                    else if (comboBox1.SelectedItem is ListItemEx)
                    {
                        ListItemEx lItemEx = (ListItemEx)comboBox1.SelectedItem;
                        return lItemEx.Label;
                    }
                    else if (comboBox1.SelectedItem is DataRowView)
                    {
                        DataRowView dRow = (DataRowView)comboBox1.SelectedItem;
                        return dRow[1].ToString();
                    }
                    return this.comboBox1.SelectedValue.ToString();
                }
                return "";
            }
            // The text is written only when the style is not DropDownList. In DropDownList mode a
            // caption cannot select an item, so the setter does nothing.
            set
            {
                if (this.comboBox1.DropDownStyle != ComboBoxStyle.DropDownList)
                    this.comboBox1.Text = value;
            }
        }
        /// <summary>
        /// The label starts out visible.
        /// </summary>
        private bool _LabelVisible = true;
        public Label Label
        {
            get { return this.label1; }
        }
        public string LabelText
        {
            get
            {
                return this.label1.Text;
            }
            set
            {
                this.label1.Text = value;
            }
        }
        /// <summary>
        /// Changing visibility re-runs the layout, because setSize takes this flag.
        /// </summary>
        public bool LabelVisible
        {
            get { return _LabelVisible; }
            set
            {
                _LabelVisible = value;
                setSize();
            }
        }

        private int _LabelWidth = 50;
        public int LabelWidth
        {
            get { return _LabelWidth; }
            set
            {
                _LabelWidth = value;
                setSize();
            }
        }
        /// <summary>
        /// Hands the label, combo, visibility flag, label width and the control's current Width to
        /// the shared layout helper. Every size-related setter and both resize handlers call it.
        /// </summary>
        private void setSize()
        {
            userControls.setSize(label1, comboBox1, LabelVisible, LabelWidth, this.Width);
        }
        private int _Width = 150;
        /// <summary>
        /// This stored width (default 150) is separate from Control.Width, which is what setSize
        /// actually passes on.
        /// </summary>
        public int width
        {
            get { return _Width; }
            set
            {
                _Width = value;
                setSize();
            }
        }

        /// <summary>
        /// Key, ValueDefault and the flags below are plain storage. Of these, this class reads only
        /// ValueDefault, which the SQL-based LoadData overloads use as the initial selection.
        /// </summary>
        public string Key
        {
            get {return _Key;}
            set {_Key=value;}
        }
        public string ValueDefault
        {
            get {return _ValueDefault;}
            set {_ValueDefault=value;}
        }
        private string _Key;
        private string _ValueDefault;
        private bool _IsAutoClear;
        public bool AutoClear  
        {
            get { return _IsAutoClear ; }
            set { _IsAutoClear = value ; }
        }
        private bool _DontRefresh;
        public bool DontRefresh  
        {
            get { return _DontRefresh ; }
            set { _DontRefresh = value ; }
        }
        private bool _DontSave;
        public bool DontSave  
        {
            get { return _DontSave ; }
            set { _DontSave = value ; }
        }

        private string _DataField;
        public string DataField
        {
            get { return _DataField; }
            set { _DataField = value; }
        }

        private string _DataTable;
        public string DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }

        private bool _Mandatory = false;
        public bool Mandatory
        {
            get { return _Mandatory; }
            set { _Mandatory = value; }
        }

        /// <summary>
        /// While DataSource is set the Items collection belongs to the binding and cannot be
        /// cleared directly, so a bound list is cleared by detaching its source instead.
        /// </summary>
        public void ClearItems()
        {
            if (this.comboBox1.DataSource != null)
            {
                this.comboBox1.DataSource = null;
            }
            else
            {
                this.comboBox1.Items.Clear();
            }
        }

        /// <summary>
        /// Clearing selects the first entry instead of nothing, and that first entry is often the
        /// blank row added by addBlank. An empty list is left as it is.
        /// </summary>
        public void Clear()
        {
            if(comboBox1.Items.Count > 0) 
                comboBox1.SelectedIndex = 0;
        }
		public void AddBlankRow(int index)
        {
            AddDataRowItem(index, "", "");
        }
        /// <summary>
        /// For a bound table, a row is inserted at index with the key in column 0 and the caption
        /// in column 1. With no DataSource the pair is appended as a ListItem instead, and index is
        /// ignored.
        /// </summary>
        public void AddDataRowItem(int index, string data, string label)
        {
            System.Data.DataTable dt = (System.Data.DataTable)comboBox1.DataSource;
            if (dt == null)
            {
                this.AddItem(data, label);
                return;
            }
            DataRow dr = dt.NewRow();
            dr[0] = data;
            dr[1] = label;
            dt.Rows.InsertAt(dr, index);
        }

        /// <summary>
        /// Binds the enum, optionally inserts an empty row at the top, and selects the first row.
        /// It always returns 0.
        /// </summary>
        public int LoadDataFromEnum(Type enm, bool AddBlank)
        {
            Framework.lib.DataUtil.Enum2Datatable(enm);
            this.LoadDataFromEnum(enm);
            if (AddBlank)
                this.AddBlankRow(0);
            comboBox1.SelectedIndex = 0;
            return 0;
        }
        /// <summary>
        /// Binds the table built from the enum, showing column "ad" and keying on column "idsi".
        /// </summary>
        public int LoadDataFromEnum(Type enm)
        {
            Framework.lib.dataTable dt= Framework.lib.DataUtil.Enum2Datatable(enm);
            comboBox1.DataSource = dt;
            comboBox1.DisplayMember = "ad";
            comboBox1.ValueMember = "idsi";
            return 0;
        }
        /// <summary>
        /// Copies each row into a ListItem as strings, after clearing any earlier items or binding.
        /// The DataSet overload below does the same with the set's first table.
        /// </summary>
        public int LoadData(Framework.lib.dataTable dt, string ValueMember, string DisplayMember,bool addBlank)
        {
            this.ClearItems();
            if (addBlank) this.AddItem("", "");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                this.AddItem(r[ValueMember].ToString(), r[DisplayMember].ToString());
            }
            return 0;
        }
        public int LoadData(DataSet ds, string ValueMember, string DisplayMember, bool addBlank)
        {
            this.ClearItems();
            if (addBlank) this.AddItem("", "");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++ )
            {
                DataRow r = ds.Tables[0].Rows[i];
                this.AddItem(r[ValueMember].ToString(), r[DisplayMember].ToString());
            }
            return 0;
        }
        public int LoadData(DataSet ds, string ValueMember, string DisplayMember, string ExtraData, bool addBlank)
        {
            return LoadData(ds.Tables[0], ValueMember, DisplayMember, ExtraData, addBlank);
        }

        /// <summary>
        /// Builds ListItemEx entries that also carry the ExtraData column. This overload does not
        /// call ClearItems, so the new entries follow whatever is already in the list.
        /// </summary>
        public int LoadData(System.Data.DataTable dt, string ValueMember, string DisplayMember, string ExtraData, bool addBlank)
        {

            if (addBlank) this.AddItem("", "");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                this.AddItemEx(r[ValueMember].ToString(), r[DisplayMember].ToString(), r[ExtraData].ToString());
            }
            return 0;
        }

        //// Load the list of options
        public int LoadData(string sql, string ValueMember, string DisplayMember, bool addBlank)
        {
            return LoadData(sql, ValueMember, DisplayMember, addBlank, "", "");
        }
        /// <summary>
        /// Binds the query result directly. It returns -1 when DBObject.DB.dataTable gives null and
        /// 0 otherwise.
        /// </summary>
        public int LoadData(string sql, string ValueMember, string DisplayMember, bool addBlank, string addVal, string addDisplay)
        {
            dataTable dt = DBObject.DB.dataTable(sql);
            if (dt == null)
                return -1;
            if (addBlank)
            {
                DataRow r = dt.NewRow();
                dt.Rows.InsertAt(r, 0);
            }
            // Both optional rows are inserted at position 0, so the addVal row ends up above the
            // blank one. With addBlank set and addVal "0", the order is: row "0", blank row, query
            // rows.
            if (addVal != "")
            {
                DataRow r = dt.NewRow();
                r[0] = addVal;
                r[1] = addDisplay;
                dt.Rows.InsertAt(r, 0);
            }
            comboBox1.DataSource = dt;
            comboBox1.DisplayMember = DisplayMember;
            // ValueMember is bound only for DropDownList. In DropDown mode ValueData reads the
            // typed text anyway.
            if (comboBox1.DropDownStyle == ComboBoxStyle.DropDownList)
                comboBox1.ValueMember = ValueMember;

            if (ItemCount > 0)
                SelectedIndex = 0;
            // The first row is selected first, and a non-null ValueDefault then overrides that
            // selection through ValueMember.
            if (ValueDefault != null)
                comboBox1.SelectedValue = ValueDefault;
            return 0;
        }
        /// <summary>
        /// Shortcut that assumes the query returns columns named "idsi" and "Ad".
        /// </summary>
        public int LoadData(string sql, bool addBlank)
        {
            return LoadData(sql, "idsi", "Ad", addBlank);
        }

        /// <summary>
        /// Builds the SELECT from the TableBase description and runs it on a new DBObject for
        /// DbParams. It returns -1 when no DataSet comes back.
        /// </summary>
        public int LoadData(TableBase tblBase, bool addBlank)
        {
            string sql = DataUtil.CreateSelectSql(tblBase);
            DBObject objDB = DBObject.NewDBObject(DbParams);
            DataSet ds = objDB.DataSet(sql);
            if (ds == null)
            {
                DataUtil.closeDataSet(ref ds);
                return -1;
            }
            if (addBlank)
            {
                DataRow r = ds.Tables[0].NewRow();
                ds.Tables[0].Rows.InsertAt(r, 0);
            }
            comboBox1.DataSource = ds.Tables[0];
            // The name field may be written as "DISTINCT col". The result column is just "col", so
            // the keyword is removed before it is used as a member name.
            comboBox1.DisplayMember = tblBase.NameFieldName.Replace("DISTINCT ", "");
            comboBox1.ValueMember = tblBase.IDFieldName;
            if (ItemCount > 0)
                SelectedIndex = 0;
            if (ValueDefault != null)
                comboBox1.SelectedValue = ValueDefault;
            DataUtil.closeDataSet(ref ds);
            return 0;

        }
        /// <summary>
        /// Builds and runs its own SELECT. It returns -1 when no DataSet comes back or when binding
        /// throws, and 0 otherwise.
        /// </summary>
        public int LoadData(
            string table,
            string idFieldName,
            string textFieldName,
            string whereSql,
            string orderBy,
            bool addBlank,
            string addVal,
            string addText)
        {
            string sql;
            // CONCAT_NULL_YIELDS_NULL off makes SQL Server treat NULL as an empty string in
            // concatenated field expressions. Text and id fields are selected in that order.
            sql = " SET CONCAT_NULL_YIELDS_NULL off " + " SELECT " + textFieldName + ", " + idFieldName + " FROM " + table + " ";
            // whereSql is appended as given, so it must carry its own WHERE keyword. orderBy gets
            // ORDER BY added in front of it.
            if (whereSql.Trim() != "")
                sql += whereSql;

            if (orderBy.Trim() != "")
                sql += " ORDER BY " + orderBy;

            DBObject objDB = DBObject.NewDBObject(DbParams);
            DataSet ds = objDB.DataSet(sql);
            if (ds == null)
            {
                return -1;
            }
            try
            {
                // The field expressions are passed through DataUtil.parseAS before they are used
                // as column names on the result table.
                textFieldName = DataUtil.parseAS(textFieldName);
                idFieldName = DataUtil.parseAS(idFieldName);

                if (addBlank)
                {
                    DataRow r = ds.Tables[0].NewRow();
                    ds.Tables[0].Rows.InsertAt(r, 0);
                }
                comboBox1.DataSource = ds.Tables[0];
                comboBox1.DisplayMember = idFieldName;
                comboBox1.ValueMember = textFieldName.Replace("DISTINCT ", "");
                if (ValueDefault != null)
                    comboBox1.SelectedValue = ValueDefault;
                // The extra row is inserted after binding and filled by the bound member column
                // names.
                if (addVal != "")
                {
                    DataRow r = ds.Tables[0].NewRow();
                    ds.Tables[0].Rows.InsertAt(r, 0);
                    ds.Tables[0].Rows[0][comboBox1.DisplayMember] = addText;
                    ds.Tables[0].Rows[0][comboBox1.ValueMember] = addVal;
                }
                DataUtil.closeDataSet(ref ds);
                objDB.Dispose();
            }
            catch (Exception)
            {
                DataUtil.closeDataSet(ref ds);

                objDB.Dispose();
                return -1;
            }
            if (this.ItemCount > 0)
            {
                this.SelectedIndex = 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns hata_zorunlu_alan when Mandatory is set and ValueData is "". In that case it
        /// also appends a line naming the label to errorString. Messages build up across calls
        /// until ErrorString is reset.
        /// </summary>
        public HATADURUMU Kontrol()
        {
            Framework.lib.HATADURUMU hata = Framework.lib.HATADURUMU.HATAYOK;
            if (Mandatory == true && ValueData == "")
            {
                errorString += "Zorunlu alan : " + label1.Text + "\r";
                hata = Framework.lib.HATADURUMU.hata_zorunlu_alan;
            }
            return hata;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.selectedIndexChanged();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "Header";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.comboBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(50, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(115, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // ucComboBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Name = "ucComboBox";
            this.Size = new System.Drawing.Size(164, 21);
            this.Load += new System.EventHandler(this.ucComboBox_Load);
            this.SizeChanged += new System.EventHandler(this.ucComboBox_SizeChanged);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Both Resize and SizeChanged re-run the layout, so any size change keeps the label and
        /// combo aligned.
        /// </summary>
        private void ucComboBox_SizeChanged(object sender, System.EventArgs e)
        {
            _Width = this.width;
            setSize();
        }

        private void ucComboBox_Load(object sender, System.EventArgs e)
        {

        }

    }
}
