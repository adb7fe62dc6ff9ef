/*
 * Maps one row of BEY_VERGI_KOD onto a TableBase object: a code and description, twelve month
 * columns, SonGun and KacAylik. The overridden properties give the base class the table, the key
 * column and the VK_ prefix. The two Build methods return insert and update SQL text made by
 * string concatenation. Load copies row 0 of a result into the fields and builds KayitInfo.
 * FindByKod looks a record up by its code through the inherited FindByDt.
 */
using System;
using Framework;
using Framework.lib;
using Winform.lib;

namespace Beyan.Lib.baseLib
{
    public class VergiKodBase : TableBase
    {
		private String
		mKod,
		mAciklama,
		mOlusturan,
		mGuncelleyen;

		/// <summary>
		/// Ay1 to Ay12 back twelve parallel columns, VK_AY1 to VK_AY12; like SonGun and KacAylik,
		/// they stay 0 until set or loaded.
		/// </summary>
		private int
		mAy1,
		mAy2,
		mAy3,
		mAy4,
		mAy5,
		mAy6,
		mAy7,
		mAy8,
		mAy9,
		mAy10,
		mAy11,
		mAy12,
		mSonGun,
		mKacAylik;

		private DateTime
		mOlusturma,
		mGuncelleme;

		private String mKayitInfo;

        public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }

        public override string TableName { get { return "BEY_VERGI_KOD"; } }
        public override string IDFieldName { get { return "VK_ID"; } }
        /// <summary>
        /// There is no separate name column, so VK_ID doubles as the name field.
        /// </summary>
        public override string NameFieldName { get { return "VK_ID"; } }
        public override string FieldHeader { get { return "VK_"; } }

		/// <summary>
		/// Kod, Aciklama, the month columns and SonGun are marked as not nullable, while KacAylik
		/// and the audit columns may be null.
		/// </summary>
		[Alan(AlanAdi = "VK_KOD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public String Kod { get { return mKod; } set { mKod = value; } }
		
		[Alan(AlanAdi = "VK_ACIKLAMA", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public String Aciklama { get { return mAciklama; } set { mAciklama = value; } }
		
		[Alan(AlanAdi = "VK_AY1", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay1 { get { return mAy1; } set { mAy1 = value; } }
		
		[Alan(AlanAdi = "VK_AY2", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay2 { get { return mAy2; } set { mAy2 = value; } }
		
		[Alan(AlanAdi = "VK_AY3", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay3 { get { return mAy3; } set { mAy3 = value; } }
		
		[Alan(AlanAdi = "VK_AY4", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay4 { get { return mAy4; } set { mAy4 = value; } }
		
		[Alan(AlanAdi = "VK_AY5", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay5 { get { return mAy5; } set { mAy5 = value; } }
		
		[Alan(AlanAdi = "VK_AY6", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay6 { get { return mAy6; } set { mAy6 = value; } }
		
		[Alan(AlanAdi = "VK_AY7", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay7 { get { return mAy7; } set { mAy7 = value; } }
		
		[Alan(AlanAdi = "VK_AY8", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay8 { get { return mAy8; } set { mAy8 = value; } }
		
		[Alan(AlanAdi = "VK_AY9", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay9 { get { return mAy9; } set { mAy9 = value; } }
		
		[Alan(AlanAdi = "VK_AY10", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay10 { get { return mAy10; } set { mAy10 = value; } }
		
		[Alan(AlanAdi = "VK_AY11", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay11 { get { return mAy11; } set { mAy11 = value; } }
		
		[Alan(AlanAdi = "VK_AY12", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Ay12 { get { return mAy12; } set { mAy12 = value; } }
		
		[Alan(AlanAdi = "VK_SON_GUN", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int SonGun { get { return mSonGun; } set { mSonGun = value; } }
		
		/// <summary>
		/// The audit columns are ReadOnly and left out of the insert and update SQL, so only Load
		/// sets them.
		/// </summary>
		[Alan(AlanAdi = "VK_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public String Olusturan { get { return mOlusturan; } set { mOlusturan = value; } }
		
		[Alan(AlanAdi = "VK_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Olusturma { get { return mOlusturma; } set { mOlusturma = value; } }
		
		[Alan(AlanAdi = "VK_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public String Guncelleyen { get { return mGuncelleyen; } set { mGuncelleyen = value; } }
		
		[Alan(AlanAdi = "VK_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Guncelleme { get { return mGuncelleme; } set { mGuncelleme = value; } }
		
		/// <summary>
		/// KacAylik is declared after the audit columns but is still written by both insert and
		/// update.
		/// </summary>
		[Alan(AlanAdi = "VK_KAC_AYLIK", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int KacAylik { get { return mKacAylik; } set { mKacAylik = value; } }
		
		public String KayitInfo { get { return mKayitInfo; }}

		protected override String BuildInsertSql()
	    {
		    string Sql;
		    Sql = @" INSERT INTO BEY_VERGI_KOD 
                    ( 
					VK_KOD,  
					VK_ACIKLAMA,  
					VK_AY1,  
					VK_AY2,  
					VK_AY3,  
					VK_AY4,  
					VK_AY5,  
					VK_AY6,  
					VK_AY7,  
					VK_AY8,  
					VK_AY9,  
					VK_AY10,  
					VK_AY11,  
					VK_AY12,  
					VK_SON_GUN,  
					VK_KAC_AYLIK 

                    ) VALUES ( " ;
		    // Each value follows the column list in the same order, so a column added or moved in
		    // one place must match in the other.
		    Sql += DataUtil.nullOrStr(Kod);
			Sql += ", ";
            Sql += DataUtil.nullOrStr(Aciklama);
			Sql += ", ";
            // Month values and SonGun are plain ints appended as numbers, so they are never NULL;
            // Ay1 = 1 adds the text 1.
            Sql += Ay1;
			Sql += ", ";
            Sql += Ay2;
			Sql += ", ";
            Sql += Ay3;
			Sql += ", ";
            Sql += Ay4;
			Sql += ", ";
            Sql += Ay5;
			Sql += ", ";
            Sql += Ay6;
			Sql += ", ";
            Sql += Ay7;
			Sql += ", ";
            Sql += Ay8;
			Sql += ", ";
            Sql += Ay9;
			Sql += ", ";
            Sql += Ay10;
			Sql += ", ";
            Sql += Ay11;
			Sql += ", ";
            Sql += Ay12;
			Sql += ", ";
            Sql += SonGun;
			Sql += ", ";
            // KacAylik, the only nullable int, goes through DataUtil.nullOrInt, in the same way
            // the strings go through nullOrStr.
            Sql += DataUtil.nullOrInt(KacAylik);
			// SCOPE_IDENTITY() returns the new VK_ID from the same SQL Server batch.
			Sql += ") SELECT SCOPE_IDENTITY() AS 'Identity'; "; 
            return Sql;
        }
        	
	    protected override String BuildUpdateSql()
	    {
		    string Sql;
		        Sql = @" UPDATE BEY_VERGI_KOD SET "; 
			    Sql += @" VK_KOD = " + DataUtil.nullOrStr(Kod);
			    Sql += @", VK_ACIKLAMA = " + DataUtil.nullOrStr(Aciklama);
			    // As in the insert, month and day values are concatenated directly.
			    Sql += @", VK_AY1 = " + Ay1;
			    Sql += @", VK_AY2 = " + Ay2;
			    Sql += @", VK_AY3 = " + Ay3;
			    Sql += @", VK_AY4 = " + Ay4;
			    Sql += @", VK_AY5 = " + Ay5;
			    Sql += @", VK_AY6 = " + Ay6;
			    Sql += @", VK_AY7 = " + Ay7;
			    Sql += @", VK_AY8 = " + Ay8;
			    Sql += @", VK_AY9 = " + Ay9;
			    Sql += @", VK_AY10 = " + Ay10;
			    Sql += @", VK_AY11 = " + Ay11;
			    Sql += @", VK_AY12 = " + Ay12;
			    Sql += @", VK_SON_GUN = " + SonGun;
			    Sql += @", VK_KAC_AYLIK = " + DataUtil.nullOrInt(KacAylik);
			    // Targets the current ID, so the object must already have been loaded or inserted;
			    // ID 5 gives WHERE VK_ID = 5.
			    Sql += @" WHERE VK_ID = " + ID;
		    return Sql;
	    }
        	
	    public override int Load(dataTable dTable)
	    {
            	
		    // Only row 0 of dTable is read.
		    mID = dTable.getInt(0, "VK_ID");
		    	
		    mKod = dTable.getStr(0,"VK_KOD");
		    	
		    mAciklama = dTable.getStr(0,"VK_ACIKLAMA");
		    	
		    mAy1 = dTable.getInt(0,"VK_AY1");
		    	
		    mAy2 = dTable.getInt(0,"VK_AY2");
		    	
		    mAy3 = dTable.getInt(0,"VK_AY3");
		    	
		    mAy4 = dTable.getInt(0,"VK_AY4");
		    	
		    mAy5 = dTable.getInt(0,"VK_AY5");
		    	
		    mAy6 = dTable.getInt(0,"VK_AY6");
		    	
		    mAy7 = dTable.getInt(0,"VK_AY7");
		    	
		    mAy8 = dTable.getInt(0,"VK_AY8");
		    	
		    mAy9 = dTable.getInt(0,"VK_AY9");
		    	
		    mAy10 = dTable.getInt(0,"VK_AY10");
		    	
		    mAy11 = dTable.getInt(0,"VK_AY11");
		    	
		    mAy12 = dTable.getInt(0,"VK_AY12");
		    	
		    mSonGun = dTable.getInt(0,"VK_SON_GUN");
		    	
		    mOlusturan = dTable.getStr(0,"VK_OLUSTURAN");
		    	
		    mOlusturma = dTable.getDate(0,"VK_OLUSTURMA");
		    	
		    mGuncelleyen = dTable.getStr(0,"VK_GUNCELLEYEN");
		    	
		    mGuncelleme = dTable.getDate(0,"VK_GUNCELLEME");
		    	
		    mKacAylik = dTable.getInt(0,"VK_KAC_AYLIK");
		    



            // KayitInfo re-reads the four audit columns and joins them as labelled lines separated
            // by carriage returns.
            string header = "VK_";
            mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, header + "OLUSTURAN") 
                + '\r' + "Kayıt tarih : " + dTable.getDate(0, header + "OLUSTURMA") 
                + '\r' + "Güncelleyen : " + dTable.getStr(0, header + "GUNCELLEYEN")
                + '\r' + "Güncelleme  : " + dTable.getDate(0, header + "GUNCELLEME");

		    // Always returns 0.
		    return 0;
	    }
        
        public static String SelectAllSql()
	    {
		    // Returns every column of every tax code, with no filter or order.
		    return @"SELECT *
                    FROM BEY_VERGI_KOD";
	    }

	    /// <summary>
	    /// Selects VK_ID twice, as the key and in place of a name column; VergiKod hides this with
	    /// its own query.
	    /// </summary>
	    public static String SelectSql()
	    {
		    return @"SELECT VK_ID, VK_ID
                    FROM BEY_VERGI_KOD";
	    }

        /// <summary>
        /// Performs no checks and always returns 0.
        /// </summary>
        public override int Controls()
        {
            return 0;
        }

        public void FindByKod(String Kod)
        {
            String Where = "";
            // Single quotes in Kod are doubled and a null Kod is treated as empty, so A'B yields
            // VK_KOD = 'A''B'.
            Where = DataUtil.AddWhere( Where, "VK_KOD = '" + (Kod ?? "").Replace("'", "''")  + "'");
            // The finished condition is handed to the inherited FindByDt.
            FindByDt(Where);
        }
    }
}
