/*
 * Static helpers for reports: filling bracketed placeholders from a DataRow, converting Turkish
 * letters and a few HTML tags to RTF or ASCII, exporting tables to XML or semicolon-separated
 * text, joining SQL fragments, padding fixed-width columns and reading the machine name. The one
 * instance method, TopluEmailGonder, sends one mail per table row through SendEMail, writes a run
 * log and an error log, and records send errors in the Message field, which callers read after it
 * returns.
 */
namespace Framework.lib
{
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections;

    public class RaporUtil
    {
        /// <summary>
        /// Collects the errors raised by TopluEmailGonder, namely an empty return address and each
        /// error string returned by SendMail; it is shared by every call made on the same instance.
        /// </summary>
        public ClsMessage Message = new ClsMessage();

        public RaporUtil()
        {
        }

        /// <summary>
        /// Replaces each [name] token found by Util.ParseDataToArrayList with the value of the
        /// same-named column of dataRow, using the token's inner text as the column name. A token
        /// is used when it starts with prefix or is shorter than prefix, and the length test comes
        /// first so Substring never reads past the token. Example: "Sayın [AD]" with prefix "" and
        /// AD = "abc" gives "Sayın abc". String.Replace changes every copy of a token at once, and
        /// a token with no matching column makes the DataRow indexer throw.
        /// </summary>
        public static string ReplaceData(string metin, string prefix, DataRow dataRow)
        {
            string data = metin;

            ArrayList list = Util.ParseDataToArrayList(data, "[", "]", false);

            for (int i = 0; i < list.Count; i++)
            {
                string str = list[i].ToString();

                if ((str.Length < prefix.Length) || (str.Substring(0, prefix.Length) == prefix))
                {
                    string value = dataRow[str].ToString();

                    data = data.Replace("[" + str + "]", value);
                }
            }

            return data;
        }

        #region RTF Formatında metin

        /// <summary>
        /// Turns the twelve Turkish letters into RTF \'hh hex escapes so they can sit inside RTF
        /// text; Turkce2Rtf uses the same table in reverse, so the two must be changed together.
        /// </summary>
        public static string RtfTurkceDuzelt(string rtfMetin)
        {
            rtfMetin = rtfMetin.Replace("Ü", @"\'dc");
            rtfMetin = rtfMetin.Replace("Ğ", @"\'d0");
            rtfMetin = rtfMetin.Replace("İ", @"\'dd");
            rtfMetin = rtfMetin.Replace("Ş", @"\'de");
            rtfMetin = rtfMetin.Replace("Ç", @"\'c7");
            rtfMetin = rtfMetin.Replace("Ö", @"\'d6");
            rtfMetin = rtfMetin.Replace("ı", @"\'fd");
            rtfMetin = rtfMetin.Replace("ü", @"\'fc");
            rtfMetin = rtfMetin.Replace("ğ", @"\'f0");
            rtfMetin = rtfMetin.Replace("ş", @"\'fe");
            rtfMetin = rtfMetin.Replace("ç", @"\'e7");
            rtfMetin = rtfMetin.Replace("ö", @"\'f6");
            return rtfMetin;
        }

        /// <summary>
        /// Reverses RtfTurkceDuzelt, turning each of the same twelve \'hh escapes back into its
        /// letter; escapes that are not in the table are left untouched.
        /// </summary>
        public static string Turkce2Rtf(string rtfMetin)
        {
            rtfMetin = rtfMetin.Replace(@"\'dc", "Ü");
            rtfMetin = rtfMetin.Replace(@"\'d0", "Ğ");
            rtfMetin = rtfMetin.Replace(@"\'dd", "İ");
            rtfMetin = rtfMetin.Replace(@"\'de", "Ş");
            rtfMetin = rtfMetin.Replace(@"\'c7", "Ç");
            rtfMetin = rtfMetin.Replace(@"\'d6", "Ö");
            rtfMetin = rtfMetin.Replace(@"\'fd", "ı");
            rtfMetin = rtfMetin.Replace(@"\'fc", "ü");
            rtfMetin = rtfMetin.Replace(@"\'f0", "ğ");
            rtfMetin = rtfMetin.Replace(@"\'fe", "ş");
            rtfMetin = rtfMetin.Replace(@"\'e7", "ç");
            rtfMetin = rtfMetin.Replace(@"\'f6", "ö");
            return rtfMetin;
        }

        #endregion

        /// <summary>
        /// Maps the twelve Turkish letters to plain ASCII letters, so "Ağaç" becomes "Agac"; null
        /// or empty input yields an empty string rather than null.
        /// </summary>
        public static string TurkceKarakterDuzelt(string metin)
        {
            if ((metin == null) || (metin == "")) return "";

            string temp = metin;

            temp = temp.Replace("Ğ", "G");
            temp = temp.Replace("Ü", "U");
            temp = temp.Replace("Ş", "S");
            temp = temp.Replace("İ", "I");
            temp = temp.Replace("Ö", "O");
            temp = temp.Replace("Ç", "C");

            temp = temp.Replace("ğ", "g");
            temp = temp.Replace("ü", "u");
            temp = temp.Replace("ş", "s");
            temp = temp.Replace("ı", "i");
            temp = temp.Replace("ö", "o");
            temp = temp.Replace("ç", "c");

            return temp;
        }

        /// <summary>
        /// Turns a few upper-case HTML tags into RTF control words; Replace is case-sensitive, so
        /// lower-case tags such as &lt;strong&gt; pass through unchanged. Example:
        /// "&lt;P&gt;a&lt;STRONG&gt;b&lt;/STRONG&gt;&lt;/P&gt;" becomes "a\b b\b0 \par ". The space
        /// after each control word ends it, so the text that follows is not read as part of the
        /// word.
        /// </summary>
        public static string RTFConvert(string htmlMetin)
        {
            string rtfMetin = htmlMetin;

            rtfMetin = rtfMetin.Replace(@"<STRONG>", @"\b ");
            rtfMetin = rtfMetin.Replace(@"</STRONG>", @"\b0 ");
            rtfMetin = rtfMetin.Replace(@"<U>", @"\ul ");
            rtfMetin = rtfMetin.Replace(@"</U>", @"\ulnone ");
            rtfMetin = rtfMetin.Replace(@"<EM>", @"\i ");
            rtfMetin = rtfMetin.Replace(@"</EM>", @"\i0 ");
            rtfMetin = rtfMetin.Replace(@"<BR>", @"\par ");
            rtfMetin = rtfMetin.Replace(@"&nbsp;", " ");
            rtfMetin = rtfMetin.Replace(@"<P>", "");
            rtfMetin = rtfMetin.Replace(@"</P>", @"\par ");

            return rtfMetin;
        }

        /// <summary>
        /// Sends one e-mail per row of dt, taking the address from the EPosta column and the body
        /// from the mesaj column, and writes a run log and an error log under logPath. It returns
        /// -1 only when geriDonus is empty; otherwise it returns 0 even when some messages fail, so
        /// callers must check Message or the error log.
        /// </summary>
        public int TopluEmailGonder(dataTable dt, string geriDonus, string logPath,
                                    string gonderen, string bcc,
                                    string baslik, string dosya1, string dosya2, string dosya3, string dosya4, string dosya5,
                                    bool IsBodyHtml, string sicilNoField)
        {
            if (geriDonus == "")
            {
                Message.AddError("Geri dönüş adresi boş bırakılamaz!");
                return -1;
            }

            string error = "";

            // The file name comes from the current time with ':', '.', '/' and '\' replaced by '_',
            // since those are not allowed in file names. Two runs in the same second would use the
            // same name, and File.Create overwrites the earlier log.
            string path = logPath + "\\" + System.DateTime.Now.ToString().Replace(@"\", "_").Replace(":", "_").Replace(".", "_").Replace("/", "_") + "_eposta";

            // Both log files are created before anything is sent, so a logPath that does not exist
            // makes File.Create throw before any mail goes out.
            FileStream logFileStream = System.IO.File.Create(path + ".log");
            StreamWriter logStreamWriter = new StreamWriter(logFileStream);

            FileStream errFileStream = System.IO.File.Create(path + "_hata.log");
            StreamWriter errStreamWriter = new StreamWriter(errFileStream);

            logStreamWriter.WriteLine("Baslangic : " + System.DateTime.Now.ToString());
            logStreamWriter.WriteLine("Kullanıcı : " + Framework.yetki.User.CurrentUser.LoginName);
            logStreamWriter.WriteLine("GONDEREN : " + gonderen);
            logStreamWriter.WriteLine("GERI DONUS : " + geriDonus);
            logStreamWriter.WriteLine("BCC : " + bcc);
            logStreamWriter.WriteLine("BASLIK : " + baslik);
            logStreamWriter.WriteLine("DOSYA1 : " + dosya1);
            logStreamWriter.WriteLine("DOSYA2 : " + dosya2);
            logStreamWriter.WriteLine("DOSYA3 : " + dosya3);
            logStreamWriter.WriteLine("DOSYA4 : " + dosya4);

            //snc nesnesi oluşturuluyor
            SendEMail snc = new SendEMail();
            // Combines the display name and the address into the "name<address>" form used as the
            // sender of every message.
            geriDonus = gonderen + "<" + geriDonus + ">";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Spaces are removed and commas become semicolons, so a comma-separated list of
                // addresses becomes a semicolon-separated one before it is validated.
                string to = dt.getStr(i, "EPosta");
                to = to.Replace(" ", "");
                to = to.Replace(",", ";");

                if (to != "")
                {
                    // An empty sicilNoField is replaced with Stajyer_No; because the parameter
                    // itself changes, every later row reuses that column.
                    if (sicilNoField == "")
                    {
                        sicilNoField = "Stajyer_No";
                    }

                    string msgKonu = "No : " + dt.getStr(i, sicilNoField) + ", E-Posta :" + to;

                    // Rows with an address rejected by Util.IsValidEmailAddress are written to
                    // both logs and skipped without any send attempt.
                    if (!Util.IsValidEmailAddress(to))
                    {
                        logStreamWriter.WriteLine("HATALI E-POSTA ADRESI." + msgKonu);
                        errStreamWriter.WriteLine("HATALI E-POSTA ADRESI." + msgKonu);
                        continue;
                    }

                    string mesaj = dt.getStr(i, "mesaj");

                    //sncMail nesnesi oluşturuluyor
                    pEPosta sncMail = new pEPosta();
                    sncMail.toAdres = to;
                    sncMail.fromAdres = geriDonus;
                    sncMail.subject = baslik;
                    // Bcc is set only when i is 0, so at most one message carries the bcc address,
                    // and none does if the first row is empty or invalid.
                    if (i == 0) sncMail.bccAdres = bcc;

                    sncMail.IsBodyHtml = IsBodyHtml;

                    sncMail.body = mesaj;

                    // Each non-empty attachment path is added; Trim makes a path of only
                    // whitespace count as empty, while a null path throws here.
                    if (dosya1.Trim() != "")
                        sncMail.attachments.Add(dosya1);

                    if (dosya2.Trim() != "")
                        sncMail.attachments.Add(dosya2);

                    if (dosya3.Trim() != "")
                        sncMail.attachments.Add(dosya3);

                    if (dosya4.Trim() != "")
                        sncMail.attachments.Add(dosya4);

                    if (dosya5.Trim() != "")
                        sncMail.attachments.Add(dosya5);

                    //emaili gönderiyoruz
                    error = "";

                    // Each send is tried at most twice. A successful call sets j to denemeSayisi
                    // to leave the loop; an exception increments j, waits 100 ms before the second
                    // try, and after the last failure writes the exception to the error log. An
                    // error string returned by SendMail is not retried.
                    int denemeSayisi = 2;

                    for (int j = 0; j < denemeSayisi; )
                    {
                        try
                        {
                            error = snc.SendMail(sncMail);
                            j = denemeSayisi;
                        }
                        catch (System.Exception ex)
                        {
                            j++;

                            if (j < denemeSayisi)
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                            else
                            {
                                errStreamWriter.WriteLine("GÖNDERİLEMEDİ. " + msgKonu
                                    + "Hata mesajı : " + ex.ToString()
                                    + "\r\n Deneme sayısı : " + denemeSayisi.ToString());
                            }
                        }
                    }

                    // A non-empty error string from SendMail goes to the error log and to Message;
                    // when both tries throw, error stays empty, so that case appears only in the
                    // error log.
                    if (error != "")
                    {
                        msgKonu = msgKonu + " " + error;

                        errStreamWriter.WriteLine(msgKonu);

                        Message.AddError(msgKonu);
                    }

                    logStreamWriter.WriteLine(msgKonu);

                    // Both logs are flushed after every row so the files keep the finished rows
                    // even if a later row throws.
                    logStreamWriter.Flush();

                    errStreamWriter.Flush();

                    // Pauses for one millisecond between messages.
                    System.Threading.Thread.Sleep(new System.TimeSpan(0, 0, 0, 0, 1));
                }
            }

            snc = null;

            logStreamWriter.WriteLine("Bitis : " + System.DateTime.Now.ToString());

            logStreamWriter.Close();
            logFileStream.Close();

            errStreamWriter.Close();
            errFileStream.Close();

            return 0;
        }

        /// <summary>
        /// Returns false with msg set when fileName is empty; otherwise writes dt through WriteXml
        /// and returns true, leaving msg unchanged.
        /// </summary>
        public static bool SaveToXml(dataTable dt, string fileName, ref string msg)
        {
            if (fileName == "")
            {
                msg = "Dosya ismi boş bırakılamaz!";
                return false;
            }

            dt.WriteXml(fileName);

            return true;
        }

        /// <summary>
        /// Writes dt as semicolon-separated text in the system default encoding, refusing an empty
        /// name or an existing file. Columns whose name contains "gosterme" are left out. Every
        /// field, the last included, is followed by a semicolon, so a row holding the number 1 and
        /// the string a is written as 1;"a";.
        /// </summary>
        public static bool SaveToExcel(DataTable dt, string fileName, ref string msg)
        {
            if (fileName == "")
            {
                msg = "Dosya ismi boş bırakılamaz!";
                return false;
            }

            if (System.IO.File.Exists(fileName)) //İsmi Belli Olan Dosyanın Varlığı kontrol Ediliyor...
            {
                msg = fileName + " isimli dosya zaten mevcut!";
                return false;
            }

            // The false argument opens the file for overwriting rather than appending, though the
            // existence check above already rules out an existing file.
            StreamWriter yaz = new StreamWriter(fileName, false, System.Text.Encoding.Default);

            string baslik = "";
            string tirnak = System.Convert.ToString('"');

            // The header line is built while row 0 is read and written just before that row, so a
            // table with no rows yields an empty file with no header.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder(); ;

                DataRow row2 = dt.Rows[i];

                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (dt.Columns[j].ColumnName.Contains("gosterme")) continue;

                    //tablonun baslıklarıni yaziyor
                    if (i == 0)
                    {
                        baslik = baslik + '"' + dt.Columns[j].ColumnName + '"';
                        baslik = baslik + ";";
                    }

                    string stringTemp = "";

                    stringTemp = row2[j].ToString();

                    //string char ise tirnak icinde yazar
                    if (dt.Columns[j].DataType.ToString() == "System.String")
                    {
                        // String values are wrapped in quotes; an embedded <td> becomes ;" and
                        // </td> becomes ", so HTML cell markup inside one value splits it into
                        // extra fields, for example a<td>b</td> is written as "a;"b"".
                        stringTemp = '"' + stringTemp + '"';
                        stringTemp = stringTemp.Replace("<td>", ";" + tirnak);
                        stringTemp = stringTemp.Replace("</td>", "" + tirnak);
                        stringTemp = stringTemp.Replace("&nbsp;", " ");
                    }
                    //harflerin yanına ; koyuyoruz
                    stringTemp = stringTemp + ";";

                    //temp string i str nin sonuna ekliyor
                    str.Append(stringTemp);
                    stringTemp = "";
                }

                //Baslik true olan dosya cikti almak icin file stream a  baslik yaziliyor
                if (i == 0) yaz.WriteLine(baslik);
                //satır satır dosyaya kaydediliyor
                yaz.WriteLine(str);
            }

            yaz.Flush();

            yaz.Close();

            return true;
        }

        /// <summary>
        /// Joins two WHERE fragments with AND and treats an empty fragment as absent. When sql2 and
        /// exists are both non-empty, sql2 is wrapped first, so sql1 "A=1", exists "NOT EXISTS" and
        /// sql2 "SELECT 1" give "A=1 AND NOT EXISTS(SELECT 1)".
        /// </summary>
        public static string sqlBirlestir(string sql1, string sql2, string exists)
        {
            string sonuc = "";

            if ((sql2 != "") && (exists != ""))
            {
                sql2 = exists + "(" + sql2 + ")";
            }

            if ((sql1 == "") && (sql2 == "")) return "";

            if ((sql1 == "") && (sql2 != "")) return sql2;

            if ((sql1 != "") && (sql2 == "")) return sql1;

            if ((sql1 != "") && (sql2 != "")) return sql1 + " AND " + sql2;

            return sonuc;
        }

        /// <summary>
        /// Joins two select-list fragments with ", ", returning whichever one is non-empty when the
        /// other is empty, and "" when both are.
        /// </summary>
        public static string selectBirlestir(string sql1, string sql2)
        {
            if ((sql1 == "") && (sql2 == "")) return "";

            if ((sql1 == "") && (sql2 != "")) return sql2;

            if ((sql1 != "") && (sql2 == "")) return sql1;

            if ((sql1 != "") && (sql2 != "")) return sql1 + ", " + sql2;

            return "";
        }

        /// <summary>
        /// Fits yazilacak to exactly genislik characters: longer text is cut from the right, and
        /// shorter text is padded with spaces on the right, or on the left when sagaDayali is true.
        /// Example: "abc" at width 5 gives "abc  ", or "  abc" when right-aligned, and "abcdef" at
        /// width 4 gives "abcd".
        /// </summary>
        public static string SetGen(string yazilacak, int genislik, bool sagaDayali)
        {
            string ret = yazilacak;

            if (ret.Length > genislik)
            {
                ret = ret.Substring(0, genislik);
                return ret;
            }

            if (genislik > ret.Length)
            {
                if (!sagaDayali)
                {
                    ret += RaporUtil.Space(genislik - ret.Length);
                }
                else
                {
                    ret = RaporUtil.Space(genislik - ret.Length) + ret;
                }
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Pads a single space out to length characters, so any length of 1 or less still returns
        /// one space and a negative length makes PadLeft throw; SetGen only passes positive
        /// differences.
        /// </summary>
        public static string Space(int length)
        {
            string sbuffer = " ";

            return sbuffer.PadLeft(length, ' ');
        }

        /// <summary>
        /// Returns the machine name with its Turkish letters converted by Util.ConvertTrkToEng and
        /// every hyphen and space removed.
        /// </summary>
        public static string MakineAd()
        {
            string hostName = System.Environment.MachineName;

            // türkce kaynaklı isimlerdeki turkce harfleri duzelt
            hostName = Util.ConvertTrkToEng(hostName);

            hostName = hostName.Replace("-", ""); // - kaldır
            hostName = hostName.Replace(" ", ""); // boşluk kaldır

            return hostName;
        }
    }
}
