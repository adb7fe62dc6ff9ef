/*
 * Pairs a caption label with a TextBox and exposes the text through several aliases: ValueData,
 * ValueText and Text all read and write textBox1.Text. ValueInt and ValueDecimal parse that text.
 * AddValue carries an extra value that is cleared whenever the text is set blank. Edits in the
 * inner box are re-raised through this control's own TextChanged event, which hides the inherited
 * one. Layout goes through userControls.setSize, and Kontrol checks Mandatory against the text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Winform.UserControls
{
	public class ucTextBox : System.Windows.Forms.UserControl, IUserControl
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
	
		private string errorString;
		public ucTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Resizes re-run the layout, and the inner box's edits are passed on as this control's
			// TextChanged.
			this.Resize+=new EventHandler(ucTextBox_Resize);
			textBox1.TextChanged+=new EventHandler(textBox1_TextChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			OnTextChanged();
		}
		private void ucTextBox_Resize(object sender, EventArgs e)
		{
			setSize();
		}

		public TextBox textBox
		{
			get{return this.textBox1;}
		}


		public string ErrorString
		{
			get
			{
				return errorString;
			}
			set
			{
				errorString = value;
			}
		}
		/// <summary>
		/// Only a setter is overridden: a new colour is pushed to both child controls, and reading
		/// falls through to the base getter.
		/// </summary>
		public override Color ForeColor
		{
			set
			{
				this.textBox1.ForeColor = value;
				this.label1.ForeColor = value;
			}
		}

	    #region TextChanged event
        #region Eventler
        private System.EventHandler TextChangedEvent;
        /// <summary>
        /// A compare-and-swap loop keeps handler lists consistent when handlers are added or
        /// removed from several threads. A lost race makes it retry with the newer delegate.
        /// </summary>
        public event System.EventHandler TextChanged
        {
            add
            {
                System.EventHandler h = TextChangedEvent;
                System.EventHandler x;
                do
                {
                    x = h;
                    System.EventHandler nv = (System.EventHandler)System.Delegate.Combine(x, value);
                    h = System.Threading.Interlocked.CompareExchange(ref TextChangedEvent, nv, x);
                }
                while ((object)h != (object)x);
            }
            remove
            {
                System.EventHandler h = TextChangedEvent;
                System.EventHandler x;
                do
                {
                    x = h;
                    System.EventHandler nv = (System.EventHandler)System.Delegate.Remove(x, value);
                    h = System.Threading.Interlocked.CompareExchange(ref TextChangedEvent, nv, x);
                }
                while ((object)h != (object)x);
            }
        }
        #endregion Eventler
        #region EventExecute
        public void OnTextChanged()
        {
            if (TextChangedEvent != null) TextChangedEvent(this, System.EventArgs.Empty);
        }
        #endregion EventExecute
        #endregion TextChanged event
 
	    private string addValue;
		/// <summary>
		/// Extra storage that callers can set alongside the text. The ValueData setter clears it
		/// whenever the text is set to null or whitespace.
		/// </summary>
		[Category("Framework")]
		[System.ComponentModel.Description("Ek olarak tasinmak uzere parametre")]
		public string AddValue
		{
			get
			{
				return addValue;
			}
			set
			{
				addValue = value;
			}
		}		
		[Category("Framework")]
		public int ValueInt
		{
			get
			{
				// Non-numeric text gives 0, so "42" yields 42 and "4x" yields 0.
				if (Framework.lib.Util.isNumeric(textBox1.Text))
					return Framework.lib.DataUtil.zeroOrInt(textBox1.Text);
				else
					return 0;
			}
			set
			{
				ValueData=value.ToString();
			}
		}
		[Category("Framework")]
		public decimal ValueDecimal
		{
			get
			{
				// Empty text gives 0. Otherwise both ',' and '.' are rewritten to the current
				// culture's decimal separator before conversion. In a culture that uses ',' the
				// text "1.5" becomes "1,5" and yields 1.5.
				if (textBox1.Text=="" || textBox1.Text == null)
				{
					return 0;
				}
				if (Framework.lib.Util.isDecimal(textBox1.Text))
				{	
					string decSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
					string txt = textBox1.Text;
					txt = txt.Replace(",",decSeparator);
					txt = txt.Replace(".",decSeparator);
					return System.Convert.ToDecimal(txt);
				}
				else
					return 0;
			}
			set
			{
				// Format ".00" writes two fractional digits using the culture's separator, so
				// 2.456 becomes "2.46" in a culture that uses '.'.
				ValueData = value.ToString(".00");
			}
		}
		[Category("Framework")]
		public string ValueData
		{
			get
			{
				return textBox1.Text;
			}
			set
			{
				// The text is written first. Then a null or all-whitespace value also empties
				// AddValue, so Clear and blank assignments drop the extra value too.
				textBox1.Text = value;
				if (value==null)
					AddValue="";
				if (value != null && value.Trim()=="")
					AddValue="";
			}
		}
		[Category("Framework")]
		public string ValueText
		{
			get
			{
				return ValueData;
			}
			set
			{
				ValueData=value;
			}
		}
		[Category("FrameworkData")]
		[System.ComponentModel.Description("Sql sorgusunda (where ya da set) kullanılmak için deger")]
		public string ValueSql
		{
			get
			{
				return Framework.lib.DataUtil.nullOrStr(this.ValueData);
			}
			set
			{
				if (value == null)
				{
					ValueData=value;
					return;
				}
				
				this.ValueData="";
			}
		}
		/// <summary>
		/// Text is redirected to the inner box, so the base control's own Text is not used.
		/// </summary>
		public override string Text
		{
			get
			{
				return ValueData;
			}
			set
			{
				ValueData = value;
			}
		}
		public bool MultiLine
		{
			get
			{
				return this.textBox1.Multiline;
			}
			set
			{
				this.textBox1.Multiline = value;
				// Multiline mode turns on vertical scroll bars, and single-line mode removes them.
				if (value == true)
					textBox1.ScrollBars = ScrollBars.Vertical;
				else
					textBox1.ScrollBars = ScrollBars.None;
			}
		}
		public Label Label
		{
			get{return this.label1;}
		}
		[Category("Framework")]
		public string LabelText
		{
			get
			{
				return this.label1.Text;
			}
			set
			{
				this.label1.Text = value;
			}
		}
		private bool _LabelVisible=true;
		[Category("Framework")]
		public bool LabelVisible
		{
			get{return _LabelVisible;}
			set
			{
				_LabelVisible = value;
				setSize();
			}
		}

		private int _LabelWidth = 50;
		[Category("Framework")]
		public int LabelWidth
		{
			get{return _LabelWidth;}
			set
			{
				_LabelWidth = value;
				setSize();
			}
        }

        private void setSize()
		{
			userControls.setSize(label1, textBox1, LabelVisible, LabelWidth, this.Width);
		}
		private int _Width=100;
		[Category("Framework")]
		public int width
		{
			get{return _Width;}
			set
			{
				_Width = value;
				setSize();
			}
		}
		private int _Height=20;
		[Category("Framework")]
		public int height
		{
			get{return _Height;}
			// After the layout runs, the inner box height is set to the stored height.
			set
			{
				_Height = value;
				setSize();
				this.textBox1.Height = _Height;
			}
		}
		public bool ReadOnly
		{
			get
			{
				return textBox1.ReadOnly;
			}
			// Read-only shows a flat border and takes the parent's background unless the parent is
			// transparent, or this control's own background when there is no parent. Editable mode
			// restores the 3D border and the designer's back colour.
			set
			{
				textBox1.ReadOnly = value;
				if (value == true)
				{
					textBox1.BorderStyle = BorderStyle.FixedSingle;
					if (this.Parent != null)
					{
						if (this.Parent.BackColor != Color.Transparent) 
							textBox1.BackColor = this.Parent.BackColor;
					}
					else
						textBox1.BackColor = this.BackColor;
				}
				else
				{
					textBox1.BorderStyle = BorderStyle.Fixed3D;
					textBox1.BackColor = Color.FromArgb(236,233,216);
				}
			}
		}

		#region Framework elements
        private string _Key;
        [Category("Framework")]
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private string _ValueDefault;
        [Category("Framework")]
        public string ValueDefault
        {
            get { return _ValueDefault; }
            set { _ValueDefault = value; }
        }
        /// <summary>
        /// Unlike the combo control, AutoClear starts as true here.
        /// </summary>
        private bool _IsAutoClear = true;
        [Category("Framework")]
        public bool AutoClear
        {
            get { return _IsAutoClear; }
            set { _IsAutoClear = value; }
        }
        private bool _DontRefresh = false;
        [Category("Framework")]
        public bool DontRefresh
        {
            get { return _DontRefresh; }
            set { _DontRefresh = value; }
        }
        private bool _DontSave = false;
        [Category("Framework")]
        public bool DontSave
        {
            get { return _DontSave; }
            set { _DontSave = value; }
        }
        private string _ClassField;
        [Category("FrameworkData")]
		public string ClassField
		{
			get{return _ClassField;}
			set{_ClassField=value;}
        }
        private string _DataField;
        [Category("FrameworkData")]
        public string DataField
        {
            get { return _DataField; }
            set { _DataField = value; }
        }

        private string _DataTable;
        [Category("FrameworkData")]
        public string DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }

        private bool _Mandatory = false;
        [Category("Framework")]
        public bool Mandatory
        {
            get { return _Mandatory; }
            set { _Mandatory = value; }
        }

		public int MaxLength
		{
			get
			{
				return this.textBox1.MaxLength;
			}
			set
			{
				this.textBox1.MaxLength = value;
			}
		}
		public HorizontalAlignment TextAlign
		{
			get
			{
				return this.textBox1.TextAlign;
			}
			set
			{
				this.textBox1.TextAlign = value;
			}
		}

		private bool _DecimalMod =false;
		[Category("Framework")]
		public bool DecimalMod
		{
			get{return _DecimalMod;}
			// Decimal mode right-aligns the text, and turning it off returns to left alignment.
			set
			{
				
				_DecimalMod = value;
				if (_DecimalMod == true)
					this.TextAlign = HorizontalAlignment.Right;
				else
					this.textBox.TextAlign = HorizontalAlignment.Left;
			}
        }
        #endregion Framework elemanları

        public void Clear()
        {
            // Going through ValueData also clears AddValue.
            ValueData = "";
        }
        /// <summary>
        /// Appends the label to errorString and returns hata_zorunlu_alan when a Mandatory field is
        /// empty, and returns HATAYOK otherwise.
        /// </summary>
        public Framework.lib.HATADURUMU Kontrol() 
		{ 
			Framework.lib.HATADURUMU hata = Framework.lib.HATADURUMU.HATAYOK;
			if (Mandatory == true && ValueData == "")
			{
				errorString += "Zorunlu alan : " + label1.Text + "\r";
				hata = Framework.lib.HATADURUMU.hata_zorunlu_alan;
			}
			return hata; 
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Location = new System.Drawing.Point(50, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(150, 20);
            this.textBox1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Header";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "ucTextBox";
            this.Size = new System.Drawing.Size(200, 20);
            this.ParentChanged += new System.EventHandler(this.ucTextBox_ParentChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// A read-only box picks up the new parent's background when it is moved. Unlike the
        /// ReadOnly setter, this copies the colour even when the parent is transparent.
        /// </summary>
        private void ucTextBox_ParentChanged(object sender, EventArgs e)
        {
            if (ReadOnly)
            {
                if (this.Parent != null)
                {
                    textBox1.BackColor = this.Parent.BackColor;
                }
            }

        }
	}
}
