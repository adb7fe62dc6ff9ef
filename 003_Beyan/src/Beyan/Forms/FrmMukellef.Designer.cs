namespace Beyan.Forms
{
    partial class FrmMukellef
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMukellef));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSozlesme = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucGrid1 = new Winform.UserControls.ucGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtMKL_ID = new Winform.UserControls.ucTextBox();
            this.cboMKL_VD_KOD = new Winform.UserControls.ucComboBox();
            this.txtMKL_VD_NO = new Winform.UserControls.ucTextBox();
            this.txtMKL_UNVAN = new Winform.UserControls.ucTextBox();
            this.txtMKL_TC_KIMLIK_NO = new Winform.UserControls.ucTextBox();
            this.txtMKL_SGK_NO = new Winform.UserControls.ucTextBox();
            this.txtMKL_GSM = new Winform.UserControls.ucTextBox();
            this.txtMKL_TEL = new Winform.UserControls.ucTextBox();
            this.txtMKL_EPOSTA = new Winform.UserControls.ucTextBox();
            this.txtMKL_ADRES = new Winform.UserControls.ucTextBox();
            this.cboMKL_ILCE_KOD = new Winform.UserControls.ucComboBox();
            this.cboMKL_UYE_ID = new Winform.UserControls.ucComboBox();
            this.cboMKL_IL_KOD = new Winform.UserControls.ucComboBox();
            this.txtMKL_PK = new Winform.UserControls.ucTextBox();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSozlesme});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(597, 36);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSozlesme
            // 
            this.btnSozlesme.Image = ((System.Drawing.Image)(resources.GetObject("btnSozlesme.Image")));
            this.btnSozlesme.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSozlesme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSozlesme.Name = "btnSozlesme";
            this.btnSozlesme.Size = new System.Drawing.Size(67, 33);
            this.btnSozlesme.Text = "Sözleşmeler";
            this.btnSozlesme.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSozlesme.Click += new System.EventHandler(this.btnSozlesme_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(597, 481);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ucGrid1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(589, 455);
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
            this.ucGrid1.Size = new System.Drawing.Size(583, 449);
            this.ucGrid1.Sql = null;
            this.ucGrid1.TabIndex = 0;
            this.ucGrid1.TreeMod = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtMKL_ID);
            this.tabPage2.Controls.Add(this.cboMKL_VD_KOD);
            this.tabPage2.Controls.Add(this.txtMKL_VD_NO);
            this.tabPage2.Controls.Add(this.txtMKL_UNVAN);
            this.tabPage2.Controls.Add(this.txtMKL_TC_KIMLIK_NO);
            this.tabPage2.Controls.Add(this.txtMKL_SGK_NO);
            this.tabPage2.Controls.Add(this.txtMKL_GSM);
            this.tabPage2.Controls.Add(this.txtMKL_TEL);
            this.tabPage2.Controls.Add(this.txtMKL_EPOSTA);
            this.tabPage2.Controls.Add(this.txtMKL_ADRES);
            this.tabPage2.Controls.Add(this.cboMKL_ILCE_KOD);
            this.tabPage2.Controls.Add(this.cboMKL_UYE_ID);
            this.tabPage2.Controls.Add(this.cboMKL_IL_KOD);
            this.tabPage2.Controls.Add(this.txtMKL_PK);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(589, 455);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ayrıntılar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtMKL_ID
            // 
            this.txtMKL_ID.AddValue = "";
            this.txtMKL_ID.AutoClear = true;
            this.txtMKL_ID.ClassField = null;
            this.txtMKL_ID.DataField = "MKL_ID";
            this.txtMKL_ID.DataTable = null;
            this.txtMKL_ID.DecimalMod = false;
            this.txtMKL_ID.DontRefresh = false;
            this.txtMKL_ID.DontSave = true;
            this.txtMKL_ID.ErrorString = null;
            this.txtMKL_ID.height = 21;
            this.txtMKL_ID.Key = null;
            this.txtMKL_ID.LabelText = "";
            this.txtMKL_ID.LabelVisible = true;
            this.txtMKL_ID.LabelWidth = 100;
            this.txtMKL_ID.Location = new System.Drawing.Point(34, 6);
            this.txtMKL_ID.Mandatory = false;
            this.txtMKL_ID.MaxLength = 32767;
            this.txtMKL_ID.MultiLine = false;
            this.txtMKL_ID.Name = "txtMKL_ID";
            this.txtMKL_ID.ReadOnly = false;
            this.txtMKL_ID.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_ID.TabIndex = 1;
            this.txtMKL_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_ID.ValueData = "";
            this.txtMKL_ID.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_ID.ValueDefault = null;
            this.txtMKL_ID.ValueInt = 0;
            this.txtMKL_ID.ValueSql = "null";
            this.txtMKL_ID.ValueText = "";
            this.txtMKL_ID.Visible = false;
            this.txtMKL_ID.width = 300;
            // 
            // cboMKL_VD_KOD
            // 
            this.cboMKL_VD_KOD.AutoClear = true;
            this.cboMKL_VD_KOD.ClassField = null;
            this.cboMKL_VD_KOD.DataField = "MKL_VD_KOD";
            this.cboMKL_VD_KOD.DataTable = null;
            this.cboMKL_VD_KOD.DontRefresh = false;
            this.cboMKL_VD_KOD.DontSave = false;
            this.cboMKL_VD_KOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMKL_VD_KOD.ErrorString = null;
            this.cboMKL_VD_KOD.Key = null;
            this.cboMKL_VD_KOD.LabelText = "Vergi Dairesi";
            this.cboMKL_VD_KOD.LabelVisible = true;
            this.cboMKL_VD_KOD.LabelWidth = 100;
            this.cboMKL_VD_KOD.Location = new System.Drawing.Point(10, 110);
            this.cboMKL_VD_KOD.Mandatory = true;
            this.cboMKL_VD_KOD.Name = "cboMKL_VD_KOD";
            this.cboMKL_VD_KOD.ReadOnly = false;
            this.cboMKL_VD_KOD.SelectedIndex = -1;
            this.cboMKL_VD_KOD.SelectedText = "";
            this.cboMKL_VD_KOD.SelectedValue = "";
            this.cboMKL_VD_KOD.Size = new System.Drawing.Size(300, 21);
            this.cboMKL_VD_KOD.TabIndex = 3;
            this.cboMKL_VD_KOD.ValueData = "";
            this.cboMKL_VD_KOD.ValueDefault = null;
            this.cboMKL_VD_KOD.ValueInt = 0;
            this.cboMKL_VD_KOD.ValueSql = "null";
            this.cboMKL_VD_KOD.ValueText = "";
            this.cboMKL_VD_KOD.width = 300;
            // 
            // txtMKL_VD_NO
            // 
            this.txtMKL_VD_NO.AddValue = "";
            this.txtMKL_VD_NO.AutoClear = true;
            this.txtMKL_VD_NO.ClassField = null;
            this.txtMKL_VD_NO.DataField = "MKL_VD_NO";
            this.txtMKL_VD_NO.DataTable = null;
            this.txtMKL_VD_NO.DecimalMod = false;
            this.txtMKL_VD_NO.DontRefresh = false;
            this.txtMKL_VD_NO.DontSave = false;
            this.txtMKL_VD_NO.ErrorString = null;
            this.txtMKL_VD_NO.height = 21;
            this.txtMKL_VD_NO.Key = null;
            this.txtMKL_VD_NO.LabelText = "Vergi No";
            this.txtMKL_VD_NO.LabelVisible = true;
            this.txtMKL_VD_NO.LabelWidth = 100;
            this.txtMKL_VD_NO.Location = new System.Drawing.Point(10, 137);
            this.txtMKL_VD_NO.Mandatory = false;
            this.txtMKL_VD_NO.MaxLength = 20;
            this.txtMKL_VD_NO.MultiLine = false;
            this.txtMKL_VD_NO.Name = "txtMKL_VD_NO";
            this.txtMKL_VD_NO.ReadOnly = false;
            this.txtMKL_VD_NO.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_VD_NO.TabIndex = 4;
            this.txtMKL_VD_NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_VD_NO.ValueData = "";
            this.txtMKL_VD_NO.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_VD_NO.ValueDefault = null;
            this.txtMKL_VD_NO.ValueInt = 0;
            this.txtMKL_VD_NO.ValueSql = "null";
            this.txtMKL_VD_NO.ValueText = "";
            this.txtMKL_VD_NO.width = 300;
            // 
            // txtMKL_UNVAN
            // 
            this.txtMKL_UNVAN.AddValue = "";
            this.txtMKL_UNVAN.AutoClear = true;
            this.txtMKL_UNVAN.ClassField = null;
            this.txtMKL_UNVAN.DataField = "MKL_UNVAN";
            this.txtMKL_UNVAN.DataTable = null;
            this.txtMKL_UNVAN.DecimalMod = false;
            this.txtMKL_UNVAN.DontRefresh = false;
            this.txtMKL_UNVAN.DontSave = false;
            this.txtMKL_UNVAN.ErrorString = null;
            this.txtMKL_UNVAN.height = 21;
            this.txtMKL_UNVAN.Key = null;
            this.txtMKL_UNVAN.LabelText = "Unvan";
            this.txtMKL_UNVAN.LabelVisible = true;
            this.txtMKL_UNVAN.LabelWidth = 100;
            this.txtMKL_UNVAN.Location = new System.Drawing.Point(10, 164);
            this.txtMKL_UNVAN.Mandatory = true;
            this.txtMKL_UNVAN.MaxLength = 200;
            this.txtMKL_UNVAN.MultiLine = false;
            this.txtMKL_UNVAN.Name = "txtMKL_UNVAN";
            this.txtMKL_UNVAN.ReadOnly = false;
            this.txtMKL_UNVAN.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_UNVAN.TabIndex = 5;
            this.txtMKL_UNVAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_UNVAN.ValueData = "";
            this.txtMKL_UNVAN.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_UNVAN.ValueDefault = null;
            this.txtMKL_UNVAN.ValueInt = 0;
            this.txtMKL_UNVAN.ValueSql = "null";
            this.txtMKL_UNVAN.ValueText = "";
            this.txtMKL_UNVAN.width = 300;
            // 
            // txtMKL_TC_KIMLIK_NO
            // 
            this.txtMKL_TC_KIMLIK_NO.AddValue = "";
            this.txtMKL_TC_KIMLIK_NO.AutoClear = true;
            this.txtMKL_TC_KIMLIK_NO.ClassField = null;
            this.txtMKL_TC_KIMLIK_NO.DataField = "MKL_TC_KIMLIK_NO";
            this.txtMKL_TC_KIMLIK_NO.DataTable = null;
            this.txtMKL_TC_KIMLIK_NO.DecimalMod = false;
            this.txtMKL_TC_KIMLIK_NO.DontRefresh = false;
            this.txtMKL_TC_KIMLIK_NO.DontSave = false;
            this.txtMKL_TC_KIMLIK_NO.ErrorString = null;
            this.txtMKL_TC_KIMLIK_NO.height = 21;
            this.txtMKL_TC_KIMLIK_NO.Key = null;
            this.txtMKL_TC_KIMLIK_NO.LabelText = "Tc Kimlik No";
            this.txtMKL_TC_KIMLIK_NO.LabelVisible = true;
            this.txtMKL_TC_KIMLIK_NO.LabelWidth = 100;
            this.txtMKL_TC_KIMLIK_NO.Location = new System.Drawing.Point(10, 191);
            this.txtMKL_TC_KIMLIK_NO.Mandatory = false;
            this.txtMKL_TC_KIMLIK_NO.MaxLength = 11;
            this.txtMKL_TC_KIMLIK_NO.MultiLine = false;
            this.txtMKL_TC_KIMLIK_NO.Name = "txtMKL_TC_KIMLIK_NO";
            this.txtMKL_TC_KIMLIK_NO.ReadOnly = false;
            this.txtMKL_TC_KIMLIK_NO.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_TC_KIMLIK_NO.TabIndex = 6;
            this.txtMKL_TC_KIMLIK_NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_TC_KIMLIK_NO.ValueData = "";
            this.txtMKL_TC_KIMLIK_NO.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_TC_KIMLIK_NO.ValueDefault = null;
            this.txtMKL_TC_KIMLIK_NO.ValueInt = 0;
            this.txtMKL_TC_KIMLIK_NO.ValueSql = "null";
            this.txtMKL_TC_KIMLIK_NO.ValueText = "";
            this.txtMKL_TC_KIMLIK_NO.width = 300;
            // 
            // txtMKL_SGK_NO
            // 
            this.txtMKL_SGK_NO.AddValue = "";
            this.txtMKL_SGK_NO.AutoClear = true;
            this.txtMKL_SGK_NO.ClassField = null;
            this.txtMKL_SGK_NO.DataField = "MKL_SGK_NO";
            this.txtMKL_SGK_NO.DataTable = null;
            this.txtMKL_SGK_NO.DecimalMod = false;
            this.txtMKL_SGK_NO.DontRefresh = false;
            this.txtMKL_SGK_NO.DontSave = false;
            this.txtMKL_SGK_NO.ErrorString = null;
            this.txtMKL_SGK_NO.height = 21;
            this.txtMKL_SGK_NO.Key = null;
            this.txtMKL_SGK_NO.LabelText = "Sgk No";
            this.txtMKL_SGK_NO.LabelVisible = true;
            this.txtMKL_SGK_NO.LabelWidth = 100;
            this.txtMKL_SGK_NO.Location = new System.Drawing.Point(10, 218);
            this.txtMKL_SGK_NO.Mandatory = false;
            this.txtMKL_SGK_NO.MaxLength = 20;
            this.txtMKL_SGK_NO.MultiLine = false;
            this.txtMKL_SGK_NO.Name = "txtMKL_SGK_NO";
            this.txtMKL_SGK_NO.ReadOnly = false;
            this.txtMKL_SGK_NO.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_SGK_NO.TabIndex = 7;
            this.txtMKL_SGK_NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_SGK_NO.ValueData = "";
            this.txtMKL_SGK_NO.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_SGK_NO.ValueDefault = null;
            this.txtMKL_SGK_NO.ValueInt = 0;
            this.txtMKL_SGK_NO.ValueSql = "null";
            this.txtMKL_SGK_NO.ValueText = "";
            this.txtMKL_SGK_NO.width = 300;
            // 
            // txtMKL_GSM
            // 
            this.txtMKL_GSM.AddValue = "";
            this.txtMKL_GSM.AutoClear = true;
            this.txtMKL_GSM.ClassField = null;
            this.txtMKL_GSM.DataField = "MKL_GSM";
            this.txtMKL_GSM.DataTable = null;
            this.txtMKL_GSM.DecimalMod = false;
            this.txtMKL_GSM.DontRefresh = false;
            this.txtMKL_GSM.DontSave = false;
            this.txtMKL_GSM.ErrorString = null;
            this.txtMKL_GSM.height = 21;
            this.txtMKL_GSM.Key = null;
            this.txtMKL_GSM.LabelText = "Cep Tel";
            this.txtMKL_GSM.LabelVisible = true;
            this.txtMKL_GSM.LabelWidth = 100;
            this.txtMKL_GSM.Location = new System.Drawing.Point(10, 245);
            this.txtMKL_GSM.Mandatory = false;
            this.txtMKL_GSM.MaxLength = 10;
            this.txtMKL_GSM.MultiLine = false;
            this.txtMKL_GSM.Name = "txtMKL_GSM";
            this.txtMKL_GSM.ReadOnly = false;
            this.txtMKL_GSM.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_GSM.TabIndex = 8;
            this.txtMKL_GSM.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_GSM.ValueData = "";
            this.txtMKL_GSM.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_GSM.ValueDefault = null;
            this.txtMKL_GSM.ValueInt = 0;
            this.txtMKL_GSM.ValueSql = "null";
            this.txtMKL_GSM.ValueText = "";
            this.txtMKL_GSM.width = 300;
            // 
            // txtMKL_TEL
            // 
            this.txtMKL_TEL.AddValue = "";
            this.txtMKL_TEL.AutoClear = true;
            this.txtMKL_TEL.ClassField = null;
            this.txtMKL_TEL.DataField = "MKL_TEL";
            this.txtMKL_TEL.DataTable = null;
            this.txtMKL_TEL.DecimalMod = false;
            this.txtMKL_TEL.DontRefresh = false;
            this.txtMKL_TEL.DontSave = false;
            this.txtMKL_TEL.ErrorString = null;
            this.txtMKL_TEL.height = 21;
            this.txtMKL_TEL.Key = null;
            this.txtMKL_TEL.LabelText = "Tel";
            this.txtMKL_TEL.LabelVisible = true;
            this.txtMKL_TEL.LabelWidth = 100;
            this.txtMKL_TEL.Location = new System.Drawing.Point(10, 272);
            this.txtMKL_TEL.Mandatory = false;
            this.txtMKL_TEL.MaxLength = 10;
            this.txtMKL_TEL.MultiLine = false;
            this.txtMKL_TEL.Name = "txtMKL_TEL";
            this.txtMKL_TEL.ReadOnly = false;
            this.txtMKL_TEL.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_TEL.TabIndex = 9;
            this.txtMKL_TEL.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_TEL.ValueData = "";
            this.txtMKL_TEL.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_TEL.ValueDefault = null;
            this.txtMKL_TEL.ValueInt = 0;
            this.txtMKL_TEL.ValueSql = "null";
            this.txtMKL_TEL.ValueText = "";
            this.txtMKL_TEL.width = 300;
            // 
            // txtMKL_EPOSTA
            // 
            this.txtMKL_EPOSTA.AddValue = "";
            this.txtMKL_EPOSTA.AutoClear = true;
            this.txtMKL_EPOSTA.ClassField = null;
            this.txtMKL_EPOSTA.DataField = "MKL_EPOSTA";
            this.txtMKL_EPOSTA.DataTable = null;
            this.txtMKL_EPOSTA.DecimalMod = false;
            this.txtMKL_EPOSTA.DontRefresh = false;
            this.txtMKL_EPOSTA.DontSave = false;
            this.txtMKL_EPOSTA.ErrorString = null;
            this.txtMKL_EPOSTA.height = 21;
            this.txtMKL_EPOSTA.Key = null;
            this.txtMKL_EPOSTA.LabelText = "Eposta";
            this.txtMKL_EPOSTA.LabelVisible = true;
            this.txtMKL_EPOSTA.LabelWidth = 100;
            this.txtMKL_EPOSTA.Location = new System.Drawing.Point(10, 299);
            this.txtMKL_EPOSTA.Mandatory = false;
            this.txtMKL_EPOSTA.MaxLength = 100;
            this.txtMKL_EPOSTA.MultiLine = false;
            this.txtMKL_EPOSTA.Name = "txtMKL_EPOSTA";
            this.txtMKL_EPOSTA.ReadOnly = false;
            this.txtMKL_EPOSTA.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_EPOSTA.TabIndex = 10;
            this.txtMKL_EPOSTA.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_EPOSTA.ValueData = "";
            this.txtMKL_EPOSTA.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_EPOSTA.ValueDefault = null;
            this.txtMKL_EPOSTA.ValueInt = 0;
            this.txtMKL_EPOSTA.ValueSql = "null";
            this.txtMKL_EPOSTA.ValueText = "";
            this.txtMKL_EPOSTA.width = 300;
            // 
            // txtMKL_ADRES
            // 
            this.txtMKL_ADRES.AddValue = "";
            this.txtMKL_ADRES.AutoClear = true;
            this.txtMKL_ADRES.ClassField = null;
            this.txtMKL_ADRES.DataField = "MKL_ADRES";
            this.txtMKL_ADRES.DataTable = null;
            this.txtMKL_ADRES.DecimalMod = false;
            this.txtMKL_ADRES.DontRefresh = false;
            this.txtMKL_ADRES.DontSave = false;
            this.txtMKL_ADRES.ErrorString = null;
            this.txtMKL_ADRES.height = 21;
            this.txtMKL_ADRES.Key = null;
            this.txtMKL_ADRES.LabelText = "Adres";
            this.txtMKL_ADRES.LabelVisible = true;
            this.txtMKL_ADRES.LabelWidth = 100;
            this.txtMKL_ADRES.Location = new System.Drawing.Point(10, 326);
            this.txtMKL_ADRES.Mandatory = false;
            this.txtMKL_ADRES.MaxLength = 200;
            this.txtMKL_ADRES.MultiLine = true;
            this.txtMKL_ADRES.Name = "txtMKL_ADRES";
            this.txtMKL_ADRES.ReadOnly = false;
            this.txtMKL_ADRES.Size = new System.Drawing.Size(300, 65);
            this.txtMKL_ADRES.TabIndex = 11;
            this.txtMKL_ADRES.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_ADRES.ValueData = "";
            this.txtMKL_ADRES.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_ADRES.ValueDefault = null;
            this.txtMKL_ADRES.ValueInt = 0;
            this.txtMKL_ADRES.ValueSql = "null";
            this.txtMKL_ADRES.ValueText = "";
            this.txtMKL_ADRES.width = 300;
            // 
            // cboMKL_ILCE_KOD
            // 
            this.cboMKL_ILCE_KOD.AutoClear = true;
            this.cboMKL_ILCE_KOD.ClassField = null;
            this.cboMKL_ILCE_KOD.DataField = "MKL_ILCE_KOD";
            this.cboMKL_ILCE_KOD.DataTable = null;
            this.cboMKL_ILCE_KOD.DontRefresh = false;
            this.cboMKL_ILCE_KOD.DontSave = false;
            this.cboMKL_ILCE_KOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMKL_ILCE_KOD.ErrorString = null;
            this.cboMKL_ILCE_KOD.Key = null;
            this.cboMKL_ILCE_KOD.LabelText = "İlçe";
            this.cboMKL_ILCE_KOD.LabelVisible = true;
            this.cboMKL_ILCE_KOD.LabelWidth = 100;
            this.cboMKL_ILCE_KOD.Location = new System.Drawing.Point(10, 397);
            this.cboMKL_ILCE_KOD.Mandatory = false;
            this.cboMKL_ILCE_KOD.Name = "cboMKL_ILCE_KOD";
            this.cboMKL_ILCE_KOD.ReadOnly = false;
            this.cboMKL_ILCE_KOD.SelectedIndex = -1;
            this.cboMKL_ILCE_KOD.SelectedText = "";
            this.cboMKL_ILCE_KOD.SelectedValue = "";
            this.cboMKL_ILCE_KOD.Size = new System.Drawing.Size(300, 21);
            this.cboMKL_ILCE_KOD.TabIndex = 12;
            this.cboMKL_ILCE_KOD.ValueData = "";
            this.cboMKL_ILCE_KOD.ValueDefault = null;
            this.cboMKL_ILCE_KOD.ValueInt = 0;
            this.cboMKL_ILCE_KOD.ValueSql = "null";
            this.cboMKL_ILCE_KOD.ValueText = "";
            this.cboMKL_ILCE_KOD.width = 300;
            // 
            // cboMKL_UYE_ID
            // 
            this.cboMKL_UYE_ID.AutoClear = true;
            this.cboMKL_UYE_ID.ClassField = null;
            this.cboMKL_UYE_ID.DataField = "MKL_UYE_ID";
            this.cboMKL_UYE_ID.DataTable = null;
            this.cboMKL_UYE_ID.DontRefresh = false;
            this.cboMKL_UYE_ID.DontSave = false;
            this.cboMKL_UYE_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMKL_UYE_ID.ErrorString = null;
            this.cboMKL_UYE_ID.Key = null;
            this.cboMKL_UYE_ID.LabelText = "Meslek Mensubu";
            this.cboMKL_UYE_ID.LabelVisible = true;
            this.cboMKL_UYE_ID.LabelWidth = 100;
            this.cboMKL_UYE_ID.Location = new System.Drawing.Point(10, 56);
            this.cboMKL_UYE_ID.Mandatory = false;
            this.cboMKL_UYE_ID.Name = "cboMKL_UYE_ID";
            this.cboMKL_UYE_ID.ReadOnly = false;
            this.cboMKL_UYE_ID.SelectedIndex = -1;
            this.cboMKL_UYE_ID.SelectedText = "";
            this.cboMKL_UYE_ID.SelectedValue = "";
            this.cboMKL_UYE_ID.Size = new System.Drawing.Size(300, 21);
            this.cboMKL_UYE_ID.TabIndex = 13;
            this.cboMKL_UYE_ID.ValueData = "";
            this.cboMKL_UYE_ID.ValueDefault = null;
            this.cboMKL_UYE_ID.ValueInt = 0;
            this.cboMKL_UYE_ID.ValueSql = "null";
            this.cboMKL_UYE_ID.ValueText = "";
            this.cboMKL_UYE_ID.width = 300;
            // 
            // cboMKL_IL_KOD
            // 
            this.cboMKL_IL_KOD.AutoClear = true;
            this.cboMKL_IL_KOD.ClassField = null;
            this.cboMKL_IL_KOD.DataField = "MKL_IL_KOD";
            this.cboMKL_IL_KOD.DataTable = null;
            this.cboMKL_IL_KOD.DontRefresh = false;
            this.cboMKL_IL_KOD.DontSave = false;
            this.cboMKL_IL_KOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMKL_IL_KOD.ErrorString = null;
            this.cboMKL_IL_KOD.Key = null;
            this.cboMKL_IL_KOD.LabelText = "Şehir";
            this.cboMKL_IL_KOD.LabelVisible = true;
            this.cboMKL_IL_KOD.LabelWidth = 100;
            this.cboMKL_IL_KOD.Location = new System.Drawing.Point(10, 83);
            this.cboMKL_IL_KOD.Mandatory = false;
            this.cboMKL_IL_KOD.Name = "cboMKL_IL_KOD";
            this.cboMKL_IL_KOD.ReadOnly = false;
            this.cboMKL_IL_KOD.SelectedIndex = -1;
            this.cboMKL_IL_KOD.SelectedText = "";
            this.cboMKL_IL_KOD.SelectedValue = "";
            this.cboMKL_IL_KOD.Size = new System.Drawing.Size(300, 21);
            this.cboMKL_IL_KOD.TabIndex = 13;
            this.cboMKL_IL_KOD.ValueData = "";
            this.cboMKL_IL_KOD.ValueDefault = null;
            this.cboMKL_IL_KOD.ValueInt = 0;
            this.cboMKL_IL_KOD.ValueSql = "null";
            this.cboMKL_IL_KOD.ValueText = "";
            this.cboMKL_IL_KOD.width = 300;
            this.cboMKL_IL_KOD.SelectedIndexChanged += new System.EventHandler(this.cboMKL_IL_KOD_SelectedIndexChanged);
            // 
            // txtMKL_PK
            // 
            this.txtMKL_PK.AddValue = "";
            this.txtMKL_PK.AutoClear = true;
            this.txtMKL_PK.ClassField = null;
            this.txtMKL_PK.DataField = "MKL_PK";
            this.txtMKL_PK.DataTable = null;
            this.txtMKL_PK.DecimalMod = false;
            this.txtMKL_PK.DontRefresh = false;
            this.txtMKL_PK.DontSave = false;
            this.txtMKL_PK.ErrorString = null;
            this.txtMKL_PK.height = 21;
            this.txtMKL_PK.Key = null;
            this.txtMKL_PK.LabelText = "Posta Kodu";
            this.txtMKL_PK.LabelVisible = true;
            this.txtMKL_PK.LabelWidth = 100;
            this.txtMKL_PK.Location = new System.Drawing.Point(10, 424);
            this.txtMKL_PK.Mandatory = false;
            this.txtMKL_PK.MaxLength = 10;
            this.txtMKL_PK.MultiLine = false;
            this.txtMKL_PK.Name = "txtMKL_PK";
            this.txtMKL_PK.ReadOnly = false;
            this.txtMKL_PK.Size = new System.Drawing.Size(300, 21);
            this.txtMKL_PK.TabIndex = 14;
            this.txtMKL_PK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMKL_PK.ValueData = "";
            this.txtMKL_PK.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMKL_PK.ValueDefault = null;
            this.txtMKL_PK.ValueInt = 0;
            this.txtMKL_PK.ValueSql = "null";
            this.txtMKL_PK.ValueText = "";
            this.txtMKL_PK.width = 300;
            // 
            // FrmMukellef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 517);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmMukellef";
            this.Text = "Mükellef Tanımları";
            this.Load += new System.EventHandler(this.FrmMukellef_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Winform.UserControls.ucGrid ucGrid1;
        private Winform.UserControls.ucTextBox txtMKL_ID;
        private Winform.UserControls.ucComboBox cboMKL_VD_KOD;
        private Winform.UserControls.ucTextBox txtMKL_VD_NO;
        private Winform.UserControls.ucTextBox txtMKL_UNVAN;
        private Winform.UserControls.ucTextBox txtMKL_TC_KIMLIK_NO;
        private Winform.UserControls.ucTextBox txtMKL_SGK_NO;
        private Winform.UserControls.ucTextBox txtMKL_GSM;
        private Winform.UserControls.ucTextBox txtMKL_TEL;
        private Winform.UserControls.ucTextBox txtMKL_EPOSTA;
        private Winform.UserControls.ucTextBox txtMKL_ADRES;
        private Winform.UserControls.ucComboBox cboMKL_ILCE_KOD;
        private Winform.UserControls.ucComboBox cboMKL_IL_KOD;
        private Winform.UserControls.ucTextBox txtMKL_PK;
        private Winform.UserControls.ucComboBox cboMKL_UYE_ID;
        private System.Windows.Forms.ToolStripButton btnSozlesme;






    }
}
