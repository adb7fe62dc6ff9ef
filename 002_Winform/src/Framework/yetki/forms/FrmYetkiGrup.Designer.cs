namespace Framework.yetki.forms
{
    partial class FrmYetkiGrup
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucGrid1 = new Winform.UserControls.ucGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtGRUP_ID = new Winform.UserControls.ucTextBox();
            this.cboGRUP_ODA_ID = new Winform.UserControls.ucComboBox();
            this.txtGRUP_ADI = new Winform.UserControls.ucTextBox();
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
            this.ucGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGrid1.Location = new System.Drawing.Point(3, 3);
            this.ucGrid1.Name = "ucGrid1";
            this.ucGrid1.Size = new System.Drawing.Size(515, 329);
            this.ucGrid1.Sql = null;
            this.ucGrid1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtGRUP_ID);
            this.tabPage2.Controls.Add(this.cboGRUP_ODA_ID);
            this.tabPage2.Controls.Add(this.txtGRUP_ADI);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(521, 335);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Ayrıntılar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtGRUP_ID
            // 
            this.txtGRUP_ID.AddValue = null;
            this.txtGRUP_ID.AutoClear = true;
            this.txtGRUP_ID.ClassField = null;
            this.txtGRUP_ID.DataField = "GRUP_ID";
            this.txtGRUP_ID.DataTable = null;
            this.txtGRUP_ID.DontRefresh = false;
            this.txtGRUP_ID.DontSave = true;
            this.txtGRUP_ID.ErrorString = null;
            this.txtGRUP_ID.height = 21;
            this.txtGRUP_ID.Key = null;
            this.txtGRUP_ID.LabelText = "";
            this.txtGRUP_ID.LabelVisible = true;
            this.txtGRUP_ID.LabelWidth = 100;
            this.txtGRUP_ID.Location = new System.Drawing.Point(10, 27);
            this.txtGRUP_ID.Mandatory = false;
            this.txtGRUP_ID.MaxLength = 32767;
            this.txtGRUP_ID.MultiLine = false;
            this.txtGRUP_ID.Name = "txtGRUP_ID";
            this.txtGRUP_ID.ReadOnly = false;
            this.txtGRUP_ID.Size = new System.Drawing.Size(300, 21);
            this.txtGRUP_ID.TabIndex = 1;
            this.txtGRUP_ID.ValueData = "";
            this.txtGRUP_ID.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGRUP_ID.ValueDefault = null;
            this.txtGRUP_ID.ValueInt = 0;
            this.txtGRUP_ID.ValueSql = "null";
            this.txtGRUP_ID.ValueText = "";
            this.txtGRUP_ID.Visible = false;
            this.txtGRUP_ID.width = 300;
            // 
            // cboGRUP_ODA_ID
            // 
            this.cboGRUP_ODA_ID.AutoClear = true;
            this.cboGRUP_ODA_ID.ClassField = null;
            this.cboGRUP_ODA_ID.DataField = "GRUP_ODA_ID";
            this.cboGRUP_ODA_ID.DataTable = null;
            this.cboGRUP_ODA_ID.DontRefresh = false;
            this.cboGRUP_ODA_ID.DontSave = false;
            this.cboGRUP_ODA_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGRUP_ODA_ID.ErrorString = null;
            this.cboGRUP_ODA_ID.Key = null;
            this.cboGRUP_ODA_ID.LabelText = "Oda ";
            this.cboGRUP_ODA_ID.LabelVisible = true;
            this.cboGRUP_ODA_ID.LabelWidth = 100;
            this.cboGRUP_ODA_ID.Location = new System.Drawing.Point(10, 54);
            this.cboGRUP_ODA_ID.Mandatory = true;
            this.cboGRUP_ODA_ID.Name = "cboGRUP_ODA_ID";
            this.cboGRUP_ODA_ID.ReadOnly = false;
            this.cboGRUP_ODA_ID.SelectedIndex = -1;
            this.cboGRUP_ODA_ID.SelectedText = "";
            this.cboGRUP_ODA_ID.SelectedValue = "";
            this.cboGRUP_ODA_ID.Size = new System.Drawing.Size(300, 21);
            this.cboGRUP_ODA_ID.TabIndex = 2;
            this.cboGRUP_ODA_ID.ValueData = "";
            this.cboGRUP_ODA_ID.ValueDefault = null;
            this.cboGRUP_ODA_ID.ValueInt = 0;
            this.cboGRUP_ODA_ID.ValueSql = "null";
            this.cboGRUP_ODA_ID.ValueText = "";
            this.cboGRUP_ODA_ID.width = 300;
            // 
            // txtGRUP_ADI
            // 
            this.txtGRUP_ADI.AddValue = null;
            this.txtGRUP_ADI.AutoClear = true;
            this.txtGRUP_ADI.ClassField = null;
            this.txtGRUP_ADI.DataField = "GRUP_ADI";
            this.txtGRUP_ADI.DataTable = null;
            this.txtGRUP_ADI.DontRefresh = false;
            this.txtGRUP_ADI.DontSave = false;
            this.txtGRUP_ADI.ErrorString = null;
            this.txtGRUP_ADI.height = 21;
            this.txtGRUP_ADI.Key = null;
            this.txtGRUP_ADI.LabelText = "Adi";
            this.txtGRUP_ADI.LabelVisible = true;
            this.txtGRUP_ADI.LabelWidth = 100;
            this.txtGRUP_ADI.Location = new System.Drawing.Point(10, 81);
            this.txtGRUP_ADI.Mandatory = true;
            this.txtGRUP_ADI.MaxLength = 50;
            this.txtGRUP_ADI.MultiLine = false;
            this.txtGRUP_ADI.Name = "txtGRUP_ADI";
            this.txtGRUP_ADI.ReadOnly = false;
            this.txtGRUP_ADI.Size = new System.Drawing.Size(300, 21);
            this.txtGRUP_ADI.TabIndex = 3;
            this.txtGRUP_ADI.ValueData = "";
            this.txtGRUP_ADI.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGRUP_ADI.ValueDefault = null;
            this.txtGRUP_ADI.ValueInt = 0;
            this.txtGRUP_ADI.ValueSql = "null";
            this.txtGRUP_ADI.ValueText = "";
            this.txtGRUP_ADI.width = 300;
            // 
            // FrmGrup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 386);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmGrup";
            this.Text = "Yetki Grubu Tanımları";
            this.Load += new System.EventHandler(this.FrmGrup_Load);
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
        private Winform.UserControls.ucTextBox txtGRUP_ID;
        private Winform.UserControls.ucComboBox cboGRUP_ODA_ID;
        private Winform.UserControls.ucTextBox txtGRUP_ADI;
    }
}
