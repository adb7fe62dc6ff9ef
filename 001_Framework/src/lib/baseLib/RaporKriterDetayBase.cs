/*
 * Maps one SYS_RAP_KRIT_DETAY row onto an object by overriding the TableBase members for
 * connection, table, key column, name column and prefix. Each property carries an Alan attribute
 * naming its column. HeaderId's attribute links it to SYS_RAP_KRIT.KRITER_ID. BuildInsertSql and
 * BuildUpdateSql write the current values into SQL text, Load fills the properties from the first
 * row of a dataTable, and RaporKriterDetay derives from this class to add a select filtered by
 * header id.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;

namespace Framework.lib.baseLib
{
	/// <summary>
	/// Summary description for RaporKriterDetay.
	/// </summary>
	public class RaporKriterDetayBase : TableBase
	{

		
			
				#region Logical Delete Base
			
		
		#endregion
			
		
		#region Constructors
		public RaporKriterDetayBase()
		{
		}
		
		#endregion

		#region Class Constants
		public override DBConnectParams DBConnectParams
		{
			get
			{
				return AppSettings.MainDB;
			}
		}
		
		public override string TableName
		{
			get
			{
				return "SYS_RAP_KRIT_DETAY";
			}
		}

		public override string IDFieldName
		{
			get
			{
			    				return "KRITDET_ID";
  					
			}
		}
		
		public override string NameFieldName
		{
			get
			{
			    				return "KRITDET_CTRL_NAME";
  					
			}
		}
		
		public override string FieldHeader
		{
			get
			{
				// This prefix must match the KRITDET_ column names below and the local prefix Load
				// uses for KayitInfo.
				return "KRITDET_";
			}
		}
		
		#endregion
		
		#region Class properties
		private int mHeaderId;
		/// <summary>
		/// HeaderId is the value RaporKriterDetay.SelectAllSql filters on to collect all detail
		/// rows that share one parent row.
		/// </summary>
		[Alan(AlanAdi="KRITDET_HEADER_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="SYS_RAP_KRIT",RelatedField="KRITER_ID")]
		public int HeaderId
		{
			get
			{
				return mHeaderId;
			}
			set
			{
				mHeaderId = value;
			}
		}
		
		private string mCtrlName;
		[Alan(AlanAdi="KRITDET_CTRL_NAME",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string CtrlName
		{
			get
			{
				return mCtrlName;
			}
			set
			{
				mCtrlName = value;
			}
		}
		
		private string mCtrlValue;
		[Alan(AlanAdi="KRITDET_CTRL_VALUE",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string CtrlValue
		{
			get
			{
				return mCtrlValue;
			}
			set
			{
				mCtrlValue = value;
			}
		}
	
		private string mOlusturan;
		/// <summary>
		/// OLUSTURAN and OLUSTURMA are flagged NullIcerebilir=false here, but because they are
		/// ReadOnly they are left out of the insert and update and are only read by Load.
		/// </summary>
		[Alan(AlanAdi="KRITDET_OLUSTURAN",Identity=false,NullIcerebilir=false,ReadOnly=true,RelatedTable="",RelatedField="")]
		public string Olusturan
		{
			get
			{
				return mOlusturan;
			}
			set
			{
				mOlusturan = value;
			}
		}
	
		private DateTime mOlusturma;
		[Alan(AlanAdi="KRITDET_OLUSTURMA",Identity=false,NullIcerebilir=false,ReadOnly=true,RelatedTable="",RelatedField="")]
		public DateTime Olusturma
		{
			get
			{
				return mOlusturma;
			}
			set
			{
				mOlusturma = value;
			}
		}
	
		private string mGuncelleyen;
		[Alan(AlanAdi="KRITDET_GUNCELLEYEN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
		public string Guncelleyen
		{
			get
			{
				return mGuncelleyen;
			}
			set
			{
				mGuncelleyen = value;
			}
		}
	
		private DateTime mGuncelleme;
		[Alan(AlanAdi="KRITDET_GUNCELLEME",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
		public DateTime Guncelleme
		{
			get
			{
				return mGuncelleme;
			}
			set
			{
				mGuncelleme = value;
			}
		}
		
		private int mListelenecekSaha;
		/// <summary>
		/// ListelenecekSaha is written as a bare integer. When SadeceListelenecek is true,
		/// RaporKriterDetay.SelectAllSql keeps only rows where this value is 1.
		/// </summary>
		[Alan(AlanAdi="KRITDET_LISTELENECEK_SAHA",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public int ListelenecekSaha
		{
			get
			{
				return mListelenecekSaha;
			}
			set
			{
				mListelenecekSaha = value;
			}
		}
	
		private string mKayitInfo;
		/// <summary>
		/// KayitInfo is set only by Load, as four labelled lines separated by carriage returns, and
		/// stays null before that.
		/// </summary>
		public  string KayitInfo
		{
			get{ return mKayitInfo; }
		}

		#endregion

		#region Sql maker functions

		#region Sql Maker Functions
		protected override string BuildInsertSql()
		{
			// Four columns are inserted, and the VALUES order must match the column list. The
			// integers are written as literals, and the control name and value pass through
			// DataUtil.nullOrStr.
			string sqlString = 
            " INSERT INTO SYS_RAP_KRIT_DETAY " + 
                    " ( " + 
					"	KRITDET_HEADER_ID,  \n" + 
					"	KRITDET_CTRL_NAME,  \n" + 
					"	KRITDET_CTRL_VALUE,  \n" + 
					"	KRITDET_LISTELENECEK_SAHA\n" + "\r\n" + 

                    " ) VALUES ( " + HeaderId + ", " + DataUtil.nullOrStr(CtrlName) + ", " + DataUtil.nullOrStr(CtrlValue) + ", " + ListelenecekSaha + ") " +
						" SELECT SCOPE_IDENTITY() AS 'Identity'; "; //Bu syntax identity deðerini dönderiyor.
		
			return sqlString;
		}
		
		protected override string BuildUpdateSql()
		{
			// The update rewrites the same four columns, keyed on KRITDET_ID with the inherited
			// ID, which must already be set.
			string sqlString = 
			" UPDATE SYS_RAP_KRIT_DETAY SET " + 
			" KRITDET_HEADER_ID = " + HeaderId + ", " + 
			" KRITDET_CTRL_NAME = " + DataUtil.nullOrStr(CtrlName) + ", " + 
			" KRITDET_CTRL_VALUE = " + DataUtil.nullOrStr(CtrlValue) + ", " + 
			" KRITDET_LISTELENECEK_SAHA = " + ListelenecekSaha + 
                                 " WHERE " + this.IDFieldName + " = " + this.ID;
		
			return sqlString;
		}
		
		public override int Load(dataTable dTable)
		{
		    			    		// Only row 0 is read, and every KRITDET_ column must exist in
		    			    		// the table. SelectAllSql supplies them all, but SelectSql's
		    			    		// two-column result does not. The method always returns 0.
		    			    		mID = dTable.getInt(0, "KRITDET_ID");
			mHeaderId = dTable.getInt(0, "KRITDET_HEADER_ID");
  			mCtrlName = dTable.getStr(0, "KRITDET_CTRL_NAME");
  			mCtrlValue = dTable.getStr(0, "KRITDET_CTRL_VALUE");
		    			mOlusturan = dTable.getStr(0, "KRITDET_OLUSTURAN");
  			mOlusturma = dTable.getDate(0, "KRITDET_OLUSTURMA");
		    			mGuncelleyen = dTable.getStr(0, "KRITDET_GUNCELLEYEN");
  			mGuncelleme = dTable.getDate(0, "KRITDET_GUNCELLEME");
  			mListelenecekSaha = dTable.getInt(0, "KRITDET_LISTELENECEK_SAHA");
			string field = "KRITDET_";
			this.mKayitInfo = "Kayıt yapan : " + dTable.getStr(0,field + "OLUSTURAN")
							+ '\r' + "Kayıt tarih : " + dTable.getDate(0, field + "OLUSTURMA")
							+ '\r' + "Güncelleyen : " + dTable.getStr(0, field + "GUNCELLEYEN")
							+ '\r' + "Güncelleme  : " + dTable.getDate(0, field + "GUNCELLEME");
			
			return 0;
		}
		
	
        public static string SelectAllSql()
        {
            string sqlString = 
                    "SELECT *\r\n" +
                    "                    FROM SYS_RAP_KRIT_DETAY";

            return sqlString;
        }
		
        public static string SelectSql()
        {
            string sqlString =
                    "SELECT KRITDET_ID, KRITDET_CTRL_NAME\r\n" +
                    "                    FROM SYS_RAP_KRIT_DETAY";

            return sqlString;
        }
		        
		/// <summary>
		/// No checks are made, so the result is always 0.
		/// </summary>
		public override int Controls()
		{
		    int ReturnValue = 0; //0 ise devam1 ise dur. 
					    
			return ReturnValue;
		}
		

		
		#endregion
	
        #endregion

	}	
}
