/*
 * Startup tests, each on a fresh test database from TestDb.YeniDB. The login form is tried with a
 * wrong and then the right password for the seed admin user. The main form is asked for a member's
 * portal user name and passwords after its frmPass grid is filled. Every main-menu entry except
 * the settings ones is clicked to open its screen. Private fields and handlers are reached by
 * reflection, and message boxes are collected by TestUi.Mesajlar.
 */
using System.Reflection;
using System.Windows.Forms;
using Beyan.Lib;
using Xunit;

namespace Beyan.Tests
{
    public class BaslangicTests
    {
        /// <summary>
        /// Sets the Text of a private control field found by name through reflection. A wrong field
        /// name makes GetField return null, and the call then fails with a NullReferenceException.
        /// </summary>
        private static void Yaz(Form frm, string alan, string deger)
        {
            ((Control)frm.GetType().GetField(alan, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).Text = deger;
        }

        [Fact]
        public void LoginAcceptsSeedUserAndRefusesWrongPassword()
        {
            TestDb.YeniDB();
            beyan.Forms.FrmLogin frm = new beyan.Forms.FrmLogin();
            Yaz(frm, "txtUserName", "admin");
            Yaz(frm, "txtPassword", "yanlis");
            // A wrong password shows exactly one message and leaves Sonuc at -1.
            var mesajlar = TestUi.Mesajlar(() => TestUi.Cagir(frm, "btnLogin_Click", null, null));
            Assert.Equal(new[] { "Hatalı kullanıcı adı ya da şifre" }, mesajlar.ToArray());
            Assert.Equal(-1, frm.Sonuc);

            // The same form is reused: with the right password Sonuc becomes 1, and both
            // AppParams.CurrentUser and Framework.yetki.User.CurrentUser hold the admin user.
            Yaz(frm, "txtPassword", "admin");
            TestUi.Cagir(frm, "btnLogin_Click", null, null);
            Assert.Equal(1, frm.Sonuc);
            Assert.Equal("admin", AppParams.CurrentUser.LoginName);
            Assert.Equal(AppParams.CurrentUser.ID, Framework.yetki.User.CurrentUser.ID);
        }

        [Fact]
        public void MainFormAnswersPortalPasswordsFromFrmPass()
        {
            TestDb.YeniDB();
            Uye uye = new Uye();
            uye.Ad = "Ali";
            uye.Soyad = "Kaya";
            uye.GibUserName = "12345678";
            uye.Eposta = "ali@ornek.com";
            uye.Gsm = "5321234567";
            uye.OdalarId = "SMMM34";
            // Save returns 0 on success, so the member has a row in the grid the main form builds.
            Assert.Equal(0, uye.Save());

            beyan.MainForm main = new beyan.MainForm();
            main.Show();
            Application.DoEvents();
            // Each row gets values built from its own UYE_ID, so a member with ID 7 gets Parola
            // "p7" and Şifre "s7", and the getters can be checked per member.
            foreach (DataGridViewRow row in main.frmPass.grdPass.Rows)
            {
                row.Cells["Parola"].Value = "p" + row.Cells["UYE_ID"].Value;
                row.Cells["Şifre"].Value = "s" + row.Cells["UYE_ID"].Value;
            }
            Assert.Equal("12345678", main.getGibUserName(uye.ID));
            Assert.Equal("p" + uye.ID, main.getGibParola(uye.ID));
            Assert.Equal("s" + uye.ID, main.getGibSifre(uye.ID));
            // An ID with no grid row gives an empty string rather than an error.
            Assert.Equal("", main.getGibParola(uye.ID + 100));
            main.Close();
        }
    
        [Fact]
        public void MainFormOpensEveryScreen()
        {
            TestDb.YeniDB();
            // Points the office path at the test's own folder and loads user 1 as the current user
            // before the main form opens.
            Framework.lib.AppSettings.OdaPath = System.AppDomain.CurrentDomain.BaseDirectory;
            Framework.yetki.User.CurrentUser = new Framework.yetki.User();
            Framework.yetki.User.CurrentUser.Load(1);
            beyan.MainForm main = new beyan.MainForm();
            main.Show();
            Application.DoEvents();
            // Items are gathered first and clicked afterwards, so a click that changes the menu
            // strip cannot break the enumeration.
            var items = new System.Collections.Generic.List<ToolStripItem>();
            foreach (ToolStripMenuItem ust in main.MainMenuStrip.Items)
                foreach (ToolStripItem item in ust.DropDownItems)
                    if (!item.Text.EndsWith("Ayarları"))
                        items.Add(item);
            foreach (ToolStripItem item in items)
                TestUi.Mesajlar(() => item.PerformClick());
            Application.DoEvents();
            Assert.Equal(12, main.MdiChildren.Length);
            main.Close();
        }
    }
}
