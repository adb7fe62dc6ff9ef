/*
 * Exercises the saved-returns list screen FrmSorguListe: filtering, the selection buttons,
 * printing, stopping a print run, e-mailing and deleting. Each test calls kur, which builds a new
 * database with a mail account, two taxpayers and three saved returns whose PDFs exist on disk,
 * then lists 6/2024. Tests tick grid checkboxes with isaretle and press buttons through
 * Ekran.Tikla, whose returned list holds the messages shown. They check the BEY_SORGU flags with
 * bayrak. Printing goes to the reader set up by yaziciKur and is read back from its spool folder;
 * mail goes to an SmtpAlici.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Beyan.Lib;
using beyan.Forms;
using Framework.lib;
using Gen.Lib;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    public class SorguListeTests
    {
        // A saved return as FrmSorgu.SaveSorgu writes it after GibBot fetched its PDFs (chosen
        // month 6/2024, period 05/2024), with those PDFs on disk.
        private static int sorguKaydet(string unvan, string vkn, string tip, string beyanId, bool tahakkuk)
        {
            Sorgu s = new Sorgu();
            s.UyeId = 1;
            s.MklId = Mukellef.GetMukellefID(DBObject.DB, vkn);
            s.DonemAy = 5;
            s.DonemYil = 2024;
            s.DonemAyBitis = 5;
            s.DonemYilBitis = 2024;
            s.VkKod = tip;
            s.Donem = "05/2024-05/2024";
            s.VD = "KADIKÖY";
            s.Vno = vkn;
            s.Unvan = unvan;
            s.BeyanId = beyanId;
            s.TahakkukId = tahakkuk ? beyanId + "T" : "";
            s.BeyanDurum = "Onaylandı";
            // getFileName gets year 2024 and month 6, so B1's name ends in 202406 followed by
            // title, tax number, KDV1 and B1. The print test expects that name plus _B.pdf in the
            // spool.
            s.DosyaAd = GibBot.getFileName(unvan, tip, vkn, beyanId, "2024", "6");
            Assert.True(s.Save() >= 0, s.HataMesaji);
            // The beyan PDF is always written, the tahakkuk PDF only when an accrual ID (beyanId
            // plus T) was set, so B2 has no _T.pdf.
            File.WriteAllText(s.DosyaAd + "_B.pdf", "%PDF-1.4 beyan " + beyanId);
            if (tahakkuk) File.WriteAllText(s.DosyaAd + "_T.pdf", "%PDF-1.4 tahakkuk " + beyanId);
            return s.ID;
        }

        // The seed member with an e-mail account on the receiver; two taxpayers, the second
        // without an address; three saved returns. Opens the list for 6/2024.
        private static FrmSorguListe kur(int smtpPort, out int[] sorgu)
        {
            TestDb.YeniDB();
            // the PDF folder of the tests' config file
            Directory.CreateDirectory(AppSettings.getConfigValue("pdfpath", ""));

            EPostaParams ep = new EPostaParams();
            ep.Ad = "Büro";
            ep.Tip = GON_GONDERITIPI.EPOSTA;
            ep.SmtpServer = "127.0.0.1";
            ep.Port = smtpPort.ToString();
            ep.UserName = "buro";
            // The e-mail test expects this password to arrive in the AUTH PLAIN login, with user
            // buro.
            ep.SetPass("gizli123");
            Assert.True(ep.Save() >= 0, ep.HataMesaji);
            Uye uye = new Uye();
            // Assigning ID loads the existing member, so saving again only changes its mail
            // account link.
            uye.ID = 1;
            uye.EmailParamId = ep.ID;
            Assert.True(uye.Save() >= 0, uye.HataMesaji);
            MasterDataTests.mukellefEkle(1, "1234567890", "muhasebe@deneme.test");
            // The second taxpayer has no e-mail address, which the e-mail test expects to be
            // reported.
            MasterDataTests.mukellefEkle(1, "9876543210", "");

            // sorgu[0] is B1, KDV1 with accrual; sorgu[1] is B2, MUH1 without; sorgu[2] is B3 of
            // the address-less taxpayer, KDV1 with accrual.
            sorgu = new[]
            {
                sorguKaydet("Deneme Ltd", "1234567890", "KDV1", "B1", true),
                sorguKaydet("Deneme Ltd", "1234567890", "MUH1", "B2", false),
                sorguKaydet("Adressiz AŞ", "9876543210", "KDV1", "B3", true),
            };
            FrmSorguListe f = Ekran.Ac<FrmSorguListe>("Kayıtlı Beyannameler");
            Ekran.Doldur(f, "cboBasAy", "6", "cboBasYil", "2024");
            Ekran.Tikla(f, "btnListele_Click");
            return f;
        }

        private static ucGrid liste(Form f)
        {
            return Ekran.Ctl<ucGrid>(f, "grdListe");
        }

        private static void isaretle(Form f, int sorguId, bool beyan, bool tahakkuk)
        {
            ucGrid g = liste(f);
            // Every row with the given SORGU_ID gets both boxes set; other rows keep their state,
            // and an unknown ID changes nothing.
            for (int i = 0; i < g.RowCount; i++)
            {
                if (g.GetValueInt(i, "SORGU_ID") != sorguId) continue;
                g.grid.Rows[i].Cells["secbeyan"].Value = beyan;
                g.grid.Rows[i].Cells["sectah"].Value = tahakkuk;
            }
        }

        private static int bayrak(string alan, int sorguId)
        {
            // SORGU_ID picks one row, so the count is 1 when the flag is set and 0 otherwise,
            // including for a deleted row.
            return Ekran.Sayi("SELECT COUNT(*) FROM BEY_SORGU WHERE " + alan + " = 1 AND SORGU_ID = " + sorguId);
        }

        // Adobe Reader where PdfPrint looks for it, %ProgramFiles(x86)%\Adobe\Reader 9.0\Reader, as
        // the stand-in stubs/tools/AcroRd32.exe; returns its spool folder.
        private static string yaziciKur()
        {
            string pf = Path.Combine(TestDb.Klasor, "ProgramFiles");
            string reader = Path.Combine(pf, "Adobe", "Reader 9.0", "Reader");
            Directory.CreateDirectory(reader);
            // The link is made only once per test folder, since ln -s fails on an existing file.
            // ln also means this runs on a Unix-like host.
            if (!File.Exists(Path.Combine(reader, "AcroRd32.exe")))
                Process.Start("ln", "-s \"" + Path.Combine(TestDb.RepoKoku, "stubs/tools/AcroRd32.exe") + "\" \"" + reader + "/AcroRd32.exe\"").WaitForExit();
            // Set for this process, so the lookup under %ProgramFiles(x86)% lands in the folder
            // built above.
            Environment.SetEnvironmentVariable("ProgramFiles(x86)", pf);
            // Six hex characters of a new GUID give each call its own spool folder, so one test
            // never counts another's prints.
            string spool = Path.Combine(TestDb.Klasor, "spool" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Environment.SetEnvironmentVariable("ACRORD_SPOOL", spool);
            return spool;
        }

        private static string[] yazilanlar(string spool)
        {
            if (!Directory.Exists(spool)) return new string[0];
            string[] d = Directory.GetFiles(spool, "*.pdf");
            for (int i = 0; i < d.Length; i++) d[i] = Path.GetFileName(d[i]);
            // Sorting makes the result independent of print order. In the print test, the B3
            // accrual file sorts before the B1 return file.
            Array.Sort(d);
            return d;
        }

        [Fact]
        public void Listele_UyeMukellefDonemTipVeSecimler()
        {
            int[] sorgu;
            FrmSorguListe f = kur(25, out sorgu);
            // the only member is picked at load
            Assert.Equal("1", Ekran.Deger(f, "cboUye"));
            Assert.Equal(3, liste(f).RowCount);
            Assert.Equal("KDV1", liste(f).GetValue(0, "Beyan Tipi"));

            // Filtering by taxpayer 1234567890 leaves B1 and B2, and adding type MUH1 leaves B2.
            // With both cleared, month 7 lists none of the three.
            Ekran.Doldur(f, "cboMukellef", "1234567890");
            Ekran.Tikla(f, "btnListele_Click");
            Assert.Equal(2, liste(f).RowCount);
            Ekran.Doldur(f, "cboBeyanTip", "MUH1");
            Ekran.Tikla(f, "btnListele_Click");
            Assert.Equal(1, liste(f).RowCount);
            Ekran.Doldur(f, "cboMukellef", "", "cboBeyanTip", "", "cboBasAy", "7");
            Ekran.Tikla(f, "btnListele_Click");
            Assert.Equal(0, liste(f).RowCount);

            // another member's return shows only when no member is chosen
            Uye ikinci = new Uye();
            ikinci.Ad = "Ayşe";
            ikinci.Soyad = "Kaya";
            ikinci.Eposta = "ayse@ornek.test";
            ikinci.Gsm = "5324445566";
            ikinci.OdalarId = Ekran.Yazi("SELECT ODA_KOD FROM GEN_ODALAR");
            Assert.True(ikinci.Save() >= 0, ikinci.HataMesaji);
            // sorgu[2] moves to the second member and gets its beyan marked printed. That mark is
            // what the unprinted-beyan button checks below; with member 1 still chosen, B3 drops
            // out.
            DBObject.DB.Execute("UPDATE BEY_SORGU SET SORGU_UYE_ID = " + ikinci.ID + ", SORGU_PRINT_BEYAN = 1 WHERE SORGU_ID = " + sorgu[2]);
            Ekran.Doldur(f, "cboBasAy", "6");
            Ekran.Tikla(f, "btnListele_Click");
            Assert.Equal(2, liste(f).RowCount);
            Ekran.Doldur(f, "cboUye", "");
            Ekran.Tikla(f, "btnListele_Click");
            Assert.Equal(3, liste(f).RowCount);

            Ekran.Tikla(f, "btnHepsiniSec_Click");
            for (int i = 0; i < 3; i++) Assert.True(liste(f).GetValueBool(i, "secbeyan") && liste(f).GetValueBool(i, "sectah"));
            Ekran.Tikla(f, "btnHepsiniBirak_Click");
            // After all boxes are cleared, the two unprinted buttons tick the beyan box of every
            // row but sorgu[2] and the tahakkuk box of all three.
            Ekran.Tikla(f, "btnYazilmamisBeyanSec_Click");
            Ekran.Tikla(f, "btnYazilmamisTahSec_Click");
            for (int i = 0; i < 3; i++)
            {
                bool yazildi = liste(f).GetValueInt(i, "SORGU_ID") == sorgu[2];
                Assert.Equal(!yazildi, liste(f).GetValueBool(i, "secbeyan"));
                Assert.True(liste(f).GetValueBool(i, "sectah"));
            }
            f.Close();
        }

        [Fact]
        public void Yazdir_BeyanVeTahakkukYaziciyaGiderSatirlarIsaretlenir()
        {
            int[] sorgu;
            FrmSorguListe f = kur(25, out sorgu);
            string spool = yaziciKur();
            // One beyan from sorgu[0] and one tahakkuk from sorgu[2] give the counts 1 and 1 in
            // the message and the two files expected in the spool. Each sets only the flag of its
            // own kind.
            isaretle(f, sorgu[0], true, false);
            isaretle(f, sorgu[2], false, true);
            List<string> m = Ekran.Tikla(f, "btnPrint_Click");
            Assert.Contains("1 adet Beyan 1 adet Tahakkuk yazıcıya gönderildi", m);
            Assert.Equal(new[] { "202406_Adressiz AŞ_9876543210_KDV1_B3_T.pdf", "202406_Deneme Ltd_1234567890_KDV1_B1_B.pdf" }, yazilanlar(spool));
            Assert.Equal(1, bayrak("SORGU_PRINT_BEYAN", sorgu[0]));
            Assert.Equal(1, bayrak("SORGU_PRINT_TAH", sorgu[2]));
            Assert.Equal(0, bayrak("SORGU_PRINT_TAH", sorgu[0]) + bayrak("SORGU_PRINT_BEYAN", sorgu[2]));
            Assert.True(liste(f).GetValueBool(0, "Beyan Yazdırıldı"));
            f.Close();
        }

        [Fact]
        public void YazdirmayiDurdur_SonrakiSatirdaKeser()
        {
            int[] sorgu;
            FrmSorguListe f = kur(25, out sorgu);
            string spool = yaziciKur();
            isaretle(f, sorgu[0], true, false);
            isaretle(f, sorgu[1], true, false);
            // Yazdırmayı Durdur is pressed while the first return prints
            bool basildi = false;
            // The callback presses pause once, as soon as the first file reaches the spool;
            // basildi keeps later calls from pressing it again.
            List<string> m = Ekran.Tikla(f, "btnPrint_Click", delegate
            {
                if (basildi || yazilanlar(spool).Length == 0) return;
                basildi = true;
                TestUi.Cagir(f, "btnPause_Click", null, EventArgs.Empty);
            });
            // Pause asks for confirmation. After it only the first return was sent, and the second
            // row's flag stays 0.
            Assert.Contains("Yazdırma işlemini kesmek istediğinize emin misiniz?", m);
            Assert.Contains("1 adet Beyan 0 adet Tahakkuk yazıcıya gönderildi", m);
            Assert.Single(yazilanlar(spool));
            Assert.Equal(0, bayrak("SORGU_PRINT_BEYAN", sorgu[1]));
            f.Close();
        }

        [Fact]
        public void EPosta_EkleriyleGiderAdressizMukellefBildirilir()
        {
            // The receiver takes a free port, which kur stores in the mail account.
            using (SmtpAlici alici = new SmtpAlici())
            {
                int[] sorgu;
                FrmSorguListe f = kur(alici.Port, out sorgu);
                isaretle(f, sorgu[0], true, true);
                // sorgu[2] belongs to the taxpayer without an address, so it produces an error
                // report instead of a mail.
                isaretle(f, sorgu[2], true, false);
                string hatalar = null;
                List<string> m = Ekran.Tikla(f, "btnEPosta_Click", delegate
                {
                    // The report opens as form FrmHataMesaj. The callback copies its caption and
                    // text once, then closes it.
                    Form h = Application.OpenForms["FrmHataMesaj"];
                    if (h == null || !h.Visible || hatalar != null) return;
                    hatalar = h.Text + ": " + Ekran.Ctl<TextBox>(h, "textBox1").Text;
                    h.Close();
                });
                // Only sorgu[0] had an address, so exactly one mail arrived, carrying both of its
                // PDFs.
                Assert.Single(alici.Mailler);
                string posta = alici.Mailler[0];
                Assert.Contains("muhasebe@deneme.test", posta);
                Assert.Contains("B1_B.pdf", posta);
                Assert.Contains("B1_T.pdf", posta);
                // the account's password, decrypted
                Assert.Equal("\0buro\0gizli123", alici.Giris);
                Assert.Equal(1, bayrak("SORGU_EPOSTA_BEYAN", sorgu[0]));
                Assert.Equal(1, bayrak("SORGU_EPOSTA_TAH", sorgu[0]));
                Assert.Equal(0, bayrak("SORGU_EPOSTA_BEYAN", sorgu[2]));
                Assert.StartsWith("E-posta Gönderimi: ", hatalar);
                Assert.Contains("Mükellef 9876543210 için Eposta adresi tanımlanmadığı için gönderim yapılamadı", hatalar);
                f.Close();
            }
        }

        [Fact]
        public void SecilenleriSil_BeyanKutusuIsaretliSatirlarSilinir()
        {
            int[] sorgu;
            FrmSorguListe f = kur(25, out sorgu);
            Assert.Contains("Hiç seçili satır yok!", Ekran.Tikla(f, "btnSil_Click"));
            isaretle(f, sorgu[1], true, false);
            // Only the beyan box marks a row for deletion, so sorgu[2], with just its tahakkuk box
            // ticked, stays; two rows remain in the table and the grid.
            isaretle(f, sorgu[2], false, true);
            List<string> m = Ekran.Tikla(f, "btnSil_Click");
            Assert.Contains("1 adet satır silinecek!", m);
            Assert.Contains("Sorgu kayıtları silindi. ", m);
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM BEY_SORGU WHERE SORGU_ID = " + sorgu[1]));
            Assert.Equal(2, Ekran.Sayi("SELECT COUNT(*) FROM BEY_SORGU"));
            Assert.Equal(2, liste(f).RowCount);
            f.Close();
        }
    }
}
