/*
 * Lists and edits the Sozlesme records of one MukellefID, using a grid on a "Liste" tab and bound
 * input controls on an "Ayrıntılar" tab. On load it fills the combo boxes from a query and from
 * enums, then builds a ClsForm that ties the toolbar, grid, hidden id box and tab control to a
 * select filtered by that id. ClsForm then calls back into this form through three handlers.
 * Refresh copies a loaded record into the controls, save copies the controls into a new Sozlesme
 * and calls Save, and delete removes the current id inside a transaction. FormSaved fires only
 * after a save that succeeds.
 */
using Framework.lib;
using Winform.lib;
using Winform.UserControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Beyan.Forms
{
    partial class FrmSozlesme
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose; the base call still
            // runs in both cases so the form's own resources are freed.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Layout is suspended on the tab control, both pages and the form while properties are
        /// set, then resumed at the end. This avoids a layout pass per property change. The Load
        /// handler is also attached here, so FrmSozlesme_Load runs on the first show, not in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucGrid1 = new Winform.UserControls.ucGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtSOZ_UCRET = new Winform.UserControls.ucDecimal();
            this.txtSOZ_ID = new Winform.UserControls.ucTextBox();
            this.cboSOZ_UYE_ID = new Winform.UserControls.ucComboBox();
            this.txtSOZ_NO = new Winform.UserControls.ucTextBox();
            this.txtSOZ_BASLANGIC = new Winform.UserControls.ucMasked();
            this.txtSOZ_BITIS = new Winform.UserControls.ucMasked();
            this.cboSOZ_DEFTER_TUTMA_TURU = new Winform.UserControls.ucComboBox();
            this.txtSOZ_FAALIYET_ALANI = new Winform.UserControls.ucTextBox();
            this.txtSOZ_ISCI_SAYISI = new Winform.UserControls.ucTextBox();
            this.txtSOZ_SUBE_SAYISI = new Winform.UserControls.ucTextBox();
            this.chkSOZ_TEKLI_COKLU_KDV = new Winform.UserControls.ucCheckBox();
            this.chkSOZ_FAALIYET_DURUM = new Winform.UserControls.ucCheckBox();
            this.cboSOZ_MUHTASAR_TIP = new Winform.UserControls.ucComboBox();
            this.cboSOZ_DEFTER_TUR = new Winform.UserControls.ucComboBox();
            this.cboSOZ_DEFTER_ONAY_TUR = new Winform.UserControls.ucComboBox();
            this.txtSOZ_DEFTER_SAYFA_SAYI = new Winform.UserControls.ucTextBox();
            this.cboSOZ_DEFTER_TASARIM_TUR = new Winform.UserControls.ucComboBox();
            this.txtSOZ_MESLEK = new Winform.UserControls.ucTextBox();
            this.txtSOZ_TIC_SICIL_NO = new Winform.UserControls.ucTextBox();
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
            this.tabControl1.Size = new System.Drawing.Size(529, 504);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ucGrid1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(521, 478);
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
            this.ucGrid1.Size = new System.Drawing.Size(515, 472);
            this.ucGrid1.Sql = null;
            this.ucGrid1.TabIndex = 0;
            this.ucGrid1.TreeMod = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtSOZ_UCRET);
            this.tabPage2.Controls.Add(this.txtSOZ_ID);
            this.tabPage2.Controls.Add(this.cboSOZ_UYE_ID);
            this.tabPage2.Controls.Add(this.txtSOZ_NO);
            this.tabPage2.Controls.Add(this.txtSOZ_BASLANGIC);
            this.tabPage2.Controls.Add(this.txtSOZ_BITIS);
            this.tabPage2.Controls.Add(this.cboSOZ_DEFTER_TUTMA_TURU);
            this.tabPage2.Controls.Add(this.txtSOZ_FAALIYET_ALANI);
            this.tabPage2.Controls.Add(this.txtSOZ_ISCI_SAYISI);
            this.tabPage2.Controls.Add(this.txtSOZ_SUBE_SAYISI);
            this.tabPage2.Controls.Add(this.chkSOZ_TEKLI_COKLU_KDV);
            this.tabPage2.Controls.Add(this.chkSOZ_FAALIYET_DURUM);
            this.tabPage2.Controls.Add(this.cboSOZ_MUHTASAR_TIP);
            this.tabPage2.Controls.Add(this.cboSOZ_DEFTER_TUR);
            this.tabPage2.Controls.Add(this.cboSOZ_DEFTER_ONAY_TUR);
            this.tabPage2.Controls.Add(this.txtSOZ_DEFTER_SAYFA_SAYI);
            this.tabPage2.Controls.Add(this.cboSOZ_DEFTER_TASARIM_TUR);
            this.tabPage2.Controls.Add(this.txtSOZ_MESLEK);
            this.tabPage2.Controls.Add(this.txtSOZ_TIC_SICIL_NO);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(521, 478);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ayrıntılar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtSOZ_UCRET
            // 
            this.txtSOZ_UCRET.AddValue = null;
            this.txtSOZ_UCRET.AutoClear = true;
            this.txtSOZ_UCRET.ClassField = null;
            this.txtSOZ_UCRET.DataField = "SOZ_UCRET";
            this.txtSOZ_UCRET.DataTable = null;
            this.txtSOZ_UCRET.DontRefresh = false;
            this.txtSOZ_UCRET.DontSave = false;
            this.txtSOZ_UCRET.DortDigit = false;
            this.txtSOZ_UCRET.ErrorString = null;
            this.txtSOZ_UCRET.height = 20;
            this.txtSOZ_UCRET.Key = null;
            this.txtSOZ_UCRET.LabelText = "Aylık Brüt Ücret";
            this.txtSOZ_UCRET.LabelVisible = true;
            this.txtSOZ_UCRET.LabelWidth = 100;
            this.txtSOZ_UCRET.Location = new System.Drawing.Point(25, 160);
            this.txtSOZ_UCRET.Mandatory = false;
            this.txtSOZ_UCRET.MaxLength = 32767;
            this.txtSOZ_UCRET.Name = "txtSOZ_UCRET";
            this.txtSOZ_UCRET.ReadOnly = false;
            this.txtSOZ_UCRET.Size = new System.Drawing.Size(242, 22);
            this.txtSOZ_UCRET.TabIndex = 6;
            this.txtSOZ_UCRET.ValueData = "0.00";
            this.txtSOZ_UCRET.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_UCRET.ValueDefault = null;
            this.txtSOZ_UCRET.ValueInt = 0;
            this.txtSOZ_UCRET.ValueText = "0.00";
            this.txtSOZ_UCRET.width = 100;
            // 
            // txtSOZ_ID
            // 
            this.txtSOZ_ID.AddValue = "";
            this.txtSOZ_ID.AutoClear = true;
            this.txtSOZ_ID.ClassField = null;
            this.txtSOZ_ID.DataField = "SOZ_ID";
            this.txtSOZ_ID.DataTable = null;
            this.txtSOZ_ID.DecimalMod = false;
            this.txtSOZ_ID.DontRefresh = false;
            this.txtSOZ_ID.DontSave = true;
            this.txtSOZ_ID.ErrorString = null;
            this.txtSOZ_ID.height = 21;
            this.txtSOZ_ID.Key = null;
            this.txtSOZ_ID.LabelText = "";
            this.txtSOZ_ID.LabelVisible = true;
            this.txtSOZ_ID.LabelWidth = 100;
            this.txtSOZ_ID.Location = new System.Drawing.Point(345, 49);
            this.txtSOZ_ID.Mandatory = false;
            this.txtSOZ_ID.MaxLength = 32767;
            this.txtSOZ_ID.MultiLine = false;
            this.txtSOZ_ID.Name = "txtSOZ_ID";
            this.txtSOZ_ID.ReadOnly = false;
            this.txtSOZ_ID.Size = new System.Drawing.Size(168, 21);
            this.txtSOZ_ID.TabIndex = 1;
            this.txtSOZ_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSOZ_ID.ValueData = "";
            this.txtSOZ_ID.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_ID.ValueDefault = null;
            this.txtSOZ_ID.ValueInt = 0;
            this.txtSOZ_ID.ValueSql = "null";
            this.txtSOZ_ID.ValueText = "";
            this.txtSOZ_ID.Visible = false;
            this.txtSOZ_ID.width = 300;
            // 
            // cboSOZ_UYE_ID
            // 
            this.cboSOZ_UYE_ID.AutoClear = true;
            this.cboSOZ_UYE_ID.ClassField = null;
            this.cboSOZ_UYE_ID.DataField = "SOZ_UYE_ID";
            this.cboSOZ_UYE_ID.DataTable = null;
            this.cboSOZ_UYE_ID.DontRefresh = false;
            this.cboSOZ_UYE_ID.DontSave = false;
            this.cboSOZ_UYE_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSOZ_UYE_ID.ErrorString = null;
            this.cboSOZ_UYE_ID.Key = null;
            this.cboSOZ_UYE_ID.LabelText = "Meslek Mensubu";
            this.cboSOZ_UYE_ID.LabelVisible = true;
            this.cboSOZ_UYE_ID.LabelWidth = 100;
            this.cboSOZ_UYE_ID.Location = new System.Drawing.Point(25, 22);
            this.cboSOZ_UYE_ID.Mandatory = true;
            this.cboSOZ_UYE_ID.Name = "cboSOZ_UYE_ID";
            this.cboSOZ_UYE_ID.ReadOnly = false;
            this.cboSOZ_UYE_ID.SelectedIndex = -1;
            this.cboSOZ_UYE_ID.SelectedText = "";
            this.cboSOZ_UYE_ID.SelectedValue = "";
            this.cboSOZ_UYE_ID.Size = new System.Drawing.Size(358, 21);
            this.cboSOZ_UYE_ID.TabIndex = 0;
            this.cboSOZ_UYE_ID.ValueData = "";
            this.cboSOZ_UYE_ID.ValueDefault = null;
            this.cboSOZ_UYE_ID.ValueInt = 0;
            this.cboSOZ_UYE_ID.ValueSql = "null";
            this.cboSOZ_UYE_ID.ValueText = "";
            this.cboSOZ_UYE_ID.width = 300;
            // 
            // txtSOZ_NO
            // 
            this.txtSOZ_NO.AddValue = "";
            this.txtSOZ_NO.AutoClear = true;
            this.txtSOZ_NO.ClassField = null;
            this.txtSOZ_NO.DataField = "SOZ_NO";
            this.txtSOZ_NO.DataTable = null;
            this.txtSOZ_NO.DecimalMod = false;
            this.txtSOZ_NO.DontRefresh = false;
            this.txtSOZ_NO.DontSave = false;
            this.txtSOZ_NO.ErrorString = null;
            this.txtSOZ_NO.height = 21;
            this.txtSOZ_NO.Key = null;
            this.txtSOZ_NO.LabelText = "Sözleşme No";
            this.txtSOZ_NO.LabelVisible = true;
            this.txtSOZ_NO.LabelWidth = 100;
            this.txtSOZ_NO.Location = new System.Drawing.Point(25, 49);
            this.txtSOZ_NO.Mandatory = true;
            this.txtSOZ_NO.MaxLength = 20;
            this.txtSOZ_NO.MultiLine = false;
            this.txtSOZ_NO.Name = "txtSOZ_NO";
            this.txtSOZ_NO.ReadOnly = false;
            this.txtSOZ_NO.Size = new System.Drawing.Size(207, 21);
            this.txtSOZ_NO.TabIndex = 1;
            this.txtSOZ_NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSOZ_NO.ValueData = "";
            this.txtSOZ_NO.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_NO.ValueDefault = null;
            this.txtSOZ_NO.ValueInt = 0;
            this.txtSOZ_NO.ValueSql = "null";
            this.txtSOZ_NO.ValueText = "";
            this.txtSOZ_NO.width = 300;
            // 
            // txtSOZ_BASLANGIC
            // 
            this.txtSOZ_BASLANGIC.AutoClear = true;
            this.txtSOZ_BASLANGIC.ClassField = null;
            this.txtSOZ_BASLANGIC.DataField = "SOZ_BASLANGIC";
            this.txtSOZ_BASLANGIC.DataTable = null;
            this.txtSOZ_BASLANGIC.DontRefresh = false;
            this.txtSOZ_BASLANGIC.DontSave = false;
            this.txtSOZ_BASLANGIC.ErrorString = null;
            this.txtSOZ_BASLANGIC.height = 21;
            this.txtSOZ_BASLANGIC.Key = null;
            this.txtSOZ_BASLANGIC.LabelText = "Baslangıç";
            this.txtSOZ_BASLANGIC.LabelVisible = true;
            this.txtSOZ_BASLANGIC.LabelWidth = 100;
            this.txtSOZ_BASLANGIC.Location = new System.Drawing.Point(25, 76);
            this.txtSOZ_BASLANGIC.Mandatory = true;
            this.txtSOZ_BASLANGIC.Mask = "00/00/0000";
            this.txtSOZ_BASLANGIC.maskedType = Winform.UserControls.ucMasked.enumMaskedType.date;
            this.txtSOZ_BASLANGIC.MaxMinControl = false;
            this.txtSOZ_BASLANGIC.MaxValue = 0;
            this.txtSOZ_BASLANGIC.MinValue = 0;
            this.txtSOZ_BASLANGIC.Name = "txtSOZ_BASLANGIC";
            this.txtSOZ_BASLANGIC.ReadOnly = false;
            this.txtSOZ_BASLANGIC.Size = new System.Drawing.Size(207, 21);
            this.txtSOZ_BASLANGIC.TabIndex = 2;
            this.txtSOZ_BASLANGIC.ValueData = "";
            this.txtSOZ_BASLANGIC.ValueData_ = "";
            this.txtSOZ_BASLANGIC.ValueDateTime = new System.DateTime(0, DateTimeKind.Unspecified);
            this.txtSOZ_BASLANGIC.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_BASLANGIC.ValueDefault = null;
            this.txtSOZ_BASLANGIC.ValueText = "  .  .";
            this.txtSOZ_BASLANGIC.width = 300;
            // 
            // txtSOZ_BITIS
            // 
            this.txtSOZ_BITIS.AutoClear = true;
            this.txtSOZ_BITIS.ClassField = null;
            this.txtSOZ_BITIS.DataField = "SOZ_BITIS";
            this.txtSOZ_BITIS.DataTable = null;
            this.txtSOZ_BITIS.DontRefresh = false;
            this.txtSOZ_BITIS.DontSave = false;
            this.txtSOZ_BITIS.ErrorString = null;
            this.txtSOZ_BITIS.height = 21;
            this.txtSOZ_BITIS.Key = null;
            this.txtSOZ_BITIS.LabelText = "Bitiş";
            this.txtSOZ_BITIS.LabelVisible = true;
            this.txtSOZ_BITIS.LabelWidth = 50;
            this.txtSOZ_BITIS.Location = new System.Drawing.Point(238, 76);
            this.txtSOZ_BITIS.Mandatory = false;
            this.txtSOZ_BITIS.Mask = "00/00/0000";
            this.txtSOZ_BITIS.maskedType = Winform.UserControls.ucMasked.enumMaskedType.date;
            this.txtSOZ_BITIS.MaxMinControl = false;
            this.txtSOZ_BITIS.MaxValue = 0;
            this.txtSOZ_BITIS.MinValue = 0;
            this.txtSOZ_BITIS.Name = "txtSOZ_BITIS";
            this.txtSOZ_BITIS.ReadOnly = false;
            this.txtSOZ_BITIS.Size = new System.Drawing.Size(145, 21);
            this.txtSOZ_BITIS.TabIndex = 3;
            this.txtSOZ_BITIS.ValueData = "";
            this.txtSOZ_BITIS.ValueData_ = "";
            this.txtSOZ_BITIS.ValueDateTime = new System.DateTime(0, DateTimeKind.Unspecified);
            this.txtSOZ_BITIS.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_BITIS.ValueDefault = null;
            this.txtSOZ_BITIS.ValueText = "  .  .";
            this.txtSOZ_BITIS.width = 300;
            // 
            // cboSOZ_DEFTER_TUTMA_TURU
            // 
            this.cboSOZ_DEFTER_TUTMA_TURU.AutoClear = true;
            this.cboSOZ_DEFTER_TUTMA_TURU.ClassField = null;
            this.cboSOZ_DEFTER_TUTMA_TURU.DataField = "SOZ_DEFTER_TUTMA_TURU";
            this.cboSOZ_DEFTER_TUTMA_TURU.DataTable = null;
            this.cboSOZ_DEFTER_TUTMA_TURU.DontRefresh = false;
            this.cboSOZ_DEFTER_TUTMA_TURU.DontSave = false;
            this.cboSOZ_DEFTER_TUTMA_TURU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSOZ_DEFTER_TUTMA_TURU.ErrorString = null;
            this.cboSOZ_DEFTER_TUTMA_TURU.Key = null;
            this.cboSOZ_DEFTER_TUTMA_TURU.LabelText = "Defter Tutma Türü";
            this.cboSOZ_DEFTER_TUTMA_TURU.LabelVisible = true;
            this.cboSOZ_DEFTER_TUTMA_TURU.LabelWidth = 100;
            this.cboSOZ_DEFTER_TUTMA_TURU.Location = new System.Drawing.Point(25, 103);
            this.cboSOZ_DEFTER_TUTMA_TURU.Mandatory = true;
            this.cboSOZ_DEFTER_TUTMA_TURU.Name = "cboSOZ_DEFTER_TUTMA_TURU";
            this.cboSOZ_DEFTER_TUTMA_TURU.ReadOnly = false;
            this.cboSOZ_DEFTER_TUTMA_TURU.SelectedIndex = -1;
            this.cboSOZ_DEFTER_TUTMA_TURU.SelectedText = "";
            this.cboSOZ_DEFTER_TUTMA_TURU.SelectedValue = "";
            this.cboSOZ_DEFTER_TUTMA_TURU.Size = new System.Drawing.Size(300, 21);
            this.cboSOZ_DEFTER_TUTMA_TURU.TabIndex = 4;
            this.cboSOZ_DEFTER_TUTMA_TURU.ValueData = "";
            this.cboSOZ_DEFTER_TUTMA_TURU.ValueDefault = null;
            this.cboSOZ_DEFTER_TUTMA_TURU.ValueInt = 0;
            this.cboSOZ_DEFTER_TUTMA_TURU.ValueSql = "null";
            this.cboSOZ_DEFTER_TUTMA_TURU.ValueText = "";
            this.cboSOZ_DEFTER_TUTMA_TURU.width = 300;
            // 
            // txtSOZ_FAALIYET_ALANI
            // 
            this.txtSOZ_FAALIYET_ALANI.AddValue = "";
            this.txtSOZ_FAALIYET_ALANI.AutoClear = true;
            this.txtSOZ_FAALIYET_ALANI.ClassField = null;
            this.txtSOZ_FAALIYET_ALANI.DataField = "SOZ_FAALIYET_ALANI";
            this.txtSOZ_FAALIYET_ALANI.DataTable = null;
            this.txtSOZ_FAALIYET_ALANI.DecimalMod = false;
            this.txtSOZ_FAALIYET_ALANI.DontRefresh = false;
            this.txtSOZ_FAALIYET_ALANI.DontSave = false;
            this.txtSOZ_FAALIYET_ALANI.ErrorString = null;
            this.txtSOZ_FAALIYET_ALANI.height = 21;
            this.txtSOZ_FAALIYET_ALANI.Key = null;
            this.txtSOZ_FAALIYET_ALANI.LabelText = "Faaliyet Alanı";
            this.txtSOZ_FAALIYET_ALANI.LabelVisible = true;
            this.txtSOZ_FAALIYET_ALANI.LabelWidth = 100;
            this.txtSOZ_FAALIYET_ALANI.Location = new System.Drawing.Point(25, 188);
            this.txtSOZ_FAALIYET_ALANI.Mandatory = false;
            this.txtSOZ_FAALIYET_ALANI.MaxLength = 100;
            this.txtSOZ_FAALIYET_ALANI.MultiLine = false;
            this.txtSOZ_FAALIYET_ALANI.Name = "txtSOZ_FAALIYET_ALANI";
            this.txtSOZ_FAALIYET_ALANI.ReadOnly = false;
            this.txtSOZ_FAALIYET_ALANI.Size = new System.Drawing.Size(358, 21);
            this.txtSOZ_FAALIYET_ALANI.TabIndex = 7;
            this.txtSOZ_FAALIYET_ALANI.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSOZ_FAALIYET_ALANI.ValueData = "";
            this.txtSOZ_FAALIYET_ALANI.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_FAALIYET_ALANI.ValueDefault = null;
            this.txtSOZ_FAALIYET_ALANI.ValueInt = 0;
            this.txtSOZ_FAALIYET_ALANI.ValueSql = "null";
            this.txtSOZ_FAALIYET_ALANI.ValueText = "";
            this.txtSOZ_FAALIYET_ALANI.width = 300;
            // 
            // txtSOZ_ISCI_SAYISI
            // 
            this.txtSOZ_ISCI_SAYISI.AddValue = "";
            this.txtSOZ_ISCI_SAYISI.AutoClear = true;
            this.txtSOZ_ISCI_SAYISI.ClassField = null;
            this.txtSOZ_ISCI_SAYISI.DataField = "SOZ_ISCI_SAYISI";
            this.txtSOZ_ISCI_SAYISI.DataTable = null;
            this.txtSOZ_ISCI_SAYISI.DecimalMod = true;
            this.txtSOZ_ISCI_SAYISI.DontRefresh = false;
            this.txtSOZ_ISCI_SAYISI.DontSave = false;
            this.txtSOZ_ISCI_SAYISI.ErrorString = null;
            this.txtSOZ_ISCI_SAYISI.height = 21;
            this.txtSOZ_ISCI_SAYISI.Key = null;
            this.txtSOZ_ISCI_SAYISI.LabelText = "İşçi Sayısı";
            this.txtSOZ_ISCI_SAYISI.LabelVisible = true;
            this.txtSOZ_ISCI_SAYISI.LabelWidth = 100;
            this.txtSOZ_ISCI_SAYISI.Location = new System.Drawing.Point(25, 215);
            this.txtSOZ_ISCI_SAYISI.Mandatory = false;
            this.txtSOZ_ISCI_SAYISI.MaxLength = 32767;
            this.txtSOZ_ISCI_SAYISI.MultiLine = false;
            this.txtSOZ_ISCI_SAYISI.Name = "txtSOZ_ISCI_SAYISI";
            this.txtSOZ_ISCI_SAYISI.ReadOnly = false;
            this.txtSOZ_ISCI_SAYISI.Size = new System.Drawing.Size(185, 21);
            this.txtSOZ_ISCI_SAYISI.TabIndex = 8;
            this.txtSOZ_ISCI_SAYISI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSOZ_ISCI_SAYISI.ValueData = "";
            this.txtSOZ_ISCI_SAYISI.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_ISCI_SAYISI.ValueDefault = null;
            this.txtSOZ_ISCI_SAYISI.ValueInt = 0;
            this.txtSOZ_ISCI_SAYISI.ValueSql = "null";
            this.txtSOZ_ISCI_SAYISI.ValueText = "";
            this.txtSOZ_ISCI_SAYISI.width = 300;
            // 
            // txtSOZ_SUBE_SAYISI
            // 
            this.txtSOZ_SUBE_SAYISI.AddValue = "";
            this.txtSOZ_SUBE_SAYISI.AutoClear = true;
            this.txtSOZ_SUBE_SAYISI.ClassField = null;
            this.txtSOZ_SUBE_SAYISI.DataField = "SOZ_SUBE_SAYISI";
            this.txtSOZ_SUBE_SAYISI.DataTable = null;
            this.txtSOZ_SUBE_SAYISI.DecimalMod = true;
            this.txtSOZ_SUBE_SAYISI.DontRefresh = false;
            this.txtSOZ_SUBE_SAYISI.DontSave = false;
            this.txtSOZ_SUBE_SAYISI.ErrorString = null;
            this.txtSOZ_SUBE_SAYISI.height = 21;
            this.txtSOZ_SUBE_SAYISI.Key = null;
            this.txtSOZ_SUBE_SAYISI.LabelText = "Şube Sayısı";
            this.txtSOZ_SUBE_SAYISI.LabelVisible = true;
            this.txtSOZ_SUBE_SAYISI.LabelWidth = 65;
            this.txtSOZ_SUBE_SAYISI.Location = new System.Drawing.Point(228, 215);
            this.txtSOZ_SUBE_SAYISI.Mandatory = false;
            this.txtSOZ_SUBE_SAYISI.MaxLength = 32767;
            this.txtSOZ_SUBE_SAYISI.MultiLine = false;
            this.txtSOZ_SUBE_SAYISI.Name = "txtSOZ_SUBE_SAYISI";
            this.txtSOZ_SUBE_SAYISI.ReadOnly = false;
            this.txtSOZ_SUBE_SAYISI.Size = new System.Drawing.Size(155, 21);
            this.txtSOZ_SUBE_SAYISI.TabIndex = 9;
            this.txtSOZ_SUBE_SAYISI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSOZ_SUBE_SAYISI.ValueData = "";
            this.txtSOZ_SUBE_SAYISI.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_SUBE_SAYISI.ValueDefault = null;
            this.txtSOZ_SUBE_SAYISI.ValueInt = 0;
            this.txtSOZ_SUBE_SAYISI.ValueSql = "null";
            this.txtSOZ_SUBE_SAYISI.ValueText = "";
            this.txtSOZ_SUBE_SAYISI.width = 300;
            // 
            // chkSOZ_TEKLI_COKLU_KDV
            // 
            this.chkSOZ_TEKLI_COKLU_KDV.AutoClear = true;
            this.chkSOZ_TEKLI_COKLU_KDV.Checked = false;
            this.chkSOZ_TEKLI_COKLU_KDV.ClassField = null;
            this.chkSOZ_TEKLI_COKLU_KDV.DataField = "SOZ_TEKLI_COKLU_KDV";
            this.chkSOZ_TEKLI_COKLU_KDV.DataTable = null;
            this.chkSOZ_TEKLI_COKLU_KDV.DontRefresh = false;
            this.chkSOZ_TEKLI_COKLU_KDV.DontSave = false;
            this.chkSOZ_TEKLI_COKLU_KDV.ErrorString = null;
            this.chkSOZ_TEKLI_COKLU_KDV.Key = null;
            this.chkSOZ_TEKLI_COKLU_KDV.LabelText = "Çoklu KDV";
            this.chkSOZ_TEKLI_COKLU_KDV.LabelVisible = true;
            this.chkSOZ_TEKLI_COKLU_KDV.LabelWidth = 100;
            this.chkSOZ_TEKLI_COKLU_KDV.Location = new System.Drawing.Point(25, 247);
            this.chkSOZ_TEKLI_COKLU_KDV.Mandatory = false;
            this.chkSOZ_TEKLI_COKLU_KDV.Name = "chkSOZ_TEKLI_COKLU_KDV";
            this.chkSOZ_TEKLI_COKLU_KDV.ReadOnly = false;
            this.chkSOZ_TEKLI_COKLU_KDV.Size = new System.Drawing.Size(300, 21);
            this.chkSOZ_TEKLI_COKLU_KDV.TabIndex = 10;
            this.chkSOZ_TEKLI_COKLU_KDV.ValueData = "false";
            this.chkSOZ_TEKLI_COKLU_KDV.ValueDefault = "false";
            this.chkSOZ_TEKLI_COKLU_KDV.ValueInt = 0;
            this.chkSOZ_TEKLI_COKLU_KDV.ValueSql = "0";
            this.chkSOZ_TEKLI_COKLU_KDV.width = 300;
            // 
            // chkSOZ_FAALIYET_DURUM
            // 
            this.chkSOZ_FAALIYET_DURUM.AutoClear = true;
            this.chkSOZ_FAALIYET_DURUM.Checked = false;
            this.chkSOZ_FAALIYET_DURUM.ClassField = null;
            this.chkSOZ_FAALIYET_DURUM.DataField = "SOZ_FAALIYET_DURUM";
            this.chkSOZ_FAALIYET_DURUM.DataTable = null;
            this.chkSOZ_FAALIYET_DURUM.DontRefresh = false;
            this.chkSOZ_FAALIYET_DURUM.DontSave = false;
            this.chkSOZ_FAALIYET_DURUM.ErrorString = null;
            this.chkSOZ_FAALIYET_DURUM.Key = null;
            this.chkSOZ_FAALIYET_DURUM.LabelText = "Faal";
            this.chkSOZ_FAALIYET_DURUM.LabelVisible = true;
            this.chkSOZ_FAALIYET_DURUM.LabelWidth = 100;
            this.chkSOZ_FAALIYET_DURUM.Location = new System.Drawing.Point(25, 274);
            this.chkSOZ_FAALIYET_DURUM.Mandatory = false;
            this.chkSOZ_FAALIYET_DURUM.Name = "chkSOZ_FAALIYET_DURUM";
            this.chkSOZ_FAALIYET_DURUM.ReadOnly = false;
            this.chkSOZ_FAALIYET_DURUM.Size = new System.Drawing.Size(300, 21);
            this.chkSOZ_FAALIYET_DURUM.TabIndex = 11;
            this.chkSOZ_FAALIYET_DURUM.ValueData = "false";
            this.chkSOZ_FAALIYET_DURUM.ValueDefault = "false";
            this.chkSOZ_FAALIYET_DURUM.ValueInt = 0;
            this.chkSOZ_FAALIYET_DURUM.ValueSql = "0";
            this.chkSOZ_FAALIYET_DURUM.width = 300;
            // 
            // cboSOZ_MUHTASAR_TIP
            // 
            this.cboSOZ_MUHTASAR_TIP.AutoClear = true;
            this.cboSOZ_MUHTASAR_TIP.ClassField = null;
            this.cboSOZ_MUHTASAR_TIP.DataField = "SOZ_MUHTASAR_TIP";
            this.cboSOZ_MUHTASAR_TIP.DataTable = null;
            this.cboSOZ_MUHTASAR_TIP.DontRefresh = false;
            this.cboSOZ_MUHTASAR_TIP.DontSave = false;
            this.cboSOZ_MUHTASAR_TIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSOZ_MUHTASAR_TIP.ErrorString = null;
            this.cboSOZ_MUHTASAR_TIP.Key = null;
            this.cboSOZ_MUHTASAR_TIP.LabelText = "Muhtasar Tip";
            this.cboSOZ_MUHTASAR_TIP.LabelVisible = true;
            this.cboSOZ_MUHTASAR_TIP.LabelWidth = 100;
            this.cboSOZ_MUHTASAR_TIP.Location = new System.Drawing.Point(25, 130);
            this.cboSOZ_MUHTASAR_TIP.Mandatory = true;
            this.cboSOZ_MUHTASAR_TIP.Name = "cboSOZ_MUHTASAR_TIP";
            this.cboSOZ_MUHTASAR_TIP.ReadOnly = false;
            this.cboSOZ_MUHTASAR_TIP.SelectedIndex = -1;
            this.cboSOZ_MUHTASAR_TIP.SelectedText = "";
            this.cboSOZ_MUHTASAR_TIP.SelectedValue = "";
            this.cboSOZ_MUHTASAR_TIP.Size = new System.Drawing.Size(300, 21);
            this.cboSOZ_MUHTASAR_TIP.TabIndex = 5;
            this.cboSOZ_MUHTASAR_TIP.ValueData = "";
            this.cboSOZ_MUHTASAR_TIP.ValueDefault = null;
            this.cboSOZ_MUHTASAR_TIP.ValueInt = 0;
            this.cboSOZ_MUHTASAR_TIP.ValueSql = "null";
            this.cboSOZ_MUHTASAR_TIP.ValueText = "";
            this.cboSOZ_MUHTASAR_TIP.width = 300;
            // 
            // cboSOZ_DEFTER_TUR
            // 
            this.cboSOZ_DEFTER_TUR.AutoClear = true;
            this.cboSOZ_DEFTER_TUR.ClassField = null;
            this.cboSOZ_DEFTER_TUR.DataField = "SOZ_DEFTER_TUR";
            this.cboSOZ_DEFTER_TUR.DataTable = null;
            this.cboSOZ_DEFTER_TUR.DontRefresh = false;
            this.cboSOZ_DEFTER_TUR.DontSave = false;
            this.cboSOZ_DEFTER_TUR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSOZ_DEFTER_TUR.ErrorString = null;
            this.cboSOZ_DEFTER_TUR.Key = null;
            this.cboSOZ_DEFTER_TUR.LabelText = "Defter Türü";
            this.cboSOZ_DEFTER_TUR.LabelVisible = true;
            this.cboSOZ_DEFTER_TUR.LabelWidth = 100;
            this.cboSOZ_DEFTER_TUR.Location = new System.Drawing.Point(25, 327);
            this.cboSOZ_DEFTER_TUR.Mandatory = false;
            this.cboSOZ_DEFTER_TUR.Name = "cboSOZ_DEFTER_TUR";
            this.cboSOZ_DEFTER_TUR.ReadOnly = false;
            this.cboSOZ_DEFTER_TUR.SelectedIndex = -1;
            this.cboSOZ_DEFTER_TUR.SelectedText = "";
            this.cboSOZ_DEFTER_TUR.SelectedValue = "";
            this.cboSOZ_DEFTER_TUR.Size = new System.Drawing.Size(300, 21);
            this.cboSOZ_DEFTER_TUR.TabIndex = 12;
            this.cboSOZ_DEFTER_TUR.ValueData = "";
            this.cboSOZ_DEFTER_TUR.ValueDefault = null;
            this.cboSOZ_DEFTER_TUR.ValueInt = 0;
            this.cboSOZ_DEFTER_TUR.ValueSql = "null";
            this.cboSOZ_DEFTER_TUR.ValueText = "";
            this.cboSOZ_DEFTER_TUR.Visible = false;
            this.cboSOZ_DEFTER_TUR.width = 300;
            // 
            // cboSOZ_DEFTER_ONAY_TUR
            // 
            this.cboSOZ_DEFTER_ONAY_TUR.AutoClear = true;
            this.cboSOZ_DEFTER_ONAY_TUR.ClassField = null;
            this.cboSOZ_DEFTER_ONAY_TUR.DataField = "SOZ_DEFTER_ONAY_TUR";
            this.cboSOZ_DEFTER_ONAY_TUR.DataTable = null;
            this.cboSOZ_DEFTER_ONAY_TUR.DontRefresh = false;
            this.cboSOZ_DEFTER_ONAY_TUR.DontSave = false;
            this.cboSOZ_DEFTER_ONAY_TUR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSOZ_DEFTER_ONAY_TUR.ErrorString = null;
            this.cboSOZ_DEFTER_ONAY_TUR.Key = null;
            this.cboSOZ_DEFTER_ONAY_TUR.LabelText = "Defter Onay Türü";
            this.cboSOZ_DEFTER_ONAY_TUR.LabelVisible = true;
            this.cboSOZ_DEFTER_ONAY_TUR.LabelWidth = 100;
            this.cboSOZ_DEFTER_ONAY_TUR.Location = new System.Drawing.Point(25, 354);
            this.cboSOZ_DEFTER_ONAY_TUR.Mandatory = false;
            this.cboSOZ_DEFTER_ONAY_TUR.Name = "cboSOZ_DEFTER_ONAY_TUR";
            this.cboSOZ_DEFTER_ONAY_TUR.ReadOnly = false;
            this.cboSOZ_DEFTER_ONAY_TUR.SelectedIndex = -1;
            this.cboSOZ_DEFTER_ONAY_TUR.SelectedText = "";
            this.cboSOZ_DEFTER_ONAY_TUR.SelectedValue = "";
            this.cboSOZ_DEFTER_ONAY_TUR.Size = new System.Drawing.Size(300, 21);
            this.cboSOZ_DEFTER_ONAY_TUR.TabIndex = 13;
            this.cboSOZ_DEFTER_ONAY_TUR.ValueData = "";
            this.cboSOZ_DEFTER_ONAY_TUR.ValueDefault = null;
            this.cboSOZ_DEFTER_ONAY_TUR.ValueInt = 0;
            this.cboSOZ_DEFTER_ONAY_TUR.ValueSql = "null";
            this.cboSOZ_DEFTER_ONAY_TUR.ValueText = "";
            this.cboSOZ_DEFTER_ONAY_TUR.Visible = false;
            this.cboSOZ_DEFTER_ONAY_TUR.width = 300;
            // 
            // txtSOZ_DEFTER_SAYFA_SAYI
            // 
            this.txtSOZ_DEFTER_SAYFA_SAYI.AddValue = "";
            this.txtSOZ_DEFTER_SAYFA_SAYI.AutoClear = true;
            this.txtSOZ_DEFTER_SAYFA_SAYI.ClassField = null;
            this.txtSOZ_DEFTER_SAYFA_SAYI.DataField = "SOZ_DEFTER_SAYFA_SAYI";
            this.txtSOZ_DEFTER_SAYFA_SAYI.DataTable = null;
            this.txtSOZ_DEFTER_SAYFA_SAYI.DecimalMod = false;
            this.txtSOZ_DEFTER_SAYFA_SAYI.DontRefresh = false;
            this.txtSOZ_DEFTER_SAYFA_SAYI.DontSave = false;
            this.txtSOZ_DEFTER_SAYFA_SAYI.ErrorString = null;
            this.txtSOZ_DEFTER_SAYFA_SAYI.height = 21;
            this.txtSOZ_DEFTER_SAYFA_SAYI.Key = null;
            this.txtSOZ_DEFTER_SAYFA_SAYI.LabelText = "Defter Sayfa Sayısı";
            this.txtSOZ_DEFTER_SAYFA_SAYI.LabelVisible = true;
            this.txtSOZ_DEFTER_SAYFA_SAYI.LabelWidth = 100;
            this.txtSOZ_DEFTER_SAYFA_SAYI.Location = new System.Drawing.Point(25, 381);
            this.txtSOZ_DEFTER_SAYFA_SAYI.Mandatory = false;
            this.txtSOZ_DEFTER_SAYFA_SAYI.MaxLength = 32767;
            this.txtSOZ_DEFTER_SAYFA_SAYI.MultiLine = false;
            this.txtSOZ_DEFTER_SAYFA_SAYI.Name = "txtSOZ_DEFTER_SAYFA_SAYI";
            this.txtSOZ_DEFTER_SAYFA_SAYI.ReadOnly = false;
            this.txtSOZ_DEFTER_SAYFA_SAYI.Size = new System.Drawing.Size(300, 21);
            this.txtSOZ_DEFTER_SAYFA_SAYI.TabIndex = 14;
            this.txtSOZ_DEFTER_SAYFA_SAYI.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSOZ_DEFTER_SAYFA_SAYI.ValueData = "";
            this.txtSOZ_DEFTER_SAYFA_SAYI.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_DEFTER_SAYFA_SAYI.ValueDefault = null;
            this.txtSOZ_DEFTER_SAYFA_SAYI.ValueInt = 0;
            this.txtSOZ_DEFTER_SAYFA_SAYI.ValueSql = "null";
            this.txtSOZ_DEFTER_SAYFA_SAYI.ValueText = "";
            this.txtSOZ_DEFTER_SAYFA_SAYI.Visible = false;
            this.txtSOZ_DEFTER_SAYFA_SAYI.width = 300;
            // 
            // cboSOZ_DEFTER_TASARIM_TUR
            // 
            this.cboSOZ_DEFTER_TASARIM_TUR.AutoClear = true;
            this.cboSOZ_DEFTER_TASARIM_TUR.ClassField = null;
            this.cboSOZ_DEFTER_TASARIM_TUR.DataField = "SOZ_DEFTER_TASARIM_TUR";
            this.cboSOZ_DEFTER_TASARIM_TUR.DataTable = null;
            this.cboSOZ_DEFTER_TASARIM_TUR.DontRefresh = false;
            this.cboSOZ_DEFTER_TASARIM_TUR.DontSave = false;
            this.cboSOZ_DEFTER_TASARIM_TUR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSOZ_DEFTER_TASARIM_TUR.ErrorString = null;
            this.cboSOZ_DEFTER_TASARIM_TUR.Key = null;
            this.cboSOZ_DEFTER_TASARIM_TUR.LabelText = "Defter Tasarım Şekli";
            this.cboSOZ_DEFTER_TASARIM_TUR.LabelVisible = true;
            this.cboSOZ_DEFTER_TASARIM_TUR.LabelWidth = 100;
            this.cboSOZ_DEFTER_TASARIM_TUR.Location = new System.Drawing.Point(25, 408);
            this.cboSOZ_DEFTER_TASARIM_TUR.Mandatory = false;
            this.cboSOZ_DEFTER_TASARIM_TUR.Name = "cboSOZ_DEFTER_TASARIM_TUR";
            this.cboSOZ_DEFTER_TASARIM_TUR.ReadOnly = false;
            this.cboSOZ_DEFTER_TASARIM_TUR.SelectedIndex = -1;
            this.cboSOZ_DEFTER_TASARIM_TUR.SelectedText = "";
            this.cboSOZ_DEFTER_TASARIM_TUR.SelectedValue = "";
            this.cboSOZ_DEFTER_TASARIM_TUR.Size = new System.Drawing.Size(300, 21);
            this.cboSOZ_DEFTER_TASARIM_TUR.TabIndex = 15;
            this.cboSOZ_DEFTER_TASARIM_TUR.ValueData = "";
            this.cboSOZ_DEFTER_TASARIM_TUR.ValueDefault = null;
            this.cboSOZ_DEFTER_TASARIM_TUR.ValueInt = 0;
            this.cboSOZ_DEFTER_TASARIM_TUR.ValueSql = "null";
            this.cboSOZ_DEFTER_TASARIM_TUR.ValueText = "";
            this.cboSOZ_DEFTER_TASARIM_TUR.Visible = false;
            this.cboSOZ_DEFTER_TASARIM_TUR.width = 300;
            // 
            // txtSOZ_MESLEK
            // 
            this.txtSOZ_MESLEK.AddValue = "";
            this.txtSOZ_MESLEK.AutoClear = true;
            this.txtSOZ_MESLEK.ClassField = null;
            this.txtSOZ_MESLEK.DataField = "SOZ_MESLEK";
            this.txtSOZ_MESLEK.DataTable = null;
            this.txtSOZ_MESLEK.DecimalMod = false;
            this.txtSOZ_MESLEK.DontRefresh = false;
            this.txtSOZ_MESLEK.DontSave = false;
            this.txtSOZ_MESLEK.ErrorString = null;
            this.txtSOZ_MESLEK.height = 21;
            this.txtSOZ_MESLEK.Key = null;
            this.txtSOZ_MESLEK.LabelText = "Meslek";
            this.txtSOZ_MESLEK.LabelVisible = true;
            this.txtSOZ_MESLEK.LabelWidth = 100;
            this.txtSOZ_MESLEK.Location = new System.Drawing.Point(25, 435);
            this.txtSOZ_MESLEK.Mandatory = false;
            this.txtSOZ_MESLEK.MaxLength = 255;
            this.txtSOZ_MESLEK.MultiLine = false;
            this.txtSOZ_MESLEK.Name = "txtSOZ_MESLEK";
            this.txtSOZ_MESLEK.ReadOnly = false;
            this.txtSOZ_MESLEK.Size = new System.Drawing.Size(300, 21);
            this.txtSOZ_MESLEK.TabIndex = 16;
            this.txtSOZ_MESLEK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSOZ_MESLEK.ValueData = "";
            this.txtSOZ_MESLEK.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_MESLEK.ValueDefault = null;
            this.txtSOZ_MESLEK.ValueInt = 0;
            this.txtSOZ_MESLEK.ValueSql = "null";
            this.txtSOZ_MESLEK.ValueText = "";
            this.txtSOZ_MESLEK.Visible = false;
            this.txtSOZ_MESLEK.width = 300;
            // 
            // txtSOZ_TIC_SICIL_NO
            // 
            this.txtSOZ_TIC_SICIL_NO.AddValue = "";
            this.txtSOZ_TIC_SICIL_NO.AutoClear = true;
            this.txtSOZ_TIC_SICIL_NO.ClassField = null;
            this.txtSOZ_TIC_SICIL_NO.DataField = "SOZ_TIC_SICIL_NO";
            this.txtSOZ_TIC_SICIL_NO.DataTable = null;
            this.txtSOZ_TIC_SICIL_NO.DecimalMod = false;
            this.txtSOZ_TIC_SICIL_NO.DontRefresh = false;
            this.txtSOZ_TIC_SICIL_NO.DontSave = false;
            this.txtSOZ_TIC_SICIL_NO.ErrorString = null;
            this.txtSOZ_TIC_SICIL_NO.height = 21;
            this.txtSOZ_TIC_SICIL_NO.Key = null;
            this.txtSOZ_TIC_SICIL_NO.LabelText = "Ticaret Sicil No";
            this.txtSOZ_TIC_SICIL_NO.LabelVisible = true;
            this.txtSOZ_TIC_SICIL_NO.LabelWidth = 100;
            this.txtSOZ_TIC_SICIL_NO.Location = new System.Drawing.Point(25, 300);
            this.txtSOZ_TIC_SICIL_NO.Mandatory = false;
            this.txtSOZ_TIC_SICIL_NO.MaxLength = 50;
            this.txtSOZ_TIC_SICIL_NO.MultiLine = false;
            this.txtSOZ_TIC_SICIL_NO.Name = "txtSOZ_TIC_SICIL_NO";
            this.txtSOZ_TIC_SICIL_NO.ReadOnly = false;
            this.txtSOZ_TIC_SICIL_NO.Size = new System.Drawing.Size(300, 21);
            this.txtSOZ_TIC_SICIL_NO.TabIndex = 12;
            this.txtSOZ_TIC_SICIL_NO.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSOZ_TIC_SICIL_NO.ValueData = "";
            this.txtSOZ_TIC_SICIL_NO.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSOZ_TIC_SICIL_NO.ValueDefault = null;
            this.txtSOZ_TIC_SICIL_NO.ValueInt = 0;
            this.txtSOZ_TIC_SICIL_NO.ValueSql = "null";
            this.txtSOZ_TIC_SICIL_NO.ValueText = "";
            this.txtSOZ_TIC_SICIL_NO.width = 300;
            // 
            // FrmSozlesme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 529);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmSozlesme";
            this.Text = "Sözleşmeler";
            this.Load += new System.EventHandler(this.FrmSozlesme_Load);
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
    }

    public partial class FrmSozlesme: Form, Winform.lib.IForm
    {
        Winform.lib.ClsForm _clsForm;

        /// <summary>
        /// Holds the ClsForm built in FrmSozlesme_Load; it stays null until the form has loaded.
        /// </summary>
        public Winform.lib.ClsForm clsForm
        {
            get { return _clsForm; }
            set { _clsForm = value; }
        }

        bool closeMe;

        /// <summary>
        /// Setting this to true also disables the whole toolbar, so after a failed load no ClsForm
        /// buttons can be used.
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

        #region Kapama Metodu - Method Hiding
        public event EventHandler FormSaved;

        void OnFormSaved()
        {
            // With no subscribers the event is null and nothing is raised.
            if (this.FormSaved != null)
                this.FormSaved(this, EventArgs.Empty);
        }
        #endregion
        int mukellefID;
        
        /// <summary>
        /// The id is stored for two uses: it filters the grid's select and it is written into MklId
        /// on every save.
        /// </summary>
        public FrmSozlesme(int MukellefID)
        {
            InitializeComponent();
            mukellefID = MukellefID;
        }

        #region form elemanları, ana metodlar
        private void FrmSozlesme_Load(object sender, EventArgs e)
        {
            // The combo boxes are filled before clsForm.Refresh runs, so the values refreshForm
            // assigns to them have items to match.
            cboSOZ_UYE_ID.LoadData(Beyan.Lib.Uye.SelectSql(), false);
            
            cboSOZ_DEFTER_TUTMA_TURU.LoadDataFromEnum(typeof(Beyan.Lib.DEFTER_TUTMA_TURU));
            cboSOZ_MUHTASAR_TIP.LoadDataFromEnum(typeof(Beyan.Lib.MUHTASAR_TIP));
            cboSOZ_DEFTER_TUR.LoadDataFromEnum(typeof(Beyan.Lib.DEFTER_TURU));
            cboSOZ_DEFTER_ONAY_TUR.LoadDataFromEnum(typeof(Beyan.Lib.DEFTER_ONAY_TURU));
            cboSOZ_DEFTER_TASARIM_TUR.LoadDataFromEnum(typeof(Beyan.Lib.DEFTER_TASARIM_TIP));


            // The trailing arguments pass 1, "public" and the main database setting to ClsForm as
            // they stand.
            clsForm = new ClsForm(this, this.txtSOZ_ID, this.toolStrip1, this.ucGrid1, Beyan.Lib.Sozlesme.SelectSql(mukellefID), this.tabControl1, 1
                , "public", Framework.lib.AppSettings.MainDB);

            // On a construction error the handlers are never wired and Refresh is not called, so
            // the form stays inert with its toolbar disabled.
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
            // The handlers are attached before Refresh so that the first refresh already goes
            // through clsForm_OnRefresh.
            clsForm.OnSave += new Winform.lib.ClsForm.saveEventHandler(clsForm_OnSave);
            clsForm.OnRefresh += new Winform.lib.ClsForm.refreshEventHandler(clsForm_OnRefresh);
            clsForm.OnDelete += new Winform.lib.ClsForm.refreshEventHandler(clsForm_OnDelete);
            clsForm.Refresh();

            initGrid();
        }

        private void clsForm_OnDelete(object sender, Winform.lib.refreshEventArgs e)
        {
            sil();
        }

        private void sil()
        {
            // A zero id means no record is loaded, because refreshForm clears the form for id 0.
            if (txtSOZ_ID.ValueInt == 0)
            {
                MessageBox.Show("Seçili kayıt yok");
                return;
            }

            // The delete runs inside a transaction. On a negative result the connection is closed
            // without Commit; otherwise it commits and then closes.
            DBObject oDB = new DBObject(AppSettings.MainDB);

            oDB.BeginTransaction("");

            Beyan.Lib.Sozlesme oSozlesme = new Beyan.Lib.Sozlesme();
            oSozlesme.ID = txtSOZ_ID.ValueInt;
            int piRetVal = oSozlesme.Delete(oDB);

            if (piRetVal < 0)
            {
                MessageBox.Show("Kayıt silinemedi. " + oDB.Message.getMessage());
                DataUtil.closeDB(ref oDB);
                return;
            }

            oDB.Commit("");
            DataUtil.closeDB(ref oDB);
        }



        private void initGrid()
        {
            ucGrid1.AutoResizeColumns();
        }

        private void clsForm_OnRefresh(object sender, Winform.lib.refreshEventArgs e)
        {
            refreshForm(e.id);
        }

        /// <summary>
        /// Public entry point: loads the record, moves the grid to the matching row and switches to
        /// the details tab (index 1).
        /// </summary>
        public void RefreshForm(int idsi)
        {
            refreshForm(idsi);
            clsForm.RefreshNavGridRow(idsi);
            tabControl1.SelectedIndex = 1;
        }

        private void refreshForm(int idsi)
        {
            // Id 0 clears every control through ClsForm instead of querying the database.
            if (idsi == 0)
            {
                clsForm.clearForm(this);
                return;
            }

            DBObject oDB = new DBObject();
            Beyan.Lib.Sozlesme oSOZ = new Beyan.Lib.Sozlesme();

            oSOZ.DB = oDB;
            oSOZ.ID = idsi;
            // If SilinmeKontrol returns false, the connection is closed and the controls keep
            // their previous values.
            if (!ClsForm.SilinmeKontrol(oSOZ, ucGrid1, idsi))
            {
                DataUtil.closeDB(ref oDB);
                oSOZ = null;
                return;
            }

            this.txtSOZ_ID.ValueInt = oSOZ.ID;
            this.cboSOZ_UYE_ID.ValueInt = oSOZ.UyeId;
            this.txtSOZ_NO.Text = oSOZ.No;
            this.txtSOZ_BASLANGIC.ValueDateTime = oSOZ.Baslangic;
            this.txtSOZ_BITIS.ValueDateTime = oSOZ.Bitis;
            // Enum fields are stored in the combo boxes as their integer values; the save handler
            // casts them back.
            this.cboSOZ_DEFTER_TUTMA_TURU.ValueInt = (int)oSOZ.DefterTutmaTuru;
            this.txtSOZ_FAALIYET_ALANI.Text = oSOZ.FaaliyetAlani;
            this.txtSOZ_ISCI_SAYISI.ValueInt = oSOZ.IsciSayisi;
            this.txtSOZ_SUBE_SAYISI.ValueInt = oSOZ.SubeSayisi;
            this.chkSOZ_TEKLI_COKLU_KDV.ValueInt = oSOZ.TekliCokluKdv;
            this.chkSOZ_FAALIYET_DURUM.ValueInt = (int)oSOZ.FaaliyetDurum;
            this.txtSOZ_UCRET.ValueDecimal = oSOZ.Ucret;
            this.cboSOZ_MUHTASAR_TIP.ValueInt = (int)oSOZ.MuhtasarTip;
            this.cboSOZ_DEFTER_TUR.ValueInt = (int)oSOZ.DefterTur;
            this.cboSOZ_DEFTER_ONAY_TUR.ValueInt = (int)oSOZ.DefterOnayTur;
            this.txtSOZ_DEFTER_SAYFA_SAYI.ValueInt = oSOZ.DefterSayfaSayi;
            this.cboSOZ_DEFTER_TASARIM_TUR.ValueInt = (int)oSOZ.DefterTasarimTur;
            this.txtSOZ_MESLEK.Text = oSOZ.Meslek;
            this.txtSOZ_TIC_SICIL_NO.Text = oSOZ.TicSicilNo;

            oSOZ = null;
            DataUtil.closeDB(ref oDB);
        }

        private void clsForm_OnSave(object sender, Winform.lib.saveEventArgs e)
        {
            // An empty start date cancels the save. Setting e.Cancel tells ClsForm not to treat it
            // as done.
            if(this.txtSOZ_BASLANGIC.ValueDate == DateTime.MinValue)
            {
                e.Cancel = true;
                MessageBox.Show("Başlangıç boş bırakılamaz!");
                return;
            }


            // A fresh object is filled from every control, including the hidden ones, so their
            // current values are saved too.
            Beyan.Lib.Sozlesme oSOZ = new Beyan.Lib.Sozlesme();

            oSOZ.ID = this.txtSOZ_ID.ValueInt;
            oSOZ.MklId = mukellefID;
            oSOZ.UyeId = this.cboSOZ_UYE_ID.ValueInt;
            oSOZ.No = this.txtSOZ_NO.Text;
            oSOZ.Baslangic = this.txtSOZ_BASLANGIC.ValueDateTime;
            oSOZ.Bitis = this.txtSOZ_BITIS.ValueDateTime;
            oSOZ.DefterTutmaTuru = (Beyan.Lib.DEFTER_TUTMA_TURU)this.cboSOZ_DEFTER_TUTMA_TURU.ValueInt;
            oSOZ.FaaliyetAlani = this.txtSOZ_FAALIYET_ALANI.Text;
            oSOZ.IsciSayisi = this.txtSOZ_ISCI_SAYISI.ValueInt;
            oSOZ.SubeSayisi = this.txtSOZ_SUBE_SAYISI.ValueInt;
            oSOZ.TekliCokluKdv = this.chkSOZ_TEKLI_COKLU_KDV.ValueInt;
            oSOZ.FaaliyetDurum = (Beyan.Lib.FAALIYET_DURUM)this.chkSOZ_FAALIYET_DURUM.ValueInt;
            oSOZ.Ucret = this.txtSOZ_UCRET.ValueDecimal;
            oSOZ.MuhtasarTip = (Beyan.Lib.MUHTASAR_TIP)this.cboSOZ_MUHTASAR_TIP.ValueInt;
            oSOZ.DefterTur = (Beyan.Lib.DEFTER_TURU)this.cboSOZ_DEFTER_TUR.ValueInt;
            oSOZ.DefterOnayTur = (Beyan.Lib.DEFTER_ONAY_TURU)this.cboSOZ_DEFTER_ONAY_TUR.ValueInt;
            oSOZ.DefterSayfaSayi = this.txtSOZ_DEFTER_SAYFA_SAYI.ValueInt;
            oSOZ.DefterTasarimTur = (Beyan.Lib.DEFTER_TASARIM_TIP)this.cboSOZ_DEFTER_TASARIM_TUR.ValueInt;
            oSOZ.Meslek = this.txtSOZ_MESLEK.Text;
            oSOZ.TicSicilNo = this.txtSOZ_TIC_SICIL_NO.Text;

            // A result of 0 or more counts as success. e.id then receives oSOZ.ID as it stands
            // after Save, and FormSaved is raised. A negative result cancels and shows the
            // object's error text.
            int piRetVal = oSOZ.Save();
            if (piRetVal >= 0)
            {
                e.id = oSOZ.ID;
                OnFormSaved();
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show(oSOZ.HataMesaji);
            }
            oSOZ = null;
        }

        /// <summary>
        /// Starts a new record through ClsForm's own New button logic.
        /// </summary>
        public void Yeni()
        {
            this.clsForm.New_Click();
        }
        #endregion

        /// <summary>
        /// These fields are declared in this part of the class but created and configured in
        /// InitializeComponent.
        /// </summary>
        private ucTextBox txtSOZ_ID;
        private ucComboBox cboSOZ_UYE_ID;
        private ucTextBox txtSOZ_NO;
        private ucMasked txtSOZ_BASLANGIC;
        private ucMasked txtSOZ_BITIS;
        private ucComboBox cboSOZ_DEFTER_TUTMA_TURU;
        private ucTextBox txtSOZ_FAALIYET_ALANI;
        private ucTextBox txtSOZ_ISCI_SAYISI;
        private ucTextBox txtSOZ_SUBE_SAYISI;
        private ucCheckBox chkSOZ_TEKLI_COKLU_KDV;
        private ucCheckBox chkSOZ_FAALIYET_DURUM;
        
        private ucComboBox cboSOZ_MUHTASAR_TIP;
        private ucComboBox cboSOZ_DEFTER_TUR;
        private ucComboBox cboSOZ_DEFTER_ONAY_TUR;
        private ucTextBox txtSOZ_DEFTER_SAYFA_SAYI;
        private ucComboBox cboSOZ_DEFTER_TASARIM_TUR;
        private ucTextBox txtSOZ_MESLEK;
        private ucTextBox txtSOZ_TIC_SICIL_NO;
        private ucDecimal txtSOZ_UCRET;
    }
}
