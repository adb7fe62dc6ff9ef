/*
 * Maps the BEY_UYE table onto properties and builds its insert and update SQL as concatenated
 * text. The AlanAttribute on each property names its column. Eight writable columns are saved,
 * while the four audit columns are marked ReadOnly and only read back by Load, which also builds
 * KayitInfo from them. The SQL builders read the current property values, so the properties must
 * be set before saving. Load fills the fields from the first row of a supplied table.
 */
using System;

using Framework.lib;

namespace Beyan.Lib.baseLib
{
public class UyeBase : TableBase
{
	#region Attributes
	private string mAd;
	private string mSoyad;
	private string mEposta;
	private string mGsm;
	/// <summary>
	/// Holds the UYE_ODA_KOD text code, which the attribute on OdalarId links to
	/// GEN_ODALAR.ODA_KOD.
	/// </summary>
	private string mOdalarId;
	private int mOdaSicilNo;
	private string mOlusturan;
	private DateTime mOlusturma;
	private string mGuncelleyen;
	private DateTime mGuncelleme;
	private string mGibUserName;
	private int mEmailParamId;
	#endregion
	
   	#region Özellikler
   	public override DBConnectParams DBConnectParams {
		get { return AppSettings.MainDB; }
	}

	public override string TableName {
		get { return "BEY_UYE"; }
	}

	public override string IDFieldName {
		get {return "UYE_ID";}
	}

	/// <summary>
	/// The ID column doubles as the name column, which is also why SelectSql returns UYE_ID twice.
	/// </summary>
	public override string NameFieldName {
		get {return "UYE_ID";}
	}

	public override string FieldHeader {
		get { return "UYE_"; }
	}

	[AlanAttribute( AlanAdi = "UYE_AD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public string Ad {
		get { return mAd; }
		set { mAd = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_SOYAD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public string Soyad {
		get { return mSoyad; }
		set { mSoyad = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_EPOSTA", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public string Eposta {
		get { return mEposta; }
		set { mEposta = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_GSM", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public string Gsm {
		get { return mGsm; }
		set { mGsm = value; }
	}

	/// <summary>
	/// The only property here with a related table; it points at GEN_ODALAR.ODA_KOD.
	/// </summary>
	[AlanAttribute( AlanAdi = "UYE_ODA_KOD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "GEN_ODALAR", RelatedField = "ODA_KOD" )]
	public string OdalarId {
		get { return mOdalarId; }
		set { mOdalarId = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_ODA_SICIL_NO", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public int OdaSicilNo {
		get { return mOdaSicilNo; }
		set { mOdaSicilNo = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public string Olusturan {
		get { return mOlusturan; }
		set { mOlusturan = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public DateTime Olusturma {
		get { return mOlusturma; }
		set { mOlusturma = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public string Guncelleyen {
		get { return mGuncelleyen; }
		set { mGuncelleyen = value; }
	}

	[AlanAttribute( AlanAdi = "UYE_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public DateTime Guncelleme {
		get { return mGuncelleme; }
		set { mGuncelleme = value; }
	}

	/// <summary>
	/// Nullable but writable, unlike the audit columns, so it is included in both insert and
	/// update.
	/// </summary>
	[AlanAttribute( AlanAdi = "UYE_GIB_USER_NAME", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public string GibUserName {
		get { return mGibUserName; }
		set { mGibUserName = value; }
	}

	/// <summary>
	/// Nullable and writable; both SQL builders pass it through DataUtil.nullOrInt instead of
	/// appending it raw.
	/// </summary>
	[AlanAttribute( AlanAdi = "UYE_EMAIL_PARAM_ID", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public int EmailParamId {
		get { return mEmailParamId; }
		set { mEmailParamId = value; }
	}

	/// <summary>
	/// Creator, creation time, updater and update time separated by carriage returns. Only Load
	/// sets it, so it stays null on records that were never loaded.
	/// </summary>
	private string mKayitInfo;
	public string KayitInfo {
		get { return mKayitInfo; }
	}

	#endregion

	#region Load
	/// <summary>
	/// Inserts eight columns. The strings go through DataUtil.nullOrStr and EmailParamId through
	/// DataUtil.nullOrInt, while OdaSicilNo is appended as plain digits, so an OdaSicilNo of 45
	/// appears as 45. The audit columns are left out. The trailing SELECT SCOPE_IDENTITY() returns
	/// the new UYE_ID in the same batch.
	/// </summary>
	protected override string BuildInsertSql() {
		string sql = @" INSERT INTO BEY_UYE  
                    ( 
					UYE_AD, 
					UYE_SOYAD, 
					UYE_EPOSTA, 
					UYE_GSM, 
					UYE_ODA_KOD, 
					UYE_ODA_SICIL_NO, 
					UYE_GIB_USER_NAME, 
					UYE_EMAIL_PARAM_ID

                    ) VALUES ( "; 
			sql += DataUtil.nullOrStr(Ad); 
			sql += ", "; 
			sql += DataUtil.nullOrStr(Soyad); 
			sql += ", "; 
			sql += DataUtil.nullOrStr(Eposta); 
			sql += ", "; 
			sql += DataUtil.nullOrStr(Gsm); 
			sql += ", "; 
			sql += DataUtil.nullOrStr(OdalarId); 
			sql += ", "; 
			sql += OdaSicilNo; 
			sql += ", "; 
			sql += DataUtil.nullOrStr(GibUserName); 
			sql += ", "; 
			sql += DataUtil.nullOrInt(EmailParamId); 
			sql += ") SELECT SCOPE_IDENTITY() AS 'Identity'; "; 
		return sql;	
	}

	/// <summary>
	/// Sets the same eight columns as the insert, using the same helpers, for the row whose UYE_ID
	/// equals the inherited ID. The audit columns are never written here.
	/// </summary>
	protected override string BuildUpdateSql()
	{
		string sql = " UPDATE BEY_UYE SET "; 
			sql += " UYE_AD = "; 
			sql += DataUtil.nullOrStr(Ad); 
			sql += ",  UYE_SOYAD = "; 
			sql += DataUtil.nullOrStr(Soyad); 
			sql += ",  UYE_EPOSTA = "; 
			sql += DataUtil.nullOrStr(Eposta); 
			sql += ",  UYE_GSM = "; 
			sql += DataUtil.nullOrStr(Gsm); 
			sql += ",  UYE_ODA_KOD = "; 
			sql += DataUtil.nullOrStr(OdalarId); 
			sql += ",  UYE_ODA_SICIL_NO = "; 
			sql += OdaSicilNo; 
			sql += ",  UYE_GIB_USER_NAME = "; 
			sql += DataUtil.nullOrStr(GibUserName); 
			sql += ",  UYE_EMAIL_PARAM_ID = "; 
			sql += DataUtil.nullOrInt(EmailParamId); 
		sql += " WHERE UYE_ID = ";
		sql += ID;
		return sql;
	}


	/// <summary>
	/// Reads row 0 only, ignoring any further rows, and writes the fields directly rather than
	/// through the setters. It always reports success.
	/// </summary>
	public override int Load(dataTable dTable)
	{
		mID = dTable.getInt(0, "UYE_ID");
		mAd = dTable.getStr(0, "UYE_AD");
		mSoyad = dTable.getStr(0, "UYE_SOYAD");
		mEposta = dTable.getStr(0, "UYE_EPOSTA");
		mGsm = dTable.getStr(0, "UYE_GSM");
		mOdalarId = dTable.getStr(0, "UYE_ODA_KOD");
		mOdaSicilNo = dTable.getInt(0, "UYE_ODA_SICIL_NO");
		mOlusturan = dTable.getStr(0, "UYE_OLUSTURAN");
		mOlusturma = dTable.getDate(0, "UYE_OLUSTURMA");
		mGuncelleyen = dTable.getStr(0, "UYE_GUNCELLEYEN");
		mGuncelleme = dTable.getDate(0, "UYE_GUNCELLEME");
		mGibUserName = dTable.getStr(0, "UYE_GIB_USER_NAME");
		mEmailParamId = dTable.getInt(0, "UYE_EMAIL_PARAM_ID");
		string h = "UYE_";
		// Reads the four audit columns a second time; the dates are joined using their default
		// string form.
		mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, h + "OLUSTURAN") + 
			'\r' + "Kayıt tarih : " + dTable.getDate(0, h + "OLUSTURMA") +
			'\r' + "Güncelleyen : " + dTable.getStr(0, h + "GUNCELLEYEN") +
			'\r' + "Güncelleme  : " + dTable.getDate(0, h + "GUNCELLEME");
		return (int)SaveResult.success;
	}

	public static string SelectAllSql()
	{
		string sql = @"SELECT *
                    FROM BEY_UYE";
		return sql;
	}
	/// <summary>
	/// Selects UYE_ID twice, as both the id and the name column.
	/// </summary>
	public static string SelectSql()
	{
		string sql = @"SELECT UYE_ID, UYE_ID
                    FROM BEY_UYE";
		return sql;
	}
	#endregion

	/// <summary>
	/// Performs no checks, so every record passes.
	/// </summary>
	public override int Controls()
	{
		return (int)SaveResult.success;
	}

}
}
