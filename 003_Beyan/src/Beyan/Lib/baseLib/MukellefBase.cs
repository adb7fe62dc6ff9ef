/*
 * Maps one BEY_MUKELLEF row onto typed properties whose AlanAttribute metadata names each column,
 * its nullability and any related table. BuildInsertSql and BuildUpdateSql turn the current
 * property values into SQL text by concatenation, covering the thirteen editable columns and never
 * writing the four audit columns. Load copies the first row of a dataTable into the backing
 * fields, including the inherited mID, and composes KayitInfo from the audit columns.
 * BuildUpdateSql filters on the inherited ID.
 */
using System; 
using Framework.lib; 
using System.Data.SqlClient; 

namespace  Beyan.Lib.baseLib
{
	public class MukellefBase : TableBase
	{
		/// <summary>
		/// Every query for this class goes through the AppSettings.MainDB connection settings.
		/// </summary>
		public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }
		public override string TableName { get { return "BEY_MUKELLEF";}}
		public override string IDFieldName { get { return "MKL_ID";}}
		/// <summary>
		/// The name column is the ID column itself, which is why SelectSql lists MKL_ID twice.
		/// </summary>
		public override string NameFieldName { get { return "MKL_ID";}}
		/// <summary>
		/// Load prepends this prefix to build the audit column names, so it must match the MKL_
		/// column names.
		/// </summary>
		public override string FieldHeader { get { return "MKL_";}}


		/// <summary>
		/// An int cannot hold null, so an unset UyeId is 0, and BuildInsertSql and BuildUpdateSql
		/// write that 0 rather than NULL.
		/// </summary>
		private int  mUyeId;
		[AlanAttribute(AlanAdi="MKL_UYE_ID",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="BEY_UYE", RelatedField="UYE_ID")]
		public int UyeId { get {return mUyeId;} set {mUyeId = value; } }

		private string  mVdKod;
		[AlanAttribute(AlanAdi="MKL_VD_KOD",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="BEY_VD", RelatedField="VD_KOD")]
		public string VdKod { get {return mVdKod;} set {mVdKod = value; } }

		private string  mVdNo;
		[AlanAttribute(AlanAdi="MKL_VD_NO",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string VdNo { get {return mVdNo;} set {mVdNo = value; } }

		private string  mUnvan;
		[AlanAttribute(AlanAdi="MKL_UNVAN",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Unvan { get {return mUnvan;} set {mUnvan = value; } }

		private string  mTcKimlikNo;
		[AlanAttribute(AlanAdi="MKL_TC_KIMLIK_NO",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string TcKimlikNo { get {return mTcKimlikNo;} set {mTcKimlikNo = value; } }

		private string  mSgkNo;
		[AlanAttribute(AlanAdi="MKL_SGK_NO",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string SgkNo { get {return mSgkNo;} set {mSgkNo = value; } }

		private string  mGsm;
		[AlanAttribute(AlanAdi="MKL_GSM",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Gsm { get {return mGsm;} set {mGsm = value; } }

		private string  mTel;
		[AlanAttribute(AlanAdi="MKL_TEL",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Tel { get {return mTel;} set {mTel = value; } }

		private string  mEposta;
		[AlanAttribute(AlanAdi="MKL_EPOSTA",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Eposta { get {return mEposta;} set {mEposta = value; } }

		private string  mAdres;
		[AlanAttribute(AlanAdi="MKL_ADRES",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Adres { get {return mAdres;} set {mAdres = value; } }

		private string  mIlceKod;
		[AlanAttribute(AlanAdi="MKL_ILCE_KOD",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="GEN_ILCE", RelatedField="ILCE_KOD")]
		public string IlceKod { get {return mIlceKod;} set {mIlceKod = value; } }

		private string  mIlKod;
		[AlanAttribute(AlanAdi="MKL_IL_KOD",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="GEN_IL", RelatedField="IL_KOD")]
		public string IlKod { get {return mIlKod;} set {mIlKod = value; } }

		private string  mPk;
		[AlanAttribute(AlanAdi="MKL_PK",Identity=false,NullIcerebilir=true,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Pk { get {return mPk;} set {mPk = value; } }

		/// <summary>
		/// The four audit properties are marked ReadOnly and appear in neither SQL builder, so only
		/// Load sets them from the database.
		/// </summary>
		private string  mOlusturan;
		[AlanAttribute(AlanAdi="MKL_OLUSTURAN",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Olusturan { get {return mOlusturan;} set {mOlusturan = value; } }

		/// <summary>
		/// DateTime is a value type, so before Load this holds DateTime.MinValue even though the
		/// column allows null.
		/// </summary>
		private DateTime mOlusturma;
		[AlanAttribute(AlanAdi="MKL_OLUSTURMA",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Olusturma { get {return mOlusturma;} set {mOlusturma = value; } }

		private string  mGuncelleyen;
		[AlanAttribute(AlanAdi="MKL_GUNCELLEYEN",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public string Guncelleyen { get {return mGuncelleyen;} set {mGuncelleyen = value; } }

		private DateTime mGuncelleme;
		[AlanAttribute(AlanAdi="MKL_GUNCELLEME",Identity=false,NullIcerebilir=true, ReadOnly=true, RelatedTable="", RelatedField="")]
		public DateTime Guncelleme { get {return mGuncelleme;} set {mGuncelleme = value; } }

		#region Auto Generated Methods
		/// <summary>
		/// This stays null until Load runs, because Load is its only writer.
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
			// The column list and the VALUES list are built separately, so a column added here
			// needs its value at the same position below.
			string sqlStr = " INSERT INTO BEY_MUKELLEF \r\n";
			sqlStr +="                    ( \r\n";
			
						sqlStr +="\t\t\t\t\tMKL_UYE_ID,  \n";
						sqlStr +="\t\t\t\t\tMKL_VD_KOD,  \n";
						sqlStr +="\t\t\t\t\tMKL_VD_NO,  \n";
						sqlStr +="\t\t\t\t\tMKL_UNVAN,  \n";
						sqlStr +="\t\t\t\t\tMKL_TC_KIMLIK_NO,  \n";
						sqlStr +="\t\t\t\t\tMKL_SGK_NO,  \n";
						sqlStr +="\t\t\t\t\tMKL_GSM,  \n";
						sqlStr +="\t\t\t\t\tMKL_TEL,  \n";
						sqlStr +="\t\t\t\t\tMKL_EPOSTA,  \n";
						sqlStr +="\t\t\t\t\tMKL_ADRES,  \n";
						sqlStr +="\t\t\t\t\tMKL_ILCE_KOD,  \n";
						sqlStr +="\t\t\t\t\tMKL_IL_KOD,  \n";
						// The last column has no trailing comma, unlike the twelve before it.
						sqlStr +="\t\t\t\t\tMKL_PK\n";
			sqlStr +="\r\n";
			sqlStr +="                    ) VALUES ( ";
			
						// UyeId is appended as bare integer text with no quoting or null handling.
						sqlStr += UyeId +", ";
						// Each string property is passed through DataUtil.nullOrStr before it is
						// joined into the statement.
						sqlStr += DataUtil.nullOrStr(VdKod) +", ";
						sqlStr += DataUtil.nullOrStr(VdNo) +", ";
						sqlStr += DataUtil.nullOrStr(Unvan) +", ";
						sqlStr += DataUtil.nullOrStr(TcKimlikNo) +", ";
						sqlStr += DataUtil.nullOrStr(SgkNo) +", ";
						sqlStr += DataUtil.nullOrStr(Gsm) +", ";
						sqlStr += DataUtil.nullOrStr(Tel) +", ";
						sqlStr += DataUtil.nullOrStr(Eposta) +", ";
						sqlStr += DataUtil.nullOrStr(Adres) +", ";
						sqlStr += DataUtil.nullOrStr(IlceKod) +", ";
						sqlStr += DataUtil.nullOrStr(IlKod) +", ";
						// The second statement returns the identity value produced by this insert
						// in a column named Identity, so the caller can read the new MKL_ID.
						sqlStr += DataUtil.nullOrStr(Pk) +") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
			
			return sqlStr;
		}

		/// <summary>
		/// get Update command
		/// </summary>
		/// <returns>command string for update </returns>
		protected override string BuildUpdateSql()
		{
			// The update sets the same thirteen columns as the insert and leaves the audit columns
			// untouched.
			string sqlStr = " UPDATE BEY_MUKELLEF SET ";
			
						sqlStr +=  " MKL_UYE_ID = "+ UyeId +", ";
						sqlStr +=  " MKL_VD_KOD = "+ DataUtil.nullOrStr(VdKod) +", ";
						sqlStr +=  " MKL_VD_NO = "+ DataUtil.nullOrStr(VdNo) +", ";
						sqlStr +=  " MKL_UNVAN = "+ DataUtil.nullOrStr(Unvan) +", ";
						sqlStr +=  " MKL_TC_KIMLIK_NO = "+ DataUtil.nullOrStr(TcKimlikNo) +", ";
						sqlStr +=  " MKL_SGK_NO = "+ DataUtil.nullOrStr(SgkNo) +", ";
						sqlStr +=  " MKL_GSM = "+ DataUtil.nullOrStr(Gsm) +", ";
						sqlStr +=  " MKL_TEL = "+ DataUtil.nullOrStr(Tel) +", ";
						sqlStr +=  " MKL_EPOSTA = "+ DataUtil.nullOrStr(Eposta) +", ";
						sqlStr +=  " MKL_ADRES = "+ DataUtil.nullOrStr(Adres) +", ";
						sqlStr +=  " MKL_ILCE_KOD = "+ DataUtil.nullOrStr(IlceKod) +", ";
						sqlStr +=  " MKL_IL_KOD = "+ DataUtil.nullOrStr(IlKod) +", ";
						sqlStr +=  " MKL_PK = "+ DataUtil.nullOrStr(Pk) ;
						
			// Only the row whose MKL_ID equals the inherited ID is updated.
			sqlStr += " WHERE MKL_ID = "+ ID;
			return sqlStr;
		}
		#endregion // Sql Methods


		/// <summary>
		/// Sinifi tablonun ilk satirindaki degerlerle setler.
		/// </summary>
		/// <param name="dTable">okunan kayit</param>
		public override int Load(dataTable dTable)
		{
			// Only row 0 is read; any further rows in the table are ignored.
			mID = dTable.getInt(0,"MKL_ID");
			mUyeId = dTable.getInt(0,"MKL_UYE_ID");
			mVdKod = dTable.getStr(0,"MKL_VD_KOD");
			mVdNo = dTable.getStr(0,"MKL_VD_NO");
			mUnvan = dTable.getStr(0,"MKL_UNVAN");
			mTcKimlikNo = dTable.getStr(0,"MKL_TC_KIMLIK_NO");
			mSgkNo = dTable.getStr(0,"MKL_SGK_NO");
			mGsm = dTable.getStr(0,"MKL_GSM");
			mTel = dTable.getStr(0,"MKL_TEL");
			mEposta = dTable.getStr(0,"MKL_EPOSTA");
			mAdres = dTable.getStr(0,"MKL_ADRES");
			mIlceKod = dTable.getStr(0,"MKL_ILCE_KOD");
			mIlKod = dTable.getStr(0,"MKL_IL_KOD");
			mPk = dTable.getStr(0,"MKL_PK");
			mOlusturan = dTable.getStr(0,"MKL_OLUSTURAN");
			mOlusturma = dTable.getDate(0,"MKL_OLUSTURMA");
			mGuncelleyen = dTable.getStr(0,"MKL_GUNCELLEYEN");
			mGuncelleme = dTable.getDate(0,"MKL_GUNCELLEME");

			// With FieldHeader "MKL_", kadi + "OLUSTURAN" becomes "MKL_OLUSTURAN", the same column
			// read a few lines above.
			string kadi = FieldHeader;
			// The four label lines are separated by a single '\r' character each, and the dates
			// use the default DateTime text form.
			mKayitInfo = "Kayıt yapan : " + dTable.getStr(0,kadi + "OLUSTURAN")+'\r'
				+"Kayıt tarih : " + dTable.getDate(0,kadi + "OLUSTURMA")+'\r'
				+"Güncelleyen : " + dTable.getStr(0,kadi + "GUNCELLEYEN")+'\r'
				+"Güncelleme  : " + dTable.getDate(0,kadi + "GUNCELLEME");

			// The result is always 0.
			return 0;
		}

		/// <summary>
		/// SELECT * returns every column, including the audit columns that Load reads.
		/// </summary>
		public static string SelectAllSql()
		{
			string sqlStr = "SELECT *\r\n                    FROM BEY_MUKELLEF";
			return sqlStr;
		}
		public static string SelectSql()
		{
			// Both columns are MKL_ID because IDFieldName and NameFieldName both name it.
			string sqlStr = "SELECT MKL_ID, MKL_ID\r\n                    FROM BEY_MUKELLEF";
			return sqlStr;
		}
		#endregion  // Auto Generated Methods

		/// <summary>
		/// No checks are made; 0 is always returned.
		/// </summary>
		public override int Controls()
		{
			return 0;
		}
	}
}
