using System;
using Framework.lib;

namespace Framework.yetki.baseLib
{
	/// <summary>
	/// Row of SYS_YETKI_TANIM: one item of the permission tree.
	/// </summary>
	public class YetkiTanimBase : Framework.lib.TableBase
	{
		public override Framework.lib.DBConnectParams DBConnectParams { get { return Framework.lib.AppSettings.MainDB; } }
		public override string TableName { get { return "SYS_YETKI_TANIM"; } }
		public override string IDFieldName { get { return "YT_ID"; } }
		public override string NameFieldName { get { return "YT_ACIKLAMA"; } }
		public override string FieldHeader { get { return "YT_"; } }

		private int mParentId;
		[Alan(AlanAdi="YT_PARENT_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="SYS_YETKI_TANIM",RelatedField="YT_ID")]
		public int ParentId { get { return mParentId; } set { mParentId = value; } }

		private string mKey;
		[Alan(AlanAdi="YT_KEY",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Key { get { return mKey; } set { mKey = value; } }

		private string mAciklama;
		[Alan(AlanAdi="YT_ACIKLAMA",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Aciklama { get { return mAciklama; } set { mAciklama = value; } }

		private YETKI_BILESEN_TURU mTur;
		[Alan(AlanAdi="YT_TUR",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public YETKI_BILESEN_TURU Tur { get { return mTur; } set { mTur = value; } }

		protected override string BuildInsertSql()
		{
			return " INSERT INTO SYS_YETKI_TANIM ( YT_PARENT_ID, YT_KEY, YT_ACIKLAMA, YT_TUR ) VALUES ( " + ParentId + ", " +
				DataUtil.nullOrStr(Key) + ", " + DataUtil.nullOrStr(Aciklama) + ", " + (int)Tur + ") " +
				" SELECT SCOPE_IDENTITY() AS 'Identity'; ";
		}

		protected override string BuildUpdateSql()
		{
			return " UPDATE SYS_YETKI_TANIM SET YT_PARENT_ID = " + ParentId + ", YT_KEY = " + DataUtil.nullOrStr(Key) +
				", YT_ACIKLAMA = " + DataUtil.nullOrStr(Aciklama) + ", YT_TUR = " + (int)Tur +
				" WHERE " + this.IDFieldName + " = " + this.ID;
		}

		public override int Load(Framework.lib.dataTable dTable)
		{
			mID = dTable.getInt(0, "YT_ID");
			mParentId = dTable.getInt(0, "YT_PARENT_ID");
			mKey = dTable.getStr(0, "YT_KEY");
			mAciklama = dTable.getStr(0, "YT_ACIKLAMA");
			mTur = (YETKI_BILESEN_TURU)dTable.getInt(0, "YT_TUR");
			return 0;
		}

		public override int Controls() { return 0; }
	}
}
