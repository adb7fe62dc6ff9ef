////////////////////////////////////////////////////////////////////////////////
//                        ds_messenger
////////////////////////////////////////////////////////////////////////////////
using System;

using Framework.lib;
using Framework.lib.secure;
using Framework.yetki.baseLib;

namespace Framework.yetki
{
  /// <summary>
  /// User extends UsersBase with a process-wide current user and personnel id, a lazily filled Oda,
  /// two reversible password encodings, and helpers that build SQL or create database logins.
  /// </summary>
  public class User : Framework.yetki.baseLib.UsersBase
  {
    /// <summary>
    /// Both statics are shared by every caller in the application domain and are not tied to any
    /// one User instance.
    /// </summary>
    private static User _currentUser = null;
    private static int currentPersonelID=0;
    private string mPassword;
    
    #region PROPERTIES
    public override Framework.lib.DBConnectParams DBConnectParams
    {
      get { return AppSettings.MainDB;  } 
    }    
        

    public static User CurrentUser       
    {
      get { try 
            { return _currentUser; }
            catch 
            { return null; }
      }
      set { _currentUser = value; }
    }
    
    
    public static int CurrentPersonelID
    {
      get 
      {
        // Only a positive value counts as cached, so if the lookup gives 0 the query runs again on
        // every read. Assigning 0 through the setter forces a fresh lookup.
        if ( currentPersonelID > 0)
        {
          return currentPersonelID;
        }
        else
        {
          // Finds the personnel row whose PER_USER_ID equals Util.CurrentUserID and reads PER_ID
          // from its first row.
          string sql = " SELECT PER_ID " +
        " FROM GEN_PERSONEL " +
        " WHERE PER_USER_ID = " + Util.CurrentUserID;
        
          dataTable dt = DBObject.DB.dataTable(sql);
          currentPersonelID = dt.getInt(0, "PER_ID");
          DataUtil.closeDataTable(ref dt);
          return currentPersonelID;
        }
      
      }
      set { currentPersonelID = value; }
    }

    Oda mOda = new Oda();
    public Oda Oda
	  {
      get 
      {
        // The room is filled on first read: while its ID is 0, it takes this user's DB and OdaId.
        // An object given to the setter with ID 0 is overwritten the same way.
        if (mOda.ID == 0)
        {
          mOda.DB = this.DB;
          mOda.ID = this.OdaId;
        }
        return mOda;
      }
		  set { mOda =value; }
	  }

    
    public string Password
    {
      get { return mPassword;}
      set { mPassword = value;}
    }

    /// <summary>
    /// Uses the position-based character shift of SifreKodla; SifreCoz turns the result back into
    /// Password.
    /// </summary>
    public string PasswordSifreli
    {
      get { return SifreKodla(this.Password); }
    }

    /// <summary>
    /// Uses the table lookup of SifreKodlaCozSql in encode mode. The result is empty when Password
    /// holds a character that is not in the table.
    /// </summary>
    public string PasswordSqlSifreli
    {
      get { return SifreKodlaCozSql(this.Password, 0) ; }
    }

    
    public static string SifreKodla(string sifre)
    {
      string str = "";
      
      for (int i = 0; i < sifre.Length; i++)
      {
        char ch = new char();
        // Each character is shifted by an amount set by its position, and the pattern repeats
        // every six characters: +4, -4, +3, -2, +1, -6. For example, "abcdef" becomes "e^fbf`". A
        // null argument throws when Length is read.
        switch ((i + 1) % 6)
        {
            case 1:
                ch = (char)(sifre[i] + 4);
                break;
            case 2:
                ch = (char)(sifre[i] - 4);
                break;
            case 3:
                ch = (char)(sifre[i] + 3);
                break;
            case 4:
                ch = (char)( sifre[i] - 2);
                break;
            case 5:
                ch = (char)(sifre[i] + 1);
                break;
            case 0:
                ch = (char)(sifre[i] - 6);
                break;
            default:
                break;
        }
        str = str + ch;
      }
      return str;
    }

    public static string SifreCoz(string kodlusifre)
    {
      string str = "";
      for (int i = 0; i < kodlusifre.Length ; i++)
      {
        char ch = new char();
        // Each position gets the opposite shift, so decoding an encoded string returns the
        // original; for example, "e^f" decodes to "abc".
        switch ((i + 1) % 6)
        {
            case 1:
                ch = (char)(kodlusifre[i] - 4);
                break;
            case 2:
                ch = (char)(kodlusifre[i] + 4);
                break;
            case 3:
                ch = (char)(kodlusifre[i] - 3);
                break;
            case 4:
                ch = (char)(kodlusifre[i] + 2);
                break;
            case 5:
                ch = (char)(kodlusifre[i] - 1);
                break;
            case 0:
                ch = (char)(kodlusifre[i] + 6);
                break;
            default:
                break;
        }
        str = str + ch;
      }
      return str;
    }

    /// <summary>
    /// Sifreleme veya sifre cozme islemi yapar
    /// kodlaCoz = 0 ise sifreleme islemi, 1 ise sifre cozme islemi 
    /// yapilir
    /// </summary>
    /// <param name="sifre"></param>
    /// <param name="kodlaCoz"></param>
    /// <returns></returns>
    public static string SifreKodlaCozSql(string sifre, int kodlaCoz)
    {
      string s = "";
      int i;
      int j;
      int k;
      
      // Encoding replaces each character found in metind with the entry at the same index in
      // meten. Decoding searches meten and returns the matching metind entry. For example, "0"
      // encodes to "2" and "a1" encodes to "c3".
      string[] metind = {"0", "1", "2", "3", "4", 
                                "5", "6", "7", "8", "9",
                                "a", "b", "c", "ç", "d",
                                "e", "f", "g", "ğ", "h",
                                "ı", "i", "j", "k", "l",
                                "m", "n", "o", "ö", "p",
                                "q", "r", "s", "ş", "t",
                                "u", "ü", "v", "w", "x",
                                "y", "z", "A", "B", "C",
                                "Ç", "D", "E", "F", "G",
                                "Ğ", "H", "I", "İ", "J",
                                "K", "L", "M", "N", "O",
                                "Ö", "P", "Q", "R", "S",
                                "Ş", "T", "U", "Ü", "V",
                                "W", "X", "Y", "Z"};
      
      string[] meten = {"2", "3", "4", "5", "6",
                                "7", "8", "9", "a", "b",
                                "c", "ç", "d", "e", "f",
                                "g", "ğ", "h", "ı", "i",
                                "j", "k", "l", "m", "n",
                                "o", "ö", "p", "q", "r",
                                "s", "ş", "t", "u", "ü",
                                "v", "w", "x", "y", "z",
                                "A", "B", "C", "Ç", "D",
                                "E", "F", "G", "Ğ", "H",
                                "I", "İ", "J", "K", "L",
                                "M", "N", "O", "Ö", "P",
                                "Q", "R", "S", "Ş", "T",
                                "U", "Ü", "V", "W", "X",
                                "Y", "Z", "0", "1"};
      
      for (k = 0; k < sifre.Length; k++)
      {
        bool bulunamadi = true;
        // Any kodlaCoz other than 0 selects decoding.
        if (kodlaCoz == 0)
        {
          for (i = 0; i < metind.Length; i++)
          {
            char ch = sifre[k];
            if (ch.ToString() == metind[i])
            {
              bulunamadi = false;
              s = s + meten[i];
            }
          }
        }
        else
        {
          for (j = 0; j < meten.Length; j++)
          {
            if (sifre[k].ToString() == meten[j])
            {
              bulunamadi = false;
              s = s + metind[j];
            }
          }
        }
        
        // An input character that matches no table entry, such as a space or punctuation, makes
        // the whole result an empty string.
        if (bulunamadi == true)
        {
          return "";
        }
      
      }
      return s;
    }
    
    /// <summary>
    /// OdaID is concatenated into the WHERE clause as a number; the aliases idsi, Ad, Login Adı and
    /// Aktif become the result column names.
    /// </summary>
    public static string SelectSql(int OdaID)
    {
      string sql = @"SELECT USER_ID as idsi, USER_REAL_NAME as Ad, USER_LOGIN_NAME as [Login Adı],USER_AKTIF as Aktif
                    FROM SYS_USERS 
                    WHERE USER_ODA_ID = " + OdaID + " ORDER BY USER_LOGIN_NAME ";
      return sql;
    }

    public static string SelectBirimSql(int birimID)
    {
      string sql = @"SELECT [USER_ID] as idsi, USER_REAL_NAME as Ad 
                    FROM SYS_USERS
                    WHERE USER_BIRIM_ID  = " + birimID + " ORDER BY USER_REAL_NAME ";
      return sql;
    }

    /// <summary>
    /// Always returns 1; no stored value is read.
    /// </summary>
    public int SubeID
    {
      get
      {
        return 1;
      }
    
    }

    public string AdSoyad()
    {
      // Calls the database function dbo.gen_getAdSoyad with this user's KisiId between the
      // constants 1 and 0, and returns the first column of the first row.
      string sql = "SELECT dbo.gen_getAdSoyad(1," + this.KisiId + ", 0)";
      string adsoyad = "";
      dataTable dt = DataUtil.dataTable(sql);
      adsoyad = dt.getStr(0, 0);
      return adsoyad;
    }
    
    /// <summary>
    /// Bir SQL login'i yaratir
    /// 
    /// Dönüs bilgisi olarak, hata durumunda negatif bir deger,
    /// log veritabani kullanicisi eklenemezse 999 döner
    /// </summary>
    public static int CreateSqlUser(DBObject db, string loginName)
    {
      // Single quotes in the login name are doubled so the name stays inside the quoted SQL
      // literals. A null name makes Replace drop the token, leaving an empty name.
      string safeLoginName = loginName == null ? null : loginName.Replace("'", "''");
      string sql = @" EXEC sp_addlogin '[loginName]', '<PASSWORD>'";
      sql = sql.Replace("[loginName]", safeLoginName);
      int rc = db.Execute(sql);
      
      // The steps run in order, and each runs only if the previous one returned a non-negative
      // code. First the login is created, then it is added as a user in the current database with
      // the ODA_USER role, and finally it is added to the log database.
      if (rc >= 0)
      {
        sql = 
  "  EXEC sp_adduser '[loginName]', '[loginName]', 'ODA_USER' ";
        sql = sql.Replace("[loginName]", safeLoginName);
        rc = db.Execute(sql);
      }
      
      string LogDBName = AppSettings.LogDBName();
      
      if (rc >= 0)
      {
        // Switches to the log database, adds the user as db_owner, then switches back to the main
        // database; the ODA_LOG token is replaced with AppSettings.LogDBName() after the login
        // name is filled in.
        sql = " USE ODA_LOG " +
            " EXEC sp_adduser '[loginName]', '[loginName]', 'db_owner' " +
              " USE " + AppSettings.MainDB.DBName;
        sql = sql.Replace("[loginName]", safeLoginName);
        sql = sql.Replace("ODA_LOG", LogDBName);
        try
        {
          rc = db.Execute(sql);
          // A negative code or any exception in this last step is reported as 999, so a caller can
          // tell a failed log-database user apart from an earlier failure, which keeps its
          // negative code.
          if (rc < 0)
            rc = 999;
        }
      catch (Exception)
      {
        rc = 999;
      }
      
      }
      return rc;
    }

    #endregion
  }
}
