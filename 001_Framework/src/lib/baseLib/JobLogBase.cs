/*
 * Maps one SYS_JOB_LOG row onto an object by overriding the TableBase members that name the
 * connection, table, key column, name column and column prefix. Each column is a property tagged
 * with an Alan attribute that carries its column name and flags. BuildInsertSql and BuildUpdateSql
 * turn the current property values into SQL text. Load fills the properties from the first row of
 * a dataTable, and the static methods return plain SELECT statements over the whole table.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;

namespace Framework.lib.baseLib
{
	/// <summary>
	/// Summary description for JobLog.
	/// </summary>
	public class JobLogBase : TableBase
	{

		
			
				#region Logical Delete Base
			
		
		#endregion
			
		
		#region Constructors
		public JobLogBase()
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
				return "SYS_JOB_LOG";
			}
		}

		public override string IDFieldName
		{
			get
			{
			    				return "LOG_ID";
  					
			}
		}
		
		public override string NameFieldName
		{
			get
			{
			    				return "LOG_JOB_ID";
  					
			}
		}
		
		public override string FieldHeader
		{
			get
			{
				// This prefix must agree with every LOG_ column name used in the class and with
				// the local prefix Load uses to build KayitInfo.
				return "LOG_";
			}
		}
		
		#endregion
		
		#region Class properties
		private int mJobId;
		[Alan(AlanAdi="LOG_JOB_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public int JobId
		{
			get
			{
				return mJobId;
			}
			set
			{
				mJobId = value;
			}
		}
		
		private string mDosyaAd;
		[Alan(AlanAdi="LOG_DOSYA_AD",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string DosyaAd
		{
			get
			{
				return mDosyaAd;
			}
			set
			{
				mDosyaAd = value;
			}
		}
		
		private int mDurum;
		[Alan(AlanAdi="LOG_DURUM",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public int Durum
		{
			get
			{
				return mDurum;
			}
			set
			{
				mDurum = value;
			}
		}
		
		private string mMesaj;
		[Alan(AlanAdi="LOG_MESAJ",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Mesaj
		{
			get
			{
				return mMesaj;
			}
			set
			{
				mMesaj = value;
			}
		}
	
		private string mOlusturan;
		/// <summary>
		/// The four audit columns are flagged ReadOnly. Load reads them, but neither the insert nor
		/// the update writes them, so setting these properties does not change the stored row.
		/// </summary>
		[Alan(AlanAdi="LOG_OLUSTURAN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="LOG_OLUSTURMA",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="LOG_GUNCELLEYEN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="LOG_GUNCELLEME",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
	
		private string mKayitInfo;
		/// <summary>
		/// KayitInfo has no setter. Only Load fills it, as four labelled lines joined by carriage
		/// returns, and it stays null until Load has run.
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
			// Only the job id, file name, status and message are inserted, and the VALUES list
			// must keep the same order as the column list. The integers are written as literals,
			// and the strings pass through DataUtil.nullOrStr.
			string sqlString = 
            " INSERT INTO SYS_JOB_LOG " + 
                    " ( " + 
					"	LOG_JOB_ID,  \n" + 
					"	LOG_DOSYA_AD,  \n" + 
					"	LOG_DURUM,  \n" + 
					"	LOG_MESAJ\n" + "\r\n" + 

                    " ) VALUES ( " + JobId + ", " + DataUtil.nullOrStr(DosyaAd) + ", " + Durum + ", " + DataUtil.nullOrStr(Mesaj) + ") " +
						" SELECT SCOPE_IDENTITY() AS 'Identity'; "; //Bu syntax identity deðerini dönderiyor.
		
			return sqlString;
		}
		
		protected override string BuildUpdateSql()
		{
			// The WHERE clause uses the inherited ID, so ID must already hold the row's key. For
			// example, with JobId 7 and ID 12 the statement sets LOG_JOB_ID = 7 and ends WHERE
			// LOG_ID = 12.
			string sqlString = 
			" UPDATE SYS_JOB_LOG SET " + 
			" LOG_JOB_ID = " + JobId + ", " + 
			" LOG_DOSYA_AD = " + DataUtil.nullOrStr(DosyaAd) + ", " + 
			" LOG_DURUM = " + Durum + ", " + 
			" LOG_MESAJ = " + DataUtil.nullOrStr(Mesaj) + 
                                 " WHERE " + this.IDFieldName + " = " + this.ID;
		
			return sqlString;
		}
		
		public override int Load(dataTable dTable)
		{
		    			    		// Only row 0 is read, so a table with several rows loads the
		    			    		// first row and ignores the rest. Every LOG_ column must be
		    			    		// present: SelectAllSql's SELECT * provides them, but
		    			    		// SelectSql's two-column list does not. The method returns 0
		    			    		// in every case.
		    			    		mID = dTable.getInt(0, "LOG_ID");
			mJobId = dTable.getInt(0, "LOG_JOB_ID");
  			mDosyaAd = dTable.getStr(0, "LOG_DOSYA_AD");
  			mDurum = dTable.getInt(0, "LOG_DURUM");
  			mMesaj = dTable.getStr(0, "LOG_MESAJ");
		    			mOlusturan = dTable.getStr(0, "LOG_OLUSTURAN");
  			mOlusturma = dTable.getDate(0, "LOG_OLUSTURMA");
		    			mGuncelleyen = dTable.getStr(0, "LOG_GUNCELLEYEN");
  			mGuncelleme = dTable.getDate(0, "LOG_GUNCELLEME");
			string field = "LOG_";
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
                    "                    FROM SYS_JOB_LOG";

            return sqlString;
        }
		
        public static string SelectSql()
        {
            string sqlString =
                    "SELECT LOG_ID, LOG_JOB_ID\r\n" +
                    "                    FROM SYS_JOB_LOG";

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
