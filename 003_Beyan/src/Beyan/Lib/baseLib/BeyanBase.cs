/*
 * Maps the BEY_BEYAN table onto properties and builds its insert and update SQL as concatenated
 * text. The AlanAttribute on each property names its column. The audit columns are marked ReadOnly
 * and left out of both insert and update, but Load reads them back and also builds KayitInfo from
 * them. Load fills the fields from row 0 of a supplied table, while the two SQL builders read the
 * current property values, so the properties must be set before either builder is used.
 */
using System;

using Framework.lib;

namespace Beyan.Lib.baseLib
{
public class BeyanBase : TableBase
{
	#region Attributes
	private int mSozId;
	private string mVkKod;
	private int mDonemAy;
	private int mDonemYil;
	private int mDurum;
	private string mOlusturan;
	private DateTime mOlusturma;
	private string mGuncelleyen;
	private DateTime mGuncelleme;
	#endregion
	
   	#region Özellikler
   	public override DBConnectParams DBConnectParams {
		get { return AppSettings.MainDB; }
	}

	public override string TableName {
		get { return "BEY_BEYAN"; }
	}

	public override string IDFieldName {
		get {return "BEY_ID";}
	}

	/// <summary>
	/// Returns the ID column as the name column too, the same column SelectSql lists twice.
	/// </summary>
	public override string NameFieldName {
		get {return "BEY_ID";}
	}

	public override string FieldHeader {
		get { return "BEY_"; }
	}

	[AlanAttribute( AlanAdi = "BEY_SOZ_ID", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public int SozId {
		get { return mSozId; }
		set { mSozId = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_VK_KOD", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public string VkKod {
		get { return mVkKod; }
		set { mVkKod = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_DONEM_AY", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public int DonemAy {
		get { return mDonemAy; }
		set { mDonemAy = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_DONEM_YIL", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public int DonemYil {
		get { return mDonemYil; }
		set { mDonemYil = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_DURUM", Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "" )]
	public int Durum {
		get { return mDurum; }
		set { mDurum = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public string Olusturan {
		get { return mOlusturan; }
		set { mOlusturan = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public DateTime Olusturma {
		get { return mOlusturma; }
		set { mOlusturma = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public string Guncelleyen {
		get { return mGuncelleyen; }
		set { mGuncelleyen = value; }
	}

	[AlanAttribute( AlanAdi = "BEY_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "" )]
	public DateTime Guncelleme {
		get { return mGuncelleme; }
		set { mGuncelleme = value; }
	}

	/// <summary>
	/// Creator, creation time, updater and update time separated by carriage returns. Only Load
	/// sets it, so it is null until then.
	/// </summary>
	private string mKayitInfo;
	public string KayitInfo {
		get { return mKayitInfo; }
	}

	#endregion

	#region Load
	/// <summary>
	/// Inserts only the five writable columns. VkKod passes through DataUtil.nullOrStr, and the
	/// integers are appended as plain digits; for example, SozId 12, DonemAy 3 and Durum 1 appear
	/// as 12, 3 and 1 in their slots. The trailing SELECT SCOPE_IDENTITY() returns the new BEY_ID
	/// in the same batch.
	/// </summary>
	protected override string BuildInsertSql() {
		string sql = @" INSERT INTO BEY_BEYAN  
                    ( 
					BEY_SOZ_ID, 
					BEY_VK_KOD, 
					BEY_DONEM_AY, 
					BEY_DONEM_YIL, 
					BEY_DURUM

                    ) VALUES ( "; 
			sql += SozId; 
			sql += ", "; 
			sql += DataUtil.nullOrStr(VkKod); 
			sql += ", "; 
			sql += DonemAy; 
			sql += ", "; 
			sql += DonemYil; 
			sql += ", "; 
			sql += Durum; 
			sql += ") SELECT SCOPE_IDENTITY() AS 'Identity'; "; 
		return sql;	
	}

	/// <summary>
	/// Writes the same five columns as the insert, using the same helpers, for the row whose BEY_ID
	/// equals the inherited ID.
	/// </summary>
	protected override string BuildUpdateSql()
	{
		string sql = " UPDATE BEY_BEYAN SET "; 
			sql += " BEY_SOZ_ID = "; 
			sql += SozId; 
			sql += ",  BEY_VK_KOD = "; 
			sql += DataUtil.nullOrStr(VkKod); 
			sql += ",  BEY_DONEM_AY = "; 
			sql += DonemAy; 
			sql += ",  BEY_DONEM_YIL = "; 
			sql += DonemYil; 
			sql += ",  BEY_DURUM = "; 
			sql += Durum; 
		sql += " WHERE BEY_ID = ";
		sql += ID;
		return sql;
	}


	/// <summary>
	/// Reads row 0 only, ignoring any further rows, and writes the fields directly rather than
	/// through the setters. It always reports success.
	/// </summary>
	public override int Load(dataTable dTable)
	{
		mID = dTable.getInt(0, "BEY_ID");
		mSozId = dTable.getInt(0, "BEY_SOZ_ID");
		mVkKod = dTable.getStr(0, "BEY_VK_KOD");
		mDonemAy = dTable.getInt(0, "BEY_DONEM_AY");
		mDonemYil = dTable.getInt(0, "BEY_DONEM_YIL");
		mDurum = dTable.getInt(0, "BEY_DURUM");
		mOlusturan = dTable.getStr(0, "BEY_OLUSTURAN");
		mOlusturma = dTable.getDate(0, "BEY_OLUSTURMA");
		mGuncelleyen = dTable.getStr(0, "BEY_GUNCELLEYEN");
		mGuncelleme = dTable.getDate(0, "BEY_GUNCELLEME");
		string h = "BEY_";
		// Reads the audit columns a second time; the dates are joined using their default string
		// form.
		mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, h + "OLUSTURAN") + 
			'\r' + "Kayıt tarih : " + dTable.getDate(0, h + "OLUSTURMA") +
			'\r' + "Güncelleyen : " + dTable.getStr(0, h + "GUNCELLEYEN") +
			'\r' + "Güncelleme  : " + dTable.getDate(0, h + "GUNCELLEME");
		return (int)SaveResult.success;
	}

	public static string SelectAllSql()
	{
		string sql = @"SELECT *
                    FROM BEY_BEYAN";
		return sql;
	}
	/// <summary>
	/// Selects BEY_ID twice, matching NameFieldName also being BEY_ID.
	/// </summary>
	public static string SelectSql()
	{
		string sql = @"SELECT BEY_ID, BEY_ID
                    FROM BEY_BEYAN";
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
