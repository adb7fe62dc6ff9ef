namespace Winform.UserControls
{
    partial class ucMasked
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.btnFindDate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 999;
            this.label1.Text = "Header";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedTextBox1.AsciiOnly = true;
            this.maskedTextBox1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.maskedTextBox1.Location = new System.Drawing.Point(50, 0);
            this.maskedTextBox1.Mask = "00/00/0000 90:00";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(112, 20);
            this.maskedTextBox1.TabIndex = 0;
            this.maskedTextBox1.ValidatingType = typeof(System.DateTime);
            this.maskedTextBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.maskedTextBox1_MouseUp);
            this.maskedTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.maskedTextBox1_KeyUp);
            // 
            // btnFindDate
            // 
            this.btnFindDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFindDate.BackColor = System.Drawing.Color.Transparent;
            this.btnFindDate.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnFindDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.PowderBlue;
            this.btnFindDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.btnFindDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindDate.Location = new System.Drawing.Point(141, 0);
            this.btnFindDate.Name = "btnFindDate";
            this.btnFindDate.Size = new System.Drawing.Size(20, 20);
            this.btnFindDate.TabIndex = 1000;
            this.btnFindDate.TabStop = false;
            this.btnFindDate.Text = "v";
            this.btnFindDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFindDate.UseVisualStyleBackColor = false;
            this.btnFindDate.Click += new System.EventHandler(this.btnFindDate_Click);
            // 
            // ucMasked
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnFindDate);
            this.Controls.Add(this.maskedTextBox1);
            this.Controls.Add(this.label1);
            this.Name = "ucMasked";
            this.Size = new System.Drawing.Size(162, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.Button btnFindDate;
    }
}
