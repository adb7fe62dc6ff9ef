/*
 * Maps one SYS_USERS row onto properties. Each AlanAttribute ties a property to its column, and
 * the TableBase overrides supply the connection, table, ID column and column prefix. Load copies
 * row 0 of a dataTable into the backing fields. BuildInsertSql and BuildUpdateSql turn those
 * fields back into SQL text. The audit columns for creator, creation date, updater and update date
 * are only read here, both into their properties and into the KayitInfo summary. FindByLoginName
 * builds an escaped WHERE clause and passes it to the inherited FindByDt.
 */
using System;
using System.Data.SqlClient;

using Framework.lib;

namespace Sys.Lib.baseLib
{
    public class UsersBase : TableBase
    {
        private string mLoginName;
        private int mUyeId;
        private string mPassword;
        private int mAktif;
        private string mOlusturan;
        private DateTime mOlusturma;
        private string mGuncelleyen;
        private DateTime mGuncelleme;
        private YETKI_TIP mYetkiTip;
        /// <summary>
        /// Set only by Load; it holds the multi-line audit summary.
        /// </summary>
        private string mKayitInfo;

        public override DBConnectParams DBConnectParams
        {
            get { return AppSettings.MainDB; }
        }
        public override string TableName
        {
            get { return "SYS_USERS"; }
        }
        public override string IDFieldName
        {
            get { return "USER_ID"; }
        }
        /// <summary>
        /// The name column is the ID column, so lookups by name and by ID use USER_ID.
        /// </summary>
        public override string NameFieldName
        {
            get { return "USER_ID"; }
        }

        /// <summary>
        /// Prefix shared by every column name of this table.
        /// </summary>
        public override string FieldHeader
        {
            get { return "USER_"; }
        }

[AlanAttribute(AlanAdi="USER_LOGIN_NAME", Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public string LoginName
		{
			get { return mLoginName;  }
			set { mLoginName = value; }
		}
[AlanAttribute(AlanAdi="USER_UYE_ID", Identity=false, NullIcerebilir=true, ReadOnly=false, RelatedTable="BEY_UYE", RelatedField="UYE_ID")]
		public int UyeId
		{
			get { return mUyeId;  }
			set { mUyeId = value; }
		}
[AlanAttribute(AlanAdi="USER_PASSWORD", Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Password
		{
			get { return mPassword;  }
			set { mPassword = value; }
		}
[AlanAttribute(AlanAdi="USER_AKTIF", Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public int Aktif
		{
			get { return mAktif;  }
			set { mAktif = value; }
		}
[AlanAttribute(AlanAdi="USER_OLUSTURAN", Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Olusturan
		{
			get { return mOlusturan;  }
			set { mOlusturan = value; }
		}
[AlanAttribute(AlanAdi="USER_OLUSTURMA", Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Olusturma
		{
			get { return mOlusturma;  }
			set { mOlusturma = value; }
		}
[AlanAttribute(AlanAdi="USER_GUNCELLEYEN", Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Guncelleyen
		{
			get { return mGuncelleyen;  }
			set { mGuncelleyen = value; }
		}
[AlanAttribute(AlanAdi="USER_GUNCELLEME", Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Guncelleme
		{
			get { return mGuncelleme;  }
			set { mGuncelleme = value; }
		}
[AlanAttribute(AlanAdi="USER_YETKI_TIP", Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public YETKI_TIP YetkiTip
		{
			get { return mYetkiTip;  }
			set { mYetkiTip = value; }
		}

		/// <summary>
		/// Has no setter; it stays null until Load runs.
		/// </summary>
		public string KayitInfo
		{
			get { return mKayitInfo; }
		}

		/// <summary>
		/// Inserts only the five writable columns; USER_ID comes from the database. The trailing
		/// SELECT SCOPE_IDENTITY() returns the new ID in the same batch. YetkiTip is written as its
		/// integer value, so an enum member with value 2 becomes the text 2.
		/// </summary>
		protected override string BuildInsertSql()
		{
			String insertCmd = @" INSERT INTO SYS_USERS 
                    ( 
					USER_LOGIN_NAME,  
					USER_UYE_ID,  
					USER_PASSWORD,  
					USER_AKTIF,  
					USER_YETKI_TIP 
                    ) VALUES ( "
                + DataUtil.nullOrStr(LoginName) + ", "
				+ DataUtil.nullOrInt(UyeId) + ", "
				+ DataUtil.nullOrStr(Password) + ", "
				+ Aktif + ", "
				+ ((int)YetkiTip).ToString()
                + ") SELECT SCOPE_IDENTITY() AS 'Identity'; " ;
			return insertCmd;

		}

		/// <summary>
		/// Writes the same five columns for the row matching ID, so ID must already hold the
		/// record's key; with ID 0 the WHERE clause targets USER_ID = 0.
		/// </summary>
		protected override string BuildUpdateSql()
		{
			String updateCmd =  " UPDATE SYS_USERS SET " 
				+ " USER_LOGIN_NAME = " + DataUtil.nullOrStr(LoginName) 
				+ ", USER_UYE_ID = " + DataUtil.nullOrInt(UyeId) 
				+ ", USER_PASSWORD = " + DataUtil.nullOrStr(Password) 
				+ ", USER_AKTIF = " + Aktif 
				+ ", USER_YETKI_TIP = " + ((int)YetkiTip).ToString() 
				+ " WHERE USER_ID = " +  ID;

			return updateCmd;

		}
		/// <summary>
		/// Reads only row 0, so the caller's table must contain the wanted user first. Returns 0 in
		/// every case.
		/// </summary>
		public override int Load(dataTable dTable)
        {
            mID = dTable.getInt(0, "USER_ID");
		
			mLoginName = dTable.getStr(0, "USER_LOGIN_NAME");
			mUyeId = dTable.getInt(0, "USER_UYE_ID");
			mPassword = dTable.getStr(0, "USER_PASSWORD");
			mAktif = dTable.getInt(0, "USER_AKTIF");
			mOlusturan = dTable.getStr(0, "USER_OLUSTURAN");
			mOlusturma = dTable.getDate(0, "USER_OLUSTURMA");
			mGuncelleyen = dTable.getStr(0, "USER_GUNCELLEYEN");
			mGuncelleme = dTable.getDate(0, "USER_GUNCELLEME");
			// Any stored number is cast to YETKI_TIP even if no named member has that value.
			mYetkiTip = (YETKI_TIP)dTable.getInt(0, "USER_YETKI_TIP");
            // The summary rereads the same audit columns and joins its lines with (char)13, a
            // carriage return with no line feed.
            string Prefix = "USER_";
            mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, Prefix + "OLUSTURAN") + (char)13
						+ "Kayıt tarih : " + dTable.getDate(0, Prefix + "OLUSTURMA") + (char)13
						+ "Güncelleyen : " + dTable.getStr(0, Prefix + "GUNCELLEYEN") + (char)13
						+ "Güncelleme  : " + dTable.getDate(0, Prefix + "GUNCELLEME");
			return 0;
		}
		
        public static string SelectAllSql()
        {
            string cmd = @"SELECT *
                    FROM SYS_USERS";
            return cmd;
        }

        /// <summary>
        /// Selects USER_ID twice, matching NameFieldName being USER_ID.
        /// </summary>
        public static string SelectSql()
        {
            string cmd = @"SELECT USER_ID, USER_ID
                    FROM SYS_USERS";
            return cmd;
        }

        public override int Controls()
        {
            return 0;
        }
		
		/// <summary>
		/// The parameter hides the LoginName property. A null value becomes an empty string, and
		/// single quotes are doubled, so a'b is written as 'a''b' inside the SQL literal.
		/// </summary>
		public void FindByLoginName(string LoginName)
		{
			string sql = "";
			string whereStr = "USER_LOGIN_NAME = '" + (LoginName ?? "").Replace("'", "''")  + "'";
            whereStr = DataUtil.AddWhere(sql, whereStr);
			FindByDt(whereStr);
		}		
        
    }
    
}
