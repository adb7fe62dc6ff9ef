/*
 * Runs the login dialog modally first, and starts MainForm's message loop only if the dialog's
 * Sonuc is not negative.
 */
using System;
using System.Windows.Forms;
using Beyan.Lib;

namespace beyan
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            beyan.Forms.FrmLogin frm = new beyan.Forms.FrmLogin();
            frm.ShowDialog();

            // A negative Sonuc ends the program before any main window exists.
            if (frm.Sonuc < 0)
            {
                Application.Exit();
                return;
            }
            MainForm main = new MainForm();
            main.Show();
            Application.Run(main);
        }
    }
}
