/*
 * Maps one row of the GEN_EPOSTA_PARAMS table to typed properties, each tagged with an
 * AlanAttribute that names its column and flags. The TableBase overrides supply the connection,
 * the table name, the ID and name columns and the shared column prefix. Load fills every field
 * from the first row of a dataTable and builds KayitInfo. BuildInsertSql and BuildUpdateSql write
 * back only the nine columns not marked ReadOnly, so the four ReadOnly columns are never sent by
 * this class. The static SelectAllSql and SelectSql return query text for full rows or for ID and
 * name pairs.
 */
namespace Gen.Lib.baseLib 
{ 

    using Framework.lib;

    public class EPostaParamsBase : TableBase
    { 

        /// <summary>
        /// Backs Ad, whose column EMAIL_PARAM_AD is also returned by NameFieldName.
        /// </summary>
        private string mAd; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_AD",
                       Identity      = false, 
                       NullIcerebilir= false,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string Ad
        {
            get
            { 
                return mAd ;
            }
            set
            {
                mAd = value ;
            }
        }

        /// <summary>
        /// Stored as the GON_GONDERITIPI enum but written to SQL as its int value and read back by
        /// casting an int, so the enum's numeric values must match what the column holds.
        /// </summary>
        private GON_GONDERITIPI mTip; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_TIP",
                       Identity      = false, 
                       NullIcerebilir= false,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public GON_GONDERITIPI Tip
        {
            get
            { 
                return mTip ;
            }
            set
            {
                mTip = value ;
            }
        }

        /// <summary>
        /// Plain int, written into the SQL unquoted and with no DataUtil call.
        /// </summary>
        private int mSmsTip; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_SMS_TIP",
                       Identity      = false, 
                       NullIcerebilir= false,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public int SmsTip
        {
            get
            { 
                return mSmsTip ;
            }
            set
            {
                mSmsTip = value ;
            }
        }

        private string mSmtpServer; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_SMTP_SERVER",
                       Identity      = false, 
                       NullIcerebilir= false,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string SmtpServer
        {
            get
            { 
                return mSmtpServer ;
            }
            set
            {
                mSmtpServer = value ;
            }
        }

        /// <summary>
        /// Unlike SmtpServer, this column is flagged NullIcerebilir = true.
        /// </summary>
        private string mRaporUrl; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_RAPOR_URL",
                       Identity      = false, 
                       NullIcerebilir= true,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string RaporUrl
        {
            get
            { 
                return mRaporUrl ;
            }
            set
            {
                mRaporUrl = value ;
            }
        }

        /// <summary>
        /// Kept as a string rather than an int, so it passes through DataUtil.nullOrStr like the
        /// text columns instead of being written as a bare number.
        /// </summary>
        private string mPort; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_PORT",
                       Identity      = false, 
                       NullIcerebilir= false,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string Port
        {
            get
            { 
                return mPort ;
            }
            set
            {
                mPort = value ;
            }
        }

        private string mUserName; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_USER_NAME",
                       Identity      = false, 
                       NullIcerebilir= false,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string UserName
        {
            get
            { 
                return mUserName ;
            }
            set
            {
                mUserName = value ;
            }
        }

        /// <summary>
        /// Read in Load and written in both SQL builders in the same way as the other text columns.
        /// </summary>
        private string mPassword; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_PASSWORD",
                       Identity      = false, 
                       NullIcerebilir= false,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string Password
        {
            get
            { 
                return mPassword ;
            }
            set
            {
                mPassword = value ;
            }
        }

        /// <summary>
        /// Last column in the insert list, so it is the one value written there with no trailing
        /// comma.
        /// </summary>
        private string mSmsHeader; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_SMS_HEADER",
                       Identity      = false, 
                       NullIcerebilir= true,
                       ReadOnly      = false, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string SmsHeader
        {
            get
            { 
                return mSmsHeader ;
            }
            set
            {
                mSmsHeader = value ;
            }
        }

        /// <summary>
        /// First of four audit properties marked ReadOnly = true: they are filled only by Load and
        /// are left out of both the insert and the update SQL, so setting them in code does not
        /// change the stored row through this class.
        /// </summary>
        private string mOlusturan; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_OLUSTURAN",
                       Identity      = false, 
                       NullIcerebilir= true,
                       ReadOnly      = true, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string Olusturan
        {
            get
            { 
                return mOlusturan ;
            }
            set
            {
                mOlusturan = value ;
            }
        }

        /// <summary>
        /// DateTime is a value type, so this field cannot hold null even though the column is
        /// flagged NullIcerebilir = true; what it gets for a NULL column depends on
        /// dataTable.getDate.
        /// </summary>
        private System.DateTime mOlusturma; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_OLUSTURMA",
                       Identity      = false, 
                       NullIcerebilir= true,
                       ReadOnly      = true, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public System.DateTime Olusturma
        {
            get
            { 
                return mOlusturma ;
            }
            set
            {
                mOlusturma = value ;
            }
        }

        private string mGuncelleyen; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_GUNCELLEYEN",
                       Identity      = false, 
                       NullIcerebilir= true,
                       ReadOnly      = true, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public string Guncelleyen
        {
            get
            { 
                return mGuncelleyen ;
            }
            set
            {
                mGuncelleyen = value ;
            }
        }

        private System.DateTime mGuncelleme; 

        [AlanAttribute(AlanAdi       = "EMAIL_PARAM_GUNCELLEME",
                       Identity      = false, 
                       NullIcerebilir= true,
                       ReadOnly      = true, 
                       RelatedTable  = "", 
                       RelatedField  = "")]
        public System.DateTime Guncelleme
        {
            get
            { 
                return mGuncelleme ;
            }
            set
            {
                mGuncelleme = value ;
            }
        }

        /// <summary>
        /// Has no setter and is assigned only in Load, so KayitInfo stays null until Load has run.
        /// </summary>
        private string mKayitInfo;

        public string KayitInfo
        {
            get
            {
                return mKayitInfo ;
            }
        }

        /// <summary>
        /// Every read and write for this table goes through the AppSettings.MainDB connection
        /// parameters.
        /// </summary>
        public override DBConnectParams DBConnectParams 
        {
            get
            {
                return AppSettings.MainDB;
            }   
        }

        
        public override string TableName
        {
            get
            {
                return "GEN_EPOSTA_PARAMS";
            }
        }

        public override string IDFieldName
        {
            get
            {
                return "EMAIL_PARAM_ID";
            }
        }

        public override string NameFieldName
        {
            get
            {
                return "EMAIL_PARAM_AD";
            }
        }

        /// <summary>
        /// Prefix shared by every column name of this table; Load repeats the same text in its
        /// local strHeader.
        /// </summary>
        public override string FieldHeader
        {
            get
            {
                return "EMAIL_PARAM_";
            }
        }

        /// <summary>
        /// The column list and the values are appended in the same order, so a new column has to be
        /// added at the matching position in both parts. For example, a Tip whose enum value is 2
        /// adds "2, " after the Ad value.
        /// </summary>
        protected override string BuildInsertSql()
        {
            string strSQL = "";
            // The \r\n and tab characters in this literal only lay out the SQL text and do not
            // affect the statement.
            strSQL += " INSERT INTO GEN_EPOSTA_PARAMS " + 
                    "\r\n                    ( " + 
                    "\r\n\t\t\t\t\tEMAIL_PARAM_AD,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_TIP,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_SMS_TIP,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_SMTP_SERVER,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_RAPOR_URL,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_PORT,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_USER_NAME,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_PASSWORD,  " + 
                    "\n\t\t\t\t\tEMAIL_PARAM_SMS_HEADER" + 
                    "\n" + 
                    "\r\n                    ) VALUES ( ";
            strSQL += DataUtil.nullOrStr(Ad) + ", ";
            strSQL += ((int)Tip).ToString() + ", ";
            strSQL += SmsTip + ", ";
            strSQL += DataUtil.nullOrStr(SmtpServer) + ", ";
            strSQL += DataUtil.nullOrStr(RaporUrl) + ", ";
            strSQL += DataUtil.nullOrStr(Port) + ", ";
            strSQL += DataUtil.nullOrStr(UserName) + ", ";
            strSQL += DataUtil.nullOrStr(Password) + ", ";
            strSQL += DataUtil.nullOrStr(SmsHeader);
            // EMAIL_PARAM_ID is not in the column list, so the database assigns it;
            // SCOPE_IDENTITY() returns that new value in a column aliased 'Identity' for the
            // caller to read.
            strSQL += ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
            return strSQL;
        }

        /// <summary>
        /// Sets the same nine editable columns as the insert. The WHERE clause uses the inherited
        /// ID, so the object must already hold the row's ID (from Load or from the insert) for the
        /// intended row to change.
        /// </summary>
        protected override string BuildUpdateSql()
        {
            string strSQL = "";
            strSQL += " UPDATE GEN_EPOSTA_PARAMS SET " + 
                    " EMAIL_PARAM_AD = " + DataUtil.nullOrStr(Ad) + 
                    ",  EMAIL_PARAM_TIP = " + ((int)Tip).ToString() + 
                    ",  EMAIL_PARAM_SMS_TIP = " + SmsTip + 
                    ",  EMAIL_PARAM_SMTP_SERVER = " + DataUtil.nullOrStr(SmtpServer) + 
                    ",  EMAIL_PARAM_RAPOR_URL = " + DataUtil.nullOrStr(RaporUrl) + 
                    ",  EMAIL_PARAM_PORT = " + DataUtil.nullOrStr(Port) + 
                    ",  EMAIL_PARAM_USER_NAME = " + DataUtil.nullOrStr(UserName) + 
                    ",  EMAIL_PARAM_PASSWORD = " + DataUtil.nullOrStr(Password) + 
                    ",  EMAIL_PARAM_SMS_HEADER = " + DataUtil.nullOrStr(SmsHeader) + 
                    " WHERE EMAIL_PARAM_ID = " + ID;
            return strSQL;
        }

        /// <summary>
        /// Reads only row 0 of the given table, so the caller should pass a table holding the
        /// wanted row first. Always returns 0.
        /// </summary>
        public override int Load(dataTable dTable)
        {
            // mID is the inherited field behind ID, which BuildUpdateSql later uses in its WHERE
            // clause.
            this.mID            = dTable.getInt(0, "EMAIL_PARAM_ID");
            mAd             = dTable.getStr(0, "EMAIL_PARAM_AD");
            // A C# cast from int to an enum does not check that the value is a defined member, so
            // an unexpected stored number is kept as it is.
            mTip            = (GON_GONDERITIPI)dTable.getInt(0, "EMAIL_PARAM_TIP");
            mSmsTip         = dTable.getInt(0, "EMAIL_PARAM_SMS_TIP");
            mSmtpServer     = dTable.getStr(0, "EMAIL_PARAM_SMTP_SERVER");
            mRaporUrl       = dTable.getStr(0, "EMAIL_PARAM_RAPOR_URL");
            mPort           = dTable.getStr(0, "EMAIL_PARAM_PORT");
            mUserName       = dTable.getStr(0, "EMAIL_PARAM_USER_NAME");
            mPassword       = dTable.getStr(0, "EMAIL_PARAM_PASSWORD");
            mSmsHeader      = dTable.getStr(0, "EMAIL_PARAM_SMS_HEADER");
            mOlusturan      = dTable.getStr(0, "EMAIL_PARAM_OLUSTURAN");
            mOlusturma      = dTable.getDate(0, "EMAIL_PARAM_OLUSTURMA");
            mGuncelleyen    = dTable.getStr(0, "EMAIL_PARAM_GUNCELLEYEN");
            mGuncelleme     = dTable.getDate(0, "EMAIL_PARAM_GUNCELLEME");           
     
            string strHeader = "EMAIL_PARAM_";
            // Reads the four audit columns again instead of reusing the fields just set, and joins
            // the lines with '\r' only. The dates are turned into text by string concatenation.
            mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, strHeader + "OLUSTURAN") + '\r' +
                        "Kayıt tarih : " + dTable.getDate(0, strHeader + "OLUSTURMA") + '\r' +
                        "Güncelleyen : " + dTable.getStr(0, strHeader + "GUNCELLEYEN") + '\r' +
                        "Güncelleme  : " + dTable.getDate(0, strHeader + "GUNCELLEME");
            return 0;
        }

        /// <summary>
        /// Returns every column of every row with no WHERE or ORDER BY; Load then takes only the
        /// first row of whatever result it is given.
        /// </summary>
        public static string SelectAllSql()
        {
            string strSQL = "" +
                "SELECT *\r\n                    FROM GEN_EPOSTA_PARAMS";
            return strSQL;
        }

        /// <summary>
        /// Returns only the ID and name columns, the same pair named by IDFieldName and
        /// NameFieldName.
        /// </summary>
        public static string SelectSql()
        {
            string strSQL = "" +
                "SELECT EMAIL_PARAM_ID, EMAIL_PARAM_AD\r\n                    FROM GEN_EPOSTA_PARAMS";
            return strSQL;
        }

        /// <summary>
        /// Performs no checks and always returns 0.
        /// </summary>
        public override int Controls()
        {
            return 0;
        }
    }
}
