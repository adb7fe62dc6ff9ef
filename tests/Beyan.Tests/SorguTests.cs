/*
 * Drives the return-query screen FrmSorgu and the report class GibRapor through input checks, a
 * refused login, the colouring of expected returns, SaveSorgu's writes and the opening of the PDF
 * archive. xUnit makes a new instance per test, so the constructor gives each test a fresh
 * database and PDF folder. Dispose disposes the main forms SorguAc opened. GibGibiDoldur simulates
 * portal results by filling a grid in the column layout the screen reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using beyan;
using beyan.Forms;
using Beyan.Lib;
using Framework.lib;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    public class SorguTests : IDisposable
    {
        private readonly string pdf;
        private readonly List<Form> formlar = new List<Form>();

        public SorguTests()
        {
            TestDb.YeniDB();
            // the PDF folder of the config file (App.config) must exist
            pdf = AppSettings.getConfigValue("pdfpath", "");
            Directory.CreateDirectory(pdf);
        }

        public void Dispose()
        {
            foreach (Form f in formlar) f.Dispose();
        }

        private static int Mukellef(string vkn, string tckn, string unvan, DEFTER_TUTMA_TURU defter, MUHTASAR_TIP muhtasar)
        {
            // Each taxpayer belongs to member 1 and gets a contract with its book type and
            // withholding period, which the tests below show decide the expected returns.
            Mukellef m = new Mukellef();
            m.UyeId = 1; m.VdKod = "01001"; m.VdNo = vkn; m.TcKimlikNo = tckn; m.Unvan = unvan;
            Assert.True(m.Save() >= 0, m.Message.getMessage());
            Sozlesme s = new Sozlesme();
            s.MklId = m.ID; s.UyeId = 1; s.No = "S" + m.ID; s.Baslangic = new DateTime(2020, 1, 1);
            s.DefterTutmaTuru = defter; s.MuhtasarTip = muhtasar;
            Assert.True(s.Save() >= 0, s.Message.getMessage());
            return m.ID;
        }

        // Fills the grid as GibBot.Bot and Parse_HTML do: columns col0..col10, one row per return;
        // each row gives col1..col10 separated by '|'.
        private static void GibGibiDoldur(ucGrid g, params string[] satirlar)
        {
            g.Columns.Clear();
            // col0 holds the row index. For example, "B1|T1|x|KDV1|..." puts B1 in col1, T1 in
            // col2 and KDV1 in col4, on to the status in col10.
            for (int i = 0; i < 11; i++) g.Columns.Add("col" + i, "col" + i);
            g.setRowMode();
            foreach (string satir in satirlar)
            {
                g.Rows.Add();
                int r = g.Rows.Count - 1;
                g.SetValue(r, 0, r.ToString());
                // Split keeps empty fields, as in "B2||x", so every value stays in its column.
                string[] h = satir.Split('|');
                for (int c = 0; c < h.Length; c++) g.SetValue(r, c + 1, h[c]);
            }
        }

        private FrmSorgu SorguAc(out MainForm main)
        {
            main = new MainForm();
            formlar.Add(main);
            // The main form is shown before the child is attached; tests reach the credentials
            // grid through it.
            main.Show();
            FrmSorgu frm = new FrmSorgu();
            frm.MdiParent = main;
            frm.Show();
            return frm;
        }

        [Fact]
        public void KontrolEtListsTheExpectedReturnsAndShowsChilkatsRefusal()
        {
            Uye uye = new Uye();
            uye.ID = 1;
            uye.GibUserName = "12345678";
            Assert.True(uye.Save() >= 0);
            Mukellef("1111111111", "", "ALFA LTD", DEFTER_TUTMA_TURU.BILANCO, MUHTASAR_TIP.AYLIK);
            Mukellef("", "22222222222", "BETA KAYA", DEFTER_TUTMA_TURU.ISLETME, MUHTASAR_TIP.UC_AYLIK);

            MainForm main;
            FrmSorgu frm = SorguAc(out main);
            ucComboBox ay = Yansima.Alan<ucComboBox>(frm, "cboBasAy");
            Yansima.Alan<ucComboBox>(frm, "cboBasYil").ValueInt = 2024;
            Action kontrolEt = delegate { TestUi.Cagir(frm, "btnListele_Click", null, EventArgs.Empty); };

            ay.SelectedIndex = 0;
            Assert.Equal(new[] { "Dönem Ay bilgisi boş bırakılamaz" }, TestUi.Mesajlar(kontrolEt));
            ay.ValueInt = 3;
            // Member 1 has a GIB user name but no password or code yet, so the run stops with
            // these two messages.
            Assert.Equal(new[] { "Kullanıcı Adı, Parola ve Şifre boş olamaz!", "İşlem sona erdi" }, TestUi.Mesajlar(kontrolEt));

            // The password and code are read from the main form's credentials grid, in the row of
            // member 1.
            foreach (DataGridViewRow r in main.frmPass.grdPass.Rows)
                if (Convert.ToString(r.Cells["UYE_ID"].Value) == "1")
                {
                    r.Cells["Parola"].Value = "parola1";
                    r.Cells["Şifre"].Value = "sifre1";
                }
            // Yes answers the confirmation that 3/2024 will be queried.
            List<string> mesajlar = TestUi.Mesajlar(kontrolEt, DialogResult.Yes);

            // The expected second message is the LastErrorText of a new Chilkat.Http after the
            // same UnlockComponent call, followed by Login olunamadı!.
            Chilkat.Http http = new Chilkat.Http();
            http.UnlockComponent("");
            Assert.Equal(2, mesajlar.Count);
            Assert.Contains("3/2024 dönemi sorgulanacak", mesajlar[0]);
            Assert.Equal(http.LastErrorText + "Login olunamadı!", mesajlar[1]);

            // Nothing came from the portal: every expected return is red, and the withholding
            // return of the other period length, and Form Ba/Bs outside balance-sheet books, white.
            ucGrid liste = Yansima.Alan<ucGrid>(frm, "grdListe");
            // There is one row per taxpayer. The first shows its title; the second, which has no
            // tax number, shows its identity number.
            Assert.Equal(2, liste.Rows.Count);
            Func<int, string, Color> renk = (r, kod) => liste.Rows[r].Cells[liste.GetColIndex(kod)].Style.BackColor;
            Assert.Equal("ALFA LTD", liste.GetValue(0, "MKL_UNVAN"));
            Assert.Equal(Color.Red, renk(0, "KDV1"));
            Assert.Equal(Color.Red, renk(0, "MUH1"));
            Assert.Equal(Color.White, renk(0, "MUH3"));
            Assert.Equal(Color.Red, renk(0, "FORMBA"));
            Assert.Equal(Color.Red, renk(0, "GGECICI"));
            Assert.Equal("22222222222", liste.GetValue(1, "MKL_TC_KIMLIK_NO"));
            Assert.Equal(Color.White, renk(1, "MUH1"));
            Assert.Equal(Color.Red, renk(1, "MUH3"));
            Assert.Equal(Color.White, renk(1, "FORMBS"));
            Assert.Equal(0, new DBObject(AppSettings.MainDB).dataTable("SELECT * FROM BEY_SORGU").Rows.Count);
        }

        [Fact]
        public void GibRaporColoursFiledMissingCancelledAndUnlistedReturns()
        {
            dataTable vk = new dataTable();
            vk.Columns.Add("VK_KOD");
            // These are the known return types; GGECICI is not among them yet still turns green
            // below when filed.
            foreach (string k in new[] { "FORMBA", "FORMBS", "KDV1", "MUH1", "MUH3" }) vk.Rows.Add(k);
            dataTable beklenen = new dataTable();
            foreach (string c in new[] { "MKL_ID", "MKL_VD_NO", "MKL_UNVAN", "MKL_TC_KIMLIK_NO", "SOZ_MUHTASAR_TIP", "SOZ_DEFTER_TUTMA_TURU", "VK_KOD" })
                beklenen.Columns.Add(c);
            // The first taxpayer is expected to file FORMBA, KDV1, MUH1 and MUH3, the second only
            // FORMBA and KDV1.
            foreach (string k in new[] { "FORMBA", "KDV1", "MUH1", "MUH3" })
                beklenen.Rows.Add(1, "1111111111", "ALFA LTD", "", 1, 1, k);
            foreach (string k in new[] { "FORMBA", "KDV1" })
                beklenen.Rows.Add(2, "", "BETA KAYA", "22222222222", 3, 2, k);

            GibRapor rapor = new GibRapor();
            rapor.BeyanTipleriAta(vk);
            rapor.Init(beklenen);
            ucGrid g = new ucGrid();
            // Portal rows are matched by the number in col5: the first taxpayer by tax number, the
            // second by identity number.
            GibGibiDoldur(g,
                "B1|T1|x|KDV1|1111111111|ALFA LTD|ALFA LTD|VD|02/2024-02/2024|Onaylandı",
                "B2||x|MUH|1111111111|ALFA LTD|ALFA LTD|VD|02/2024-02/2024|Onaylandı",
                "B3||x|FORMBA|1111111111|ALFA LTD|ALFA LTD|VD|02/2024-02/2024|İptal",
                "B4||x|KDV1|22222222222||BETA KAYA|VD|01/2020-01/2020|Onaylandı",
                "B5||x|GGECICI|22222222222||BETA KAYA|VD|02/2024-02/2024|Onaylandı",
                "B6||x|KDV1|3333333333|GAMA AŞ|GAMA...|VD|02/2024-02/2024|Onaylandı");
            // Only returns of period 02/2024-02/2024 count, so B4 of 01/2020 leaves the second
            // taxpayer's KDV1 red.
            rapor.Rapor(g, new List<string> { "02/2024-02/2024" });

            Func<int, string, Color> renk = (r, kod) => rapor.Satirlar[r].HucreBul(kod).Renk;
            Assert.Equal(3, rapor.Satirlar.Count);
            Assert.Equal(Color.Green, renk(0, "KDV1"));
            Assert.Equal("T1", rapor.Satirlar[0].HucreBul("KDV1").Dosya2);
            // B2 reports MUH over a one-month period and counts as MUH1, while MUH3 stays red as
            // missing.
            Assert.Equal(Color.Green, renk(0, "MUH1"));
            Assert.Equal(Color.Red, renk(0, "MUH3"));
            // B3 was filed but cancelled, so FORMBA stays red.
            Assert.Equal(Color.Red, renk(0, "FORMBA"));
            Assert.Equal(Color.Red, renk(1, "KDV1"));
            // The second taxpayer's FORMBA stays white though it is in the expected list.
            Assert.Equal(Color.White, renk(1, "FORMBA"));
            Assert.Equal(Color.White, renk(1, "FORMBS"));
            Assert.Equal(Color.Green, renk(1, "GGECICI"));
            // B6's number belongs to no listed taxpayer, so it gets a third row titled from col6
            // rather than the shortened col7, with its KDV1 in blue.
            Assert.True(rapor.Satirlar[2].MukellefListesindeKayitliDegil);
            Assert.Equal("GAMA AŞ", rapor.Satirlar[2].MukellefUnvan);
            Assert.Equal(Color.Blue, renk(2, "KDV1"));
            Assert.Equal(Color.White, renk(2, "MUH3"));
        }

        [Fact]
        public void SaveSorguWritesOneRowPerReturnAndUpdatesItOnTheNextRun()
        {
            int alfa = Mukellef("1111111111", "", "ALFA LTD", DEFTER_TUTMA_TURU.BILANCO, MUHTASAR_TIP.AYLIK);
            MainForm main;
            FrmSorgu frm = SorguAc(out main);
            Yansima.Alan<ucComboBox>(frm, "cboBasAy").ValueInt = 5;
            Yansima.Alan<ucComboBox>(frm, "cboBasYil").ValueInt = 2024;
            ucGrid gib = Yansima.Alan<ucGrid>(frm, "grdGibSonuc");
            GibGibiDoldur(gib,
                "B1|T1|x|KDV1|1111111111|ALFA LİMİTED ŞİRKETİ|ALFA LTD|Seyhan|04/2024-04/2024|Onaylandı",
                "B2||x|MUH|1111111111||ALFA...|Seyhan|02/2024-04/2024|Onaylandı");
            TestUi.Cagir(frm, "SaveSorgu");

            DBObject db = new DBObject(AppSettings.MainDB);
            dataTable dt = db.dataTable("SELECT * FROM BEY_SORGU ORDER BY SORGU_BEYAN_ID");
            // There is one row per portal row. KDV1 takes month 4 from its period and the full
            // title from col6.
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(alfa, dt.getInt(0, "SORGU_MKL_ID"));
            Assert.Equal(1, dt.getInt(0, "SORGU_UYE_ID"));
            Assert.Equal("KDV1", dt.getStr(0, "SORGU_VK_KOD"));
            Assert.Equal("T1", dt.getStr(0, "SORGU_TAHAKKUK_ID"));
            Assert.Equal(4, dt.getInt(0, "SORGU_DONEM_AY"));
            Assert.Equal("ALFA LİMİTED ŞİRKETİ", dt.getStr(0, "SORGU_UNVAN"));
            // MUH over 02/2024-04/2024 becomes MUH3 with start month 2 and end month 4. With col6
            // empty, the title comes from col7 without its trailing dots.
            Assert.Equal("MUH3", dt.getStr(1, "SORGU_VK_KOD"));
            Assert.Equal("ALFA", dt.getStr(1, "SORGU_UNVAN"));
            Assert.Equal(2, dt.getInt(1, "SORGU_DONEM_AY"));
            Assert.Equal(4, dt.getInt(1, "SORGU_DONEM_AY_BITIS"));
            string dosya = dt.getStr(0, "SORGU_DOSYA_AD");
            // The file name uses the chosen query month 5, not the return's month 4. The
            // per-taxpayer, per-type folder under the PDF path is created.
            Assert.Equal(GibBot.getFileName("ALFA LTD", "KDV1", "1111111111", "B1", "2024", "5"), dosya);
            Assert.EndsWith("202405_ALFA LTD_1111111111_KDV1_B1", dosya);
            Assert.True(Directory.Exists(Path.Combine(pdf, "ALFA LTD_1111111111", "KDV1")));

            // A return already saved is updated, its print mark kept
            Sorgu.Update(db, dt.getInt(0, "SORGU_ID"), 1);
            // col10 holds the status, changed here to cancelled.
            gib.SetValue(0, "col10", "İptal");
            TestUi.Cagir(frm, "SaveSorgu");
            dt = db.dataTable("SELECT * FROM BEY_SORGU ORDER BY SORGU_BEYAN_ID");
            // The second run updates the saved rows instead of adding new ones.
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("İptal", dt.getStr(0, "SORGU_BEYAN_DURUM"));
            Assert.Equal(1, dt.getBit(0, "SORGU_PRINT_BEYAN"));
        }

        [Fact]
        public void BeyannameArsiviOpensThePdfFolderWithExplorer()
        {
            string log = Path.Combine(TestDb.Klasor, "explorer" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".log");
            // A log file unique to this run keeps an earlier run's output from passing the check.
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            // The tools folder goes first on PATH, so an explorer program found there is run; the
            // colon separator means a Unix-like host.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(TestDb.RepoKoku, "stubs", "tools") + ":" + Environment.GetEnvironmentVariable("PATH"));
            MainForm main;
            FrmSorgu frm = SorguAc(out main);
            TestUi.Cagir(frm, "btnDosyalar_Click", null, EventArgs.Empty);
            // The program runs in its own process, so the test polls up to 50 times at 100 ms,
            // five seconds in all, for a non-empty log.
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllText(log) == ""); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(pdf, File.ReadAllText(log).Trim());
        }
    }
}
