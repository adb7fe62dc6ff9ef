/// <summary>
/// parametreler formunu açar.
/// </summary>
using System;
using System.Windows.Forms;
using Framework.lib;

namespace Winform.forms
{
    public partial class FrmServerParameters : Form
    {
        /// <summary>
        /// Only builds the controls; fields are filled from AppSettings when the form loads.
        /// </summary>
        public FrmServerParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the folder browser and copies its SelectedPath into the DB server box, without
        /// checking the dialog result.
        /// </summary>
        private void btnOdaPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            txtDBServer.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// The check box ends up ticked only when AppSettings.Edys equals 1; any other value leaves
        /// it off.
        /// </summary>
        private void FrmParameters_Load(object sender, EventArgs e)
        {
            txtDBServer.Text = AppSettings.DBServer;
            txtDBName.Text = AppSettings.MainDB.DBName; 
            chkEDYS.Checked = false;
            if (AppSettings.Edys == 1)
                chkEDYS.Checked = true;


        }

        /// <summary>
        /// The database name is saved under the "dbpath" key, and EDYS is stored as "1" or "0".
        /// AppSettings.Clear runs only after all three writes, and MainDB.DBName is then set
        /// straight from the box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            AppSettings.SaveConfigValue("DBServer", txtDBServer.Text, ""); 
            AppSettings.SaveConfigValue("dbpath", txtDBName.Text, "");
            string val = "0";
            if (chkEDYS.Checked)
                val = "1";
            AppSettings.SaveConfigValue("EDYS", val, "");
            AppSettings.Clear();
            AppSettings.MainDB.DBName = txtDBName.Text;
            MessageBox.Show("Kayıt yapıldı");
        }
	}
}
