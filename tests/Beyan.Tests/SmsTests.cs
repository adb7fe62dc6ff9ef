/*
 * Runs a local SMS gateway script in its own process once for the test class through an xUnit
 * class fixture and drives eight SMS client classes against it. The clients are created by type
 * name in Yeni and used through dynamic, because the tests call the same method names on every
 * class. Id and Rapor smooth over the differences between the clients: whether an id is returned
 * or only written in the reply, and how a delivery report is requested. The tests cover single and
 * bulk sending with delivery reports, a wrong password, and a failed post.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Framework.lib;
using Framework.lib.sms;
using Xunit;

namespace Beyan.Tests
{
    /// <summary>
    /// Starts the SMS gateway stand-in (stubs/smsgateway/server.py) on a free port with one account
    /// and stops it after the tests.
    /// </summary>
    public class SmsGateway : IDisposable
    {
        public int Port;
        private Process sunucu;

        public SmsGateway()
        {
            // Binding to port 0 lets the system choose a free port; the listener is stopped so the
            // gateway can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" +
                Path.Combine(TestDb.RepoKoku, "stubs/smsgateway/server.py") + "\" --port " + Port + " --account beyan:1234");
            psi.UseShellExecute = false;
            sunucu = Process.Start(psi);
            // Waits up to 100 tries of 100 ms, about 10 seconds, for the port to accept a
            // connection, and fails the fixture otherwise.
            for (int i = 0; i < 100; i++)
            {
                try { using (TcpClient c = new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("SMS gateway stand-in did not start");
        }

        public void Dispose()
        {
            // Kills the gateway process when the test class is finished.
            sunucu.Kill();
        }
    }

    public class SmsTests : IClassFixture<SmsGateway>
    {
        private readonly SmsGateway gw;

        public SmsTests(SmsGateway gateway)
        {
            gw = gateway;
        }

        private dynamic Yeni(string tip, string refKod, string sifre)
        {
            // Each client type gets its own path on the gateway; some classes take a sender name
            // or a separate report address, and every other name falls back to UcG.
            string u = "http://127.0.0.1:" + gw.Port + "/" + tip + "/";
            switch (tip)
            {
                case "bogazici": return new Bogazici(refKod, "beyan", sifre, "B1", u, u + "rapor");
                case "jetsms": return new JetSms(refKod, "beyan", sifre, u, u + "rapor");
                case "kaynaksms": return new KaynakSms(refKod, "beyan", sifre, u, u + "rapor");
                case "mobiltim": return new Mobiltim(refKod, "beyan", sifre, "M1", u);
                case "multicell": return new MultiCell(refKod, "beyan", sifre, "C1", u);
                case "postaguv": return new PostaGuv(refKod, "beyan", sifre, u, u + "durum");
                case "turatel": return new Turatel(refKod, "beyan", sifre, "T1", u);
                default: return new UcG(refKod, "beyan", sifre, "U1", u, u + "rapor");
            }
        }

        /// <summary>The id the gateway gave: the return value, else the one in its reply.</summary>
        private static int Id(dynamic g, int donus)
        {
            // A non-zero return is the id; otherwise the id is read from the reply codes, either
            // after a leading "00 " or inside id="…": "00 42" gives 42.
            if (donus != 0) return donus;
            string cevap = string.Join(" ", ((ArrayList)g.ReturnCodes).ToArray());
            return int.Parse(Regex.Match(cevap, "(?:^00 |id=\")(\\d+)").Groups[1].Value);
        }

        /// <summary>Reads the report of batch id through the gateway's own DurumSorgula.</summary>
        private string Rapor(string tip, int id, dynamic gonderen)
        {
            // The batch id is passed as the reference code of a new client, which then queries its
            // report.
            dynamic g = Yeni(tip, id.ToString(), "1234");
            ArrayList a;
            // PostaGuv is queried with a table whose "Dış Kod" column holds the ids from the
            // sender's result table, and each result row is joined into one line.
            if (tip == "postaguv")
            {
                dataTable dt = new dataTable();
                dt.Columns.Add("Dış Kod");
                foreach (DataRow r in ((DataTable)gonderen.ResDataTable).Rows) dt.Rows.Add(r["id"]);
                g.DurumSorgula(dt);
                a = new ArrayList();
                foreach (DataRow r in ((DataTable)g.ResDataTable).Rows) a.Add(string.Join(" ", r.ItemArray));
            }
            else if (tip == "mobiltim" || tip == "turatel" || tip == "ucg")
                a = g.DurumSorgula();
            else if (tip == "multicell")
            {
                // The report address is written into MultiCell: it reaches the stand-in as a proxy.
                IWebProxy eski = WebRequest.DefaultWebProxy;
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", gw.Port);
                try { a = g.DurumSorgula(0); }
                finally { WebRequest.DefaultWebProxy = eski; }
            }
            else
                a = g.DurumSorgula(0);
            return string.Join("\n", a.ToArray());
        }

        [Theory]
        [InlineData("bogazici")]
        [InlineData("jetsms")]
        [InlineData("kaynaksms")]
        [InlineData("mobiltim")]
        [InlineData("multicell")]
        [InlineData("postaguv")]
        [InlineData("turatel")]
        [InlineData("ucg")]
        public void MesajVeTopluMesajGonderilirRaporOkunur(string tip)
        {
            dynamic tek = Yeni(tip, "", "1234");
            int id1 = Id(tek, tek.SMSGonder("5321234567", "Toplantı yarın"));
            dynamic toplu = Yeni(tip, "", "1234");
            int id2 = Id(toplu, toplu.TopluSMSGonder(new ArrayList { "5331234567", "99999" },
                new ArrayList { "Birinci ileti", "İkinci ileti" }));
            // Each send gets a new id, and the bulk batch's id is higher than the single
            // message's.
            Assert.True(id1 > 0 && id2 > id1);

            // GONDERILDI (2) for a GSM number, ILETILMEDI (3) for one that is not.
            string rapor1 = Rapor(tip, id1, tek);
            // Each number must be followed by one to six non-digits and the status digit, which
            // tolerates the different report layouts.
            Assert.Matches("5321234567\\D{1,6}2\\b", rapor1);
            // The single message's report must not include numbers from the bulk batch.
            Assert.DoesNotContain("99999", rapor1);
            string rapor2 = Rapor(tip, id2, toplu);
            Assert.Matches("5331234567\\D{1,6}2\\b", rapor2);
            Assert.Matches("99999\\D{1,6}3\\b", rapor2);
        }

        [Theory]
        [InlineData("bogazici", -20)]
        [InlineData("jetsms", -20)]
        [InlineData("kaynaksms", -20)]
        [InlineData("mobiltim", -20)]
        [InlineData("multicell", 0)]
        [InlineData("postaguv", 0)]
        [InlineData("turatel", -20)]
        [InlineData("ucg", -20)]
        public void YanlisSifreReddedilir(string tip, int beklenen)
        {
            dynamic g = Yeni(tip, "", "yanlis");
            // Most clients return -20 on a wrong password, while MultiCell and PostaGuv return 0;
            // every client keeps the gateway's code 20 in one of three reply forms.
            Assert.Equal(beklenen, (int)g.SMSGonder("5321234567", "Deneme"));
            Assert.Matches("^E?20\\b|result=\"20\"|code=\"20\"", string.Join("\n", ((ArrayList)g.ReturnCodes).ToArray()));
            if (tip == "jetsms") Assert.Equal("Kullanici adi veya sifre hatali", g.HataMesaji);
            if (tip == "postaguv") Assert.Equal("ERROR", ((DataTable)g.ResDataTable).TableName);
        }

        [Fact]
        public void GatewayHataVerinceIdDegilHataKoduDoner()
        {
            // HTTPPoster puts -1 first when the post fails (here a 404); it must not read as id 1.
            string u = "http://127.0.0.1:" + gw.Port + "/yok/";
            // Both clients must return -1, not an id of 1, when the post fails.
            Assert.Equal(-1, new Mobiltim("", "beyan", "1234", "M1", u).SMSGonder("5321234567", "Deneme"));
            Assert.Equal(-1, new Turatel("", "beyan", "1234", "T1", u).SMSGonder("5321234567", "Deneme"));
        }
    }
}
