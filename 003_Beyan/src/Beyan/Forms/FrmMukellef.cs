/*
 * Lists records in a grid and edits one at a time on a detail tab, with a ClsForm object tying the
 * grid, toolbar and tab control together. The Load handler builds that ClsForm and subscribes to
 * its refresh, save and delete events; those handlers copy a Lib.Mukellef into the fields, write
 * the fields back inside a transaction, or refuse deletion while BEY_SORGU or BEY_SOZLESME rows
 * still point at the record. Choosing a province reloads the district and VD combos. Yeni and
 * RefreshForm dereference clsForm, so they work only after Load has succeeded.
 */
using System;
using System.Windows.Forms;
using Framework;
using Framework.lib;
using Winform;
using Winform.lib;
using Winform.UserControls;

namespace Beyan.Forms 
{
    public partial class FrmMukellef : Form, IForm 
    {


        /// <summary>
        /// Stays null until FrmMukellef_Load assigns it, and it keeps the instance even when
        /// construction reports an error.
        /// </summary>
        private ClsForm _clsForm;
        public ClsForm clsForm { set { _clsForm = value; } get { return _clsForm; } }
        
    	/// <summary>
    	/// Setting this to true also disables the toolbar; Load does so when ClsForm reports an
    	/// error.
    	/// </summary>
    	public bool CloseMe
		{
			set
			{
                this.closeMe = value;
				this.toolStrip1.Enabled = !closeMe;
			}
			get { return closeMe; }
		}
        private bool closeMe = false;

		public event System.EventHandler FormSaved;
        
        
		/// <summary>
		/// Raised only after the save transaction in clsForm_OnSave has committed.
		/// </summary>
		private void OnFormSaved()
		{
			if (FormSaved != null)
				FormSaved(this, EventArgs.Empty);
		}

        public FrmMukellef() {
            InitializeComponent();            
        }

        private void FrmMukellef_Load(object sender, EventArgs e) {

            // Only these two combos are filled here; district and VD stay empty until
            // cboMKL_IL_KOD_SelectedIndexChanged runs.
            cboMKL_UYE_ID.LoadData(Lib.Uye.SelectSql(), true);
            cboMKL_IL_KOD.LoadData(Gen.Lib.GenIl.SelectSql(), true);

            clsForm = new ClsForm(this, this.txtMKL_ID, toolStrip1, ucGrid1, Beyan.Lib.Mukellef.SelectSql(), tabControl1, 1, "public", AppSettings.MainDB);
            // On failure the event handlers are never attached and the grid is never refreshed, so
            // the form stays inert.
            if (clsForm.message.HataDurumu == HATADURUMU.HATAVAR) {
                MessageBox.Show(clsForm.message.getMessage());
                CloseMe = true;
                return;
            }

            clsForm.SearchButtonVisible = false;
            clsForm.disableRefresh = true;
            clsForm.disableSave = true;

            clsForm.DeleteButtonVisible = true;
            clsForm.OnSave += new ClsForm.saveEventHandler(clsForm_OnSave);
            clsForm.OnRefresh += new ClsForm.refreshEventHandler(clsForm_OnRefresh);
            clsForm.OnDelete += new ClsForm.refreshEventHandler(clsForm_OnDelete);
            // Called after the handlers are attached, so its refresh events reach
            // clsForm_OnRefresh.
            clsForm.Refresh();
            initGrid();            
            
        }
		private void clsForm_OnDelete(object sender, refreshEventArgs e)
		{
            // A negative result cancels ClsForm's own delete handling.
            int silmeDurum = sil();
            if (silmeDurum < 0) e.Cancel = true;            
		}

        /// <summary>
        /// Returns -1 if no record is selected, if dependent rows exist, or if Delete fails, and 0
        /// after a commit. For example, ID 5 with two BEY_SORGU rows shows a message and returns
        /// -1.
        /// </summary>
        private int sil()
        {
            int result = -1;
            if (txtMKL_ID.ValueInt == 0)
            {
                MessageBox.Show("Seçili kayıt yok");
                return result;
            }

            Framework.lib.DBObject db = new Framework.lib.DBObject(Framework.lib.AppSettings.MainDB);
           
            string sql = "SELECT COUNT(*) FROM BEY_SORGU WHERE SORGU_MKL_ID = " + txtMKL_ID.ValueInt;
            Framework.lib.dataTable dt = db.dataTable(sql);            
            if (dt.getInt(0,0)>0)
            {
                MessageBox.Show("Bu mükellefe ait sorgu kayıtları mevcut olduğu için silinemez!");

            }
            else 
            {
                sql = "SELECT COUNT(*) FROM BEY_SOZLESME WHERE SOZ_MKL_ID = " + txtMKL_ID.ValueInt;
                dt = db.dataTable(sql);            
                if (dt.getInt(0,0)>0)
                {
                    MessageBox.Show("Bu mükellefe ait tanımlı sözleşme kayıtları mevcut olduğu için silinemez!");

                }
                else 
                {
                    // The transaction opens only after both count checks pass. On a failed Delete
                    // the connection is closed without a commit.
                    db.BeginTransaction("");
                    
                    Lib.Mukellef b = new Lib.Mukellef();
                    b.ID = txtMKL_ID.ValueInt;
                    result = b.Delete(db);
                            
                    if (result < 0)
                    {
                        MessageBox.Show("Kayıt silinemedi. "+ db.Message.getMessage());
                        DataUtil.closeDB(ref db);
                        return result;
                    }
                    db.Commit("");
                    result = 0;
                }
            }
		
            DataUtil.closeDB(ref db);
            return result;
        }


        private void initGrid() {
            ucGrid1.AutoResizeColumns();            
        }

        private void clsForm_OnRefresh(object sender, refreshEventArgs e) {
            refreshForm(e.id);
        }

        /// <summary>
        /// Loads the record, syncs the grid row and switches to the detail tab at index 1.
        /// </summary>
        public void RefreshForm(int idsi)
        {
            refreshForm(idsi);
            clsForm.RefreshNavGridRow(idsi);
            this.tabControl1.SelectedIndex = 1;
        }
        private void refreshForm(int idsi) {
            // An ID of 0 means no record, so the fields are cleared instead of loaded.
            if (idsi == 0) {
                clsForm.clearForm(this);
                return; 
            }

            DBObject db = new DBObject();
            Lib.Mukellef mukellef = new Lib.Mukellef();
            mukellef.DB = db;
            mukellef.ID = idsi;
            
            // If the check fails, no field is filled, so the previous values remain on screen.
            if (!ClsForm.SilinmeKontrol(mukellef, ucGrid1, idsi)) {
                DataUtil.closeDB(ref db);
                mukellef = null;
                return;
            }



            txtMKL_ID.ValueInt = mukellef.ID;
            cboMKL_UYE_ID.ValueInt = mukellef.UyeId;
            txtMKL_VD_NO.Text = mukellef.VdNo;
            txtMKL_UNVAN.Text = mukellef.Unvan;
            txtMKL_TC_KIMLIK_NO.Text = mukellef.TcKimlikNo;
            txtMKL_SGK_NO.Text = mukellef.SgkNo;
            txtMKL_GSM.Text = mukellef.Gsm;
            txtMKL_TEL.Text = mukellef.Tel;
            txtMKL_EPOSTA.Text = mukellef.Eposta;
            txtMKL_ADRES.Text = mukellef.Adres;
            // The district and VD lists come from the province in
            // cboMKL_IL_KOD_SelectedIndexChanged, so the province is assigned before their
            // SelectedValue.
            cboMKL_IL_KOD.ValueData = mukellef.IlKod;
            cboMKL_ILCE_KOD.SelectedValue = mukellef.IlceKod.ToString(); 
            cboMKL_VD_KOD.SelectedValue  = mukellef.VdKod.ToString();
            this.txtMKL_PK.Text = mukellef.Pk;

            mukellef = null;
            DataUtil.closeDB(ref db);
        }


        private void clsForm_OnSave(object sender, saveEventArgs e)
		{
			// Both fields empty cancels the save; either one alone is enough.
			if(txtMKL_TC_KIMLIK_NO.Text == "" && txtMKL_VD_NO.Text == "")
			{
				e.Cancel = true;
				MessageBox.Show("Vergi No ya da T.C. Kimlik alanlarından biri dolu olmalıdır.");
				return;
			}


			Lib.Mukellef mukellef = new Lib.Mukellef();
			mukellef.ID = txtMKL_ID.ValueInt;
			mukellef.UyeId = cboMKL_UYE_ID.ValueInt;
			mukellef.VdKod = cboMKL_VD_KOD.ValueData;
			mukellef.VdNo = txtMKL_VD_NO.Text;
			mukellef.Unvan = txtMKL_UNVAN.Text;
			mukellef.TcKimlikNo = txtMKL_TC_KIMLIK_NO.Text;
			mukellef.SgkNo = txtMKL_SGK_NO.Text;
			mukellef.Gsm = txtMKL_GSM.Text;
			mukellef.Tel = txtMKL_TEL.Text;
			mukellef.Eposta = txtMKL_EPOSTA.Text;
			mukellef.Adres = txtMKL_ADRES.Text;
            mukellef.IlceKod = cboMKL_ILCE_KOD.ValueData;
			mukellef.IlKod = cboMKL_IL_KOD.ValueData;
			mukellef.Pk = this.txtMKL_PK.Text;
		
            // On success the commit happens first, then e.id receives mukellef.ID as read after
            // save. On failure nothing is committed and the connection is just closed.
            Framework.lib.DBObject adb = new DBObject(Framework.lib.AppSettings.MainDB);
            adb.TimeOut = 100;
            adb.BeginTransaction("");
        
            int saveResult = mukellef.save(adb);
            if (saveResult >= 0)
            {
                adb.Commit("");
                e.id = mukellef.ID;
                OnFormSaved();                
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show(mukellef.HataMesaji);
            }

            Framework.lib.DBObject.CloseDB(ref adb);
			mukellef=null;
		}

		public void Yeni()
		{
			clsForm.New_Click();
		}


        /// <summary>
        /// Both dependent combos are filtered by the newly chosen province's ValueData.
        /// </summary>
        private void cboMKL_IL_KOD_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboMKL_ILCE_KOD.LoadData(Gen.Lib.Ilce.SelectSql(cboMKL_IL_KOD.ValueData), true);
            cboMKL_VD_KOD.LoadData(Beyan.Lib.Vd.SelectSql(cboMKL_IL_KOD.ValueData), true);
        }

        private void btnSozlesme_Click(object sender, EventArgs e)
        {
            // Passes the current ID, which is 0 when no record is loaded, and opens under the same
            // MDI parent.
            FrmSozlesme f = new FrmSozlesme(this.txtMKL_ID.ValueInt);
            f.MdiParent = MdiParent;
            f.Show();
        }

    }
}
