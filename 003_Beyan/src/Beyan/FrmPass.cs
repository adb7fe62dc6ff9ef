/*
 * Shows the query passwords in a grid built from Uye.SifreSql, with only the Parola and Şifre
 * columns left editable. A right-click on the bottom label triggers a database update after
 * confirmation.
 */
using System;
using System.Windows.Forms;
using Winform;
using Winform.lib;
using Framework;
using Framework.lib;
using Beyan.Lib;

namespace beyan
{
    public partial class FrmPass : Form
    {
        public FrmPass()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(FrmPass_FormClosing);
        }

        void FrmPass_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FrmPass_Load(object sender, EventArgs e)
        {
            String Sql = Uye.SifreSql();
            Framework.lib.dataTable grdDataTable = DBObject.DB.dataTable(Sql);
            grdPass.RefreshGrid(grdDataTable);
            grdPass.SetUpdateMode();

            // Ad, Soyad and the GİB user name are locked, while Parola and Şifre are explicitly
            // set writable.
            grdPass.ColumnReadOnly("Ad", true);
            grdPass.ColumnReadOnly("Soyad", true);
            grdPass.ColumnReadOnly("GİB Kullanıcı Adı", true);
            grdPass.ColumnReadOnly("Parola", false);
            grdPass.ColumnReadOnly("Şifre", false);
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void label2_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click reaches the confirmation, and any other button does nothing.
            if (e.Button == MouseButtons.Right)
            {
                if (!WinUtil.DevamOnayi("DB Güncellemesi yapılsın mı?"))
                    return;

                // The version is fixed at 2, 4 before being passed to FrmVer.dbVersiyonGuncelle,
                // and the closing message appears once that call returns.
                Beyan.Lib.Versiyon v = new Beyan.Lib.Versiyon();
                v.SetVer(2, 4);
                beyan.Forms.FrmVer.dbVersiyonGuncelle(v);
                MessageBox.Show("İşlem sona erdi");
            }
        }
    }
}
