/*
 * Static helpers shared by the framework, grouped around a few jobs. They cut strings apart at
 * delimiters and handle Turkish text: letter transliteration, word capitalization and the genitive
 * suffix. They also check digits and e-mail addresses, and read, write and copy public properties
 * by reflection. The reflection helpers convert values by property type and swallow any exception,
 * so a failed conversion leaves the target unchanged or yields null or an empty string;
 * TableBase.Clear relies on this to blank every mapped field. ParseData removes each piece it
 * returns from the string passed by ref, and ParseDataToArrayList loops on that until the string
 * is empty.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Reflection;

namespace Framework.lib
{
    public class Util
    {
        /// <summary>
        /// Sistemde aktif olan kullanıcının id'si.
        /// </summary>
        public static int CurrentUserID
        {
            get
            {
                // Returns 0 when nobody is signed in, so 0 stands for no user.
                if (yetki.User.CurrentUser == null)
                {
                    return 0;
                }
                else
                {
                    return yetki.User.CurrentUser.ID;
                }
            }
        }

        public static object ConvertEnum(int value, Type enumType)
        {
            string kismiSinif = "";
            return kismiSinif;
        }

        public static decimal convertTLtoYTL(decimal val)
        {
            // Divides by one million and rounds to two places. Math.Round without a mode rounds
            // halves to even: 1,234,567 gives 1.23, while 125,000 gives 0.125 and then 0.12.
            decimal result = val / 1000000;
            result = Math.Round(result, 2);
            return result;
        }

        public static bool ConvertToBool(string value)
        {
            // Only null, "1" and a case-insensitive "true" are handled specially. "TRUE" gives
            // true, while "yes", "0" or " true" with a leading space give false.
            if (value == null)
            {
                return false;
            }
            if (value == "1")
            {
                return true;
            }
            if (value.ToLower() == "true")
            {
                return true;
            }
            return false;
        }

        public static string ConvertTrkToEng(string value)
        {
            string returnValue = value;

            // Maps the six Turkish-specific letters, in both cases, to plain ASCII letters; for
            // example, "Işık ölçüsü" becomes "Isik olcusu". All other characters pass through
            // unchanged.
            if (returnValue == "")
            {
                return "";
            }

            returnValue = returnValue.Replace("Ğ", "G");
            returnValue = returnValue.Replace("ğ", "g");
            returnValue = returnValue.Replace("Ü", "U");
            returnValue = returnValue.Replace("ü", "u");
            returnValue = returnValue.Replace("İ", "I");
            returnValue = returnValue.Replace("ı", "i");
            returnValue = returnValue.Replace("Ö", "O");
            returnValue = returnValue.Replace("ö", "o");
            returnValue = returnValue.Replace("Ç", "C");
            returnValue = returnValue.Replace("ç", "c");
            returnValue = returnValue.Replace("Ş", "S");
            returnValue = returnValue.Replace("ş", "s");

            return returnValue;
      
        }

        public static bool isDecimal(string deger)
        {
            // The decimal separator comes from the current thread culture, so "12,5" passes under
            // a culture using a comma and fails under one using a dot. Each character must be a
            // digit, '-' or that separator. Position and count are not checked, so "1-2" passes,
            // and an empty string returns true.
            string nfi = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            for (int nIndex = 0; nIndex < deger.Length; nIndex++)
            {
                if (deger.Substring(nIndex, 1) != nfi)
                {
                    switch (deger.Substring(nIndex, 1))
                    {
                        case "0":
                            break;
                        case "1":
                            break;
                        case "2":
                            break;
                        case "3":
                            break;
                        case "4":
                            break;
                        case "5":
                            break;
                        case "6":
                            break;
                        case "7":
                            break;
                        case "8":
                            break;
                        case "9":
                            break;
                        case "-":
                            break;
                        default:
                            return false;
                    }
                }
            }
            return true;
        }

        public static bool isNumeric(string deger)
        {
            // Same digit-or-minus rule as isDecimal, without a separator. "-12" and "12-3" return
            // true, "1.5" and "a1" return false, and an empty string returns true.
            int nfi = deger.Length;

            for (int nIndex = 0; nIndex < nfi; nIndex++)
            {
                switch (deger.Substring(nIndex, 1))
                {
                    case "0":
                        break;
                    case "1":
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        break;
                    case "5":
                        break;
                    case "6":
                        break;
                    case "7":
                        break;
                    case "8":
                        break;
                    case "9":
                        break;
                    case "-":
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Herhangi bir metin içinde ilk ve 
        /// son ayırıcı arasında kalan metni alır.
        /// </summary>
        /// <param name="txt">Aranan metin</param>
        /// <param name="ayirac">Ayırıcı</param>
        /// <returns>Ayıraçlar arasındaki metin</returns>
        public static string FindString(string txt, string ayirac)
        {
            int pos1 = 0;
            int pos2 = 0;
            string rTxt = "";

            // The second search starts one character after the first match. With a one-character
            // delimiter, FindString("a|bc|d", "|") gives "bc"; fewer than two matches give "".
            pos1 = txt.IndexOf(ayirac);
            if (pos1 >= 0)
            {
                pos2 = txt.IndexOf(ayirac, pos1 + 1);
                if (pos2 >= 0)
                {
                    rTxt = txt.Substring(pos1 + 1, pos2 - pos1 - 1);
                }
            }

            return rTxt;
        }

        public static ArrayList ParseDataToArrayList(string _fullString, string ayiracBaslangic, string ayiracBitis, bool ayiraclarDahil)
        {
            // Pulls delimited blocks out one at a time and drops empty results such as "[]" when
            // delimiters are excluded. The loop stops once ParseData finds no start delimiter and
            // empties the string. For example, "x[a]y[b]" with "[", "]" and true gives "[a]" and
            // "[b]".
            ArrayList arrLst = new ArrayList();
            string fullString = _fullString;

            while (fullString != "")
            {
                string str = ParseData(ref fullString, ayiracBaslangic, ayiracBitis, ayiraclarDahil);
                if (str != "")
                {
                    arrLst.Add(str);
                }
                str = null;
            }

            return arrLst;
        }

        public static ArrayList ParseDataToArrayList(string _fullString, string ayirac)
        {
            // Splits at every separator. Empty pieces between adjacent separators are kept, but
            // none follows a trailing one: "a;;b" gives "a", "", "b", and "a;" gives just "a".
            ArrayList arrLst = new ArrayList();
            string fullString = _fullString;

            while (fullString != "")
            {
                string str = ParseData(ref fullString, ayirac);
                arrLst.Add(str);
            }
            return arrLst;
        }

        public static string ParseData(ref string txt, string ayirac)
        {
            // Null input becomes an empty string, so loops that run until txt is empty still end.
            if (txt == null)
            {
                txt = "";
                return "";
            }

            int poz;
            string val = "";
            // Returns the text before the first separator and leaves txt holding what follows it;
            // "a;b;c" returns "a" and leaves "b;c". With no separator, the whole text is returned
            // and txt becomes empty.
            poz = txt.IndexOf(ayirac);
            if (poz >= 0)
            {
                val = txt.Substring(0, poz);
                txt = txt.Substring(poz + ayirac.Length, txt.Length - poz - ayirac.Length);
            }
            else
            {
                val = txt;
                txt = "";
            }
            return val;
        }

        public static string ParseData(ref string txt, string ayiracBaslangic, string ayiracBitis, bool ayiraclarDahil)
        {
            int pos = 0;
            int pos2 = 0;
            string val = "";
            if (txt == null)
            {
                txt = "";
                return "";
            }
            StringBuilder sb = new StringBuilder();
            pos = txt.IndexOf(ayiracBaslangic);
            if (pos >= 0)
            {
                // Worked case: "x[a]y" with "[" and "]" finds pos 1 and pos2 3. The block is "[a]"
                // with delimiters or "a" without, and txt becomes "xy".
                pos2 = txt.IndexOf(ayiracBitis);

                if (pos2 >= 0)
                {
                    if (ayiraclarDahil)
                    {
                        val = txt.Substring(pos, pos2 - pos + ayiracBitis.Length);
                    }
                    else
                    {
                        // Adjacent delimiters such as "[]" give an empty value when delimiters are
                        // excluded.
                        if (pos + ayiracBaslangic.Length == pos2)
                        {
                            val = "";
                        }
                        else
                        {
                            int nBeg = ayiracBaslangic.Length;
                            val = txt.Substring(pos + ayiracBaslangic.Length, pos2 - pos - nBeg);
                        }

                    }
                    // The block and both delimiters are cut out; the remaining text is written
                    // back to txt through sb at the end.
                    sb.Append(txt.Substring(0, pos) + txt.Substring(pos2 + ayiracBitis.Length));
                }
                else
                {
                    // With no end delimiter, every start delimiter is removed and nothing is
                    // returned. The next call then finds no start delimiter and empties txt.
                    sb.Append(txt.Replace(ayiracBaslangic, ""));
                }
            }
            else
            {
                // Nothing delimited is left; txt ends up empty, which ends the caller's loop.
                txt = "";
            }

            txt = sb.ToString();

            sb = null;

            return val;
        }

        public static int Right(string metin, int keyLen, int sira)
        {
            string key = "";
            // Skips the first keyLen characters and trims the rest, then takes the first
            // '@'-separated piece, or the second when sira is 2. Right("KEY 12@34", 3, 2) reads
            // "12@34" and passes "34" to DataUtil.zeroOrInt. A piece containing anything but
            // digits or '-' returns -1.
            string metin2 = metin.Substring(keyLen, metin.Length - keyLen);
            metin2 = metin2.Trim();
            if (metin2.Contains("@"))
            {
                key = ParseData(ref metin2, "@");
                if (sira == 2)
                {
                    key = ParseData(ref metin2, "@");
                }
            }
            else
            {
                key = metin2;
            }

            if (Util.isNumeric(key) == false)
            {
                return -1;
            }

            int value = DataUtil.zeroOrInt(key);

            return value;
        }

        public static bool IsValidEmailAddress(string eposta)
        {
            // Empty input counts as valid, so an optional e-mail field passes.
            if (eposta == null) { return true; }
            if (eposta == "") { return true; }

            String expression = "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
            String strAqsanNumeric = "^[^İıŞşĞğÜüÖöÇç]*$";
            Regex reEmail = new Regex(expression);
            Regex reAqsarNumeric = new Regex(strAqsanNumeric);

            int poz = 0;
            int poz2 = 0;
            string eposta2 = "";
            // Several addresses may be separated by ';'. A trailing ';' is added when missing, so
            // the last address also lies between two separators.
            poz = eposta.IndexOf(";");
            if (poz >= 0)
            {
                if (eposta.Substring(eposta.Length - 1, 1) != ";")
                {
                    eposta += ";";
                }
                eposta2 = eposta.Substring(0, poz);
            }
            else
            {
                eposta2 = eposta;
            }

            while (eposta2 != "")
            {
                // Each address must match the e-mail pattern, contain none of the Turkish-specific
                // letters, and have no dot directly before or after '@'.
                if (reEmail.IsMatch(eposta2) == false)
                {
                    return false;
                }
                if (reAqsarNumeric.IsMatch(eposta2) == false)
                {
                    return false;
                }
                if (eposta2.Contains(@".@") || eposta2.Contains(@"@."))
                {
                    return false;
                }

                if (poz == -1)//Birden fazla eposta girişi yoksa çık.
                {
                    return true;
                }
                poz2 = eposta.IndexOf(";", poz + 1);
                if (poz2 > 0)
                {
                    eposta2 = eposta.Substring(poz + 1, poz2 - poz - 1);
                }
                poz = poz2;
            }
            return true;
        }

        public static string TrimRight(string value, int count)
        {
            // Drops the last count characters: TrimRight("abcdef", 2) gives "abcd". A string
            // shorter than count comes back unchanged, and one exactly count long gives "".
            string result = value;
            if (result.Length < count)
            {
                return result;
            }

            result = result.Substring(0, value.Length - count);
            return result;
        }

        public static string TrimLeft(string value, int count)
        {
            string result = value;
            if (result.Length < count)
            {
                return result;
            }

            result = result.Substring(count - 1, value.Length - count +1);
            return result;
        }

        public static string IlkHarflerBuyuk (string str)
        {
            // The whole string is lowercased with current-culture rules. Then the first character
            // and each one after a space or '.' is uppercased: "KÜÇÜK ev.yeni" gives "Küçük
            // Ev.Yeni". Under a Turkish culture ToUpper turns 'i' into 'İ'. Empty input returns
            // "".
            str = str.ToLower();
            //Türkçe İ, i sorunu için bunu yapıyorum.
            str = str.Replace("Ğ", "ğ");
            char[] word = str.ToCharArray();

            for (int i=0; i<word.Length;i++)
            {
                if (i == 0)
                {
                    str = word[i].ToString().ToUpper();
                }
                else if (word[i - 1].ToString() == " " || word[i - 1].ToString() == ".")
                {
                    str = str + word[i].ToString().ToUpper();
                }
                else
                {
                    str = str + word[i].ToString();
                }
            }
            return str;
        }

        public static String StringBol(int LineNum, int minLength, String Adres1)
        {
            string strYaz="";
            // Line breaks become spaces so they cannot end up inside a line.
            Adres1 = Adres1.Replace('\r', Convert.ToChar(" "));
            Adres1 = Adres1.Replace('\n', Convert.ToChar(" "));
            // Target line length is the text length divided by LineNum, but never below minLength.
            // Each cut falls at the first space at or after that index. At most three lines are
            // made, and the third takes whatever remains.
            int IlkUzunluk = Adres1.Length / LineNum;
            if (IlkUzunluk < minLength)
            {
                IlkUzunluk = minLength;
            }
            int pos;

            string Adres2;
            Adres2 = "";
            string Adres3;
            Adres3 = "";
            // Trace with "aaaa bbbb cccc dddd eeee ffff", LineNum 3 and minLength 5: length 29
            // gives 9. The space at index 9 cuts after "aaaa bbbb", and the rest is cut the same
            // way into "cccc dddd" and "eeee ffff".
            pos = IlkUzunluk <= Adres1.Length ? Adres1.IndexOf(" ", IlkUzunluk) : -1;
            if (pos >= 0)
            {
                Adres2 = Adres1.Substring(pos + 1);
                Adres2 = Adres2.Trim();
                Adres1 = Adres1.Substring(0, pos);
                Adres1 = Adres1.Trim();
            }

            if (IlkUzunluk <= Adres2.Length)
            {
                pos = Adres2.IndexOf(" ", IlkUzunluk);
                if (pos >= 0)
                {
                    Adres3 = Adres2.Substring(pos + 1);
                    Adres3 = Adres3.Trim();
                    Adres2 = Adres2.Substring(0, pos);
                    Adres2 = Adres2.Trim();
                }
            }

            // Each line is followed by the RTF paragraph mark \par, even when it is empty.
            strYaz = Adres1 + "\\par" + Adres2 + "\\par" + Adres3 + "\\par";
            return strYaz;
        }

        public static string ReplaceHTML(dataTable dt, string html)
        {
            string strReplace = html;
            int j = 0;
            string key = "";
            string key2 = "";
            string replace = "";

            // Collects every [name] placeholder with its brackets, such as "[TABLO_AD]", and
            // strips the brackets. When the table has a column of that name, all copies of the
            // placeholder are replaced with the first row's value. Unknown names stay in the text,
            // and an empty table replaces known ones with "".
            ArrayList arrList = Util.ParseDataToArrayList(html, "[", "]", true);
            for (j = 0; j < arrList.Count; j++)
            {
                key = arrList[j].ToString();
                key2 = key;
                if (key2.Substring(0, 1) == "[")
                {
                    key2 = key2.Substring(1, key2.Length - 1);
                }
                if (key2.Substring(key2.Length - 1, 1) == "]")
                {
                    key2 = key2.Substring(0, key2.Length - 1);
                }

                if (dt.Columns.Contains(key2) == true)
                {
                    replace = "";
                    if (dt.Rows.Count > 0)
                    {
                        replace = dt.Rows[0][key2].ToString();
                        // DateTime columns are formatted through dt.getDateStr instead of the
                        // plain ToString value.
                        if (dt.Columns[key2].DataType.Name == "DateTime")
                        {
                            replace = dt.getDateStr(0, key2, false);
                        }
                    }
                    strReplace = strReplace.Replace(key, replace);
                }

            }

            return strReplace;
        }

        public static string GetClassValue(Object sourceClass, string property)
        {
            // Looks up a public property by exact, case-sensitive name and returns it formatted by
            // PropertyInfoGetFormattedValue, or "" when no property matches.
            Type sourceType = sourceClass.GetType();

            PropertyInfo[] propInfo = sourceType.GetProperties();
            for (int i = 0; i < propInfo.Length; i++)
            {
                PropertyInfo prp = propInfo[i];
                if (prp.Name == property)
                {
                    string aciklama = Util.GetClassValue(prp, "Ad");
                    object obj = Util.PropertyInfoGetFormattedValue(prp, sourceClass);
                    string ret = obj.ToString();
                    return ret;
                }
            }

            return "";
        }

        public static bool CopyClass(Object sourceClass, Object destClass)
        {
            // Copies values between same-named properties, even when the two objects are of
            // different types, if both sides are public, writable and not ID. Values pass through
            // PropertyInfoSetValue, so one that cannot be converted leaves the destination
            // unchanged. Always returns true.
            Type sourceType = sourceClass.GetType();
            Type destType = destClass.GetType();

            //Bütün sınıfın elemanlarına göz atıyor
            PropertyInfo[] destElements = destType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < destElements.Length; i++)
            {
                PropertyInfo prpDest = destElements[i];
                if (prpDest.CanWrite == true && prpDest.Name != "ID")
                {
                    try
                    {

                        //sourceElements değişkenindeki aynı elemanı dest sınıfının mevcut elemanında buluyor
                        PropertyInfo[] sourceElements = sourceType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                        for (int j = 0; j < sourceElements.Length; j++)
                        {
                            PropertyInfo prpSource = sourceElements[j];

                            if (prpSource.Name == prpDest.Name && prpSource.CanWrite == true && prpSource.Name !="ID")
                            {
                                try
                                {
                                    object value = PropertyInfoGetValue(prpSource, sourceClass);    //kaynakdaki değeri alıyor
                                    PropertyInfoSetValue(prpDest, destClass, value);              //Hedefin içinde o elemanı bulunup atanıyor.
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
            }
            return true;
        }

        public static object PropertyInfoGetValue(PropertyInfo prp, object obj)
        {
            object revalue = null;
            try
            {
                Type type = prp.PropertyType;
                // Enum values are returned as int so PropertyInfoSetValue can rebuild them with
                // Enum.ToObject. Any exception ends in a null result.
                if (type.BaseType.Equals(typeof(Enum)))
                {
                    revalue = (int)prp.GetValue(obj, null);
                }
                else
                {
                    revalue = prp.GetValue(obj, null);
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return revalue;
        }

        public static object PropertyInfoGetFormattedValue(PropertyInfo prp, object obj)
        {
            string strvalue = "";
            object value = null;
            try
            {
                Type propType = prp.PropertyType;
                value = prp.GetValue(obj, null);
                // Decimals use the custom format ".00": two decimals and no leading zero, so 0.5
                // gives ".50" and 5 gives "5.00", with the culture's decimal separator. Dates use
                // "dd/MM/yyyy", where '/' is the culture's date separator.
                switch (prp.PropertyType.FullName)
                {
                    case "System.Decimal":
                        decimal decimalValue = (decimal)value;
                        strvalue = decimalValue.ToString(".00");
                        break;
                    case "System.Int32":
                        strvalue = value.ToString();
                        break;
                    case "System.String":
                        strvalue = value.ToString();
                        break;
                    case "System.DateTime":
                        DateTime dateValue = (DateTime)value;
                        strvalue = dateValue.ToString("dd/MM/yyyy");
                        break;
                }
                // Enums are described by EnumConvert.GetEnumDescription. Types not listed give "",
                // as does any exception, such as a null string value.
                if (prp.PropertyType.BaseType.Equals(typeof(Enum)))
                {
                    Enum enumValue = (Enum)value;
                    strvalue = EnumConvert.GetEnumDescription(enumValue);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return strvalue;

        }
        public static void PropertyInfoSetValue(PropertyInfo prp, object obj, object value)
        {
            try
            {
                // Converts the value to the property's type before setting it. Int32 and Decimal
                // go through DataUtil's zeroOr helpers, DateTime through Convert.ToDateTime, enums
                // through an int and Enum.ToObject, and anything else through Convert.ChangeType.
                // Exceptions are swallowed, so a failed conversion leaves the property as it was.
                switch (prp.PropertyType.FullName)
                {
                    case "System.Int32":
                        prp.SetValue(obj, DataUtil.zeroOrInt(value), null);
                        break;
                    case "System.String":
                        prp.SetValue(obj, value, null);
                        break;
                    case "System.DateTime":
                        prp.SetValue(obj, Convert.ToDateTime(value), null);
                        break;
                    case "System.Decimal":
                        prp.SetValue(obj, DataUtil.zeroOrDecimal(value), null);
                        break;
                        
                   
                    default:
                        Type t = prp.PropertyType;
                        if (t.BaseType.Equals(typeof(Enum)))
                        {
                            value = DataUtil.zeroOrInt(value);
                            prp.SetValue(obj, Enum.ToObject(t, value), null);
                        }
                        else
                        {
                            prp.SetValue(obj, Convert.ChangeType(value, t), null);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Bilgisayarın bağlı olduğu ip adresini bulur.
        /// </summary>
        /// <returns>IP adresi</returns>
        public static string GetIpAdress()
        {
            string strHostName = "";
            // Resolves the machine's own host name and returns the last address in the list. There
            // is no filtering by address family, so the result may be IPv4 or IPv6.
            strHostName = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
            System.Net.IPAddress[] addr = ipEntry.AddressList;

            return addr[addr.Length - 1].ToString();
        }

        public static int KarakterSayisi(string metin, string karakter)
        {
            string s;
            int sayac = 0;
            // Compares one-character slices, so a karakter longer than one character never
            // matches. KarakterSayisi("a.b.c", ".") gives 2.
            for (int i = 0; i < metin.Length; i++)
            {
                s = metin.Substring(i, 1);
                if (s == karakter) { sayac++; }
            }
            return sayac;
        }

        public static TimeSpan Saat(string saatStr)
        {
            TimeSpan dtSaat;
            // Text that does not parse leaves the out value at TimeSpan.Zero: "14:30" gives 14
            // hours 30 minutes, and "abc" gives 00:00:00.
            TimeSpan.TryParse(saatStr, out dtSaat);

            return dtSaat;
        }

        /// <summary>
        /// Herhangi bir isimden sonra gelen ilgi ekini belirler.
        /// </summary>
        /// <param name="isim">Ek gelecek ismin metni</param>
        /// <param name="tirnakEkle">Metnin sonuna tırnak(') ekler.</param>
        /// <param name="IsimleDondur">İsimi de metnin başına ekler.</param>
        /// <returns></returns>
        public static string IlgiEkiEkle(string isim, bool tirnakEkle, bool IsimleDondur)
        {
            bool ayniSesli = false;
            // The Turkish genitive suffix follows vowel harmony on the last vowel, and a name
            // ending in that vowel takes the buffer letter n. "Ankara" gives "nın"; "İstanbul"
            // (last vowel u, ends in l) gives "un". A name with no vowel gets an empty suffix.
            string sonSesli = SonSesliyiBul(isim);

            //ismin son harfi sesli ise
            if (sonSesli == isim.Substring(isim.Length - 1, 1))
            {
                ayniSesli = true;
            }

            string ek = "";
            if (ayniSesli == true)
            {
                switch (sonSesli)
                {
                    case "A":
                    case "a":
                    case "I":
                    case "ı":
                        ek = "nın";
                        break;
                    case "E":
                    case "e":
                    case "İ":
                    case "i":
                        ek = "nin";
                        break;
                    case "O":
                    case "o":
                    case "U":
                    case "u":
                        ek = "nun";
                        break;
                    case "Ö":
                    case "ö":
                    case "Ü":
                    case "ü":
                        ek = "nün";
                        break;
                }
            }

            if (ayniSesli == false)
            {
                switch (sonSesli)
                {
                    case "A":
                    case "a":
                    case "I":
                    case "ı":
                        ek = "ın";
                        break;
                    case "E":
                    case "e":
                    case "İ":
                    case "i":
                        ek = "in";
                        break;
                    case "O":
                    case "o":
                    case "U":
                    case "u":
                        ek = "un";
                        break;
                    case "Ö":
                    case "ö":
                    case "Ü":
                    case "ü":
                        ek = "ün";
                        break;
                }
            }

            // IsimleDondur returns the name, an apostrophe and the suffix, such as "Ankara'nın",
            // whatever tirnakEkle says. Otherwise tirnakEkle only prefixes the apostrophe.
            if (IsimleDondur == true)
            {
                ek = isim + "'" + ek;
            }
            else
            {
                if (tirnakEkle == true)
                {
                    ek = "'" + ek;
                }
            }

            return ek;
        }

        /// <summary>
        /// Metnin içindeki son sesli harfi belirler.
        /// </summary>
        /// <param name="isim">Kontrol edilecek metin</param>
        /// <returns>Son harf sesli harf mi belirler.</returns>
        public static string SonSesliyiBul(string isim)
        {
            string sSesli;
            // Scans from the end for any of the eight Turkish vowels in either case and returns it
            // as found, or "" if there is none.
            for (int i = isim.Length - 1; i >= 0; i--)
            {
                sSesli = isim.Substring(i, 1);
                switch (sSesli)
                {
                    case "A":
                    case "a":
                    case "E":
                    case "e":
                    case "I":
                    case "ı":
                    case "İ":
                    case "i":
                    case "O":
                    case "o":
                    case "Ö":
                    case "ö":
                    case "U":
                    case "u":
                    case "Ü":
                    case "ü":
                        return sSesli;
                }
            }
            return "";
        }

        public static string DupStr(string Str, int Adet)
        {
            string sonuc = "";
            // An Adet of zero or less gives ""; DupStr("ab", 3) gives "ababab".
            for (int i = 0; i < Adet; i++)
            {
                sonuc += Str;
            }
            return sonuc;
        }

        public static void Pause(int milisaniye)
        {
            // Blocks the calling thread for the given number of milliseconds.
            System.Threading.Thread.Sleep(milisaniye);
        }
    }
}
