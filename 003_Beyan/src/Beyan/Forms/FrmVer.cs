/*
 * Checks whether a newer program or database version exists and either offers to download the
 * program update or upgrades the database in place. GuncellemeVarmi compares the current and
 * latest versions from a Versiyon object. When only the database is behind, it calls
 * dbVersiyonGuncelle, which first backs up the database file and restores that backup if the
 * upgrade fails. When the program is behind, the Load handler shows a start button. Guncelle
 * downloads the updater and its archive through Http.downloadFile, starts the updater and exits.
 */
using Beyan.Lib;
using Framework.lib;
using Gen.Lib;
using Winform.UserControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
namespace beyan.Forms
{
    public class FrmVer : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMesaj;
        private System.Windows.Forms.Button btnStart;

        public FrmVer()
        {
            InitializeComponent();
        }

        private void FrmVer_Load(object sender, EventArgs e)
        {
            if (GuncellemeVarmi())
            {
                lblMesaj.Text = "Güncelleme bulundu. Başlatmak için butona basınız...";
                btnStart.Visible = true;
            }
            else
            {
                lblMesaj.Text = "Güncelleme bulunamadı...";
                btnStart.Visible = false;
            }
        }
        /// <summary>
        /// Static, so it can run without showing the form. It returns true only when SonProgVer
        /// &gt; ProgVer. A database-only upgrade happens as a side effect, and the method then
        /// still returns false.
        /// </summary>
        public static bool GuncellemeVarmi()
        {
            Versiyon ver = new Versiyon();
            // The error is only shown; the version comparison still runs on whatever values
            // Versiyon holds.
            if (ver.HataMesaji != "")
            {
                MessageBox.Show("Versiyon güncelleme bilgisine ulaşılamıyor : " + "\r\n" + ver.HataMesaji);
            }
            if (ver.SonProgVer > ver.ProgVer)
            {
                return true;
            }
            else
            {
                // The database is upgraded only when the program is already at the latest version.
                if (ver.SonDBVer > ver.DBVer && ver.SonProgVer == ver.ProgVer)
                    dbVersiyonGuncelle(ver);
            }
            ver = null;
            return false;
        }
        /// <summary>
        /// Returns false if the backup copy fails, and the database is then left untouched.
        /// Otherwise it returns the result of the last file operation.
        /// </summary>
        public static bool dbVersiyonGuncelle(Versiyon ver)
        {
            // The shared connection is closed so the database file can be copied.
            DBObject.CloseDB(ref DBObject.dbGen);
            DBObject.dbGen = null;
            FileUtil fu = new FileUtil();
            string yedek = AppSettings.MainDB.DBName;
            // The backup name inserts year, month, day, hour and minute before ".accdb" with no
            // zero padding, so month 3 adds "3", not "03".
            yedek = yedek.Replace(".accdb", DateTime.Now.Year.ToString() +
                DateTime.Now.Month + DateTime.Now.Day.ToString() +
                DateTime.Now.Hour + DateTime.Now.Minute.ToString() + ".accdb");

            bool Ok = fu.CopyFile(AppSettings.MainDB.DBName, yedek);
            if (!Ok)
            {
                MessageBox.Show("Data dosyasının yedeği alınamadı. " + fu.Message.getMessage());
                return false;
            }
            int Sonuc = ver.UpdateDBVer(ver.DBVer, ver.SonDBVer);
            // Closed again after the upgrade so the file can be deleted and replaced if a restore
            // is needed.
            DBObject.CloseDB(ref DBObject.dbGen);
            // On failure the backup is also copied with a "sorunlu" prefix in the same folder.
            // Then the main file is deleted and the backup copied back over it.
            if (Sonuc < 0)
            {
                Ok = fu.CopyFile(yedek, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(yedek), "sorunlu" + System.IO.Path.GetFileName(yedek)));
                if (Ok)
                {
                    Sonuc = fu.DeleteFile(AppSettings.MainDB.DBName);
                    if (Sonuc >= 0)
                    {
                        Ok = fu.CopyFile(yedek, AppSettings.MainDB.DBName);
                    }
                }

            }
            return Ok;

        }
        /// <summary>
        /// The archive is downloaded only if the updater download succeeded. Both files go into the
        /// startup folder, which is where Process.Start looks for the updater.
        /// </summary>
        public void Guncelle()
        {

            bool Ok = false;
            Ok = Http.downloadFile(Application.StartupPath, "BeyanUpdate.exe", "http://www.updates.example/prog/BeyanUpdate.exe");
            if (Ok)
                Ok = Http.downloadFile(Application.StartupPath, "beyan_upd.zip", "http://www.updates.example/prog/beyan_upd.zip");

            if (Ok)
            {
                Process.Start(Application.StartupPath + @"\BeyanUpdate.exe");
                Application.Exit();
                Close();
            }
            else
            {
                lblMesaj.Text = "İşlem hatalar sebebiyle yapılamadı";
            }
        }

        /// <summary>
        /// Disables the button so a second click cannot start another download.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            lblMesaj.Text = "Dosyalar indirilirken bekleyiniz...";
            btnStart.Enabled = false;
            Guncelle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMesaj = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMesaj
            // 
            this.lblMesaj.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMesaj.Location = new System.Drawing.Point(12, 37);
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.Size = new System.Drawing.Size(600, 120);
            this.lblMesaj.TabIndex = 3;
            this.lblMesaj.Text = "...";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(209, 179);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(189, 75);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Güncelleme Dosyalarını İndir";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // FrmVer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 280);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblMesaj);
            this.Name = "FrmVer";
            this.Text = "Versiyon Güncelle";
            this.Load += new System.EventHandler(this.FrmVer_Load);
            this.ResumeLayout(false);
        }
    }
}
