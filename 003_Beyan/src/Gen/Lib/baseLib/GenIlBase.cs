/*
 * Maps GEN_IL rows to objects for the TableBase layer. The attributes describe the IL_KOD and
 * IL_AD columns, the overrides supply the insert and update SQL text, and Load fills the fields
 * from a loaded table.
 */
using System; 
using Framework.lib; 
namespace  Gen.Lib.baseLib
{
	public class GenIlBase : TableBase
	{
		public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }
		public override string TableName { get { return "GEN_IL";}}
		public override string IDFieldName { get { return "IL_ID";}}
		public override string NameFieldName { get { return "IL_AD";}}
		public override string FieldHeader { get { return "IL_";}}

		private string  mKod;
		[AlanAttribute(AlanAdi="IL_KOD",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Kod { get {return mKod;} set {mKod = value; } }

		private string  mAd;
		[AlanAttribute(AlanAdi="IL_AD",Identity=false,NullIcerebilir=false,ReadOnly=false, RelatedTable="", RelatedField="")]
		public string Ad { get {return mAd;} set {mAd = value; } }

		protected override string BuildInsertSql()
		{
			// SELECT SCOPE_IDENTITY() runs in the same batch as the INSERT, so the new IL_ID comes
			// back as the batch's result.
			return " INSERT INTO GEN_IL ( IL_KOD, IL_AD ) VALUES ( " + DataUtil.nullOrStr(Kod) + ", " + DataUtil.nullOrStr(Ad) + ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
		}

		protected override string BuildUpdateSql()
		{
			return " UPDATE GEN_IL SET IL_KOD = " + DataUtil.nullOrStr(Kod) + ", IL_AD = " + DataUtil.nullOrStr(Ad) + " WHERE IL_ID = " + ID;
		}

		public override int Load(dataTable dTable)
		{
			// Only row 0 is read; any further rows of dTable are ignored.
			mID = dTable.getInt(0,"IL_ID");
			mKod = dTable.getStr(0,"IL_KOD");
			mAd = dTable.getStr(0,"IL_AD");
			return 0;
		}

		public static string SelectAllSql()
		{
			return "SELECT * FROM GEN_IL";
		}
		public static string SelectSql()
		{
			return "SELECT IL_ID, IL_AD FROM GEN_IL";
		}

		public override int Controls()
		{
			return 0;
		}
	}
}
