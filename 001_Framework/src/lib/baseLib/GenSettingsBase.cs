/*
 * Maps one row of the GEN_SETTINGS table, a value held per user and key, onto properties and back
 * into SQL text. The overridden metadata properties give TableBase the table name, the ID column,
 * the name column and the column prefix. Load copies row 0 of a dataTable into the private fields.
 * BuildInsertSql and BuildUpdateSql splice the current property values into INSERT and UPDATE
 * statements, and the audit columns are read by Load but written by neither. Two lookups build a
 * WHERE clause from a user id and a key: the static one returns the matching rows, and the
 * instance one passes the clause to the inherited FindByDt.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Framework.lib;

namespace Framework.lib.baseLib
{
    /// <summary>
    /// Summary description for GenSettings.
    /// </summary>
    public class GenSettingsBase : TableBase
    {
        // DB nesnesi static / varsayılan olarak mantıksal veritabanı
        public static DBObject DBStatic = null;

        // private değişkenler
		private int mUserId;
		private string mKey;
		private string mValue;
		private string mAciklama;
		private string mOlusturan;
		private DateTime mOlusturma;
		private string mGuncelleyen;
		private DateTime mGuncelleme;
		/// <summary>
		/// Starts empty and only Load assigns it, so KayitInfo reads an empty string until a row
		/// has been loaded.
		/// </summary>
		private string mKayitInfo = "";

        // Veritabanı bağlantı parametreleri
		// kişinin sınıfta bunu set ederek ayrı database ten çektirmekme imkanı var
        public override DBConnectParams DBConnectParams
        {
            get
            {
                return AppSettings.MainDB;
            }
        }

        // Hangi tabloya bakıyor bu sınıf
        public override string TableName
        {
            get
            {
                return "GEN_SETTINGS";
            }
        }

        // Tablonun IDsinin olduğu alan
        public override string IDFieldName
        {
            get
            {
                return "SETTINGS_ID";
            }
        }

        // Tablonun Name alanı (İkinci KEY)
        public override string NameFieldName
        {
            get
            {
                return "SETTINGS_KEY";
            }
        }

        // Değişken Matematiksel prefix alanı
        // örnek "FK_" ise FK_Id, FK_Sehir, FK_Adi gibi okuyor
        public override string FieldHeader
        {
            get
            {
                // Holds the same text as the local h in Load, which builds the audit column names
                // by hand, so change both together.
                return "SETTINGS_";
            }
        }
		
		/// <summary>
		/// UserId and Key together pick a setting in both lookup methods below, and the attribute
		/// marks both as non-nullable.
		/// </summary>
		[Alan(AlanAdi = "SETTINGS_USER_ID", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int UserId
		{
		    get{ return mUserId; }
			set{ mUserId = value; }
		}
		
		[Alan(AlanAdi = "SETTINGS_KEY", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Key
		{
		    get{ return mKey; }
			set{ mKey = value; }
		}
		
		[Alan(AlanAdi = "SETTINGS_VALUE", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Value
		{
		    get{ return mValue; }
			set{ mValue = value; }
		}
		
		[Alan(AlanAdi = "SETTINGS_ACIKLAMA", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Aciklama
		{
		    get{ return mAciklama; }
			set{ mAciklama = value; }
		}
		
		/// <summary>
		/// The four audit properties are flagged ReadOnly and are left out of both generated
		/// statements, so setting them changes only the object in memory.
		/// </summary>
		[Alan(AlanAdi = "SETTINGS_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Olusturan
		{
		    get{ return mOlusturan; }
			set{ mOlusturan = value; }
		}
		
		[Alan(AlanAdi = "SETTINGS_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Olusturma
		{
		    get{ return mOlusturma; }
			set{ mOlusturma = value; }
		}
		
		[Alan(AlanAdi = "SETTINGS_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Guncelleyen
		{
		    get{ return mGuncelleyen; }
			set{ mGuncelleyen = value; }
		}
		
		[Alan(AlanAdi = "SETTINGS_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Guncelleme
		{
		    get{ return mGuncelleme; }
			set{ mGuncelleme = value; }
		}
		
		public string KayitInfo
		{
		    get{ return mKayitInfo; }
		}

        // Kayit ekleniyor. Insert edilyor
        // Oluşturulan sql insert cümlesini döndürüyor
        protected override string BuildInsertSql()
        {
            // The column list and the VALUES list are matched by position. UserId is concatenated
            // as a raw integer, and the three strings go through DataUtil.nullOrStr. The trailing
            // SELECT SCOPE_IDENTITY() makes the batch also return the identity value generated by
            // this insert, in a column named Identity.
            return
                @" INSERT INTO GEN_SETTINGS 
                    ( 
					SETTINGS_USER_ID, 
					SETTINGS_KEY, 
					SETTINGS_VALUE, 
					SETTINGS_ACIKLAMA

                    ) VALUES ( " +
					UserId
					+ ", " +
					DataUtil.nullOrStr(Key)
					+ ", " +
					DataUtil.nullOrStr(Value)
					+ ", " +
					DataUtil.nullOrStr(Aciklama)
					+ ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
        }

        // Kayit ekleniyor. Update edilyor
        // Oluşturulan sql update cümlesini döndürüyor
        protected override string BuildUpdateSql()
        {
            // Rewrites the same four columns as the insert and finds the row by the inherited ID.
            // For example, ID 12 ends the statement with WHERE SETTINGS_ID = 12.
            return
                @" UPDATE GEN_SETTINGS SET " +
					" SETTINGS_USER_ID = " + UserId + 
					", SETTINGS_KEY = " + DataUtil.nullOrStr(Key) + 
					", SETTINGS_VALUE = " + DataUtil.nullOrStr(Value) + 
					", SETTINGS_ACIKLAMA = " + DataUtil.nullOrStr(Aciklama) + 
				" WHERE SETTINGS_ID = " + ID;
        }

        // DataTable dan okunan verinin setlenmesi işlemi
        public override int Load(dataTable dTable)
        {
		    // Reads only row 0 of the table, so any further rows are ignored.
		    mID = dTable.getInt(0, "SETTINGS_ID");
		    mUserId = dTable.getInt(0, "SETTINGS_USER_ID");
		    mKey = dTable.getStr(0, "SETTINGS_KEY");
		    mValue = dTable.getStr(0, "SETTINGS_VALUE");
		    mAciklama = dTable.getStr(0, "SETTINGS_ACIKLAMA");
		    mOlusturan = dTable.getStr(0, "SETTINGS_OLUSTURAN");
		    mOlusturma = dTable.getDate(0, "SETTINGS_OLUSTURMA");
		    mGuncelleyen = dTable.getStr(0, "SETTINGS_GUNCELLEYEN");
		    mGuncelleme = dTable.getDate(0, "SETTINGS_GUNCELLEME");
            
			string h = "SETTINGS_";
			// Builds a four-line summary separated by carriage returns: creator, creation date,
			// updater and update date. Each value is read again from the row rather than taken
			// from the fields just set.
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, h+"OLUSTURAN") + "\r" +
				"Kayıt tarih : " + dTable.getDate(0, h+"OLUSTURMA") + "\r"+
				"Güncelleyen : " + dTable.getStr(0, h+"GUNCELLEYEN") + "\r" +
				"Güncelleme  : " + dTable.getDate(0, h+"GUNCELLEME");

		    // The only return, so callers get 0 whatever the row held.
		    return 0;
        }

        // Tüm Select cümleleri
        public static string SelectAllSql()
        {
            return @"SELECT *
                    FROM GEN_SETTINGS";
        }
        // cursor için
        public static string SelectSql()
        {
            // Selects just the two columns that IDFieldName and NameFieldName name.
            return @"SELECT SETTINGS_ID, SETTINGS_KEY
                    FROM GEN_SETTINGS";
        }
        // Tabloya bağlı controller'lar
        public override int Controls()
        {
            // Runs no table-specific checks and returns 0.
            return 0;
        }
        /// <summary>
        /// The parameters hide the UserId and Key properties, so the search uses the arguments and
        /// not the object's current values. The argument order is user id then key, the reverse of
        /// FindByKeyUserIDs.
        /// </summary>
        public void FindByKeyUserID(int UserId,string Key)
        {
            string sql = "";
			// Single quotes in Key are doubled and a null Key becomes empty. For example, UserId 5
			// and Key a'b give SETTINGS_USER_ID = '5' AND SETTINGS_KEY = 'a''b'.
			string where = "SETTINGS_USER_ID = '" + UserId + "' AND SETTINGS_KEY = '" + (Key ?? "").Replace("'", "''") + "'";
			where = DataUtil.AddWhere(sql, where);
			DBObject db = DBStatic;
			if (db == null)
				// static atanmamışsa
				db = DBObject.DB;
			// Hands the finished WHERE clause to the inherited FindByDt.
			FindByDt(where);
        }
        /// <summary>
        /// Static form that returns the matching rows instead of filling an instance, and it takes
        /// the key first and then the user id.
        /// </summary>
        public static dataTable FindByKeyUserIDs(string Key,int UserId)
        {
            string sql = SelectAllSql();
			// Uses the same quote doubling and null-to-empty rule as FindByKeyUserID, with the two
			// conditions in the opposite order.
			string where = "SETTINGS_KEY = '" + (Key ?? "").Replace("'", "''") + "' AND SETTINGS_USER_ID = '" + UserId + "'";
			where = DataUtil.AddWhere(sql, where);
			// Uses the class-wide DBStatic when one has been assigned and falls back to the
			// default DBObject.DB otherwise.
			DBObject db = DBStatic;
			if (db == null)
				// static atanmamışsa
				db = DBObject.DB;
            // Runs the string that DataUtil.AddWhere produced from SelectAllSql and the condition,
            // on the connection chosen above.
            return db.dataTable(where);
        }
        // static constructor for class:
        static GenSettingsBase()
        {
      
        }
    }
}
