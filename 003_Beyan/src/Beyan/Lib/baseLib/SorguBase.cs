/*
 * Maps one row of the BEY_SORGU table onto a TableBase subclass. The overrides name the
 * connection, table, key column and field prefix, and each AlanAttribute pairs a property with its
 * SORGU_ column. Load copies row 0 of a dataTable into the backing fields and builds the KayitInfo
 * audit text. BuildInsertSql and BuildUpdateSql turn the current property values back into literal
 * SQL text, leaving out the key and the four read-only audit columns. FindByBeyanId builds a WHERE
 * clause on SORGU_BEYAN_ID and hands it to the inherited FindByDt, and the two static methods
 * return fixed SELECT texts over the same table.
 */
#pragma warning disable 108
namespace Beyan.Lib.baseLib
{
    using Framework.lib;
    using Gen.Lib;
    using System;

    /// <summary>
    /// Sorgu işlemlerinin yapılacağı sınıf
    /// Bu sınıfta sorgu isimli class a alt kısımlarda işlevsellik kazandırmalısınız
    /// Forn tarafından değerlere erişebilmesi ve kendi component ine yayınlaması için LoadData override edilmelidir.
    /// Alanlar elle güncellenirse ya da yeni field oluşturulmuşsa UpdateFromCodeGen0Beyan çalıştırılmalıdır.
    /// </summary>

    public class  SorguBase: TableBase
    {
         /// <summary>
        /// veritabanı connection bilgileri için.
        /// </summary>
        override public DBConnectParams DBConnectParams
        {
            // No value is cached here: each read returns whatever AppSettings.MainDB holds at that
            // moment, so changing MainDB changes the connection details this class reports from
            // then on.
            get { return AppSettings.MainDB; }
        }
        /// <summary>
        /// Tablo adı
        /// </summary>
        override public string TableName { get { return "BEY_SORGU"; } }
        /// <summary>
        /// Primary alanı
        /// </summary>
        override public string IDFieldName { get { return "SORGU_ID"; } }
        /// <summary>
        /// Tanımlayıcı alan ( kod, code, ad, v.s. )
        /// </summary>
        override public string NameFieldName { get { return "SORGU_ID"; } }
        /// <summary>
        /// Alan ön tanımı. code gen. engine bu ön tanıyı field oluşturmak için kullanır
        /// </summary>
        override public string FieldHeader { get { return "SORGU_"; } }
        /// <summary>
        /// SORGU_UYE_ID
        /// </summary>
        private int mUyeId;
        /// <summary>
        /// SORGU_UYE_ID is flagged NullIcerebilir = false, and both SQL builders concatenate the
        /// int directly with no helper, so an unset property goes into the text as 0; Load fills it
        /// with getInt.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_UYE_ID", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int UyeId
        {
            get { return mUyeId; }
            set { mUyeId = value; }
        }
        /// <summary>
        /// SORGU_MKL_ID
        /// </summary>
        private int mMklId;
        /// <summary>
        /// This property and BeyId are the only int columns passed through DataUtil.nullOrInt when
        /// SQL is built, matching their NullIcerebilir = true flag; what text that helper produces
        /// for a given int, for example 0, is decided inside DataUtil.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_MKL_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int MklId
        {
            get { return mMklId; }
            set { mMklId = value; }
        }
        /// <summary>
        /// SORGU_BEY_ID
        /// </summary>
        private int mBeyId;
        [AlanAttribute(AlanAdi = "SORGU_BEY_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int BeyId
        {
            get { return mBeyId; }
            set { mBeyId = value; }
        }
        /// <summary>
        /// SORGU_VK_KOD
        /// </summary>
        private string mVkKod;
        /// <summary>
        /// Both builders render this value through DataUtil.nullOrStr, the same helper used for
        /// every string column in this class, and Load reads it back with getStr.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_VK_KOD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string VkKod
        {
            get { return mVkKod; }
            set { mVkKod = value; }
        }
        /// <summary>
        /// SORGU_DONEM_AY
        /// </summary>
        private int mDonemAy;
        /// <summary>
        /// The four SORGU_DONEM_ int columns are each written as the plain decimal text of the int;
        /// for example DonemAy = 3 puts "SORGU_DONEM_AY = 3" into the update text and a bare 3 into
        /// the insert VALUES list.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_DONEM_AY", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int DonemAy
        {
            get { return mDonemAy; }
            set { mDonemAy = value; }
        }
        /// <summary>
        /// SORGU_DONEM_YIL
        /// </summary>
        private int mDonemYil;
        [AlanAttribute(AlanAdi = "SORGU_DONEM_YIL", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int DonemYil
        {
            get { return mDonemYil; }
            set { mDonemYil = value; }
        }
        /// <summary>
        /// SORGU_DONEM_AY_BITIS
        /// </summary>
        private int mDonemAyBitis;
        [AlanAttribute(AlanAdi = "SORGU_DONEM_AY_BITIS", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int DonemAyBitis
        {
            get { return mDonemAyBitis; }
            set { mDonemAyBitis = value; }
        }
        /// <summary>
        /// SORGU_DONEM_YIL_BITIS
        /// </summary>
        private int mDonemYilBitis;
        [AlanAttribute(AlanAdi = "SORGU_DONEM_YIL_BITIS", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int DonemYilBitis
        {
            get { return mDonemYilBitis; }
            set { mDonemYilBitis = value; }
        }
        /// <summary>
        /// SORGU_DONEM
        /// </summary>
        private string mDonem;
        [AlanAttribute(AlanAdi = "SORGU_DONEM", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Donem
        {
            get { return mDonem; }
            set { mDonem = value; }
        }
        /// <summary>
        /// SORGU_MESAJ
        /// </summary>
        private string mMesaj;
        [AlanAttribute(AlanAdi = "SORGU_MESAJ", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Mesaj
        {
            get { return mMesaj; }
            set { mMesaj = value; }
        }
        /// <summary>
        /// SORGU_VD
        /// </summary>
        private string mVD;
        [AlanAttribute(AlanAdi = "SORGU_VD", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string VD
        {
            get { return mVD; }
            set { mVD = value; }
        }
        /// <summary>
        /// SORGU_VNO
        /// </summary>
        private string mVno;
        [AlanAttribute(AlanAdi = "SORGU_VNO", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Vno
        {
            get { return mVno; }
            set { mVno = value; }
        }
        /// <summary>
        /// SORGU_UNVAN
        /// </summary>
        private string mUnvan;
        [AlanAttribute(AlanAdi = "SORGU_UNVAN", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Unvan
        {
            get { return mUnvan; }
            set { mUnvan = value; }
        }
        /// <summary>
        /// SORGU_DURUM
        /// </summary>
        private int mDurum;
        /// <summary>
        /// Like UyeId, Durum is flagged NullIcerebilir = false and is concatenated directly, so its
        /// default of 0 is what gets stored when it is never set.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_DURUM", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int Durum
        {
            get { return mDurum; }
            set { mDurum = value; }
        }
        /// <summary>
        /// SORGU_BEYAN_ID
        /// </summary>
        private string mBeyanId;
        [AlanAttribute(AlanAdi = "SORGU_BEYAN_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string BeyanId
        {
            get { return mBeyanId; }
            set { mBeyanId = value; }
        }
        /// <summary>
        /// SORGU_TAHAKKUK_ID
        /// </summary>
        private string mTahakkukId;
        [AlanAttribute(AlanAdi = "SORGU_TAHAKKUK_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string TahakkukId
        {
            get { return mTahakkukId; }
            set { mTahakkukId = value; }
        }
        /// <summary>
        /// SORGU_BEYAN_DURUM
        /// </summary>
        private string mBeyanDurum;
        [AlanAttribute(AlanAdi = "SORGU_BEYAN_DURUM", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string BeyanDurum
        {
            get { return mBeyanDurum; }
            set { mBeyanDurum = value; }
        }
        /// <summary>
        /// SORGU_GENEL_BILGI
        /// </summary>
        private string mGenelBilgi;
        [AlanAttribute(AlanAdi = "SORGU_GENEL_BILGI", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string GenelBilgi
        {
            get { return mGenelBilgi; }
            set { mGenelBilgi = value; }
        }
        /// <summary>
        /// SORGU_DOSYA_AD
        /// </summary>
        private string mDosyaAd;
        [AlanAttribute(AlanAdi = "SORGU_DOSYA_AD", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string DosyaAd
        {
            get { return mDosyaAd; }
            set { mDosyaAd = value; }
        }
        /// <summary>
        /// SORGU_SMS
        /// </summary>
        private int mSms;
        /// <summary>
        /// Declared int but filled in Load with getBit, while the builders write it back as the
        /// int's decimal text; PrintBeyan, PrintTah, EpostaBeyan and EpostaTah follow the same
        /// pairing.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_SMS", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int Sms
        {
            get { return mSms; }
            set { mSms = value; }
        }
        /// <summary>
        /// SORGU_OLUSTURAN
        /// </summary>
        private string mOlusturan;
        /// <summary>
        /// Olusturan, Olusturma, Guncelleyen and Guncelleme carry ReadOnly = true and, besides
        /// SORGU_ID, are the only columns left out of the INSERT and UPDATE texts, so setting these
        /// properties has no effect on the SQL built here; Load is where they get their values.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public string Olusturan
        {
            get { return mOlusturan; }
            set { mOlusturan = value; }
        }
        /// <summary>
        /// SORGU_OLUSTURMA
        /// </summary>
        private DateTime mOlusturma;
        /// <summary>
        /// As a DateTime value type this field can never hold null; Load stores whatever getDate
        /// returns for SORGU_OLUSTURMA.
        /// </summary>
        [AlanAttribute(AlanAdi = "SORGU_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public DateTime Olusturma
        {
            get { return mOlusturma; }
            set { mOlusturma = value; }
        }
        /// <summary>
        /// SORGU_GUNCELLEYEN
        /// </summary>
        private string mGuncelleyen;
        [AlanAttribute(AlanAdi = "SORGU_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public string Guncelleyen
        {
            get { return mGuncelleyen; }
            set { mGuncelleyen = value; }
        }
        /// <summary>
        /// SORGU_GUNCELLEME
        /// </summary>
        private DateTime mGuncelleme;
        [AlanAttribute(AlanAdi = "SORGU_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public DateTime Guncelleme
        {
            get { return mGuncelleme; }
            set { mGuncelleme = value; }
        }
        /// <summary>
        /// SORGU_PRINT_BEYAN
        /// </summary>
        private int mPrintBeyan;
        [AlanAttribute(AlanAdi = "SORGU_PRINT_BEYAN", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int PrintBeyan
        {
            get { return mPrintBeyan; }
            set { mPrintBeyan = value; }
        }
        /// <summary>
        /// SORGU_PRINT_TAH
        /// </summary>
        private int mPrintTah;
        [AlanAttribute(AlanAdi = "SORGU_PRINT_TAH", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int PrintTah
        {
            get { return mPrintTah; }
            set { mPrintTah = value; }
        }
        /// <summary>
        /// SORGU_EPOSTA_BEYAN
        /// </summary>
        private int mEpostaBeyan;
        [AlanAttribute(AlanAdi = "SORGU_EPOSTA_BEYAN", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int EpostaBeyan
        {
            get { return mEpostaBeyan; }
            set { mEpostaBeyan = value; }
        }
        /// <summary>
        /// SORGU_EPOSTA_TAH
        /// </summary>
        private int mEpostaTah;
        [AlanAttribute(AlanAdi = "SORGU_EPOSTA_TAH", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public int EpostaTah
        {
            get { return mEpostaTah; }
            set { mEpostaTah = value; }
        }
        /// <summary>
        /// Bu sınıfı extend eden diğer sınıflara gerek kalmadan
        /// prepared cmd insert sql üretmek için
        /// </summary>
        /// <returns></returns>
        protected override string BuildInsertSql()
        {
            // The column list and the VALUES list both hold the same 24 columns in the same order,
            // so adding or moving a column means editing both in step. SORGU_ID is not listed, and
            // the trailing SELECT SCOPE_IDENTITY() returns the identity value SQL Server generated
            // for this insert in the same scope, under the column name Identity. Strings go
            // through nullOrStr, MklId and BeyId through nullOrInt, and the other ints are joined
            // as plain text.
            return " INSERT INTO BEY_SORGU \r\n                    ( \r\n\t\t\t\t\tSORGU_UYE_ID,  \n\t\t\t\t\tSORGU_MKL_ID,  \n\t\t\t\t\tSORGU_BEY_ID,  \n\t\t\t\t\tSORGU_VK_KOD,  \n\t\t\t\t\tSORGU_DONEM_AY,  \n\t\t\t\t\tSORGU_DONEM_YIL,  \n\t\t\t\t\tSORGU_DONEM_AY_BITIS,  \n\t\t\t\t\tSORGU_DONEM_YIL_BITIS,  \n\t\t\t\t\tSORGU_DONEM,  \n\t\t\t\t\tSORGU_MESAJ,  \n\t\t\t\t\tSORGU_VD,  \n\t\t\t\t\tSORGU_VNO,  \n\t\t\t\t\tSORGU_UNVAN,  \n\t\t\t\t\tSORGU_DURUM,  \n\t\t\t\t\tSORGU_BEYAN_ID,  \n\t\t\t\t\tSORGU_TAHAKKUK_ID,  \n\t\t\t\t\tSORGU_BEYAN_DURUM,  \n\t\t\t\t\tSORGU_GENEL_BILGI,  \n\t\t\t\t\tSORGU_DOSYA_AD,  \n\t\t\t\t\tSORGU_SMS,  \n\t\t\t\t\tSORGU_PRINT_BEYAN,  \n\t\t\t\t\tSORGU_PRINT_TAH,  \n\t\t\t\t\tSORGU_EPOSTA_BEYAN,  \n\t\t\t\t\tSORGU_EPOSTA_TAH \n\r\n                    ) VALUES ( " + @UyeId + ", " +
                                                     DataUtil.nullOrInt(MklId) + ", " +
                                                     DataUtil.nullOrInt(BeyId) + ", " +
                                                     DataUtil.nullOrStr(VkKod) + ", " +
                                                     @DonemAy + ", " +
                                                     @DonemYil + ", " +
                                                     @DonemAyBitis + ", " +
                                                     @DonemYilBitis + ", " +
                                                     DataUtil.nullOrStr(Donem) + ", " +
                                                     DataUtil.nullOrStr(Mesaj) + ", " +
                                                     DataUtil.nullOrStr(VD) + ", " +
                                                     DataUtil.nullOrStr(Vno) + ", " +
                                                     DataUtil.nullOrStr(Unvan) + ", " +
                                                     @Durum + ", " +
                                                     DataUtil.nullOrStr(BeyanId) + ", " +
                                                     DataUtil.nullOrStr(TahakkukId) + ", " +
                                                     DataUtil.nullOrStr(BeyanDurum) + ", " +
                                                     DataUtil.nullOrStr(GenelBilgi) + ", " +
                                                     DataUtil.nullOrStr(DosyaAd) + ", " +
                                                     @Sms + ", " +
                                                     @PrintBeyan + ", " +
                                                     @PrintTah + ", " +
                                                     @EpostaBeyan + ", " +
                                                     @EpostaTah + ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
        }
        
        /// <summary>
        /// Bu sınıfı extend eden diğer sınıflara gerek kalmadan
        /// prepared cmd update sql üretmek için.
        /// </summary>
        /// <returns></returns>
        protected override string BuildUpdateSql()
        {
            // Sets the same 24 columns rendered the same way as the insert, and picks the row by
            // the inherited ID; for ID = 15 the text ends with "WHERE SORGU_ID = 15". The audit
            // columns are not touched, so any change to them has to come from the database side.
            return
                " UPDATE BEY_SORGU SET  SORGU_UYE_ID = " + @UyeId + ",  SORGU_MKL_ID = " + DataUtil.nullOrInt(MklId) + ",  SORGU_BEY_ID = " + DataUtil.nullOrInt(BeyId) + ",  SORGU_VK_KOD = " + DataUtil.nullOrStr(VkKod) + ",  SORGU_DONEM_AY = " + @DonemAy + ",  SORGU_DONEM_YIL = " + @DonemYil + ",  SORGU_DONEM_AY_BITIS = " + @DonemAyBitis + ",  SORGU_DONEM_YIL_BITIS = " + @DonemYilBitis + ",  SORGU_DONEM = " + DataUtil.nullOrStr(Donem) + ",  SORGU_MESAJ = " + DataUtil.nullOrStr(Mesaj) + ",  SORGU_VD = " + DataUtil.nullOrStr(VD) + ",  SORGU_VNO = " + DataUtil.nullOrStr(Vno) + ",  SORGU_UNVAN = " + DataUtil.nullOrStr(Unvan) + ",  SORGU_DURUM = " + @Durum + ",  SORGU_BEYAN_ID = " + DataUtil.nullOrStr(BeyanId) + ",  SORGU_TAHAKKUK_ID = " + DataUtil.nullOrStr(TahakkukId) + ",  SORGU_BEYAN_DURUM = " + DataUtil.nullOrStr(BeyanDurum) + ",  SORGU_GENEL_BILGI = " + DataUtil.nullOrStr(GenelBilgi) + ",  SORGU_DOSYA_AD = " + DataUtil.nullOrStr(DosyaAd) + ",  SORGU_SMS = " + @Sms + ",  SORGU_PRINT_BEYAN = " + @PrintBeyan + ",  SORGU_PRINT_TAH = " + @PrintTah + ",  SORGU_EPOSTA_BEYAN = " + @EpostaBeyan + ",  SORGU_EPOSTA_TAH = " + @EpostaTah + " WHERE SORGU_ID = " + ID;
        }
        /// <summary>
        /// dataTable üzerinden bu sınıfın alnalarını günceller
        /// dataRow index i 0 olmalıdır
        /// </summary>
        /// <param name="dTable"></param>
        /// <returns></returns>
        public override int Load(dataTable dTable)
        {
            // Load reads only row 0, so a table with several rows loads just its first. mID is not
            // declared in this class and comes from TableBase; it is filled first from SORGU_ID.
            mID = dTable.getInt(0, "SORGU_ID");
            mUyeId = dTable.getInt(0, "SORGU_UYE_ID");
            mMklId = dTable.getInt(0, "SORGU_MKL_ID");
            mBeyId = dTable.getInt(0, "SORGU_BEY_ID");
            // Each string column is read with getStr and each int column with getInt, except the
            // five flag-like ints read with getBit further down.
            mVkKod = dTable.getStr(0, "SORGU_VK_KOD");
            mDonemAy = dTable.getInt(0, "SORGU_DONEM_AY");
            mDonemYil = dTable.getInt(0, "SORGU_DONEM_YIL");
            mDonemAyBitis = dTable.getInt(0, "SORGU_DONEM_AY_BITIS");
            mDonemYilBitis = dTable.getInt(0, "SORGU_DONEM_YIL_BITIS");
            mDonem = dTable.getStr(0, "SORGU_DONEM");
            mMesaj = dTable.getStr(0, "SORGU_MESAJ");
            mVD = dTable.getStr(0, "SORGU_VD");
            mVno = dTable.getStr(0, "SORGU_VNO");
            mUnvan = dTable.getStr(0, "SORGU_UNVAN");
            mDurum = dTable.getInt(0, "SORGU_DURUM");
            mBeyanId = dTable.getStr(0, "SORGU_BEYAN_ID");
            mTahakkukId = dTable.getStr(0, "SORGU_TAHAKKUK_ID");
            mBeyanDurum = dTable.getStr(0, "SORGU_BEYAN_DURUM");
            mGenelBilgi = dTable.getStr(0, "SORGU_GENEL_BILGI");
            mDosyaAd = dTable.getStr(0, "SORGU_DOSYA_AD");
            // getBit is used for SORGU_SMS and the four PRINT/EPOSTA columns, while every other
            // int column goes through getInt.
            mSms = dTable.getBit(0, "SORGU_SMS");
            mOlusturan = dTable.getStr(0, "SORGU_OLUSTURAN");
            // The audit columns read here are the same ones read a second time below to build
            // mKayitInfo.
            mOlusturma = dTable.getDate(0, "SORGU_OLUSTURMA");
            mGuncelleyen = dTable.getStr(0, "SORGU_GUNCELLEYEN");
            mGuncelleme = dTable.getDate(0, "SORGU_GUNCELLEME");
            mPrintBeyan = dTable.getBit(0, "SORGU_PRINT_BEYAN");
            mPrintTah = dTable.getBit(0, "SORGU_PRINT_TAH");
            mEpostaBeyan = dTable.getBit(0, "SORGU_EPOSTA_BEYAN");
            mEpostaTah = dTable.getBit(0, "SORGU_EPOSTA_TAH");
            // FieldHeader is "SORGU_", so pServisAdi + "OLUSTURAN" names SORGU_OLUSTURAN, the
            // column already read into mOlusturan above; the prefix form lets this block work
            // unchanged wherever FieldHeader gives the right column prefix.
            string pServisAdi = FieldHeader;
            // The four label and value pairs are joined with a bare carriage return "\r", not
            // "\r\n", and each DateTime is turned into text by string concatenation, that is by
            // its ToString() under the current culture, so the shown date format depends on that
            // culture.
            mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, pServisAdi + "OLUSTURAN") + "\r" +
                        "Kayıt tarih : " + dTable.getDate(0, pServisAdi + "OLUSTURMA") + "\r" +
                        "Güncelleyen : " + dTable.getStr(0, pServisAdi + "GUNCELLEYEN") + "\r" +
                        "Güncelleme  : " + dTable.getDate(0, pServisAdi + "GUNCELLEME");
            // Always returns 0; no missing column or empty table is reported through this value.
            return 0;
        }
        /// <summary>
        /// Assigned only at the end of Load, so KayitInfo stays null until Load runs, and setting
        /// the audit properties afterwards does not rebuild it.
        /// </summary>
        private string mKayitInfo;
        /// <summary>
        /// Has a getter only; callers can read the audit summary but cannot replace it.
        /// </summary>
        public string KayitInfo
        {
            get { return mKayitInfo; }
        }

        /// <summary>
        /// Tabloyu tamamala select sorgusu üretir. Sort kolonu yoktur.
        /// </summary>
        /// <returns></returns>
        public static string SelectAllSql()
        {
            // A const verbatim string, so the line break and leading spaces are part of the SQL
            // text; with no ORDER BY the row order is left to the database.
            const string pSQL = @"SELECT *
                    FROM BEY_SORGU";
            return pSQL;
        }
        /// <summary>
        /// Combo , list isimleri vs oluşturmak için.Sort kolonu yoktur.
        /// </summary>
        /// <returns></returns>
        public static string SelectSql()
        {
            // NameFieldName is also SORGU_ID, so this list query returns the key column twice,
            // once as the value and once as the display column.
            const string pSQL = @"SELECT SORGU_ID, SORGU_ID
                    FROM BEY_SORGU";
            return pSQL;

        }
        /// <summary>
        /// Always returns 0 without looking at any property.
        /// </summary>
        public override int Controls()
        {
            return 0;
        }

        /// <summary>
        /// The parameter shares the BeyanId name with the property, so inside this method BeyanId
        /// means the argument, not the loaded field.
        /// </summary>
        public void FindByBeyanId(string BeyanId)
        {
            // An empty base text is passed to DataUtil.AddWhere together with the condition below.
            string sql = "";
            // A null argument becomes an empty string, and each single quote is doubled so the
            // value stays inside one SQL literal; for example A'B yields SORGU_BEYAN_ID = 'A''B'.
            string where = "SORGU_BEYAN_ID = '" + (BeyanId ?? "").Replace("'", "''") + "'";
            where = DataUtil.AddWhere(sql, where);
            // The clause is handed to the inherited FindByDt; what row, if any, ends up loaded
            // into this object is decided there.
            this.FindByDt(where);
        }

    }
}
#pragma warning restore 108
