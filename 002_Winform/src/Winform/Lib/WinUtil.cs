/*
 * Shared WinForms helpers for the application's forms. The recursive control and tree-node
 * collectors feed the other helpers here, which build SQL where clauses, copy values between forms
 * and objects by reflection, and set or read control values. It also wraps message boxes, file and
 * folder dialogs, the clipboard, grid export to a semicolon-separated file, HTML report windows,
 * and building a tree from query rows. Most methods are static and stateless. The two _show flags
 * are shared static state that keeps each parameter dialog from opening twice.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


using Winform.UserControls;
using Winform.forms;

using Framework.lib;
using Framework.yetki;


namespace Winform.lib
{
	public class WinUtil
	{

		/// <summary>
		/// Ana formdaki tüm controllerlari recursive olarak getirir
		/// </summary>
		public static void GetAllControls( ArrayList allControls, Control ctrl, bool onlyUC = false, bool gridDahil = false )
		{
		
			// The walk is depth-first, and each child's descendants are added before the child
			// itself, so the list is in post-order. With onlyUC false every control is added. With
			// onlyUC true only IUserControl controls are added, plus ucGrid controls when
			// gridDahil is set.
			for( int i = 0; i <= ctrl.Controls.Count - 1; i++ )
			{
				GetAllControls( allControls, ctrl.Controls[ i ], onlyUC, gridDahil);
				if ( onlyUC )
				{
					if ( ctrl.Controls [ i ] is IUserControl ){
						allControls.Add( ctrl.Controls[ i ] );
					}
					if ( gridDahil && ctrl.Controls [ i ] is ucGrid ){
						allControls.Add( ctrl.Controls[ i ] );
					}
				}
				else
					allControls.Add( ctrl.Controls[ i ] );
			}
		}
	
		/// <summary>
		/// Treeview da tüm nodeları row query olarak getirir
		/// </summary>
		public static void GetAllNodes( ArrayList allControls, TreeNode ctrl )
		{
			GetAllNodes( allControls, ctrl, "" );
		}

		/// <summary>
		/// Treeview da tüm nodeları row query olarak getirir
		/// </summary>
		public static void GetAllNodes( ArrayList allControls, TreeNode ctrl, string key )
		{
		
			// This is the same post-order walk over child nodes, and the node passed in is never
			// added itself. With a key, only nodes whose Name starts with it are kept: key "G"
			// keeps "G12" but not "K1". The length check stops Substring from running past a
			// shorter name.
			for( int i = 0; i <= ctrl.Nodes.Count - 1; i++ )
			{
				GetAllNodes( allControls, ctrl.Nodes[ i ], key );

				if ( key == "")
					allControls.Add( ctrl.Nodes[ i ] );
				else
				{
					if ( ctrl.Nodes[ i ].Name.Length >= key.Length &&
						ctrl.Nodes[ i ].Name.Substring( 0, key.Length ) == key )
						allControls.Add( ctrl.Nodes[ i ] );
				}

			}
		}

        /// <summary>
		/// Formdaki kontrollerin degerlerinden where sql olusturur
		/// </summary>
		public static string CreateWhereSqlFromControls( Control mainCtrl, string ekKriter)
		{
			string wh = "";
			string wh2 = "";
			ArrayList allControls = new ArrayList();
			// Every control in the tree is gathered, not only user controls, so each supported
			// type below can add its own condition. Each condition is merged into wh through
			// RaporUtil.sqlBirlestir.
			GetAllControls(allControls, mainCtrl, false, false);

			for ( int i = 0; i < allControls.Count; i++ )
			{

				if ( allControls[ i ] is ucTextBox )
				{
					ucTextBox tx = (ucTextBox) allControls[ i ];
					// Text boxes give a prefix match with single quotes doubled: DataField "ad"
					// and text "O'K" give ad LIKE 'O''K%'. An empty DataField or a ValueSql of
					// "null" adds nothing.
					if ( tx.DataField != "" && tx.ValueSql != "null" )
					{
						wh2 = tx.DataField + " LIKE '" + tx.Text.Replace("'", "''") + "%'";
						wh = RaporUtil.sqlBirlestir(wh, wh2, "");
					}						
				}

				if ( allControls[ i ] is ucCheckList )
				{
					ucCheckList tx = (ucCheckList) allControls[ i ];
                    // Check lists build their own condition through GetWhereSql.
                    wh2 = tx.GetWhereSql();
                    wh = RaporUtil.sqlBirlestir(wh, wh2, "");
				}

				if ( allControls[ i ] is ucMasked )
				{
					ucMasked uc = (ucMasked) allControls[ i ];
					// Only date and dateTime masked controls take part, and only when the date is
					// filled. They are compared for equality with the text from
					// DataUtil.nullOrDate.
					if ( uc.maskedType == ucMasked.enumMaskedType.date || uc.maskedType == ucMasked.enumMaskedType.dateTime ) 
					{
						if ( ! uc.TarihBos() )
						{
							wh2 = DataUtil.nullOrDate( uc.ValueDateTime);
							wh2 = uc.DataField + "=" + wh2;
							wh = RaporUtil.sqlBirlestir(wh, wh2, "");
						}
					}
				}

				if ( allControls[ i ] is ucComboBox )
				{
					ucComboBox uc = (ucComboBox) allControls[ i ];
					if ( uc.DataField != "" && uc.ValueSql != "null" )
					{
						// The operator defaults to '=' with ValueSql. A ValueData starting with
						// '(' switches to an IN list, so "(1,2)" gives DataField in (1,2). A
						// ValueData of "null" gives DataField is null.
						string oper = "=";
						string valSql = uc.ValueSql;
						if ( valSql != "" )
						{
							if ( uc.ValueData.Substring(0, 1) == "(" )
							{
								oper = " in ";
								valSql = uc.ValueData;
							}
						
							if ( uc.ValueData == "null" )
							{
								oper = " is ";
								valSql = uc.ValueData;
							}
						}

						wh2 = uc.DataField + oper + valSql;
						wh = RaporUtil.sqlBirlestir(wh, wh2, "");
					}						
				}
			}
			
			// The extra criterion is merged last, after all control conditions.
			if ( ekKriter != "" )
				wh = RaporUtil.sqlBirlestir(wh, ekKriter, "");			
			return wh;
		}


		public static void Uyari( string mesaj, string caption )
		{
			MessageBox.Show( mesaj, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
		}

		public static bool DevamOnayi( string mesaj )
		{
			// XP sp2 sonrasi form acildiginda otomatik olarak no seciliyor, bunu default button ile degistiriyoruz
			if ( MessageBox.Show( mesaj, "Devam Onayı",MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2 ) 
				==DialogResult.No)
			{
				// Only No returns false, and it is the preselected second button. Any other result
				// returns true.
				return false;
			}
			return true;
		}

		public static int Class2Form( object tbl, Form frm ) 
		{
			Type t;
			System.Reflection.PropertyInfo[] propInfos;

			t = tbl.GetType();

			ArrayList allControls = new ArrayList();
			// Only IUserControl controls are collected, which the foreach below relies on when it
			// casts each entry.
			GetAllControls(allControls, frm, true, false);

			propInfos = t.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
			foreach( System.Reflection.PropertyInfo propInfo in propInfos )
			{
				// ID is never copied, and read-only properties are skipped.
				if ( propInfo.CanWrite && (propInfo.Name != "ID"))
				{
					try {

						// A property without an AlanAttribute makes this index throw, and the
						// catch below skips that property without notice.
						AlanAttribute att = ((AlanAttribute[])(propInfo.GetCustomAttributes(typeof(AlanAttribute),false)))[0];
					
                        foreach ( IUserControl uc in allControls )
						{
                            // A control gets the property value as text when its DataField equals
                            // the attribute's column name, or when its ClassField equals the
                            // property name.
                            if (att.AlanAdi == uc.DataField)
                                uc.ValueData = propInfo.GetValue(tbl,null).ToString();

							if ( propInfo.Name == (string) uc.ClassField )
								uc.ValueData = propInfo.GetValue(tbl,null).ToString();
						}
					}
					catch( Exception err)
					{
						err.ToString();
					}
				}
			}		
			// The method always returns 0.
			return 0;

		}

		public static int Form2Class( Form frm, object tbl ) 
		{
			Type t;
			System.Reflection.PropertyInfo[] propInfos;

			t = tbl.GetType();

			ArrayList allControls = new ArrayList();
			GetAllControls(allControls, frm, true, false);
			propInfos = t.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
			foreach( System.Reflection.PropertyInfo propInfo in propInfos )
			{
				if ( propInfo.CanWrite && (propInfo.Name != "ID"))
				{
					try {
	
						// This is the same matching as Class2Form in the other direction: each
						// matching control's ValueData is written into the property through
						// Util.PropertyInfoSetValue. When several controls match, the last one in
						// the post-order list wins.
						AlanAttribute att = ((AlanAttribute[])(propInfo.GetCustomAttributes(typeof(AlanAttribute),false)))[0];
						foreach ( IUserControl uc in allControls )
						{
							if ( (string) uc.DataField == att.AlanAdi || (string) uc.ClassField == propInfo.Name )
								Util.PropertyInfoSetValue( propInfo, tbl, uc.ValueData);
						}
					}
					catch( Exception err)
					{
						err.ToString();
					}					
				}
			}		
			return 0;

		}

		public virtual void Clear()
		{

			Type t;
			System.Reflection.PropertyInfo[] propInfos;

			// Reflects over the runtime type of this instance, so a derived class has its own
			// public writable properties reset.
			t = this.GetType();

			propInfos = t.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
			foreach( System.Reflection.PropertyInfo propInfo in propInfos )
			{
				if ( propInfo.CanWrite && (propInfo.Name != "ID"))
				{
					try {

                        AlanAttribute att = ((AlanAttribute[])(propInfo.GetCustomAttributes(typeof(AlanAttribute), false)))[0];
                        // Int32 properties become 0 unless their AlanAttribute marks them as
                        // Identity, and strings become empty. Other types keep their values, and
                        // properties without an AlanAttribute are skipped by the catch.
                        if (propInfo.PropertyType.FullName == "System.Int32"  &&  !att.Identity) 
                            propInfo.SetValue(this, 0, null);

						if (propInfo.PropertyType.FullName == "System.String") 
							propInfo.SetValue( this, "",null);
                    }
					catch( Exception err)
					{
						err.ToString();
					}					
				}
			}		

		}

		public static string ClipBoardOku( bool replaceToVirgul )
		{
			// The method shows a message and returns null when the clipboard holds no text, or
			// when the text object is not a string.
			if (!Clipboard.GetDataObject().GetDataPresent("Text")) 
			{
				MessageBox.Show("Hatalı veri tipi");
				return null;
			}
			object copiedData = Clipboard.GetDataObject().GetData("Text");
			if (copiedData == null) 
			{
				MessageBox.Show("Bellekte kopyalanmış veri yok!");
				return null;
			}
			if (copiedData.GetType().ToString() != "System.String") 
			{
				MessageBox.Show("Hatalı veri tipi");
				return null;
			}

			if (Clipboard.GetDataObject().GetDataPresent("Text"))
			{
				string data = copiedData.ToString();
				// With replaceToVirgul, lines become ';'-separated and tabs become ',', so
				// "1\t2\r\n3" becomes "1,2;3".
				if ( replaceToVirgul )
				{
					data = data.Replace( "\r\n", ";" );
					data = data.Replace( '\t', Convert.ToChar(",") );
				}

				return data;
			}
			else
				return null;
		}

		public static DataSet Excel2Dataset( string ExcelClipboardData)
		{
			// Excel copies rows as tab-separated fields ended by CRLF. Folding CRLF to CR leaves a
			// single record separator for Util.ParseData, which takes fields off the ref string
			// until it is empty.
			ExcelClipboardData = ExcelClipboardData.Replace("\r\n", "\r");
		
			DataSet ds = new DataSet();
			dataTable dt = new dataTable(); ;
			ds.Tables.Add( dt );
			string Rec;
			string Data;

			// Kolonlari yaratiyor
			Rec = Util.ParseData( ref ExcelClipboardData, "\r");
			int colNo = 0;
			Data = " ";
			// The first record is copied, so counting its tab-separated fields does not consume
			// it. Columns are named A1, A2 and so on, all of type string.
			string header = Rec;
			while ( header != "")
			{
				colNo++;
				Data = Util.ParseData(ref header, "\t");
				dt.Columns.Add( new DataColumn("A" + colNo, System.Type.GetType("System.String") ) );
			}

			// Rec still holds the first record here, so the header line is also stored as the
			// first data row. Each later record is taken from the remaining text.
			while ( Rec != "")
			{
				colNo = 0;
				dt.Rows.Add( dt.NewRow() );
			
				while ( Rec != "" )
				{
					colNo++;
					Data = Util.ParseData(ref Rec, "\t");
					dt.Rows[ dt.Rows.Count-1 ] [ colNo - 1 ] = Data;
				}
				Rec = Util.ParseData( ref ExcelClipboardData, "\r");
			}	
			return ds;
		}

		/// <summary>
		/// Listbox taki selected valuei int olarak getirir
		/// </summary>
		public static int getListBoxValue( ListBox lst )
		{
			// The list must be bound so that SelectedValue is a DataRowView. Its first column is
			// turned into an int through DataUtil.zeroOrInt.
			DataRowView r = (DataRowView) lst.SelectedValue;
			int id = DataUtil.zeroOrInt(r[0]);
			return id;
		}


		public static bool DesignMode()
		{
			// Having no current user is taken to mean design mode.
			if ( User.CurrentUser == null )
				return true;

			return false;
		}

		public static bool _showClientParameters;
		public static void ShowClientParameters()
		{
			// The static flag stops a second dialog from opening while one is already shown. It is
			// cleared once ShowDialog returns.
			if ( _showClientParameters ) return;
			_showClientParameters = true;
			
			FrmClientParameters frm = new FrmClientParameters();
			frm.ShowDialog();

			_showClientParameters = false;

		}

		public static bool _showServerParameters;
		public static void ShowServerParameters()
		{
			// This is the same re-entry guard as ShowClientParameters, for the server parameters
			// dialog.
			if ( _showServerParameters ) return;
			_showServerParameters = true;
			
			FrmServerParameters frm = new FrmServerParameters();
			frm.ShowDialog();

			_showServerParameters = false;

		}

		#region TreeView Utillities


		public static TreeNode getDragSourceNode ( object sender, DragEventArgs e ) 
		{
			return getDragNode ( sender, e, true );
		}

		public static TreeNode getDragDestNode ( object sender, DragEventArgs e ) 
		{
			return getDragNode ( sender, e, false );
		}

		public static TreeNode getDragNode ( object sender, DragEventArgs e, bool source ) 
		{
			// sender must be the TreeView that handles the drag event.
			TreeView tree = ( TreeView ) sender;
			Point screenCoordinates = new Point ( e.X, e.Y );
			// DragEventArgs gives screen coordinates, so they are converted to the tree's client
			// space before hit-testing the drop target.
			Point treeviewCoordinates = tree.PointToClient(screenCoordinates);
			TreeNode node;
			if ( source ) 
			{
				// The source node is the TreeNode carried in the drag data, not the node under the
				// pointer.
				node = ( TreeNode ) e.Data.GetData(typeof ( TreeNode ));
			}
			else 
			{
				node = ( tree ).GetNodeAt(treeviewCoordinates);
			}
			return node;
		} 
		#endregion

		#region Form Utillity

		public static void ShowForm( Form frm, Form MdiParent )
		{
			frm.MdiParent = MdiParent;
			frm.Show();		
			
			// eger child olusturup çıkıyorsa kapat
			IForm ufrm = (IForm) frm;
			// The form must implement IForm, or the cast above throws. A form that set CloseMe
			// while being shown is closed at once.
			if ( ufrm.CloseMe)
			{
				frm.Close();
				frm = null;
			}
		}
		
		#endregion

		#region grid utillitleri
		public static dataTable ConvertGridToDataTable(DataGridView grid)
		{
			dataTable tblFav = new dataTable();

			// Columns take the grid column names, and every cell is copied into a new dataTable,
			// hidden columns included.
			for (int i=0; i<grid.Columns.Count; i++)
			{
				tblFav.Columns.Add(grid.Columns[i].Name);
			}

			for (int i=0; i<grid.Rows.Count; i++)
			{
				DataRow row = tblFav.NewRow();
				for (int j=0; j<grid.Columns.Count; j++)
				{
					row[j] = grid.Rows[i].Cells[j].Value;
				}
				tblFav.Rows.Add(row);
			}

			return tblFav;

		}


		public static bool SaveToExcel(ucGrid grid, string fileName, ref string msg)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();

			saveDialog.Title = "Aktarılacak dosya ismi";
			saveDialog.FileName = "tablo.csv";
			saveDialog.DefaultExt = "csv";

			DialogResult res = saveDialog.ShowDialog();
			// Cancelling the dialog is not an error and returns true. msg is only set for an empty
			// file name.
			if (res != DialogResult.OK)
				return true;

			fileName = saveDialog.FileName;
			if (fileName == "")
			{
				msg = "Dosya ismi boş bırakılamaz!";
				return false;
			}

			// An existing file is deleted first after confirmation. Refusing, or a failed delete,
			// returns false.
			if (File.Exists(fileName))  
			{
				if (DevamOnayi(fileName + " isimli dosya zaten mevcut. Üzerine yazılsın mı?"))
				{
					FileUtil file = new FileUtil();
					int i = file.DeleteFile(fileName);
					if ( i < 0)
					{
						MessageBox.Show(file.Message.getMessage());
						return false;
					}

				}
				else
					return false;
				
			}

			StreamWriter fil = new StreamWriter(fileName, false, System.Text.Encoding.Default);
			string baslik = "";

			// The first line is the grid's Header in quotes. Next comes a line of visible column
			// headers, written before the first row, then one line per row, all ';'-separated.
			// With zero rows the column header line is not written.
			fil.WriteLine('\"' + grid.Header + '\"' + ";");

			for (int i=0;i<grid.Rows.Count;i++)
			{

				StringBuilder strRow = new StringBuilder();

				for (int j=0;j<grid.Columns.Count;j++)
				{
					// Hidden columns are left out of both the headers and the rows.
					if ( grid.Columns[j].Visible )
					{
						if (i==0)
						{
							baslik = baslik + '\"' + grid.Columns[j].HeaderText + '\"';
							baslik = baslik + ";";
						}

						string s = "";
						
						// Numeric value gelebilir '-' iceriyor olabilir string'e cevir
						s = grid.Rows[i].Cells[j].FormattedValue.ToString();
						// Only text box columns are quoted. Other column types are written as
						// their formatted value without quotes.
						if ( grid.Columns[j].GetType().ToString() == "System.Windows.Forms.DataGridViewTextBoxColumn")
							s = '\"' + s + '\"';
						s = s + ";";
						
                        strRow.Append(s);
						s = "";
                        
					}
				}
				
				if ( i==0)
					fil.WriteLine(baslik);

                fil.WriteLine(strRow.ToString());

			}
			
			fil.Flush();
			fil.Close();

			try
			{
				// The file is then opened in Excel. A failure to start it is shown, but the method
				// still returns true.
				FileUtil.ShellExecute("excel.exe", "\"" + fileName + "\"");
			}
			catch (Exception er)
			{
				MessageBox.Show(er.ToString(), "Excel açılamadı");
			}

			return true;

		}
		#endregion

		public static void Pause( int saniye )
		{
			// Blocks the calling thread for whole seconds, then lets queued window messages run.
			System.Threading.Thread.Sleep(new TimeSpan(0,0,saniye));
			Application.DoEvents();
		}

		public static string SaveAsGetFileName(string filter)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = filter;
            saveDialog.RestoreDirectory = true;


			DialogResult res = saveDialog.ShowDialog();
			if (res != DialogResult.OK)
			{
				// Cancelling shows a message and returns an empty string, which callers can test
				// for.
				MessageBox.Show("İşlem iptal edildi");
				return "";
			}

			string KaydedilenDosya = saveDialog.FileName;
            saveDialog = null;

            return KaydedilenDosya;
        }

		public static void SaveAs(string KaynakDosya)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.RestoreDirectory = true;


			DialogResult res = saveDialog.ShowDialog();
			if (res != DialogResult.OK)
				return;

			string HedefDosya = saveDialog.FileName;

			FileUtil fileUtil = new FileUtil();
			// A failed copy shows FileUtil's message. Success shows the target path.
			bool ok = fileUtil.CopyFile(KaynakDosya, HedefDosya);
			if (!ok)
			{
				MessageBox.Show(fileUtil.Message.getMessage());
				return;
			}

			MessageBox.Show("Dosya " + HedefDosya + " ismiyle kaydedildi");

		}

		#region setControlValue

		public static void SetControlValue(Control ctrl, string value)
		{			
			// Branches run in order and each one returns, so a control matching an earlier type
			// never reaches a later branch. An empty value on a combo with items selects its first
			// entry instead of setting ValueData.
			if (ctrl is ucComboBox)
			{
				ucComboBox c = (ucComboBox)ctrl;
				if (value == "" && c.ItemCount > 0)
				{
					c.SelectedIndex = 0;
					return;
				}
			}

			if (ctrl is IUserControl)
			{
				IUserControl u = (IUserControl)ctrl;
				u.ValueData = value;
				return;
			}

			if (ctrl is CheckBox)
			{
				CheckBox c = (CheckBox)ctrl;

                // Only "true" in any case, or "1", checks the box.
                if (value.ToLower() == "true" || value == "1")
                    c.Checked = true;
                else
                    c.Checked = false;
                return;
            }

			if (ctrl is ucSearchBox)
			{
				ucSearchBox u = (ucSearchBox)ctrl;
				u.Refresh(value);	
				return;
			}

			if ( ctrl is ucCheckList)
			{
				ucCheckList uc = (ucCheckList) ctrl;
				
				// An empty value clears the list.
				if ( value == "" ) 
                {
                    uc.Clear();
					return;
                }

				int sepIdx;
				string value1 = "";
				string value2 = "";

				// Ids before an optional '-' are passed to SetValueFromID with 1, and ids after it
				// with 2. So "3,5-7" passes 3 and 5 with 1, and 7 with 2.
				sepIdx = value.IndexOf("-");
				if ( sepIdx < 0)
				{
					value1 = value;
					value2 = "";
				}
				else
				{
					value1 = value.Substring(0, sepIdx);
					value2 = value.Substring(sepIdx + 1);
				}

				ArrayList ar = Util.ParseDataToArrayList( value1, ",");
				for (int i=0;i<ar.Count;i++)
				{
					int id = DataUtil.zeroOrInt(ar[i]);
					uc.SetValueFromID( id, true, 1);	// Sartli 1 sa
				}

				ar = Util.ParseDataToArrayList( value2, ",");
				for (int i=0;i<ar.Count;i++)
				{
					int id = DataUtil.zeroOrInt(ar[i]);
					uc.SetValueFromID( id, true, 2);	// Sartli 2 si 
				}
				
            }
			
		}

		public string getControlValue(Control ctrl)
		{
            string value = "";
			
			// Branches do not return, so a later matching branch overrides an earlier one. A combo
			// at index 0 yields an empty value, a CheckBox gives "1" or empty, a search box gives
			// its KayitID and a check list gives its GetKriter text.
			if (ctrl is IUserControl)
			{
				IUserControl u = (IUserControl)ctrl;
				value = u.ValueData;
			}

			if (ctrl is ucComboBox)
			{
				ucComboBox c = (ucComboBox)ctrl;
				if (c.SelectedIndex == 0) // 0. index bos. kriterden cikart
					value = "";
			}

			if (ctrl is CheckBox)
			{
				CheckBox c = (CheckBox)ctrl;

                if (c.Checked)
                    value = "1";
                else
                    value = "";
			}
			
			if (ctrl is ucSearchBox)
			{
				ucSearchBox u = (ucSearchBox)ctrl;
                value = u.KayitID;
            }

			if ( ctrl is ucCheckList)
			{
				ucCheckList uc = (ucCheckList) ctrl;
                value = uc.GetKriter();
			}
			return value;
		}

		public static Control GetControl(ArrayList list, string name)
		{
			// Returns the first control in the list with that Name, or null. Every entry must be a
			// Control.
			for (int i=0;i<list.Count;i++)
			{
				Control ctr = (Control) list[i];
				if ( ctr.Name == name)
					return ctr;
			}
			return null;
		}

		#endregion

		public static bool SeciliKayitYok(int idsi)
		{

			// An id of zero or less means nothing is selected: a message is shown and true is
			// returned.
			if (idsi <= 0)
			{
				MessageBox.Show("Seçili kayıt yok!");
				return true;
			}
			else
				return false;

		}

		#region Dosya secme formu

		public static void Gozat(ucTextBox txt) 
		{
			OpenFileDialog dlg = new OpenFileDialog();
			DialogResult res = dlg.ShowDialog();
			if (res == DialogResult.OK)
			{
				txt.Text = dlg.FileName;
			}
		}

		public static void GozatKlasor(ucTextBox txt) 
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			// The folder dialog starts at the path already in the text box.
			dlg.SelectedPath = txt.Text;

			DialogResult res = dlg.ShowDialog();
			if (res == DialogResult.OK)
			{
				txt.Text = dlg.SelectedPath;
			}
		}

		#endregion

		#region htmlRaporGoster

		/// <summary>
		/// Html formunu acarak, grid ciktisini gosterir
		/// </summary>
		public static void HtmlRaporGoster( dataTable dt, Form mdiParent, string raporAd, string IDFieldName)
		{
			// Renders the table into HTML through DataUtil.CreateHtmlTable and passes it to the
			// string overload.
			string RaporString = DataUtil.CreateHtmlTable(dt, raporAd, IDFieldName, true);
			HtmlRaporGoster( RaporString, mdiParent, raporAd );
        }

		/// <summary>
		/// Html formunu acarak, grid ciktisini gosterir
		/// </summary>
        public static void HtmlRaporGoster(DBObject db, Form mdiParent, string sql, string raporAd, string IDFieldName)
		{
			// Sets the TimeOut to 300 before the query. The table is closed after the viewer is
			// shown, because the viewer only receives the HTML string.
			db.TimeOut = 300;
			dataTable dt = db.dataTable(sql);
			HtmlRaporGoster( dt, mdiParent, raporAd, IDFieldName);
			dataTable.CloseDataTable(ref dt);
		}

		/// <summary>
		/// Html formunu acarak, grid ciktisini gosterir
		/// </summary>
		public static void HtmlRaporGoster( string GridHtml, Form ParentFrm, string RaporHeader)
		{			
			// html form acilip grid'e dolduruluyor
			HtmlViewer frmHtml = new HtmlViewer(RaporHeader, GridHtml);
			// Opens the viewer as a non-modal MDI child of the given form.
			frmHtml.MdiParent = ParentFrm;
			frmHtml.Show();
		}

        /// <summary>
        /// Html formunu acarak, grid ciktisini gosterir
        /// </summary>
        public static void HtmlRaporGoster(string GridHtml, Form ParentFrm)
        {
            // html form acilip grid'e dolduruluyor
            HtmlViewer frmHtml = new HtmlViewer("Rapor", GridHtml);
            // Same as the overload above, with the fixed title "Rapor".
            frmHtml.MdiParent = ParentFrm;
            frmHtml.Show();
        }


		/// <summary>
		/// TreeView refresh eder
		/// </summary>
		public static void RefreshTree( DBObject db, string sql, string header, TreeNode parentNod, string parentHeader ) 
		{
			// Column 0 holds the id, 1 the text, 2 the parent id for nested rows, and an optional
			// column 3 a level. New nodes are named header + id, so later rows can find them.
			dataTable dtGrp = db.dataTable( sql );
			for ( int i = 0; i < dtGrp.Rows.Count; i++)
			{
				string id = dtGrp.getStr( i, 0);
				TreeNode t1 = new TreeNode();
				t1.Text = dtGrp.getStr( i, 1 );
				t1.Name = header + id;

				TreeNode[] t;
				t = new TreeNode[1];
				t[0] = new TreeNode();

				// Without parentHeader every row goes straight under parentNod. Otherwise the
				// parent is searched by name among all of parentNod's descendants, as parentHeader
				// + parent id. When a fourth column exists, the name is parentHeader + column 3 +
				// "@" + parent id.
				if ( parentHeader == "" )
					t[0] = parentNod;
				else
				{
					string a = dtGrp.getStr( i, 2);
					if ( dtGrp.Columns.Count > 3 )
						 a = dtGrp.getStr( i, 3) + "@" + a;
					t = parentNod.Nodes.Find( parentHeader + a, true);
				}

							
				// A row whose parent node is not yet in the tree is dropped, so the query must
				// return parents before their children.
				if ( t.Length > 0 )
				{
					if ( dtGrp.Columns.Count > 3 )
					{
						// With a level column, a row is skipped when its level differs from the
						// value Util.Right derives from the found node's parent's name.
						int level = dtGrp.getInt( i, 3 );
						int l = Util.Right( t[0].Parent.Name , header.Length, 1);
						if ( level != l )
							continue;
					}
					
					t[0].Nodes.Add( t1 );
				}
			}
		}
		#endregion
        
    }
}
