/*
 * Tests of the framework layer without the main window. They cover dataTable's typed getters on
 * DBNull and on a row past the end, the Passwrd encrypt and decrypt pair, and a config key
 * written, read and restored. They also check ClsForm's mandatory-field and screen-permission
 * rules, and SendEMail delivering an HTML mail with an attachment to an SmtpAlici receiver on the
 * local machine. Only the ClsForm test touches the test database, and it sets User.CurrentUser
 * back to null after use.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Framework.lib;
using Framework.lib.secure;
using Winform.lib;
using Winform.UserControls;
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
            // One row of DBNull values: strings come back as "", numbers as 0 and dates as
            // DateTime.MinValue.
            dt.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value);
            Assert.Equal("", dt.getStr(0, "AD"));
            Assert.Equal(0, dt.getInt(0, "SAYI"));
            Assert.Equal(DateTime.MinValue, dt.getDate(0, "TARIH"));
            // Row 5 of a one-row table gives the same empty values, by name or by column index,
            // instead of throwing.
            Assert.Equal("", dt.getStr(5, "AD"));
            Assert.Equal(0, dt.getInt(5, 1));
        }

        [Fact]
        public void TripDesRoundTrip()
        {
            string sifreli = Passwrd.Sifrele("gizli şifre");
            // The encrypted text differs from the input and decrypts back to it, Turkish letters
            // included.
            Assert.NotEqual("gizli şifre", sifreli);
            Assert.Equal("gizli şifre", Passwrd.SifreCoz(sifreli));
        }

        [Fact]
        public void ConfigValueSavedAndReadBack()
        {
            // The old value is read first and written back afterwards, so the test leaves the
            // config as it found it.
            string eski = AppSettings.getConfigValue("TestAnahtar", "");
            AppSettings.SaveConfigValue("TestAnahtar", "değer 1", "");
            Assert.Equal("değer 1", AppSettings.getConfigValue("TestAnahtar", ""));
            AppSettings.SaveConfigValue("TestAnahtar", eski, "");
            // A key that does not exist yields the default passed in.
            Assert.Equal("", AppSettings.getConfigValue("YokBoyleAnahtar", ""));
        }

        [Fact]
        public void ClsFormControlGivesHataVarForEmptyMandatoryField()
        {
            Form frm = new Form();
            ucTextBox txtID = new ucTextBox();
            ucTextBox txtAd = new ucTextBox();
            txtAd.Mandatory = true;
            frm.Controls.Add(txtID);
            frm.Controls.Add(txtAd);
            // The form is built with txtID as its ID control under the screen key "public".
            // Nothing has failed yet, so HataDurumu starts as HATAYOK.
            ClsForm clsForm = new ClsForm(frm, txtID, null, null, "", null, 0, "public", null);
            Assert.Equal(HATADURUMU.HATAYOK, clsForm.message.HataDurumu);
            // controlForm finds txtAd empty though it is Mandatory, returns HATAVAR and puts
            // "Zorunlu alan" in the message. Once the box has text, the same call returns HATAYOK.
            Assert.Equal(HATADURUMU.HATAVAR, clsForm.controlForm(frm, ""));
            Assert.Contains("Zorunlu alan", clsForm.message.getMessage());
            txtAd.Text = "dolu";
            Assert.Equal(HATADURUMU.HATAYOK, clsForm.controlForm(frm, ""));

            // A user without the right to open the screen: the forms see HATAVAR and close.
            TestDb.YeniDB();
            // A fresh User with no rights is current only while the ClsForm for "GIZLI_EKRAN" is
            // built. It is cleared afterwards so later code does not see it.
            Framework.yetki.User.CurrentUser = new Framework.yetki.User();
            ClsForm red = new ClsForm(frm, txtID, null, null, "", null, 0, "GIZLI_EKRAN", null);
            Framework.yetki.User.CurrentUser = null;
            Assert.Equal(HATADURUMU.HATAVAR, red.message.HataDurumu);
            Assert.Contains("Yetkisiz kullanıcı", red.message.getMessage());
            frm.Dispose();
        }

        [Fact]
        public void SendMailDeliversWithAttachment()
        {
            string ek = Path.Combine(Path.GetTempPath(), "ek_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(ek, "ek dosyanın içeriği");
            // The local receiver is disposed at the end of the block. Its Port is handed to
            // SetEMailParams with an empty user name and password.
            using (SmtpAlici alici = new SmtpAlici())
            {
                SendEMail snc = new SendEMail();
                snc.SetEMailParams("127.0.0.1", alici.Port.ToString(), "", "");
                pEPosta posta = new pEPosta();
                posta.fromAdres = "Ofis<ofis@example.com>";
                posta.toAdres = "uye@example.com";
                posta.bccAdres = "gizli@example.com";
                posta.subject = "Beyanname";
                posta.body = "<b>Merhaba</b>";
                posta.IsBodyHtml = true;
                posta.attachments.Add(ek);
                // An empty string means the mail went out, and the receiver then holds exactly one
                // message.
                Assert.Equal("", snc.SendMail(posta));
                Assert.Single(alici.Mailler);
                string mail = alici.Mailler[0];
                Assert.Contains("To: uye@example.com", mail);
                Assert.Contains("text/html", mail);
                Assert.Contains(Path.GetFileName(ek), mail);
                // CRLFs are removed before the search, so a base64 attachment body that MIME wraps
                // over several lines still matches.
                Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("ek dosyanın içeriği")), mail.Replace("\r\n", ""));
                // An address that cannot be parsed makes SendMail return a non-empty error text
                // instead of throwing.
                posta.toAdres = "adres değil";
                Assert.NotEqual("", snc.SendMail(posta));
            }
            File.Delete(ek);
        }
    }
}
