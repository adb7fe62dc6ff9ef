namespace beyan.Forms
{
    partial class FrmSorguListe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSorguListe));
            this.cboMukellef = new Winform.UserControls.ucComboBox();
            this.cboBasYil = new Winform.UserControls.ucComboBox();
            this.cboBasAy = new Winform.UserControls.ucComboBox();
            this.cboUye = new Winform.UserControls.ucComboBox();
            this.grdListe = new Winform.UserControls.ucGrid();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnListele = new System.Windows.Forms.ToolStripButton();
            this.btnHepsiniSec = new System.Windows.Forms.ToolStripButton();
            this.btnHepsiniBirak = new System.Windows.Forms.ToolStripButton();
            this.btnYazilmamisBeyanSec = new System.Windows.Forms.ToolStripButton();
            this.btnYazilmamisTahSec = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnEPosta = new System.Windows.Forms.ToolStripButton();
            this.cboBeyanTip = new Winform.UserControls.ucComboBox();
            this.grpKriter = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cboPrintTah = new Winform.UserControls.ucComboBox();
            this.cboPrintBeyan = new Winform.UserControls.ucComboBox();
            this.btnSil = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip.SuspendLayout();
            this.grpKriter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboMukellef
            // 
            this.cboMukellef.AutoClear = true;
            this.cboMukellef.ClassField = null;
            this.cboMukellef.DataField = "";
            this.cboMukellef.DataTable = null;
            this.cboMukellef.DontRefresh = false;
            this.cboMukellef.DontSave = false;
            this.cboMukellef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMukellef.ErrorString = null;
            this.cboMukellef.Key = null;
            this.cboMukellef.LabelText = "Mükellef";
            this.cboMukellef.LabelVisible = true;
            this.cboMukellef.LabelWidth = 100;
            this.cboMukellef.Location = new System.Drawing.Point(6, 46);
            this.cboMukellef.Mandatory = false;
            this.cboMukellef.Name = "cboMukellef";
            this.cboMukellef.ReadOnly = false;
            this.cboMukellef.SelectedIndex = -1;
            this.cboMukellef.SelectedText = "";
            this.cboMukellef.SelectedValue = "";
            this.cboMukellef.Size = new System.Drawing.Size(300, 21);
            this.cboMukellef.TabIndex = 14;
            this.cboMukellef.ValueData = "";
            this.cboMukellef.ValueDefault = null;
            this.cboMukellef.ValueInt = 0;
            this.cboMukellef.ValueSql = "null";
            this.cboMukellef.ValueText = "";
            this.cboMukellef.width = 300;
            // 
            // cboBasYil
            // 
            this.cboBasYil.AutoClear = true;
            this.cboBasYil.ClassField = null;
            this.cboBasYil.DataField = "";
            this.cboBasYil.DataTable = null;
            this.cboBasYil.DontRefresh = false;
            this.cboBasYil.DontSave = false;
            this.cboBasYil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBasYil.ErrorString = null;
            this.cboBasYil.Key = null;
            this.cboBasYil.LabelText = "Başlangıç Yıl";
            this.cboBasYil.LabelVisible = false;
            this.cboBasYil.LabelWidth = 70;
            this.cboBasYil.Location = new System.Drawing.Point(481, 46);
            this.cboBasYil.Mandatory = false;
            this.cboBasYil.Name = "cboBasYil";
            this.cboBasYil.ReadOnly = false;
            this.cboBasYil.SelectedIndex = -1;
            this.cboBasYil.SelectedText = "";
            this.cboBasYil.SelectedValue = "";
            this.cboBasYil.Size = new System.Drawing.Size(67, 21);
            this.cboBasYil.TabIndex = 18;
            this.cboBasYil.ValueData = "";
            this.cboBasYil.ValueDefault = null;
            this.cboBasYil.ValueInt = 0;
            this.cboBasYil.ValueSql = "null";
            this.cboBasYil.ValueText = "";
            this.cboBasYil.width = 300;
            // 
            // cboBasAy
            // 
            this.cboBasAy.AutoClear = true;
            this.cboBasAy.ClassField = null;
            this.cboBasAy.DataField = "";
            this.cboBasAy.DataTable = null;
            this.cboBasAy.DontRefresh = false;
            this.cboBasAy.DontSave = false;
            this.cboBasAy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBasAy.ErrorString = null;
            this.cboBasAy.Key = null;
            this.cboBasAy.LabelText = "Dönem Ay/Yıl";
            this.cboBasAy.LabelVisible = true;
            this.cboBasAy.LabelWidth = 75;
            this.cboBasAy.Location = new System.Drawing.Point(340, 46);
            this.cboBasAy.Mandatory = false;
            this.cboBasAy.Name = "cboBasAy";
            this.cboBasAy.ReadOnly = false;
            this.cboBasAy.SelectedIndex = -1;
            this.cboBasAy.SelectedText = "";
            this.cboBasAy.SelectedValue = "";
            this.cboBasAy.Size = new System.Drawing.Size(135, 21);
            this.cboBasAy.TabIndex = 17;
            this.cboBasAy.ValueData = "";
            this.cboBasAy.ValueDefault = null;
            this.cboBasAy.ValueInt = 0;
            this.cboBasAy.ValueSql = "null";
            this.cboBasAy.ValueText = "";
            this.cboBasAy.width = 300;
            // 
            // cboUye
            // 
            this.cboUye.AutoClear = true;
            this.cboUye.ClassField = null;
            this.cboUye.DataField = "";
            this.cboUye.DataTable = null;
            this.cboUye.DontRefresh = false;
            this.cboUye.DontSave = false;
            this.cboUye.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUye.ErrorString = null;
            this.cboUye.Key = null;
            this.cboUye.LabelText = "Meslek Mensubu";
            this.cboUye.LabelVisible = true;
            this.cboUye.LabelWidth = 100;
            this.cboUye.Location = new System.Drawing.Point(6, 19);
            this.cboUye.Mandatory = false;
            this.cboUye.Name = "cboUye";
            this.cboUye.ReadOnly = false;
            this.cboUye.SelectedIndex = -1;
            this.cboUye.SelectedText = "";
            this.cboUye.SelectedValue = "";
            this.cboUye.Size = new System.Drawing.Size(300, 21);
            this.cboUye.TabIndex = 19;
            this.cboUye.ValueData = "";
            this.cboUye.ValueDefault = null;
            this.cboUye.ValueInt = 0;
            this.cboUye.ValueSql = "null";
            this.cboUye.ValueText = "";
            this.cboUye.width = 300;
            // 
            // grdListe
            // 
            this.grdListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdListe.currentRowIndex = -1;
            this.grdListe.DataMember = null;
            this.grdListe.DecimalDortDigit = false;
            this.grdListe.Header = "";
            this.grdListe.Location = new System.Drawing.Point(12, 157);
            this.grdListe.Name = "grdListe";
            this.grdListe.Size = new System.Drawing.Size(853, 326);
            this.grdListe.Sql = null;
            this.grdListe.TabIndex = 20;
            this.grdListe.TreeMod = false;
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.btnListele,
            this.toolStripSeparator4,
            this.btnHepsiniSec,
            this.btnHepsiniBirak,
            this.btnYazilmamisBeyanSec,
            this.btnYazilmamisTahSec,
            this.toolStripSeparator5,
            this.btnPause,
            this.btnPrint,
            this.btnEPosta,
            this.toolStripSeparator3,
            this.btnSil});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(877, 52);
            this.toolStrip.TabIndex = 21;
            this.toolStrip.Text = "ToolStrip";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 52);
            // 
            // btnListele
            // 
            this.btnListele.Image = ((System.Drawing.Image)(resources.GetObject("btnListele.Image")));
            this.btnListele.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnListele.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnListele.Name = "btnListele";
            this.btnListele.Size = new System.Drawing.Size(41, 49);
            this.btnListele.Text = "Listele";
            this.btnListele.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnListele.Click += new System.EventHandler(this.btnListele_Click);
            // 
            // btnHepsiniSec
            // 
            this.btnHepsiniSec.Image = ((System.Drawing.Image)(resources.GetObject("btnHepsiniSec.Image")));
            this.btnHepsiniSec.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHepsiniSec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHepsiniSec.Name = "btnHepsiniSec";
            this.btnHepsiniSec.Size = new System.Drawing.Size(65, 49);
            this.btnHepsiniSec.Text = "Hepsini Seç";
            this.btnHepsiniSec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHepsiniSec.Click += new System.EventHandler(this.btnHepsiniSec_Click);
            // 
            // btnHepsiniBirak
            // 
            this.btnHepsiniBirak.Image = ((System.Drawing.Image)(resources.GetObject("btnHepsiniBirak.Image")));
            this.btnHepsiniBirak.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHepsiniBirak.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHepsiniBirak.Name = "btnHepsiniBirak";
            this.btnHepsiniBirak.Size = new System.Drawing.Size(71, 49);
            this.btnHepsiniBirak.Text = "Hepsini Bırak";
            this.btnHepsiniBirak.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHepsiniBirak.Click += new System.EventHandler(this.btnHepsiniBirak_Click);
            // 
            // btnYazilmamisBeyanSec
            // 
            this.btnYazilmamisBeyanSec.Image = ((System.Drawing.Image)(resources.GetObject("btnYazilmamisBeyanSec.Image")));
            this.btnYazilmamisBeyanSec.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYazilmamisBeyanSec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnYazilmamisBeyanSec.Name = "btnYazilmamisBeyanSec";
            this.btnYazilmamisBeyanSec.Size = new System.Drawing.Size(128, 49);
            this.btnYazilmamisBeyanSec.Text = "Yazılmamış Beyanları Seç";
            this.btnYazilmamisBeyanSec.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnYazilmamisBeyanSec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnYazilmamisBeyanSec.Click += new System.EventHandler(this.btnYazilmamisBeyanSec_Click);
            // 
            // btnYazilmamisTahSec
            // 
            this.btnYazilmamisTahSec.Image = ((System.Drawing.Image)(resources.GetObject("btnYazilmamisTahSec.Image")));
            this.btnYazilmamisTahSec.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYazilmamisTahSec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnYazilmamisTahSec.Name = "btnYazilmamisTahSec";
            this.btnYazilmamisTahSec.Size = new System.Drawing.Size(111, 49);
            this.btnYazilmamisTahSec.Text = "Yazılmamış Tahk. Seç";
            this.btnYazilmamisTahSec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnYazilmamisTahSec.Click += new System.EventHandler(this.btnYazilmamisTahSec_Click);
            // 
            // btnPause
            // 
            this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
            this.btnPause.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(98, 49);
            this.btnPause.Text = "Yazdırmayı Durdur";
            this.btnPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 49);
            this.btnPrint.Text = "Seçilenleri Yazdır";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEPosta
            // 
            this.btnEPosta.Image = ((System.Drawing.Image)(resources.GetObject("btnEPosta.Image")));
            this.btnEPosta.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEPosta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEPosta.Name = "btnEPosta";
            this.btnEPosta.Size = new System.Drawing.Size(82, 49);
            this.btnEPosta.Text = "EPosta Gönder";
            this.btnEPosta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEPosta.Click += new System.EventHandler(this.btnEPosta_Click);
            // 
            // cboBeyanTip
            // 
            this.cboBeyanTip.AutoClear = true;
            this.cboBeyanTip.ClassField = null;
            this.cboBeyanTip.DataField = "";
            this.cboBeyanTip.DataTable = null;
            this.cboBeyanTip.DontRefresh = false;
            this.cboBeyanTip.DontSave = false;
            this.cboBeyanTip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBeyanTip.ErrorString = null;
            this.cboBeyanTip.Key = null;
            this.cboBeyanTip.LabelText = "Beyan Tipi";
            this.cboBeyanTip.LabelVisible = true;
            this.cboBeyanTip.LabelWidth = 70;
            this.cboBeyanTip.Location = new System.Drawing.Point(340, 19);
            this.cboBeyanTip.Mandatory = false;
            this.cboBeyanTip.Name = "cboBeyanTip";
            this.cboBeyanTip.ReadOnly = false;
            this.cboBeyanTip.SelectedIndex = -1;
            this.cboBeyanTip.SelectedText = "";
            this.cboBeyanTip.SelectedValue = "";
            this.cboBeyanTip.Size = new System.Drawing.Size(208, 21);
            this.cboBeyanTip.TabIndex = 22;
            this.cboBeyanTip.ValueData = "";
            this.cboBeyanTip.ValueDefault = null;
            this.cboBeyanTip.ValueInt = 0;
            this.cboBeyanTip.ValueSql = "null";
            this.cboBeyanTip.ValueText = "";
            this.cboBeyanTip.width = 300;
            // 
            // grpKriter
            // 
            this.grpKriter.Controls.Add(this.lblInfo);
            this.grpKriter.Controls.Add(this.cboPrintTah);
            this.grpKriter.Controls.Add(this.cboPrintBeyan);
            this.grpKriter.Controls.Add(this.cboUye);
            this.grpKriter.Controls.Add(this.cboBeyanTip);
            this.grpKriter.Controls.Add(this.cboMukellef);
            this.grpKriter.Controls.Add(this.cboBasAy);
            this.grpKriter.Controls.Add(this.cboBasYil);
            this.grpKriter.Location = new System.Drawing.Point(12, 55);
            this.grpKriter.Name = "grpKriter";
            this.grpKriter.Size = new System.Drawing.Size(853, 96);
            this.grpKriter.TabIndex = 23;
            this.grpKriter.TabStop = false;
            this.grpKriter.Text = "Listeleme Kriterleri";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(7, 74);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(22, 13);
            this.lblInfo.TabIndex = 25;
            this.lblInfo.Text = "     ";
            // 
            // cboPrintTah
            // 
            this.cboPrintTah.AutoClear = true;
            this.cboPrintTah.ClassField = null;
            this.cboPrintTah.DataField = "";
            this.cboPrintTah.DataTable = null;
            this.cboPrintTah.DontRefresh = false;
            this.cboPrintTah.DontSave = false;
            this.cboPrintTah.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintTah.ErrorString = null;
            this.cboPrintTah.Key = null;
            this.cboPrintTah.LabelText = "Tahakkuk Yazdırma";
            this.cboPrintTah.LabelVisible = true;
            this.cboPrintTah.LabelWidth = 110;
            this.cboPrintTah.Location = new System.Drawing.Point(566, 46);
            this.cboPrintTah.Mandatory = false;
            this.cboPrintTah.Name = "cboPrintTah";
            this.cboPrintTah.ReadOnly = false;
            this.cboPrintTah.SelectedIndex = -1;
            this.cboPrintTah.SelectedText = "";
            this.cboPrintTah.SelectedValue = "";
            this.cboPrintTah.Size = new System.Drawing.Size(243, 21);
            this.cboPrintTah.TabIndex = 24;
            this.cboPrintTah.ValueData = "";
            this.cboPrintTah.ValueDefault = null;
            this.cboPrintTah.ValueInt = 0;
            this.cboPrintTah.ValueSql = "null";
            this.cboPrintTah.ValueText = "";
            this.cboPrintTah.width = 300;
            // 
            // cboPrintBeyan
            // 
            this.cboPrintBeyan.AutoClear = true;
            this.cboPrintBeyan.ClassField = null;
            this.cboPrintBeyan.DataField = "";
            this.cboPrintBeyan.DataTable = null;
            this.cboPrintBeyan.DontRefresh = false;
            this.cboPrintBeyan.DontSave = false;
            this.cboPrintBeyan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintBeyan.ErrorString = null;
            this.cboPrintBeyan.Key = null;
            this.cboPrintBeyan.LabelText = "Beyan Yazdırma";
            this.cboPrintBeyan.LabelVisible = true;
            this.cboPrintBeyan.LabelWidth = 110;
            this.cboPrintBeyan.Location = new System.Drawing.Point(566, 19);
            this.cboPrintBeyan.Mandatory = false;
            this.cboPrintBeyan.Name = "cboPrintBeyan";
            this.cboPrintBeyan.ReadOnly = false;
            this.cboPrintBeyan.SelectedIndex = -1;
            this.cboPrintBeyan.SelectedText = "";
            this.cboPrintBeyan.SelectedValue = "";
            this.cboPrintBeyan.Size = new System.Drawing.Size(243, 21);
            this.cboPrintBeyan.TabIndex = 23;
            this.cboPrintBeyan.ValueData = "";
            this.cboPrintBeyan.ValueDefault = null;
            this.cboPrintBeyan.ValueInt = 0;
            this.cboPrintBeyan.ValueSql = "null";
            this.cboPrintBeyan.ValueText = "";
            this.cboPrintBeyan.width = 300;
            // 
            // btnSil
            // 
            this.btnSil.Image = ((System.Drawing.Image)(resources.GetObject("btnSil.Image")));
            this.btnSil.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(75, 49);
            this.btnSil.Text = "Seçilenleri Sil!";
            this.btnSil.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSil.ToolTipText = "Seçilenleri Sil!";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 52);
            // 
            // FrmSorguListe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 495);
            this.Controls.Add(this.grpKriter);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.grdListe);
            this.Name = "FrmSorguListe";
            this.Text = "Beyanname İşlemleri";
            this.Load += new System.EventHandler(this.FrmSorguListe_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.grpKriter.ResumeLayout(false);
            this.grpKriter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Winform.UserControls.ucComboBox cboMukellef;
        private Winform.UserControls.ucComboBox cboBasYil;
        private Winform.UserControls.ucComboBox cboBasAy;
        private Winform.UserControls.ucComboBox cboUye;
        private Winform.UserControls.ucGrid grdListe;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnListele;
        private Winform.UserControls.ucComboBox cboBeyanTip;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnHepsiniSec;
        private System.Windows.Forms.ToolStripButton btnHepsiniBirak;
        private System.Windows.Forms.ToolStripButton btnYazilmamisBeyanSec;
        private System.Windows.Forms.GroupBox grpKriter;
        private Winform.UserControls.ucComboBox cboPrintTah;
        private Winform.UserControls.ucComboBox cboPrintBeyan;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ToolStripButton btnPause;
        private System.Windows.Forms.ToolStripButton btnYazilmamisTahSec;
        private System.Windows.Forms.ToolStripButton btnEPosta;
        private System.Windows.Forms.ToolStripButton btnSil;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
