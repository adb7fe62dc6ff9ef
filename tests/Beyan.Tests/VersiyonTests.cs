/*
 * Checks the database version upgrade. Each test gets a fresh database with the current schema,
 * and Surum2 turns it back into version 2 by dropping three tables and setting DBVER to 2. FrmVer
 * and Versiyon then run the update scripts, make a backup copy of the database file and, when a
 * script fails, restore that copy. The constructor changes the current folder to TestDb.Klasor
 * because the copies are made relative to it. xUnit builds a new instance for each test and calls
 * Dispose after it, so every test starts fresh and the folder is always restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using beyan.Forms;
using Framework.lib;
using Xunit;

namespace Beyan.Tests
{
    public class VersiyonTests : IDisposable
    {
        private readonly string eskiKlasor = Environment.CurrentDirectory;
        private readonly DBConnectParams p;

        public VersiyonTests()
        {
            p = TestDb.YeniDB();
            // FrmVer copies the database as a file relative to the current folder
            Environment.CurrentDirectory = TestDb.Klasor;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = eskiKlasor;
        }

        private static void Calistir(string sql)
        {
            // The connection uses AppSettings.MainDB, which is the database that YeniDB created
            // for this test.
            DBObject db = new DBObject(AppSettings.MainDB);
            Assert.True(db.Execute(sql) >= 0, db.Message.getMessage());
            DataUtil.closeDB(ref db);
        }

        // Leaves the database as version 2 had it: without the tables of versions 3 and 4.
        private static void Surum2()
        {
            Calistir("DROP TABLE GEN_SETTINGS");
            Calistir("DROP TABLE SYS_RAP_KRIT_DETAY");
            Calistir("DROP TABLE SYS_RAP_KRIT");
            Calistir("UPDATE SYS_PARAM SET PARAM_VALUE = '2' WHERE PARAM_SECTION = 'VERSIYON' AND PARAM_KEY = 'DBVER'");
        }

        private static int AyarKaydet()
        {
            GenSettings s = new GenSettings();
            s.UserId = 1;
            s.Key = "k";
            s.Value = "v";
            // Save returns 0 when GEN_SETTINGS exists and a negative value when it does not, so
            // this tells whether update_3 is in effect.
            return s.Save();
        }

        private string[] Dosyalar(string onEk)
        {
            // Backup files are found by name: an optional prefix, the database name without
            // extension, then "2", any text and ".accdb".
            return Directory.GetFiles(TestDb.Klasor, onEk + Path.GetFileNameWithoutExtension(p.DBName) + "2*.accdb");
        }

        [Fact]
        public void OpeningFrmVerUpdatesAnOlderDatabaseAndKeepsABackup()
        {
            Surum2();
            FrmVer frm = new FrmVer();
            // Loading the form updates the database without opening any message box.
            Assert.Empty(TestUi.Mesajlar(() => TestUi.Cagir(frm, "FrmVer_Load", null, EventArgs.Empty)));

            Assert.Equal("4", SysParam.GetValue("VERSIYON", "DBVER"));
            Assert.Equal(0, AyarKaydet());
            RaporKriter k = new RaporKriter();
            k.TabloId = 1;
            k.FormAd = "f";
            k.Ad = "a";
            Assert.Equal(0, k.Save());
            // Exactly one backup copy is left after a successful update.
            Assert.Single(Dosyalar(""));
            frm.Dispose();
        }

        [Fact]
        public void FailingUpdateRestoresTheBackup()
        {
            // update_3 adds GEN_SETTINGS, update_4 fails: SYS_RAP_KRIT is already there
            Surum2();
            // Creating SYS_RAP_KRIT beforehand makes update_4 fail after update_3 has already run.
            Calistir("CREATE TABLE SYS_RAP_KRIT (KRITER_ID int)");
            Beyan.Lib.Versiyon v = new Beyan.Lib.Versiyon();
            Assert.Equal(2, v.DBVer);

            // The call still returns true, and the failing script is named in HataMesaji.
            Assert.True(FrmVer.dbVersiyonGuncelle(v));
            Assert.Contains("update_4.sql", v.HataMesaji);
            // GEN_SETTINGS is gone again and DBVER is back to 2, so update_3's change has been
            // undone by restoring the backup.
            Assert.True(AyarKaydet() < 0);
            Assert.Equal("2", SysParam.GetValue("VERSIYON", "DBVER"));
            Assert.Single(Dosyalar(""));
            // Along with the restored backup, a copy with the "sorunlu" prefix is also left.
            Assert.Single(Dosyalar("sorunlu"));
        }

        [Fact]
        public void FrmPassRightClickUpdatesFromVersion2AfterAsking()
        {
            Surum2();
            beyan.FrmPass frm = new beyan.FrmPass();
            System.Windows.Forms.MouseEventArgs sag = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 0, 0, 0);
            // The question is answered Yes. The two texts are the question itself and the closing
            // notice.
            List<string> mesajlar = TestUi.Mesajlar(() => TestUi.Cagir(frm, "label2_MouseDown", null, sag), System.Windows.Forms.DialogResult.Yes);
            Assert.Equal(new[] { "DB Güncellemesi yapılsın mı?", "İşlem sona erdi" }, mesajlar);
            Assert.Equal("4", SysParam.GetValue("VERSIYON", "DBVER"));
            frm.Dispose();
        }

        [Fact]
        public void DownloadStopsAtTheLicenceCheck()
        {
            FrmVer frm = new FrmVer();
            TestUi.Cagir(frm, "btnStart_Click", null, EventArgs.Empty);
            // The download stops with this label text.
            Assert.Equal("İşlem hatalar sebebiyle yapılamadı", ((System.Windows.Forms.Label)frm.Controls["lblMesaj"]).Text);
            frm.Dispose();
        }
    }
}
