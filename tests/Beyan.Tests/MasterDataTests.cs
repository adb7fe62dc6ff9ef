/*
 * Screen tests of the master-data forms, each on a fresh database. Members, taxpayers with their
 * city lists and contracts, e-mail accounts and program users go through new, save, navigation,
 * cancel, refresh and delete as a user would do them. The tables are then checked with SQL through
 * Ekran.Sayi and Ekran.Yazi. Ekran keeps one MainForm across tests, opens a screen by clicking its
 * menu entry and takes it as the active MDI child. Controls are found by name and filled through
 * IUserControl.ValueData. Toolbar clicks run inside TestUi.Mesajlar answering Yes, so
 * confirmations such as delete go ahead and the messages shown come back for the asserts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Beyan.Forms;
using Framework.lib;
using Framework.lib.secure;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    /// <summary>
    /// Drives a screen as a user does: its controls by name, ClsForm's toolbar buttons and its own
    /// handlers, answering the messages they show (TestUi).
    /// </summary>
    internal static class Ekran
    {
        /// <summary>
        /// Shared by every test in this class, and remade when a test has closed or disposed it.
        /// </summary>
        private static beyan.MainForm ana;

        /// <summary>Opens a screen from the main window's menu (as its MDI child).</summary>
        public static T Ac<T>(string menu) where T : Form
        {
            if (ana == null || ana.IsDisposed)
            {
                ana = new beyan.MainForm();
                ana.Show();
            }
            foreach (ToolStripMenuItem ust in ana.MainMenuStrip.Items)
                foreach (ToolStripItem alt in ust.DropDownItems)
                    if (alt.Text == menu) alt.PerformClick();
            return (T)ana.ActiveMdiChild;
        }

        public static T Ctl<T>(Control f, string ad) where T : Control
        {
            // Searches all nested controls. The first match wins, and a name with no match throws
            // IndexOutOfRangeException.
            return (T)f.Controls.Find(ad, true)[0];
        }

        /// <summary>Fills the named IUserControls: name, value, name, value...</summary>
        public static void Doldur(Control f, params string[] ciftler)
        {
            // Steps through the array two at a time. So uyeEkle() with no arguments fills nothing,
            // and an odd count throws on the missing value.
            for (int i = 0; i < ciftler.Length; i += 2)
                ((IUserControl)f.Controls.Find(ciftler[i], true)[0]).ValueData = ciftler[i + 1];
        }

        public static string Deger(Control f, string ad)
        {
            return ((IUserControl)f.Controls.Find(ad, true)[0]).ValueData;
        }

        /// <summary>Clicks a ClsForm toolbar button (new, save, cancel, delete, refresh, btnFirst...).</summary>
        public static List<string> Arac(Form f, string dugme)
        {
            // Items is indexed by the button's Name, such as "save" or "btnFirst". An unknown name
            // gives null and then a NullReferenceException.
            return TestUi.Mesajlar(delegate { Ctl<ToolStrip>(f, "toolStrip1").Items[dugme].PerformClick(); }, DialogResult.Yes);
        }

        /// <summary>Calls the form's handler, e.g. btnPrint_Click, answering its messages with Yes.</summary>
        public static List<string> Tikla(Form f, string handler, Action tik = null)
        {
            // The handler is found by name through TestUi.Cagir with a null sender, and tik is
            // handed on to TestUi.Mesajlar.
            return TestUi.Mesajlar(delegate { TestUi.Cagir(f, handler, null, EventArgs.Empty); }, DialogResult.Yes, tik);
        }

        public static int Sayi(string sql)
        {
            // Reads the first cell of the result through DBObject.DB. As FrameworkTests shows, an
            // empty result gives 0 here and "" in Yazi.
            return DBObject.DB.dataTable(sql).getInt(0, 0);
        }

        public static string Yazi(string sql)
        {
            return DBObject.DB.dataTable(sql).getStr(0, 0);
        }
    }

    public class MasterDataTests
    {
        /// <summary>
        /// Fills in a valid member, then applies degisen over it, so uyeEkle("txtUYE_AD", "")
        /// leaves only the name empty.
        /// </summary>
        private static FrmUye uyeEkle(params string[] degisen)
        {
            FrmUye f = Ekran.Ac<FrmUye>("Meslek Mensupları");
            Ekran.Arac(f, "new");
            Ekran.Doldur(f, "txtUYE_AD", "Ali", "txtUYE_SOYAD", "Yılmaz", "txtUYE_EPOSTA", "ali@ornek.test",
                "txtUYE_GSM", "5321112233", "txtUYE_ODA_SICIL_NO", "1234", "txtGIBUserName", "12345678");
            Ekran.Doldur(f, degisen);
            return f;
        }

        [Fact]
        public void Uye_KaydetGuncelleGezinVazgecSil()
        {
            TestDb.YeniDB();
            FrmUye f = uyeEkle();
            Assert.Contains("Kayıt yapıldı.", Ekran.Arac(f, "save"));
            int ali = Ekran.Ctl<ucTextBox>(f, "txtUYE_ID").ValueInt;
            Ekran.Arac(f, "new");
            Ekran.Doldur(f, "txtUYE_AD", "Ayşe", "txtUYE_SOYAD", "Kaya", "txtUYE_EPOSTA", "ayse@ornek.test",
                "txtUYE_GSM", "5324445566", "txtUYE_ODA_SICIL_NO", "99", "txtGIBUserName", "87654321");
            Ekran.Arac(f, "save");
            // Three rows: the seed member plus Ali and Ayşe, and the grid shows the same three.
            Assert.Equal(3, Ekran.Sayi("SELECT COUNT(*) FROM BEY_UYE"));
            Assert.Equal(3, Ekran.Ctl<ucGrid>(f, "ucGrid1").RowCount);

            // update, read back through the grid's navigation buttons (the seed member is first)
            Ekran.Doldur(f, "txtUYE_SOYAD", "Demir");
            Ekran.Arac(f, "save");
            // Grid order is the seed "Örnek", then Ali, then Ayşe. First, next and last land on
            // them in turn, and previous from last is Ali again.
            Ekran.Arac(f, "btnFirst");
            Assert.Equal("Örnek", Ekran.Deger(f, "txtUYE_AD"));
            Ekran.Arac(f, "btnNext");
            Assert.Equal("Ali", Ekran.Deger(f, "txtUYE_AD"));
            Ekran.Arac(f, "btnLast");
            Assert.Equal("Demir", Ekran.Deger(f, "txtUYE_SOYAD"));
            Ekran.Arac(f, "btnPrevious");
            Assert.Equal(ali, Ekran.Ctl<ucTextBox>(f, "txtUYE_ID").ValueInt);
            Ekran.Arac(f, "btnLast");
            Assert.Equal("Ayşe Demir", Ekran.Yazi("SELECT UYE_AD + ' ' + UYE_SOYAD FROM BEY_UYE WHERE UYE_SOYAD = 'Demir'"));

            // Vazgeç after Yeni goes back to the record; Yeniden Oku drops an unsaved change
            Ekran.Arac(f, "new");
            Assert.Equal("", Ekran.Deger(f, "txtUYE_AD"));
            // Cancel after new brings back the record shown before, here Ayşe.
            Ekran.Arac(f, "cancel");
            Assert.Equal("Ayşe", Ekran.Deger(f, "txtUYE_AD"));
            Ekran.Doldur(f, "txtUYE_AD", "Değişti");
            // Refresh reloads from the database and drops the unsaved "Değişti".
            Ekran.Arac(f, "refresh");
            Assert.Equal("Ayşe", Ekran.Deger(f, "txtUYE_AD"));

            // Deletes the record on screen, Ayşe, leaving the seed member and Ali in the table and
            // two grid rows.
            Assert.Contains("Kayıt silindi", Ekran.Arac(f, "delete"));
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM BEY_UYE WHERE UYE_AD = 'Ayşe'"));
            Assert.Equal(2, Ekran.Ctl<ucGrid>(f, "ucGrid1").RowCount);
            f.Close();
        }

        [Fact]
        public void Uye_ZorunluAlanBosVeMukellefiOlanSilinmez()
        {
            TestDb.YeniDB();
            FrmUye f = uyeEkle("txtUYE_AD", "");
            List<string> m = Ekran.Arac(f, "save");
            // The save fails with the mandatory-field message, and only the seed member stays in
            // BEY_UYE.
            Assert.Contains(m, s => s.StartsWith("Kayıt Yapılamadı. : ") && s.Contains("Zorunlu alan"));
            Assert.Equal(1, Ekran.Sayi("SELECT COUNT(*) FROM BEY_UYE"));

            Ekran.Doldur(f, "txtUYE_AD", "Ali");
            Ekran.Arac(f, "save");
            int uye = Ekran.Ctl<ucTextBox>(f, "txtUYE_ID").ValueInt;
            // With a taxpayer attached, delete is refused and both members remain.
            mukellefEkle(uye, "1111111111", "");
            Assert.Contains("Bu meslek mensubu için tanımlı mükellef kayıtları mevcut olduğu için silinemez!", Ekran.Arac(f, "delete"));
            Assert.Equal(2, Ekran.Sayi("SELECT COUNT(*) FROM BEY_UYE"));
            f.Close();
        }

        [Fact]
        public void Mukellef_IlListeleriKaydetSozlesmeSil()
        {
            TestDb.YeniDB();
            FrmMukellef f = Ekran.Ac<FrmMukellef>("Mükellefler");
            Ekran.Arac(f, "new");
            // the city brings its own districts and tax offices (and a blank row)
            string il = Ekran.Yazi("SELECT VD_IL_KOD FROM BEY_VD");
            Ekran.Doldur(f, "cboMKL_IL_KOD", il);
            Assert.Equal(Ekran.Sayi("SELECT COUNT(*) FROM GEN_ILCE WHERE ILCE_IL_KOD = '" + il + "'") + 1,
                Ekran.Ctl<ucComboBox>(f, "cboMKL_ILCE_KOD").ItemCount);
            Assert.Equal(Ekran.Sayi("SELECT COUNT(*) FROM BEY_VD WHERE VD_IL_KOD = '" + il + "'") + 1,
                Ekran.Ctl<ucComboBox>(f, "cboMKL_VD_KOD").ItemCount);
            string ilce = Ekran.Yazi("SELECT ILCE_KOD FROM GEN_ILCE WHERE ILCE_IL_KOD = '" + il + "'");
            string vd = Ekran.Yazi("SELECT VD_KOD FROM BEY_VD WHERE VD_IL_KOD = '" + il + "'");
            Ekran.Doldur(f, "cboMKL_UYE_ID", "1", "txtMKL_UNVAN", "Deneme Ltd", "cboMKL_ILCE_KOD", ilce,
                "cboMKL_VD_KOD", vd, "txtMKL_EPOSTA", "muhasebe@deneme.test");

            // neither tax number nor TC number: refused, nothing saved
            Assert.Contains("Vergi No ya da T.C. Kimlik alanlarından biri dolu olmalıdır.", Ekran.Arac(f, "save"));
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM BEY_MUKELLEF"));
            // A tax number alone is enough for the save to go through.
            Ekran.Doldur(f, "txtMKL_VD_NO", "1234567890");
            Assert.Contains("Kayıt yapıldı.", Ekran.Arac(f, "save"));
            // Changes the title and saves again, so it can be read back after reopening.
            Ekran.Doldur(f, "txtMKL_UNVAN", "Deneme A.Ş.");
            Ekran.Arac(f, "save");
            f.Close();

            // read back in a new screen, district and tax office included
            f = Ekran.Ac<FrmMukellef>("Mükellefler");
            Ekran.Arac(f, "btnFirst");
            Assert.Equal("Deneme A.Ş.", Ekran.Deger(f, "txtMKL_UNVAN"));
            Assert.Equal(il, Ekran.Deger(f, "cboMKL_IL_KOD"));
            Assert.Equal(ilce, Ekran.Deger(f, "cboMKL_ILCE_KOD"));
            Assert.Equal(vd, Ekran.Deger(f, "cboMKL_VD_KOD"));

            // Sözleşmeler opens the taxpayer's contracts; a start date is required
            Ekran.Tikla(f, "btnSozlesme_Click");
            // The contracts screen opens as the main window's active MDI child.
            FrmSozlesme s = (FrmSozlesme)f.MdiParent.ActiveMdiChild;
            Ekran.Arac(s, "new");
            Ekran.Doldur(s, "txtSOZ_NO", "S-1");
            List<string> m = Ekran.Arac(s, "save");
            // Either message counts, and no contract row is written.
            Assert.Contains(m, x => x.Contains("Zorunlu alan") || x == "Başlangıç boş bırakılamaz!");
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM BEY_SOZLESME"));
            Ekran.Ctl<ucMasked>(s, "txtSOZ_BASLANGIC").ValueDateTime = new DateTime(2024, 1, 15);
            Assert.Contains("Kayıt yapıldı.", Ekran.Arac(s, "save"));
            Ekran.Doldur(s, "txtSOZ_NO", "S-2");
            Ekran.Arac(s, "save");
            // A single delete later empties BEY_SOZLESME, so the second save changed S-1 to S-2 in
            // place.
            Assert.Equal("S-2", Ekran.Yazi("SELECT SOZ_NO FROM BEY_SOZLESME WHERE SOZ_MKL_ID = " + Ekran.Deger(f, "txtMKL_ID")));
            Assert.Equal(new DateTime(2024, 1, 15), DBObject.DB.dataTable("SELECT SOZ_BASLANGIC FROM BEY_SOZLESME").getDate(0, "SOZ_BASLANGIC"));

            // a taxpayer with a contract is kept; without it, it goes
            Assert.Contains("Bu mükellefe ait tanımlı sözleşme kayıtları mevcut olduğu için silinemez!", Ekran.Arac(f, "delete"));
            Assert.Contains("Kayıt silindi", Ekran.Arac(s, "delete"));
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM BEY_SOZLESME"));
            s.Close();
            Assert.Contains("Kayıt silindi", Ekran.Arac(f, "delete"));
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM BEY_MUKELLEF"));
            f.Close();
        }

        [Fact]
        public void EPostaParams_SifreSifreliSaklanir()
        {
            TestDb.YeniDB();
            beyan.Forms.FrmEPostaParams f = Ekran.Ac<beyan.Forms.FrmEPostaParams>("E-Posta Hesapları");
            Ekran.Arac(f, "new");
            Ekran.Doldur(f, "txtEMAIL_PARAM_AD", "Büro", "txtEMAIL_PARAM_SMTP_SERVER", "posta.ornek.test",
                "txtEMAIL_PARAM_PORT", "587", "txtEMAIL_PARAM_USER_NAME", "buro");
            // The password is mandatory, so nothing is saved until it is filled.
            Assert.Contains(Ekran.Arac(f, "save"), x => x.Contains("Zorunlu alan"));
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM GEN_EPOSTA_PARAMS"));

            Ekran.Doldur(f, "txtEMAIL_PARAM_PASSWORD", "gizli123");
            Ekran.Arac(f, "save");
            // The stored password is encrypted, and Passwrd.SifreCoz gives back the one typed.
            string sakli = Ekran.Yazi("SELECT EMAIL_PARAM_PASSWORD FROM GEN_EPOSTA_PARAMS");
            Assert.NotEqual("gizli123", sakli);
            Assert.Equal("gizli123", Passwrd.SifreCoz(sakli));
            Ekran.Doldur(f, "txtEMAIL_PARAM_PORT", "25", "txtEMAIL_PARAM_PASSWORD", "");
            // Refresh discards the blanked password and port 25 and shows the saved "gizli123" and
            // "587". Port 25 is then entered again and saved.
            Ekran.Arac(f, "refresh");
            Assert.Equal("gizli123", Ekran.Deger(f, "txtEMAIL_PARAM_PASSWORD"));
            Assert.Equal("587", Ekran.Deger(f, "txtEMAIL_PARAM_PORT"));
            Ekran.Doldur(f, "txtEMAIL_PARAM_PORT", "25");
            Ekran.Arac(f, "save");
            Assert.Equal("25", Ekran.Yazi("SELECT EMAIL_PARAM_PORT FROM GEN_EPOSTA_PARAMS"));

            Assert.Contains("Kayıt silindi", Ekran.Arac(f, "delete"));
            Assert.Equal(0, Ekran.Sayi("SELECT COUNT(*) FROM GEN_EPOSTA_PARAMS"));
            f.Close();
        }

        [Fact]
        public void Users_IkinciKullaniciSonAktifSilinmez()
        {
            TestDb.YeniDB();
            Sys.Forms.FrmUsers f = Ekran.Ac<Sys.Forms.FrmUsers>("Program Kullanıcıları");
            Ekran.Arac(f, "new");
            Ekran.Doldur(f, "txtUSER_PASSWORD", "s1", "chkUSER_AKTIF", "1");
            // With the login name left out, the save is refused as a missing mandatory field.
            Assert.Contains(Ekran.Arac(f, "save"), x => x.Contains("Zorunlu alan"));
            Ekran.Doldur(f, "txtUSER_LOGIN_NAME", "ayse");
            Ekran.Arac(f, "save");
            // The password is stored encrypted, as for e-mail accounts. It is then changed to s2
            // and read back after moving to the first record and back to the last.
            string sakli = Ekran.Yazi("SELECT USER_PASSWORD FROM SYS_USERS WHERE USER_LOGIN_NAME = 'ayse'");
            Assert.Equal("s1", Passwrd.SifreCoz(sakli));
            Assert.NotEqual("s1", sakli);
            Ekran.Doldur(f, "txtUSER_PASSWORD", "s2");
            Ekran.Arac(f, "save");
            Ekran.Arac(f, "btnFirst");
            Ekran.Arac(f, "btnLast");
            Assert.Equal("s2", Ekran.Deger(f, "txtUSER_PASSWORD"));

            // The first delete removes ayse, the record on screen. The second, with one user left,
            // is refused, so one row stays in SYS_USERS.
            Assert.Contains("Kayıt silindi", Ekran.Arac(f, "delete"));
            Assert.Contains("En az bir aktif kullanıcı olmalıdır. Son kaydı silemezsiniz!", Ekran.Arac(f, "delete"));
            Assert.Equal(1, Ekran.Sayi("SELECT COUNT(*) FROM SYS_USERS"));
            f.Close();
        }

        // A taxpayer as FrmMukellef saves it, in the first city that has a tax office.
        internal static int mukellefEkle(int uye, string vkn, string eposta)
        {
            Beyan.Lib.Mukellef m = new Beyan.Lib.Mukellef();
            m.UyeId = uye;
            m.Unvan = "Mükellef " + vkn;
            m.VdNo = vkn;
            m.Eposta = eposta;
            m.IlKod = Ekran.Yazi("SELECT VD_IL_KOD FROM BEY_VD");
            m.VdKod = Ekran.Yazi("SELECT VD_KOD FROM BEY_VD");
            // Save must not be negative; when it is, HataMesaji is shown. Otherwise the new ID is
            // returned.
            Assert.True(m.Save() >= 0, m.HataMesaji);
            return m.ID;
        }
    }
}
