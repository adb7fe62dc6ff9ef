/*
 * Maps one BEY_SOZLESME row to an object. Each column has a property backed by a private field and
 * tagged with AlanAttribute, which records the column name, nullability, read-only flag and any
 * foreign key. BuildInsertSql and BuildUpdateSql turn the current field values into SQL text by
 * concatenation, passing most values through DataUtil helpers and casting enums to int. Load goes
 * the other way, filling the fields from the first row of a dataTable. The four audit columns
 * tagged ReadOnly=true are read by Load but appear in neither write statement. The overrides name
 * the connection, table, key column and column prefix used with the inherited members.
 */
using System;
using System.Windows.Forms;


using Beyan.Lib;

using Framework.lib;
using Winform.lib;

namespace Beyan
{
    namespace Lib.baseLib{
        // Table      : BEY_SOZLESME
        public class SozlesmeBase : TableBase {
            /// <summary>
            /// Foreign key to BEY_MUKELLEF.MKL_ID, marked non-nullable; both write statements
            /// append it raw without a DataUtil helper, so an unset value is written as 0.
            /// </summary>
            [AlanAttribute(AlanAdi="SOZ_MKL_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="BEY_MUKELLEF",RelatedField="MKL_ID")]
            public int MklId{
                get{return mMklId;}
                set{mMklId=value;}
            }
            /// <summary>
            /// Foreign key to BEY_UYE.UYE_ID, marked non-nullable and written raw like MklId.
            /// </summary>
            [AlanAttribute(AlanAdi="SOZ_UYE_ID",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="BEY_UYE",RelatedField="UYE_ID")]
            public int UyeId{
                get{return mUyeId;}
                set{mUyeId=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_NO",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
            public string No{
                get{return mNo;}
                set{mNo=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_BASLANGIC",Identity=false,NullIcerebilir=false,ReadOnly=false,RelatedTable="",RelatedField="")]
            public DateTime Baslangic{
                get{return mBaslangic;}
                set{mBaslangic=value;}
            }
            /// <summary>
            /// The column is marked nullable but the property is a non-nullable DateTime, so Load
            /// always leaves a DateTime value here and writes pass it through DataUtil.nullOrDate.
            /// </summary>
            [AlanAttribute(AlanAdi="SOZ_BITIS",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public DateTime Bitis{
                get{return mBitis;}
                set{mBitis=value;}
            }
            /// <summary>
            /// Stored as the enum's int value: writes cast to int and Load casts the read int back.
            /// An int with no matching enum member still casts and is kept as is.
            /// </summary>
            [AlanAttribute(AlanAdi="SOZ_DEFTER_TUTMA_TURU",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public DEFTER_TUTMA_TURU DefterTutmaTuru{
                get{return mDefterTutmaTuru;}
                set{mDefterTutmaTuru=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_FAALIYET_ALANI",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public string FaaliyetAlani{
                get{return mFaaliyetAlani;}
                set{mFaaliyetAlani=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_ISCI_SAYISI",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public int IsciSayisi{
                get{return mIsciSayisi;}
                set{mIsciSayisi=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_SUBE_SAYISI",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public int SubeSayisi{
                get{return mSubeSayisi;}
                set{mSubeSayisi=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_TEKLI_COKLU_KDV",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public int TekliCokluKdv{
                get{return mTekliCokluKdv;}
                set{mTekliCokluKdv=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_FAALIYET_DURUM",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public FAALIYET_DURUM FaaliyetDurum{
                get{return mFaaliyetDurum;}
                set{mFaaliyetDurum=value;}
            }
            /// <summary>
            /// The only decimal column; writes pass it through zeroOrDecimal, not one of the nullOr
            /// helpers used for the other columns.
            /// </summary>
            [AlanAttribute(AlanAdi="SOZ_UCRET",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public decimal Ucret{
                get{return mUcret;}
                set{mUcret=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_MUHTASAR_TIP",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public MUHTASAR_TIP MuhtasarTip{
                get{return mMuhtasarTip;}
                set{mMuhtasarTip=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_DEFTER_TUR",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public DEFTER_TURU DefterTur{
                get{return mDefterTur;}
                set{mDefterTur=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_DEFTER_ONAY_TUR",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public DEFTER_ONAY_TURU DefterOnayTur{
                get{return mDefterOnayTur;}
                set{mDefterOnayTur=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_DEFTER_SAYFA_SAYI",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public int DefterSayfaSayi{
                get{return mDefterSayfaSayi;}
                set{mDefterSayfaSayi=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_DEFTER_TASARIM_TUR",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public DEFTER_TASARIM_TIP DefterTasarimTur{
                get{return mDefterTasarimTur;}
                set{mDefterTasarimTur=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_MESLEK",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public string Meslek{
                get{return mMeslek;}
                set{mMeslek=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_TIC_SICIL_NO",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public string TicSicilNo{
                get{return mTicSicilNo;}
                set{mTicSicilNo=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_NOTER_ID",Identity=false,NullIcerebilir=true,ReadOnly=false,RelatedTable="",RelatedField="")]
            public int NoterId{
                get{return mNoterId;}
                set{mNoterId=value;}
            }
            /// <summary>
            /// This and the next three audit properties are flagged ReadOnly and are left out of
            /// both write statements; within this class only Load assigns their fields.
            /// </summary>
            [AlanAttribute(AlanAdi="SOZ_OLUSTURAN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
            public string Olusturan{
                get{return mOlusturan;}
                set{mOlusturan=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_OLUSTURMA",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
            public DateTime Olusturma{
                get{return mOlusturma;}
                set{mOlusturma=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_GUNCELLEYEN",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
            public string Guncelleyen{
                get{return mGuncelleyen;}
                set{mGuncelleyen=value;}
            }
            [AlanAttribute(AlanAdi="SOZ_GUNCELLEME",Identity=false,NullIcerebilir=true,ReadOnly=true,RelatedTable="",RelatedField="")]
            public DateTime Guncelleme{
                get{return mGuncelleme;}
                set{mGuncelleme=value;}
            }

            /// <summary>
            /// Has no setter; its text is built in Load from the four audit columns.
            /// </summary>
            public string KayitInfo{get{return mKayitInfo;}}


            /* Tabloda bulunan alanlar - member ları */ 
            private int mMklId;
            private int mUyeId;
            private string mNo;
            private DateTime mBaslangic;
            private DateTime mBitis;
            private DEFTER_TUTMA_TURU mDefterTutmaTuru;
            private string mFaaliyetAlani;
            private int mIsciSayisi;
            private int mSubeSayisi;
            private int mTekliCokluKdv;
            private FAALIYET_DURUM mFaaliyetDurum;
            private decimal mUcret;
            private MUHTASAR_TIP mMuhtasarTip;
            private DEFTER_TURU mDefterTur;
            private DEFTER_ONAY_TURU mDefterOnayTur;
            private int mDefterSayfaSayi;
            private DEFTER_TASARIM_TIP mDefterTasarimTur;
            private string mMeslek;
            private string mTicSicilNo;
            private int mNoterId;
            private string mOlusturan;
            private DateTime mOlusturma;
            private string mGuncelleyen;
            private DateTime mGuncelleme;
            private string mKayitInfo;


            // Constructor
            public SozlesmeBase(){}
                
            /// <summary>
            /// Every statement built here runs against the connection settings in
            /// AppSettings.MainDB.
            /// </summary>
            public override DBConnectParams DBConnectParams { get {return AppSettings.MainDB ;} }
            public override string TableName { get{return "BEY_SOZLESME";} }
            public override string IDFieldName { get{return "SOZ_ID";} }
            /// <summary>
            /// Same column as IDFieldName, so the key doubles as the display value; SelectSql below
            /// returns SOZ_ID twice to match.
            /// </summary>
            public override string NameFieldName { get{return "SOZ_ID";} }
            /// <summary>
            /// Same prefix that Load rebuilds locally for the audit column names.
            /// </summary>
            public override string FieldHeader { get{return "SOZ_";} }

            /// <summary>
            /// Column list and VALUES list must stay in the same order, 20 entries each. SOZ_ID is
            /// left out, and the trailing SELECT SCOPE_IDENTITY() in the same batch returns the key
            /// SQL Server generated for this insert, labelled Identity. Example: a DefterTur whose
            /// int value is 2 is appended as the text 2.
            /// </summary>
            protected override string BuildInsertSql(){
                return
                @" INSERT INTO BEY_SOZLESME 
                    ( 
						SOZ_MKL_ID, 
						SOZ_UYE_ID, 
						SOZ_NO, 
						SOZ_BASLANGIC, 
						SOZ_BITIS, 
						SOZ_DEFTER_TUTMA_TURU, 
						SOZ_FAALIYET_ALANI, 
						SOZ_ISCI_SAYISI, 
						SOZ_SUBE_SAYISI, 
						SOZ_TEKLI_COKLU_KDV, 
						SOZ_FAALIYET_DURUM, 
						SOZ_UCRET, 
						SOZ_MUHTASAR_TIP, 
						SOZ_DEFTER_TUR, 
						SOZ_DEFTER_ONAY_TUR, 
						SOZ_DEFTER_SAYFA_SAYI, 
						SOZ_DEFTER_TASARIM_TUR, 
						SOZ_MESLEK, 
						SOZ_TIC_SICIL_NO, 
						SOZ_NOTER_ID

                    ) VALUES ( " 
                    + MklId
                    + ", " + UyeId
                    + ", " + DataUtil.nullOrStr (No)
                    + ", " + DataUtil.nullOrDate (Baslangic)
                    + ", " + DataUtil.nullOrDate (Bitis)
                    + ", " + ((int)DefterTutmaTuru).ToString ()
                    + ", " + DataUtil.nullOrStr (FaaliyetAlani)
                    + ", " + DataUtil.nullOrInt (IsciSayisi)
                    + ", " + DataUtil.nullOrInt (SubeSayisi)
                    + ", " + DataUtil.nullOrInt (TekliCokluKdv)
                    + ", " + ((int)FaaliyetDurum).ToString ()
                    + ", " + DataUtil.zeroOrDecimal (Ucret)
                    + ", " + ((int)MuhtasarTip).ToString ()
                    + ", " + ((int)DefterTur).ToString ()
                    + ", " + ((int)DefterOnayTur).ToString ()
                    + ", " + DataUtil.nullOrInt (DefterSayfaSayi)
                    + ", " + ((int)DefterTasarimTur).ToString ()
                    + ", " + DataUtil.nullOrStr (Meslek)
                    + ", " + DataUtil.nullOrStr (TicSicilNo)
                    + ", " + DataUtil.nullOrInt (NoterId)
                    + ") SELECT SCOPE_IDENTITY() AS 'Identity'; "; 
            }

            /// <summary>
            /// Sets the same 20 columns as the insert, in the same order, and targets the row by
            /// the inherited ID. The audit columns are never set here, so their stored values are
            /// left unchanged.
            /// </summary>
            protected override string BuildUpdateSql(){
                return 
                 @" UPDATE BEY_SOZLESME SET " 
								+ " SOZ_MKL_ID = " + MklId
								+ ", SOZ_UYE_ID = " + UyeId
								+ ", SOZ_NO = " + DataUtil.nullOrStr (No)
								+ ", SOZ_BASLANGIC = " + DataUtil.nullOrDate (Baslangic)
								+ ", SOZ_BITIS = " + DataUtil.nullOrDate (Bitis)
								+ ", SOZ_DEFTER_TUTMA_TURU = " + ((int)DefterTutmaTuru).ToString ()
								+ ", SOZ_FAALIYET_ALANI = " + DataUtil.nullOrStr (FaaliyetAlani)
								+ ", SOZ_ISCI_SAYISI = " + DataUtil.nullOrInt (IsciSayisi)
								+ ", SOZ_SUBE_SAYISI = " + DataUtil.nullOrInt (SubeSayisi)
								+ ", SOZ_TEKLI_COKLU_KDV = " + DataUtil.nullOrInt (TekliCokluKdv)
								+ ", SOZ_FAALIYET_DURUM = " + ((int)FaaliyetDurum).ToString ()
								+ ", SOZ_UCRET = " + DataUtil.zeroOrDecimal (Ucret)
								+ ", SOZ_MUHTASAR_TIP = " + ((int)MuhtasarTip).ToString ()
								+ ", SOZ_DEFTER_TUR = " + ((int)DefterTur).ToString ()
								+ ", SOZ_DEFTER_ONAY_TUR = " + ((int)DefterOnayTur).ToString ()
								+ ", SOZ_DEFTER_SAYFA_SAYI = " + DataUtil.nullOrInt (DefterSayfaSayi)
								+ ", SOZ_DEFTER_TASARIM_TUR = " + ((int)DefterTasarimTur).ToString ()
								+ ", SOZ_MESLEK = " + DataUtil.nullOrStr (Meslek)
								+ ", SOZ_TIC_SICIL_NO = " + DataUtil.nullOrStr (TicSicilNo)
								+ ", SOZ_NOTER_ID = " + DataUtil.nullOrInt (NoterId)
                    + " WHERE SOZ_ID = " + ID;
            }

            /// <summary>
            /// Reads only row 0 of dTable and overwrites every field, including mID from SOZ_ID.
            /// Enum columns are read as ints and cast. The return value is always 0.
            /// </summary>
            public override int Load(dataTable dTable)
            {
                mID = dTable.getInt(0,"SOZ_ID") ;
                mMklId = dTable.getInt(0, "SOZ_MKL_ID");
                mUyeId = dTable.getInt(0, "SOZ_UYE_ID");
                mNo = dTable.getStr(0, "SOZ_NO");
                mBaslangic = dTable.getDate(0, "SOZ_BASLANGIC");
                mBitis = dTable.getDate(0, "SOZ_BITIS");
                mDefterTutmaTuru = (DEFTER_TUTMA_TURU)dTable.getInt(0, "SOZ_DEFTER_TUTMA_TURU");
                mFaaliyetAlani = dTable.getStr(0, "SOZ_FAALIYET_ALANI");
                mIsciSayisi = dTable.getInt(0, "SOZ_ISCI_SAYISI");
                mSubeSayisi = dTable.getInt(0, "SOZ_SUBE_SAYISI");
                mTekliCokluKdv = dTable.getInt(0, "SOZ_TEKLI_COKLU_KDV");
                mFaaliyetDurum = (FAALIYET_DURUM)dTable.getInt(0, "SOZ_FAALIYET_DURUM");
                mUcret = dTable.getDecimal(0, "SOZ_UCRET");
                mMuhtasarTip = (MUHTASAR_TIP)dTable.getInt(0, "SOZ_MUHTASAR_TIP");
                mDefterTur = (DEFTER_TURU)dTable.getInt(0, "SOZ_DEFTER_TUR");
                mDefterOnayTur = (DEFTER_ONAY_TURU)dTable.getInt(0, "SOZ_DEFTER_ONAY_TUR");
                mDefterSayfaSayi = dTable.getInt(0, "SOZ_DEFTER_SAYFA_SAYI");
                mDefterTasarimTur = (DEFTER_TASARIM_TIP)dTable.getInt(0, "SOZ_DEFTER_TASARIM_TUR");
                mMeslek = dTable.getStr(0, "SOZ_MESLEK");
                mTicSicilNo = dTable.getStr(0, "SOZ_TIC_SICIL_NO");
                mNoterId = dTable.getInt(0, "SOZ_NOTER_ID");
                mOlusturan = dTable.getStr(0, "SOZ_OLUSTURAN");
                mOlusturma = dTable.getDate(0, "SOZ_OLUSTURMA");
                mGuncelleyen = dTable.getStr(0, "SOZ_GUNCELLEYEN");
                mGuncelleme = dTable.getDate(0, "SOZ_GUNCELLEME");
                // Must match FieldHeader, or the audit lookups below use the wrong column names.
                string prefix = "SOZ_";
                // Reads the audit columns a second time to build four label lines joined by
                // carriage returns only (no line feed), for example "Kayıt yapan : ...\rKayıt
                // tarih : ...". The dates become text through DateTime's default formatting, which
                // follows the current culture.
                mKayitInfo    = "Kayıt yapan : " + dTable.getStr(0,prefix+"OLUSTURAN") + '\r' + 
                                "Kayıt tarih : " + dTable.getDate(0,prefix+"OLUSTURMA") + '\r' + 
                                "Güncelleyen : " + dTable.getStr(0,prefix+"GUNCELLEYEN") + '\r' + 
                                "Güncelleme  : " + dTable.getDate(0,prefix+"GUNCELLEME") ;

                return 0;
            }

            /// <summary>
            /// Returns every column of every row, with no filter or ordering.
            /// </summary>
            public static string SelectAllSql(){
                return 
				@"SELECT *
                    FROM BEY_SOZLESME";
            }

            /// <summary>
            /// Selects SOZ_ID twice, once as the key and once as the display value, matching
            /// IDFieldName and NameFieldName.
            /// </summary>
            public static string SelectSql(){
                return 
				@"SELECT SOZ_ID, SOZ_ID
                    FROM BEY_SOZLESME";
            }

            /// <summary>
            /// Runs no checks and always returns 0.
            /// </summary>
            public override int Controls(){
                return 0;
            }
        }
    }
}
