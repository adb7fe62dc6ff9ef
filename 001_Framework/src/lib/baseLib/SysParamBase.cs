/*
 * Maps one row of the SYS_PARAM table to a TableBase object. The overridden properties give the
 * table, key column, display column and column prefix, and the Alan attributes tie each property
 * to its column. The two Build methods return the SQL text for saving the four writable columns.
 * Load fills the fields from the first row of a dataTable, and FindBySectionKey looks up a row by
 * section and key through the inherited FindByDt.
 */
using System;
using System.Data.SqlClient;

namespace Framework.lib.baseLib
{
    public class SysParamBase : TableBase
    {
        			/// <summary>
        			/// Starts as null; FindBySectionKey falls back to DBObject.DB while it is null.
        			/// </summary>
        			public static DBObject DBStatic = null;
        #region Properties
		/// <summary>
		/// Every instance uses the main database settings from AppSettings.MainDB.
		/// </summary>
		override public Framework.lib.DBConnectParams DBConnectParams
		{
			get { return Framework.lib.AppSettings.MainDB;}
		}
		

		override public string TableName
        {
            get { return "SYS_PARAM"; }
        }
        
		
		override public string IDFieldName
        {
            get { return "PARAM_ID"; }
        }
        
		
		override public string NameFieldName
        {
            get { return "PARAM_VALUE"; }
        }
        
        /// <summary>
        /// Prefix shared by all column names; Load joins it with the audit suffixes to build
        /// KayitInfo.
        /// </summary>
        override public string FieldHeader
        {
            get { return "PARAM_"; }
        }

        
		
				
		private string mKey;
		
		[Alan( AlanAdi="PARAM_KEY", Identity=false ,NullIcerebilir=false ,ReadOnly=false ,RelatedTable="" ,RelatedField="")]
		public  string Key
		{
		    get { return mKey; }
		    set { mKey = value; }
		}
		
		private string mValue;
		
		[Alan( AlanAdi="PARAM_VALUE", Identity=false ,NullIcerebilir=false ,ReadOnly=false ,RelatedTable="" ,RelatedField="")]
		public  string Value
		{
		    get { return mValue; }
		    set { mValue = value; }
		}
		
		private int mUserId;
		
		[Alan( AlanAdi="PARAM_USER_ID", Identity=false ,NullIcerebilir=false ,ReadOnly=false ,RelatedTable="" ,RelatedField="")]
		public  int UserId
		{
		    get { return mUserId; }
		    set { mUserId = value; }
		}
		
		private string mOlusturan;
		
		/// <summary>
		/// The four audit columns are flagged ReadOnly and nullable and appear in neither the
		/// insert nor the update SQL; they are only read back in Load.
		/// </summary>
		[Alan( AlanAdi="PARAM_OLUSTURAN", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  string Olusturan
		{
		    get { return mOlusturan; }
		    set { mOlusturan = value; }
		}
		
		private DateTime mOlusturma;
		
		[Alan( AlanAdi="PARAM_OLUSTURMA", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  DateTime Olusturma
		{
		    get { return mOlusturma; }
		    set { mOlusturma = value; }
		}
		
		private string mGuncelleyen;
		
		[Alan( AlanAdi="PARAM_GUNCELLEYEN", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  string Guncelleyen
		{
		    get { return mGuncelleyen; }
		    set { mGuncelleyen = value; }
		}
		
		private DateTime mGuncelleme;
		
		[Alan( AlanAdi="PARAM_GUNCELLEME", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  DateTime Guncelleme
		{
		    get { return mGuncelleme; }
		    set { mGuncelleme = value; }
		}
		
		private string mSection;
		
		[Alan( AlanAdi="PARAM_SECTION", Identity=false ,NullIcerebilir=false ,ReadOnly=false ,RelatedTable="" ,RelatedField="")]
		public  string Section
		{
		    get { return mSection; }
		    set { mSection = value; }
		}
		
		
		/// <summary>
		/// Read-only text set only in Load: creator, creation date, updater and update date on four
		/// lines separated by carriage returns.
		/// </summary>
		private string mKayitInfo;
        public string KayitInfo
        {

            get { return mKayitInfo; }
        }

		
	
	        #endregion
	     
	#region Methods

        
        /// <summary>
        /// Builds an INSERT of the four writable columns, formatting the strings with
        /// DataUtil.nullOrStr and writing UserId as a bare number; the trailing SELECT
        /// SCOPE_IDENTITY() makes the same batch return the new PARAM_ID in a column named
        /// Identity.
        /// </summary>
        override protected string BuildInsertSql()
        {
            	
			string Sql= @" INSERT INTO SYS_PARAM 
                    ( 
					PARAM_KEY,  
					PARAM_VALUE,  
					PARAM_USER_ID,  
					PARAM_SECTION 

                    ) VALUES ( " 
					+ DataUtil.nullOrStr(Key) + ", " 
					+ DataUtil.nullOrStr(Value) + ", " 
					+ UserId + ", " 
					+ DataUtil.nullOrStr(Section) + ") SELECT SCOPE_IDENTITY() AS"
					+ " 'Identity'; ";
			return Sql ;
        }

        /// <summary>
        /// Builds an UPDATE of the same four columns keyed on the inherited ID, so ID must hold the
        /// row's PARAM_ID, as Load sets it.
        /// </summary>
        override protected string BuildUpdateSql()
        {
            string Sql=@" UPDATE SYS_PARAM SET " 
					+ " PARAM_KEY = " + DataUtil.nullOrStr(Key) + ", " 
					+ " PARAM_VALUE = " + DataUtil.nullOrStr(Value) + ", " 
					+ " PARAM_USER_ID = " + UserId + ", " 
					+ " PARAM_SECTION = " + DataUtil.nullOrStr(Section) + " WHERE PARAM_ID = " + ID  ;
            return Sql;
        }

        /// <summary>
        /// Reads only row 0 of dTable, so the matching row must come first; always returns 0.
        /// </summary>
        public override int Load(Framework.lib.dataTable dTable)
        {
            mID                      = dTable.getInt(0, "PARAM_ID");
			mKey                     = dTable.getStr(0, "PARAM_KEY");
			mValue                   = dTable.getStr(0, "PARAM_VALUE");
			mUserId                  = dTable.getInt(0, "PARAM_USER_ID");
			mOlusturan               = dTable.getStr(0, "PARAM_OLUSTURAN");
			mOlusturma               = dTable.getDate(0, "PARAM_OLUSTURMA");
			mGuncelleyen             = dTable.getStr(0, "PARAM_GUNCELLEYEN");
			mGuncelleme              = dTable.getDate(0, "PARAM_GUNCELLEME");
			mSection                 = dTable.getStr(0, "PARAM_SECTION");
			// FieldHeader plus each suffix gives the same audit column names read above, e.g.
			// "PARAM_" plus "OLUSTURAN" is PARAM_OLUSTURAN.
			string T=FieldHeader;
			mKayitInfo = "Kayıt yapan : " + dTable.getStr (0, T+"OLUSTURAN") + '\r'+
             		   "Kayıt tarih : " + dTable.getDate (0, T+"OLUSTURMA") + '\r' +
                       "Güncelleyen : " + dTable.getStr (0, T+"GUNCELLEYEN") + '\r' +
                       "Güncelleme  : " + dTable.getDate (0, T+"GUNCELLEME");
			
			return 0;
        
        }

		
        /// <summary>
        /// Returns every column of every row with no filter.
        /// </summary>
        public static string SelectAllSql()
        {
			string Sql =  @"SELECT *
                    FROM SYS_PARAM" ;

            return Sql;

		}
		/// <summary>
		/// Returns only the key column and PARAM_VALUE, the pair named by IDFieldName and
		/// NameFieldName.
		/// </summary>
		public static string SelectSql()
        {
			string Sql =  @"SELECT PARAM_ID, PARAM_VALUE
                    FROM SYS_PARAM" ;

            return Sql;

        }
		 
		/// <summary>
		/// Performs no checks and always returns 0.
		/// </summary>
		public override int Controls( )
		{

			return 0;
		}
		
		/// <summary>
		/// A null section or key is treated as empty, and each single quote is doubled so the value
		/// stays inside its SQL string literal; e.g. a'b becomes 'a''b'.
		/// </summary>
		public void FindBySectionKey(string Section,string Key)
        {
			string Sql = "";
			Sql = DataUtil.AddWhere(Sql, "PARAM_SECTION = '" + (Section ?? "").Replace("'", "''") + "' AND PARAM_KEY = '" + (Key ?? "").Replace("'", "''") + "'");
			DBObject Db=DBStatic;
			if(Db==null)
				Db=DBObject.DB;
				
			// The filter goes to the inherited FindByDt; SysParam.GetValue then reads an ID of 0
			// as no row found.
			this.FindByDt(Sql);
		}
        	
             #endregion
            #region constructors
              public SysParamBase()
            {
            		

            }
        #endregion
        
    }   


	
	
}
