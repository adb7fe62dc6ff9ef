/*
 * Maps one row of the GEN_EXCEPTIONS error log onto a TableBase object. The overridden properties
 * give the base class the table, the key column and the EX_ prefix. BuildInsertSql and
 * BuildUpdateSql override base methods and return SQL text built by string concatenation. Load
 * copies row 0 of a result into the fields and builds KayitInfo from the audit columns. The static
 * Select methods return query text for lists.
 */
using System;
using Framework;
using Framework.lib;
using Winform.lib;

namespace Gen.Lib.baseLib
{
    public class ExceptionsBase : TableBase
    {
		private String
		mHostName,
		mClassName,
		mMessage,
		mSql,
		mOlusturan,
		mGuncelleyen;

		private int
		mErrCode;

		private DateTime
		mOlusturma,
		mGuncelleme;

		private String mKayitInfo;

        public override DBConnectParams DBConnectParams { get { return AppSettings.MainDB; } }

        public override string TableName { get { return "GEN_EXCEPTIONS"; } }
        public override string IDFieldName { get { return "EX_ID"; } }
        /// <summary>
        /// There is no name column, so the key EX_ID also serves as the name field.
        /// </summary>
        public override string NameFieldName { get { return "EX_ID"; } }
        public override string FieldHeader { get { return "EX_"; } }

		[Alan(AlanAdi = "EX_HOST_NAME", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public String HostName { get { return mHostName; } set { mHostName = value; } }
		
		[Alan(AlanAdi = "EX_CLASS_NAME", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public String ClassName { get { return mClassName; } set { mClassName = value; } }
		
		[Alan(AlanAdi = "EX_ERR_CODE", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int ErrCode { get { return mErrCode; } set { mErrCode = value; } }
		
		[Alan(AlanAdi = "EX_MESSAGE", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public String Message { get { return mMessage; } set { mMessage = value; } }
		
		[Alan(AlanAdi = "EX_SQL", Identity = false, NullIcerebilir = true, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public String Sql { get { return mSql; } set { mSql = value; } }
		
		/// <summary>
		/// The four audit columns are marked ReadOnly and appear in neither the insert nor the
		/// update SQL, so only Load fills them.
		/// </summary>
		[Alan(AlanAdi = "EX_OLUSTURAN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public String Olusturan { get { return mOlusturan; } set { mOlusturan = value; } }
		
		[Alan(AlanAdi = "EX_OLUSTURMA", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Olusturma { get { return mOlusturma; } set { mOlusturma = value; } }
		
		[Alan(AlanAdi = "EX_GUNCELLEYEN", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public String Guncelleyen { get { return mGuncelleyen; } set { mGuncelleyen = value; } }
		
		[Alan(AlanAdi = "EX_GUNCELLEME", Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Guncelleme { get { return mGuncelleme; } set { mGuncelleme = value; } }
		
		/// <summary>
		/// Has no setter and holds only what the last Load built.
		/// </summary>
		public String KayitInfo { get { return mKayitInfo; }}

		protected override String BuildInsertSql()
	    {
		    string Sql;
		    Sql = @" INSERT INTO GEN_EXCEPTIONS 
                    ( 
					EX_HOST_NAME,  
					EX_CLASS_NAME,  
					EX_ERR_CODE,  
					EX_MESSAGE,  
					EX_SQL

                    ) VALUES ( " ;
		    // Values are appended in the same order as the column list above, so a column added to
		    // one must be added to the other at the same position.
		    Sql += DataUtil.nullOrStr(HostName);
			Sql += ", ";
            Sql += DataUtil.nullOrStr(ClassName);
			Sql += ", ";
            Sql += DataUtil.nullOrInt(ErrCode);
			Sql += ", ";
            Sql += DataUtil.nullOrStr(Message);
			Sql += ", ";
            // this.Sql names the property, because the local string Sql shadows it inside this
            // method.
            Sql += DataUtil.nullOrStr(this.Sql);
			// The appended SELECT SCOPE_IDENTITY() returns the new EX_ID from the same SQL Server
			// batch.
			Sql += ") SELECT SCOPE_IDENTITY() AS 'Identity'; "; 
            return Sql;
        }
        	
	    protected override String BuildUpdateSql()
	    {
		    string Sql;
		        Sql = @" UPDATE GEN_EXCEPTIONS SET "; 
			    Sql += @" EX_HOST_NAME = " + DataUtil.nullOrStr(HostName);
			    Sql += @", EX_CLASS_NAME = " + DataUtil.nullOrStr(ClassName);
			    Sql += @", EX_ERR_CODE = " + DataUtil.nullOrInt(ErrCode);
			    Sql += @", EX_MESSAGE = " + DataUtil.nullOrStr(Message);
			    Sql += @", EX_SQL = " + DataUtil.nullOrStr(this.Sql);
	            // The target row is the current ID, so the object must first have been loaded or
	            // inserted; for ID 12 the text ends WHERE EX_ID = 12.
	            Sql += @" WHERE EX_ID = " + ID;
		    return Sql;
	    }
        	
	    public override int Load(dataTable dTable)
	    {
            	
		    // Only row 0 is read, and any further rows in the table are ignored.
		    mID = dTable.getInt(0, "EX_ID");
		    	
		    mHostName = dTable.getStr(0,"EX_HOST_NAME");
		    	
		    mClassName = dTable.getStr(0,"EX_CLASS_NAME");
		    	
		    mErrCode = dTable.getInt(0,"EX_ERR_CODE");
		    	
		    mMessage = dTable.getStr(0,"EX_MESSAGE");
		    	
		    mSql = dTable.getStr(0,"EX_SQL");
		    	
		    mOlusturan = dTable.getStr(0,"EX_OLUSTURAN");
		    	
		    mOlusturma = dTable.getDate(0,"EX_OLUSTURMA");
		    	
		    mGuncelleyen = dTable.getStr(0,"EX_GUNCELLEYEN");
		    	
		    mGuncelleme = dTable.getDate(0,"EX_GUNCELLEME");
            // KayitInfo reads the audit columns again and joins four labelled lines with carriage
            // returns, with the dates converted by their default string form.
            string header = "EX_";
            mKayitInfo = "Kayıt yapan : " + dTable.getStr(0, header + "OLUSTURAN") 
                + '\r' + "Kayıt tarih : " + dTable.getDate(0, header + "OLUSTURMA") 
                + '\r' + "Güncelleyen : " + dTable.getStr(0, header + "GUNCELLEYEN")
                + '\r' + "Güncelleme  : " + dTable.getDate(0, header + "GUNCELLEME");

		    // Always returns 0.
		    return 0;
	    }
        
        public static String SelectAllSql()
	    {
		    return @"SELECT *
                    FROM GEN_EXCEPTIONS";
	    }

	    /// <summary>
	    /// Selects EX_ID twice, once as the key and once in place of a name.
	    /// </summary>
	    public static String SelectSql()
	    {
		    return @"SELECT EX_ID, EX_ID
                    FROM GEN_EXCEPTIONS";
	    }

        /// <summary>
        /// No validation is done, and it always returns 0.
        /// </summary>
        public override int Controls()
        {
            return 0;
        }
    }
}
