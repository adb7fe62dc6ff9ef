/*
 * A user control whose InitializeComponent places one labelled ucTextBox, and a class whose only
 * method constructs that control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Winform.UserControls
{
    class UserTest : UserControl
    {
        private ucTextBox ucTextBox1;
        private Size Size = new Size();

        private void InitializeComponent()
        {
            this.ucTextBox1 = new Winform.UserControls.ucTextBox();
            this.SuspendLayout();
            // 
            // ucTextBox1
            // 
            this.ucTextBox1.AddValue = null;
            this.ucTextBox1.AutoClear = false;
            this.ucTextBox1.ClassField = null;
            this.ucTextBox1.DataField = null;
            this.ucTextBox1.DataTable = null;
            this.ucTextBox1.DontRefresh = false;
            this.ucTextBox1.DontSave = false;
            this.ucTextBox1.ErrorString = null;
            this.ucTextBox1.height = 20;
            this.ucTextBox1.Key = null;
            this.ucTextBox1.LabelText = "Header";
            this.ucTextBox1.LabelVisible = true;
            this.ucTextBox1.LabelWidth = 50;
            this.ucTextBox1.Location = new System.Drawing.Point(11, 69);
            this.ucTextBox1.Mandatory = false;
            this.ucTextBox1.MaxLength = 32767;
            this.ucTextBox1.MultiLine = false;
            this.ucTextBox1.Name = "ucTextBox1";
            this.ucTextBox1.ReadOnly = false;
            this.ucTextBox1.Size = new System.Drawing.Size(77, 23);
            this.ucTextBox1.TabIndex = 0;
            this.ucTextBox1.ValueData = "";
            this.ucTextBox1.ValueDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucTextBox1.ValueDefault = null;
            this.ucTextBox1.ValueInt = 0;
            this.ucTextBox1.ValueSql = "null";
            this.ucTextBox1.ValueText = "";
            this.ucTextBox1.width = 100;
            // 
            // UserTest
            // 
            this.Controls.Add(this.ucTextBox1);
            this.Name = "UserTest";
            this.ResumeLayout(false);

        }
    }
    class test
    {
        void testx()
        {
            UserTest userTest = new UserTest();
        }
    }
}
