/*
 * Lists records of the Uye type in a grid on the first tab and edits one record on the second tab,
 * with a ClsForm object handling the toolbar, grid and navigation. On load, both combo boxes are
 * filled, ClsForm is built, and its save, refresh and delete events are routed to this form's
 * handlers. Refresh loads one record by id into the controls. Save builds an Uye from the
 * controls. Delete first counts references in four tables and deletes only inside a transaction
 * when none exist. FormSaved is raised after a successful save, and CloseMe locks the toolbar when
 * setup fails.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Beyan.Lib;
using Framework.lib;
using Winform.lib;

#endregion

namespace Beyan.Forms
{
    public class FrmUye : Form, IForm
    {
        #region data

        private IContainer components;
        private ToolStrip toolStrip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Winform.UserControls.ucGrid ucGrid1;
        private Winform.UserControls.ucTextBox txtUYE_ID;
        private Winform.UserControls.ucTextBox txtUYE_AD;
        private Winform.UserControls.ucTextBox txtUYE_SOYAD;
        private Winform.UserControls.ucTextBox txtUYE_EPOSTA;
        private Winform.UserControls.ucTextBox txtUYE_GSM;
        private Winform.UserControls.ucComboBox cboUYE_ODA_KOD;
        private Winform.UserControls.ucTextBox txtUYE_ODA_SICIL_NO;
        private Winform.UserControls.ucTextBox txtGIBUserName;
        private Winform.UserControls.ucComboBox cboEPosta;

        #endregion

        #region [IForm]

        public ClsForm clsForm
        {
            get { return _clsForm; }
            set { _clsForm = value; }
        }

        private bool closeMe;

        /// <summary>
        /// Setting this to true disables the toolbar, so no ClsForm button can act on a form whose
        /// setup failed. It does not close the form itself.
        /// </summary>
        public bool CloseMe
        {
            get { return closeMe; }
            set
            {
                closeMe = value;
                toolStrip1.Enabled = !closeMe;
            }
        }

        public event EventHandler FormSaved;

        /// <summary>
        /// Raises FormSaved only when it has a subscriber. It is called only from clsForm_OnSave
        /// after Save returns zero or more.
        /// </summary>
        private void OnFormSaved()
        {
            if (FormSaved != null)
                FormSaved(this, new EventArgs());
        }

        private ClsForm _clsForm;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucGrid1 = new Winform.UserControls.ucGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cboEPosta = new Winform.UserControls.ucComboBox();
            this.txtGIBUserName = new Winform.UserControls.ucTextBox();
            this.txtUYE_ID = new Winform.UserControls.ucTextBox();
            this.txtUYE_AD = new Winform.UserControls.ucTextBox();
            this.txtUYE_SOYAD = new Winform.UserControls.ucTextBox();
            this.txtUYE_EPOSTA = new Winform.UserControls.ucTextBox();
            this.txtUYE_GSM = new Winform.UserControls.ucTextBox();
            this.cboUYE_ODA_KOD = new Winform.UserControls.ucComboBox();
            this.txtUYE_ODA_SICIL_NO = new Winform.UserControls.ucTextBox();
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
            this.tabPage2.Controls.Add(this.cboEPosta);
            this.tabPage2.Controls.Add(this.txtGIBUserName);
            this.tabPage2.Controls.Add(this.txtUYE_ID);
            this.tabPage2.Controls.Add(this.txtUYE_AD);
            this.tabPage2.Controls.Add(this.txtUYE_SOYAD);
            this.tabPage2.Controls.Add(this.txtUYE_EPOSTA);
            this.tabPage2.Controls.Add(this.txtUYE_GSM);
            this.tabPage2.Controls.Add(this.cboUYE_ODA_KOD);
            this.tabPage2.Controls.Add(this.txtUYE_ODA_SICIL_NO);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(521, 335);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ayrıntılar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cboEPosta
            // 
            this.cboEPosta.AutoClear = true;
            this.cboEPosta.ClassField = null;
            this.cboEPosta.DataField = "UYE_EMAIL_PARAM_ID";
            this.cboEPosta.DataTable = null;
            this.cboEPosta.DontRefresh = false;
            this.cboEPosta.DontSave = false;
            this.cboEPosta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEPosta.ErrorString = null;
            this.cboEPosta.Key = null;
            this.cboEPosta.LabelText = "EPosta Gönderim Parametresi";
            this.cboEPosta.LabelVisible = true;
            this.cboEPosta.LabelWidth = 150;
            this.cboEPosta.Location = new System.Drawing.Point(10, 243);
            this.cboEPosta.Mandatory = false;
            this.cboEPosta.Name = "cboEPosta";
            this.cboEPosta.ReadOnly = false;
            this.cboEPosta.SelectedIndex = -1;
            this.cboEPosta.SelectedText = "";
            this.cboEPosta.SelectedValue = "";
            this.cboEPosta.Size = new System.Drawing.Size(396, 21);
            this.cboEPosta.TabIndex = 9;
            this.cboEPosta.ValueData = "";
            this.cboEPosta.ValueDefault = null;
            this.cboEPosta.ValueInt = 0;
            this.cboEPosta.ValueSql = "null";
            this.cboEPosta.ValueText = "";
            this.cboEPosta.width = 300;
            // 
            // txtGIBUserName
            // 
            this.txtGIBUserName.AddValue = "";
            this.txtGIBUserName.AutoClear = true;
            this.txtGIBUserName.ClassField = null;
            this.txtGIBUserName.DataField = "UYE_GIB_USER_NAME";
            this.txtGIBUserName.DataTable = null;
            this.txtGIBUserName.DecimalMod = false;
            this.txtGIBUserName.DontRefresh = false;
            this.txtGIBUserName.DontSave = false;
            this.txtGIBUserName.ErrorString = null;
            this.txtGIBUserName.height = 21;
            this.txtGIBUserName.Key = null;
            this.txtGIBUserName.LabelText = "GİB Kullanıcı Adı";
            this.txtGIBUserName.LabelVisible = true;
            this.txtGIBUserName.LabelWidth = 110;
            this.txtGIBUserName.Location = new System.Drawing.Point(10, 216);
            this.txtGIBUserName.Mandatory = true;
            this.txtGIBUserName.MaxLength = 32767;
            this.txtGIBUserName.MultiLine = false;
            this.txtGIBUserName.Name = "txtGIBUserName";
            this.txtGIBUserName.ReadOnly = false;
            this.txtGIBUserName.Size = new System.Drawing.Size(300, 21);
            this.txtGIBUserName.TabIndex = 8;
            this.txtGIBUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGIBUserName.ValueData = "";
            this.txtGIBUserName.ValueDecimal = new decimal(new int[] {
																		 0,
																		 0,
																		 0,
																		 0});
            this.txtGIBUserName.ValueDefault = null;
            this.txtGIBUserName.ValueInt = 0;
            this.txtGIBUserName.ValueSql = "null";
            this.txtGIBUserName.ValueText = "";
            this.txtGIBUserName.width = 300;
            // 
            // txtUYE_ID
            // 
            this.txtUYE_ID.AddValue = "";
            this.txtUYE_ID.AutoClear = true;
            this.txtUYE_ID.ClassField = null;
            this.txtUYE_ID.DataField = "UYE_ID";
            this.txtUYE_ID.DataTable = null;
            this.txtUYE_ID.DecimalMod = false;
            this.txtUYE_ID.DontRefresh = false;
            this.txtUYE_ID.DontSave = true;
            this.txtUYE_ID.ErrorString = null;
            this.txtUYE_ID.height = 21;
            this.txtUYE_ID.Key = null;
            this.txtUYE_ID.LabelText = "";
            this.txtUYE_ID.LabelVisible = true;
            this.txtUYE_ID.LabelWidth = 100;
            this.txtUYE_ID.Location = new System.Drawing.Point(10, 27);
            this.txtUYE_ID.Mandatory = false;
            this.txtUYE_ID.MaxLength = 32767;
            this.txtUYE_ID.MultiLine = false;
            this.txtUYE_ID.Name = "txtUYE_ID";
            this.txtUYE_ID.ReadOnly = false;
            this.txtUYE_ID.Size = new System.Drawing.Size(300, 21);
            this.txtUYE_ID.TabIndex = 1;
            this.txtUYE_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUYE_ID.ValueData = "";
            this.txtUYE_ID.ValueDecimal = new decimal(new int[] {
																	0,
																	0,
																	0,
																	0});
            this.txtUYE_ID.ValueDefault = null;
            this.txtUYE_ID.ValueInt = 0;
            this.txtUYE_ID.ValueSql = "null";
            this.txtUYE_ID.ValueText = "";
            this.txtUYE_ID.Visible = false;
            this.txtUYE_ID.width = 300;
            // 
            // txtUYE_AD
            // 
            this.txtUYE_AD.AddValue = "";
            this.txtUYE_AD.AutoClear = true;
            this.txtUYE_AD.ClassField = null;
            this.txtUYE_AD.DataField = "UYE_AD";
            this.txtUYE_AD.DataTable = null;
            this.txtUYE_AD.DecimalMod = false;
            this.txtUYE_AD.DontRefresh = false;
            this.txtUYE_AD.DontSave = false;
            this.txtUYE_AD.ErrorString = null;
            this.txtUYE_AD.height = 21;
            this.txtUYE_AD.Key = null;
            this.txtUYE_AD.LabelText = "Ad";
            this.txtUYE_AD.LabelVisible = true;
            this.txtUYE_AD.LabelWidth = 110;
            this.txtUYE_AD.Location = new System.Drawing.Point(10, 54);
            this.txtUYE_AD.Mandatory = true;
            this.txtUYE_AD.MaxLength = 100;
            this.txtUYE_AD.MultiLine = false;
            this.txtUYE_AD.Name = "txtUYE_AD";
            this.txtUYE_AD.ReadOnly = false;
            this.txtUYE_AD.Size = new System.Drawing.Size(300, 21);
            this.txtUYE_AD.TabIndex = 2;
            this.txtUYE_AD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUYE_AD.ValueData = "";
            this.txtUYE_AD.ValueDecimal = new decimal(new int[] {
																	0,
																	0,
																	0,
																	0});
            this.txtUYE_AD.ValueDefault = null;
            this.txtUYE_AD.ValueInt = 0;
            this.txtUYE_AD.ValueSql = "null";
            this.txtUYE_AD.ValueText = "";
            this.txtUYE_AD.width = 300;
            // 
            // txtUYE_SOYAD
            // 
            this.txtUYE_SOYAD.AddValue = "";
            this.txtUYE_SOYAD.AutoClear = true;
            this.txtUYE_SOYAD.ClassField = null;
            this.txtUYE_SOYAD.DataField = "UYE_SOYAD";
            this.txtUYE_SOYAD.DataTable = null;
            this.txtUYE_SOYAD.DecimalMod = false;
            this.txtUYE_SOYAD.DontRefresh = false;
            this.txtUYE_SOYAD.DontSave = false;
            this.txtUYE_SOYAD.ErrorString = null;
            this.txtUYE_SOYAD.height = 21;
            this.txtUYE_SOYAD.Key = null;
            this.txtUYE_SOYAD.LabelText = "Soyad";
            this.txtUYE_SOYAD.LabelVisible = true;
            this.txtUYE_SOYAD.LabelWidth = 110;
            this.txtUYE_SOYAD.Location = new System.Drawing.Point(10, 81);
            this.txtUYE_SOYAD.Mandatory = true;
            this.txtUYE_SOYAD.MaxLength = 100;
            this.txtUYE_SOYAD.MultiLine = false;
            this.txtUYE_SOYAD.Name = "txtUYE_SOYAD";
            this.txtUYE_SOYAD.ReadOnly = false;
            this.txtUYE_SOYAD.Size = new System.Drawing.Size(300, 21);
            this.txtUYE_SOYAD.TabIndex = 3;
            this.txtUYE_SOYAD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUYE_SOYAD.ValueData = "";
            this.txtUYE_SOYAD.ValueDecimal = new decimal(new int[] {
																	   0,
																	   0,
																	   0,
																	   0});
            this.txtUYE_SOYAD.ValueDefault = null;
            this.txtUYE_SOYAD.ValueInt = 0;
            this.txtUYE_SOYAD.ValueSql = "null";
            this.txtUYE_SOYAD.ValueText = "";
            this.txtUYE_SOYAD.width = 300;
            // 
            // txtUYE_EPOSTA
            // 
            this.txtUYE_EPOSTA.AddValue = "";
            this.txtUYE_EPOSTA.AutoClear = true;
            this.txtUYE_EPOSTA.ClassField = null;
            this.txtUYE_EPOSTA.DataField = "UYE_EPOSTA";
            this.txtUYE_EPOSTA.DataTable = null;
            this.txtUYE_EPOSTA.DecimalMod = false;
            this.txtUYE_EPOSTA.DontRefresh = false;
            this.txtUYE_EPOSTA.DontSave = false;
            this.txtUYE_EPOSTA.ErrorString = null;
            this.txtUYE_EPOSTA.height = 21;
            this.txtUYE_EPOSTA.Key = null;
            this.txtUYE_EPOSTA.LabelText = "Eposta";
            this.txtUYE_EPOSTA.LabelVisible = true;
            this.txtUYE_EPOSTA.LabelWidth = 110;
            this.txtUYE_EPOSTA.Location = new System.Drawing.Point(10, 108);
            this.txtUYE_EPOSTA.Mandatory = true;
            this.txtUYE_EPOSTA.MaxLength = 100;
            this.txtUYE_EPOSTA.MultiLine = false;
            this.txtUYE_EPOSTA.Name = "txtUYE_EPOSTA";
            this.txtUYE_EPOSTA.ReadOnly = false;
            this.txtUYE_EPOSTA.Size = new System.Drawing.Size(300, 21);
            this.txtUYE_EPOSTA.TabIndex = 4;
            this.txtUYE_EPOSTA.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUYE_EPOSTA.ValueData = "";
            this.txtUYE_EPOSTA.ValueDecimal = new decimal(new int[] {
																	    0,
																	    0,
																	    0,
																	    0});
            this.txtUYE_EPOSTA.ValueDefault = null;
            this.txtUYE_EPOSTA.ValueInt = 0;
            this.txtUYE_EPOSTA.ValueSql = "null";
            this.txtUYE_EPOSTA.ValueText = "";
            this.txtUYE_EPOSTA.width = 300;
            // 
            // txtUYE_GSM
            // 
            this.txtUYE_GSM.AddValue = "";
            this.txtUYE_GSM.AutoClear = true;
            this.txtUYE_GSM.ClassField = null;
            this.txtUYE_GSM.DataField = "UYE_GSM";
            this.txtUYE_GSM.DataTable = null;
            this.txtUYE_GSM.DecimalMod = false;
            this.txtUYE_GSM.DontRefresh = false;
            this.txtUYE_GSM.DontSave = false;
            this.txtUYE_GSM.ErrorString = null;
            this.txtUYE_GSM.height = 21;
            this.txtUYE_GSM.Key = null;
            this.txtUYE_GSM.LabelText = "Gsm";
            this.txtUYE_GSM.LabelVisible = true;
            this.txtUYE_GSM.LabelWidth = 110;
            this.txtUYE_GSM.Location = new System.Drawing.Point(10, 135);
            this.txtUYE_GSM.Mandatory = true;
            this.txtUYE_GSM.MaxLength = 10;
            this.txtUYE_GSM.MultiLine = false;
            this.txtUYE_GSM.Name = "txtUYE_GSM";
            this.txtUYE_GSM.ReadOnly = false;
            this.txtUYE_GSM.Size = new System.Drawing.Size(300, 21);
            this.txtUYE_GSM.TabIndex = 5;
            this.txtUYE_GSM.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUYE_GSM.ValueData = "";
            this.txtUYE_GSM.ValueDecimal = new decimal(new int[] {
																	 0,
																	 0,
																	 0,
																	 0});
            this.txtUYE_GSM.ValueDefault = null;
            this.txtUYE_GSM.ValueInt = 0;
            this.txtUYE_GSM.ValueSql = "null";
            this.txtUYE_GSM.ValueText = "";
            this.txtUYE_GSM.width = 300;
            // 
            // cboUYE_ODA_KOD
            // 
            this.cboUYE_ODA_KOD.AutoClear = true;
            this.cboUYE_ODA_KOD.ClassField = null;
            this.cboUYE_ODA_KOD.DataField = "UYE_ODA_KOD";
            this.cboUYE_ODA_KOD.DataTable = null;
            this.cboUYE_ODA_KOD.DontRefresh = false;
            this.cboUYE_ODA_KOD.DontSave = false;
            this.cboUYE_ODA_KOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUYE_ODA_KOD.ErrorString = null;
            this.cboUYE_ODA_KOD.Key = null;
            this.cboUYE_ODA_KOD.LabelText = "Bağlı Bulunduğu Oda";
            this.cboUYE_ODA_KOD.LabelVisible = true;
            this.cboUYE_ODA_KOD.LabelWidth = 110;
            this.cboUYE_ODA_KOD.Location = new System.Drawing.Point(10, 162);
            this.cboUYE_ODA_KOD.Mandatory = true;
            this.cboUYE_ODA_KOD.Name = "cboUYE_ODA_KOD";
            this.cboUYE_ODA_KOD.ReadOnly = false;
            this.cboUYE_ODA_KOD.SelectedIndex = -1;
            this.cboUYE_ODA_KOD.SelectedText = "";
            this.cboUYE_ODA_KOD.SelectedValue = "";
            this.cboUYE_ODA_KOD.Size = new System.Drawing.Size(300, 21);
            this.cboUYE_ODA_KOD.TabIndex = 6;
            this.cboUYE_ODA_KOD.ValueData = "";
            this.cboUYE_ODA_KOD.ValueDefault = null;
            this.cboUYE_ODA_KOD.ValueInt = 0;
            this.cboUYE_ODA_KOD.ValueSql = "null";
            this.cboUYE_ODA_KOD.ValueText = "";
            this.cboUYE_ODA_KOD.width = 300;
            // 
            // txtUYE_ODA_SICIL_NO
            // 
            this.txtUYE_ODA_SICIL_NO.AddValue = "";
            this.txtUYE_ODA_SICIL_NO.AutoClear = true;
            this.txtUYE_ODA_SICIL_NO.ClassField = null;
            this.txtUYE_ODA_SICIL_NO.DataField = "UYE_ODA_SICIL_NO";
            this.txtUYE_ODA_SICIL_NO.DataTable = null;
            this.txtUYE_ODA_SICIL_NO.DecimalMod = false;
            this.txtUYE_ODA_SICIL_NO.DontRefresh = false;
            this.txtUYE_ODA_SICIL_NO.DontSave = false;
            this.txtUYE_ODA_SICIL_NO.ErrorString = null;
            this.txtUYE_ODA_SICIL_NO.height = 21;
            this.txtUYE_ODA_SICIL_NO.Key = null;
            this.txtUYE_ODA_SICIL_NO.LabelText = "Oda Sicil No";
            this.txtUYE_ODA_SICIL_NO.LabelVisible = true;
            this.txtUYE_ODA_SICIL_NO.LabelWidth = 110;
            this.txtUYE_ODA_SICIL_NO.Location = new System.Drawing.Point(10, 189);
            this.txtUYE_ODA_SICIL_NO.Mandatory = true;
            this.txtUYE_ODA_SICIL_NO.MaxLength = 32767;
            this.txtUYE_ODA_SICIL_NO.MultiLine = false;
            this.txtUYE_ODA_SICIL_NO.Name = "txtUYE_ODA_SICIL_NO";
            this.txtUYE_ODA_SICIL_NO.ReadOnly = false;
            this.txtUYE_ODA_SICIL_NO.Size = new System.Drawing.Size(300, 21);
            this.txtUYE_ODA_SICIL_NO.TabIndex = 7;
            this.txtUYE_ODA_SICIL_NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUYE_ODA_SICIL_NO.ValueData = "";
            this.txtUYE_ODA_SICIL_NO.ValueDecimal = new decimal(new int[] {
																			  0,
																			  0,
																			  0,
																			  0});
            this.txtUYE_ODA_SICIL_NO.ValueDefault = null;
            this.txtUYE_ODA_SICIL_NO.ValueInt = 0;
            this.txtUYE_ODA_SICIL_NO.ValueSql = "null";
            this.txtUYE_ODA_SICIL_NO.ValueText = "";
            this.txtUYE_ODA_SICIL_NO.width = 300;
            // 
            // FrmUye
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 386);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmUye";
            this.Text = "Meslek Mensubu Tanımları";
            this.Load += new System.EventHandler(this.FrmUye_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public FrmUye()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void FrmUye_Load(object sender, System.EventArgs e)
        {
            cboUYE_ODA_KOD.LoadData(Gen.Lib.Odalar.SelectSql(), false);
            cboEPosta.LoadData(Gen.Lib.EPostaParams.SelectSql(), true);

            // txtUYE_ID is handed over as the control that holds the current record's id. The rest
            // of the form reads that same control as the selected id.
            clsForm = new ClsForm(this, txtUYE_ID, toolStrip1, ucGrid1, Uye.SelectSql(), tabControl1, 1, "public",
                                  AppSettings.MainDB);
            // On a construction error, the form shows the message, locks the toolbar and returns
            // before any event is wired. None of the save, refresh or delete handlers can then
            // run.
            if (clsForm.message.HataDurumu == HATADURUMU.HATAVAR)
            {
                MessageBox.Show(clsForm.message.getMessage());
                CloseMe = true;
                return;
            }
            clsForm.SearchButtonVisible = false;
            clsForm.disableRefresh = true;
            clsForm.disableSave = true;
            clsForm.DeleteButtonVisible = true;

            clsForm.OnSave += clsForm_OnSave;
            clsForm.OnRefresh += clsForm_OnRefresh;
            clsForm.OnDelete += clsForm_OnDelete;

            // Runs after the handlers are attached, so any OnRefresh it raises reaches
            // clsForm_OnRefresh.
            clsForm.Refresh();

            initGrid();
        }

        /// <summary>
        /// sil returns -1 for every refusal or failure. Setting Cancel reports to ClsForm that
        /// nothing was deleted.
        /// </summary>
        private void clsForm_OnDelete(object sender, refreshEventArgs e)
        {
            int i = sil();
            if (i < 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An id of 0 means no record is selected. The reference counts run in a fixed order:
        /// BEY_SORGU, BEY_MUKELLEF, BEY_SOZLESME, SYS_USERS. The first non-zero count stops the
        /// method with its own message. For example, with no BEY_SORGU rows but 3 BEY_MUKELLEF
        /// rows, the second check returns -1 and no delete is attempted.
        /// </summary>
        private int sil()
        {
            int i = -1;

            if (txtUYE_ID.ValueInt == 0)
            {
                MessageBox.Show("Seçili kayıt yok");
                return i;
            }

            var db = new DBObject(AppSettings.MainDB);

            var sql = "SELECT COUNT(*) FROM BEY_SORGU WHERE SORGU_UYE_ID = " + txtUYE_ID.ValueInt;
            dataTable dt = db.dataTable(sql);
            if (dt.getInt(0, 0) > 0)
            {
                MessageBox.Show("Bu meslek mensubu için sorgu kayıtları mevcut olduğu için silinemez!");
                DataUtil.closeDB(ref db);
                return i;
            }

            sql = "SELECT COUNT(*) FROM BEY_MUKELLEF WHERE MKL_UYE_ID = " + txtUYE_ID.ValueInt;
            dt = db.dataTable(sql);
            if (dt.getInt(0, 0) > 0)
            {
                MessageBox.Show("Bu meslek mensubu için tanımlı mükellef kayıtları mevcut olduğu için silinemez!");
                DataUtil.closeDB(ref db);
                return i;
            }

            sql = "SELECT count(*) FROM BEY_SOZLESME WHERE SOZ_UYE_ID = " + txtUYE_ID.ValueInt;
            dt = db.dataTable(sql);
            if (dt.getInt(0, 0) > 0)
            {
                MessageBox.Show("Bu meslek mensubu için tanımlı sözleşme kayıtları mevcut olduğu için silinemez!");
                DataUtil.closeDB(ref db);
                return i;
            }

            sql = "SELECT count(*) FROM SYS_USERS WHERE USER_UYE_ID = " + txtUYE_ID.ValueInt;
            dt = db.dataTable(sql);
            if (dt.getInt(0, 0) > 0)
            {
                MessageBox.Show("Bu meslek mensubu bir kullanıcıya atanmış olduğu için silinemez!");
                DataUtil.closeDB(ref db);
                return i;
            }

            // The transaction covers only the delete itself. The count queries above run outside
            // it.
            db.BeginTransaction("");
            var uye = new Uye
            {
                ID = txtUYE_ID.ValueInt
            };
            // On a negative result the connection is closed without Commit.
            i = uye.Delete(db);
            if (i < 0)
            {
                MessageBox.Show("Kayıt silinemedi. " + db.Message.getMessage());
                DataUtil.closeDB(ref db);
                return i;
            }
            db.Commit("");
            // Any non-negative result from Delete is reported to the caller as 0.
            i = 0;

            DataUtil.closeDB(ref db);
            return i;
        }

        /// <summary>
        /// Runs last in load, after clsForm.Refresh.
        /// </summary>
        private void initGrid()
        {
            ucGrid1.AutoResizeColumns();
        }

        private void clsForm_OnRefresh(object sender, refreshEventArgs e)
        {
            refreshForm(e.id);
        }

        /// <summary>
        /// Loads the record, syncs the grid row, then switches to index 1, the details tab.
        /// </summary>
        public void RefreshForm(int idsi)
        {
            refreshForm(idsi);
            clsForm.RefreshNavGridRow(idsi);
            tabControl1.SelectedIndex = 1;
        }

        private void refreshForm(int idsi)
        {
            // An id of 0 clears the controls instead of loading a record.
            if (idsi == 0)
            {
                clsForm.clearForm(this);
                return;
            }

            // Unlike sil, this connection is created without AppSettings.MainDB.
            var db = new DBObject();

            var uye = new Uye
            {
                DB = db,
                ID = idsi
            };

            // When this check returns false, nothing is copied, so the controls keep their
            // previous values.
            if (ClsForm.SilinmeKontrol(uye, ucGrid1, idsi) == false)
            {
                DataUtil.closeDB(ref db);
                uye = null;
                return;
            }

            txtUYE_ID.ValueInt = uye.ID;
            txtUYE_AD.Text = uye.Ad;
            txtUYE_SOYAD.Text = uye.Soyad;
            txtUYE_EPOSTA.Text = uye.Eposta;
            txtUYE_GSM.Text = uye.Gsm;
            // The room combo is matched by the string form of OdalarId, while the e-mail combo is
            // set through ValueInt.
            cboUYE_ODA_KOD.SelectedValue = uye.OdalarId.ToString();
            txtUYE_ODA_SICIL_NO.ValueInt = uye.OdaSicilNo;
            txtGIBUserName.Text = uye.GibUserName;
            cboEPosta.ValueInt = uye.EmailParamId;

            uye = null;
            DataUtil.closeDB(ref db);
        }

        private void clsForm_OnSave(object sender, saveEventArgs e)
        {
            var uye = new Uye
            {
                ID = txtUYE_ID.ValueInt,
                Ad = txtUYE_AD.Text,
                Soyad = txtUYE_SOYAD.Text,
                Eposta = txtUYE_EPOSTA.Text,
                Gsm = txtUYE_GSM.Text,
                OdalarId = cboUYE_ODA_KOD.ValueData,
                OdaSicilNo = txtUYE_ODA_SICIL_NO.ValueInt,
                GibUserName = txtGIBUserName.Text,
                EmailParamId = cboEPosta.ValueInt
            };
            // A result of zero or more counts as success. e.id then carries uye.ID back to ClsForm
            // after Save has run.
            int i = uye.Save();
            if (i >= 0)
            {
                e.id = uye.ID;
                OnFormSaved();
            }
            else
            {
                // Cancelling leaves ClsForm's save unfinished, and the Uye's own error text is
                // shown.
                e.Cancel = true;
                MessageBox.Show(uye.HataMesaji);
            }
            uye = null;
        }

        /// <summary>
        /// Triggers ClsForm's new-record action directly, so callers can start a blank record
        /// without the toolbar.
        /// </summary>
        public void Yeni()
        {
            clsForm.New_Click();
        }
    }
}
