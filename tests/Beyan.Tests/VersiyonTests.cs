using System;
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
            DBObject db = new DBObject(AppSettings.MainDB);
            Assert.True(db.Execute(sql) >= 0, db.Message.getMessage());
            DataUtil.closeDB(ref db);
        }

        // Leaves the database as version 2 had it, with or without the columns of version 3.
        private static void Surum2(bool surum3Kolonlari)
        {
            if (!surum3Kolonlari)
                Calistir("ALTER TABLE BEY_SORGU DROP COLUMN SORGU_SMS, SORGU_PRINT_BEYAN, SORGU_PRINT_TAH, SORGU_EPOSTA_BEYAN, SORGU_EPOSTA_TAH");
            Calistir("DROP TABLE GEN_SETTINGS");
            Calistir("UPDATE SYS_PARAM SET PARAM_VALUE = '2' WHERE PARAM_SECTION = 'VERSIYON' AND PARAM_KEY = 'DBVER'");
        }

        private static bool KolonVar()
        {
            DBObject db = new DBObject(AppSettings.MainDB);
            try { db.dataTable("SELECT SORGU_SMS FROM BEY_SORGU"); return true; }
            catch (Exception) { return false; }
            finally { DataUtil.closeDB(ref db); }
        }

        private string[] Dosyalar(string onEk)
        {
            return Directory.GetFiles(TestDb.Klasor, onEk + Path.GetFileNameWithoutExtension(p.DBName) + "2*.accdb");
        }

        [Fact]
        public void OpeningFrmVerUpdatesAnOlderDatabaseAndKeepsABackup()
        {
            Surum2(false);
            FrmVer frm = new FrmVer();
            Assert.Empty(TestUi.Mesajlar(() => TestUi.Cagir(frm, "FrmVer_Load", null, EventArgs.Empty)));

            Assert.Equal("4", SysParam.GetValue("VERSIYON", "DBVER"));
            Assert.True(KolonVar());
            GenSettings s = new GenSettings();
            s.UserId = 1; s.Key = "k"; s.Value = "v";
            Assert.Equal(0, s.Save());
            Assert.Single(Dosyalar(""));
            frm.Dispose();
        }

        [Fact]
        public void FailingUpdateRestoresTheBackup()
        {
            // update_3 adds the columns, update_4 fails: GEN_SETTINGS is already there
            Surum2(false);
            Calistir("CREATE TABLE GEN_SETTINGS (SETTINGS_ID int)");
            Beyan.Lib.Versiyon v = new Beyan.Lib.Versiyon();
            Assert.Equal(2, v.DBVer);

            Assert.True(FrmVer.dbVersiyonGuncelle(v));
            Assert.Contains("update_4.sql", v.HataMesaji);
            Assert.False(KolonVar());
            Assert.Equal("2", SysParam.GetValue("VERSIYON", "DBVER"));
            Assert.Single(Dosyalar(""));
            Assert.Single(Dosyalar("sorunlu"));
        }

        [Fact]
        public void DownloadStopsAtTheLicenceCheck()
        {
            FrmVer frm = new FrmVer();
            TestUi.Cagir(frm, "btnStart_Click", null, EventArgs.Empty);
            Assert.Equal("İşlem hatalar sebebiyle yapılamadı", ((System.Windows.Forms.Label)frm.Controls["lblMesaj"]).Text);
            frm.Dispose();
        }
    }
}
