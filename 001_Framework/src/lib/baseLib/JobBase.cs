using System;
using Framework.lib;

namespace Framework.lib.baseLib
{
	/// <summary>
	/// Row of SYS_JOB (the jobs that SYS_JOB_LOG.LOG_JOB_ID points at).
	/// </summary>
	public class JobBase : Framework.lib.TableBase
	{
		public override Framework.lib.DBConnectParams DBConnectParams { get { return Framework.lib.AppSettings.MainDB; } }
		public override string TableName { get { return "SYS_JOB"; } }
		public override string IDFieldName { get { return "JOB_ID"; } }
		public override string NameFieldName { get { return "JOB_ADI"; } }
		public override string FieldHeader { get { return "JOB_"; } }

		private string mAdi;
		[Alan(AlanAdi="JOB_ADI",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Adi { get { return mAdi; } set { mAdi = value; } }

		private string mAciklama;
		[Alan(AlanAdi="JOB_ACIKLAMA",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
		public string Aciklama { get { return mAciklama; } set { mAciklama = value; } }

		protected override string BuildInsertSql()
		{
			return " INSERT INTO SYS_JOB ( JOB_ADI, JOB_ACIKLAMA ) VALUES ( " + DataUtil.nullOrStr(Adi) + ", " + DataUtil.nullOrStr(Aciklama) + ") " +
				" SELECT SCOPE_IDENTITY() AS 'Identity'; ";
		}

		protected override string BuildUpdateSql()
		{
			return " UPDATE SYS_JOB SET JOB_ADI = " + DataUtil.nullOrStr(Adi) + ", JOB_ACIKLAMA = " + DataUtil.nullOrStr(Aciklama) +
				" WHERE " + this.IDFieldName + " = " + this.ID;
		}

		public override int Load(Framework.lib.dataTable dTable)
		{
			mID = dTable.getInt(0, "JOB_ID");
			mAdi = dTable.getStr(0, "JOB_ADI");
			mAciklama = dTable.getStr(0, "JOB_ACIKLAMA");
			return 0;
		}

		public static string SelectAllSql() { return "SELECT * FROM SYS_JOB"; }
		public static string SelectSql() { return "SELECT JOB_ID, JOB_ADI FROM SYS_JOB"; }

		public override int Controls() { return 0; }
	}
}
