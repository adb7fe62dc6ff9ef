/*
 * Lays out a fixed-size login dialog in which Enter triggers login and Escape cancels. The caller
 * reads IsSuccess after the form closes. It is true only after a login that reached an active
 * user. The form also closes with IsSuccess false on cancel or after the third failed attempt.
 */
using System;
using System.Windows.Forms;
using Framework.lib;
using Framework.yetki;
using Winform.UserControls;

namespace Winform.yetki
{
	/// <summary>
	/// Program user login: the user name and password open a connection to the main database as that
	/// SQL login (password coded with User.SifreKodlaCozSql, as FrmSifreDegistir sets it), then the
	/// user must be an active row of SYS_USERS. Success sets AppSettings.MainDB and User.CurrentUser.
	/// </summary>
	public class frmLogin : Form
	{
		public bool IsSuccess = false;
		private int hataSayac;
		private ucTextBox txtUserName;
		private ucTextBox txtPassword;
		private ucButton btnLogin;
		private ucButton btnCancel;
		private Label lblVer;

		public frmLogin(string ver)
		{
			txtUserName = new ucTextBox();
			txtPassword = new ucTextBox();
			btnLogin = new ucButton();
			btnCancel = new ucButton();
			lblVer = new Label();

			txtUserName.LabelText = "Kullanıcı Adı";
			txtUserName.LabelWidth = 80;
			txtUserName.SetBounds(12, 12, 260, 20);
			txtPassword.LabelText = "Şifre";
			txtPassword.LabelWidth = 80;
			txtPassword.SetBounds(12, 38, 260, 20);
			txtPassword.textBox.PasswordChar = '*';
			btnLogin.Text = "Giriş";
			btnLogin.SetBounds(116, 68, 75, 23);
			btnLogin.Click += new EventHandler(btnLogin_Click);
			btnCancel.Text = "Vazgeç";
			btnCancel.SetBounds(197, 68, 75, 23);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			lblVer.Text = "Versiyon : " + ver;
			lblVer.SetBounds(12, 72, 100, 20);

			Controls.AddRange(new Control[] { txtUserName, txtPassword, btnLogin, btnCancel, lblVer });
			AcceptButton = btnLogin;
			CancelButton = btnCancel;
			Text = "Kullanıcı Girişi";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new System.Drawing.Size(284, 100);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			IsSuccess = false;
			Close();
		}

		private void btnLogin_Click(object sender, EventArgs e)
		{
			// The trial parameters copy server, database, provider and pool size from the current
			// main database settings and take only the credentials from the form.
			DBConnectParams cp = new DBConnectParams();
			cp.Server = AppSettings.MainDB.Server;
			cp.DBName = AppSettings.MainDB.DBName;
			cp.ProviderType = AppSettings.MainDB.ProviderType;
			cp.MaxPoolSize = AppSettings.MainDB.MaxPoolSize;
			cp.UserName = txtUserName.Text;
			cp.Password = User.SifreKodlaCozSql(txtPassword.Text, 0);

			DBObject db = new DBObject(cp);
			if (DBObject.ConnectionIsOpen(db))
			{
				User user = new User();
				user.DB = db;
				user.FindByName(txtUserName.Text);
				// An ID of zero or less is taken as no such user. That case, an inactive user and
				// a connection that does not open all fall through to the same closing and
				// counting steps below.
				if (user.ID <= 0)
					MessageBox.Show("Hatalı kullanıcı adı ya da şifre");
				else if (user.Aktif == 0)
					MessageBox.Show("Silinmiş ya da geçersiz kullanıcı");
				else
				{
					// On success the checking connection is closed and detached from the user
					// before cp, carrying the coded password, becomes the main database settings.
					// The user object keeps the password as typed, not the coded one.
					DataUtil.closeDB(ref db);
					user.DB = null;
					user.Password = txtPassword.Text;
					AppSettings.MainDB = cp;
					DBObject.dbGen = null;
					User.CurrentUser = user;
					IsSuccess = true;
					Close();
					return;
				}
			}
			else
				MessageBox.Show("Hatalı kullanıcı adı ya da şifre");
			DataUtil.closeDB(ref db);

			hataSayac++;
			// Every kind of failure counts, including a correct password for an inactive user. The
			// count is not reset while the form is open, so the third failure closes it with
			// IsSuccess still false.
			if (hataSayac == 3)
			{
				MessageBox.Show("Çok fazla hatalı giriş denemesi");
				Close();
			}
			txtPassword.Text = "";
		}
	}
}
