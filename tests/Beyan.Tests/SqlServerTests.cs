/*
 * Checks the data layer against a new database per test, created by the constructor. It covers
 * saving and reloading a member by key, a rolled-back save, a duplicate key reported through
 * HataMesaji and logged, and round trips of dates and decimals.
 */
using System;
using Beyan.Lib;
using Framework.lib;
using Gen.Lib;
using Xunit;

namespace Beyan.Tests
{
    /// <summary>
    /// The program's data classes (TableBase, DBObject, DataUtil, ClsMessage) against the SQL Server
    /// stand-in, on a database made from 003_Beyan/db/schema.sql.
    /// </summary>
    public class SqlServerTests
    {
        public SqlServerTests()
        {
            TestDb.YeniDB();
        }

        private static Uye YeniUye(string soyad)
        {
            Uye u = new Uye();
            u.Ad = "Ayşe";
            u.Soyad = soyad;
            u.Eposta = "ayse@ornek.com";
            u.Gsm = "5321234567";
            u.OdalarId = "SMMM34";
            u.OdaSicilNo = 1234;
            return u;
        }

        private static int Say(string sql)
        {
            dataTable dt = DBObject.DB.dataTable(sql);
            // Reads row 0, column 0: the single value of a COUNT(*) query.
            return dt.getInt(0, 0);
        }

        [Fact]
        public void KayitYeniAnahtariylaGeriOkunur()
        {
            // The apostrophe checks that text survives quoting on its way into SQL and back.
            Uye u = YeniUye("O'Neil");
            Assert.Equal(0, u.Save());
            Assert.True(u.ID > 0);

            Uye o = new Uye();
            // Assigning ID to a new object loads the stored row.
            o.ID = u.ID;
            Assert.Equal("O'Neil", o.Soyad);
            Assert.Equal("SMMM34", o.OdalarId);
            // audit columns come from the schema's defaults
            Assert.Equal("admin", o.Olusturan);
            Assert.InRange(o.Olusturma, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2));

            // the member list joins name and surname with '+'
            dataTable dt = DBObject.DB.dataTable(Uye.SelectSql() + " WHERE UYE_ID = " + u.ID);
            Assert.Equal("Ayşe O'Neil", dt.getStr(0, "Ad"));
        }

        [Fact]
        public void GeriAlinanIslemKayitBirakmaz()
        {
            DBObject db = new DBObject(AppSettings.MainDB);
            db.BeginTransaction("");
            Uye u = YeniUye("Geri");
            // save on the given connection joins its open transaction, and the key is assigned
            // before the rollback.
            Assert.Equal(0, u.save(db));
            Assert.True(u.ID > 0);
            db.Rollback("");
            DataUtil.closeDB(ref db);

            // Counted on the shared DBObject.DB connection after the transaction's own connection
            // was closed.
            Assert.Equal(0, Say("SELECT COUNT(*) FROM BEY_UYE WHERE UYE_ID = " + u.ID));
        }

        [Fact]
        public void AyniAnahtarClsMessageIleBildirilirVeLoglanir()
        {
            Odalar oda = new Odalar();
            // Differs from the SMMM34 used by YeniUye only in case and is still refused as a
            // duplicate.
            oda.Kod = "smmm34";
            oda.Ad = "Aynı kodlu oda";
            oda.Plaka = "34";
            oda.Aktif = 1;

            Assert.True(oda.Save() < 0);
            Assert.Contains("Bu kayıt daha önce girilmiş.", oda.HataMesaji);
            // ClsMessage wrote the error on its own connection while the save's transaction was open
            Assert.Equal(1, Say("SELECT COUNT(*) FROM GEN_EXCEPTIONS WHERE EX_ERR_CODE = 2627"));
        }

        [Fact]
        public void TarihlerYazilipOkunur()
        {
            Uye u = YeniUye("Tarih");
            Assert.Equal(0, u.Save());
            Mukellef m = new Mukellef();
            m.UyeId = u.ID;
            m.VdKod = "01001";
            m.Unvan = "Deneme Ltd.";
            Assert.Equal(0, m.Save());

            Sozlesme s = new Sozlesme();
            s.MklId = m.ID;
            s.UyeId = u.ID;
            s.No = "S-1";
            s.Baslangic = new DateTime(2024, 12, 31, 13, 45, 10);
            // Bitis set to DateTime.MinValue must read back unchanged, as must the seconds of
            // Baslangic and the decimal Ucret.
            s.Bitis = DateTime.MinValue;
            s.Ucret = 1234.5M;
            Assert.Equal(0, s.Save());

            Sozlesme o = new Sozlesme();
            o.ID = s.ID;
            Assert.Equal(new DateTime(2024, 12, 31, 13, 45, 10), o.Baslangic);
            Assert.Equal(DateTime.MinValue, o.Bitis);
            Assert.Equal(1234.5M, o.Ucret);

            // a date literal as DataUtil writes it, in a filter
            Assert.Equal(1, Say("SELECT COUNT(*) FROM BEY_SOZLESME WHERE SOZ_BASLANGIC > "
                + DataUtil.nullOrDate(new DateTime(2024, 1, 2))));
        }
    }
}
