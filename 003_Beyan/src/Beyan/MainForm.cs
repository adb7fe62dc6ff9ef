/*
 * The program's MDI shell: its menu opens every screen, and it keeps one FrmPass open, whose grid
 * holds the GİB passwords that FrmSorgu asks for.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Framework.lib;
using Framework.yetki;
using Framework.yetki.forms;
using Winform.forms;
using Winform.yetki;

namespace beyan
{
    /// <summary>
    /// MDI parent window built entirely in code. Its menu items each create a new child form on
    /// every click, except GİB Şifreleri, which reuses the single FrmPass created here.
    /// </summary>
    public class MainForm : Form
    {
        public FrmPass frmPass;

        public MainForm()
        {
            Text = "Beyanname Takip";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem tanim = new ToolStripMenuItem("Tanımlar");
            Ekle(tanim, "Meslek Mensupları", delegate { Ac(new Beyan.Forms.FrmUye()); });
            Ekle(tanim, "Mükellefler", delegate { Ac(new Beyan.Forms.FrmMukellef()); });
            Ekle(tanim, "E-Posta Hesapları", delegate { Ac(new beyan.Forms.FrmEPostaParams()); });
            Ekle(tanim, "Program Kullanıcıları", delegate { Ac(new Sys.Forms.FrmUsers()); });
            ToolStripMenuItem beyanname = new ToolStripMenuItem("Beyanname");
            Ekle(beyanname, "Beyanname Kontrol", delegate { Ac(new beyan.Forms.FrmSorgu()); });
            Ekle(beyanname, "Kayıtlı Beyannameler", delegate { Ac(new beyan.Forms.FrmSorguListe()); });
            // Creates nothing: it restores and brings forward the FrmPass made in the constructor.
            Ekle(beyanname, "GİB Şifreleri", delegate { frmPass.WindowState = FormWindowState.Normal; frmPass.Activate(); });
            ToolStripMenuItem sistem = new ToolStripMenuItem("Sistem");
            Ekle(sistem, "Yetki Tanımları", delegate { Ac(new FrmYetkiTanim()); });
            Ekle(sistem, "Yetki Grupları", delegate { Ac(new FrmYetkiGrup()); });
            // With no logged-in user, the assignment screen gets 0 in place of the user's OdaId.
            Ekle(sistem, "Yetki Atama", delegate { Ac(new FrmYetkiAtama(User.CurrentUser == null ? 0 : User.CurrentUser.OdaId)); });
            Ekle(sistem, "Şifre Değiştir", delegate { Ac(new FrmSifreDegistir()); });
            // The two settings screens open as modal dialogs owned by this window, not as MDI
            // children.
            Ekle(sistem, "Program Ayarları", delegate { new FrmClientParameters().ShowDialog(this); });
            Ekle(sistem, "Sunucu Ayarları", delegate { new FrmServerParameters().ShowDialog(this); });
            Ekle(sistem, "Versiyon Güncelle", delegate { Ac(new beyan.Forms.FrmVer()); });
            menu.Items.AddRange(new ToolStripItem[] { tanim, beyanname, sistem });
            MainMenuStrip = menu;
            Controls.Add(menu);

            frmPass = new FrmPass();
            frmPass.MdiParent = this;
            // A close started by the user is cancelled, so FrmPass and its grid stay alive for the
            // getGib methods. Closes for other reasons, such as this MDI parent closing, go
            // through.
            frmPass.FormClosing += delegate(object s, FormClosingEventArgs e) { e.Cancel = e.CloseReason == CloseReason.UserClosing; };
            Load += delegate { frmPass.Show(); };
        }

        private static void Ekle(ToolStripMenuItem ust, string baslik, EventHandler tiklama)
        {
            ust.DropDownItems.Add(baslik, null, tiklama);
        }

        /// <summary>
        /// Each call attaches the given new form as an MDI child and shows it, so choosing a menu
        /// item twice opens two copies of that screen.
        /// </summary>
        private void Ac(Form frm)
        {
            frm.MdiParent = this;
            frm.Show();
        }

        // The FrmPass grid row of the member, or null.
        private DataGridViewRow passSatiri(int uyeId)
        {
            // The first row whose UYE_ID cell, converted by DataUtil.zeroOrInt, equals uyeId is
            // returned; any later row with the same ID is never reached.
            foreach (DataGridViewRow row in frmPass.grdPass.Rows)
                if (DataUtil.zeroOrInt(Convert.ToString(row.Cells["UYE_ID"].Value)) == uyeId)
                    return row;
            return null;
        }

        private string passDegeri(int uyeId, string kolon)
        {
            DataGridViewRow row = passSatiri(uyeId);
            // A member with no row gives an empty string rather than null, so the three getters
            // below return "" for that member. Their column names must match the FrmPass grid
            // headers exactly, or the cell lookup fails.
            return row == null ? "" : Convert.ToString(row.Cells[kolon].Value);
        }

        public string getGibUserName(int uyeId) { return passDegeri(uyeId, "GİB Kullanıcı Adı"); }
        public string getGibParola(int uyeId) { return passDegeri(uyeId, "Parola"); }
        public string getGibSifre(int uyeId) { return passDegeri(uyeId, "Şifre"); }
    }
}
