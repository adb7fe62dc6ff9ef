/*
 * Shows one or two checked lists side by side under a header label, binds them to a data table,
 * and turns the checked rows into ID strings and SQL filter text. chl2 is shown, bound and kept
 * exclusive with chl1 only while doubleChekList is set, so DoubleChekList must be set before
 * DataBind. A check in either list passes through checkKontrol, which clears the same index in the
 * other list, and then goes out through the control's own ItemCheck event. getIDler reads the
 * checked rows of one list, and GetKriter, GetDahilIDler, GetHaricIDler and GetWhereSql format
 * what it returns.
 */
using System;
using System.Text;
using Framework.lib;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Winform.UserControls
{
	public class ucCheckList : System.Windows.Forms.UserControl
	{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.CheckedListBox chl1;
    private System.Windows.Forms.CheckedListBox chl2;
    private System.Windows.Forms.Label lblHeader;
    /// <summary>
    /// Backing field of DoubleChekList; writing it directly skips the layout, menu and visibility
    /// changes that the property setter makes.
    /// </summary>
    public bool doubleChekList=false;

    /// <summary>
    /// Supplies the query text (Sql.Sql) and the column names (FieldName(0), FieldName(1)) used by
    /// the parameterless DataBind and by DataBind(dt).
    /// </summary>
    public Framework.lib.ClsSql Sql = new Framework.lib.ClsSql();

    /// <summary>
    /// Column name that GetWhereSql places before IN and NOT IN; DataField exposes it.
    /// </summary>
    public string InFieldName="";
    private ContextMenuStrip menu1;
    private ToolStripMenuItem mnuHepsiniSecDahil;
    private ToolStripMenuItem mnuHepsiniBirakDahil;
    private ToolStripMenuItem mnuHepsiniSecHaric;
    private ToolStripMenuItem mnuHepsiniBirakHaric;
    /// <summary>
    /// Width last set through WidthCheckList; it starts at 174, the width the designer gives both
    /// lists.
    /// </summary>
    private int checkListWidth=174;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

    #region Component Designer generated code

    /// <summary>
    /// Lays out chl1 at x 0 and chl2 at x 190, both 174 wide, under a 15-pixel header. The header's
    /// context menu menu1 holds the four select and clear items, and chl2 starts hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.chl1 = new System.Windows.Forms.CheckedListBox();
      this.chl2 = new System.Windows.Forms.CheckedListBox();
      this.lblHeader = new System.Windows.Forms.Label();
      this.menu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuHepsiniSecDahil = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHepsiniBirakDahil = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHepsiniSecHaric = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHepsiniBirakHaric = new System.Windows.Forms.ToolStripMenuItem();
      this.menu1.SuspendLayout();
      this.SuspendLayout();
      // 
      // chl1
      // 
      this.chl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.chl1.CheckOnClick = true;
      this.chl1.FormattingEnabled = true;
      this.chl1.Location = new System.Drawing.Point(0, 15);
      this.chl1.Name = "chl1";
      this.chl1.Size = new System.Drawing.Size(174, 124);
      this.chl1.TabIndex = 0;
      // 
      // chl2
      // 
      this.chl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this.chl2.CheckOnClick = true;
      this.chl2.FormattingEnabled = true;
      this.chl2.Location = new System.Drawing.Point(190, 15);
      this.chl2.Name = "chl2";
      this.chl2.Size = new System.Drawing.Size(174, 124);
      this.chl2.TabIndex = 1;
      this.chl2.Visible = false;
      // 
      // lblHeader
      // 
      this.lblHeader.BackColor = System.Drawing.Color.DarkSalmon;
      this.lblHeader.ContextMenuStrip = this.menu1;
      this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lblHeader.Location = new System.Drawing.Point(0, 0);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(364, 15);
      this.lblHeader.TabIndex = 2;
      this.lblHeader.Text = "Header";
      // 
      // menu1
      // 
      this.menu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHepsiniSecDahil,
            this.mnuHepsiniBirakDahil,
            this.mnuHepsiniSecHaric,
            this.mnuHepsiniBirakHaric});
      this.menu1.Name = "menu1";
      this.menu1.Size = new System.Drawing.Size(193, 92);
      // 
      // mnuHepsiniSecDahil
      // 
      this.mnuHepsiniSecDahil.Name = "mnuHepsiniSecDahil";
      this.mnuHepsiniSecDahil.Size = new System.Drawing.Size(192, 22);
      this.mnuHepsiniSecDahil.Text = "Hepsini Seç (Dahiller)";
      this.mnuHepsiniSecDahil.Click += new System.EventHandler(this.mnuHepsiniSecDahil_Click);
      // 
      // mnuHepsiniBirakDahil
      // 
      this.mnuHepsiniBirakDahil.Name = "mnuHepsiniBirakDahil";
      this.mnuHepsiniBirakDahil.Size = new System.Drawing.Size(192, 22);
      this.mnuHepsiniBirakDahil.Text = "Hepsini Bırak (Dahiller)";
      this.mnuHepsiniBirakDahil.Click += new System.EventHandler(this.mnuHepsiniBirakDahil_Click);
      // 
      // mnuHepsiniSecHaric
      // 
      this.mnuHepsiniSecHaric.Name = "mnuHepsiniSecHaric";
      this.mnuHepsiniSecHaric.Size = new System.Drawing.Size(192, 22);
      this.mnuHepsiniSecHaric.Text = "Hepsini Seç (Hariçler)";
      this.mnuHepsiniSecHaric.Click += new System.EventHandler(this.mnuHepsiniSecHaric_Click);
      // 
      // mnuHepsiniBirakHaric
      // 
      this.mnuHepsiniBirakHaric.Name = "mnuHepsiniBirakHaric";
      this.mnuHepsiniBirakHaric.Size = new System.Drawing.Size(192, 22);
      this.mnuHepsiniBirakHaric.Text = "Hepsini Bırak (Hariçler)";
      this.mnuHepsiniBirakHaric.Click += new System.EventHandler(this.mnuHepsiniBirakHaric_Click);
      // 
      // ucCheckList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblHeader);
      this.Controls.Add(this.chl2);
      this.Controls.Add(this.chl1);
      this.Name = "ucCheckList";
      this.Size = new System.Drawing.Size(364, 140);
      this.Load += new System.EventHandler(this.ucCheckList_Load);
      this.menu1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region Get - Set Property'ler ve Methodlar..
    public System.Windows.Forms.CheckedListBox CheckList1
    {
      get { return this.chl1; }
    }
    public System.Windows.Forms.CheckedListBox CheckList2
    {
      get { return this.chl2; }
    }
    /// <summary>
    /// Counts chl1 only; in the two-list mode chl2 is bound to the same table, so the counts match
    /// after DataBind.
    /// </summary>
    public int ItemCount
    {
      get { return chl1.Items.Count; }
    }

    //Eventi disari acmak icin gerekli bloklar
    public event ItemCheckEventHandler ItemCheck;
    /// <summary>
    /// Runs after checkKontrol, so the other list has already been cleared at that index. The
    /// source list's own checked state has not changed yet, because CheckedListBox raises ItemCheck
    /// before it applies NewValue.
    /// </summary>
    public void OnItemCheck(ItemCheckEventArgs arg)
    {
      if (ItemCheck != null)//Handler kayitli ise cagir
        ItemCheck(this, arg);
    }
    
  
    /// <summary> Database Baglanti degerleri </summary>
    private DBConnectParams dbParams;
    public DBConnectParams DbParams
    {
      get
      {
        return dbParams;
      }
      set
      {
        dbParams = value;
      }
    }

    [Category("FrameworkData")]
    public string DataField
    {
      get { return this.InFieldName; }
      set { this.InFieldName = value; }
    }
    
    /// <summary>
    /// Setting true splits the control's width between the lists and shows the two chl2 menu items:
    /// Width 364 gives chl1 182 pixels at x 0 and chl2 182 pixels at x 182. Setting false hides
    /// those items and stretches chl1 over the full width, anchored right as well.
    /// </summary>
    public bool DoubleChekList
    {
      get { return doubleChekList; }
      set
      {
        this.doubleChekList = value;
        chl2.Visible = doubleChekList;
        if (!doubleChekList)
        {
          mnuHepsiniSecHaric.Visible = false;
          mnuHepsiniBirakHaric.Visible = false;
          chl1.Width = this.Width;
          chl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        }
        else
        {
          mnuHepsiniSecHaric.Visible = true;
          mnuHepsiniBirakHaric.Visible = true;
          chl1.Width = this.Width / 2;
          chl1.Left = 0;
          chl2.Width = this.Width / 2;
          chl2.Left = chl1.Width;
          chl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                              | System.Windows.Forms.AnchorStyles.Left)));
          chl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left));
        }
      }
    }

    public string Header
    {
      get
      {
        return lblHeader.Text;
      }
      set
      {
        lblHeader.Text = value;
      }
    }

    /// <summary>
    /// Gives both lists the same width and puts chl2 10 pixels right of chl1, so 174 puts chl2 at x
    /// 184; chl1.Left is not changed.
    /// </summary>
    public int WidthCheckList
    {
      get
      {
        return checkListWidth;
      }
      set
      {
        chl1.Width = value;
        chl2.Width = value;
        checkListWidth = value;
        chl2.Left = chl1.Width+10;
      }
    }
    #endregion

    #region CheckList Eventleri ve Methotlari
    public ucCheckList()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The list handlers are attached on Load, so SetValue calls made before the control loads
    /// change no other list and raise no ItemCheck.
    /// </summary>
    private void ucCheckList_Load(object sender, System.EventArgs e)
    {
      chl1.ItemCheck += new ItemCheckEventHandler(chl1_ItemCheck);
      chl2.ItemCheck += new ItemCheckEventHandler(chl2_ItemCheck);
    }

    private void chl1_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      checkKontrol(1,e.Index, e.NewValue);
      OnItemCheck(e);
    }
    private void chl2_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      checkKontrol(2,e.Index, e.NewValue);
      OnItemCheck(e);
    }
    /// <summary>
    /// Stops an item from being checked in both lists: checking index i in one list unchecks index
    /// i in the other. That uncheck raises ItemCheck again with Unchecked, which returns at the
    /// second test, so the handlers do not recurse. This depends on both lists holding the same
    /// rows in the same order.
    /// </summary>
    private void checkKontrol(int chlIndex,int checkedIndex, CheckState checkedStatus)
    {
      if (!doubleChekList)
        return;
      if (checkedStatus == CheckState.Unchecked)
        return;
      CheckedListBox chl;
      if (chlIndex == 1)
        chl = chl2;
      else
        chl = chl1;

      if (checkedStatus == CheckState.Checked)
        chl.SetItemChecked(checkedIndex, false);
    }

    #region DataBind Methotlari
    /// <summary>
    /// Binds chl1, and also chl2 if DoubleChekList is already true, to the same table; DataSource
    /// is set before the member names.
    /// </summary>
    public void DataBind(Framework.lib.dataTable dt,string valueMember, string displayMember)
    {
      this.chl1.DataSource = dt;
      this.chl1.DisplayMember = displayMember;
      this.chl1.ValueMember = valueMember;
      if (DoubleChekList)
      {
        this.chl2.DataSource = dt;
        this.chl2.DisplayMember = displayMember;
        this.chl2.ValueMember = valueMember;
      }
    }
    /// <summary>
    /// chlIndex 1 targets chl1 and 2 targets chl2; any other value does nothing. Once the control
    /// has loaded, SetItemChecked raises ItemCheck and so triggers checkKontrol.
    /// </summary>
    public void SetValue(int index, bool value, int chlIndex)
    {
      if (chlIndex == 1)
        this.chl1.SetItemChecked(index, value);
      if (chlIndex == 2)
        this.chl2.SetItemChecked(index, value);
    }
    /// <summary>
    /// Walks chl1's item count and, in the two-list mode, also clears the same index in chl2.
    /// </summary>
    public void Clear()
    {
      for (int i = 0; i < this.chl1.Items.Count; i++)
      {
        SetValue(i,false,1);
        if(doubleChekList)
          SetValue(i,false,2);
      }
    }
    /// <summary>
    /// Sets every row whose first column, read through DataUtil.zeroOrInt, equals id, so several
    /// matching rows are all changed. Items are cast to DataRowView, so the list must be bound to a
    /// table first.
    /// </summary>
    public void SetValueFromID(int id, bool value, int chlIndex)
    {
      CheckedListBox chl = this.chl1;
      if (chlIndex == 2)
        chl = this.chl2;
      for (int i = 0; i < chl.Items.Count; i++)
      {
        DataRowView o = (DataRowView)chl.Items[i];

        DataRow row = ((DataRow)o.Row);
        if(DataUtil.zeroOrInt(row[0])==id)
        {
          SetValue( i,  value,  chlIndex);
        }
      }
    }
    /// <summary>
    /// Returns false for a chlIndex other than 1 or 2.
    /// </summary>
    public bool GetValue(int index, int chlIndex)
    {
      bool value = false;
      if (chlIndex == 1)
        value = this.chl1.GetItemChecked(index);
      if (chlIndex == 2)
        value = this.chl2.GetItemChecked(index);
      return value;
    }
    /// <summary>
    /// Reads the first column of the row at that position in chl1, whatever ValueMember is.
    /// </summary>
    public int GetID(int index)
    {
      int recordID = 0;
      Object o = chl1.Items[index];
      DataRowView odrv = (DataRowView)o;
      DataRow row = ((DataRow)odrv.Row);
      recordID = DataUtil.zeroOrInt(row[0]);
      return recordID;
    }
    /// <summary>
    /// Casts chl1's DataSource back to DataTable, which is the table last passed to a DataBind
    /// overload.
    /// </summary>
    public DataTable DataTable
    {
      get { return (DataTable)chl1.DataSource; }
    }
    /// <summary>
    /// Loads a table from the query in Sql.Sql through DataUtil.dataTable and binds it with the
    /// overload below.
    /// </summary>
    public void DataBind()
    {
      Framework.lib.dataTable dt=Framework.lib.DataUtil.dataTable(Sql.Sql);
      DataBind(dt);
    }
    /// <summary>
    /// Uses the query's first field as the value and its second as the display text.
    /// </summary>
    public void DataBind(Framework.lib.dataTable dt)
    {
      this.chl1.DataSource = dt;
      this.chl1.ValueMember = Sql.FieldName(0);
      this.chl1.DisplayMember = Sql.FieldName(1);
      if (DoubleChekList)
      {
        this.chl2.DataSource = dt;
        this.chl2.ValueMember = Sql.FieldName(0);
        this.chl2.DisplayMember = Sql.FieldName(1);
      }
    }
    
    /// <summary>
    /// Binds the table from DataUtil.Enum2Datatable, with idsi as the value column and ad as the
    /// display column; the method returns 0 on every path.
    /// </summary>
    public int LoadDataFromEnum(Type enm)
    {
      Framework.lib.dataTable dt=Framework.lib.DataUtil.Enum2Datatable(enm);
      this.DataBind(dt,"idsi","ad");
      return 0;
    }
    #endregion

    #region Ozel Methodlar (GetIDler, GetDahilIDler, GetHaricIDler, GetWhereSql)
    /// <summary>
    /// Joins the checked rows' values with ", " and trims the last separator. Each value comes from
    /// the ValueMember column, or from the first column when ValueMember is empty. Checked 3 and 7
    /// give "3, 7", and no checks give an empty builder. Each call returns a new builder, so
    /// callers may edit it.
    /// </summary>
    private StringBuilder getIDler(CheckedListBox chl)
    {
      StringBuilder sb = new StringBuilder();
      foreach (object o in chl.CheckedItems)
      {
        DataRowView oDrw = (DataRowView)o;
        DataRow row = ((DataRow)oDrw.Row);
        if(chl.ValueMember!="")
          sb.Append(row[chl.ValueMember].ToString() + ", ");
        else
          sb.Append(row[0].ToString() + ", ");
      }
      if (sb.ToString() != "")
        sb.Remove(sb.ToString().Length - 2, 2);
      return sb;
    }
    /// <summary>Parametre olabilir ya da ilişkili tablo yapılarında
    /// tabloları birbirine bağlamak için sorguda where ile kullanılabilir
    /// Örnekteki kullanımında yazılan sorgunun çalışması için
    /// GetKriter() deki koşullara uygun bir kayıt gelmelidir. Ör: 70-,1-2,3-</summary>
    public string GetKriter()
    {
      // Joins chl1's and chl2's IDs with a dash, for example "3, 7-5"; when neither list has
      // checks, the bare "-" becomes an empty string.
      string kriter = getIDler(chl1) + "-" + getIDler(chl2);
      if (kriter == "-")
        kriter = "";
      return kriter;
    }

    public string GetDahilIDler()
    {
      StringBuilder dahil = getIDler(chl1);
      return dahil.ToString();
    }

    public string GetHaricIDler()
    {
      StringBuilder haric = getIDler(chl2);
      return haric.ToString();
    }
    /// <summary>
    /// In the two-list mode, with InFieldName "x", 3 and 7 checked in chl1 and 5 checked in chl2,
    /// the result is "x IN (3, 7) AND x NOT IN (5)". With only chl1 checked it is the IN clause
    /// alone, and with no checks it is an empty string.
    /// </summary>
    public string GetWhereSql()
    {
      StringBuilder dahil = getIDler(chl1);
      StringBuilder haric = getIDler(chl2);

      if (dahil.ToString() != "")
      {
        dahil.Insert(0, this.InFieldName + " IN (");
        dahil.Append(")");
      }
      if (this.doubleChekList && haric.ToString() != "")
      {
        haric.Insert(0, this.InFieldName + " NOT IN (");
        haric.Append(")");
      }
      if (dahil.Length > 0 && haric.Length > 0)
        dahil.Append(" AND " + haric.ToString());
      if (dahil.ToString() != "")
        return dahil.ToString();
      else if (haric.ToString() == "")
        return "";
      else
        return haric.ToString();
    }
    #endregion
    public int TabIndexLast
    {
      get { return this.chl2.TabIndex; }
    }
    /// <summary>
    /// Hides the base TabIndex. Setting n gives the control and chl1 the index n and chl2 the index
    /// n + 1, so TabIndexLast returns n + 1; the getter returns chl1's index.
    /// </summary>
    public new int TabIndex
    {
      set {
        int currentTabIndex = value;
        base.TabIndex = value;
        chl1.TabIndex = currentTabIndex;
        currentTabIndex++;
        chl2.TabIndex = currentTabIndex;
        currentTabIndex++;
      }
      get { return this.chl1.TabIndex; }
    }
    /// <summary>
    /// Looks at chl1 only; checks in chl2 do not count.
    /// </summary>
    public bool SeciliKayitVarmi()
    {
      if (chl1.CheckedItems.Count > 0)
        return true;
      return false;
    }
    public void SelectAll(int chlIndex)
    {
        this.selectUnSelectAll(chlIndex, true);
    }
    public void UnSelectAll(int chlIndex)
    {
        this.selectUnSelectAll(chlIndex, false);
    }
    /// <summary>
    /// chlIndex 2 walks chl2 and 1 walks chl1. Any other value walks chl1's items but changes
    /// nothing, because SetValue ignores it. In the two-list mode, checking every item of one list
    /// also clears the other list through checkKontrol.
    /// </summary>
    private void selectUnSelectAll(int chlIndex,bool value)
    {
      CheckedListBox chl = chl1;
      if (chlIndex == 2)
          chl = chl2;

      for (int i = 0; i < chl.Items.Count; i++)
      {
          this.SetValue(i, value, chlIndex);
      }

    }

    #endregion

    /// <summary>
    /// Context menu handlers: the first pair acts on chl1, and the second pair, hidden outside the
    /// two-list mode, acts on chl2.
    /// </summary>
    private void mnuHepsiniSecDahil_Click(object sender, EventArgs e)
    {
        selectUnSelectAll(1, true);
    }

    private void mnuHepsiniBirakDahil_Click(object sender, EventArgs e)
    {

        selectUnSelectAll(1, false);
    }

    private void mnuHepsiniSecHaric_Click(object sender, EventArgs e)
    {
        selectUnSelectAll(2, true);
    }

    private void mnuHepsiniBirakHaric_Click(object sender, EventArgs e)
    {
        selectUnSelectAll(2, false);
    }
  }
}
