/*
 * Maps one row of SYS_BIRIM_UYE onto a TableBase record. The overrides name the table, key column
 * and column prefix, and the Alan attributes give each column's name, nullability, read-only flag
 * and related table. Load fills the fields from row 0 of a dataTable, and BuildInsertSql and
 * BuildUpdateSql turn the current property values back into SQL text by concatenation. The four
 * audit columns (creator, creation date, updater, update date) are read but never written, which
 * matches their ReadOnly=true attributes.
 */
using System;
using Framework.lib;




namespace Framework.lib.baseLib
{
	public class BirimUyeBase : TableBase
	{		
		public static DBObject DBStatic;		
		
		private int mBirimId;			
		private int mGorevTipId;			
		private int mTabloId;			
		private int mKartId;			
		private int mAktif;			
		private string mOlusturan;			
		private DateTime mOlusturma;			
		private string mGuncelleyen;			
		private DateTime mGuncelleme;			
		private string mAd;					
		/// <summary>
		/// Audit summary with no setter; only Load fills it.
		/// </summary>
		private string mKayitInfo;
		
		public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }
		public override string TableName { get { return "SYS_BIRIM_UYE"; } } 		
		public override string IDFieldName { get { return "BIRIMUYE_ID"; } }
		/// <summary>
		/// The name column is the unit id, so SelectSql's two columns are the key and this value.
		/// </summary>
		public override string NameFieldName { get { return "BIRIMUYE_BIRIM_ID"; } }
		public override string FieldHeader { get { return "BIRIMUYE_"; } }
		
		[Alan(AlanAdi="BIRIMUYE_BIRIM_ID", Identity = false, NullIcerebilir = true, ReadOnly=false, RelatedTable="SYS_BIRIM", RelatedField="BIRIM_ID")]		
		public int BirimId
		{
			get { return mBirimId;}
			set { {mBirimId = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_GOREV_TIP_ID", Identity = false, NullIcerebilir = false, ReadOnly=false, RelatedTable="SYS_GOREV_TIP", RelatedField="GOREV_TIP_ID")]		
		public int GorevTipId
		{
			get { return mGorevTipId;}
			set { {mGorevTipId = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_TABLO_ID", Identity = false, NullIcerebilir = false, ReadOnly=false, RelatedTable="", RelatedField="")]		
		public int TabloId
		{
			get { return mTabloId;}
			set { {mTabloId = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_KART_ID", Identity = false, NullIcerebilir = false, ReadOnly=false, RelatedTable="", RelatedField="")]		
		public int KartId
		{
			get { return mKartId;}
			set { {mKartId = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_AKTIF", Identity = false, NullIcerebilir = false, ReadOnly=false, RelatedTable="", RelatedField="")]		
		public int Aktif
		{
			get { return mAktif;}
			set { {mAktif = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public string Olusturan
		{
			get { return mOlusturan;}
			set { {mOlusturan = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public DateTime Olusturma
		{
			get { return mOlusturma;}
			set { {mOlusturma = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public string Guncelleyen
		{
			get { return mGuncelleyen;}
			set { {mGuncelleyen = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public DateTime Guncelleme
		{
			get { return mGuncelleme;}
			set { {mGuncelleme = value;}}
		}
		
		[Alan(AlanAdi="BIRIMUYE_AD", Identity = false, NullIcerebilir = true, ReadOnly=false, RelatedTable="", RelatedField="")]		
		public string Ad
		{
			get { return mAd;}
			set { {mAd = value;}}
		}
		
		public string KayitInfo
		{
			get { return mKayitInfo;}
		}
		
		/// <summary>
		/// Only the six writable columns are inserted. The trailing SELECT SCOPE_IDENTITY() in the
		/// same batch returns the new BIRIMUYE_ID as a column named Identity. BirimId and Ad go
		/// through DataUtil helpers, while the other ints are written as raw numbers, so a
		/// GorevTipId of 3 appears as 3.
		/// </summary>
		protected override string BuildInsertSql()
		{
			return @" INSERT INTO SYS_BIRIM_UYE 
                    ( 
					BIRIMUYE_BIRIM_ID,  
					BIRIMUYE_GOREV_TIP_ID,  
					BIRIMUYE_TABLO_ID,  
					BIRIMUYE_KART_ID,  
					BIRIMUYE_AKTIF,  
					BIRIMUYE_AD 

                    ) VALUES ( " + 
					DataUtil.nullOrInt(BirimId) + ", " + 
					GorevTipId + ", " + 
					TabloId + ", " + 
					KartId + ", " + 
					Aktif + ", " + 
					DataUtil.nullOrStr(Ad) + 
                                   ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
		}


		/// <summary>
		/// Writes the same six columns as the insert, on the row whose BIRIMUYE_ID equals the
		/// inherited ID, so ID must already be set, for example by Load.
		/// </summary>
		protected override string BuildUpdateSql()
		{
			return @" UPDATE SYS_BIRIM_UYE SET " + 
			" BIRIMUYE_BIRIM_ID = " + DataUtil.nullOrInt(BirimId) + ", " +
			" BIRIMUYE_GOREV_TIP_ID = " + GorevTipId + ", " +
			" BIRIMUYE_TABLO_ID = " + TabloId + ", " +
			" BIRIMUYE_KART_ID = " + KartId + ", " +
			" BIRIMUYE_AKTIF = " + Aktif + ", " +
			" BIRIMUYE_AD = " + DataUtil.nullOrStr(Ad) +
			" WHERE BIRIMUYE_ID = " + ID;
		}

		/// <summary>
		/// Reads only row 0 of dTable, so the table must hold at least one row; the key goes into
		/// the inherited mID.
		/// </summary>
		public override int Load(dataTable dTable)
		{			
			mID = dTable.getInt(0, "BIRIMUYE_ID");
			mBirimId = dTable.getInt(0, "BIRIMUYE_BIRIM_ID");
			mGorevTipId = dTable.getInt(0, "BIRIMUYE_GOREV_TIP_ID");
			mTabloId = dTable.getInt(0, "BIRIMUYE_TABLO_ID");
			mKartId = dTable.getInt(0, "BIRIMUYE_KART_ID");
			mAktif = dTable.getInt(0, "BIRIMUYE_AKTIF");
			mOlusturan = dTable.getStr(0, "BIRIMUYE_OLUSTURAN");
			mOlusturma = dTable.getDate(0, "BIRIMUYE_OLUSTURMA");
			mGuncelleyen = dTable.getStr(0, "BIRIMUYE_GUNCELLEYEN");
			mGuncelleme = dTable.getDate(0, "BIRIMUYE_GUNCELLEME");
			mAd = dTable.getStr(0, "BIRIMUYE_AD");
			
			// KayitInfo joins the four audit values into four labelled lines separated by carriage
			// returns.
			string preField = "BIRIMUYE_";
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, preField + "OLUSTURAN") + '\r' +
				"Kayıt tarih : " + dTable.getDate(0, preField + "OLUSTURMA") + '\r' +
				"Güncelleyen : " + dTable.getStr(0, preField + "GUNCELLEYEN") + '\r' +
				"Güncelleme  : " + dTable.getDate(0, preField + "GUNCELLEME");
				

			return 0;
		}

		/// <summary>
		/// Selects every column, which Load needs because it reads its columns by name.
		/// </summary>
		public static string SelectAllSql()
		{
			return @"SELECT *
                    FROM SYS_BIRIM_UYE";
		}

		public static string SelectSql()
		{
			return @"SELECT BIRIMUYE_ID, BIRIMUYE_BIRIM_ID
                    FROM SYS_BIRIM_UYE";
		}

		/// <summary>
		/// Performs no validation and always returns 0.
		/// </summary>
		public override int Controls()
		{
			return 0;
		}
	}
}
