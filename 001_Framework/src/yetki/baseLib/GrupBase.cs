/*
 * Maps one SYS_GRUP row onto an object by overriding the TableBase members for connection, table,
 * key column GRUP_ID, name column GRUP_ADI and prefix GRUP_. Each column is a property with an
 * Alan attribute. BuildInsertSql and BuildUpdateSql produce SQL text from the current values, Load
 * copies the first row of a dataTable into the fields, and the static methods give SELECT
 * statements over the whole table.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Framework.lib;

namespace Framework.yetki.baseLib
{
	/// <summary>
	/// Summary description for Grup.
	/// </summary>
	public class GrupBase : Framework.lib.TableBase
	{
		
		#region Constructors
		public GrupBase()
		{
		}
		
		#endregion
				public static DBObject DBStatic;

		

		#region Class Constants
		public override Framework.lib.DBConnectParams DBConnectParams
		{
			get
			{
				return Framework.lib.AppSettings.MainDB;
			}
		}
		
		public override string TableName
		{
			get
			{
				return "SYS_GRUP";
			}
		}

		public override string IDFieldName
		{
			get
			{
			    				return "GRUP_ID";
  					
			}
		}
		
		public override string NameFieldName
		{
			get
			{
			    				return "GRUP_ADI";
  					
			}
		}
		
		public override string FieldHeader
		{
			get
			{
				return "GRUP_";
			}
		}
		
		#endregion
		
		#region Class properties

		private int mOdaId;
		/// <summary>
		/// OdaId's attribute links GRUP_ODA_ID to SYS_ODA.ODA_ID. GRUP_ADI serves both as the Adi
		/// property and as the NameFieldName column.
		/// </summary>
		[Alan(AlanAdi="GRUP_ODA_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="SYS_ODA",RelatedField="ODA_ID")]
		public int OdaId
		{
			get
			{
				return mOdaId;
			}
			set
			{
				mOdaId = value;
			}
		}
		
		private string mAdi;
		[Alan(AlanAdi="GRUP_ADI",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Adi
		{
			get
			{
				return mAdi;
			}
			set
			{
				mAdi = value;
			}
		}
	
		private string mOlusturan;
		/// <summary>
		/// The audit columns are flagged ReadOnly. Load reads them, but neither the insert nor the
		/// update writes them.
		/// </summary>
		[Alan(AlanAdi="GRUP_OLUSTURAN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="GRUP_OLUSTURMA",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="GRUP_GUNCELLEYEN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="GRUP_GUNCELLEME",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		/// KayitInfo is filled only by Load, as four carriage-return-separated labelled lines, and
		/// is null before that.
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
			// Only GRUP_ODA_ID and GRUP_ADI are inserted. OdaId is written as a literal, and Adi
			// passes through DataUtil.nullOrStr.
			string sqlString = 
            " INSERT INTO SYS_GRUP " + 
                    " ( " + 
					"	GRUP_ODA_ID,  \n" + 
					"	GRUP_ADI\n" + "\r\n" + 

                    " ) VALUES ( " + OdaId + ", " + Framework.lib.DataUtil.nullOrStr(Adi) + ") " +
						" SELECT SCOPE_IDENTITY() AS 'Identity'; "; //Bu syntax identity deðerini dönderiyor.
		
			return sqlString;
		}
		
		protected override string BuildUpdateSql()
		{
			// The update rewrites both columns of the row whose GRUP_ID equals the inherited ID,
			// so ID must already be set.
			string sqlString = 
			" UPDATE SYS_GRUP SET " + 
			" GRUP_ODA_ID = " + OdaId + ", " + 
			" GRUP_ADI = " + Framework.lib.DataUtil.nullOrStr(Adi) + 
                                 " WHERE " + this.IDFieldName + " = " + this.ID;
		
			return sqlString;
		}
		
		public override int Load(Framework.lib.dataTable dTable)
		{
		    			    		// Only row 0 is read. Load needs every GRUP_ column, which
		    			    		// SelectAllSql returns but SelectSql's two columns do not. The
		    			    		// method always returns 0.
		    			    		mID = dTable.getInt(0, "GRUP_ID");
			mOdaId = dTable.getInt(0, "GRUP_ODA_ID");
  			mAdi = dTable.getStr(0, "GRUP_ADI");
		    			mOlusturan = dTable.getStr(0, "GRUP_OLUSTURAN");
  			mOlusturma = dTable.getDate(0, "GRUP_OLUSTURMA");
		    			mGuncelleyen = dTable.getStr(0, "GRUP_GUNCELLEYEN");
  			mGuncelleme = dTable.getDate(0, "GRUP_GUNCELLEME");
			string field = "GRUP_";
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
                    "                    FROM SYS_GRUP";

            return sqlString;
        }
		
        public static string SelectSql()
        {
            string sqlString =
                    "SELECT GRUP_ID, GRUP_ADI\r\n" +
                    "                    FROM SYS_GRUP";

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

		#region Logic
	    #endregion
		
	}
}
