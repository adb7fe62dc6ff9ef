/*
 * Maps one row of the SYS_GOREV_TIP table, whose only writable column is GOREV_TIP_AD, to a
 * TableBase object. The overridden properties give the table, key column, name column and column
 * prefix, and the Alan attributes tie each property to its column. The Build methods return insert
 * and update SQL for the name alone. Load fills the fields and KayitInfo from the first row of a
 * dataTable.
 */
using System;
using System.Data.SqlClient;

namespace Framework.lib.baseLib
{
    public class GorevTipBase : TableBase
    {
        			public static DBObject DBStatic = null;
        #region Properties
		override public Framework.lib.DBConnectParams DBConnectParams
		{
			get { return Framework.lib.AppSettings.MainDB;}
		}
		

		override public string TableName
        {
            get { return "SYS_GOREV_TIP"; }
        }
        
		
		override public string IDFieldName
        {
            get { return "GOREV_TIP_ID"; }
        }
        
		
		override public string NameFieldName
        {
            get { return "GOREV_TIP_AD"; }
        }
        
        override public string FieldHeader
        {
            get { return "GOREV_TIP_"; }
        }

        
		
				
		private string mAd;
		
		[Alan( AlanAdi="GOREV_TIP_AD", Identity=false ,NullIcerebilir=false ,ReadOnly=false ,RelatedTable="" ,RelatedField="")]
		public  string Ad
		{
		    get { return mAd; }
		    set { mAd = value; }
		}
		
		private string mOlusturan;
		
		/// <summary>
		/// The audit columns are ReadOnly and nullable; they are left out of both SQL statements
		/// and only filled by Load.
		/// </summary>
		[Alan( AlanAdi="GOREV_TIP_OLUSTURAN", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  string Olusturan
		{
		    get { return mOlusturan; }
		    set { mOlusturan = value; }
		}
		
		private DateTime mOlusturma;
		
		[Alan( AlanAdi="GOREV_TIP_OLUSTURMA", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  DateTime Olusturma
		{
		    get { return mOlusturma; }
		    set { mOlusturma = value; }
		}
		
		private string mGuncelleyen;
		
		[Alan( AlanAdi="GOREV_TIP_GUNCELLEYEN", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  string Guncelleyen
		{
		    get { return mGuncelleyen; }
		    set { mGuncelleyen = value; }
		}
		
		private DateTime mGuncelleme;
		
		[Alan( AlanAdi="GOREV_TIP_GUNCELLEME", Identity=false ,NullIcerebilir=true ,ReadOnly=true ,RelatedTable="" ,RelatedField="")]
		public  DateTime Guncelleme
		{
		    get { return mGuncelleme; }
		    set { mGuncelleme = value; }
		}
		
		/// <summary>
		/// Set only by Load, as four lines separated by carriage returns holding creator, creation
		/// date, updater and update date.
		/// </summary>
		private string mKayitInfo;
        public string KayitInfo
        {

            get { return mKayitInfo; }
        }

		
	
	        #endregion
	     
	#region Methods

        
        /// <summary>
        /// Inserts only the name, formatted by DataUtil.nullOrStr; the appended SELECT
        /// SCOPE_IDENTITY() returns the new GOREV_TIP_ID in a column named Identity from the same
        /// batch.
        /// </summary>
        override protected string BuildInsertSql()
        {
            	
			string Sql= @" INSERT INTO SYS_GOREV_TIP 
                    ( 
					GOREV_TIP_AD
                    ) VALUES ( " 
					+ DataUtil.nullOrStr(Ad) + ") SELECT SCOPE_IDENTITY() AS"
					+ " 'Identity'; ";
			return Sql ;
        }

        /// <summary>
        /// Updates the name of the row whose key equals the inherited ID, so ID must already hold
        /// the stored key, as Load sets it.
        /// </summary>
        override protected string BuildUpdateSql()
        {
            string Sql=@" UPDATE SYS_GOREV_TIP SET " 
					+ " GOREV_TIP_AD = " + DataUtil.nullOrStr(Ad) + " WHERE GOREV_TIP_ID = " + ID  ;
            return Sql;
        }

        /// <summary>
        /// Reads row 0 only, so the wanted row must come first; always returns 0.
        /// </summary>
        public override int Load(Framework.lib.dataTable dTable)
        {
            mID                      = dTable.getInt(0, "GOREV_TIP_ID");
			mAd                      = dTable.getStr(0, "GOREV_TIP_AD");
			mOlusturan               = dTable.getStr(0, "GOREV_TIP_OLUSTURAN");
			mOlusturma               = dTable.getDate(0, "GOREV_TIP_OLUSTURMA");
			mGuncelleyen             = dTable.getStr(0, "GOREV_TIP_GUNCELLEYEN");
			mGuncelleme              = dTable.getDate(0, "GOREV_TIP_GUNCELLEME");
			// FieldHeader plus each suffix rebuilds the audit column names read above, e.g.
			// GOREV_TIP_ plus OLUSTURAN gives GOREV_TIP_OLUSTURAN.
			string T=FieldHeader;
			mKayitInfo = "Kayıt yapan : " + dTable.getStr (0, T+"OLUSTURAN") + '\r'+
             		   "Kayıt tarih : " + dTable.getDate (0, T+"OLUSTURMA") + '\r' +
                       "Güncelleyen : " + dTable.getStr (0, T+"GUNCELLEYEN") + '\r' +
                       "Güncelleme  : " + dTable.getDate (0, T+"GUNCELLEME");
			
			return 0;
        
        }

		
        public static string SelectAllSql()
        {
			string Sql =  @"SELECT *
                    FROM SYS_GOREV_TIP" ;

            return Sql;

		}
		/// <summary>
		/// Returns the key and name columns, matching IDFieldName and NameFieldName.
		/// </summary>
		public static string SelectSql()
        {
			string Sql =  @"SELECT GOREV_TIP_ID, GOREV_TIP_AD
                    FROM SYS_GOREV_TIP" ;

            return Sql;

        }
		 
		/// <summary>
		/// Performs no checks and always returns 0.
		/// </summary>
		public override int Controls( )
		{

			return 0;
		}
		
		
             #endregion
            #region constructors
              public GorevTipBase()
            {
            		

            }
        #endregion
        
    }   


	
	
}
