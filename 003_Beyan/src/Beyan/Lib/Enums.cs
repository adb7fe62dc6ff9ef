/*
 * Defines the Beyan enums, and each member carries a Turkish Description attribute from
 * System.ComponentModel that can be read as display text.
 */
using System.ComponentModel;

namespace Beyan.Lib
{
    /// <summary>
    /// Values start at 1, so an unset field of this type (0) matches no named member.
    /// </summary>
    public enum DEFTER_ONAY_TURU {
	   [Description("Yeni Dönem Defter Onayı - (Açılış)")]
	   YENI_DONEM = 1,
	   [Description("Ara Onay - (Yenileme)")]
	   ARA_ONAY = 2,
	   [Description("Yeni Şirket Kuruluşu - (İlk İşe Başlama)")]
	   YENI_SIRKET = 3,
	   [Description("Ek Tasdik")]
	   EK_TASDIK = 4
    }

    public enum DEFTER_TASARIM_TIP {
	   [Description("Tek")]
	   TEK = 1,
	   [Description("Çift")]
	   CIFT = 2
    }

    /// <summary>
    /// Numbered 1 to 14 without gaps.
    /// </summary>
    public enum DEFTER_TURU {
	   [Description("Yevmiye")]
	   YEVMIYE = 1,
	   [Description("Envanter")]
	   ENVANTER = 2,
	   [Description("İşletme")]
	   ISLETME = 3,
	   [Description("Çiftçi İşletme")]
	   CIFTCI_ISLETME = 4,
	   [Description("İmalat ve İstihsal Vergisi")]
	   IMALAT_IHSALAT = 5,
	   [Description("Nakliyat Vergisi")]
	   NAKLIYAT_VERGISI = 6,
	   [Description("Yabancı Nakliyat Hasılat")]
	   YABANCI_NAKLIYAT = 7,
	   [Description("Serbest Meslek Kazanç")]
	   SERBEST_MESLEK = 8,
	   [Description("Damga Vergisi")]
	   DAMGA_VERGISI = 9,
	   [Description("Diğer Defterler(İşletme Türü)")]
	   DIGER_ISLETME = 10,
	   [Description("Diğer Defterler(Bilanço Türü)")]
	   DIGER_BILANCO = 11,
	   [Description("Defter-i Kebir")]
	   DEFTERI_KEBIR = 12,
	   [Description("Karar")]
	   KARAR = 13,
	   [Description("Ortaklar Pay")]
	   ORTAKLAR_PAY = 14 
    }

    /// <summary>
    /// Like the other defter enums this starts at 1, and 0 has no name.
    /// </summary>
    public enum DEFTER_TUTMA_TURU {
	   [Description("Bilanço (1.Sınıf)")]
	   BILANCO = 1,
	   [Description("İşletme (2.Sınıf)")]
	   ISLETME = 2,
	   [Description("Serbest Meslek (2.Sınıf)")]
	   SERBEST_MESLEK = 3
    }

    /// <summary>
    /// Starts at 0, so an unset value reads as GAYRIFAAL.
    /// </summary>
    public enum FAALIYET_DURUM {
	   [Description("Gayri Faal")]
	   GAYRIFAAL = 0,
	   [Description("Faal")]
	   FAAL = 1
    }

    /// <summary>
    /// Values equal the month counts in the descriptions, 1 and 3, and 2 has no member.
    /// </summary>
    public enum MUHTASAR_TIP {
	   [Description("Aylık")]
	   AYLIK = 1,
	   [Description("3 Aylık")]
	   UC_AYLIK = 3
    }
}
