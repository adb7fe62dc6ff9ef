/*
 * A user-maintenance form. On load it fills the member and role combos and builds a ClsForm that
 * ties the toolbar, grid and tabs to the user list query. It then subscribes to ClsForm's save,
 * refresh and delete events. Refresh events load one user into the detail controls through
 * refreshForm, save events copy those controls into a Users object and save it, and delete events
 * run sil. If ClsForm reports an error while being built, the form shows the message and disables
 * the toolbar through CloseMe instead of attaching handlers.
 */
using System;
using System.Windows.Forms;
using Framework.lib;
using Winform.lib;

namespace Sys.Forms
{
    public partial class FrmUsers : Form,IForm
    {
        ClsForm _clsForm;
        public ClsForm clsForm
        {
            get { return _clsForm; }
            set { _clsForm = value; }
        }

        /// <summary>
        /// Backing field for CloseMe; setting CloseMe to true also disables toolStrip1, so no
        /// toolbar action can run afterwards.
        /// </summary>
        bool closeMe;

        public bool CloseMe
        {
            get { return closeMe; }
            set {
                closeMe = value;
                this.toolStrip1.Enabled = !closeMe;
            }
        }
        /// <summary>
        /// FORM kaydedildiğinde fırlatılır
        /// </summary>
        public event EventHandler FormSaved;
        /// <summary>
        /// Raises FormSaved; it is called only from clsForm_OnSave, after Save returns a
        /// non-negative code.
        /// </summary>
        void OnFormSaved()
        {
            if (FormSaved != null)
                FormSaved(this, EventArgs.Empty);
        }

        public FrmUsers()
        {
            InitializeComponent();
        }

        private void FrmUsers_Load(object sender, EventArgs e)
        {
            this.cboUSER_UYE_ID.LoadData(Beyan.Lib.Uye.SelectSql(), false);
            
                     
            this.cboUSER_YETKI_TIP.LoadDataFromEnum(typeof(Sys.Lib.YETKI_TIP), true);


            // When UseSystemPasswordChar is true, WinForms uses the system mask and ignores
            // PasswordChar.
            txtUSER_PASSWORD.textBox.UseSystemPasswordChar = true;
            txtUSER_PASSWORD.textBox.PasswordChar = '*';



            // The hidden txtUSER_ID holds the current record's id: refreshForm writes it, and sil
            // and clsForm_OnSave read it.
            clsForm = new ClsForm(this, this.txtUSER_ID, this.toolStrip1, this.ucGrid1, Sys.Lib.Users.SelectSql(), this.tabControl1,1, "public", AppSettings.MainDB);

            // On a construction error the method returns early, so no event handlers are attached
            // and the grid is not sized.
            if (clsForm.message.HataDurumu == Framework.lib.HATADURUMU.HATAVAR)
            {
                MessageBox.Show(clsForm.message.getMessage());
                this.CloseMe = true;
                return;
            }

            clsForm.SearchButtonVisible = false;
            clsForm.disableRefresh = true;
            clsForm.disableSave = true;
            clsForm.DeleteButtonVisible = true;
            // Handlers are attached before Refresh, so any refresh event it raises reaches
            // clsForm_OnRefresh.
            clsForm.OnSave += new ClsForm.saveEventHandler(clsForm_OnSave);
            clsForm.OnRefresh += new ClsForm.refreshEventHandler(clsForm_OnRefresh);
            clsForm.OnDelete += new ClsForm.refreshEventHandler(clsForm_OnDelete);            
            clsForm.Refresh();
            initGrid();
        }

        void clsForm_OnDelete(object sender, refreshEventArgs e)
        {
            // A negative code from sil sets e.Cancel, which tells ClsForm the delete did not
            // happen.
            int rc = sil();
            if (rc < 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns -1 when no record is selected, when the active-user guard refuses, or when the
        /// delete fails, and returns 0 on success. Example: if SYS_USERS has one row with
        /// USER_AKTIF=1, the count is 1, 1&lt;=1, so the delete is refused even when the selected
        /// user is inactive.
        /// </summary>
        int sil()
        {
            int rc = -1;
            if (this.txtUSER_ID.ValueInt == 0)
            {
                MessageBox.Show("Seçili kayıt yok");
                return rc;
            }

            DBObject nesne = new DBObject(AppSettings.MainDB);

            String sqlSorgu = "SELECT COUNT(*) FROM SYS_USERS WHERE USER_AKTIF=1";
            dataTable sonuc = nesne.dataTable(sqlSorgu);
            if (sonuc.getInt(0, 0)<=1)
            {
                MessageBox.Show("En az bir aktif kullanıcı olmalıdır. Son kaydı silemezsiniz!");
                DataUtil.closeDB(ref nesne);
                return rc;
            }




            // The delete runs inside a transaction. On failure the connection is closed without
            // Commit being called.
            nesne.BeginTransaction("");

            Sys.Lib.Users nesneUsers = new Sys.Lib.Users();
            nesneUsers.ID = this.txtUSER_ID.ValueInt;
            rc = nesneUsers.Delete(nesne);
            if (rc < 0)
            {
                MessageBox.Show("Kayıt silinemedi. " + nesne.Message.getMessage());
                DataUtil.closeDB(ref nesne);
                return rc;
            }
            nesne.Commit("");
            rc = 0;
            DataUtil.closeDB(ref nesne);
            return rc;
        }

        /// <summary>
        /// gridi ayarlar
        /// </summary>
        void initGrid()
        {
            this.ucGrid1.AutoResizeColumns();
        }
        /// <summary>
        /// Refresh eventi
        /// </summary>
        void clsForm_OnRefresh(object sender, refreshEventArgs e)
        {
            refreshForm(e.id);
        }

        /// <summary>
        /// form refresh edilir.  Altdan çağırmak için
        /// </summary>
        /// <param name="idsi">editlenen kaydın ID'si</param>
        public void RefreshForm(int idsi)
        {
            // Public entry point for other code: it also reselects the grid row and switches to
            // the details tab.
            refreshForm(idsi);
            this.clsForm.RefreshNavGridRow(idsi);//grid de eklenen veya editlenen rowu yeniden aktifleştirir
            this.tabControl1.SelectedIndex = 1;//İçeriği Göster
        }

        void refreshForm(int idsi)
        {
            // An id of 0 means there is no record, so the controls are cleared instead of loaded.
            if (idsi == 0)
            {
                clsForm.clearForm(this);
                return;
            }

            DBObject nesne = new DBObject();

            Sys.Lib.Users o = new Sys.Lib.Users();
            o.DB = nesne;
            o.ID = idsi;
            // When SilinmeKontrol returns false, nothing is loaded and the controls keep their
            // previous values.
            if (!ClsForm.SilinmeKontrol(o, this.ucGrid1, idsi))
            {
                DataUtil.closeDB(ref nesne);
                o = null;
                return;
            }
            this.txtUSER_ID.ValueInt = o.ID;
            this.txtUSER_LOGIN_NAME.Text = o.LoginName;
            this.cboUSER_UYE_ID.ValueInt = o.UyeId;
            // The readable password goes into the masked box, so a later save passes it back
            // through SetPass.
            this.txtUSER_PASSWORD.Text = o.GetPassAcik();
            this.chkUSER_AKTIF.ValueInt = o.Aktif;
            this.cboUSER_YETKI_TIP.ValueInt = (int)o.YetkiTip;
            o = null;
            DataUtil.closeDB(ref nesne);
        }

        /// <summary>
        /// form kaydı
        /// </summary>
        void clsForm_OnSave(object sender, saveEventArgs e)
        {
            Sys.Lib.Users nesne = new Sys.Lib.Users();
            nesne.ID = this.txtUSER_ID.ValueInt;
            nesne.LoginName = this.txtUSER_LOGIN_NAME.Text;
            nesne.UyeId = this.cboUSER_UYE_ID.ValueInt;
            nesne.SetPass(this.txtUSER_PASSWORD.Text);
            nesne.Aktif = this.chkUSER_AKTIF.ValueInt;
            // The role is set to ADMIN on every save; the hidden role combo's value is not read
            // here.
            nesne.YetkiTip = Sys.Lib.YETKI_TIP.ADMIN;
            int rc = nesne.Save();
            if (rc >= 0)
            {
                // e.id hands the saved record's id back to ClsForm.
                e.id = nesne.ID;
                OnFormSaved();
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show(nesne.HataMesaji);
            }

            nesne = null;
        }

        /// <summary>
        /// Lets other code start a new record through the same path as the toolbar's New button.
        /// </summary>
        public void Yeni()
        {
            clsForm.New_Click();
        }

    }
}
