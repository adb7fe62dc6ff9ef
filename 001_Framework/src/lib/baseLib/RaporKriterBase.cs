/*
 * Maps one row of the SYS_RAP_KRIT table onto a TableBase subclass. The overrides name the table
 * and its ID, name and prefix columns, and the Alan attributes tie each property to a column.
 * BuildInsertSql and BuildUpdateSql turn the current property values into SQL text. Load fills the
 * fields from the first row of a dataTable and builds the KayitInfo summary. The creator and
 * update columns are read by Load but left out of both generated statements, so values set on
 * those properties are not written by this class.
 */
using System;
using Framework.lib;

namespace Framework.lib.baseLib
{
  #region class RaporKriterBase - TableClass RaporKritCDO <SYS_RAP_KRIT>


  /// <summary>
  /// RaporKriter base class
  /// </summary>
  public class RaporKriterBase : Framework.lib.TableBase
  {
    private int mTabloId;
	  private string mFormAd;
	  private string mAd;
	  private string mOlusturan;
	  private DateTime mOlusturma;
	  private string mGuncelleyen;
	  private DateTime mGuncelleme;
    private string mKayitInfo;
        
    /// <summary>
    /// Every instance reads and writes through the main database settings from AppSettings.
    /// </summary>
    public override DBConnectParams DBConnectParams
    {
      get { return AppSettings.MainDB; }
    } 
      
    public override string TableName { get { return "SYS_RAP_KRIT";}}

    public override string IDFieldName { get { return "KRITER_ID";}}

    public override string NameFieldName { get { return "KRITER_AD";}}

    /// <summary>
    /// This is the prefix shared by every column of this table; Load builds the KayitInfo column
    /// names from the same text.
    /// </summary>
    public override string FieldHeader { get { return "KRITER_";}}

		[Alan(AlanAdi="KRITER_TABLO_ID" , Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public int TabloId
		{
		  get { return mTabloId; }
		  set { mTabloId = value; }
		}

		[Alan(AlanAdi="KRITER_FORM_AD" , Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string FormAd
		{
		  get { return mFormAd; }
		  set { mFormAd = value; }
		}

		[Alan(AlanAdi="KRITER_AD" , Identity = false, NullIcerebilir = false, ReadOnly = false, RelatedTable = "", RelatedField = "")]
		public string Ad
		{
		  get { return mAd; }
		  set { mAd = value; }
		}

		/// <summary>
		/// Olusturan, Olusturma, Guncelleyen and Guncelleme are marked ReadOnly and are absent from
		/// the insert and update SQL below; in the shown code only Load fills them.
		/// </summary>
		[Alan(AlanAdi="KRITER_OLUSTURAN" , Identity = false, NullIcerebilir = false, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Olusturan
		{
		  get { return mOlusturan; }
		  set { mOlusturan = value; }
		}

		[Alan(AlanAdi="KRITER_OLUSTURMA" , Identity = false, NullIcerebilir = false, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Olusturma
		{
		  get { return mOlusturma; }
		  set { mOlusturma = value; }
		}

		[Alan(AlanAdi="KRITER_GUNCELLEYEN" , Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public string Guncelleyen
		{
		  get { return mGuncelleyen; }
		  set { mGuncelleyen = value; }
		}

		[Alan(AlanAdi="KRITER_GUNCELLEME" , Identity = false, NullIcerebilir = true, ReadOnly = true, RelatedTable = "", RelatedField = "")]
		public DateTime Guncelleme
		{
		  get { return mGuncelleme; }
		  set { mGuncelleme = value; }
		}
        
    /// <summary>
    /// There is no setter, so the value stays null until Load has run.
    /// </summary>
    public string KayitInfo
    {
      get { return mKayitInfo; }
    }
   
    /// <summary>
    /// Only the table id, form name and name are written. The trailing SELECT SCOPE_IDENTITY()
    /// returns the newly generated key in a column named Identity. TabloId is concatenated as a
    /// plain number, while the two strings pass through DataUtil.nullOrStr.
    /// </summary>
    protected override string BuildInsertSql()
    {
      string sql;
		  sql = @" INSERT INTO SYS_RAP_KRIT 
                    ( 
					KRITER_TABLO_ID,  
					KRITER_FORM_AD,  
					KRITER_AD

                    ) VALUES ( " + 
					    TabloId + ", " +
					DataUtil.nullOrStr(FormAd) + ", " +
					DataUtil.nullOrStr(Ad) + ") SELECT SCOPE_IDENTITY() AS 'Identity'; ";
	  return sql;
	  
	  }

    /// <summary>
    /// Updates the same three columns on the row whose KRITER_ID equals ID, so ID must already hold
    /// the key of the row being changed.
    /// </summary>
    protected override string BuildUpdateSql()
    {
      string sql;
		  sql =  " UPDATE SYS_RAP_KRIT SET " + 
			    " KRITER_TABLO_ID = " + TabloId +  ", " + 
				" KRITER_FORM_AD = " + DataUtil.nullOrStr(FormAd) +  ", " + 
				" KRITER_AD = " + DataUtil.nullOrStr(Ad)  + 
	              " WHERE KRITER_ID = " + ID;
				 	  return sql;
    }  


    /// <summary>
    /// Veritabanindan gelen ilk satirdaki degerleri property'lere yükler
    /// ve kayit bilgisini olusturur. 0 döndürür.
    /// </summary>
    /// <returns></returns>
    public override int Load(dataTable dTable)
    {
      // Only row 0 is read, so any further rows in the table are ignored.
      mID = dTable.getInt(0, "KRITER_ID");
		  mTabloId = dTable.getInt(0 , "KRITER_TABLO_ID"  );
		  mFormAd = dTable.getStr(0 , "KRITER_FORM_AD"  );
		  mAd = dTable.getStr(0 , "KRITER_AD"  );
		  mOlusturan = dTable.getStr(0 , "KRITER_OLUSTURAN"  );
		  mOlusturma = dTable.getDate(0 , "KRITER_OLUSTURMA"  );
		  mGuncelleyen = dTable.getStr(0 , "KRITER_GUNCELLEYEN"  );
		  mGuncelleme = dTable.getDate(0 , "KRITER_GUNCELLEME"  );

      string ofield = "KRITER_";
		  // The four labelled lines are separated by a carriage return alone, giving creator,
		  // creation date, updater and update date on separate lines.
		  mKayitInfo = "Kayıt yapan : " + dTable.getStr(0 , ofield + "OLUSTURAN"  ) +
		    "\r" + "Kayıt tarih : " + dTable.getDate(0 , ofield + "OLUSTURMA"  ) +
		    "\r" + "Güncelleyen : " + dTable.getStr(0 , ofield + "GUNCELLEYEN"  )  +
		    "\r" + "Güncelleme  : " + dTable.getDate(0 , ofield + "GUNCELLEME"  ) ;

      return 0;
    }

    /// <summary>
    /// Tablodaki tüm kayitlari getiren Select SQL'ini üretir
    /// </summary>
    /// <returns></returns>
    public static string SelectAllSql()
    {
      string sql = @"SELECT *
                    FROM SYS_RAP_KRIT";
      return sql;
    }

    /// <summary>
    /// Tablodaki kayitlarin ID ve ad alanlarini getiren Select SQL'ini üretir
    /// </summary>
    /// <returns></returns>
    public static new string SelectSql()
    {
      string sql = @"SELECT KRITER_ID, KRITER_AD
                    FROM SYS_RAP_KRIT";
      return sql;        
    }


    #region User Functions
    /// <summary>
    /// No validation rules are applied, and 0 is returned for every record.
    /// </summary>
    public override int Controls()
    {
      return 0;
    }
    #endregion
  
  }
  #endregion

}
