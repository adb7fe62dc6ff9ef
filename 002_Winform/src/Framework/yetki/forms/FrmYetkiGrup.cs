/*
 * Edits permission groups through a ClsForm that drives the toolbar, the list grid and the tabs.
 * On load it fills the room combo and builds the ClsForm. Unless the ClsForm reports an error, it
 * hooks OnRefresh to copy a Grup into the fields and OnSave to copy the fields back and save them.
 */
using System;
using System.Windows.Forms;
using Winform.lib;
using Framework.yetki.baseLib;
using Framework.lib;

namespace Framework.yetki.forms
{
    public partial class FrmYetkiGrup : Form, IForm
    {
        #region IForm Members
        private ClsForm _clsForm;
        public ClsForm clsForm
        {
            get { return _clsForm; }
            set { _clsForm = value; }
        }
        #endregion

        private bool closeMe = false;

        public bool CloseMe
        {            
            get { return closeMe; }
            set 
            {
                closeMe = value;
                toolStrip1.Enabled = !closeMe;                
            }
        }
        
        public FrmYetkiGrup()
        {
            InitializeComponent();
        }

        private void FrmGrup_Load(object sender, EventArgs e)
        {            
            // The combo is filled before clsForm.Refresh, so it already holds its items when
            // OnRefresh sets ValueInt.
            cboGRUP_ODA_ID.LoadData(new Oda(), false);
           
            clsForm = new ClsForm(this, txtGRUP_ID, toolStrip1, ucGrid1, GrupBase.SelectSql(), tabControl1, 1, "public", AppSettings.MainDB);
            if (clsForm.message.HataDurumu == HATADURUMU.HATAVAR)
            {
                MessageBox.Show(clsForm.message.getMessage());
                // On error the events stay unhooked and the toolbar is disabled.
                CloseMe = true;
                return;
            }
            
            clsForm.SearchButtonVisible = false;

            clsForm.OnSave += clsForm_OnSave;
            clsForm.OnRefresh += clsForm_OnRefresh;

            clsForm.Refresh();
            
            initGrid();
        }


        void initGrid()
        {
           // Index 1 must exist among the columns of the GrupBase.SelectSql result.
           ucGrid1.Columns[1].Width = 250;                      
        }

        void clsForm_OnRefresh(object sender, refreshEventArgs e)
        {
            // An id of 0 clears the details instead of loading a row.
            if (e.id == 0)
            {
                clsForm.clearForm(this);
                return;
            }

            Grup grup = new Grup();
            grup.ID = e.id;
            // When SilinmeKontrol returns false, the fields keep their previous values.
            if (!ClsForm.SilinmeKontrol(grup, ucGrid1, e.id))
            {
                grup = null;
                return;
            }

            txtGRUP_ID.ValueInt = grup.ID;
            cboGRUP_ODA_ID.ValueInt = grup.OdaId;
            txtGRUP_ADI.Text = grup.Adi;            

            grup = null;
        }



        void clsForm_OnSave(object sender, saveEventArgs e)
        {
            Grup grup = new Grup();

            grup.ID = txtGRUP_ID.ValueInt;
            grup.OdaId = cboGRUP_ODA_ID.ValueInt;
            grup.Adi = txtGRUP_ADI.Text;
           

            int result = grup.Save();
            // Zero or more counts as success and returns grup.ID through e.id; a negative result
            // cancels the save and shows the Grup's message.
            if (result >= 0)
            {
                e.id = grup.ID;
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show( grup.Message.getMessage());
            }

            grup = null;
        }

    }
}
