/*
 * Maps one row of the GEN_ODALAR table to properties and builds its SQL text. Each property
 * carries an Alan attribute with its column name, nullability and read-only flag. BuildInsertSql
 * and BuildUpdateSql embed the current property values directly in the SQL string. Load fills the
 * fields from the first row of a dataTable and builds a text summary of who created and last
 * updated the record. The connection comes from AppSettings.MainDB, which FrmLogin sets when it
 * loads, and the table, ID, name and prefix overrides give TableBase the column names it needs.
 */
using System;
using System.Data.SqlClient;
using Framework.lib;

namespace Gen.Lib.baseLib
{
	public class OdalarBase : TableBase

	{

		public override DBConnectParams DBConnectParams {get{return AppSettings.MainDB;}}

		public override string TableName { get { return "GEN_ODALAR"; } }
		public override string IDFieldName { get { return "ODA_ID"; } }
		public override string NameFieldName { get { return "ODA_AD"; } }
		/// <summary>
		/// Load adds this prefix to OLUSTURAN, OLUSTURMA, GUNCELLEYEN and GUNCELLEME to build the
		/// audit column names for KayitInfo.
		/// </summary>
		public override string FieldHeader { get { return "ODA_"; } }

        private string mKod;
		/// <summary>
		/// Kod, Ad, Plaka and Aktif are the only columns marked NullIcerebilir = false.
		/// </summary>
		[Alan(AlanAdi = "ODA_KOD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Kod { get {return mKod;}  set { mKod = value;}   }
        private string mAd;
		[Alan(AlanAdi = "ODA_AD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Ad { get {return mAd;}  set { mAd = value;}   }
        private string mKisaAd;
		[Alan(AlanAdi = "ODA_KISA_AD", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string KisaAd { get {return mKisaAd;}  set { mKisaAd = value;}   }
        private string mOrtaAd;
		[Alan(AlanAdi = "ODA_ORTA_AD", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string OrtaAd { get {return mOrtaAd;}  set { mOrtaAd = value;}   }
        private string mUzunAd;
		[Alan(AlanAdi = "ODA_UZUN_AD", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string UzunAd { get {return mUzunAd;}  set { mUzunAd = value;}   }
        private string mPlaka;
		[Alan(AlanAdi = "ODA_PLAKA", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Plaka { get {return mPlaka;}  set { mPlaka = value;}   }
        /// <summary>
        /// The column may hold null, but the property is a plain int, so it is written through
        /// DataUtil.nullOrInt.
        /// </summary>
        private int mTeosId;
		[Alan(AlanAdi = "ODA_TEOS_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int TeosId { get {return mTeosId;}  set { mTeosId = value;}   }
        private int mAktif;
		[Alan(AlanAdi = "ODA_AKTIF", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int Aktif { get {return mAktif;}  set { mAktif = value;}   }

        /// <summary>
        /// The four audit fields are marked ReadOnly. Load reads them, but neither the insert nor
        /// the update SQL writes them.
        /// </summary>
        private string mOlusturan;
		[Alan(AlanAdi = "ODA_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Olusturan { get {return mOlusturan;}  set { mOlusturan = value;}   }
        private DateTime mOlusturma;
		[Alan(AlanAdi = "ODA_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Olusturma { get {return mOlusturma;}  set { mOlusturma = value;}   }
        private string mGuncelleyen;
		[Alan(AlanAdi = "ODA_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Guncelleyen { get {return mGuncelleyen;}  set { mGuncelleyen = value;}   }
        private DateTime mGuncelleme;
		[Alan(AlanAdi = "ODA_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Guncelleme { get {return mGuncelleme;}  set { mGuncelleme = value;}   }

        /// <summary>
        /// There is no setter; only Load assigns this.
        /// </summary>
        private string mKayitInfo;
		public string KayitInfo { get {return mKayitInfo;} }

		/// <summary>
		/// ODA_ID is written from the current ID, strings go through DataUtil.nullOrStr, and Aktif
		/// is written as a bare number. The trailing SELECT SCOPE_IDENTITY() returns the new
		/// identity value as a column named 'Identity' in the same batch.
		/// </summary>
		protected override string BuildInsertSql()
		{
			string str; 
			str = " INSERT INTO GEN_ODALAR \r\n                    " +
					" ( \r\n\t\t\t\t\tODA_ID, " + 
					" \n\t\t\t\t\tODA_KOD, " + 
					" \n\t\t\t\t\tODA_AD, " + 
					" \n\t\t\t\t\tODA_KISA_AD, " + 
					" \n\t\t\t\t\tODA_ORTA_AD, " + 
					" \n\t\t\t\t\tODA_UZUN_AD, " + 
					" \n\t\t\t\t\tODA_PLAKA, " + 
					" \n\t\t\t\t\tODA_TEOS_ID, " + 
					" \n\t\t\t\t\tODA_AKTIF"+
					"\n\r\n                    ) VALUES ( " +
					 ID + ", " +
					 DataUtil.nullOrStr(Kod) + 
					", " +
					 DataUtil.nullOrStr(Ad) + 
					", " +
					 DataUtil.nullOrStr(KisaAd) + 
					", " +
					 DataUtil.nullOrStr(OrtaAd) + 
					", " +
					 DataUtil.nullOrStr(UzunAd) + 
					", " +
					 DataUtil.nullOrStr(Plaka) + 
					", " +
					 DataUtil.nullOrInt(TeosId) + 
					", " +
					 Aktif + 
					"" +
					") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
			return str;
		}

		/// <summary>
		/// Every editable column is rewritten, including ODA_ID set to its own value, for the row
		/// whose ODA_ID equals ID.
		/// </summary>
		protected override string BuildUpdateSql()
		{
			string str; 
			str = " UPDATE GEN_ODALAR" +
					" SET " +
					 " ODA_ID = " + ID +
					 ", " +
					 " ODA_KOD = " + DataUtil.nullOrStr(Kod) + 
					 ", " +
					 " ODA_AD = " + DataUtil.nullOrStr(Ad) + 
					 ", " +
					 " ODA_KISA_AD = " + DataUtil.nullOrStr(KisaAd) + 
					 ", " +
					 " ODA_ORTA_AD = " + DataUtil.nullOrStr(OrtaAd) + 
					 ", " +
					 " ODA_UZUN_AD = " + DataUtil.nullOrStr(UzunAd) + 
					 ", " +
					 " ODA_PLAKA = " + DataUtil.nullOrStr(Plaka) + 
					 ", " +
					 " ODA_TEOS_ID = " + DataUtil.nullOrInt(TeosId) + 
					 ", " +
					 " ODA_AKTIF = " + Aktif + 
				 " WHERE ODA_ID = " + ID + 
					"" ;
			return str;
		}

		/// <summary>
		/// Reads only row 0 of dTable and always returns 0. mID is assigned directly rather than
		/// through a property of this class.
		/// </summary>
		public override int Load(dataTable dTable)
		{
			mID=dTable.getInt(0, "ODA_ID");
			mKod=dTable.getStr(0, "ODA_KOD");
			mAd=dTable.getStr(0, "ODA_AD");
			mKisaAd=dTable.getStr(0, "ODA_KISA_AD");
			mOrtaAd=dTable.getStr(0, "ODA_ORTA_AD");
			mUzunAd=dTable.getStr(0, "ODA_UZUN_AD");
			mPlaka=dTable.getStr(0, "ODA_PLAKA");
			mTeosId=dTable.getInt(0, "ODA_TEOS_ID");
			mAktif=dTable.getInt(0, "ODA_AKTIF");
			mOlusturan=dTable.getStr(0, "ODA_OLUSTURAN");
			mOlusturma=dTable.getDate(0, "ODA_OLUSTURMA");
			mGuncelleyen=dTable.getStr(0, "ODA_GUNCELLEYEN");
			mGuncelleme=dTable.getDate(0, "ODA_GUNCELLEME");

			string fh = FieldHeader;
			// The four lines are joined with '\r' only, and the audit values are read from the
			// table again rather than taken from the fields.
			mKayitInfo = "Kayıt yapan : " +  dTable.getStr(0, fh + "OLUSTURAN") + '\r' +
						   "Kayıt tarih : " + dTable.getDate(0, fh + "OLUSTURMA") + '\r' +
						  "Güncelleyen : " + dTable.getStr(0, fh + "GUNCELLEYEN") + '\r' +
						  "Güncelleme  : " + dTable.getDate(0, fh + "GUNCELLEME");
			return 0;
		}

		/// <summary>
		/// Returns every column with no filter.
		/// </summary>
		public static string SelectAllSql()
		{
			string str = "SELECT *\r\n                    FROM GEN_ODALAR";
			return str;
		}
		/// <summary>
		/// Selects only the ID and name columns, the same ones IDFieldName and NameFieldName
		/// return.
		/// </summary>
		public static string SelectSql()
		{
			string str = "SELECT ODA_ID, ODA_AD\r\n                    FROM GEN_ODALAR";
			return str;
		}

		/// <summary>
		/// Runs no checks and always returns 0.
		/// </summary>
		public override int Controls()
		{
			return 0;
		}
	}

}
