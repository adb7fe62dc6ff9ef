/*
 * A Windows Forms child window that checks which tax returns were filed for one member and one
 * month. Load fills the month and year pickers, which default to the previous month. The "Kontrol
 * Et" button builds a grid with one row per taxpayer and one narrow column per tax code. It then
 * runs a GibBot query that fills grdGibSonuc, colours grdListe from a GibRapor, and stores every
 * result row through Sorgu. The rapor field and grdGibSonuc are shared between steps, so SaveSorgu
 * and rapor.Rapor must run after bot.Bot has filled that grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Beyan.Lib;
using Framework.lib;

namespace beyan.Forms {
    public class FrmSorgu : Form {
        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnSorgu;
        private Winform.UserControls.ucGrid grdListe;
        private ToolStripButton btnListele;
        private Winform.UserControls.ucComboBox cboBasAy;
        private Winform.UserControls.ucComboBox cboBasYil;
        private Winform.UserControls.ucComboBox cboUye;
        /// <summary>
        /// Written by GibBot.Bot and then read by rapor.Rapor and SaveSorgu; it is hidden unless
        /// AppParams.DebugMode is set.
        /// </summary>
        private Winform.UserControls.ucGrid grdGibSonuc;
        private ToolStripButton btnDosyalar;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private CheckBox chkGibSonucGoster;
        private GroupBox groupBox1;
        /// <summary>
        /// Replaced on each run of btnListele_Click; its Satirlar list drives the rows of grdListe.
        /// </summary>
        private Beyan.Lib.GibRapor rapor;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSorgu));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnListele = new System.Windows.Forms.ToolStripButton();
            this.btnDosyalar = new System.Windows.Forms.ToolStripButton();
            this.btnSorgu = new System.Windows.Forms.ToolStripButton();
            this.grdListe = new Winform.UserControls.ucGrid();
            this.cboBasAy = new Winform.UserControls.ucComboBox();
            this.cboBasYil = new Winform.UserControls.ucComboBox();
            this.cboUye = new Winform.UserControls.ucComboBox();
            this.grdGibSonuc = new Winform.UserControls.ucGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkGibSonucGoster = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.btnListele,
            this.btnDosyalar,
            this.btnSorgu});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(788, 52);
            this.toolStrip.TabIndex = 2;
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
            this.btnListele.Size = new System.Drawing.Size(58, 49);
            this.btnListele.Text = "Kontrol Et";
            this.btnListele.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnListele.Click += new System.EventHandler(this.btnListele_Click);
            // 
            // btnDosyalar
            // 
            this.btnDosyalar.Image = ((System.Drawing.Image)(resources.GetObject("btnDosyalar.Image")));
            this.btnDosyalar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDosyalar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDosyalar.Name = "btnDosyalar";
            this.btnDosyalar.Size = new System.Drawing.Size(96, 49);
            this.btnDosyalar.Text = "Beyanname Arşivi";
            this.btnDosyalar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDosyalar.Click += new System.EventHandler(this.btnDosyalar_Click);
            // 
            // btnSorgu
            // 
            this.btnSorgu.Image = ((System.Drawing.Image)(resources.GetObject("btnSorgu.Image")));
            this.btnSorgu.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSorgu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSorgu.Name = "btnSorgu";
            this.btnSorgu.Size = new System.Drawing.Size(39, 49);
            this.btnSorgu.Text = "Sorgu";
            this.btnSorgu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSorgu.Visible = false;
            this.btnSorgu.Click += new System.EventHandler(this.btnSorgu_Click);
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
            this.grdListe.Location = new System.Drawing.Point(12, 112);
            this.grdListe.Name = "grdListe";
            this.grdListe.Size = new System.Drawing.Size(764, 338);
            this.grdListe.Sql = null;
            this.grdListe.TabIndex = 3;
            this.grdListe.TreeMod = false;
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
            this.cboBasAy.Location = new System.Drawing.Point(293, 19);
            this.cboBasAy.Mandatory = false;
            this.cboBasAy.Name = "cboBasAy";
            this.cboBasAy.ReadOnly = false;
            this.cboBasAy.SelectedIndex = -1;
            this.cboBasAy.SelectedText = "";
            this.cboBasAy.SelectedValue = "";
            this.cboBasAy.Size = new System.Drawing.Size(135, 21);
            this.cboBasAy.TabIndex = 14;
            this.cboBasAy.ValueData = "";
            this.cboBasAy.ValueDefault = null;
            this.cboBasAy.ValueInt = 0;
            this.cboBasAy.ValueSql = "null";
            this.cboBasAy.ValueText = "";
            this.cboBasAy.width = 300;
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
            this.cboBasYil.Location = new System.Drawing.Point(434, 19);
            this.cboBasYil.Mandatory = false;
            this.cboBasYil.Name = "cboBasYil";
            this.cboBasYil.ReadOnly = false;
            this.cboBasYil.SelectedIndex = -1;
            this.cboBasYil.SelectedText = "";
            this.cboBasYil.SelectedValue = "";
            this.cboBasYil.Size = new System.Drawing.Size(67, 21);
            this.cboBasYil.TabIndex = 16;
            this.cboBasYil.ValueData = "";
            this.cboBasYil.ValueDefault = null;
            this.cboBasYil.ValueInt = 0;
            this.cboBasYil.ValueSql = "null";
            this.cboBasYil.ValueText = "";
            this.cboBasYil.width = 300;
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
            this.cboUye.Size = new System.Drawing.Size(269, 21);
            this.cboUye.TabIndex = 18;
            this.cboUye.ValueData = "";
            this.cboUye.ValueDefault = null;
            this.cboUye.ValueInt = 0;
            this.cboUye.ValueSql = "null";
            this.cboUye.ValueText = "";
            this.cboUye.width = 300;
            // 
            // grdGibSonuc
            // 
            this.grdGibSonuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdGibSonuc.currentRowIndex = -1;
            this.grdGibSonuc.DataMember = null;
            this.grdGibSonuc.DecimalDortDigit = false;
            this.grdGibSonuc.Header = "";
            this.grdGibSonuc.Location = new System.Drawing.Point(0, 354);
            this.grdGibSonuc.Name = "grdGibSonuc";
            this.grdGibSonuc.Size = new System.Drawing.Size(788, 69);
            this.grdGibSonuc.Sql = null;
            this.grdGibSonuc.TabIndex = 4;
            this.grdGibSonuc.TreeMod = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(611, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 18);
            this.label1.TabIndex = 19;
            this.label1.Text = "Gönderilmemiş";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Green;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(699, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 18);
            this.label2.TabIndex = 20;
            this.label2.Text = "Gönderilmiş";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Blue;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(611, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 18);
            this.label3.TabIndex = 21;
            this.label3.Text = "Mükellef Listesinde Kayıtlı Değil";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(611, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Renklerin Anlamları";
            // 
            // chkGibSonucGoster
            // 
            this.chkGibSonucGoster.AutoSize = true;
            this.chkGibSonucGoster.Checked = true;
            this.chkGibSonucGoster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGibSonucGoster.Location = new System.Drawing.Point(601, 12);
            this.chkGibSonucGoster.Name = "chkGibSonucGoster";
            this.chkGibSonucGoster.Size = new System.Drawing.Size(171, 17);
            this.chkGibSonucGoster.TabIndex = 23;
            this.chkGibSonucGoster.Text = "(Debug)GİB Sonuçlarını Göster";
            this.chkGibSonucGoster.UseVisualStyleBackColor = true;
            this.chkGibSonucGoster.CheckedChanged += new System.EventHandler(this.chkGibSonucGoster_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboUye);
            this.groupBox1.Controls.Add(this.cboBasAy);
            this.groupBox1.Controls.Add(this.cboBasYil);
            this.groupBox1.Location = new System.Drawing.Point(12, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(509, 53);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kontrol Kriterleri";
            // 
            // FrmSorgu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 462);
            this.Controls.Add(this.chkGibSonucGoster);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdGibSonuc);
            this.Controls.Add(this.grdListe);
            this.Controls.Add(this.toolStrip);
            this.Name = "FrmSorgu";
            this.Text = "Beyanname Kontrol";
            this.Load += new System.EventHandler(this.FrmSorgu_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FrmSorgu() {
            InitializeComponent();
        }

        private void FrmSorgu_Load(object sender, EventArgs e) {
            if (!AppParams.DebugMode) {
                grdGibSonuc.Visible = false;
            }
            chkGibSonucGoster.Visible = AppParams.DebugMode;
            grdListe.grid.CellPainting += new DataGridViewCellPaintingEventHandler(grid_CellPainting);
            // The blank rows carry value 0, which is what the "<= 0" checks in btnListele_Click
            // treat as nothing chosen.
            cboBasAy.AddBlankRow(0);
            cboBasYil.AddBlankRow(0);
            for (int i = 1; i < 13; i++) {
                cboBasAy.AddItem(i, i.ToString());
            }
            // Years run from 2011 up to and including the current year, so the list grows by one
            // entry each new year.
            for (int i = 2011; i <= DateTime.Today.Year; i++) {
                cboBasYil.AddItem(i, i.ToString());
            }
            cboUye.LoadData(Uye.SelectSql(), true);
            cboUye.SelectedIndex = 1;
            // Defaults to the previous month; in January, AddMonths(-1) also moves the year back,
            // giving December of the prior year.
            DateTime dttmp = DateTime.Today.AddMonths(-1);
            cboBasYil.ValueInt = dttmp.Year;
            cboBasAy.ValueInt = dttmp.Month;
        }

        private void btnListele_Click(object sender, EventArgs e) {
            // Checks run in order member, month, year; the first empty one gets focus and a
            // message, and nothing is queried.
            if (cboUye.ValueInt <= 0) {
                cboUye.Focus();
                MessageBox.Show("Meslek mensubu boş bırakılamaz.");
                return;
            }
            if (cboBasAy.ValueInt <= 0) {
                cboBasAy.Focus();
                MessageBox.Show("Dönem Ay bilgisi boş bırakılamaz");
                return;
            }
            if (cboBasYil.ValueInt <= 0) {
                cboBasYil.Focus();
                MessageBox.Show("Dönem Yıl bilgisi boş bırakılamaz");
                return;
            }
            GibBot bot = new GibBot();
            // The form must be an MDI child of MainForm: another parent type fails the cast, and a
            // null parent makes the next call throw.
            MainForm mainForm = (MainForm)MdiParent;
            string userName = mainForm.getGibUserName(cboUye.ValueInt);
            string pass = mainForm.getGibParola(cboUye.ValueInt);
            string sifre = mainForm.getGibSifre(cboUye.ValueInt);
            if (userName == null || userName == "" ||
                pass == null || pass == "" ||
                sifre == null || sifre == "") {
                MessageBox.Show("Kullanıcı Adı, Parola ve Şifre boş olamaz!");
            } else {
                string msg = "";
                msg = cboUye.ValueText + " için " + cboBasAy.ValueData + "/" + cboBasYil.ValueData +
                    " dönemi sorgulanacak. Sorguya başlansın mı?";
                // Declining returns before the button is disabled, so nothing needs restoring and
                // no closing message appears.
                if (!Winform.lib.WinUtil.DevamOnayi(msg)) { return; }

                btnListele.Enabled = false;
                rapor = null;
                rapor = new GibRapor();
                // Columns 0–2 are fixed because the row loop writes them by position; each tax
                // code then gets a 30-pixel column named by its code, so GetColIndex can find it.
                grdListe.Columns.Clear();
                // The 90-pixel header height leaves room for the rotated header text drawn in
                // grid_CellPainting.
                grdListe.grid.ColumnHeadersHeight = 90;
                grdListe.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                grdListe.Columns.Add("MKL_VD_NO", "MKL_VD_NO");
                grdListe.Columns.Add("MKL_TC_KIMLIK_NO", "MKL_TC_KIMLIK_NO");
                grdListe.Columns.Add("MKL_UNVAN", "Unvan");
                grdListe.ColumnVisible("MKL_VD_NO", false);
                grdListe.ColumnVisible("MKL_TC_KIMLIK_NO", false);
                string sql = VergiKod.SelectSql();
                dataTable dtVK = DBObject.DB.dataTable(sql);
                for (int i = 0; i < dtVK.Rows.Count; i++) {
                    string kod = dtVK.getStr(i, "VK_KOD");

                    DataGridViewColumn column = new DataGridViewTextBoxColumn();
                    column.HeaderText = kod; column.Name = kod;
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomLeft;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    column.Width = 30;
                    grdListe.Columns.Add(column);
                }
                grdListe.grid.AllowUserToAddRows = false;
                grdGibSonuc.grid.AllowUserToAddRows = false;


                rapor.BeyanTipleriAta(dtVK);
                // The month number is joined into a column name, so month 3 tests VK_AY3 = 1 and
                // keeps only the tax codes that apply to that month. BEY_VERGI_KOD is not joined
                // to the other tables, so every taxpayer with a contract is paired with each of
                // those codes, ordered by MKL_ID and then VK_KOD.
                sql = "SELECT BEY_VD.VD_KOD, BEY_VD.VD_AD, BEY_MUKELLEF.MKL_VD_NO, BEY_MUKELLEF.MKL_UNVAN," +
                      " MKL_TC_KIMLIK_NO, SOZ_DEFTER_TUTMA_TURU, BEY_VERGI_KOD.VK_KOD," +
                      " BEY_VERGI_KOD.VK_ACIKLAMA, BEY_VERGI_KOD.VK_AY1, BEY_MUKELLEF.MKL_ID, SOZ_MUHTASAR_TIP\r\n" +
                      "FROM BEY_VERGI_KOD, BEY_VD INNER JOIN (BEY_MUKELLEF INNER JOIN BEY_SOZLESME ON BEY_MUKELLEF.MKL_ID = BEY_SOZLESME.SOZ_MKL_ID) ON BEY_VD.VD_KOD = BEY_MUKELLEF.MKL_VD_KOD\r\n" +
                      "WHERE BEY_VERGI_KOD.VK_AY" + cboBasAy.ValueInt + " = 1 " +
                      "ORDER BY MKL_ID, VK_KOD";
                dataTable dt = DBObject.DB.dataTable(sql);
                rapor.Init(dt);

                // With no report rows the bot is never run and nothing is saved, but the closing
                // message below still appears.
                if (rapor.Satirlar.Count > 0) {
                    bot.Bot(grdGibSonuc, userName, sifre, pass, cboBasYil.ValueInt, cboBasAy.ValueInt);
                    // rapor.Rapor reads grdGibSonuc as filled by the bot, together with the bot's
                    // GecerliTarihler.
                    rapor.Rapor(grdGibSonuc, bot.GecerliTarihler);

                    // MUH1 and MUH3 are looked up once and reused by the whitening rules for every
                    // row.
                    int icr1 = grdListe.GetColIndex("MUH1");
                    int icr3 = grdListe.GetColIndex("MUH3");

                    for (int i = 0; i < rapor.Satirlar.Count; i++) {
                        GibRaporSatir satir = rapor.Satirlar[i];
                        // Each added row is assumed to have index i, so the report order becomes
                        // the grid order.
                        grdListe.Rows.Add();
                        grdListe.SetValue(i, 0, satir.VergiNo);
                        grdListe.SetValue(i, 1, satir.TCKimlikNo);
                        grdListe.SetValue(i, 2, satir.MukellefUnvan);
                        for (int g = 0; g < satir.Kolonlar.Count; g++) {
                            int ic = grdListe.GetColIndex(satir.Kolonlar[g].BeyanTip);
                            if (ic == -1) {
                                // A code with no matching column shows a warning and skips that
                                // cell only; the other cells of the row are still coloured.
                                MessageBox.Show("Uyarı : Beyan Tiplerinde " + satir.Kolonlar[g].BeyanTip + " tanımlanmamış. İşleme devam edilemiyor");
                                continue;
                            }
                            // The MUH1/MUH3 rules below run again after every cell is coloured, so
                            // they see the latest colours. For example, if MUH1 turned green
                            // earlier and MUH3 is coloured red now, MUH3 is set to white on this
                            // pass.
                            grdListe.SetBackColor(i, ic, satir.Kolonlar[g].Renk);

                            //Eğer aylık gönderilmiş ise 3 aylığı beyaz yap.
                            if (grdListe.Rows[i].Cells[icr1].Style.BackColor == Color.Green) {
                                grdListe.SetBackColor(i, icr3, Color.White);
                            }
                            //Eğer 3 aylık gönderilmiş ise aylığı beyaz yap.
                            if (grdListe.Rows[i].Cells[icr3].Style.BackColor == Color.Green) {
                                grdListe.SetBackColor(i, icr1, Color.White);
                            }
                            //Eğer muhatasar tipi 3 aylık ise 1 aylığı pasifleştir
                            if (satir.MuhtasarTip == MUHTASAR_TIP.UC_AYLIK) {
                                grdListe.SetBackColor(i, icr1, Color.White);
                            }
                            //Eğer muhatasar tipi 1 aylık ise 3 aylığı pasifleştir
                            if (satir.MuhtasarTip == MUHTASAR_TIP.AYLIK) {
                                grdListe.SetBackColor(i, icr3, Color.White);
                            }
                        }
                    }
                    // Results are saved only after grdListe is fully coloured and only when the
                    // report had rows.
                    grdGibSonuc.SetUpdateMode();
                    SaveSorgu();
                }
            }
            btnListele.Enabled = true;
            // The bot's error text, if any, replaces the normal completion message.
            if (bot.HataMesaj != "") {
                MessageBox.Show(bot.HataMesaj);
            } else {
                MessageBox.Show("İşlem sona erdi");
            }
            bot = null;
        }

        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Row index -1 is the header row. The origin moves to the cell's bottom-left corner
            // and rotates 270 degrees, so the text runs upward from the bottom. Handled stops the
            // grid from drawing the header again on top.
            if (e.RowIndex == -1) {
                e.PaintBackground(e.CellBounds, true);
                e.Graphics.TranslateTransform(e.CellBounds.Left, e.CellBounds.Bottom);
                e.Graphics.RotateTransform(270);
                if (e.FormattedValue != null)
                    e.Graphics.DrawString(e.FormattedValue.ToString(),
                        e.CellStyle.Font, Brushes.Black, 5, 5);
                e.Graphics.ResetTransform();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs only the bot into grdGibSonuc: it skips the input checks, the credential check, the
        /// report and SaveSorgu. The button is hidden in the designer.
        /// </summary>
        private void btnSorgu_Click(object sender, EventArgs e) {
            MainForm mainForm = (MainForm)MdiParent;
            string userName = mainForm.getGibUserName(cboUye.ValueInt);
            string pass = mainForm.getGibParola(cboUye.ValueInt);
            string sifre = mainForm.getGibSifre(cboUye.ValueInt);
            GibBot bot = new GibBot();
            bot.Bot(grdGibSonuc, userName, sifre, pass, cboBasYil.ValueInt, cboBasAy.ValueInt);
            if (bot.HataMesaj != "") {
                MessageBox.Show(bot.HataMesaj);
            } else {
                MessageBox.Show("İşlem sona erdi");
            }
            bot = null;
        }

        private void btnDosyalar_Click(object sender, EventArgs e) {
            // Opens Explorer at the folder named by the "pdfpath" app setting.
            System.Diagnostics.Process.Start("explorer.exe", System.Configuration.ConfigurationSettings.AppSettings["pdfpath"]);
        }

        /// <summary>
        /// Stores every row of grdGibSonuc as a Sorgu record, reading cells by the names col1 to
        /// col10. A row that matches an existing BeyanId is updated; any other row is inserted.
        /// </summary>
        private void SaveSorgu() {
            for (int i = 0; i < grdGibSonuc.Rows.Count; i++) {
                string BEY_BEYAN_ID = grdGibSonuc.GetValue(i, "col1");
                string BEY_TAHAKKUK_ID = grdGibSonuc.GetValue(i, "col2");
                string VK_KOD = grdGibSonuc.GetValue(i, "col4");
                string MKL_VD_NO = grdGibSonuc.GetValue(i, "col5");
                string MKL_UNVAN = grdGibSonuc.GetValue(i, "col7");
                // The "..." marker is removed from col7, and that stripped text is also what goes
                // into the file name below.
                MKL_UNVAN = MKL_UNVAN.Replace("...", "");
                // The col6 title is used when it is present, with col7 as the fallback, and it is
                // cut to 254 characters.
                string unvan = grdGibSonuc.GetValue(i, "col6");
                if (unvan == "") unvan = MKL_UNVAN;
                if (unvan.Length > 254) unvan = unvan.Substring(0, 254);
                string VD_AD = grdGibSonuc.GetValue(i, "col8");
                string BEY_DONEM = grdGibSonuc.GetValue(i, "col9");
                string BEY_DURUM = grdGibSonuc.GetValue(i, "col10");

                // Rows with both title and tax code empty are skipped, for example blank lines in
                // the result grid.
                if (MKL_UNVAN == "" && VK_KOD == "") continue;

                int MKL_ID = 0;
                MKL_ID = Mukellef.GetMukellefID(DBObject.DB, MKL_VD_NO);

                bool isFound = false;
                Sorgu schema = new Sorgu();
                schema.FindByBeyanId(BEY_BEYAN_ID);
                if (schema.ID > 0) {
                    isFound = true;
                }
                schema.UyeId = cboUye.ValueInt;
                schema.MklId = MKL_ID;
                // BEY_DONEM is read by fixed positions in an "MM/YYYY-MM/YYYY" layout: start month
                // at 0–1, start year at 3–6, end month at 8–9, end year at 11–14. A string shorter
                // than 15 characters makes Substring throw.
                schema.DonemAy = DataUtil.zeroOrInt(BEY_DONEM.Substring(0, 2));
                schema.DonemYil = DataUtil.zeroOrInt(BEY_DONEM.Substring(3, 4));
                schema.DonemAyBitis = DataUtil.zeroOrInt(BEY_DONEM.Substring(8, 2));
                schema.DonemYilBitis = DataUtil.zeroOrInt(BEY_DONEM.Substring(11, 4));

                // A plain MUH code is split by period length. The same start and end month gives
                // MUH1; start month 1 and end month 3 gives MUH3. This matches the MUH1/MUH3
                // columns of grdListe.
                if (VK_KOD == "MUH") {
                    if (schema.DonemAy == schema.DonemAyBitis)
                        VK_KOD = "MUH1";
                    else
                        VK_KOD = "MUH3";
                }
                schema.VkKod = VK_KOD;
                schema.Donem = BEY_DONEM;
                schema.VD = VD_AD;
                schema.Vno = MKL_VD_NO;
                schema.Unvan = unvan;
                schema.Durum = 0;
                schema.BeyanId = BEY_BEYAN_ID;
                schema.TahakkukId = BEY_TAHAKKUK_ID;
                schema.BeyanDurum = BEY_DURUM;

                // The file name uses the period selected in the combos, not the period parsed from
                // BEY_DONEM.
                string fileName = GibBot.getFileName(MKL_UNVAN, VK_KOD, MKL_VD_NO, BEY_BEYAN_ID, cboBasYil.ValueData, cboBasAy.ValueData);
                schema.DosyaAd = fileName;
                // The SMS, e-mail and print counters are set to zero only on new records, so
                // updating an existing record keeps its counts.
                if (!isFound) {
                    schema.Sms = 0;
                    schema.EpostaBeyan = 0;
                    schema.EpostaTah = 0;
                    schema.PrintBeyan = 0;
                    schema.PrintTah = 0;
                }
                // An exception from Save stops the loop; rows already saved stay saved and the
                // error passes up to the caller.
                try {
                    schema.Save();
                }
                catch (Exception) {
                    throw;
                }
            }
        }

        private void chkGibSonucGoster_CheckedChanged(object sender, EventArgs e) {
            // The checkbox itself is shown only in debug mode, so only then can users toggle the
            // raw result grid.
            grdGibSonuc.Visible = chkGibSonucGoster.Checked;
        }
    }
}
