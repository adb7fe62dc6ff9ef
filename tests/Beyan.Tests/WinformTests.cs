/*
 * Helpers in Pencere let the WinForms tests answer modal dialogs. A form timer polls for each new
 * dialog and feeds it the next queued step, while reflection reaches the forms' private fields.
 * The steps must be queued with Sirayla before the blocking ShowDialog or Show call that opens the
 * dialogs. WinformTests use these helpers to drive the HTML report viewer, the input box, the
 * image viewer and the login form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Framework.lib;
using Framework.pencere;
using Framework.yetki;
using Winform.forms;
using Winform.yetki;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    /// <summary>Drives modal windows from a WinForms timer and reaches private members.</summary>
    public static class Pencere
    {
        /// <summary>
        /// Holds the only active polling timer. It is shared by all tests, so a new Sirayla call or
        /// Durdur stops steps left queued by an earlier test.
        /// </summary>
        private static Timer onceki;

        /// <summary>Stops the steps left over from an earlier test.</summary>
        public static void Durdur() { if (onceki != null) onceki.Stop(); }

        /// <summary>Runs each step on the next modal window that opens, in turn (a new call ends the last).</summary>
        public static Timer Sirayla(params Action<Form>[] adimlar)
        {
            if (onceki != null) onceki.Stop();
            int i = 0;
            // This is a System.Windows.Forms timer, so each tick runs on the UI thread and still
            // fires while a modal dialog pumps messages.
            Timer t = onceki = new Timer();
            t.Interval = 150;
            t.Tick += delegate
            {
                Form f = null;
                // When several modal, visible forms are untagged, the last one in OpenForms is
                // chosen, which is normally the one opened most recently.
                foreach (Form x in Application.OpenForms)
                    if (x.Modal && x.Visible && !"islendi".Equals(x.Tag)) f = x;
                if (f == null) return;
                // Tagging the form stops a later tick from running the next step on the same
                // dialog while it is still closing.
                f.Tag = "islendi";
                // Run outside the tick: a dialog the step opens needs the timer again.
                Action<Form> adim = adimlar[i++];
                f.BeginInvoke((MethodInvoker)delegate { adim(f); });
                // After the last step is handed out, the timer stops, so any further dialog is
                // left for the test itself to handle.
                if (i >= adimlar.Length) t.Stop();
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Wraps a button click as a step for Sirayla, for example Sirayla(Tikla("Tamam")).
        /// </summary>
        public static Action<Form> Tikla(string yazi)
        {
            return f => Tikla(f, yazi);
        }

        /// <summary>
        /// This is a depth-first search that tests each child before its own children and returns
        /// the first match. It gives null when nothing matches, including when the control has no
        /// children.
        /// </summary>
        public static T Bul<T>(Control c, Func<T, bool> uyan = null) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                if (x is T && (uyan == null || uyan((T)x))) return (T)x;
                T y = Bul<T>(x, uyan);
                if (y != null) return y;
            }
            return null;
        }

        public static void Tikla(Control c, string yazi)
        {
            // When no button carries exactly this text, Bul returns null and the call throws
            // NullReferenceException, which fails the test.
            Bul<Button>(c, b => b.Text == yazi).PerformClick();
        }

        /// <summary>Mono's save dialog: type the file name and press Save.</summary>
        public static Action<Form> DosyaKaydet(string dosya)
        {
            return f =>
            {
                // The first ComboBox that is not DropDownList is taken as the editable file-name
                // box, because a DropDownList box cannot take typed text.
                Bul<ComboBox>(f, c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = dosya;
                Tikla(f, "Save");
            };
        }

        public static T Alan<T>(object o, string ad)
        {
            // Only fields declared on the runtime type are searched. A missing name makes GetField
            // return null and this line throw, and a field of another type throws
            // InvalidCastException.
            return (T)o.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static Form Goster(params Control[] kontroller)
        {
            Form f = new Form();
            f.Size = new Size(700, 500);
            f.Controls.AddRange(kontroller);
            f.Show();
            // DoEvents lets the new form create its handles and lay out its controls before the
            // caller inspects them.
            Application.DoEvents();
            return f;
        }

        public static string GeciciDosya(string uzanti)
        {
            // The name is the temp folder, then beyan_, then the first 8 hex digits of a fresh
            // GUID, then the extension, e.g. beyan_3f9a1c02.png.
            return Path.Combine(Path.GetTempPath(), "beyan_" + Guid.NewGuid().ToString("N").Substring(0, 8) + uzanti);
        }
    }

    public class WinformTests
    {
        [Fact]
        public void HtmlReportOpensInViewer()
        {
            Form ana = new Form();
            ana.IsMdiContainer = true;
            ana.Show();
            dataTable dt = new dataTable();
            dt.Columns.Add("idsi", typeof(int));
            dt.Columns.Add("Ad");
            dt.Rows.Add(1, "Ali");
            Winform.lib.WinUtil.HtmlRaporGoster(dt, ana, "Üyeler", "idsi");
            // Assert.Single fails unless exactly one MDI child opened, and it returns that child
            // for the title check.
            Winform.forms.HtmlViewer h = (Winform.forms.HtmlViewer)Assert.Single(ana.MdiChildren);
            Assert.Equal("Üyeler", h.Text);
            ana.Close();
        }

        [Fact]
        public void InputBoxGivesTypedTextOrDateAndEmptyOnCancel()
        {
            // The three steps answer the three dialogs below in order. They are queued first
            // because each InputBox call blocks until its dialog closes.
            Pencere.Sirayla(
                f => { ((FrmInputBox)f).txtInput.Text = "Ocak kriteri"; Pencere.Tikla(f, "Tamam"); },
                f => Pencere.Tikla(f, "Vazgeç"),
                f => { ((FrmInputBox)f).txtTarih.Text = "15/01/2025"; Pencere.Tikla(f, "Tamam"); });
            Assert.Equal("Ocak kriteri", InputBox.Show("Kriter adı", "Kaydet", ""));
            Assert.Equal(DialogResult.OK, InputBox.DialogResult);
            // On cancel the result is the empty string, not the default value "eski" passed in.
            Assert.Equal("", InputBox.ShowPassword("Şifre", "Giriş", "eski"));
            Assert.Equal(DialogResult.Cancel, InputBox.DialogResult);
            InputBox.ShowDate("Tarih", "Tarih", "");
            // The date typed as 15/01/2025 is read day first: 15 January 2025.
            Assert.Equal(new DateTime(2025, 1, 15), InputBox.ResDate);
        }

        [Fact]
        public void ImageViewerSavesTheShownPageOrCancels()
        {
            string dosya = Pencere.GeciciDosya(".png");
            new Bitmap(30, 20).Save(dosya, System.Drawing.Imaging.ImageFormat.Png);

            // A picture from a file: Kaydet gives back that file.
            FrmImageViewer frm = new FrmImageViewer();
            frm.LoadImage(dosya);
            Pencere.Sirayla(f => Pencere.Tikla(f, "Kaydet"));
            frm.ShowDialog();
            // For a picture loaded from a file, Kaydet keeps ImagePath pointing to that same file.
            Assert.Equal(dosya, frm.ImagePath);

            // A bitmap handle: the picture is written to a new file.
            Bitmap bmp = new Bitmap(12, 8);
            bmp.SetPixel(3, 3, Color.Red);
            frm = new FrmImageViewer();
            frm.LoadImage(bmp.GetHbitmap());
            Pencere.Sirayla(f => Pencere.Tikla(f, "Kaydet"));
            frm.ShowDialog();
            // The saved file must keep the bitmap's 12x8 size and the red pixel at (3,3), which
            // shows the picture itself was written out.
            using (Bitmap yazilan = new Bitmap(frm.ImagePath))
            {
                Assert.Equal(new Size(12, 8), yazilan.Size);
                Assert.Equal(Color.Red.ToArgb(), yazilan.GetPixel(3, 3).ToArgb());
            }

            // Several pages: the second one is shown and saved; Vazgeç empties ImagePath.
            frm = new FrmImageViewer();
            frm.AddImage(new Bitmap(10, 10));
            frm.AddImage(new Bitmap(40, 25));
            string sayfa = "";
            Pencere.Sirayla(f =>
            {
                Pencere.Tikla(f, ">");
                // The first Label found is read as the page counter. After one ">" press on two
                // pages it reads "2 / 2".
                sayfa = Pencere.Bul<Label>(f).Text;
                Pencere.Tikla(f, "Kaydet");
            });
            frm.ShowMultiPage();
            Assert.Equal("2 / 2", sayfa);
            // The saved image is 40x25, the second page, not the 10x10 first page.
            using (Image yazilan = Image.FromFile(frm.ImagePath))
                Assert.Equal(new Size(40, 25), yazilan.Size);

            frm = new FrmImageViewer();
            frm.LoadImage(new Bitmap(5, 5));
            Pencere.Sirayla(f => Pencere.Tikla(f, "Vazgeç"));
            frm.ShowDialog();
            Assert.Equal("", frm.ImagePath);
        }
    
        [Fact]
        public void LoginLetsInActiveUsersWithTheirSqlLoginOnly()
        {
            TestDb.YeniDB();
            DBObject db = new DBObject();
            db.Execute("INSERT INTO SYS_USERS (USER_LOGIN_NAME, USER_AKTIF) VALUES ('ayse', 1)");
            db.Execute("INSERT INTO SYS_USERS (USER_LOGIN_NAME, USER_AKTIF) VALUES ('eski', 0)");
            // Each row in SYS_USERS gets a matching SQL Server login, whose password is the value
            // SifreKodlaCozSql returns for the plain text.
            db.Execute("EXEC sp_addlogin 'ayse', '" + User.SifreKodlaCozSql("gizli1", 0) + "'");
            db.Execute("EXEC sp_addlogin 'eski', '" + User.SifreKodlaCozSql("gizli2", 0) + "'");
            DataUtil.closeDB(ref db);

            frmLogin frm = new frmLogin("4");
            ucTextBox ad = Pencere.Alan<ucTextBox>(frm, "txtUserName");
            ucTextBox sifre = Pencere.Alan<ucTextBox>(frm, "txtPassword");
            // btnLogin_Click is called directly, so the login form is never shown for these three
            // failed attempts.
            Action dene = delegate { TestUi.Cagir(frm, "btnLogin_Click", null, EventArgs.Empty); };
            var mesajlar = TestUi.Mesajlar(delegate
            {
                ad.Text = "ayse"; sifre.Text = "yanlis"; dene();
                ad.Text = "eski"; sifre.Text = "gizli2"; dene();
                ad.Text = "yok"; sifre.Text = ""; dene();
            });
            // There are three attempts but four messages: the third failure also triggers the
            // too-many-attempts message. The inactive user with the right password gets its own
            // message.
            Assert.Equal(new[] { "Hatalı kullanıcı adı ya da şifre", "Silinmiş ya da geçersiz kullanıcı",
                "Hatalı kullanıcı adı ya da şifre", "Çok fazla hatalı giriş denemesi" }, mesajlar);
            Assert.False(frm.IsSuccess);
            // After failed attempts the main connection still uses the admin login.
            Assert.Equal("admin", AppSettings.MainDB.UserName);

            Pencere.Sirayla(f =>
            {
                Pencere.Alan<ucTextBox>(f, "txtUserName").Text = "ayse";
                Pencere.Alan<ucTextBox>(f, "txtPassword").Text = "gizli1";
                Pencere.Tikla(f, "Giriş");
            });
            // A successful login through the dialog sets CurrentUser to the typed name and
            // password and switches MainDB to that user's login.
            Assert.True(Login.ShowLogin("4"));
            Assert.Equal("ayse", User.CurrentUser.LoginName);
            Assert.Equal("gizli1", User.CurrentUser.Password);
            Assert.Equal("ayse", AppSettings.MainDB.UserName);
        }
    }
}
