/*
 * Shows the login screen, checks the typed user name and password against the user record, and on
 * success stores the user as the current user for the rest of the program. The load handler sets
 * the program-wide startup path, executable name and main database settings before any login
 * attempt can run. The login handler checks the credentials, and the form records the result in
 * Sonuc before it closes. Three failed attempts end the application.
 */
using Beyan.Lib;
using Chilkat;
using Framework.lib;
using Gen.Lib;
using Winform.UserControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace beyan.Forms
{
    public class FrmLogin : Form
    {
        /// <summary>
        /// Counts failed logins on this form instance; it only grows, and the app exits when it
        /// reaches 3.
        /// </summary>
        private int hataSayac;

        private System.ComponentModel.IContainer components;
        private Winform.UserControls.ucTextBox txtUserName;
        private Winform.UserControls.ucTextBox txtPassword;
        private Winform.UserControls.ucButton btnLogin;
        private Winform.UserControls.ucButton btnCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblVer;

        /// <summary>
        /// Stays -1 until a successful login sets it to 1 just before Close, so a caller can read
        /// it after the form closes.
        /// </summary>
        public int Sonuc = -1;

        public FrmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before the user can press a button, so AppSettings.MainDB and the paths are already
        /// set when btnLogin_Click runs.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            lblVer.Text = "Versiyon : " + Beyan.Lib.Versiyon.TamVersiyon;
            if (System.IO.Directory.Exists(@"d:\dev\beyan"))
                AppParams.DebugMode = true;
            AppSettings.OdaPath = Application.StartupPath;
            AppSettings.ExeFile = "beyan.exe";
            txtUserName.Label.ForeColor = Color.White;
            txtPassword.Label.ForeColor = Color.White;
            txtPassword.textBox.UseSystemPasswordChar = true;
            txtPassword.textBox.PasswordChar = '*';
            DBConnectParams cp = AppParams.GetMainDBWebPosUser();
            AppSettings.MainDB = cp;
            if (AppParams.DebugMode)
            {
                txtPassword.Text = "123";
                txtUserName.Text = "Admin";
                btnLogin_Click(null, null);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Checks in order: the user exists (ID &gt; 0), the password matches GetPassAcik(), then
        /// the user is active (Aktif != 0). An unknown user and a wrong password get the same
        /// message. So the inactive-user message only appears after the credentials have matched.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            Sys.Lib.Users user = new Sys.Lib.Users();
            user.FindByLoginName(txtUserName.Text);
            if (user.ID <= 0)
            {
                MessageBox.Show("Hatalı kullanıcı adı ya da şifre");
            }
            else if (user.Password == null || user.GetPassAcik() != txtPassword.Text)
            {
                MessageBox.Show("Hatalı kullanıcı adı ya da şifre");
            }
            else if (user.Aktif == 0)
            {
                MessageBox.Show("Silinmiş ya da geçersiz kullanıcı");
            }
            else
            {
                Sonuc = 1;
                AppParams.CurrentUser = user;
                // The permissions user is loaded by the same ID, so AppParams.CurrentUser and
                // Framework.yetki.User.CurrentUser refer to one account.
                Framework.yetki.User.CurrentUser = new Framework.yetki.User();
                Framework.yetki.User.CurrentUser.Load(user.ID);
                Close();
                return;
            }

            // Every failed branch ends here. For example, the third wrong attempt makes hataSayac
            // 3, and the app exits after the message.
            Sonuc = -1;
            user = null;
            hataSayac++;
            if (hataSayac == 3)
            {
                MessageBox.Show("Çok fazla hatalı giriş denemesi");
                Application.Exit();
            }

            // Only the password is cleared, so the user name stays for the next try.
            txtPassword.Text = "";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.txtUserName = new Winform.UserControls.ucTextBox();
            this.txtPassword = new Winform.UserControls.ucTextBox();
            this.btnLogin = new Winform.UserControls.ucButton();
            this.btnCancel = new Winform.UserControls.ucButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblVer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtUserName
            // 
            this.txtUserName.AddValue = "";
            this.txtUserName.AutoClear = true;
            this.txtUserName.BackColor = System.Drawing.Color.Black;
            this.txtUserName.ClassField = null;
            this.txtUserName.DataField = null;
            this.txtUserName.DataTable = null;
            this.txtUserName.DecimalMod = false;
            this.txtUserName.DontRefresh = false;
            this.txtUserName.DontSave = false;
            this.txtUserName.ErrorString = null;
            this.txtUserName.height = 20;
            this.txtUserName.Key = null;
            this.txtUserName.LabelText = "Kullanıcı Adı";
            this.txtUserName.LabelVisible = true;
            this.txtUserName.LabelWidth = 80;
            this.txtUserName.Location = new System.Drawing.Point(408, 375);
            this.txtUserName.Mandatory = false;
            this.txtUserName.MaxLength = 32767;
            this.txtUserName.MultiLine = false;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = false;
            this.txtUserName.Size = new System.Drawing.Size(218, 20);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUserName.ValueData = "";
            this.txtUserName.ValueDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtUserName.ValueDefault = null;
            this.txtUserName.ValueInt = 0;
            this.txtUserName.ValueSql = "null";
            this.txtUserName.ValueText = "";
            this.txtUserName.width = 100;
            // 
            // txtPassword
            // 
            this.txtPassword.AddValue = "";
            this.txtPassword.AutoClear = true;
            this.txtPassword.BackColor = System.Drawing.Color.Black;
            this.txtPassword.ClassField = null;
            this.txtPassword.DataField = null;
            this.txtPassword.DataTable = null;
            this.txtPassword.DecimalMod = false;
            this.txtPassword.DontRefresh = false;
            this.txtPassword.DontSave = false;
            this.txtPassword.ErrorString = null;
            this.txtPassword.height = 20;
            this.txtPassword.Key = null;
            this.txtPassword.LabelText = "Şifre";
            this.txtPassword.LabelVisible = true;
            this.txtPassword.LabelWidth = 80;
            this.txtPassword.Location = new System.Drawing.Point(408, 401);
            this.txtPassword.Mandatory = false;
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.MultiLine = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ReadOnly = false;
            this.txtPassword.Size = new System.Drawing.Size(218, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.ValueData = "";
            this.txtPassword.ValueDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPassword.ValueDefault = null;
            this.txtPassword.ValueInt = 0;
            this.txtPassword.ValueSql = "null";
            this.txtPassword.ValueText = "";
            this.txtPassword.width = 100;
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogin.BackgroundImage")));
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.btnLogin.ForeColor = System.Drawing.Color.Black;
            this.btnLogin.Location = new System.Drawing.Point(538, 427);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(88, 23);
            this.btnLogin.Style = Winform.UserControls.ucButton.ButtonStyle.Flat;
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Giriş";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(408, 427);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.Style = Winform.UserControls.ucButton.ButtonStyle.Flat;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Vazgeç";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(635, 417);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // lblVer
            // 
            this.lblVer.AutoSize = true;
            this.lblVer.ForeColor = System.Drawing.Color.White;
            this.lblVer.Location = new System.Drawing.Point(2, 431);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(92, 13);
            this.lblVer.TabIndex = 5;
            this.lblVer.Text = "Geçerli Versiyon : ";
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(638, 467);
            this.ControlBox = false;
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLogin";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Beyanname Giriş";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
