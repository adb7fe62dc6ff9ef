/*
 * Maps one SYS_ODA row onto typed properties and back into SQL for TableBase. The overridden
 * metadata names the table, its ODA_ID key, the ODA_KISA_ADI name column and the ODA_ column
 * prefix. Load fills every private field from row 0 of a dataTable. BuildInsertSql and
 * BuildUpdateSql write the twelve editable columns from the current property values, and the four
 * audit columns are only read. SelectSql returns the ID and short-name pair, while SelectAllSql
 * returns every column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Framework.lib;

namespace Framework.yetki.baseLib
{
    /// <summary>
    /// Summary description for Oda.
    /// </summary>
    public class OdaBase : Framework.lib.TableBase
    {
        // DB nesnesi static / varsayılan olarak mantıksal veritabanı
        public static Framework.lib.DBObject DBStatic = null;

        // private değişkenler
		private string mKisaAdi;
		private string mDbName;
		private int mFirmaKartId;
		private int mBaskanKisiId;
		private int mSekreterKisiId;
		/// <summary>
		/// Kept as an int but loaded with getBit, and written into the SQL directly rather than
		/// through nullOrInt.
		/// </summary>
		private int mAktif;
		private string mOlusturan;
		private DateTime mOlusturma;
		private string mGuncelleyen;
		private DateTime mGuncelleme;
		private string mUzunAdi;
		private int mRemotedb;
		private string mIp;
		private int mPlaka;
		private string mOrtaAdi;
		private int mSaymanKisiId;
		/// <summary>
		/// Starts empty and only Load assigns it, so KayitInfo is an empty string on an object that
		/// was never loaded.
		/// </summary>
		private string mKayitInfo = "";

        // Veritabanı bağlantı parametreleri
		// kişinin sınıfta bunu set ederek ayrı database ten çektirmekme imkanı var
        public override Framework.lib.DBConnectParams DBConnectParams
        {
            get
            {
                // Points at the main database parameters from AppSettings, the same ones the other
                // table classes here return.
                return Framework.lib.AppSettings.MainDB;
            }
        }

        // Hangi tabloya bakıyor bu sınıf
        public override string TableName
        {
            get
            {
                return "SYS_ODA";
            }
        }

        // Tablonun IDsinin olduğu alan
        public override string IDFieldName
        {
            get
            {
                return "ODA_ID";
            }
        }

        // Tablonun Name alanı (İkinci KEY)
        public override string NameFieldName
        {
            get
            {
                return "ODA_KISA_ADI";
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
                return "ODA_";
            }
        }
		
		/// <summary>
		/// KisaAdi and DbName are the only columns here that the attribute marks as non-nullable.
		/// </summary>
		[Framework.lib.Alan(AlanAdi = "ODA_KISA_ADI", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string KisaAdi
		{
		    get{ return mKisaAdi; }
			set{ mKisaAdi = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_DB_NAME", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string DbName
		{
		    get{ return mDbName; }
			set{ mDbName = value; }
		}
		
		/// <summary>
		/// The id-style integer columns go through DataUtil.nullOrInt in both statements, so that
		/// helper decides how their values appear in the SQL.
		/// </summary>
		[Framework.lib.Alan(AlanAdi = "ODA_FIRMA_KART_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int FirmaKartId
		{
		    get{ return mFirmaKartId; }
			set{ mFirmaKartId = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_BASKAN_KISI_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int BaskanKisiId
		{
		    get{ return mBaskanKisiId; }
			set{ mBaskanKisiId = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_SEKRETER_KISI_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int SekreterKisiId
		{
		    get{ return mSekreterKisiId; }
			set{ mSekreterKisiId = value; }
		}
		
		/// <summary>
		/// Aktif is the one integer column concatenated without nullOrInt, so its number is written
		/// literally into both statements.
		/// </summary>
		[Framework.lib.Alan(AlanAdi = "ODA_AKTIF", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Aktif
		{
		    get{ return mAktif; }
			set{ mAktif = value; }
		}
		
		/// <summary>
		/// The four audit properties are flagged ReadOnly and are left out of both statements, so
		/// setting them only changes the object.
		/// </summary>
		[Framework.lib.Alan(AlanAdi = "ODA_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Olusturan
		{
		    get{ return mOlusturan; }
			set{ mOlusturan = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Olusturma
		{
		    get{ return mOlusturma; }
			set{ mOlusturma = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Guncelleyen
		{
		    get{ return mGuncelleyen; }
			set{ mGuncelleyen = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Guncelleme
		{
		    get{ return mGuncelleme; }
			set{ mGuncelleme = value; }
		}
		
		/// <summary>
		/// UzunAdi, Ip and OrtaAdi are nullable strings, and both statements pass them through
		/// nullOrStr.
		/// </summary>
		[Framework.lib.Alan(AlanAdi = "ODA_UZUN_ADI", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string UzunAdi
		{
		    get{ return mUzunAdi; }
			set{ mUzunAdi = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_REMOTEDB", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Remotedb
		{
		    get{ return mRemotedb; }
			set{ mRemotedb = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_IP", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Ip
		{
		    get{ return mIp; }
			set{ mIp = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_PLAKA", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Plaka
		{
		    get{ return mPlaka; }
			set{ mPlaka = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_ORTA_ADI", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string OrtaAdi
		{
		    get{ return mOrtaAdi; }
			set{ mOrtaAdi = value; }
		}
		
		[Framework.lib.Alan(AlanAdi = "ODA_SAYMAN_KISI_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int SaymanKisiId
		{
		    get{ return mSaymanKisiId; }
			set{ mSaymanKisiId = value; }
		}
		
		public string KayitInfo
		{
		    get{ return mKayitInfo; }
		}

        // Kayit ekleniyor. Insert edilyor
        // Oluşturulan sql insert cümlesini döndürüyor
        protected override string BuildInsertSql()
        {
            // Twelve columns and twelve values are matched by position, so adding a column means
            // editing both lists and BuildUpdateSql as well. The strings go through nullOrStr and
            // the integers through nullOrInt, except Aktif. The SCOPE_IDENTITY select returns the
            // identity value generated by this insert, in a column named Identity.
            return
                @" INSERT INTO SYS_ODA 
                    ( 
					ODA_KISA_ADI, 
					ODA_DB_NAME, 
					ODA_FIRMA_KART_ID, 
					ODA_BASKAN_KISI_ID, 
					ODA_SEKRETER_KISI_ID, 
					ODA_AKTIF, 
					ODA_UZUN_ADI, 
					ODA_REMOTEDB, 
					ODA_IP, 
					ODA_PLAKA, 
					ODA_ORTA_ADI, 
					ODA_SAYMAN_KISI_ID

                    ) VALUES ( " +
					DataUtil.nullOrStr(KisaAdi)
					+ ", " +
					DataUtil.nullOrStr(DbName)
					+ ", " +
					DataUtil.nullOrInt(FirmaKartId)
					+ ", " +
					DataUtil.nullOrInt(BaskanKisiId)
					+ ", " +
					DataUtil.nullOrInt(SekreterKisiId)
					+ ", " +
					Aktif
					+ ", " +
					DataUtil.nullOrStr(UzunAdi)
					+ ", " +
					DataUtil.nullOrInt(Remotedb)
					+ ", " +
					DataUtil.nullOrStr(Ip)
					+ ", " +
					DataUtil.nullOrInt(Plaka)
					+ ", " +
					DataUtil.nullOrStr(OrtaAdi)
					+ ", " +
					DataUtil.nullOrInt(SaymanKisiId)
					+ ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
        }

        // Kayit ekleniyor. Update edilyor
        // Oluşturulan sql update cümlesini döndürüyor
        protected override string BuildUpdateSql()
        {
            // Sets the same twelve columns in the same order as the insert and finds the row by
            // the inherited ID. For example, ID 7 gives WHERE ODA_ID = 7.
            return
                @" UPDATE SYS_ODA SET " +
					" ODA_KISA_ADI = " + DataUtil.nullOrStr(KisaAdi) + 
					", ODA_DB_NAME = " + DataUtil.nullOrStr(DbName) + 
					", ODA_FIRMA_KART_ID = " + DataUtil.nullOrInt(FirmaKartId) + 
					", ODA_BASKAN_KISI_ID = " + DataUtil.nullOrInt(BaskanKisiId) + 
					", ODA_SEKRETER_KISI_ID = " + DataUtil.nullOrInt(SekreterKisiId) + 
					", ODA_AKTIF = " + Aktif + 
					", ODA_UZUN_ADI = " + DataUtil.nullOrStr(UzunAdi) + 
					", ODA_REMOTEDB = " + DataUtil.nullOrInt(Remotedb) + 
					", ODA_IP = " + DataUtil.nullOrStr(Ip) + 
					", ODA_PLAKA = " + DataUtil.nullOrInt(Plaka) + 
					", ODA_ORTA_ADI = " + DataUtil.nullOrStr(OrtaAdi) + 
					", ODA_SAYMAN_KISI_ID = " + DataUtil.nullOrInt(SaymanKisiId) + 
				" WHERE ODA_ID = " + ID;
        }

        // DataTable dan okunan verinin setlenmesi işlemi
        public override int Load(Framework.lib.dataTable dTable)
        {
		    // Reads row 0 only, and the column names are spelled out here, so they must match the
		    // AlanAdi values on the properties above.
		    mID = dTable.getInt(0, "ODA_ID");
		    mKisaAdi = dTable.getStr(0, "ODA_KISA_ADI");
		    mDbName = dTable.getStr(0, "ODA_DB_NAME");
		    mFirmaKartId = dTable.getInt(0, "ODA_FIRMA_KART_ID");
		    mBaskanKisiId = dTable.getInt(0, "ODA_BASKAN_KISI_ID");
		    mSekreterKisiId = dTable.getInt(0, "ODA_SEKRETER_KISI_ID");
		    // The bit column is read with getBit and stored in the int field that the Aktif
		    // property exposes.
		    mAktif = dTable.getBit(0, "ODA_AKTIF");
		    mOlusturan = dTable.getStr(0, "ODA_OLUSTURAN");
		    mOlusturma = dTable.getDate(0, "ODA_OLUSTURMA");
		    mGuncelleyen = dTable.getStr(0, "ODA_GUNCELLEYEN");
		    mGuncelleme = dTable.getDate(0, "ODA_GUNCELLEME");
		    mUzunAdi = dTable.getStr(0, "ODA_UZUN_ADI");
		    mRemotedb = dTable.getInt(0, "ODA_REMOTEDB");
		    mIp = dTable.getStr(0, "ODA_IP");
		    mPlaka = dTable.getInt(0, "ODA_PLAKA");
		    mOrtaAdi = dTable.getStr(0, "ODA_ORTA_ADI");
		    mSaymanKisiId = dTable.getInt(0, "ODA_SAYMAN_KISI_ID");
            
			string h = "ODA_";
			// Builds a four-line summary separated by carriage returns: creator, creation date,
			// updater and update date. Each value is read again from the row.
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, h+"OLUSTURAN") + "\r" +
				"Kayıt tarih : " + dTable.getDate(0, h+"OLUSTURMA") + "\r"+
				"Güncelleyen : " + dTable.getStr(0, h+"GUNCELLEYEN") + "\r" +
				"Güncelleme  : " + dTable.getDate(0, h+"GUNCELLEME");

		    // The only return, so the result is 0 whatever the row held.
		    return 0;
        }

        // Tüm Select cümleleri
        public static string SelectAllSql()
        {
            return @"SELECT *
                    FROM SYS_ODA";
        }
        // cursor için
        public static string SelectSql()
        {
            // Returns just the key and short name.
            return @"SELECT ODA_ID, ODA_KISA_ADI
                    FROM SYS_ODA";
        }
        // Tabloya bağlı controller'lar
        public override int Controls()
        {
            // Runs no table-specific checks and returns 0.
            return 0;
        }

        // static constructor for class:
        static OdaBase()
        {
      
        }
    }
}
