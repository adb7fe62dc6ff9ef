/*
 * Empty Windows Forms window: the constructor runs InitializeComponent to set a 666 by 429 client
 * area, and Dispose also releases the components container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace beyan
{
public class Form1 : Form
{
	private System.ComponentModel.IContainer components;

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
		this.SuspendLayout();
		//
		// Form1
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(666, 429);
		this.Name = "Form1";
		this.Text = "Form1";
		this.ResumeLayout(false);

	}
	
	public Form1()
	{
		InitializeComponent();
	}
}
}
