namespace Winform.forms
{
    partial class FrmServerParameters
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmServerParameters));
            this.txtDBServer = new Winform.UserControls.ucTextBox();
            this.chkEDYS = new System.Windows.Forms.CheckBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabClient = new System.Windows.Forms.TabPage();
            this.txtDBName = new Winform.UserControls.ucTextBox();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkEDYS
            // 
            this.chkEDYS.AutoSize = true;
            this.chkEDYS.Location = new System.Drawing.Point(89, 139);
            this.chkEDYS.Name = "chkEDYS";
            this.chkEDYS.Size = new System.Drawing.Size(123, 17);
            this.chkEDYS.TabIndex = 2;
            this.chkEDYS.Text = "EDYS Entegrasyonu";
            this.chkEDYS.UseVisualStyleBackColor = true;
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
            // txtDBServer
            // 
            this.txtDBServer.AddValue = "";
            this.txtDBServer.AutoClear = true;
            this.txtDBServer.ClassField = null;
            this.txtDBServer.DataField = null;
            this.txtDBServer.DataTable = null;
            this.txtDBServer.DecimalMod = false;
            this.txtDBServer.DontRefresh = false;
            this.txtDBServer.DontSave = false;
            this.txtDBServer.ErrorString = null;
            this.txtDBServer.height = 20;
            this.txtDBServer.Key = null;
            this.txtDBServer.LabelText = "DB Server";
            this.txtDBServer.LabelVisible = true;
            this.txtDBServer.LabelWidth = 100;
            this.txtDBServer.Location = new System.Drawing.Point(89, 110);
            this.txtDBServer.Mandatory = false;
            this.txtDBServer.MaxLength = 32767;
            this.txtDBServer.MultiLine = false;
            this.txtDBServer.Name = "txtDBServer";
            this.txtDBServer.ReadOnly = false;
            this.txtDBServer.Size = new System.Drawing.Size(459, 23);
            this.txtDBServer.TabIndex = 0;
            this.txtDBServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDBServer.ValueData = "";
            this.txtDBServer.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDBServer.ValueDefault = null;
            this.txtDBServer.ValueInt = 0;
            this.txtDBServer.ValueSql = "null";
            this.txtDBServer.ValueText = "";
            this.txtDBServer.width = 459;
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
            this.tabClient.Controls.Add(this.txtDBName);
            this.tabClient.Controls.Add(this.txtDBServer);
            this.tabClient.Controls.Add(this.chkEDYS);
            this.tabClient.Location = new System.Drawing.Point(4, 22);
            this.tabClient.Name = "tabClient";
            this.tabClient.Padding = new System.Windows.Forms.Padding(3);
            this.tabClient.Size = new System.Drawing.Size(627, 317);
            this.tabClient.TabIndex = 0;
            this.tabClient.Text = "Sunucu Parametreleri";
            this.tabClient.UseVisualStyleBackColor = true;
            // 
            // txtDBName
            // 
            this.txtDBName.AddValue = "";
            this.txtDBName.AutoClear = true;
            this.txtDBName.ClassField = null;
            this.txtDBName.DataField = null;
            this.txtDBName.DataTable = null;
            this.txtDBName.DecimalMod = false;
            this.txtDBName.DontRefresh = false;
            this.txtDBName.DontSave = false;
            this.txtDBName.ErrorString = null;
            this.txtDBName.height = 20;
            this.txtDBName.Key = null;
            this.txtDBName.LabelText = "DB Name";
            this.txtDBName.LabelVisible = true;
            this.txtDBName.LabelWidth = 100;
            this.txtDBName.Location = new System.Drawing.Point(89, 81);
            this.txtDBName.Mandatory = false;
            this.txtDBName.MaxLength = 32767;
            this.txtDBName.MultiLine = false;
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.ReadOnly = false;
            this.txtDBName.Size = new System.Drawing.Size(459, 23);
            this.txtDBName.TabIndex = 3;
            this.txtDBName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDBName.ValueData = "";
            this.txtDBName.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDBName.ValueDefault = null;
            this.txtDBName.ValueInt = 0;
            this.txtDBName.ValueSql = "null";
            this.txtDBName.ValueText = "";
            this.txtDBName.width = 459;
            // 
            // FrmServerParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 368);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmServerParameters";
            this.Text = "Sunucu Parametreleri";
            this.Load += new System.EventHandler(this.FrmParameters_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabClient.ResumeLayout(false);
            this.tabClient.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserControls.ucTextBox txtDBServer;
        private System.Windows.Forms.CheckBox chkEDYS;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabClient;
        private UserControls.ucTextBox txtDBName;

    }
}
