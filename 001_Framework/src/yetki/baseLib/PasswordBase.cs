/*
 * Maps one GEN_PASSWORD row onto an object by overriding the TableBase members for connection,
 * table, key column PASS_ID, name column PASS_KISI_ID and prefix PASS_. Each column is a property
 * with an Alan attribute. BuildInsertSql and BuildUpdateSql write the current values into SQL
 * text, and Load copies the first row of a dataTable into the fields. FindByKisiId builds a
 * PASS_KISI_ID filter and passes it to the inherited FindByDt.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Framework.lib;

namespace Framework.yetki.baseLib
{
	/// <summary>
	/// Summary description for Password.
	/// </summary>
	public class PasswordBase : Framework.lib.TableBase
	{
		
		#region Constructors
		public PasswordBase()
		{
		}
		
		#endregion
		
		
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
				return "GEN_PASSWORD";
			}
		}

		public override string IDFieldName
		{
			get
			{
			    				return "PASS_ID";
  					
			}
		}
		
		public override string NameFieldName
		{
			get
			{
			    				// NameFieldName points at PASS_KISI_ID, the same integer column
			    				// that KisiId maps and FindByKisiId filters on.
			    				return "PASS_KISI_ID";
  					
			}
		}
		
		public override string FieldHeader
		{
			get
			{
				return "PASS_";
			}
		}
		
		#endregion
		
		#region Class properties

		private string mPass;
		/// <summary>
		/// Pass and Sifreli are separate string columns, and both are written through
		/// DataUtil.nullOrStr. This class stores and writes each value without changing it.
		/// </summary>
		[Alan(AlanAdi="PASS_PASS",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Pass
		{
			get
			{
				return mPass;
			}
			set
			{
				mPass = value;
			}
		}
		
		private int mKisiId;
		[Alan(AlanAdi="PASS_KISI_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public int KisiId
		{
			get
			{
				return mKisiId;
			}
			set
			{
				mKisiId = value;
			}
		}
		
		private string mEposta;
		[Alan(AlanAdi="PASS_EPOSTA",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Eposta
		{
			get
			{
				return mEposta;
			}
			set
			{
				mEposta = value;
			}
		}
	
		private string mOlusturan;
		[Alan(AlanAdi="PASS_OLUSTURAN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		/// <summary>
		/// OLUSTURMA is flagged NullIcerebilir=false, but as a ReadOnly column it is never written
		/// here and is only read by Load, like the other audit columns.
		/// </summary>
		[Alan(AlanAdi="PASS_OLUSTURMA",Identity=false,NullIcerebilir=false,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="PASS_GUNCELLEYEN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
		[Alan(AlanAdi="PASS_GUNCELLEME",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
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
	
		private string mSifreli;
		[Alan(AlanAdi="PASS_SIFRELI",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Sifreli
		{
			get
			{
				return mSifreli;
			}
			set
			{
				mSifreli = value;
			}
		}
	
		private string mKayitInfo;
		/// <summary>
		/// KayitInfo is set only by Load, as four labelled lines joined by carriage returns, and
		/// stays null until then.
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
			// Four columns are inserted, and the VALUES order must follow the column list. KisiId
			// is a literal, and the three strings pass through DataUtil.nullOrStr.
			string sqlString = 
            " INSERT INTO GEN_PASSWORD " + 
                    " ( " + 
					"	PASS_PASS,  \n" + 
					"	PASS_KISI_ID,  \n" + 
					"	PASS_EPOSTA,  \n" + 
					"	PASS_SIFRELI \n" + "\r\n" + 

                    " ) VALUES ( " + Framework.lib.DataUtil.nullOrStr(Pass) + ", " + KisiId + ", " + Framework.lib.DataUtil.nullOrStr(Eposta) + ", " + Framework.lib.DataUtil.nullOrStr(Sifreli) + ") " +
						" SELECT SCOPE_IDENTITY() AS 'Identity'; "; //Bu syntax identity deðerini dönderiyor.
		
			return sqlString;
		}
		
		protected override string BuildUpdateSql()
		{
			// The update rewrites the same four columns, keyed on PASS_ID with the inherited ID,
			// which must already be set.
			string sqlString = 
			" UPDATE GEN_PASSWORD SET " + 
			" PASS_PASS = " + Framework.lib.DataUtil.nullOrStr(Pass) + ", " + 
			" PASS_KISI_ID = " + KisiId + ", " + 
			" PASS_EPOSTA = " + Framework.lib.DataUtil.nullOrStr(Eposta) + ", " + 
			" PASS_SIFRELI = " + Framework.lib.DataUtil.nullOrStr(Sifreli) + 
                                 " WHERE " + this.IDFieldName + " = " + this.ID;
		
			return sqlString;
		}
		
		public override int Load(Framework.lib.dataTable dTable)
		{
		    			    		// Only row 0 is read, and every PASS_ column must exist.
		    			    		// SelectAllSql provides them all, but SelectSql's two columns
		    			    		// do not. The method always returns 0.
		    			    		mID = dTable.getInt(0, "PASS_ID");
			mPass = dTable.getStr(0, "PASS_PASS");
  			mKisiId = dTable.getInt(0, "PASS_KISI_ID");
  			mEposta = dTable.getStr(0, "PASS_EPOSTA");
		    			mOlusturan = dTable.getStr(0, "PASS_OLUSTURAN");
  			mOlusturma = dTable.getDate(0, "PASS_OLUSTURMA");
		    			mGuncelleyen = dTable.getStr(0, "PASS_GUNCELLEYEN");
  			mGuncelleme = dTable.getDate(0, "PASS_GUNCELLEME");
  			mSifreli = dTable.getStr(0, "PASS_SIFRELI");
			string field = "PASS_";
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
                    "                    FROM GEN_PASSWORD";

            return sqlString;
        }
		
        public static string SelectSql()
        {
            string sqlString =
                    "SELECT PASS_ID, PASS_KISI_ID\r\n" +
                    "                    FROM GEN_PASSWORD";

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
				
	    /// <summary>
	    /// The parameter hides the KisiId property, so the filter uses the argument rather than the
	    /// loaded value. For example, 42 gives the filter PASS_KISI_ID = '42', which is combined
	    /// with an empty existing filter through DataUtil.AddWhere and then handed to FindByDt.
	    /// </summary>
	    public void FindByKisiId(int KisiId)
        {            
            string fss = "";
            string newFilter = "PASS_KISI_ID = '" + KisiId + "'";

	        newFilter = DataUtil.AddWhere(fss, newFilter);

            FindByDt(newFilter);
        }
		
		#endregion
	
        #endregion

		#region Logic
        #endregion
		
	}
}
