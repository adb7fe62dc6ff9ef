using System;
using System.Data;
using Framework.lib;
using Framework.lib.secure;
using Xunit;

namespace Beyan.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void DataTableGivesEmptyValuesForNullAndMissingRows()
        {
            dataTable dt = new dataTable();
            dt.Columns.Add("AD", typeof(string));
            dt.Columns.Add("SAYI", typeof(int));
            dt.Columns.Add("TARIH", typeof(DateTime));
            dt.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value);
            Assert.Equal("", dt.getStr(0, "AD"));
            Assert.Equal(0, dt.getInt(0, "SAYI"));
            Assert.Equal(DateTime.MinValue, dt.getDate(0, "TARIH"));
            Assert.Equal("", dt.getStr(5, "AD"));
            Assert.Equal(0, dt.getInt(5, 1));
        }

        [Fact]
        public void TripDesRoundTrip()
        {
            string sifreli = Passwrd.Sifrele("gizli şifre");
            Assert.NotEqual("gizli şifre", sifreli);
            Assert.Equal("gizli şifre", Passwrd.SifreCoz(sifreli));
        }
    }
}
