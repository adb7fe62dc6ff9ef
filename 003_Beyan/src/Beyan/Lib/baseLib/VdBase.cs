/*
 * Maps rows of BEY_VD to objects for the TableBase framework. The overridden properties name the
 * table, its ID and name columns and its column prefix, and the Alan attributes tie each property
 * to a column. Load fills the fields from the first row of a dataTable. BuildInsertSql and
 * BuildUpdateSql turn the current Kod and Ad into SQL, and two static methods return plain select
 * queries. Only Kod and Ad are written; the creator and update columns are read back and marked
 * read-only.
 */
using System;
using Framework.lib;
using System.Windows.Forms;

namespace Beyan.Lib.baseLib
{
    public class VdBase : TableBase
    {
        #region << INIT >>
        /// <summary>
        /// Backing fields, filled by Load or by the property setters.
        /// </summary>
        private string mKod;
        private string mAd;
        private string mOlusturan;
        private DateTime mOlusturma;
        private string mGuncelleyen;
        private DateTime mGuncelleme;
        /// <summary>
        /// Set only by Load from the audit columns, since the KayitInfo property has no setter.
        /// </summary>
        private string mKayitInfo;
        #endregion

        #region << DB İŞLEMLERİ >>
        //Her bir sınıf için DB işlemleri
        public override DBConnectParams DBConnectParams
        {
            // Every instance uses the main database connection from AppSettings.
            get { return AppSettings.MainDB; }
        }

        public override string TableName
        {
            get { return "BEY_VD"; }
        }
        public override string IDFieldName
        {
            get { return "VD_ID"; }
        }
        public override string NameFieldName
        {
            get { return "VD_AD"; }
        }
        public override string FieldHeader
        {
            // Prefix shared by every column name of this table; Load builds the audit column names
            // from the same text.
            get { return "VD_"; }
        }
        #endregion

        #region << ÜYE DEĞİŞKENLER >>
        //Almak istediğimiz dataların alan isimleri ve çeşitleri 
        [Alan(AlanAdi = "VD_KOD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Kod
        {
            get { return mKod; }
            set { mKod = value; }
        }

        [Alan(AlanAdi = "VD_AD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Ad
        {
            get { return mAd; }
            set { mAd = value; }
        }

        /// <summary>
        /// The four audit columns are nullable and ReadOnly, and neither BuildInsertSql nor
        /// BuildUpdateSql writes them.
        /// </summary>
        [Alan(AlanAdi = "VD_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public string Olusturan
        {
            get { return mOlusturan; }
            set { mOlusturan = value; }
        }

        [Alan(AlanAdi = "VD_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public DateTime Olusturma
        {
            get { return mOlusturma; }
            set { mOlusturma = value; }
        }

        [Alan(AlanAdi = "VD_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public string Guncelleyen
        {
            get { return mGuncelleyen; }
            set { mGuncelleyen = value; }
        }

        [Alan(AlanAdi = "VD_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public DateTime Guncelleme
        {
            get { return mGuncelleme; }
            set { mGuncelleme = value; }
        }

        public string KayitInfo
        {
            get
            {
                return mKayitInfo;
            }
        }

        #endregion

        #region << BASE METODLAR >>

        protected override string BuildInsertSql()
        {

            // The trailing SELECT SCOPE_IDENTITY() returns the new VD_ID in the same batch, as a
            // column named Identity.
            string sCommand = @" INSERT INTO BEY_VD 
                    ( 
				" +
"\n\t\t\t\t\tVD_KOD" +
                        @",  
					" +
"\n\t\t\t\t\tVD_AD\n" +

                    @"
                    ) VALUES ( " +
                          DataUtil.nullOrStr(Kod) +
                        @", " +
                          DataUtil.nullOrStr(Ad) +
                              @") SELECT SCOPE_IDENTITY() AS 'Identity'; ";


            return sCommand;
        }
        protected override string BuildUpdateSql()
        {

            // Changes only Kod and Ad of the row whose VD_ID equals the inherited ID, so ID has to
            // be set, for example by Load, before this runs.
            string sCommand = @" UPDATE BEY_VD SET " +
                          @"  VD_KOD = " +
                            DataUtil.nullOrStr(Kod) +

                            ",  VD_AD = " +
                            DataUtil.nullOrStr(Ad) +

                           " WHERE VD_ID = " + ID + "";


            return sCommand;
        }

        public override int Load(dataTable dTable)
        {
            // Reads only row 0, so a table with several rows loads just the first; the method
            // always returns 0.
            this.mID = dTable.getInt(0, "VD_ID");
            this.mKod = dTable.getStr(0, "VD_KOD");
            this.mAd = dTable.getStr(0, "VD_AD");
            this.mOlusturan = dTable.getStr(0, "VD_OLUSTURAN");
            this.mOlusturma = dTable.getDate(0, "VD_OLUSTURMA");
            this.mGuncelleyen = dTable.getStr(0, "VD_GUNCELLEYEN");
            this.mGuncelleme = dTable.getDate(0, "VD_GUNCELLEME");
            string prefix = "VD_";
            // Joins the four audit values into one text separated by bare carriage returns,
            // rereading the same columns through the prefix.
            this.mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, prefix + "OLUSTURAN") + '\r' +
                                 "Kayıt tarih : " + dTable.getDate(0, prefix + "OLUSTURMA") + '\r' +
                                 "Güncelleyen : " + dTable.getStr(0, prefix + "GUNCELLEYEN") + '\r' +
                                 "Güncelleme  : " + dTable.getDate(0, prefix + "GUNCELLEME");
            return 0;

        }

        /// <summary>
        /// Returns every column and row, unlike SelectSql, which returns only ID and name.
        /// </summary>
        public static string SelectAllSql()
        {
            string ssql = @"SELECT *
                    FROM BEY_VD";
            return ssql;
        }

        public static string SelectSql()
        {
            string ssql = @"SELECT VD_ID, VD_AD
                    FROM BEY_VD";
            return ssql;
        }

        #endregion

        /// <summary>
        /// Performs no checks and always returns 0.
        /// </summary>
        public override int Controls()
        {
            return 0;
        }
    }
}
