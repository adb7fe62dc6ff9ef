/*
 * Each test starts from TestDb.YeniDB and works through User, Password and FrmSifreDegistir
 * against the SQL Server behind it. A login is proved by opening a fresh connection with the
 * resulting name and password. Tests that make a user current set User.CurrentUser back to null at
 * the end. The password-change test also replaces AppSettings.MainDB and clears DBObject.dbGen.
 */
using System;
using System.Collections.Generic;
using Framework.lib;
using Framework.yetki;
using Winform.UserControls;
using Winform.yetki;
using Xunit;

namespace Beyan.Tests
{
    /// <summary>
    /// Program users as SQL Server logins: creating them, changing passwords, personal passwords.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Copies server, provider and database name from p, but logs in as login with sifre.
        /// dbName, when given, replaces the database name, as for the log database.
        /// </summary>
        private static DBConnectParams baglanti(DBConnectParams p, string login, string sifre, string dbName = null)
        {
            DBConnectParams b = new DBConnectParams();
            b.Server = p.Server;
            b.DBName = dbName ?? p.DBName;
            b.UserName = login;
            b.Password = sifre;
            b.ProviderType = p.ProviderType;
            return b;
        }

        private static bool girebilir(DBConnectParams p, string login, string sifre, string dbName = null)
        {
            // Pools are cleared so each check makes a new login to the server instead of reusing a
            // pooled connection opened with an earlier password.
            System.Data.SqlClient.SqlConnection.ClearAllPools();
            DBObject db = new DBObject(baglanti(p, login, sifre, dbName));
            // Opens, reports and closes the connection. The Assert.False checks rely on a refused
            // login coming back as false.
            bool acik = DBObject.ConnectionIsOpen(db);
            DataUtil.closeDB(ref db);
            return acik;
        }

        /// <summary>
        /// Saves a new active user of OdaId 1 and fails the test with HataMesaji when Save is
        /// negative. Password is blanked after saving, and only on the returned object.
        /// </summary>
        private static User kullanici(string login)
        {
            User u = new User();
            u.LoginName = login;
            u.RealName = login;
            u.OdaId = 1;
            u.Aktif = 1;
            Assert.True(u.Save() >= 0, u.HataMesaji);
            u.Password = "";
            return u;
        }

        [Fact]
        public void CreateSqlUserAddsLoginAndDatabaseUsers()
        {
            DBConnectParams p = TestDb.YeniDB();
            // CreateSqlUser ends with "USE <DBName>": a name without a dot, as USE takes.
            p.DBName = p.DBName.Replace(".accdb", "");
            // The log database exists on the server (the stand-in makes it at the first connection).
            Assert.True(girebilir(p, "admin", "", AppSettings.LogDBName()));
            DBObject db = new DBObject(p);
            // CreateSqlUser returns 0 the first time and adds a program user row to SYS_USERS. A
            // second call for the same name returns a negative value.
            Assert.Equal(0, User.CreateSqlUser(db, "ali"));
            Assert.True(db.dataTable("SELECT COUNT(*) FROM SYS_USERS").getInt(0, 0) > 0);
            // The new login works on both the main and the log database, and any other password is
            // refused.
            Assert.True(girebilir(p, "ali", "<PASSWORD>"));
            Assert.True(girebilir(p, "ali", "<PASSWORD>", AppSettings.LogDBName()));
            Assert.False(girebilir(p, "ali", "baska"));
            Assert.True(User.CreateSqlUser(db, "ali") < 0);
            DataUtil.closeDB(ref db);
        }

        [Fact]
        public void FrmSifreDegistirChangesOthersAndOwnPassword()
        {
            DBConnectParams p = TestDb.YeniDB();
            User admin = new User();
            admin.FindByName("admin");
            User veli = kullanici("veli");
            DBObject db = new DBObject(p);
            User.CreateSqlUser(db, "veli");
            // The right to change others' passwords: key "" with YETKI_EKLE, as the form asks.
            db.Execute("INSERT INTO SYS_YETKI_TANIM (YT_PARENT_ID, YT_KEY, YT_ACIKLAMA, YT_TUR) VALUES (0, '', 'Şifre', 0)");
            int tanim = db.dataTable("SELECT YT_ID FROM SYS_YETKI_TANIM WHERE YT_KEY = ''").getInt(0, 0);
            DataUtil.closeDB(ref db);
            // Grants admin the YETKI_EKLE right on the definition just inserted; with it, cboUser
            // below is editable.
            Yetkilendirme.YetkiKaydet(admin.ID, 0, tanim, YETKI_TIPI.YETKI_EKLE, YETKI_DURUMU.USER_GRANTED);

            User.CurrentUser = admin;
            admin.Password = "";
            FrmSifreDegistir frm = new FrmSifreDegistir();
            TestUi.Cagir(frm, "FrmSifreDegistir_Load", null, EventArgs.Empty);
            ucComboBox cbo = Yansima.Alan<ucComboBox>(frm, "cboUser");
            Assert.False(cbo.ReadOnly);
            cbo.ValueInt = veli.ID;
            Yansima.Alan<ucTextBox>(frm, "txtYeniSifre1").Text = "yeni12";
            Yansima.Alan<ucTextBox>(frm, "txtYeniSifre2").Text = "yeni12";
            // Admin sets veli's password without giving the old one, and exactly one message
            // confirms it.
            Assert.Equal(new[] { "Şifre değiştirildi" }, TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "btnSave_Click", null, EventArgs.Empty); }));
            // The SQL login's password is the plain text encoded by SifreKodlaCozSql with 0, so
            // veli logs in with that encoded value. MainDB.Password stays "" because changing
            // another user's password leaves the current connection alone.
            string kodlu = User.SifreKodlaCozSql("yeni12", 0);
            Assert.True(girebilir(p, "veli", kodlu));
            Assert.Equal("", AppSettings.MainDB.Password);

            // Veli signs in and changes his own password; the old one is checked.
            AppSettings.MainDB = baglanti(p, "veli", kodlu);
            DBObject.dbGen = null;
            veli.Password = "yeni12";
            User.CurrentUser = veli;
            frm = new FrmSifreDegistir();
            TestUi.Cagir(frm, "FrmSifreDegistir_Load", null, EventArgs.Empty);
            // Without the right, veli sees cboUser read-only and can change only his own password.
            Assert.True(Yansima.Alan<ucComboBox>(frm, "cboUser").ReadOnly);
            Yansima.Alan<ucTextBox>(frm, "txtEskiSifre").Text = "yanlis";
            Yansima.Alan<ucTextBox>(frm, "txtYeniSifre1").Text = "son345";
            Yansima.Alan<ucTextBox>(frm, "txtYeniSifre2").Text = "son346";
            // Three saves. First, only the mismatch of the new passwords is reported, though the
            // old one is also wrong. Then, with matching new passwords, the wrong old one gives
            // "Geçersiz Şifre!". Finally, with the right old password, the change goes through.
            List<string> mesajlar = TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "btnSave_Click", null, EventArgs.Empty); });
            Yansima.Alan<ucTextBox>(frm, "txtYeniSifre2").Text = "son345";
            mesajlar.AddRange(TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "btnSave_Click", null, EventArgs.Empty); }));
            Yansima.Alan<ucTextBox>(frm, "txtEskiSifre").Text = "yeni12";
            mesajlar.AddRange(TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "btnSave_Click", null, EventArgs.Empty); }));
            Assert.Equal(new[] { "Girilen Şifreler aynı değil!", "Geçersiz Şifre!", "Şifre değiştirildi" }, mesajlar);
            // Changing one's own password sets MainDB.Password to the encoded form and
            // CurrentUser.Password to the plain text. The previous encoded password no longer logs
            // in.
            Assert.Equal(User.SifreKodlaCozSql("son345", 0), AppSettings.MainDB.Password);
            Assert.Equal("son345", User.CurrentUser.Password);
            Assert.True(girebilir(p, "veli", AppSettings.MainDB.Password));
            Assert.False(girebilir(p, "veli", kodlu));
            // These statics are put back so other tests start without a current user or a leftover
            // dbGen.
            User.CurrentUser = null;
            DBObject.dbGen = null;
        }

        [Fact]
        public void SifreOlusturStoresOnePasswordPerPerson()
        {
            TestDb.YeniDB();
            string msg = "";
            // With an empty third argument, SifreOlustur makes an eight-digit password and returns
            // 0. The stored Pass differs from its plain form.
            Assert.Equal(0, Password.SifreOlustur(5, ref msg, ""));
            Password pw = new Password();
            pw.FindByKisiId(5);
            Assert.Matches("^[0-9]{8}$", pw.GetPassAcik());
            Assert.NotEqual(pw.GetPassAcik(), pw.Pass);
            // A second password for person 5 is refused with -1 and a message in msg. A given
            // text, as for person 6, is stored as it is.
            Assert.Equal(-1, Password.SifreOlustur(5, ref msg, ""));
            Assert.Equal("Bu kişi için zaten tanımlı bir şifre var!", msg);
            Assert.Equal(0, Password.SifreOlustur(6, ref msg, "kendi"));
            pw.FindByKisiId(6);
            Assert.Equal("kendi", pw.GetPassAcik());
        }

        [Fact]
        public void AdSoyadAndCurrentPersonelID()
        {
            DBConnectParams p = TestDb.YeniDB();
            User u = kullanici("ayse");
            DBObject db = new DBObject(p);
            // The personnel row points to the user through PER_USER_ID, and the user also gets the
            // row's id as KisiId.
            db.Execute("INSERT INTO GEN_PERSONEL (PER_USER_ID, PER_AD, PER_SOYAD) VALUES (" + u.ID + ", 'Ayşe', 'Kara')");
            int perId = db.dataTable("SELECT PER_ID FROM GEN_PERSONEL").getInt(0, 0);
            DataUtil.closeDB(ref db);
            u.KisiId = perId;
            Assert.Equal("Ayşe Kara", u.AdSoyad());
            User.CurrentUser = u;
            // After CurrentPersonelID is set to 0, reading it yields the id of the current user's
            // personnel row. Both statics are reset at the end.
            User.CurrentPersonelID = 0;
            Assert.Equal(perId, User.CurrentPersonelID);
            User.CurrentUser = null;
            User.CurrentPersonelID = 0;
        }
    }
}
