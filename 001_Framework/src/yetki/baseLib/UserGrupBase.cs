/*
 * Maps one row of SYS_USER_GRUP, which links a group id to a user id, onto properties and back
 * into SQL. The metadata overrides name the table and the UG_ prefix, and both the ID field and
 * the name field resolve to UG_ID. Load fills the fields from row 0 of a dataTable. BuildInsertSql
 * and BuildUpdateSql write only the two link columns and leave the audit columns to be read.
 * FindByUserAndGrup builds a WHERE clause from a group id and a user id and passes it to the
 * inherited FindByDt.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Framework.lib;

namespace Framework.yetki.baseLib
{
    /// <summary>
    /// Summary description for UserGrup.
    /// </summary>
    public class UserGrupBase : Framework.lib.TableBase
    {
        // DB nesnesi static / varsayılan olarak mantıksal veritabanı
        public static Framework.lib.DBObject DBStatic = null;

        // private değişkenler
		private int mGrupId;
		private int mUserId;
		private string mOlusturan;
		private DateTime mOlusturma;
		private string mGuncelleyen;
		private DateTime mGuncelleme;
		/// <summary>
		/// Only Load assigns it, so KayitInfo stays an empty string until a row has been loaded.
		/// </summary>
		private string mKayitInfo = "";

        // Veritabanı bağlantı parametreleri
		// kişinin sınıfta bunu set ederek ayrı database ten çektirmekme imkanı var
        public override Framework.lib.DBConnectParams DBConnectParams
        {
            get
            {
                return Framework.lib.AppSettings.MainDB;
            }
        }

        // Hangi tabloya bakıyor bu sınıf
        public override string TableName
        {
            get
            {
                return "SYS_USER_GRUP";
            }
        }

        // Tablonun IDsinin olduğu alan
        public override string IDFieldName
        {
            get
            {
                return "UG_ID";
            }
        }

        // Tablonun Name alanı (İkinci KEY)
        public override string NameFieldName
        {
            get
            {
                // Returns the ID column again, so the name field and the ID field are the same
                // column, and SelectSql lists UG_ID twice as a result.
                return "UG_ID";
            }
        }

        // Değişken Matematiksel prefix alanı
        // örnek "FK_" ise FK_Id, FK_Sehir, FK_Adi gibi okuyor
        public override string FieldHeader
        {
            get
            {
                // Holds the same text as the local h in Load, so the two must change together.
                return "UG_";
            }
        }
		
		/// <summary>
		/// GrupId and UserId are declared as references to SYS_GRUP.GRUP_ID and SYS_USERS.USER_ID.
		/// Both are non-nullable, and they are the only columns either statement writes.
		/// </summary>
		[Framework.lib.Alan(AlanAdi = "UG_GRUP_ID", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable="SYS_GRUP", RelatedField="GRUP_ID")]
		public int GrupId
		{
		    get{ return mGrupId; }
			set{ mGrupId = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "UG_USER_ID", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable="SYS_USERS", RelatedField="USER_ID")]
		public int UserId
		{
		    get{ return mUserId; }
			set{ mUserId = value; }
		}
		
		/// <summary>
		/// The four audit properties are flagged ReadOnly and appear in neither statement, so
		/// setting them only changes the object in memory.
		/// </summary>
		[Framework.lib.Alan(AlanAdi = "UG_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Olusturan
		{
		    get{ return mOlusturan; }
			set{ mOlusturan = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "UG_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Olusturma
		{
		    get{ return mOlusturma; }
			set{ mOlusturma = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "UG_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Guncelleyen
		{
		    get{ return mGuncelleyen; }
			set{ mGuncelleyen = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "UG_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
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
            // Both ids are concatenated as plain integers. For example, GrupId 3 and UserId 7 give
            // VALUES ( 3, 7), and the trailing select returns the identity value generated by this
            // insert.
            return
                @" INSERT INTO SYS_USER_GRUP 
                    ( 
					UG_GRUP_ID, 
					UG_USER_ID

                    ) VALUES ( " +
					GrupId
					+ ", " +
					UserId
					+ ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
        }

        // Kayit ekleniyor. Update edilyor
        // Oluşturulan sql update cümlesini döndürüyor
        protected override string BuildUpdateSql()
        {
            // Rewrites both link columns of the row whose UG_ID equals the inherited ID. For
            // example, ID 4 ends the statement with WHERE UG_ID = 4.
            return
                @" UPDATE SYS_USER_GRUP SET " +
					" UG_GRUP_ID = " + GrupId + 
					", UG_USER_ID = " + UserId + 
				" WHERE UG_ID = " + ID;
        }

        // DataTable dan okunan verinin setlenmesi işlemi
        public override int Load(Framework.lib.dataTable dTable)
        {
		    // Reads row 0 only, and any further rows in the table are ignored.
		    mID = dTable.getInt(0, "UG_ID");
		    mGrupId = dTable.getInt(0, "UG_GRUP_ID");
		    mUserId = dTable.getInt(0, "UG_USER_ID");
		    mOlusturan = dTable.getStr(0, "UG_OLUSTURAN");
		    mOlusturma = dTable.getDate(0, "UG_OLUSTURMA");
		    mGuncelleyen = dTable.getStr(0, "UG_GUNCELLEYEN");
		    mGuncelleme = dTable.getDate(0, "UG_GUNCELLEME");
            
			string h = "UG_";
			// Builds the four-line audit summary, separated by carriage returns, from values read
			// again from the row.
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, h+"OLUSTURAN") + "\r" +
				"Kayıt tarih : " + dTable.getDate(0, h+"OLUSTURMA") + "\r"+
				"Güncelleyen : " + dTable.getStr(0, h+"GUNCELLEYEN") + "\r" +
				"Güncelleme  : " + dTable.getDate(0, h+"GUNCELLEME");

		    // The only return, so callers always get 0.
		    return 0;
        }

        // Tüm Select cümleleri
        public static string SelectAllSql()
        {
            return @"SELECT *
                    FROM SYS_USER_GRUP";
        }
        // cursor için
        public static string SelectSql()
        {
            // Selects UG_ID in both positions because NameFieldName also returns UG_ID.
            return @"SELECT UG_ID, UG_ID
                    FROM SYS_USER_GRUP";
        }
        // Tabloya bağlı controller'lar
        public override int Controls()
        {
            // Runs no table-specific checks and returns 0.
            return 0;
        }

        /// <summary>
        /// The parameters hide the GrupId and UserId properties, so the search uses the arguments
        /// and not the object's current values. The group id comes first.
        /// </summary>
        public void FindByUserAndGrup(int GrupId, int UserId)
        {
            string sql = "";
            // Both ids are put inside quotes. For example, GrupId 3 and UserId 7 give UG_GRUP_ID =
            // '3' AND UG_USER_ID = '7'.
            string where = "UG_GRUP_ID = '" + GrupId + "' AND UG_USER_ID = '" + UserId + "'";
            where = Framework.lib.DataUtil.AddWhere(sql, where);
            Framework.lib.DBObject db = DBStatic;
            if (db == null)
                // static atanmamışsa
                db = Framework.lib.DBObject.DB;
            // Only the WHERE clause is handed to the inherited FindByDt.
            FindByDt(where);
        }
        // static constructor for class:
        static UserGrupBase()
        {
      
        }
    }
}
