/*
 * Shows an error in a top-most window: the constructor only stores the title, header and message,
 * and Load copies them into the caption, header label and read-only text box.
 */
using System;
using System.Windows.Forms;

namespace beyan.Forms
{
    public partial class FrmHataMesaj : Form
    {
        String baslik, mesaj, araYazi;

        public FrmHataMesaj(String Baslik, String AraYazi, String Mesaj)
        {
            InitializeComponent();
            baslik = Baslik;
            mesaj = Mesaj;
            araYazi = AraYazi;
        }

        private void FrmHataMesaj_Load(object sender, EventArgs e)
        {
            this.Text = baslik;
            lblHeader.Text = araYazi;
            textBox1.Text = mesaj;
        }
    }
}
