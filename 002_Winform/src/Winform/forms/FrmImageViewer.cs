/*
 * A form that hosts one image viewer control filling its whole client area. The LoadImage
 * overloads and AddImage pass straight through to that control. ShowMultiPage switches the control
 * to multi-page display and then blocks in ShowDialog. Save and Cancel handlers are attached on
 * Load; both close the form, and the caller reads ImagePath afterwards to learn the outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Winform.forms
{
	public class FrmImageViewer : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public string ImagePath;
		private Winform.UserControls.ucImageViewer ucImageViewer1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code


		private void InitializeComponent()
		{
			this.ucImageViewer1 = new Winform.UserControls.ucImageViewer();
			this.SuspendLayout();
			// 
			// ucImageViewer1
			// 
			this.ucImageViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucImageViewer1.ImagePath = null;
			this.ucImageViewer1.Location = new System.Drawing.Point(0, 0);
			this.ucImageViewer1.Name = "ucImageViewer1";
			this.ucImageViewer1.Size = new System.Drawing.Size(700, 493);
			this.ucImageViewer1.TabIndex = 0;
			// 
			// FrmImageViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(700, 493);
			this.Controls.Add(this.ucImageViewer1);
			this.Name = "FrmImageViewer";
			this.Text = "Resim Gösterici";
			this.Load += new System.EventHandler(this.FrmImageViewer_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public FrmImageViewer()
		{
			InitializeComponent();
		}

		public void LoadImage(IntPtr img)
		{
			ucImageViewer1.LoadPicture(img);
		}
		public void LoadImage(Image img)
		{
			ucImageViewer1.LoadPicture(img);
		}
		public void LoadImage(string path)
		{
			ucImageViewer1.LoadPicture(path);
		}
		public void AddImage(Image img)
		{
			ucImageViewer1.AddImage(img);
		}
		public void ShowMultiPage()
		{
			this.ucImageViewer1.ShowMultiPage();
			this.ShowDialog();
		}

		private void FrmImageViewer_Load(object sender, System.EventArgs e)
		{
			ucImageViewer1.SaveClick+=new EventHandler(ucImageViewer1_SaveClick);
			ucImageViewer1.CancelClick+=new EventHandler(ucImageViewer1_CancelClick);
		}

		private void ucImageViewer1_CancelClick(object sender, System.EventArgs e)
		{
			// An empty ImagePath tells the caller that the dialog was cancelled.
			ImagePath="";
			this.Close();
		}

		private void ucImageViewer1_SaveClick(object sender, System.EventArgs e)
		{
			// Copies the control's path only when Save closes the form.
			ImagePath = ucImageViewer1.ImagePath;
			this.Close();
		}

	}
}
