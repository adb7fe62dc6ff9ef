/*
 * Maps rows of SYS_USERS to an object on top of TableBase. The overrides supply the connection,
 * the table, the key column, the login-name column and the USER_ prefix. The build methods produce
 * the insert and update text, and Load fills the fields from row 0 of a dataTable. FindByName adds
 * a lookup by login name: it escapes quotes and hands a WHERE fragment to the inherited FindByDt.
 */
using System;
using Framework.lib;

namespace Framework.yetki.baseLib
{

	///<summary>
	/// SQL Server Tablo Adý : SYS_USERS
	///</summary>
	public class UsersBase : Framework.lib.TableBase
	{
        /// <summary>
        /// Static, so one value is shared by every instance in the process.
        /// </summary>
        public static Framework.lib.DBObject DBStatic;
        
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
				return "SYS_USERS";
			}
		}

		public override string IDFieldName
		{
			get
			{
				return "USER_ID";
			}
		}

		/// <summary>
		/// The login name serves as the record's name column, and it is the column FindByName
		/// searches.
		/// </summary>
		public override string NameFieldName
		{
			get
			{
				return "USER_LOGIN_NAME";
			}
		}

		public override string FieldHeader
		{
			get
			{
				return "USER_";
			}
		}
        
		protected override string BuildInsertSql()
	    {
            // The column list and the VALUES list are in the same order. KisiId goes through
            // DataUtil.nullOrInt, while OdaId, BirimId and Aktif are written as plain numbers,
            // which matches their NullIcerebilir flags.
            return @" INSERT INTO SYS_USERS 
                    ( 
					USER_ODA_ID,  
					USER_BIRIM_ID,  
					USER_LOGIN_NAME,  
					USER_KISI_ID,  
					USER_NOTLAR,  
					USER_AKTIF,  
					USER_REAL_NAME

                    ) VALUES ( " + OdaId + ", " + BirimId + ", " + DataUtil.nullOrStr(LoginName) + ", " + DataUtil.nullOrInt(KisiId) + ", " + DataUtil.nullOrStr(Notlar) + ", " + Aktif + ", " + DataUtil.nullOrStr(RealName) + ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
	    }
        
		protected override string BuildUpdateSql()
	    {
            // Writes the seven editable columns to the row whose USER_ID equals the inherited ID;
            // the audit columns are left untouched.
            return @" UPDATE SYS_USERS SET " + " USER_ODA_ID = " + OdaId + ", " + " USER_BIRIM_ID = " + BirimId + ", " + " USER_LOGIN_NAME = " + DataUtil.nullOrStr(LoginName) + ", " + " USER_KISI_ID = " + DataUtil.nullOrInt(KisiId) + ", " + " USER_NOTLAR = " + DataUtil.nullOrStr(Notlar) + ", " + " USER_AKTIF = " + Aktif + ", " + " USER_REAL_NAME = " + DataUtil.nullOrStr(RealName) + " WHERE USER_ID = " + ID;
	    }
        
		#region Alanlar
		private int mOdaId;
		/// <summary>
		/// OdaId and BirimId are the only fields whose Alan attributes fill RelatedTable and
		/// RelatedField, pointing at the keys of SYS_ODA and SYS_BIRIM.
		/// </summary>
		[Framework.lib.Alan(AlanAdi="USER_ODA_ID",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="SYS_ODA", RelatedField="ODA_ID")]
		public int OdaId
		{ 
			get { return mOdaId; }
			set { mOdaId = value; }
		}
		private int mBirimId;
		[Framework.lib.Alan(AlanAdi="USER_BIRIM_ID",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="SYS_BIRIM", RelatedField="BIRIM_ID")]
		public int BirimId
		{ 
			get { return mBirimId; }
			set { mBirimId = value; }
		}
		private string mLoginName;
		[Framework.lib.Alan(AlanAdi="USER_LOGIN_NAME",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public string LoginName
		{ 
			get { return mLoginName; }
			set { mLoginName = value; }
		}
		/// <summary>
		/// The column is nullable, but the property is a plain int. Writes go through
		/// DataUtil.nullOrInt.
		/// </summary>
		private int mKisiId;
		[Framework.lib.Alan(AlanAdi="USER_KISI_ID",
			 Identity=false, NullIcerebilir=true, ReadOnly=false, RelatedTable="", RelatedField="")]
		public int KisiId
		{ 
			get { return mKisiId; }
			set { mKisiId = value; }
		}
		private string mNotlar;
		[Framework.lib.Alan(AlanAdi="USER_NOTLAR",
			 Identity=false, NullIcerebilir=true, ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Notlar
		{ 
			get { return mNotlar; }
			set { mNotlar = value; }
		}
		/// <summary>
		/// The four audit fields are flagged ReadOnly and are left out of both the insert and the
		/// update text.
		/// </summary>
		private string mOlusturan;
		[Framework.lib.Alan(AlanAdi="USER_OLUSTURAN",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Olusturan
		{ 
			get { return mOlusturan; }
			set { mOlusturan = value; }
		}
		private DateTime mOlusturma;
		[Framework.lib.Alan(AlanAdi="USER_OLUSTURMA",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Olusturma
		{ 
			get { return mOlusturma; }
			set { mOlusturma = value; }
		}
		private string mGuncelleyen;
		[Framework.lib.Alan(AlanAdi="USER_GUNCELLEYEN",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Guncelleyen
		{ 
			get { return mGuncelleyen; }
			set { mGuncelleyen = value; }
		}
		private DateTime mGuncelleme;
		[Framework.lib.Alan(AlanAdi="USER_GUNCELLEME",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Guncelleme
		{ 
			get { return mGuncelleme; }
			set { mGuncelleme = value; }
		}
		private int mAktif;
		[Framework.lib.Alan(AlanAdi="USER_AKTIF",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public int Aktif
		{ 
			get { return mAktif; }
			set { mAktif = value; }
		}
		private string mRealName;
		[Framework.lib.Alan(AlanAdi="USER_REAL_NAME",
			 Identity=false, NullIcerebilir=true, ReadOnly=false, RelatedTable="", RelatedField="")]
		public string RealName
		{ 
			get { return mRealName; }
			set { mRealName = value; }
		}
		#endregion

		/// <summary>
		/// Stays null until Load runs. After that it holds four lines joined with carriage returns.
		/// </summary>
		private string  mKayitInfo = null;
		public string  KayitInfo
		{
			get
			{
				return mKayitInfo;
			}			
		}
        
		/// <summary>
		/// Both select helpers return a statement with no filter. SelectSql limits the columns to
		/// the key and the login name.
		/// </summary>
		public static string SelectAllSql()
		{
            string sql = @"SELECT *
                    FROM SYS_USERS";
			return sql;
		}

		public static string SelectSql()
		{
			string sql = @"SELECT USER_ID, USER_LOGIN_NAME
                    FROM SYS_USERS";
			return sql;
		}

		/// <summary>
		/// Returns 0 unconditionally.
		/// </summary>
		public override int Controls()
		{
            return 0;
        	}

		
		/// <summary>
		/// Mevcut sorgu cursor'unun gösterdiði kaydý oku ve 
		/// alanlari objeye yükler.
		///</summary>
		public override int Load(Framework.lib.dataTable dTable)
		{
			// Every value comes from row 0, so the wanted record must be first in the table passed
			// in.
			mID = dTable.getInt(0, "USER_ID");
			mOdaId = dTable.getInt(0, "USER_ODA_ID");
			mBirimId = dTable.getInt(0, "USER_BIRIM_ID");
			mLoginName = dTable.getStr(0, "USER_LOGIN_NAME");
			mKisiId = dTable.getInt(0, "USER_KISI_ID");
			mNotlar = dTable.getStr(0, "USER_NOTLAR");
			mOlusturan = dTable.getStr(0, "USER_OLUSTURAN");
			mOlusturma = dTable.getDate(0, "USER_OLUSTURMA");
			mGuncelleyen = dTable.getStr(0, "USER_GUNCELLEYEN");
			mGuncelleme = dTable.getDate(0, "USER_GUNCELLEME");
			// Aktif is read here with getInt, while the field table's Aktif is read with getBit.
			mAktif = dTable.getInt(0, "USER_AKTIF");
			mRealName = dTable.getStr(0, "USER_REAL_NAME");


            string field_ =  FieldHeader;
			// The audit columns are read again through the USER_ prefix to build the display text.
			// The dates are turned into text by concatenation, so they use the current culture's
			// format.
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, field_ + "OLUSTURAN") + '\r' + 
				"Kayıt tarih : " + dTable.getDate(0, field_ + "OLUSTURMA") + '\r' + 
				"Güncelleyen : " + dTable.getStr(0, field_ + "GUNCELLEYEN") + '\r' + 
				"Güncelleme  : " + dTable.getDate(0, field_ + "GUNCELLEME");
			return 0;
		}
        #region ending

		#endregion
		#region editing


		#endregion
		#region finding
        public void FindByName(string LoginName)
        {
			// Mevcut Where filtresini birleþtirerek bul
			string sql = "";
			// A null name becomes empty and each single quote is doubled, so a value like it's
			// becomes 'it''s' inside the filter.
			string incSql = "USER_LOGIN_NAME = '" + (LoginName ?? "").Replace("'", "''") + "'";
            sql = DataUtil.AddWhere(sql, incSql);

			// sql starts empty, so the login-name condition from DataUtil.AddWhere is the whole
			// filter handed to FindByDt.
			this.FindByDt (sql);
        }

		#endregion
		#region listing


		#endregion
	}
}
