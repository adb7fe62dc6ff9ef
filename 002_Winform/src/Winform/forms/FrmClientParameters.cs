/*
 * Lets the user view and change three local client settings: the program folder, the update folder
 * and automatic version updating. On load the fields are filled from AppSettingsDesktop. Save
 * writes them back through AppSettings.SaveConfigValue and then calls AppSettingsDesktop.Clear.
 * The two browse buttons share one FolderBrowserDialog to fill the path boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Framework.lib;
using Winform.UserControls;
using Winform.lib;

namespace Winform.forms
{
    public class FrmClientParameters : Form
    {
        private System.ComponentModel.IContainer components;
        private ucTextBox txtOdaPath;
        private ucTextBox txtUpdatePath;
        private CheckBox chkVersionUpdate;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSave;
        private Button btnOdaPath;
        private Button btnUpdatePath;
        private FolderBrowserDialog folderBrowserDialog1;
        private TabControl tabControl1;
        private TabPage tabClient;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClientParameters));
            this.chkVersionUpdate = new System.Windows.Forms.CheckBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnOdaPath = new System.Windows.Forms.Button();
            this.btnUpdatePath = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtUpdatePath = new Winform.UserControls.ucTextBox();
            this.txtOdaPath = new Winform.UserControls.ucTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabClient = new System.Windows.Forms.TabPage();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkVersionUpdate
            // 
            this.chkVersionUpdate.AutoSize = true;
            this.chkVersionUpdate.Location = new System.Drawing.Point(89, 177);
            this.chkVersionUpdate.Name = "chkVersionUpdate";
            this.chkVersionUpdate.Size = new System.Drawing.Size(153, 17);
            this.chkVersionUpdate.TabIndex = 2;
            this.chkVersionUpdate.Text = "Otomatik versiyon güncelle";
            this.chkVersionUpdate.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(635, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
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
            // btnOdaPath
            // 
            this.btnOdaPath.Location = new System.Drawing.Point(554, 110);
            this.btnOdaPath.Name = "btnOdaPath";
            this.btnOdaPath.Size = new System.Drawing.Size(25, 22);
            this.btnOdaPath.TabIndex = 4;
            this.btnOdaPath.Text = "...";
            this.btnOdaPath.UseVisualStyleBackColor = true;
            this.btnOdaPath.Click += new System.EventHandler(this.btnOdaPath_Click);
            // 
            // btnUpdatePath
            // 
            this.btnUpdatePath.Location = new System.Drawing.Point(554, 138);
            this.btnUpdatePath.Name = "btnUpdatePath";
            this.btnUpdatePath.Size = new System.Drawing.Size(25, 22);
            this.btnUpdatePath.TabIndex = 5;
            this.btnUpdatePath.Text = "...";
            this.btnUpdatePath.UseVisualStyleBackColor = true;
            this.btnUpdatePath.Click += new System.EventHandler(this.btnUpdatePath_Click);
            // 
            // txtUpdatePath
            // 
            this.txtUpdatePath.AddValue = "";
            this.txtUpdatePath.AutoClear = true;
            this.txtUpdatePath.ClassField = null;
            this.txtUpdatePath.DataField = null;
            this.txtUpdatePath.DataTable = null;
            this.txtUpdatePath.DontRefresh = false;
            this.txtUpdatePath.DontSave = false;
            this.txtUpdatePath.ErrorString = null;
            this.txtUpdatePath.height = 20;
            this.txtUpdatePath.Key = null;
            this.txtUpdatePath.LabelText = "Güncelleme Dizini";
            this.txtUpdatePath.LabelVisible = true;
            this.txtUpdatePath.LabelWidth = 100;
            this.txtUpdatePath.Location = new System.Drawing.Point(89, 139);
            this.txtUpdatePath.Mandatory = false;
            this.txtUpdatePath.MaxLength = 32767;
            this.txtUpdatePath.MultiLine = false;
            this.txtUpdatePath.Name = "txtUpdatePath";
            this.txtUpdatePath.ReadOnly = false;
            this.txtUpdatePath.Size = new System.Drawing.Size(459, 23);
            this.txtUpdatePath.TabIndex = 1;
            this.txtUpdatePath.ValueData = "";
            this.txtUpdatePath.ValueDecimal = 0;
            this.txtUpdatePath.ValueDefault = null;
            this.txtUpdatePath.ValueInt = 0;
            this.txtUpdatePath.ValueSql = "null";
            this.txtUpdatePath.ValueText = "";
            this.txtUpdatePath.width = 459;
            // 
            // txtOdaPath
            // 
            this.txtOdaPath.AddValue = "";
            this.txtOdaPath.AutoClear = true;
            this.txtOdaPath.ClassField = null;
            this.txtOdaPath.DataField = null;
            this.txtOdaPath.DataTable = null;
            this.txtOdaPath.DontRefresh = false;
            this.txtOdaPath.DontSave = false;
            this.txtOdaPath.ErrorString = null;
            this.txtOdaPath.height = 20;
            this.txtOdaPath.Key = null;
            this.txtOdaPath.LabelText = "Program Dizini";
            this.txtOdaPath.LabelVisible = true;
            this.txtOdaPath.LabelWidth = 100;
            this.txtOdaPath.Location = new System.Drawing.Point(89, 110);
            this.txtOdaPath.Mandatory = false;
            this.txtOdaPath.MaxLength = 32767;
            this.txtOdaPath.MultiLine = false;
            this.txtOdaPath.Name = "txtOdaPath";
            this.txtOdaPath.ReadOnly = false;
            this.txtOdaPath.Size = new System.Drawing.Size(459, 23);
            this.txtOdaPath.TabIndex = 0;
            this.txtOdaPath.ValueData = "";
            this.txtOdaPath.ValueDecimal = 0;
            this.txtOdaPath.ValueDefault = null;
            this.txtOdaPath.ValueInt = 0;
            this.txtOdaPath.ValueSql = "null";
            this.txtOdaPath.ValueText = "";
            this.txtOdaPath.width = 459;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabClient);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(635, 343);
            this.tabControl1.TabIndex = 6;
            // 
            // tabClient
            // 
            this.tabClient.Controls.Add(this.txtOdaPath);
            this.tabClient.Controls.Add(this.btnUpdatePath);
            this.tabClient.Controls.Add(this.txtUpdatePath);
            this.tabClient.Controls.Add(this.btnOdaPath);
            this.tabClient.Controls.Add(this.chkVersionUpdate);
            this.tabClient.Location = new System.Drawing.Point(4, 22);
            this.tabClient.Name = "tabClient";
            this.tabClient.Padding = new System.Windows.Forms.Padding(3);
            this.tabClient.Size = new System.Drawing.Size(627, 317);
            this.tabClient.TabIndex = 0;
            this.tabClient.Text = "İstemci Parametreleri";
            this.tabClient.UseVisualStyleBackColor = true;
            // 
            // FrmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 368);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmParameters";
            this.Text = "İstemci Parametreleri";
            this.Load += new System.EventHandler(this.FrmParameters_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabClient.ResumeLayout(false);
            this.tabClient.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public FrmClientParameters()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The shared dialog opens at the path last selected through either button, and its
        /// SelectedPath is copied into the box.
        /// </summary>
        private void btnOdaPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            txtOdaPath.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnUpdatePath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            txtUpdatePath.Text = folderBrowserDialog1.SelectedPath;
        }

        private void FrmParameters_Load(object sender, EventArgs e)
        {
            txtOdaPath.Text = AppSettingsDesktop.OdaPath;
            txtUpdatePath.Text = AppSettingsDesktop.UpdatePath;
            chkVersionUpdate.Checked = false;
            // Only the exact string "1" checks the box; any other stored value leaves it
            // unchecked.
            if (AppSettingsDesktop.VersionUpdate == "1")
                chkVersionUpdate.Checked = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each value is saved under System.Environment.CurrentDirectory, the process's working
            // directory at the moment of saving.
            AppSettings.SaveConfigValue("OdaPath", txtOdaPath.Text, System.Environment.CurrentDirectory);
            AppSettings.SaveConfigValue("UpdatePath", txtUpdatePath.Text, System.Environment.CurrentDirectory);
            // The checkbox is stored as "1" or "0", the same strings that Load reads back.
            String versiyon = "0";
            if (chkVersionUpdate.Checked)
                versiyon = "1";
            AppSettings.SaveConfigValue("VersionUpdate", versiyon, System.Environment.CurrentDirectory);
            AppSettingsDesktop.Clear();
            MessageBox.Show("Kayıt yapıldı");
        }
    }
}
