/*
 * Changes a SQL Server login password from a form. Load masks the three password boxes, fills the
 * user list, selects the signed-in user, and locks the list without the add permission. Save
 * checks that the new entries match and encode to a non-empty value. For the signed-in user it
 * also checks the old password. sifreDegistir then runs sp_password and, for the own account,
 * updates the stored session password.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Winform.lib;
using Framework.lib;
using Framework.yetki;
using Framework.yetki.baseLib;

namespace Winform.yetki
{
	/// <summary>
	/// Summary description for FrmSifreDegistir.
	/// </summary>
	public class FrmSifreDegistir : System.Windows.Forms.Form,IForm
	{
		#region IForm

		Winform.lib.ClsForm _clsForm;

        public Winform.lib.ClsForm clsForm
        {

            get { return _clsForm; }

            set { _clsForm = value; }

        }

		private bool closeMe = false;

		public bool CloseMe
		{
			get { return closeMe; }

			set { closeMe = value;
				// While CloseMe is true the toolbar, and with it Save, is disabled.
				toolStrip1.Enabled=!closeMe;
			}

		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private Winform.UserControls.ucTextBox txtEskiSifre;
		private Winform.UserControls.ucTextBox txtYeniSifre1;
		private Winform.UserControls.ucTextBox txtYeniSifre2;
		private System.Windows.Forms.ToolStripButton btnSave;
		private Winform.UserControls.ucComboBox cboUser;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmSifreDegistir()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSifreDegistir));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.txtEskiSifre = new Winform.UserControls.ucTextBox();
			this.txtYeniSifre1 = new Winform.UserControls.ucTextBox();
			this.txtYeniSifre2 = new Winform.UserControls.ucTextBox();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			this.cboUser = new Winform.UserControls.ucComboBox();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(449, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// txtEskiSifre
			// 
			this.txtEskiSifre.AddValue = null;
			this.txtEskiSifre.AutoClear = true;
			this.txtEskiSifre.ClassField = null;
			this.txtEskiSifre.DataField = null;
			this.txtEskiSifre.DataTable = null;
			this.txtEskiSifre.DecimalMod = false;
			this.txtEskiSifre.DontRefresh = false;
			this.txtEskiSifre.DontSave = false;
			this.txtEskiSifre.ErrorString = null;
			this.txtEskiSifre.height = 20;
			this.txtEskiSifre.Key = null;
			this.txtEskiSifre.LabelText = "Eski Şifre";
			this.txtEskiSifre.LabelVisible = true;
			this.txtEskiSifre.LabelWidth = 100;
			this.txtEskiSifre.Location = new System.Drawing.Point(95, 76);
			this.txtEskiSifre.Mandatory = false;
			this.txtEskiSifre.MaxLength = 32767;
			this.txtEskiSifre.MultiLine = false;
			this.txtEskiSifre.Name = "txtEskiSifre";
			this.txtEskiSifre.ReadOnly = false;
			this.txtEskiSifre.Size = new System.Drawing.Size(268, 20);
			this.txtEskiSifre.TabIndex = 1;
			this.txtEskiSifre.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtEskiSifre.ValueData = "";
			this.txtEskiSifre.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtEskiSifre.ValueDefault = null;
			this.txtEskiSifre.ValueInt = 0;
			this.txtEskiSifre.ValueSql = "null";
			this.txtEskiSifre.ValueText = "";
			this.txtEskiSifre.width = 100;
			// 
			// txtYeniSifre1
			// 
			this.txtYeniSifre1.AddValue = null;
			this.txtYeniSifre1.AutoClear = true;
			this.txtYeniSifre1.ClassField = null;
			this.txtYeniSifre1.DataField = null;
			this.txtYeniSifre1.DataTable = null;
			this.txtYeniSifre1.DecimalMod = false;
			this.txtYeniSifre1.DontRefresh = false;
			this.txtYeniSifre1.DontSave = false;
			this.txtYeniSifre1.ErrorString = null;
			this.txtYeniSifre1.height = 20;
			this.txtYeniSifre1.Key = null;
			this.txtYeniSifre1.LabelText = "Yeni Şifre";
			this.txtYeniSifre1.LabelVisible = true;
			this.txtYeniSifre1.LabelWidth = 100;
			this.txtYeniSifre1.Location = new System.Drawing.Point(95, 122);
			this.txtYeniSifre1.Mandatory = false;
			this.txtYeniSifre1.MaxLength = 32767;
			this.txtYeniSifre1.MultiLine = false;
			this.txtYeniSifre1.Name = "txtYeniSifre1";
			this.txtYeniSifre1.ReadOnly = false;
			this.txtYeniSifre1.Size = new System.Drawing.Size(268, 20);
			this.txtYeniSifre1.TabIndex = 2;
			this.txtYeniSifre1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtYeniSifre1.ValueData = "";
			this.txtYeniSifre1.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtYeniSifre1.ValueDefault = null;
			this.txtYeniSifre1.ValueInt = 0;
			this.txtYeniSifre1.ValueSql = "null";
			this.txtYeniSifre1.ValueText = "";
			this.txtYeniSifre1.width = 100;
			// 
			// txtYeniSifre2
			// 
			this.txtYeniSifre2.AddValue = null;
			this.txtYeniSifre2.AutoClear = true;
			this.txtYeniSifre2.ClassField = null;
			this.txtYeniSifre2.DataField = null;
			this.txtYeniSifre2.DataTable = null;
			this.txtYeniSifre2.DecimalMod = false;
			this.txtYeniSifre2.DontRefresh = false;
			this.txtYeniSifre2.DontSave = false;
			this.txtYeniSifre2.ErrorString = null;
			this.txtYeniSifre2.height = 20;
			this.txtYeniSifre2.Key = null;
			this.txtYeniSifre2.LabelText = "Yeni Şifre Tekrar";
			this.txtYeniSifre2.LabelVisible = true;
			this.txtYeniSifre2.LabelWidth = 100;
			this.txtYeniSifre2.Location = new System.Drawing.Point(95, 148);
			this.txtYeniSifre2.Mandatory = false;
			this.txtYeniSifre2.MaxLength = 32767;
			this.txtYeniSifre2.MultiLine = false;
			this.txtYeniSifre2.Name = "txtYeniSifre2";
			this.txtYeniSifre2.ReadOnly = false;
			this.txtYeniSifre2.Size = new System.Drawing.Size(268, 20);
			this.txtYeniSifre2.TabIndex = 3;
			this.txtYeniSifre2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtYeniSifre2.ValueData = "";
			this.txtYeniSifre2.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtYeniSifre2.ValueDefault = null;
			this.txtYeniSifre2.ValueInt = 0;
			this.txtYeniSifre2.ValueSql = "null";
			this.txtYeniSifre2.ValueText = "";
			this.txtYeniSifre2.width = 100;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(61, 22);
			this.btnSave.Text = "Kaydet";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// cboUser
			// 
			this.cboUser.AutoClear = false;
			this.cboUser.ClassField = null;
			this.cboUser.DataField = null;
			this.cboUser.DataTable = null;
			this.cboUser.DontRefresh = false;
			this.cboUser.DontSave = false;
			this.cboUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUser.ErrorString = null;
			this.cboUser.Key = null;
			this.cboUser.LabelText = "Kullanıcı";
			this.cboUser.LabelVisible = true;
			this.cboUser.LabelWidth = 100;
			this.cboUser.Location = new System.Drawing.Point(95, 46);
			this.cboUser.Mandatory = false;
			this.cboUser.Name = "cboUser";
			this.cboUser.ReadOnly = false;
			this.cboUser.SelectedIndex = -1;
			this.cboUser.SelectedText = "";
			this.cboUser.SelectedValue = "";
			this.cboUser.Size = new System.Drawing.Size(268, 24);
			this.cboUser.TabIndex = 4;
			this.cboUser.ValueData = "";
			this.cboUser.ValueDefault = null;
			this.cboUser.ValueInt = 0;
			this.cboUser.ValueSql = "null";
			this.cboUser.ValueText = "";
			this.cboUser.width = 150;
			// 
			// FrmSifreDegistir
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(449, 244);
			this.Controls.Add(this.cboUser);
			this.Controls.Add(this.txtYeniSifre2);
			this.Controls.Add(this.txtYeniSifre1);
			this.Controls.Add(this.txtEskiSifre);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FrmSifreDegistir";
			this.Text = "Şifre Değiştirme";
			this.Load += new System.EventHandler(this.FrmSifreDegistir_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void FrmSifreDegistir_Load(object sender, System.EventArgs e)
		{
			txtEskiSifre.textBox.PasswordChar='*';
			txtYeniSifre1.textBox.PasswordChar='*';
			txtYeniSifre2.textBox.PasswordChar='*';
			// Each list item's value is USER_ID and its shown text is USER_LOGIN_NAME.
			cboUser.LoadData(UsersBase.SelectSql(),
				"USER_ID",
				"USER_LOGIN_NAME",
				false);
			
			cboUser.ValueInt = User.CurrentUser.ID;

			// Without this permission the list stays on the signed-in user, so only that user's
			// password can change.
			if(!Yetkilendirme.GetYetki("",YETKI_TIPI.YETKI_EKLE))
			{
				cboUser.ReadOnly = true;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(txtYeniSifre1.Text != txtYeniSifre2.Text)
			{
				MessageBox.Show("Girilen Şifreler aynı değil!");
				return;
			}

			// An empty encoded result is taken to mean the text has characters that are not
			// allowed.
			if(User.SifreKodlaCozSql(txtYeniSifre1.Text,0) == "")
			{
				MessageBox.Show("Şifrede geçersiz karakterler var.(Şifrede noktalama işaretleri kullanılamaz)");
				return;
			}
			User u = new User();
			u.ID = cboUser.ValueInt;
			string loginname = u.LoginName;
			// Only the own account needs the old password. A null loginname tells sifreDegistir to
			// use that form.
			if(u.ID == User.CurrentUser.ID)
			{
				if(User.CurrentUser.Password != txtEskiSifre.Text)
				{
					MessageBox.Show("Geçersiz Şifre!");
					return;
				}
				else
				{
					loginname = null;
				}
			}
			u = null;

			if(sifreDegistir(
					txtEskiSifre.Text,
					txtYeniSifre1.Text,
					loginname) >= 0)
			{
				MessageBox.Show("Şifre değiştirildi");
				this.Close();
			}
			else
			{
				MessageBox.Show("Şifre değiştirilemedi!");
			}
				
		}
		/// <summary>
		/// Returns the Execute result, and a negative value means failure. A non-null loginName
		/// sends NULL as the old password and names the target login. A null loginName sends the
		/// old and new encoded passwords for the session's own login.
		/// </summary>
		private int sifreDegistir(string eskiSifre, string yeniSifre,string loginName)
		{
			string sql = "";
			
			string newp = User.SifreKodlaCozSql(yeniSifre,0);

			if(loginName != null)
			{
				sql =" EXEC sp_password NULL, '"
					+ sqlQuote(newp)
					+ "', '"
					+ sqlQuote(loginName)
					+ "'";
			}
			else
			{
				sql =" EXEC sp_password '"
					+ sqlQuote(User.SifreKodlaCozSql(eskiSifre,0))
					+ "', '"
					+ sqlQuote(newp)
					+ "'";
			}
			DBObject db = new DBObject(Framework.lib.AppSettings.MainDB);
			int ret = db.Execute(sql);
			// Only for the own account are the connection settings and current user updated, so
			// later connections use the new password.
			if(ret >= 0 && loginName == null)
			{
				Framework.lib.AppSettings.MainDB.Password = newp;
				User.CurrentUser.Password = yeniSifre;
			}

			Framework.lib.DataUtil.closeDB(ref db);

			return ret;
		}

		private static string sqlQuote(string value)
		{
			// Single quotes are doubled, so O'Neil becomes O''Neil inside the SQL string literal;
			// null stays null.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
