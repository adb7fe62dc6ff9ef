#pragma warning disable 108

namespace Gen.Lib.baseLib
{
    using System;
    using Framework.lib;

  /// <summary>
    /// Settings işlemlerinin yapılacağı sınıf
    /// Bu sınıfta Settings isimli class a alt kısımlarda işlevsellik kazandırmalısınız
    /// Forn tarafından değerlere erişebilmesi ve kendi component ine yayınlaması için LoadData override edilmelidir.
    /// Alanlar elle güncellenirse ya da yeni field oluşturulmuşsa UpdateFromCodeGen0Beyan çalıştırılmalıdır.
    /// </summary>

    public class  SettingsBase: TableBase
    {
        /// <summary>
        /// veritabanı connection bilgileri için.
        /// </summary>
        override public DBConnectParams DBConnectParams
        {
            get { return AppSettings.MainDB; }
        }
        /// <summary>
        /// Tablo adı
        /// </summary>
        override public string TableName { get { return "GEN_SETTINGS"; } }
        /// <summary>
        /// Primary alanı
        /// </summary>
        override public string IDFieldName { get { return "SETTINGS_ID"; } }
        /// <summary>
        /// Tanımlayıcı alan ( kod, code, ad, v.s. )
        /// </summary>
        override public string NameFieldName { get { return "SETTINGS_KEY"; } }
        /// <summary>
        /// Alan ön tanımı. code gen. engine bu ön tanıyı field oluşturmak için kullanır
        /// </summary>
        override public string FieldHeader { get { return "SETTINGS_"; } }
        /// <summary>
        /// SETTINGS_USER_ID
        /// </summary>
        private int mUserId;
        [AlanAttribute(AlanAdi = "SETTINGS_USER_ID", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int UserId
        {
            get { return mUserId; }
            set { mUserId = value; }
        }
        /// <summary>
        /// SETTINGS_KEY
        /// </summary>
        private string mKey;
        [AlanAttribute(AlanAdi = "SETTINGS_KEY", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Key
        {
            get { return mKey; }
            set { mKey = value; }
        }
        /// <summary>
        /// SETTINGS_VALUE
        /// </summary>
        private string mValue;
        [AlanAttribute(AlanAdi = "SETTINGS_VALUE", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Value
        {
            get { return mValue; }
            set { mValue = value; }
        }
        /// <summary>
        /// SETTINGS_ACIKLAMA
        /// </summary>
        private string mAciklama;
        [AlanAttribute(AlanAdi = "SETTINGS_ACIKLAMA", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Aciklama
        {
            get { return mAciklama; }
            set { mAciklama = value; }
        }
        /// <summary>
        /// SETTINGS_OLUSTURAN
        /// </summary>
        private string mOlusturan;
        [AlanAttribute(AlanAdi = "SETTINGS_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public string Olusturan
        {
            get { return mOlusturan; }
            set { mOlusturan = value; }
        }
        /// <summary>
        /// SETTINGS_OLUSTURMA
        /// </summary>
        private DateTime mOlusturma;
        [AlanAttribute(AlanAdi="SETTINGS_OLUSTURMA",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable = "",RelatedField = "")]
        public DateTime Olusturma
        {
            get { return mOlusturma; }
            set { mOlusturma = value; }
        }
        /// <summary>
        /// SETTINGS_GUNCELLEYEN
        /// </summary>
        private string mGuncelleyen;
        [AlanAttribute(AlanAdi="SETTINGS_GUNCELLEYEN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable = "",RelatedField = "")]
        public string Guncelleyen 
        {
            get { return mGuncelleyen; }
            set { mGuncelleyen = value; }
        }
        /// <summary>
        /// SETTINGS_GUNCELLEME
        /// </summary>
        private DateTime mGuncelleme;
        [AlanAttribute(AlanAdi="SETTINGS_GUNCELLEME",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable = "",RelatedField = "")]
        public DateTime Guncelleme
        {
            get { return mGuncelleme; }
            set { mGuncelleme = value; }
        }
        /// <summary>
        /// Bu sınıfı extend eden diğer sınıflara gerek kalmadan
        /// prepared cmd insert sql üretmek için
        /// </summary>
        /// <returns></returns>
        protected override string BuildInsertSql()
        {
            return " INSERT INTO GEN_SETTINGS \r\n                    ( \r\n\t\t\t\t\tSETTINGS_USER_ID,  \n\t\t\t\t\tSETTINGS_KEY,  \n\t\t\t\t\tSETTINGS_VALUE,  \n\t\t\t\t\tSETTINGS_ACIKLAMA\n\r\n                    ) VALUES ( "+ @UserId + ", " +
                                                     DataUtil.nullOrStr(Key) + ", " +
                                                     DataUtil.nullOrStr(Value) + ", " +
                                                     DataUtil.nullOrStr(Aciklama) + ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
        }
        
        /// <summary>
        /// Bu sınıfı extend eden diğer sınıflara gerek kalmadan
        /// prepared cmd update sql üretmek için.
        /// </summary>
        /// <returns></returns>
        protected override string BuildUpdateSql()
        {
            return
                " UPDATE GEN_SETTINGS SET  SETTINGS_USER_ID = " + @UserId + ",  SETTINGS_KEY = " + DataUtil.nullOrStr(Key) + ",  SETTINGS_VALUE = " + DataUtil.nullOrStr(Value) + ",  SETTINGS_ACIKLAMA = " + DataUtil.nullOrStr(Aciklama) + " WHERE SETTINGS_ID = " + ID;
        }
        /// <summary>
        /// dataTable üzerinden bu sınıfın alnalarını günceller
        /// dataRow index i 0 olmalıdır
        /// </summary>
        /// <param name="dTable"></param>
        /// <returns></returns>
        public override int Load(dataTable dTable)
        {
            mID = dTable.getInt(0, "SETTINGS_ID");
            mUserId = dTable.getInt(0, "SETTINGS_USER_ID");
            mKey = dTable.getStr(0, "SETTINGS_KEY");
            mValue = dTable.getStr(0, "SETTINGS_VALUE");
            mAciklama = dTable.getStr(0, "SETTINGS_ACIKLAMA");
            mOlusturan = dTable.getStr(0, "SETTINGS_OLUSTURAN");
            mOlusturma = dTable.getDate(0, "SETTINGS_OLUSTURMA");
            mGuncelleyen = dTable.getStr(0, "SETTINGS_GUNCELLEYEN");
            mGuncelleme = dTable.getDate(0, "SETTINGS_GUNCELLEME");
            string pServisAdi = FieldHeader;           
mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, pServisAdi + "OLUSTURAN") + "\r" +
                        "Kayıt tarih : " + dTable.getDate(0, pServisAdi + "OLUSTURMA") + "\r" +
                        "Güncelleyen : " + dTable.getStr(0, pServisAdi + "GUNCELLEYEN") + "\r" +
                        "Güncelleme  : " + dTable.getDate(0, pServisAdi + "GUNCELLEME");return 0;        }        private string mKayitInfo;        public string KayitInfo        {            get { return mKayitInfo; }        }

        /// <summary>
        /// Tabloyu tamamala select sorgusu üretir. Sort kolonu yoktur.
        /// </summary>
        /// <returns></returns>
        public static string SelectAllSql()
        {
            const string pSQL = @"SELECT *
                    FROM GEN_SETTINGS";
            return pSQL;
        }
        /// <summary>
        /// Combo , list isimleri vs oluşturmak için.Sort kolonu yoktur.
        /// </summary>
        /// <returns></returns>
        public static string SelectSql()
        {
            const string pSQL = @"SELECT SETTINGS_ID, SETTINGS_KEY
                    FROM GEN_SETTINGS";
            return pSQL;

        }
        public override int Controls()
        {
            return 0;
        }

    }
}
#pragma warning restore 108

namespace Gen.Lib
{
    using System;

    /// <summary>
    /// Settings işlemlerinin yapılacağı sınıf
    /// Bu sınıfta Settings isimli class a alt kısımlarda işlevsellik kazandırmalısınız
    /// Forn tarafından değerlere erişebilmesi ve kendi component ine yayınlaması için LoadData override edilmelidir.
    /// Alanlar elle güncellenirse ya da yeni field oluşturulmuşsa UpdateFromCodeGen0Beyan çalıştırılmalıdır.
    /// </summary>

    public class Settings : baseLib.SettingsBase
    {

    }
}
#pragma warning restore 108
