namespace Sys.Forms
{
    partial class FrmUsers
    {
        private System.ComponentModel.IContainer components = null;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucGrid1 = new Winform.UserControls.ucGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtUSER_ID = new Winform.UserControls.ucTextBox();
            this.txtUSER_LOGIN_NAME = new Winform.UserControls.ucTextBox();
            this.cboUSER_UYE_ID = new Winform.UserControls.ucComboBox();
            this.txtUSER_PASSWORD = new Winform.UserControls.ucTextBox();
            this.chkUSER_AKTIF = new Winform.UserControls.ucCheckBox();
            this.cboUSER_YETKI_TIP = new Winform.UserControls.ucComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(529, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(529, 361);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ucGrid1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(521, 335);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Liste";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ucGrid1
            // 
            this.ucGrid1.currentRowIndex = -1;
            this.ucGrid1.DataMember = null;
            this.ucGrid1.DecimalDortDigit = false;
            this.ucGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGrid1.Header = "";
            this.ucGrid1.Location = new System.Drawing.Point(3, 3);
            this.ucGrid1.Name = "ucGrid1";
            this.ucGrid1.Size = new System.Drawing.Size(515, 329);
            this.ucGrid1.Sql = null;
            this.ucGrid1.TabIndex = 0;
            this.ucGrid1.TreeMod = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtUSER_ID);
            this.tabPage2.Controls.Add(this.txtUSER_LOGIN_NAME);
            this.tabPage2.Controls.Add(this.cboUSER_UYE_ID);
            this.tabPage2.Controls.Add(this.txtUSER_PASSWORD);
            this.tabPage2.Controls.Add(this.chkUSER_AKTIF);
            this.tabPage2.Controls.Add(this.cboUSER_YETKI_TIP);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(521, 335);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ayrıntılar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtUSER_ID
            // 
            this.txtUSER_ID.AddValue = "";
            this.txtUSER_ID.AutoClear = true;
            this.txtUSER_ID.ClassField = null;
            this.txtUSER_ID.DataField = "USER_ID";
            this.txtUSER_ID.DataTable = null;
            this.txtUSER_ID.DecimalMod = false;
            this.txtUSER_ID.DontRefresh = false;
            this.txtUSER_ID.DontSave = true;
            this.txtUSER_ID.ErrorString = null;
            this.txtUSER_ID.height = 21;
            this.txtUSER_ID.Key = null;
            this.txtUSER_ID.LabelText = "";
            this.txtUSER_ID.LabelVisible = true;
            this.txtUSER_ID.LabelWidth = 100;
            this.txtUSER_ID.Location = new System.Drawing.Point(10, 27);
            this.txtUSER_ID.Mandatory = false;
            this.txtUSER_ID.MaxLength = 32767;
            this.txtUSER_ID.MultiLine = false;
            this.txtUSER_ID.Name = "txtUSER_ID";
            this.txtUSER_ID.ReadOnly = false;
            this.txtUSER_ID.Size = new System.Drawing.Size(300, 21);
            this.txtUSER_ID.TabIndex = 1;
            this.txtUSER_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUSER_ID.ValueData = "";
            this.txtUSER_ID.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUSER_ID.ValueDefault = null;
            this.txtUSER_ID.ValueInt = 0;
            this.txtUSER_ID.ValueSql = "null";
            this.txtUSER_ID.ValueText = "";
            this.txtUSER_ID.Visible = false;
            this.txtUSER_ID.width = 300;
            // 
            // txtUSER_LOGIN_NAME
            // 
            this.txtUSER_LOGIN_NAME.AddValue = "";
            this.txtUSER_LOGIN_NAME.AutoClear = true;
            this.txtUSER_LOGIN_NAME.ClassField = null;
            this.txtUSER_LOGIN_NAME.DataField = "USER_LOGIN_NAME";
            this.txtUSER_LOGIN_NAME.DataTable = null;
            this.txtUSER_LOGIN_NAME.DecimalMod = false;
            this.txtUSER_LOGIN_NAME.DontRefresh = false;
            this.txtUSER_LOGIN_NAME.DontSave = false;
            this.txtUSER_LOGIN_NAME.ErrorString = null;
            this.txtUSER_LOGIN_NAME.height = 21;
            this.txtUSER_LOGIN_NAME.Key = null;
            this.txtUSER_LOGIN_NAME.LabelText = "Kullanıcı Adı";
            this.txtUSER_LOGIN_NAME.LabelVisible = true;
            this.txtUSER_LOGIN_NAME.LabelWidth = 100;
            this.txtUSER_LOGIN_NAME.Location = new System.Drawing.Point(10, 54);
            this.txtUSER_LOGIN_NAME.Mandatory = true;
            this.txtUSER_LOGIN_NAME.MaxLength = 100;
            this.txtUSER_LOGIN_NAME.MultiLine = false;
            this.txtUSER_LOGIN_NAME.Name = "txtUSER_LOGIN_NAME";
            this.txtUSER_LOGIN_NAME.ReadOnly = false;
            this.txtUSER_LOGIN_NAME.Size = new System.Drawing.Size(300, 21);
            this.txtUSER_LOGIN_NAME.TabIndex = 2;
            this.txtUSER_LOGIN_NAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUSER_LOGIN_NAME.ValueData = "";
            this.txtUSER_LOGIN_NAME.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUSER_LOGIN_NAME.ValueDefault = null;
            this.txtUSER_LOGIN_NAME.ValueInt = 0;
            this.txtUSER_LOGIN_NAME.ValueSql = "null";
            this.txtUSER_LOGIN_NAME.ValueText = "";
            this.txtUSER_LOGIN_NAME.width = 300;
            // 
            // cboUSER_UYE_ID
            // 
            this.cboUSER_UYE_ID.AutoClear = true;
            this.cboUSER_UYE_ID.ClassField = null;
            this.cboUSER_UYE_ID.DataField = "USER_UYE_ID";
            this.cboUSER_UYE_ID.DataTable = null;
            this.cboUSER_UYE_ID.DontRefresh = false;
            this.cboUSER_UYE_ID.DontSave = false;
            this.cboUSER_UYE_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUSER_UYE_ID.ErrorString = null;
            this.cboUSER_UYE_ID.Key = null;
            this.cboUSER_UYE_ID.LabelText = "Üye";
            this.cboUSER_UYE_ID.LabelVisible = true;
            this.cboUSER_UYE_ID.LabelWidth = 100;
            this.cboUSER_UYE_ID.Location = new System.Drawing.Point(10, 81);
            this.cboUSER_UYE_ID.Mandatory = true;
            this.cboUSER_UYE_ID.Name = "cboUSER_UYE_ID";
            this.cboUSER_UYE_ID.ReadOnly = false;
            this.cboUSER_UYE_ID.SelectedIndex = -1;
            this.cboUSER_UYE_ID.SelectedText = "";
            this.cboUSER_UYE_ID.SelectedValue = "";
            this.cboUSER_UYE_ID.Size = new System.Drawing.Size(300, 21);
            this.cboUSER_UYE_ID.TabIndex = 3;
            this.cboUSER_UYE_ID.ValueData = "";
            this.cboUSER_UYE_ID.ValueDefault = null;
            this.cboUSER_UYE_ID.ValueInt = 0;
            this.cboUSER_UYE_ID.ValueSql = "null";
            this.cboUSER_UYE_ID.ValueText = "";
            this.cboUSER_UYE_ID.width = 300;
            // 
            // txtUSER_PASSWORD
            // 
            this.txtUSER_PASSWORD.AddValue = "";
            this.txtUSER_PASSWORD.AutoClear = true;
            this.txtUSER_PASSWORD.ClassField = null;
            this.txtUSER_PASSWORD.DataField = "USER_PASSWORD";
            this.txtUSER_PASSWORD.DataTable = null;
            this.txtUSER_PASSWORD.DecimalMod = false;
            this.txtUSER_PASSWORD.DontRefresh = false;
            this.txtUSER_PASSWORD.DontSave = false;
            this.txtUSER_PASSWORD.ErrorString = null;
            this.txtUSER_PASSWORD.height = 21;
            this.txtUSER_PASSWORD.Key = null;
            this.txtUSER_PASSWORD.LabelText = "Şifre";
            this.txtUSER_PASSWORD.LabelVisible = true;
            this.txtUSER_PASSWORD.LabelWidth = 100;
            this.txtUSER_PASSWORD.Location = new System.Drawing.Point(10, 108);
            this.txtUSER_PASSWORD.Mandatory = true;
            this.txtUSER_PASSWORD.MaxLength = 100;
            this.txtUSER_PASSWORD.MultiLine = false;
            this.txtUSER_PASSWORD.Name = "txtUSER_PASSWORD";
            this.txtUSER_PASSWORD.ReadOnly = false;
            this.txtUSER_PASSWORD.Size = new System.Drawing.Size(300, 21);
            this.txtUSER_PASSWORD.TabIndex = 4;
            this.txtUSER_PASSWORD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUSER_PASSWORD.ValueData = "";
            this.txtUSER_PASSWORD.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUSER_PASSWORD.ValueDefault = null;
            this.txtUSER_PASSWORD.ValueInt = 0;
            this.txtUSER_PASSWORD.ValueSql = "null";
            this.txtUSER_PASSWORD.ValueText = "";
            this.txtUSER_PASSWORD.width = 300;
            // 
            // chkUSER_AKTIF
            // 
            this.chkUSER_AKTIF.AutoClear = true;
            this.chkUSER_AKTIF.Checked = false;
            this.chkUSER_AKTIF.ClassField = null;
            this.chkUSER_AKTIF.DataField = "USER_AKTIF";
            this.chkUSER_AKTIF.DataTable = null;
            this.chkUSER_AKTIF.DontRefresh = false;
            this.chkUSER_AKTIF.DontSave = false;
            this.chkUSER_AKTIF.ErrorString = null;
            this.chkUSER_AKTIF.Key = null;
            this.chkUSER_AKTIF.LabelText = "Aktif";
            this.chkUSER_AKTIF.LabelVisible = true;
            this.chkUSER_AKTIF.LabelWidth = 100;
            this.chkUSER_AKTIF.Location = new System.Drawing.Point(10, 172);
            this.chkUSER_AKTIF.Mandatory = true;
            this.chkUSER_AKTIF.Name = "chkUSER_AKTIF";
            this.chkUSER_AKTIF.ReadOnly = false;
            this.chkUSER_AKTIF.Size = new System.Drawing.Size(300, 21);
            this.chkUSER_AKTIF.TabIndex = 5;
            this.chkUSER_AKTIF.ValueData = "false";
            this.chkUSER_AKTIF.ValueDefault = "false";
            this.chkUSER_AKTIF.ValueInt = 0;
            this.chkUSER_AKTIF.ValueSql = "0";
            this.chkUSER_AKTIF.width = 300;
            // 
            // cboUSER_YETKI_TIP
            // 
            this.cboUSER_YETKI_TIP.AutoClear = true;
            this.cboUSER_YETKI_TIP.ClassField = null;
            this.cboUSER_YETKI_TIP.DataField = "USER_YETKI_TIP";
            this.cboUSER_YETKI_TIP.DataTable = null;
            this.cboUSER_YETKI_TIP.DontRefresh = false;
            this.cboUSER_YETKI_TIP.DontSave = false;
            this.cboUSER_YETKI_TIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUSER_YETKI_TIP.ErrorString = null;
            this.cboUSER_YETKI_TIP.Key = null;
            this.cboUSER_YETKI_TIP.LabelText = "Yetki Tip";
            this.cboUSER_YETKI_TIP.LabelVisible = true;
            this.cboUSER_YETKI_TIP.LabelWidth = 100;
            this.cboUSER_YETKI_TIP.Location = new System.Drawing.Point(10, 135);
            this.cboUSER_YETKI_TIP.Mandatory = false;
            this.cboUSER_YETKI_TIP.Name = "cboUSER_YETKI_TIP";
            this.cboUSER_YETKI_TIP.ReadOnly = false;
            this.cboUSER_YETKI_TIP.SelectedIndex = -1;
            this.cboUSER_YETKI_TIP.SelectedText = "";
            this.cboUSER_YETKI_TIP.SelectedValue = "";
            this.cboUSER_YETKI_TIP.Size = new System.Drawing.Size(300, 21);
            this.cboUSER_YETKI_TIP.TabIndex = 10;
            this.cboUSER_YETKI_TIP.ValueData = "";
            this.cboUSER_YETKI_TIP.ValueDefault = null;
            this.cboUSER_YETKI_TIP.ValueInt = 0;
            this.cboUSER_YETKI_TIP.ValueSql = "null";
            this.cboUSER_YETKI_TIP.ValueText = "";
            this.cboUSER_YETKI_TIP.Visible = false;
            this.cboUSER_YETKI_TIP.width = 300;
            // 
            // FrmUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 386);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmUsers";
            this.Text = "Kullanıcı Tanımları";
            this.Load += new System.EventHandler(this.FrmUsers_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Winform.UserControls.ucGrid ucGrid1;
        private Winform.UserControls.ucTextBox txtUSER_ID;
        private Winform.UserControls.ucTextBox txtUSER_LOGIN_NAME;
        private Winform.UserControls.ucComboBox cboUSER_UYE_ID;
        private Winform.UserControls.ucTextBox txtUSER_PASSWORD;
        private Winform.UserControls.ucCheckBox chkUSER_AKTIF;
        private Winform.UserControls.ucComboBox cboUSER_YETKI_TIP;
    }
}
