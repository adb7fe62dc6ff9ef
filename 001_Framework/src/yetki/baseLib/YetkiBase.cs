using System;
using Framework.lib;

namespace Framework.yetki
{
	/// <summary>
	/// Row of SYS_YETKI: the state of one permission type of a definition for a user or a group.
	/// </summary>
	public class YetkiBase : Framework.lib.TableBase
	{
		public override Framework.lib.DBConnectParams DBConnectParams { get { return Framework.lib.AppSettings.MainDB; } }
		public override string TableName { get { return "SYS_YETKI"; } }
		public override string IDFieldName { get { return "YETKI_ID"; } }
		public override string NameFieldName { get { return "YETKI_ID"; } }
		public override string FieldHeader { get { return "YETKI_"; } }

		private int mUserId;
		[Alan(AlanAdi="YETKI_USER_ID",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="SYS_USERS",RelatedField="USER_ID")]
		public int UserId { get { return mUserId; } set { mUserId = value; } }

		private int mGrupId;
		[Alan(AlanAdi="YETKI_GRUP_ID",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="SYS_GRUP",RelatedField="GRUP_ID")]
		public int GrupId { get { return mGrupId; } set { mGrupId = value; } }

		private int mYetkiTanimId;
		[Alan(AlanAdi="YETKI_YETKI_TANIM_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="SYS_YETKI_TANIM",RelatedField="YT_ID")]
		public int YetkiTanimId { get { return mYetkiTanimId; } set { mYetkiTanimId = value; } }

		private int mTip;
		[Alan(AlanAdi="YETKI_TIP",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public int Tip { get { return mTip; } set { mTip = value; } }

		private int mDeger;
		[Alan(AlanAdi="YETKI_DEGER",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public int Deger { get { return mDeger; } set { mDeger = value; } }

		protected override string BuildInsertSql()
		{
			return " INSERT INTO SYS_YETKI ( YETKI_USER_ID, YETKI_GRUP_ID, YETKI_YETKI_TANIM_ID, YETKI_TIP, YETKI_DEGER ) VALUES ( " +
				DataUtil.nullOrInt(UserId) + ", " + DataUtil.nullOrInt(GrupId) + ", " + YetkiTanimId + ", " + Tip + ", " + Deger + ") " +
				" SELECT SCOPE_IDENTITY() AS 'Identity'; ";
		}

		protected override string BuildUpdateSql()
		{
			return " UPDATE SYS_YETKI SET YETKI_USER_ID = " + DataUtil.nullOrInt(UserId) + ", YETKI_GRUP_ID = " + DataUtil.nullOrInt(GrupId) +
				", YETKI_YETKI_TANIM_ID = " + YetkiTanimId + ", YETKI_TIP = " + Tip + ", YETKI_DEGER = " + Deger +
				" WHERE " + this.IDFieldName + " = " + this.ID;
		}

		public override int Load(Framework.lib.dataTable dTable)
		{
			mID = dTable.getInt(0, "YETKI_ID");
			mUserId = dTable.getInt(0, "YETKI_USER_ID");
			mGrupId = dTable.getInt(0, "YETKI_GRUP_ID");
			mYetkiTanimId = dTable.getInt(0, "YETKI_YETKI_TANIM_ID");
			mTip = dTable.getInt(0, "YETKI_TIP");
			mDeger = dTable.getInt(0, "YETKI_DEGER");
			return 0;
		}

		public override int Controls() { return 0; }
	}
}
