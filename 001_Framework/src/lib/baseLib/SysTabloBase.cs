/*
 * Maps the SYS_TABLO table onto a TableBase record, with each Alan attribute tying a property to
 * its column. The overrides name the table, the TABLO_ID key, the name column and the main
 * connection. The SQL builders write only the name and description. Creator and update audit
 * columns are read by Load but never written here. ID, Save and FindByDt from TableBase drive
 * these members.
 */
using System;
using System.Data.SqlClient;
using Framework.lib;

namespace Framework.lib.baseLib
{
    public class SysTabloBase : TableBase
    {

        #region Class members
		/// <summary>
		/// Backing fields filled by Load; only mAd and mAciklama reach the database through the SQL
		/// builders.
		/// </summary>
		private string mAd;
        private string mAciklama;
        private string mOlusturan;
        private DateTime mOlusturma;
        private string mGuncelleyen;
        private DateTime mGuncelleme;
		private string mKayitInfo;
        public override DBConnectParams DBConnectParams
        {
            get { return AppSettings.MainDB; }
        }
        public override string TableName
        {
            get { return "SYS_TABLO"; }
        }
        public override string IDFieldName
        {
            get { return "TABLO_ID"; }
        }
        public override string NameFieldName
        {
            get { return "TABLO_AD"; }
        }
        public override string FieldHeader
        {
            // Column prefix. Load joins it to the audit names, so "TABLO_" + "OLUSTURAN" gives
            // TABLO_OLUSTURAN, and classControl uses it in its error text.
            get { return "TABLO_"; }
        }
        #endregion

		#region Basic Class Properties

        /// <summary>
        /// NullIcerebilir false makes classControl reject the save when Ad is empty; Aciklama below
        /// carries the same rule.
        /// </summary>
        [Alan(AlanAdi = "TABLO_AD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Ad
        {
            get { return mAd; }
            set { mAd = value; }
        }

        [Alan(AlanAdi = "TABLO_ACIKLAMA", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
        public string Aciklama
        {
            get { return mAciklama; }
            set { mAciklama = value; }
        }

        /// <summary>
        /// The four audit properties allow nulls and are marked ReadOnly, and the insert and update
        /// SQL leave their columns out.
        /// </summary>
        [Alan(AlanAdi = "TABLO_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public string Olusturan
        {
            get { return mOlusturan; }
            set { mOlusturan = value; }
        }
        
        [Alan(AlanAdi = "TABLO_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public DateTime Olusturma
        {
            get { return mOlusturma; }
            set { mOlusturma = value; }
        }

        [Alan(AlanAdi = "TABLO_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public string Guncelleyen
        {
            get { return mGuncelleyen; }
            set { mGuncelleyen = value; }
        }
        
        [Alan(AlanAdi = "TABLO_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
        public DateTime Guncelleme
        {
            get { return mGuncelleme; }
            set { mGuncelleme = value; }
        }
		/// <summary>
		/// Has no setter, so Clear and CopyClass skip it; only Load sets it.
		/// </summary>
		public string KayitInfo
        {
            get { return mKayitInfo; }
        }

		#endregion


        #region Standard Class Methods


        protected override string BuildInsertSql()
        {
            // The trailing SELECT SCOPE_IDENTITY() returns the new TABLO_ID, which TableBase.save
            // reads with ExecuteScalar and stores in mID.
            string StrJoin = " INSERT INTO SYS_TABLO \r\n                    ( \r\n\t\t\t\t\tTABLO_AD,  \n\t\t\t\t\tTABLO_ACIKLAMA\n\r\n                    ) VALUES ( " + 
			
            DataUtil.nullOrStr( Ad) + ", " + 
            DataUtil.nullOrStr( Aciklama) +
			") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
		
            return StrJoin;
        }

        protected override string BuildUpdateSql()
        {
            // Keyed on the current ID; save calls this only when mID is nonzero, and the audit
            // columns are left as they are.
            string StrJoin = " UPDATE SYS_TABLO SET " + 
                	" TABLO_AD = " + DataUtil.nullOrStr( Ad) + ", " +
	" TABLO_ACIKLAMA = " + DataUtil.nullOrStr( Aciklama)  + " WHERE TABLO_ID = " + ID;
		
            return StrJoin;
        }


        public override int Load(dataTable dTable)
        {
    			
	// Reads row 0 only, and mID is taken from that row, so the key matches the row actually
	// returned.
	mID = dTable.getInt( 0, "TABLO_ID" );
	mAd = dTable.getStr( 0, "TABLO_AD" );
	mAciklama = dTable.getStr( 0, "TABLO_ACIKLAMA" );
	mOlusturan = dTable.getStr( 0, "TABLO_OLUSTURAN" );
	mOlusturma = dTable.getDate( 0, "TABLO_OLUSTURMA" );
	mGuncelleyen = dTable.getStr( 0, "TABLO_GUNCELLEYEN" );
	mGuncelleme = dTable.getDate( 0, "TABLO_GUNCELLEME" );
	// Summary text built from the same audit columns, one item per line separated by '\r'; dates
	// appear in their default string form.
	mKayitInfo = "Kayıt yapan : " + dTable.getStr(0,FieldHeader + "OLUSTURAN") + '\r' + "Kayıt tarih : " + dTable.getDate(0,FieldHeader + "OLUSTURMA") + '\r' + "Güncelleyen : " + dTable.getStr(0,FieldHeader + "GUNCELLEYEN") + '\r' + "Güncelleme  : " + dTable.getDate(0,FieldHeader + "GUNCELLEME");

 
            return 0;
        }

        public static string SelectAllSql()
        {
            string sqlString = "SELECT *\r\n                    FROM SYS_TABLO";
            return sqlString;
        }

        public static string SelectSql()
        {
            // Key and name columns only, unlike SelectAllSql.
            string sqlString = "SELECT TABLO_ID, TABLO_AD\r\n                    FROM SYS_TABLO";
            return sqlString;
        }

        public override int Controls()
        {
            // No rules beyond the required-field check in classControl.
            return 0;
        }

        public void FindByAd(string Ad)
        {
            string sql = "";
            // Apostrophes are doubled so the name stays one SQL literal: ab'c becomes 'ab''c'. A
            // null name searches for an empty one.
            string whereSql = "TABLO_AD = '" + (Ad ?? "").Replace("'", "''") + "'";
            whereSql = DataUtil.AddWhere(sql, whereSql);

            this.FindByDt(whereSql);

        }
		#endregion
    }
}
