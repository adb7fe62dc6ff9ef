/*
 * Maps one GEN_ILCE row onto typed properties whose AlanAttribute metadata names each column, its
 * nullability and any related table. BuildInsertSql and BuildUpdateSql concatenate the five
 * editable columns into SQL text and never write the four audit columns. Load fills the backing
 * fields from the first row of a dataTable, including the inherited mID, and builds KayitInfo from
 * the audit columns. BuildUpdateSql filters on the inherited ID.
 */
using System; 
using Framework.lib; 
using System.Data.SqlClient; 
namespace  Gen.Lib.baseLib
{
	public class IlceBase : TableBase
	{
		public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }
		public override string TableName { get { return "GEN_ILCE";}}
		public override string IDFieldName { get { return "ILCE_ID";}}
		/// <summary>
		/// The name column is ILCE_ID, the same as the ID column, so SelectSql returns it twice.
		/// </summary>
		public override string NameFieldName { get { return "ILCE_ID";}}
		/// <summary>
		/// Load prepends this prefix to build the audit column names, such as ILCE_OLUSTURAN.
		/// </summary>
		public override string FieldHeader { get { return "ILCE_";}}


		private string  mKod;
		[AlanAttribute(AlanAdi="ILCE_KOD",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Kod { get {return mKod;} set {mKod = value; } }

		private string  mIlKod;
		[AlanAttribute(AlanAdi="ILCE_IL_KOD",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="GEN_IL", RelatedField="IL_KOD")]
		public string IlKod { get {return mIlKod;} set {mIlKod = value; } }

		private string  mAd;
		[AlanAttribute(AlanAdi="ILCE_AD",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Ad { get {return mAd;} set {mAd = value; } }

		/// <summary>
		/// Aktif is written as bare integer text in both SQL builders, so an unset value is stored
		/// as 0.
		/// </summary>
		private int  mAktif;
		[AlanAttribute(AlanAdi="ILCE_AKTIF",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="", RelatedField="")]
		public int Aktif { get {return mAktif;} set {mAktif = value; } }

		/// <summary>
		/// The column allows null but the int field cannot hold it; the SQL builders pass it
		/// through DataUtil.nullOrInt instead of writing it raw.
		/// </summary>
		private int  mBolgeId;
		[AlanAttribute(AlanAdi="ILCE_BOLGE_ID",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public int BolgeId { get {return mBolgeId;} set {mBolgeId = value; } }

		/// <summary>
		/// The four audit properties are ReadOnly, appear in neither SQL builder, and only Load
		/// sets them.
		/// </summary>
		private string  mOlusturan;
		[AlanAttribute(AlanAdi="ILCE_OLUSTURAN",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Olusturan { get {return mOlusturan;} set {mOlusturan = value; } }

		private DateTime mOlusturma;
		[AlanAttribute(AlanAdi="ILCE_OLUSTURMA",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Olusturma { get {return mOlusturma;} set {mOlusturma = value; } }

		private string  mGuncelleyen;
		[AlanAttribute(AlanAdi="ILCE_GUNCELLEYEN",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Guncelleyen { get {return mGuncelleyen;} set {mGuncelleyen = value; } }

		private DateTime mGuncelleme;
		[AlanAttribute(AlanAdi="ILCE_GUNCELLEME",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Guncelleme { get {return mGuncelleme;} set {mGuncelleme = value; } }

		#region Auto Generated Methods
		/// <summary>
		/// This stays null until Load assigns it.
		/// </summary>
		public string KayitInfo { get { return mKayitInfo; } }

		private string mKayitInfo;

		#region Sql Methods

		/// <summary>
		/// get insert command
		/// </summary>
		/// <returns>command string for insert record</returns>
		protected override string BuildInsertSql()
		{
			// Column order here must match the VALUES order below: KOD, IL_KOD, AD, AKTIF,
			// BOLGE_ID.
			string sqlStr = " INSERT INTO GEN_ILCE \r\n";
			sqlStr +="                    ( \r\n";
			
						sqlStr +="\t\t\t\t\tILCE_KOD,  \n";
						sqlStr +="\t\t\t\t\tILCE_IL_KOD,  \n";
						sqlStr +="\t\t\t\t\tILCE_AD,  \n";
						sqlStr +="\t\t\t\t\tILCE_AKTIF,  \n";
						sqlStr +="\t\t\t\t\tILCE_BOLGE_ID\n";
			sqlStr +="\r\n";
			sqlStr +="                    ) VALUES ( ";
			
						sqlStr += DataUtil.nullOrStr(Kod) +", ";
						sqlStr += DataUtil.nullOrStr(IlKod) +", ";
						sqlStr += DataUtil.nullOrStr(Ad) +", ";
						sqlStr += Aktif +", ";
						// SELECT SCOPE_IDENTITY() returns the identity created by this insert, in
						// a column named Identity.
						sqlStr += DataUtil.nullOrInt(BolgeId) +") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
			
			return sqlStr;
		}

		/// <summary>
		/// get Update command
		/// </summary>
		/// <returns>command string for update </returns>
		protected override string BuildUpdateSql()
		{
			string sqlStr = " UPDATE GEN_ILCE SET ";
			
						// String columns go through DataUtil.nullOrStr, and the integer Aktif is
						// appended unquoted.
						sqlStr +=  " ILCE_KOD = "+ DataUtil.nullOrStr(Kod) +", ";
						sqlStr +=  " ILCE_IL_KOD = "+ DataUtil.nullOrStr(IlKod) +", ";
						sqlStr +=  " ILCE_AD = "+ DataUtil.nullOrStr(Ad) +", ";
						sqlStr +=  " ILCE_AKTIF = "+ Aktif +", ";
						sqlStr +=  " ILCE_BOLGE_ID = "+ DataUtil.nullOrInt(BolgeId) ;
						
			// Only the row whose ILCE_ID equals the inherited ID is changed.
			sqlStr += " WHERE ILCE_ID = "+ ID;
			return sqlStr;
		}
		#endregion // Sql Methods


		/// <summary>
		/// Sinifi tablonun ilk satirindaki degerlerle setler.
		/// </summary>
		/// <param name="dTable">okunan kayit</param>
		public override int Load(dataTable dTable)
		{
			// Every value comes from row 0; any further rows are ignored.
			mID = dTable.getInt(0,"ILCE_ID");
			mKod = dTable.getStr(0,"ILCE_KOD");
			mIlKod = dTable.getStr(0,"ILCE_IL_KOD");
			mAd = dTable.getStr(0,"ILCE_AD");
			mAktif = dTable.getInt(0,"ILCE_AKTIF");
			mBolgeId = dTable.getInt(0,"ILCE_BOLGE_ID");
			mOlusturan = dTable.getStr(0,"ILCE_OLUSTURAN");
			mOlusturma = dTable.getDate(0,"ILCE_OLUSTURMA");
			mGuncelleyen = dTable.getStr(0,"ILCE_GUNCELLEYEN");
			mGuncelleme = dTable.getDate(0,"ILCE_GUNCELLEME");

			// kadi + "GUNCELLEME" becomes "ILCE_GUNCELLEME", so the audit columns already read
			// above are read again for the text.
			string kadi = FieldHeader;
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0,kadi + "OLUSTURAN")+'\r'
				+"Kayıt tarih : " + dTable.getDate(0,kadi + "OLUSTURMA")+'\r'
				+"Güncelleyen : " + dTable.getStr(0,kadi + "GUNCELLEYEN")+'\r'
				+"Güncelleme  : " + dTable.getDate(0,kadi + "GUNCELLEME");

			// The result is always 0.
			return 0;
		}

		public static string SelectAllSql()
		{
			// SELECT * includes the audit columns that Load reads.
			string sqlStr = "SELECT *\r\n                    FROM GEN_ILCE";
			return sqlStr;
		}
		public static string SelectSql()
		{
			string sqlStr = "SELECT ILCE_ID, ILCE_ID\r\n                    FROM GEN_ILCE";
			return sqlStr;
		}
		#endregion  // Auto Generated Methods

		public override int Controls()
		{
			// No checks are made; 0 is always returned.
			return 0;
		}
	}
}
