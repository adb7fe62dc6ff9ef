/*
 * Maps rows of SYS_TABLO_FIELD to an object by overriding the TableBase hooks for the connection,
 * table name, key column, name column and column prefix. BuildInsertSql and BuildUpdateSql write
 * the five editable columns. The insert also appends SELECT SCOPE_IDENTITY() so the new key comes
 * back in the same batch. Load copies row 0 of a dataTable into the backing fields and builds
 * KayitInfo from the four audit columns.
 */
using System;

namespace Framework.lib.baseLib
{

	///<summary>
	/// SQL Server Tablo Adý : SYS_TABLO_FIELD
	///</summary>
	public class SysTabloFieldBase : TableBase
	{
        
		public override DBConnectParams DBConnectParams
		{
			get
			{
				return AppSettings.MainDB;
			}
		}
        
		public override string TableName
		{
			get
			{
				return "SYS_TABLO_FIELD";
			}
		}

		public override string IDFieldName
		{
			get
			{
				return "FIELD_ID";
			}
		}

		public override string NameFieldName
		{
			get
			{
				return "FIELD_AD";
			}
		}

		/// <summary>
		/// This prefix is shared by the column names. Load joins it with suffixes such as OLUSTURAN
		/// to read the audit columns, so it has to match the real column names.
		/// </summary>
		public override string FieldHeader
		{
			get
			{
				return "FIELD_";
			}
		}
        
		protected override string BuildInsertSql()
	    {
            // Ints are written as literal text and strings go through DataUtil.nullOrStr. The
            // column list and the VALUES list must stay in the same order, because values are
            // matched by position.
            return @" INSERT INTO SYS_TABLO_FIELD 
                    ( 
					FIELD_TABLO_ID,  
					FIELD_AD,  
					FIELD_ACIKLAMA,  
					FIELD_SIRA,  
					FIELD_AKTIF

                    ) VALUES ( " + TabloId + ", " + DataUtil.nullOrStr(Ad) + ", " + DataUtil.nullOrStr(Aciklama) + ", " + Sira + ", " + Aktif + ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
	    }
        
		/// <summary>
		/// Writes the same five columns to the row whose FIELD_ID equals the inherited ID; the
		/// audit columns are not part of the SET list.
		/// </summary>
		protected override string BuildUpdateSql()
	    {
            return @" UPDATE SYS_TABLO_FIELD SET " + " FIELD_TABLO_ID = " + TabloId + ", " + " FIELD_AD = " + DataUtil.nullOrStr(Ad) + ", " + " FIELD_ACIKLAMA = " + DataUtil.nullOrStr(Aciklama) + ", " + " FIELD_SIRA = " + Sira + ", " + " FIELD_AKTIF = " + Aktif + " WHERE FIELD_ID = " + ID;
	    }
        
		#region Alanlar
		private int mTabloId;
		/// <summary>
		/// Each Alan attribute names the property's column and carries its Identity,
		/// NullIcerebilir, ReadOnly and relation settings.
		/// </summary>
		[Alan(AlanAdi="FIELD_TABLO_ID",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public int TabloId
		{ 
			get { return mTabloId; }
			set { mTabloId = value; }
		}
		private string mAd;
		[Alan(AlanAdi="FIELD_AD",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Ad
		{ 
			get { return mAd; }
			set { mAd = value; }
		}
		private string mAciklama;
		[Alan(AlanAdi="FIELD_ACIKLAMA",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Aciklama
		{ 
			get { return mAciklama; }
			set { mAciklama = value; }
		}
		private int mSira;
		[Alan(AlanAdi="FIELD_SIRA",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public int Sira
		{ 
			get { return mSira; }
			set { mSira = value; }
		}
		/// <summary>
		/// Aktif is an int here. It is written as a plain number and Load reads it with getBit.
		/// </summary>
		private int mAktif;
		[Alan(AlanAdi="FIELD_AKTIF",
			 Identity=false, NullIcerebilir=false, ReadOnly=false, RelatedTable="", RelatedField="")]
		public int Aktif
		{ 
			get { return mAktif; }
			set { mAktif = value; }
		}
		/// <summary>
		/// The four audit properties from here on are flagged ReadOnly and nullable. They appear in
		/// neither the insert nor the update text, and Load fills them.
		/// </summary>
		private string mOlusturan;
		[Alan(AlanAdi="FIELD_OLUSTURAN",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Olusturan
		{ 
			get { return mOlusturan; }
			set { mOlusturan = value; }
		}
		private DateTime mOlusturma;
		[Alan(AlanAdi="FIELD_OLUSTURMA",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Olusturma
		{ 
			get { return mOlusturma; }
			set { mOlusturma = value; }
		}
		private string mGuncelleyen;
		[Alan(AlanAdi="FIELD_GUNCELLEYEN",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Guncelleyen
		{ 
			get { return mGuncelleyen; }
			set { mGuncelleyen = value; }
		}
		private DateTime mGuncelleme;
		[Alan(AlanAdi="FIELD_GUNCELLEME",
			 Identity=false, NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Guncelleme
		{ 
			get { return mGuncelleme; }
			set { mGuncelleme = value; }
		}
		#endregion

		/// <summary>
		/// Stays null until Load runs.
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
		/// Both select helpers return a statement with no WHERE clause. SelectSql limits the
		/// columns to the key and the name.
		/// </summary>
		public static string SelectAllSql()
		{
            string sql = @"SELECT *
                    FROM SYS_TABLO_FIELD";
			return sql;
		}

		public static string SelectSql()
		{
			string sql = @"SELECT FIELD_ID, FIELD_AD
                    FROM SYS_TABLO_FIELD";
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
		public override int Load(dataTable dTable)
		{
			// Every value comes from row 0. mID is the inherited key field and is not declared in
			// this class.
			mID = dTable.getInt(0, "FIELD_ID");
			mTabloId = dTable.getInt(0, "FIELD_TABLO_ID");
			mAd = dTable.getStr(0, "FIELD_AD");
			mAciklama = dTable.getStr(0, "FIELD_ACIKLAMA");
			mSira = dTable.getInt(0, "FIELD_SIRA");
			mAktif = dTable.getBit(0, "FIELD_AKTIF");
			mOlusturan = dTable.getStr(0, "FIELD_OLUSTURAN");
			mOlusturma = dTable.getDate(0, "FIELD_OLUSTURMA");
			mGuncelleyen = dTable.getStr(0, "FIELD_GUNCELLEYEN");
			mGuncelleme = dTable.getDate(0, "FIELD_GUNCELLEME");


            string field_ =  FieldHeader;
			// The audit columns are read again through FieldHeader to build four display lines
			// separated by a bare carriage return. The dates are turned into text by
			// concatenation, so they use the current culture's format.
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, field_ + "OLUSTURAN") + '\r' + 
				"Kayıt tarih : " + dTable.getDate(0, field_ + "OLUSTURMA") + '\r' + 
				"Güncelleyen : " + dTable.getStr(0, field_ + "GUNCELLEYEN") + '\r' + 
				"Güncelleme  : " + dTable.getDate(0, field_ + "GUNCELLEME");
			return 0;
		}
        #region ending

		#endregion

	}
}
