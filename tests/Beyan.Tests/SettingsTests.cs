/*
 * Checks that settings survive a restart: the client screen saved through desktop settings, server
 * values written to the config file and reread in a fresh AppDomain, and values stored in the
 * database. It also covers the check that compares a program file with its copy in the release
 * folder. Tests that touch files run in a new temporary working directory, and every test puts
 * back the directory or config values it changed in finally. AppSettingsDesktop.Clear and
 * AppSettings.Clear drop the values already read, so the next read goes back to storage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Beyan.Lib;
using Framework.lib;
using Winform.forms;
using Winform.lib;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ClientParametersSavedAndShownAfterRestart()
        {
            string eskiKlasor = Environment.CurrentDirectory;
            string d = Path.Combine(Path.GetTempPath(), "beyanayar_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(d);
            // Runs in a fresh temporary folder; the old directory is restored in finally.
            Environment.CurrentDirectory = d;
            try
            {
                // With no program folder set, asking for it opens the screen; it is filled and saved.
                AppSettingsDesktop.Clear();
                List<string> mesajlar = new List<string>();
                // Reading OdaPath with no folder set opens the settings screen and waits, so a
                // timer polls every 50 ms for the visible FrmClientParameters and fills it from
                // outside.
                Timer t = new Timer();
                t.Interval = 50;
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!(f is FrmClientParameters) || !f.Visible) continue;
                        // Stopped before filling so a later tick cannot handle the same screen
                        // twice.
                        t.Stop();
                        Yansima.Alan<ucTextBox>(f, "txtOdaPath").Text = "/oda";
                        Yansima.Alan<ucTextBox>(f, "txtUpdatePath").Text = "/guncelleme";
                        Yansima.Alan<CheckBox>(f, "chkVersionUpdate").Checked = true;
                        // The private save handler is called by reflection, and the messages it
                        // shows are collected for the assertion after OdaPath returns.
                        mesajlar = TestUi.Mesajlar(delegate { TestUi.Cagir(f, "btnSave_Click", null, EventArgs.Empty); });
                        f.Close();
                        return;
                    }
                };
                t.Start();
                // This read opens the screen; it returns only after the timer saves and closes it.
                Assert.Equal("/oda", AppSettingsDesktop.OdaPath);
                t.Dispose();
                Assert.Equal(new[] { "Kayıt yapıldı" }, mesajlar);

                // Cleared again so the load below reads the saved values, not ones kept from the
                // first pass.
                AppSettingsDesktop.Clear();
                FrmClientParameters frm = new FrmClientParameters();
                // The private load handler is called by reflection instead of showing the form.
                TestUi.Cagir(frm, "FrmParameters_Load", null, EventArgs.Empty);
                Assert.Equal("/oda", Yansima.Alan<ucTextBox>(frm, "txtOdaPath").Text);
                Assert.Equal("/guncelleme", Yansima.Alan<ucTextBox>(frm, "txtUpdatePath").Text);
                Assert.True(Yansima.Alan<CheckBox>(frm, "chkVersionUpdate").Checked);
                // A checked box is stored as "1".
                Assert.Equal("1", AppSettingsDesktop.VersionUpdate);
                // The general AppSettings sees the same folder as the desktop settings.
                Assert.Equal("/oda", AppSettings.OdaPath);
            }
            finally
            {
                Environment.CurrentDirectory = eskiKlasor;
                AppSettingsDesktop.Clear();
            }
        }

        [Fact]
        public void ServerParametersSavedAndUsedAfterRestart()
        {
            string[] anahtarlar = { "DBServer", "dbpath", "EDYS" };
            // The three config keys are read first and written back in finally, so the test leaves
            // the config file as it found it.
            string[] eskiler = Array.ConvertAll(anahtarlar, k => AppSettings.getConfigValue(k, ""));
            try { sunucuAyarlari(); }
            finally
            {
                for (int i = 0; i < anahtarlar.Length; i++) AppSettings.SaveConfigValue(anahtarlar[i], eskiler[i], "");
                AppSettings.Clear();
            }
        }

        private void sunucuAyarlari()
        {
            AppSettings.MainDB = AppParams.GetMainDBWebPosUser();
            FrmServerParameters frm = new FrmServerParameters();
            Yansima.Alan<ucTextBox>(frm, "txtDBServer").Text = "sunucu1";
            Yansima.Alan<ucTextBox>(frm, "txtDBName").Text = "ofis.accdb";
            Yansima.Alan<CheckBox>(frm, "chkEDYS").Checked = true;
            // The save messages are collected only so that no box waits for input; their text is
            // not checked.
            TestUi.Mesajlar(delegate { TestUi.Cagir(frm, "btnSave_Click", null, EventArgs.Empty); });

            // A restart: a new application domain reads the config file as the program does at start.
            AppDomainSetup kurulum = new AppDomainSetup();
            kurulum.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            kurulum.ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            AppDomain yeni = AppDomain.CreateDomain("yeniden", null, kurulum);
            // The value read there comes back through SetData and GetData as a plain string, and
            // the domain is unloaded afterwards.
            yeni.DoCallBack(yenidenOku);
            string okunan = (string)yeni.GetData("okunan");
            AppDomain.Unload(yeni);
            // The expected string is database name, server and EDYS joined by "|", with the
            // checked box read back as "1".
            Assert.Equal("ofis.accdb|sunucu1|1", okunan);
        }

        /// <summary>
        /// Static, because a cross-domain callback on an instance method would need the test object
        /// to be serializable.
        /// </summary>
        private static void yenidenOku()
        {
            AppSettings.MainDB = AppParams.GetMainDBWebPosUser();
            AppDomain.CurrentDomain.SetData("okunan", AppSettings.MainDB.DBName + "|" + AppSettings.DBServer + "|" + AppSettings.Edys);
        }

        [Fact]
        public void VersionUpdateChangedComparesReleaseFile()
        {
            string eskiKlasor = Environment.CurrentDirectory;
            string d = Path.Combine(Path.GetTempPath(), "beyanver_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // UpdatePath is set to this folder, so its release subfolder is where newer program
            // files are looked for.
            Directory.CreateDirectory(Path.Combine(d, "release"));
            Environment.CurrentDirectory = d;
            try
            {
                AppSettings.SaveConfigValue("UpdatePath", d, d);
                AppSettings.SaveConfigValue("VersionUpdate", "1", d);
                AppSettingsDesktop.Clear();
                File.WriteAllText("prog.exe", "eski");
                // The local program is dated a day back, so any release copy written now counts as
                // newer.
                File.SetLastWriteTime("prog.exe", DateTime.Now.AddDays(-1));
                VersionUpdate vu = new VersionUpdate();
                bool sonuc = true;
                // With no release copy the check returns false and shows a message starting with
                // the text asserted below.
                List<string> mesajlar = TestUi.Mesajlar(delegate { sonuc = vu.Changed("prog.exe"); });
                Assert.False(sonuc);
                Assert.StartsWith("Versiyon güncelleme dosyaları bulunamadı!", mesajlar[0]);

                File.WriteAllText(Path.Combine(d, "release", "prog.exe"), "yeni");
                // The release copy has just been written and is newer, so an update is reported.
                Assert.True(vu.Changed("prog.exe"));
                File.SetLastWriteTime("prog.exe", DateTime.Now.AddDays(1));
                // Once the local file is a day ahead, the release copy is no longer newer.
                Assert.False(vu.Changed("prog.exe"));
                AppSettings.SaveConfigValue("VersionUpdate", "0", d);
                File.SetLastWriteTime("prog.exe", DateTime.Now.AddDays(-1));
                // With VersionUpdate "0" the check returns false even though the release copy is
                // newer again.
                Assert.False(vu.Changed("prog.exe"));
            }
            finally
            {
                Environment.CurrentDirectory = eskiKlasor;
                AppSettingsDesktop.Clear();
            }
        }

        [Fact]
        public void StoredSettingsAndParameters()
        {
            // Starts from a new test database.
            TestDb.YeniDB();
            GenSettings s = new GenSettings();
            s.UserId = 3;
            s.Key = "GRID_SATIR";
            s.ValueInt = 25;
            // Save returns a negative number on failure, and HataMesaji is shown as the assertion
            // message.
            Assert.True(s.Save() >= 0, s.HataMesaji);
            s = new GenSettings();
            s.UserId = 3;
            s.Key = "OTOMATIK";
            s.Value = "True";
            s.Save();
            Assert.Equal("25", GenSettings.GetValueStr(3, "GRID_SATIR"));
            // Values are kept per user: user 3 reads 25, while user 4 has no such key and gets 0.
            Assert.Equal(25, GenSettings.GetValueInt(3, "GRID_SATIR"));
            Assert.Equal(0, GenSettings.GetValueInt(4, "GRID_SATIR"));
            // The stored text "True" reads back as a bool.
            Assert.True(GenSettings.GetValueBool(3, "OTOMATIK"));

            Assert.Equal("4", SysParam.GetValue("VERSIYON", "DBVER"));
            // A missing parameter reads as an empty string, not null.
            Assert.Equal("", SysParam.GetValue("VERSIYON", "YOK"));

            SysTablo t = new SysTablo();
            t.Ad = "BEY_UYE";
            t.Aciklama = "Meslek mensupları";
            Assert.True(t.Save() >= 0, t.HataMesaji);
            SysTabloField f = new SysTabloField();
            // Save has filled t.ID, and it links the field to its table.
            f.TabloId = t.ID;
            f.Ad = "UYE_AD";
            f.Aciklama = "Adı";
            f.Sira = 1;
            f.Aktif = 1;
            Assert.True(f.Save() >= 0, f.HataMesaji);

            SysTablo bulunan = new SysTablo();
            bulunan.FindByAd("BEY_UYE");
            Assert.Equal(t.ID, bulunan.ID);
            Assert.Equal("Meslek mensupları", bulunan.Aciklama);
            SysTabloField alan = new SysTabloField();
            // Assigning ID alone loads the record, since Ad, TabloId and Aktif are read back
            // without any further call.
            alan.ID = f.ID;
            Assert.Equal("UYE_AD", alan.Ad);
            Assert.Equal(t.ID, alan.TabloId);
            Assert.Equal(1, alan.Aktif);
        }
    }
}
