/*
 * Writes a decimal amount in capitalised Turkish words. The amount is split into three-digit
 * groups from trillions down to ones. YuzlukYazi spells each group, which is then followed by its
 * group word. The lira unit comes next, and the kuruş part is added when it is nonzero. ToString
 * wraps the result in OnMetin and ArkaMetin and caches it until Deger is set again. Words are
 * joined with no spaces unless the separator properties are set.
 */
using System;

namespace Framework.lib
{
    /// <summary>
    ///     Saayı yazıya çevirme operasyonları.
    /// </summary>
    public class YaziIle
    {
        /// <summary>
        ///     Doğal sayı üreten static değişkenler.
        /// </summary>
        private static string[] BIRLER = new string[] {"", "BİR", "İKİ", "ÜÇ", "DÖRT", "BEŞ", "ALTI", "YEDİ", "SEKİZ", "DOKUZ"};
        private static string[] ONLAR = new string[] {"", "ON", "YİRMİ", "OTUZ", "KIRK", "ELLİ", "ALTMIŞ", "YETMİŞ", "SEKSEN", "DOKSAN"};
        /// <summary>
        /// Ordered from the highest group down; SayiToYazi maps index i to the enum value Length -
        /// i + 1, so index 0 pairs with TRILYON (5) and index 3 with BIN (2).
        /// </summary>
        private static string[] BASAMAKLAR = new string[] {"TRİLYON", "MİLYAR", "MİLYON", "BİN"};

        /// <summary>
        ///     Sayının içinden çıkartılacak yüzlük sayı.
        /// </summary>
        public enum BASAMAK
        {
            /// <summary>
            ///     ilk digit
            /// </summary>
            BIRLER = 1,
            /// <summary>
            ///     1000'ler
            /// </summary>
            BIN,
            /// <summary>
            ///     1000000'ler
            /// </summary>
            MILYON,
            /// <summary>
            ///     1000000000
            /// </summary>
            MILYAR,
            /// <summary>
            ///     1000000000000
            /// </summary>
            TRILYON
        }
        ;
        /// <summary>
        ///     Çevrilecek sayıyı nesnenin yapısal biçime dönüştürür.
        /// </summary>
        /// <param name="deger">Çevrilecek Sayı</param>
        public YaziIle(decimal deger)
        {
            this.Deger = deger;
        }

        private decimal _Deger;
        /// <summary>
        /// Both default to "#", so ToString output starts and ends with "#" unless OnMetin and
        /// ArkaMetin are changed.
        /// </summary>
        private string _OnMetin = "#";
        private string _ArkaMetin = "#";
        private string _BasamakAyiraci = "";
        private string _TLString = "TL";
        private string _KURUSString = "Kuruş";
        private string _DegerBirimArasi = "";
        private string _LiraKurusAyiraci = "/";

        /// <summary>
        /// Starts true so the first ToString builds the text; only the Deger setter sets it again.
        /// </summary>
        private bool changed = true;
        private string yazi = "";

        public string OnMetin
        {
            get { return this._OnMetin; }
            set { this._OnMetin = value; }
        }

        public string ArkaMetin
        {
            get { return this._ArkaMetin; }
            set { this._ArkaMetin = value; }
        }

        public string BasamakAyiraci
        {
            get { return this._BasamakAyiraci; }
            set { this._BasamakAyiraci = value; }
        }

        public string TLString
        {
            get { return this._TLString; }
            set { this._TLString = value; }
        }

        public string KURUSString
        {
            get { return this._KURUSString; }
            set { this._KURUSString = value; }
        }

        public string DegerBirimAyiraci
        {
            get { return this._DegerBirimArasi; }
            set { this._DegerBirimArasi = value; }
        }

        public string LiraKurusAyiraci
        {
            get { return this._LiraKurusAyiraci; }
            set { this._LiraKurusAyiraci = value; }
        }

        public decimal Deger
        {
            get
            {
                return this._Deger;
            }
            set
            {
                this._Deger = value;
                changed = true;
            }
        }

        /// <summary>
        ///     Sıradaki 3 Basamaklı sayıyı elde eder.
        /// </summary>
        private int YuzlukDeger(BASAMAK basamak)
        {
            // For group n the modulus keeps the digits below 10^(3n) and the division drops the
            // lower 3(n-1) digits, so the floor is that group's value; e.g. 1234.56 with BIN (2):
            // 1234.56 % 10^6 = 1234.56, divided by 10^3 = 1.23456, floor 1.
            double Basamak = (double)basamak;
            double tl = System.Convert.ToDouble(Deger);
            tl %= Math.Pow(10, Basamak * 3);
            tl /= Math.Pow(10, (Basamak - 1) * 3);
            return System.Convert.ToInt32(Math.Floor(tl));
        }

        /// <summary>
        ///     Sayıyı Yazıya çevirir
        /// </summary>
        /// <returns>Sayının Yazılı Hali</returns>
        public string SayiToYazi()
        {
            // Example: Deger 1234.56 with default settings gives
            // BİNİKİYÜZOTUZDÖRTTL/ELLİALTIKuruş; a zero amount gives just TL.
            string retValue = "";
            int yuzlukDeger;
            BASAMAK basamak;
            int i;
            for (i = 0; i < YaziIle.BASAMAKLAR.Length; i++)
            {
                // Walks the groups from TRILYON (5) down to BIN (2); the ones group is handled
                // after the loop.
                basamak = (BASAMAK)(YaziIle.BASAMAKLAR.Length - i + 1);
                yuzlukDeger = YuzlukDeger(basamak);
                // A zero group adds nothing, and a thousands group of 1 is written BİN rather than
                // BİRBİN; every other group, including a 1 in the higher groups, gets its spelled
                // value plus the group word.
                if (yuzlukDeger != 0)
                    if (yuzlukDeger == 1 && basamak == BASAMAK.BIN)
                        retValue += "BİN";
                    else
                        retValue += ((YuzlukYazi(yuzlukDeger)) + YaziIle.BASAMAKLAR[i]);
                // The separator is added after every group, even a zero one.
                retValue += BasamakAyiraci;

            }
            retValue += YuzlukYazi(YuzlukDeger(BASAMAK.BIRLER));
            retValue += DegerBirimAyiraci + TLString;

            // Kuruş are added only when the fractional part rounds to a nonzero count.
            int kurus = DecimalPart();
            if (kurus > 0)
                retValue += LiraKurusAyiraci + (YuzlukYazi(kurus)) + DegerBirimAyiraci + KURUSString;
            return retValue;
        }

        /// <summary>
        ///     Sayının kuruş kısmını verir.
        /// </summary>
        private int DecimalPart()
        {
            // The amount times 100, modulo 100, gives the two fractional digits as a double;
            // Convert.ToInt32 rounds this to the nearest integer, e.g. 1234.56 gives 56.
            double tl = System.Convert.ToDouble(Deger);
            tl = tl * 100.0;
            tl %= 100.0;
            return System.Convert.ToInt32(tl);
        }

        /// <summary>
        ///     Yazı çevrilmiş sayı verir.
        /// </summary>
        /// <returns>Sayı yazıyla.</returns>
        public override string ToString()
        {
            // Rebuilds and caches the text only after Deger has changed; otherwise the cached
            // string is returned.
            if (changed)
            {
                yazi = SayiToYazi();
                yazi = OnMetin + yazi + ArkaMetin;
                changed = false;
            }
            return yazi;
        }

        /// <summary>
        ///     0-999 arası tutulan sayıyı yazıya çevirmek için.
        /// </summary>
        /// <param name="tl">1000 den küçük doğal sayı.</param>
        /// <returns>Sayının yazılı hali.</returns>
        public static string YuzlukYazi(int tl)
        {
            // Hundreds come first: 1 is written YÜZ alone, and 2 to 9 get their digit word before
            // YÜZ. Tens and ones are then looked up directly, with zeros giving empty strings,
            // e.g. 105 gives YÜZBEŞ and 240 gives İKİYÜZKIRK.
            string retValue = "";
            int basamak = tl / 100;
            if (basamak != 0)
                if (basamak != 1)
                    retValue += (YaziIle.BIRLER[basamak] + "YÜZ");
                else retValue += "YÜZ";
            tl = tl % 100;
            basamak = tl / 10;
            retValue += YaziIle.ONLAR[basamak];
            tl = tl % 10;
            retValue += YaziIle.BIRLER[tl];
            return retValue;
        }
    }
}
