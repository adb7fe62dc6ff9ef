/*
 * A three-state check box drawn as a coloured picture box: white for UnChecked, green for Ok, red
 * for Cancel. Each click on the picture moves the state from UnChecked to Ok, from Ok to Cancel,
 * and from Cancel back to UnChecked. The CheckedState setter repaints the box, and then Clicked is
 * raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Framework.lib;

namespace Winform.UserControls
{
	/// <summary>
	/// Renkli check box. 0 unchecked, 1 ok, 2 iptal
	/// </summary>

	public class ucCheckBoxGraph : System.Windows.Forms.UserControl
	{

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;

		public ucCheckBoxGraph()
		{
			this.InitializeComponent();
			// The handler is attached after InitializeComponent, because pictureBox1 is created
			// there.
			pictureBox1.Click +=new EventHandler(pictureBox1_Click);
		}

		public enum CHECKSTATE {UnChecked=0,Ok=1, Cancel=2}

		private CHECKSTATE checkedState;
		public CHECKSTATE CheckedState
		{
			get {return checkedState;}
			set 
			{
				// The colour only changes in this setter. Setting CheckedState from code repaints
				// the box without raising Clicked.
				checkedState = value;
				switch ( checkedState)
				{ 
					case CHECKSTATE.UnChecked:
						this.pictureBox1.BackColor = Color.White;
						break;
					case CHECKSTATE.Ok:
						pictureBox1.BackColor = Color.Green;
						break;

					case CHECKSTATE.Cancel:
						pictureBox1.BackColor = Color.Red;
						break;
				}
			}
		}

		private void ucCheckBoxGraph_Click(object sender, System.EventArgs e)
		{
			pictureBox1_Click(sender, e);
		}
		
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
            switch (this.CheckedState)
            { 
                case CHECKSTATE.UnChecked:
                    this.CheckedState = CHECKSTATE.Ok;
                    break;
                case CHECKSTATE.Ok:
                    this.CheckedState = CHECKSTATE.Cancel;
                    break;
                case CHECKSTATE.Cancel:
                    this.CheckedState = CHECKSTATE.UnChecked;
                    break;
			}
			// Clicked is raised after the new state is set, so handlers read the updated
			// CheckedState.
			this.clicked();
		}

		public event EventHandler Clicked; 
		public void clicked()
		{
			// With no subscribers, nothing is raised.
			if (this.Clicked != null)
				this.Clicked(this, EventArgs.Empty);
		}



		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// ucCheckBoxGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Name = "ucCheckBoxGraph";
			this.Size = new System.Drawing.Size(20, 20);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
