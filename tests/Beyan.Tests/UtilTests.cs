/*
 * Checks Framework helpers against fixed expected outputs. Serial output goes through a pty pair
 * made by socat. The file also covers Turkish amounts in words, HTML tables and placeholders,
 * hashes, bulk mail to a local SMTP receiver, CSV, XML and RTF helpers, enum descriptions and SQL
 * text building. The tests that touch the database first call TestDb.YeniDB, which resets the
 * global MainDB. Test parallelization is off for the assembly, so these shared settings never
 * overlap between tests. The serial test opens the ptys by setting private SerialPort fields
 * through reflection.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.IO;
using System.IO.Ports;
using System.Net.Configuration;
using System.Text;
using System.Threading;
using Framework.lib;
using Framework.lib.Port;
using Framework.lib.secure;
using Framework.yetki;
using Xunit;

namespace Beyan.Tests
{
    /// <summary>
    /// The Framework jobs that no screen uses: serial port, amounts in words, HTML tables, hashes,
    /// report helpers, enum descriptions, SQL text helpers.
    /// </summary>
    public class UtilTests
    {
        /// <summary>
        /// Makes a unique folder named "beyanutil_" plus 8 hex digits under the temp path. The
        /// tests never delete it.
        /// </summary>
        private static string geciciKlasor()
        {
            string d = Path.Combine(Path.GetTempPath(), "beyanutil_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(d);
            return d;
        }

        // Mono's SerialPort.Open sets the DTR line, which a pty refuses (ENOTTY); the port is
        // handed Mono's own serial stream on the pty's file descriptor instead.
        private static FileStream ptyBagla(SerialPort port, string yol)
        {
            // The pty is opened as a plain FileStream, and its descriptor is then handed to the
            // serial stream.
            FileStream fs = new FileStream(yol, FileMode.Open, FileAccess.ReadWrite);
            BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
            // The internal stream type is looked up by its name in the System.IO.Ports assembly.
            Type t = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
            // GetUninitializedObject creates the stream without running any constructor, so none
            // of its own port setup runs.
            object akis = FormatterServices.GetUninitializedObject(t);
            GC.SuppressFinalize(akis); // the FileStream owns the descriptor
            // The raw descriptor number is copied in, so the returned FileStream must stay alive
            // for as long as the port is used.
            t.GetField("fd", bf).SetValue(akis, fs.SafeFileHandle.DangerousGetHandle().ToInt32());
            // Both timeouts are 2000 ms and are set by hand, because no constructor ran to set
            // them.
            t.GetField("read_timeout", bf).SetValue(akis, 2000);
            t.GetField("write_timeout", bf).SetValue(akis, 2000);
            // Setting the private stream and is_open fields makes SerialPort treat itself as open
            // and send its reads and writes to this stream.
            typeof(SerialPort).GetField("stream", bf).SetValue(port, akis);
            typeof(SerialPort).GetField("is_open", bf).SetValue(port, true);
            // The caller disposes the FileStream, which closes the descriptor.
            return fs;
        }

        [Fact]
        public void SeriPortWritesChunksToDevice()
        {
            string d = geciciKlasor();
            // socat links two ptys at d/a and d/b. The raw,echo=0 options pass bytes through
            // unchanged, so what is written on one end is read verbatim on the other.
            Process socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + d + "/a pty,raw,echo=0,link=" + d + "/b") { UseShellExecute = false });
            try
            {
                // Waits up to 50 × 100 ms for socat to create both links.
                for (int i = 0; i < 50 && !(File.Exists(d + "/a") && File.Exists(d + "/b")); i++) Thread.Sleep(100);
                SeriPort port = new SeriPort();
                // The arguments are port name, baud rate, parity, data bits and stop bits.
                port.Init(d + "/a", 4800, Parity.None, 7, StopBits.One);
                Assert.Equal(4800, port.BaudRate);
                Assert.Equal(7, port.DataBits);
                SerialPort karsi = new SerialPort(d + "/b");
                using (FileStream a = ptyBagla(port, d + "/a"))
                using (FileStream b = ptyBagla(karsi, d + "/b"))
                {
                    port.Write("AB\rCD");
                    // The loop reads exactly 9 single bytes, the length of the expected text, so
                    // it never blocks waiting for more.
                    StringBuilder gelen = new StringBuilder();
                    while (gelen.Length < 9) gelen.Append((char)karsi.ReadByte());
                    // The expected bytes show the text arriving as two parts, each followed by
                    // \r\n: "AB\r" then "\r\n", and "CD" then "\r\n".
                    Assert.Equal("AB\r\r\nCD\r\n", gelen.ToString());
                    // is_open is cleared on both ports before the using block disposes the
                    // FileStreams, so neither SerialPort stays marked open on a descriptor that is
                    // about to close.
                    typeof(SerialPort).GetField("is_open", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(port, false);
                    typeof(SerialPort).GetField("is_open", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(karsi, false);
                }
                // Worked case: an empty name becomes COM1, while baud 0 and 9 data bits leave the
                // earlier 4800 and 7 in place. The parity is still applied.
                port.Init("", 0, Parity.Even, 9, StopBits.Two);
                Assert.Equal("COM1", port.PortName);
                Assert.Equal(4800, port.BaudRate);
                Assert.Equal(7, port.DataBits);
                Assert.Equal(Parity.Even, port.Parity);
            }
            finally
            {
                // Killing socat in finally removes the ptys even when an assertion fails.
                socat.Kill();
            }
        }

        [Theory]
        [InlineData("1234.56", "#BİNİKİYÜZOTUZDÖRTTL/ELLİALTIKuruş#")]
        [InlineData("2001001", "#İKİMİLYONBİNBİRTL#")]
        [InlineData("0.05", "#TL/BEŞKuruş#")]
        public void YaziIleWritesAmountInWords(string tutar, string yazi)
        {
            // Parsing with the invariant culture makes "1234.56" use a dot on any machine. The
            // lira part ends in TL, the kuruş part follows a slash, and an empty part is left out,
            // as the 0.05 and 2001001 cases show.
            Assert.Equal(yazi, new YaziIle(decimal.Parse(tutar, System.Globalization.CultureInfo.InvariantCulture)).ToString());
        }

        /// <summary>
        /// The column names are what the HTML and CSV tests rely on: the values under idsi and
        /// gosterme_x are expected not to appear in the output. The second row has an empty name
        /// and a DBNull date.
        /// </summary>
        private static dataTable ornekTablo()
        {
            dataTable dt = new dataTable();
            dt.Columns.Add("idsi", typeof(int));
            dt.Columns.Add("Ad", typeof(string));
            dt.Columns.Add("Tutar", typeof(decimal));
            dt.Columns.Add("Tarih", typeof(DateTime));
            dt.Columns.Add("gosterme_x", typeof(string));
            dt.Rows.Add(1, "Ali", 1234.5m, new DateTime(2024, 3, 5), "gizli");
            dt.Rows.Add(2, "", 2m, DBNull.Value, "gizli");
            return dt;
        }

        [Fact]
        public void HtmlTablesAndPlaceholders()
        {
            dataTable dt = ornekTablo();
            // With the last argument true, a "Sıra" numbering column comes first. Tutar is
            // right-aligned as 1,234.50, and the date is day/month/year.
            string html = DataUtil.CreateHtmlTable(dt, "", "", true);
            Assert.Contains("<TD>Sıra</TD>", html);
            Assert.Contains("<TR><TD>1</TD><TD>Ali</TD><TD style=\"text-align: right\" >1,234.50</TD><TD>05/03/2024</TD></TR>", html);
            Assert.DoesNotContain("gizli", html);
            // A row number 1 directly followed by a cell holding 1 would mean the idsi value was
            // printed. The expected HTML has no such cells.
            Assert.DoesNotContain(">1</TD><TD>1<", html);

            // With "Ad" as the third argument and numbering switched off, the expected row holds
            // only the Tutar and Tarih cells.
            HTMLTable t = new HTMLTable(dt, "", "Ad", true);
            t.SiraEkle = false;
            t.PageHeader = "Liste";
            html = t.Create();
            Assert.DoesNotContain("Sıra", html);
            Assert.Contains("<TR><TD style=\"text-align: right\" >1,234.50</TD><TD>05/03/2024</TD></TR>", html);
            // The page header goes into a closing row that spans the 2 remaining columns.
            Assert.Contains("COLSPAN=2> Liste</TD></TR></TABLE>", html);

            // Placeholders are filled from the first row's columns, and [Yok], which matches no
            // column, stays as written.
            Assert.Equal("Sayın Ali, 05/03/2024 tarihli [Yok]",
                Util.ReplaceHTML(dt, "Sayın [Ad], [Tarih] tarihli [Yok]"));
        }

        [Fact]
        public void HashesOfTextAndFile()
        {
            string dosya = Path.Combine(geciciKlasor(), "abc.txt");
            File.WriteAllText(dosya, "abc");
            // Secure hashes the file's bytes and gives uppercase hex. The SecureClass methods hash
            // the string: ConvertToMD5_2 gives lowercase hex, and ConvertToMD5 and ConvertToSHA
            // give Base64.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Secure.ComputeMD5Hash(dosya));
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", Secure.ComputeSHA1Hash(dosya));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", SecureClass.ConvertToMD5_2("abc"));
            Assert.Equal("kAFQmDzST7DWlj99KOF/cg==", SecureClass.ConvertToMD5("abc"));
            Assert.Equal("qZk+NkcGgWq6PiVxeFDCbJzQ2J0=", SecureClass.ConvertToSHA("abc"));
        }

        [Fact]
        public void TopluEmailGonderSendsOneMailPerRowAndLogs()
        {
            string d = geciciKlasor();
            string ek = Path.Combine(d, "ek.pdf");
            File.WriteAllText(ek, "pdf");
            dataTable dt = new dataTable();
            dt.Columns.Add("Stajyer_No");
            dt.Columns.Add("EPosta");
            dt.Columns.Add("mesaj");
            // The three rows cover a valid address, an invalid one and two addresses joined by a
            // comma.
            dt.Rows.Add("7", "a@example.com", "Merhaba A");
            dt.Rows.Add("8", "hatalı", "Merhaba B");
            dt.Rows.Add("9", "c@example.com, d@example.com", "Merhaba C");
            // A current user is set so the log can name it. It is cleared again after the receiver
            // is disposed.
            User.CurrentUser = new User();
            User.CurrentUser.LoginName = "admin";
            // No SetEMailParams here: the mail goes to the config file's SMTP server, received here.
            SmtpSection smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            // The receiver listens on the port given in the config file's smtp section and
            // collects each received mail as text.
            using (SmtpAlici alici = new SmtpAlici(smtp.Network.Port))
            {
                RaporUtil ru = new RaporUtil();
                // With an empty second argument the call returns -1. The count checked below shows
                // that this call sent nothing.
                Assert.Equal(-1, ru.TopluEmailGonder(dt, "", d, "Ofis", "", "Konu", ek, "", "", "", "", false, ""));
                // Row 8, with its invalid address, is skipped and logged, so this call sends 2
                // mails.
                Assert.Equal(0, ru.TopluEmailGonder(dt, "ofis@example.com", d, "Ofis", "bcc@example.com", "Konu", ek, "", "", "", "", false, ""));
                Assert.Equal(2, alici.Mailler.Count);
                Assert.Contains("Merhaba A", alici.Mailler[0]);
                Assert.Contains("ek.pdf", alici.Mailler[0]);
                Assert.Contains("To: c@example.com, d@example.com", alici.Mailler[1]);
            }
            User.CurrentUser = null;
            // Skipped addresses go to a file ending in _eposta_hata.log. The main log has the same
            // name without "_hata".
            string[] hatalar = Directory.GetFiles(d, "*_eposta_hata.log");
            Assert.Single(hatalar);
            Assert.Contains("HATALI E-POSTA ADRESI.No : 8", File.ReadAllText(hatalar[0]));
            string log = File.ReadAllText(hatalar[0].Replace("_hata.log", ".log"));
            Assert.Contains("Kullanıcı : admin", log);
            // In the main log the comma-separated addresses of row 9 are rejoined with ';'.
            Assert.Contains("No : 9, E-Posta :c@example.com;d@example.com", log);
        }

        [Fact]
        public void RaporUtilFilesAndTexts()
        {
            string d = geciciKlasor();
            dataTable dt = ornekTablo();
            string msg = "";
            string csv = Path.Combine(d, "liste.csv");
            // The CSV uses ';' after every field and quotes text and header names. The gosterme_x
            // column is left out, while idsi is kept.
            Assert.True(RaporUtil.SaveToExcel(dt, csv, ref msg));
            string[] satirlar = File.ReadAllLines(csv);
            Assert.Equal("\"idsi\";\"Ad\";\"Tutar\";\"Tarih\";", satirlar[0]);
            Assert.StartsWith("1;\"Ali\";", satirlar[1]);
            // Saving to a path that already exists fails, and msg reports it as "zaten mevcut".
            Assert.False(RaporUtil.SaveToExcel(dt, csv, ref msg));
            Assert.Contains("zaten mevcut", msg);

            dt.TableName = "liste";
            string xml = Path.Combine(d, "liste.xml");
            // The table name is set first. Each column is written as an element, such as <Ad>.
            Assert.True(RaporUtil.SaveToXml(dt, xml, ref msg));
            Assert.Contains("<Ad>Ali</Ad>", File.ReadAllText(xml));
            // An empty path gives false.
            Assert.False(RaporUtil.SaveToXml(dt, "", ref msg));

            string rtf = RaporUtil.RtfTurkceDuzelt("Işık Üğüş");
            Assert.Equal(@"I\'fe\'fdk \'dc\'f0\'fc\'fe", rtf);
            Assert.Equal("Işık Üğüş", RaporUtil.Turkce2Rtf(rtf));
            // Each Turkish letter is replaced by a plain ASCII letter.
            Assert.Equal("Isik Ugus", RaporUtil.TurkceKarakterDuzelt("Işık Üğüş"));
            // STRONG becomes \b … \b0, BR becomes \par, and a P element ends with \par.
            Assert.Equal(@"\b Kalın\b0 \par Son\par ", RaporUtil.RTFConvert("<STRONG>Kalın</STRONG><BR><P>Son</P>"));
            // [Ad] and [idsi] are filled from the given row.
            Assert.Equal("Sayın Ali (1)", RaporUtil.ReplaceData("Sayın [Ad] ([idsi])", "", dt.Rows[0]));
        }

        [Fact]
        public void EnumDescriptionsAndTables()
        {
            // Enum members map to their description texts in both directions: by member here, and
            // by text on the next line.
            Assert.Equal("Yetki Ekleme", EnumConvert.GetEnumDescription(YETKI_TIPI.YETKI_EKLE));
            Assert.Equal(YETKI_TIPI.DELETE, EnumConvert.GetEnumValue(typeof(YETKI_TIPI), "Silme"));
            // Enum2Datatable gives one row per member, with the value in idsi and the description
            // in ad. Row 3 holds -2 and "Yetki Yok".
            dataTable dt = DataUtil.Enum2Datatable(typeof(YETKI_DURUMU));
            Assert.Equal(5, dt.Rows.Count);
            Assert.Equal("-2", dt.getStr(3, "idsi"));
            Assert.Equal("Yetki Yok", dt.getStr(3, "ad"));
        }

        [Fact]
        public void SqlTextHelpers()
        {
            ClsSql s = new ClsSql();
            s.Select = "A.ID as idsi, ISNULL(A.AD,'') AS Ad, B.X";
            s.From = "T A";
            s.Where = "A.ID > 1";
            s.OrderBy = "A.AD";
            // The four parts are joined with their keywords, and no clause is left empty.
            Assert.Equal("SELECT A.ID as idsi, ISNULL(A.AD,'') AS Ad, B.X FROM T A WHERE A.ID > 1 ORDER BY A.AD", s.Sql);
            // FieldName gives the alias of the n-th select item. The comma inside ISNULL(A.AD,'')
            // does not split items, so item 1 is "… AS Ad" and gives "Ad". Index 4 is past the
            // three items and gives "".
            Assert.Equal("Ad", s.FieldName(1));
            Assert.Equal("idsi", s.FieldName(0));
            Assert.Equal("", s.FieldName(4));

            // The condition goes in before ORDER BY.
            Assert.Equal("SELECT * FROM T   WHERE A=1 ORDER BY A", DataUtil.AddWhere("SELECT * FROM T ORDER BY A", "A=1"));
            // An existing WHERE gets the condition joined with AND.
            Assert.Equal("SELECT * FROM T WHERE B=2  AND A=1", DataUtil.AddWhere("SELECT * FROM T WHERE B=2", "A=1"));
            // A condition that already starts with WHERE is not given a second WHERE.
            Assert.Equal("SELECT * FROM T  WHERE A=1", DataUtil.AddWhere("SELECT * FROM T", "WHERE A=1"));
            // Apostrophes are doubled inside quotes. An empty string and 0 both become the literal
            // null.
            Assert.Equal("'O''Neil'", DataUtil.nullOrStr("O'Neil"));
            Assert.Equal("null", DataUtil.nullOrStr(""));
            Assert.Equal("null", DataUtil.nullOrInt(0));
            // The date is written month first, so 5 March comes out as 03/05, with the time in
            // 24-hour form.
            Assert.Equal("'03/05/2024 10:20:30'", DataUtil.nullOrDate(new DateTime(2024, 3, 5, 10, 20, 30)));
            // A comma decimal separator and a dot are both accepted. The decimal overload returns
            // text ("12.5"), not a number.
            Assert.Equal(-1.5m, DataUtil.zeroOrDecimal("-1,5"));
            Assert.Equal(12.05m, DataUtil.zeroOrDecimal((object)"12.05"));
            Assert.Equal("12.5", DataUtil.zeroOrDecimal(12.5m));
            // "True" counts as 1.
            Assert.Equal(1, DataUtil.zeroOrInt("True"));
            Assert.Equal("ID IN (1, 2)", DataUtil.ArraydanINSqlOlustur(new ArrayList { 1, 2 }, "ID"));
            Assert.Equal("Ad", DataUtil.getAliasName("A.AD as Ad"));
            Assert.Equal("A.AD", DataUtil.getAliasFieldName("A.AD as Ad"));
            // The text is padded with spaces on the right to 4 characters.
            Assert.Equal("Ab  ", DataUtil.StringBoyut("Ab", 4));

            dataTable dt = ornekTablo();
            // A total row is added as row 2. Its Tutar is 1234.5 + 2 = 1236.5.
            DataUtil.ToplamSatiriEkle(dt, "", "", "Tutar", "", "", "", "");
            Assert.Equal(1236.5m, dt.getDecimal(2, "Tutar"));
            // The row whose key reads "2" is row 1, and Tutar is column 2.
            Assert.Equal(1, DataUtil.getRow(dt, "2"));
            Assert.Equal(2, DataUtil.getCol(dt, "Tutar"));
        }

        [Theory]
        [InlineData("Ali", "Ali'nin")]
        [InlineData("Ahmet", "Ahmet'in")]
        [InlineData("Kaan", "Kaan'ın")]
        [InlineData("Oğuz", "Oğuz'un")]
        [InlineData("Ütü", "Ütü'nün")]
        public void IlgiEkiFollowsVowelHarmony(string isim, string beklenen)
        {
            // After the apostrophe comes n when the name ends in a vowel (Ali'nin, Ütü'nün). The
            // last vowel then picks i, ı, u or ü (Ahmet'in, Kaan'ın, Oğuz'un).
            Assert.Equal(beklenen, Util.IlgiEkiEkle(isim, false, true));
        }

        [Fact]
        public void TextHelpers()
        {
            // Addresses separated by ';' are checked one by one, and one bad address fails the
            // whole text. A non-ASCII letter and a dot right before @ are also rejected.
            Assert.True(Util.IsValidEmailAddress("a@b.com;c.d@e.org"));
            Assert.False(Util.IsValidEmailAddress("a@b.com;c@"));
            Assert.False(Util.IsValidEmailAddress("ayşe@b.com"));
            Assert.False(Util.IsValidEmailAddress("a.@b.com"));
            string metin = "12@34@56";
            // ParseData returns the text before the first separator and cuts that text and the
            // separator off the ref string.
            Assert.Equal("12", Util.ParseData(ref metin, "@"));
            Assert.Equal("34@56", metin);
            Assert.Equal(34, Util.Right("KEY12@34", 3, 2));
            // -1 is returned when the picked characters are not a number.
            Assert.Equal(-1, Util.Right("KEYab", 3, 1));
            // Each word is capitalised after a space and also after a dot.
            Assert.Equal("Ahmet Can.Ltd", Util.IlkHarflerBuyuk("AHMET CAN.LTD"));
            // The expected text shows the words grouped into three lines, each ended by \par.
            Assert.Equal(@"Cumhuriyet Mah.\parAtatürk Cad.\parNo 5\par", Util.StringBol(3, 5, "Cumhuriyet Mah. Atatürk Cad. No 5"));
            Assert.Equal(new TimeSpan(9, 30, 0), Util.Saat("09:30"));
            Assert.Equal(2, Util.KarakterSayisi("a(b(c", "("));
            Assert.Equal("Sogus", Util.ConvertTrkToEng("Söğüş"));
            JobLog kaynak = new JobLog();
            kaynak.DosyaAd = "x.txt";
            kaynak.Durum = 3;
            JobLog hedef = new JobLog();
            // The field values are copied onto the other object. GetClassValue returns the int 3
            // as the string "3".
            Assert.True(Util.CopyClass(kaynak, hedef));
            Assert.Equal("x.txt", hedef.DosyaAd);
            Assert.Equal("3", Util.GetClassValue(hedef, "Durum"));
        }

        [Fact]
        public void ClsMessageWritesExceptions()
        {
            DBConnectParams p = TestDb.YeniDB();
            ClsMessage m = new ClsMessage();
            // AddError sets the error state and puts the SQL into the message. It also writes a
            // row to GEN_EXCEPTIONS in the current database.
            m.AddError("Sinif", "Yordam", "açıklama", new Exception("patladı"), "SELECT 'x'");
            Assert.Equal(HATADURUMU.HATAVAR, m.HataDurumu);
            Assert.Contains("Sql string : SELECT 'x'", m.getMessage());
            DBObject db = new DBObject(p);
            // A statement on a table that does not exist returns -1 and adds the second exception
            // row, under class DBObject with a positive error code.
            Assert.Equal(-1, db.Execute("UPDATE YOK_TABLO SET A = 1"));
            dataTable dt = db.dataTable("SELECT * FROM GEN_EXCEPTIONS ORDER BY EX_ID");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("Yordam", dt.getStr(0, "EX_PROCEDURE"));
            Assert.Equal("açıklama", dt.getStr(0, "EX_EXPLAIN"));
            Assert.Equal("SELECT 'x'", dt.getStr(0, "EX_SQL"));
            Assert.Contains("patladı", dt.getStr(0, "EX_MESSAGE"));
            // The row records the host name and a non-empty IP of this machine.
            Assert.Equal(System.Net.Dns.GetHostName(), dt.getStr(0, "EX_HOST_NAME"));
            Assert.NotEqual("", dt.getStr(0, "EX_IP"));
            Assert.Equal("DBObject", dt.getStr(1, "EX_CLASS_NAME"));
            Assert.Equal("UPDATE YOK_TABLO SET A = 1", dt.getStr(1, "EX_SQL"));
            Assert.True(dt.getInt(1, "EX_ERR_CODE") > 0);
            DataUtil.closeDB(ref db);
        }

        [Fact]
        public void JobAndJobLogRows()
        {
            TestDb.YeniDB();
            Job j = new Job();
            j.Adi = "Yedekleme";
            // Save returns a value of 0 or more on success and sets the ID. HataMesaji is shown if
            // it fails.
            Assert.True(j.Save() >= 0, j.HataMesaji);
            JobLog l = new JobLog();
            l.JobId = j.ID;
            l.DosyaAd = "yedek.bak";
            l.Durum = 1;
            l.Mesaj = "Tamam";
            Assert.True(l.Save() >= 0, l.HataMesaji);
            JobLog okunan = new JobLog();
            // Only the ID is set here, yet the assertions below read the saved row's fields,
            // including a creation time filled in by the save.
            okunan.ID = l.ID;
            Assert.Equal(j.ID, okunan.JobId);
            Assert.Equal("yedek.bak", okunan.DosyaAd);
            Assert.Equal("Tamam", okunan.Mesaj);
            Assert.NotEqual(DateTime.MinValue, okunan.Olusturma);
            // No job has ID 999, and saving the log with it is expected to fail.
            l.JobId = 999;
            Assert.True(l.Save() < 0);
        }

        [Fact]
        public void DBObjectAndDataUtilQueries()
        {
            DBConnectParams p = TestDb.YeniDB();
            DBObject db = new DBObject(p);
            // The three inserts cover an apostrophe that must be quoted, a null value and a column
            // that is left out.
            db.InsertFromArrayList(new ArrayList { "JOB_ADI", "JOB_ACIKLAMA" }, new ArrayList { "A", "O'Neil" }, "SYS_JOB");
            db.InsertFromArrayList(new ArrayList { "JOB_ADI", "JOB_ACIKLAMA" }, new ArrayList { "B", null }, "SYS_JOB");
            db.InsertFromArrayList(new ArrayList { "JOB_ADI" }, new ArrayList { "C" }, "SYS_JOB");
            // A successful update returns 0.
            Assert.Equal(0, db.UpdateFromArrayList(new ArrayList { "JOB_ACIKLAMA" }, new ArrayList { "ikinci" }, "SYS_JOB", "JOB_ADI = 'B'"));
            Assert.Equal("O'Neil", db.GetValue("SYS_JOB", "JOB_ACIKLAMA", "JOB_ADI = 'A'"));
            Assert.Equal("ikinci", DataUtil.getValue("SYS_JOB", "JOB_ACIKLAMA", "JOB_ADI", "B"));
            // A field given with an alias still returns its value. B was the second insert and has
            // ID 2.
            Assert.Equal("2", DataUtil.getValue("SYS_JOB", "JOB_ID as no", "JOB_ADI", "B"));
            Assert.Equal(3, DataUtil.getValueInt(db, "SELECT COUNT(*) FROM SYS_JOB"));
            // Worked cases with IDs 1, 2 and 3. Mode 0 gives the first ID, 1 the previous, 2 the
            // next and 3 the last. The next one after 3 gives "-1", and the extra condition makes
            // 2 the last.
            Assert.Equal("1", DataUtil.navigate(0, "SYS_JOB", "JOB_ID", ""));
            Assert.Equal("1", DataUtil.navigate(1, "SYS_JOB", "JOB_ID", "2"));
            Assert.Equal("3", DataUtil.navigate(2, "SYS_JOB", "JOB_ID", "2"));
            Assert.Equal("3", DataUtil.navigate(3, "SYS_JOB", "JOB_ID", ""));
            Assert.Equal("-1", DataUtil.navigate(2, "SYS_JOB", "JOB_ID", "3"));
            Assert.Equal("2", DataUtil.navigate(3, "SYS_JOB", "JOB_ID", "", "JOB_ADI <> 'C'"));
            // The enum is named by a string, and -2 resolves to its description.
            Assert.Equal("Yetki Yok", DataUtil.GetEnumName("YETKI_DURUMU", -2));
            Assert.Equal(3, DataUtil.DataSet("SELECT * FROM SYS_JOB").Tables[0].Rows.Count);

            System.Data.SqlClient.SqlDataReader dr = db.Reader("SELECT JOB_ID, JOB_ADI, JOB_ACIKLAMA FROM SYS_JOB WHERE JOB_ID = 2");
            Assert.True(dr.Read());
            Assert.Equal(2, DataReader.getInt(dr, "JOB_ID"));
            Assert.Equal("B", DataReader.getStr(dr, "JOB_ADI"));
            // Asking for a column the reader lacks returns 0.
            Assert.Equal(0, DataReader.getInt(dr, "YOK"));
            // The reader is closed before the same object runs its next query.
            dr.Close();

            // GetValue asks the database of its own object.
            TestDb.YeniDB();
            Assert.Equal("O'Neil", db.GetValue("SYS_JOB", "JOB_ACIKLAMA", "JOB_ADI = 'A'"));
            // closeDB takes the object by ref.
            DataUtil.closeDB(ref db);
        }
    }
}
