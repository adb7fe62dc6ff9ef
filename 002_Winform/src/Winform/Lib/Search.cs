/*
 * Drives a search dialog in a set order. Callers first register criteria with addCrit or
 * addCritDrop, and result columns with addGridField. Show then builds a FrmSearch with one row of
 * input controls per criterion and blocks while it is open. search_Click reads those controls back
 * through createSearchSql to build a WHERE condition. That condition is either handed to OnSearch
 * or used to query and fill the result grid. onSelect passes the grid's active row to OnSelect and
 * AfterSelect. Criteria must be added before Show, because row i of the form is paired with entry
 * i-1 of crits.
 */
using System;
using System.Data;
using System.Collections;
using Winform.forms;
using Framework.lib;
using Winform.UserControls;

namespace Winform.lib
{
	/// <summary>
	/// Summary description for Search.
	/// </summary>
	public class Search
	{
		#region Delegates
		
		#region Searchevent delegation prototype
		public delegate void searchEventHandler(object sender, searchEventArgs e);
		#endregion 
		
		#region selectEvent delegation prototype
		public delegate void selectEventHandler(object sender, selectEventArgs e);
		#endregion


		#endregion

		#region Events

		#region Search event (delegation instance)
		public event searchEventHandler OnSearch;
		#endregion
		
		#region select event (delegation instance)
		public event selectEventHandler OnSelect;
		#endregion 

			#region AfterSelect event (delegation instance)
		public event selectEventHandler AfterSelect;
		#endregion

		#endregion
		/// <summary>
		/// When null, the result grid runs its Sql itself; otherwise the query is run through this
		/// object and the resulting table is loaded into the grid.
		/// </summary>
		public DBObject db;
		public FrmSearch frmSearch;
		/// <summary>
		/// From and WhereSql build the query only while no full SQL has been set through SetSql.
		/// </summary>
		public string From;
		public string WhereSql;
		/// <summary>
		/// Order matters: createSearchSql matches form row i to crits[i-1].
		/// </summary>
		protected ArrayList crits = new ArrayList();
		/// <summary>
		/// gridFields and gridFieldsHeader are parallel lists; headers are applied to result
		/// columns by position.
		/// </summary>
		protected ArrayList gridFields = new ArrayList();
		protected ArrayList gridFieldsHeader = new ArrayList();
		public bool showGrid = true;
		public bool showCrit = true;
		public bool hideOnSelect = true;
		/// <summary>
		/// Set to true for the duration of search_Click and reset at both of its exits.
		/// </summary>
		public bool InRefresh = false;
		/// <summary>
		/// When non-empty, this replaces the generated SELECT entirely in grid mode, so the entered
		/// criteria are not applied there.
		/// </summary>
		private string fullSql = "";
		private string caption;
		private bool aktifSec;

		public Search()
		{
		}
		public string Caption
		{
			get
			{
				return caption;
			}
			set
			{
				caption=value;
			}
		}
		public bool AktifSec
		{
			get
			{
				return aktifSec;
			}
			set
			{
				aktifSec=value;
			}
		}

		/// <summary>
		/// Does nothing unless OnSelect has a handler; AfterSelect fires only after it. Uses
		/// frmSearch, so it only works while the dialog from Show is open.
		/// </summary>
		public void onSelect(object sender,EventArgs e)
		{
			if (OnSelect!=null)
			{
				DataRow activeRow=frmSearch.GrdResult.activeDataRow;
				selectEventArgs e1=new selectEventArgs(activeRow);
				OnSelect(this,e1);

				if (AfterSelect!=null)
				{
					AfterSelect(this,e1);
				}

				if (hideOnSelect)
					frmSearch.Close();

			}
		}
	
		public void SetSql(string sql)
		{
			fullSql=sql;
		}
		
		/// <summary>
		/// Joins the grid fields with commas; for example, fields "A" and "B" give "A, B", and no
		/// fields give an empty string.
		/// </summary>
		private string selectSql()
		{
			string sql="";
			for (int i=0;i<gridFields.Count;i++)
			{
				sql+=gridFields[i].ToString();
				if (i!=gridFields.Count-1)
					sql +=", ";
			}
			return sql;
		}

		/// <summary>
		/// Always returns true; the field and its caption are appended together so both lists keep
		/// the same indexes.
		/// </summary>
		public bool addGridField(string fieldName,string caption)
		{
			gridFields.Add(fieldName);
			gridFieldsHeader.Add(caption);
			return true;
		}

		public bool addCritDrop(string caption ,string fieldName,string tableName,ucComboBox drp)
		{
			return addCrit(caption,fieldName,CONTROLTYPE.DROPDOWN,false,tableName,"","","",drp);
		}


		public bool addCrit(string caption,string fieldName,CONTROLTYPE controlType, bool interval)
		{
			return addCrit(caption,fieldName,controlType,interval,"","","","",null);
		}

		/// <summary>
		/// Returns false and adds nothing when fieldName is empty. For DROPDOWN, drp is read
		/// immediately, so it must be non-null; its first item is preselected when it has any
		/// items.
		/// </summary>
		public bool addCrit(string caption,string fieldName,CONTROLTYPE controlType, bool interval,string tableName,string textField,string valueField, string whereStr,ucComboBox drp)
		{
			if (fieldName=="") return false;
			crit cr=new crit();
			cr.caption=caption;
			cr.fieldName=fieldName;
			cr.controlType=controlType;
			cr.interval = interval;
			cr.tableName=tableName;
			cr.textField=textField;
			cr.valueField=valueField;
			cr.whereStr=whereStr;
			if (controlType==CONTROLTYPE.DROPDOWN)
			{
				cr.drp = drp;
				if (drp.ItemCount>0)
				{
					drp.SelectedIndex = 0;
				}
			}
			
			crits.Add(cr);
			return true;
		}
		/// <summary>
		/// Walks the form's rows 1 to RowCount. Show makes RowCount one more than the criteria
		/// count, so the last row finds no controls. Its crits lookup fails inside the try, and it
		/// adds no condition.
		/// </summary>
		private string createSearchSql()
		{
			IUserControl c1,c2;
			string str1,str2,str3,sql1="";

			for (int i=1;i<=frmSearch.TblSearch.RowCount;i++)
			{
				c1=null;
				c2=null;
				string columnName="";
				str2="";
				str1="";
				str3="";
				try{
					c1 =(IUserControl) frmSearch.TblSearch.Controls["ctrl_"+i.ToString()+"_1"];
				}catch{}
				try{
					c2 =(IUserControl) frmSearch.TblSearch.Controls["ctrl_"+i.ToString()+"_2"];
				}catch{}

				try
				{
					crit c=(crit) ((ArrayList)crits)[i-1];
					columnName=c.fieldName;
					int pos=0;
					// Drops a column alias, so "t.Name as Ad" becomes "t.Name"; an " as " at
					// position 0 is not stripped.
					pos = columnName.ToLower().IndexOf(" as ",0);
					if (pos>0)
						columnName=columnName.Substring(0,pos);
				}
				catch
				{

				}

				if ((c1!=null)&&(c1.ValueData!=""))
				{
					str1 = c1.ValueSql;
					// A [TEXTKRITER] placeholder in the field expression takes the typed text as a
					// quoted prefix pattern, with single quotes doubled; for example, O'Neil
					// becomes 'O''Neil%'.
					columnName=columnName.Replace("[TEXTKRITER]", "'"+c1.ValueData.Replace("'","''")+"%'");
				}
						
				if ((c2!=null)&&(c2.ValueData!=""))	
					str2 = c2.ValueSql;

				// With both controls filled, the condition is an inclusive range between the two
				// ValueSql literals.
				if ((str1!="")&&(str2!=""))
				{
					str3 = str3+" ( " + columnName + " >= " + str1 + " AND " + columnName + " <= " + str2 +" ) ";
				}
				
				if ((str1!="")&& (str2==""))
				{
					// The last character of ValueSql is removed and rebuilt as ' or %'. For
					// example, a ValueSql of 'ab' becomes 'ab%' for the like match.
					str1=str1.Substring(0,str1.Length-1);
					// Combo boxes and masked (date) inputs match exactly; other controls match by
					// prefix.
					if ((c1 is ucComboBox)|| (c1 is ucMasked))
					{
						str3 = str3+" ( " + columnName + " = " + str1 +"' ) ";
					}
					else
					{
						str3 = str3+" ( " + columnName + " like " + str1 +"%' ) ";
					}
				}

				if ((str1=="")&& (str2!=""))
				{
					str2=str2.Substring(0,str2.Length-1);
					str3 = str3+" ( " + columnName + " <= '" + str2 +"' ) ";
				}
					
					
				// Conditions from all filled rows are joined with AND; if nothing was entered, the
				// result is an empty string.
				if (str3!="") 
				{
					if (sql1=="")
						sql1 = str3;
					else
						sql1 = sql1 + " AND " + str3;
				}
			}
			return sql1;
		}
		
		/// <summary>
		/// Creates a new form on each call and always returns true. With showCrit off, the query
		/// runs at once and only results are shown. frmSearch is cleared after ShowDialog returns,
		/// so the form is reachable only while the dialog is open.
		/// </summary>
		public bool Show()
		{			
			frmSearch = new FrmSearch();
			frmSearch.AktifSec=aktifSec;
			frmSearch.Text = Caption;
			frmSearch.search = this;
			if (!showCrit)
			{
				frmSearch.searchVisible = false;
				search_Click(null,null);
				frmSearch.ShowDialog();
				frmSearch = null;
				return true;
			}
			// Row 0 is left for headings, so criterion n goes to row n.
			frmSearch.TblSearch.RowCount = crits.Count+1;
			int row = 0;

			foreach (crit c in crits)
			{
				row++;
				System.Windows.Forms.Label cap = new System.Windows.Forms.Label();
				cap.Text = c.caption;
				// Column 0 holds the caption, column 1 the first input, and column 2 the optional
				// upper-bound input.
				frmSearch.TblSearch.Controls.Add(cap,0,row);
				switch (c.controlType)
				{
					case CONTROLTYPE.TEXT:
					case CONTROLTYPE.NUMERIC:
						ucTextBox c1 = new ucTextBox();
						c1.DataField = c.fieldName;
						// This name pattern is what createSearchSql looks up, so the two must stay
						// in step.
						c1.Name="ctrl_"+row.ToString()+"_1";
						c1.LabelVisible=false;
						if (row==1)
						{
							c1.Focus();
						}

						frmSearch.TblSearch.Controls.Add(c1,1,row);
						
						if (c.interval)
						{
							ucTextBox c2 = new ucTextBox();
							c2.DataField = c.fieldName;
							c2.Name="ctrl_"+row.ToString()+"_2";
							c2.LabelVisible=false;
							frmSearch.TblSearch.Controls.Add(c2,2,row);
						}						
						break;
					case CONTROLTYPE.DATE:
						ucMasked cm1 = new ucMasked();
						cm1.DataField = c.fieldName;
						cm1.maskedType = ucMasked.enumMaskedType.date;
						cm1.Width=85;
						cm1.Name="ctrl_"+row.ToString()+"_1";
						cm1.LabelVisible=false;
						if (row==1)
						{
							cm1.Focus();
						}

						frmSearch.TblSearch.Controls.Add(cm1,1,row);
						
						if (c.interval)
						{
							ucMasked cm2 = new ucMasked();
							cm2.LabelVisible=false;
							cm2.maskedType = ucMasked.enumMaskedType.date;
							cm2.DataField = c.fieldName;
							cm2.Name="ctrl_"+row.ToString()+"_2";
							cm2.Width=85;
							frmSearch.TblSearch.Controls.Add(cm2,2,row);
						}						
						break;
					case CONTROLTYPE.DROPDOWN:
						// The caller's own combo box is placed in the form. An interval gets a
						// second combo loaded from the criterion's table, text, value and where
						// fields.
						ucComboBox c3 = c.drp;
						c3.DataField = c.fieldName;
						c3.Name="ctrl_"+row.ToString()+"_1";
						c3.LabelVisible=false;
						if (row==1)
						{
							c3.Focus();
						}
						frmSearch.TblSearch.Controls.Add(c3,1,row);
						if (c.interval)
						{
							ucComboBox c4 = new ucComboBox();
							c4.Name="ctrl_"+row.ToString()+"_2";
							c4.LabelVisible=false;
							c4.LoadData(c.tableName,c.textField,c.valueField,c.whereStr,"",false,"",""); 
							frmSearch.TblSearch.Controls.Add(c4,2,row);
						}						
						break;
					// A checkbox gets one control even when interval is set. CHECKBOXLIST, RADIO
					// and RADIOLIST criteria get only their caption label.
					case CONTROLTYPE.CHECKBOX:
						ucCheckBox c5 = new ucCheckBox();
						c5.LabelVisible=false;
						
						c5.DataField = c.fieldName;
						c5.Name="ctrl_"+row.ToString()+"_1";
						frmSearch.TblSearch.Controls.Add(c5,1,row);
						break;					
				}
			}
			frmSearch.ShowDialog();
			frmSearch=null;
			return true;

		}
		/// <summary>
		/// Without a grid, only the WHERE condition is produced, and only when OnSearch has a
		/// handler. With a grid, the full query is built, run and shown.
		/// </summary>
		public void search_Click(object sender, EventArgs e)	
		{
			InRefresh = true;
			
			if (!showGrid)
			{
				if (OnSearch!=null)
				{
					string sql = createSearchSql();

					searchEventArgs e1=new searchEventArgs(sql);
					OnSearch(this,e1);
				}
				InRefresh = false;
				return;
			}
					
			string fullSql1;
			if (fullSql=="")
			{
				string sql = createSearchSql();

				// For example, fields A and B from T with WhereSql "X=1" give " SELECT A, B FROM T
				// WHERE X=1" before the criteria are merged in.
				fullSql1  = " SELECT "+ selectSql() +" FROM "+ From;
				if ((WhereSql!="")&&(WhereSql!=null))
					fullSql1 = fullSql1+ " WHERE "+WhereSql;
				fullSql1 = DataUtil.AddWhere(fullSql1,sql);
			}
			else
				fullSql1=fullSql;
			
			frmSearch.GrdResult.Sql=fullSql1;

			if (db==null)
			{
				frmSearch.GrdResult.RefreshGrid();
			}
			else
			{
				Framework.lib.dataTable tb = db.dataTable(fullSql1);
				frmSearch.GrdResult.RefreshGrid(tb);
				// The table is closed once the grid has been refreshed from it.
				Framework.lib.dataTable.CloseDataTable(ref tb);
			}
			frmSearch.GrdResult.setRowMode();
			
			
			// Only as many headers as were registered are applied; any extra columns keep their
			// default text.
			for (int i=0;i<frmSearch.GrdResult.Columns.Count;i++)
			{
				if (gridFieldsHeader.Count>i)
					frmSearch.GrdResult.Columns[i].HeaderText = gridFieldsHeader[i].ToString();
			}
			// Switches to the second tab so the results are visible.
			frmSearch.Tab.SelectedIndex=1;
			frmSearch.GrdResult.AutoResizeColumns();		
			InRefresh = false;
		}					

	}
}
