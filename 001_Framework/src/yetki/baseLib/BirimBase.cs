/*
 * Maps one SYS_BIRIM row onto a TableBase record and describes each column through Alan
 * attributes. Load fills the fields from row 0 of a dataTable and builds the KayitInfo summary.
 * BuildInsertSql and BuildUpdateSql write only the parent unit, oda and name back, as concatenated
 * SQL. The audit columns are read by Load but never written, which matches their ReadOnly=true
 * attributes.
 */
using System;
using Framework.lib;


namespace Framework.yetki.baseLib
{
	public class BirimBase : TableBase
	{
		public static DBObject DBStatic;		
		
		private int mUstBirimId;			
		private int mOdaId;			
		private string mAd;			
		private string mOlusturan;			
		private DateTime mOlusturma;			
		private string mGuncelleyen;			
		private DateTime mGuncelleme;					
		/// <summary>
		/// Audit summary with no setter; only Load fills it.
		/// </summary>
		private string mKayitInfo;
				
		
		public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }		
		public override string TableName { get { return "SYS_BIRIM"; } } 
		public override string IDFieldName { get { return "BIRIM_ID"; } }
		public override string NameFieldName { get { return "BIRIM_AD"; } }
		public override string FieldHeader { get { return "BIRIM_"; } }
		
		/// <summary>
		/// The parent reference points back into SYS_BIRIM, so units form a tree within the same
		/// table.
		/// </summary>
		[Alan(AlanAdi="BIRIM_UST_BIRIM_ID", Identity = false, NullIcerebilir = true, ReadOnly=false, RelatedTable="SYS_BIRIM", RelatedField="BIRIM_ID")]		
		public int UstBirimId
		{
			get { return mUstBirimId;}
			set { {mUstBirimId = value;}}
		}
		
		[Alan(AlanAdi="BIRIM_ODA_ID", Identity = false, NullIcerebilir = false, ReadOnly=false, RelatedTable="SYS_ODA", RelatedField="ODA_ID")]		
		public int OdaId
		{
			get { return mOdaId;}
			set { {mOdaId = value;}}
		}
		
		[Alan(AlanAdi="BIRIM_AD", Identity = false, NullIcerebilir = false, ReadOnly=false, RelatedTable="", RelatedField="")]		
		public string Ad
		{
			get { return mAd;}
			set { {mAd = value;}}
		}
		
		[Alan(AlanAdi="BIRIM_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public string Olusturan
		{
			get { return mOlusturan;}
			set { {mOlusturan = value;}}
		}
		
		[Alan(AlanAdi="BIRIM_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public DateTime Olusturma
		{
			get { return mOlusturma;}
			set { {mOlusturma = value;}}
		}
		
		[Alan(AlanAdi="BIRIM_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public string Guncelleyen
		{
			get { return mGuncelleyen;}
			set { {mGuncelleyen = value;}}
		}
		
		[Alan(AlanAdi="BIRIM_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly=true, RelatedTable="", RelatedField="")]		
		public DateTime Guncelleme
		{
			get { return mGuncelleme;}
			set { {mGuncelleme = value;}}
		}
		
		public string KayitInfo
		{
			get { return mKayitInfo;}
		}
		
		/// <summary>
		/// The trailing SELECT SCOPE_IDENTITY() returns the new BIRIM_ID in the same batch, as a
		/// column named Identity. OdaId is written as a raw number, and the other two values go
		/// through DataUtil helpers.
		/// </summary>
		protected override string BuildInsertSql()
		{
			return @" INSERT INTO SYS_BIRIM 
                    ( 
					BIRIM_UST_BIRIM_ID,  
					BIRIM_ODA_ID,  
					BIRIM_AD

                    ) VALUES ( " + 
					DataUtil.nullOrInt(UstBirimId) + ", " + 
					OdaId + ", " + 
					DataUtil.nullOrStr(Ad) + 
                                   ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
		}

		/// <summary>
		/// Updates the row whose BIRIM_ID equals the inherited ID, so ID must already be set, for
		/// example by Load.
		/// </summary>
		protected override string BuildUpdateSql()
		{
			return @" UPDATE SYS_BIRIM SET " + 
			" BIRIM_UST_BIRIM_ID = " + DataUtil.nullOrInt(UstBirimId) + ", " +
			" BIRIM_ODA_ID = " + OdaId + ", " +
			" BIRIM_AD = " + DataUtil.nullOrStr(Ad) +
			" WHERE BIRIM_ID = " + ID;
		}

		/// <summary>
		/// Only row 0 is read, so the table must hold at least one row; the key goes into the
		/// inherited mID.
		/// </summary>
		public override int Load(dataTable dTable)
		{			
			mID = dTable.getInt(0, "BIRIM_ID");
			mUstBirimId = dTable.getInt(0, "BIRIM_UST_BIRIM_ID");
			mOdaId = dTable.getInt(0, "BIRIM_ODA_ID");
			mAd = dTable.getStr(0, "BIRIM_AD");
			mOlusturan = dTable.getStr(0, "BIRIM_OLUSTURAN");
			mOlusturma = dTable.getDate(0, "BIRIM_OLUSTURMA");
			mGuncelleyen = dTable.getStr(0, "BIRIM_GUNCELLEYEN");
			mGuncelleme = dTable.getDate(0, "BIRIM_GUNCELLEME");
			
			// The four audit values are joined into labelled lines separated by carriage returns.
			string preField = "BIRIM_";
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, preField + "OLUSTURAN") + '\r' +
				"Kayıt tarih : " + dTable.getDate(0, preField + "OLUSTURMA") + '\r' +
				"Güncelleyen : " + dTable.getStr(0, preField + "GUNCELLEYEN") + '\r' +
				"Güncelleme  : " + dTable.getDate(0, preField + "GUNCELLEME");

			return 0;
		}

		public static string SelectAllSql()
		{
			return @"SELECT *
                    FROM SYS_BIRIM";
		}

		/// <summary>
		/// Returns the key and name columns that IDFieldName and NameFieldName point to.
		/// </summary>
		public static string SelectSql()
		{
			return @"SELECT BIRIM_ID, BIRIM_AD
                    FROM SYS_BIRIM";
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
