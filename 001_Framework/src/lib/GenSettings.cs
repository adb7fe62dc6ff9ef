/*
 * Typed access to setting records from GenSettingsBase, found by user ID and key. Each static
 * getter makes a short-lived record, gives it a database object (either the one passed in or the
 * static DBObject.DB), calls FindByKeyUserID and reads Value. The int and bool forms convert that
 * string with DataUtil.zeroOrInt and Util.ConvertToBool.
 */
namespace Framework.lib
{
	public class GenSettings : Framework.lib.baseLib.GenSettingsBase
	{
		public GenSettings()
		{
		}
        
		/// <summary>
		/// Reads Value through DataUtil.zeroOrInt and writes an int back as its ToString text.
		/// </summary>
		public int ValueInt
		{
			get
			{
				return DataUtil.zeroOrInt( Value);
			}

			set
			{
				Value = value.ToString();
			}
		}

        public static string GetValueStr(DBObject db, int UserID, string Key)
		{
			GenSettings rec = new GenSettings();
			rec.DB = db;
			rec.FindByKeyUserID(UserID, Key);
			string result = rec.Value;
			rec = null;

			return result;
		}

        public static int GetValueInt(DBObject db, int UserID, string Key)
		{
			string result = GetValueStr(db, UserID, Key);
			return DataUtil.zeroOrInt(result);
		}

        /// <summary>
        /// Same as the overload above, but it uses the static DBObject.DB instead of a database
        /// object passed in.
        /// </summary>
        public static string GetValueStr(int UserID, string Key)
		{
			GenSettings rec = new GenSettings();
			rec.DB = Framework.lib.DBObject.DB;
			rec.FindByKeyUserID(UserID, Key);
			string result = rec.Value;
			rec = null;

			return result;
		}

        public static int GetValueInt(int UserID, string Key)
		{
			string result = GetValueStr(UserID, Key);
			return DataUtil.zeroOrInt(result);
		}

        public static bool GetValueBool(int UserID, string Key)
		{
			string result = GetValueStr(UserID, Key);
			return Util.ConvertToBool(result);
		}
    }
}
