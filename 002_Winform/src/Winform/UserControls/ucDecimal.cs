/*
 * Edits a decimal number in two text boxes, textBox1 for the whole part and textBox2 for the
 * digits after the point, with label1 on the left. The fraction has two digits, or four once
 * DortDigit is set; turning it on also shifts the boxes by refDeger pixels. ValueDecimal converts
 * between the boxes and a decimal, while ValueData, ValueText and Text use the two texts joined by
 * a dot. The remaining properties mostly store values for the callers that read them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Framework.lib;

namespace Winform.UserControls
{
	/// <summary> Ondalikli sayi girisi icin </summary>
  public class ucDecimal : System.Windows.Forms.UserControl, IUserControl
  {
		/// <summary>
		/// _LabelVisible and _LabelWidth are passed on to userControls.setSize each time setSize
		/// runs.
		/// </summary>
		private bool _LabelVisible=true;
		private int _LabelWidth=50;
		private int _Width=100;
		private int _Height=20;
    private bool _IsAutoClear = true;
    private string _Key;
    private string _ValueDefault;
    private string _ClassField;
    private bool _DontRefresh;
    private bool _DontSave;

    private string _DataField;
    private string _DataTable;

    private bool _Mandatory;
    /// <summary>
    /// Pixels moved from textBox1 to textBox2 when DortDigit turns on and moved back when it turns
    /// off; setSize also subtracts this in four-digit mode.
    /// </summary>
    private int refDeger=18;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.Label label2;

    public ucDecimal():base()
    {
      InitializeComponent();

			this.Resize += new EventHandler(ucTextBox_Resize);

      // Only textBox1 changes are forwarded; typing in textBox2 raises no TextChanged from this
      // control.
      this.textBox1.TextChanged +=new EventHandler(textBox1_TextChanged);
    }

    void textBox1_TextChanged(object sender, EventArgs e)
    {
      OnTextChanged();//Disaridaki kisma haber ver
    }

    private void ucTextBox_Resize(object sender, EventArgs e)
    {
      setSize();
    }

    public TextBox textBox
    {
      get { return this.textBox1; }
    }

    private string errorString;
    public string ErrorString
    {
      get { return this.errorString; }
      set { this.errorString = value; }
    }

    /// <summary>
    /// Colors textBox1 and label1 only; textBox2 and label2 keep their colors, and the getter reads
    /// textBox1.
    /// </summary>
    public override Color ForeColor
    {
      set
      {
        this.textBox1.ForeColor = value;
        this.label1.ForeColor = value;
      }
      get { return this.textBox1.ForeColor; }
    }

    //Eventi disari acmak icin gerekli bloklar
    public event EventHandler TextChanged;

    /// <summary>
    /// Raises the event declared above, which hides Control.TextChanged; nothing is raised when no
    /// handler is attached.
    /// </summary>
    public void OnTextChanged()
    {
      if(TextChanged!=null)//Handler kayitli ise cagir
        TextChanged(this, EventArgs.Empty);
    }

    /// <summary>Ek olarak tasinmak uzere parametre</summary>
    [Category("Framework"),Description("Ek olarak tasinmak uzere parametre")]
    public string AddValue
    {
      get { return addValue; }
      set { addValue = value; }
    }
    private string addValue;

    /// <summary>
    /// Returns textBox1 through DataUtil.zeroOrInt when Util.isNumeric accepts it, and 0 otherwise;
    /// the fraction is ignored. The setter writes a string without a dot through ValueData, which
    /// empties textBox2.
    /// </summary>
    [Category("Framework")]
    public int ValueInt
    {
      get
      {
        if (Util.isNumeric(this.textBox1.Text))
          return DataUtil.zeroOrInt(this.textBox1.Text);
        return 0;
      }
      set { this.ValueData=value.ToString();  }
    }

    /// <summary>
    /// Reading right-pads textBox2 with zeros, writes the padding back into the box, then adds it
    /// as a fraction. Two digits: "12" and "5" become "50", giving 12 + 50/100 = 12.50. Four
    /// digits: "25" becomes "2500" and adds 0.25. An empty textBox1 returns 0 without reading
    /// textBox2.
    /// </summary>
    [Category("Framework")]
    public decimal ValueDecimal
    {
      get {
        if(this.textBox1.Text==""||this.textBox1.Text==null)
          return 0;

        decimal value = DataUtil.zeroOrDecimal(this.textBox1.Text);
        if (!DortDigit)
        {
          if (this.textBox2.Text.Length == 1)
            this.textBox2.Text += "0";

          value += DataUtil.zeroOrDecimal(this.textBox2.Text) / 100;
        }
        else
        {
          if (this.textBox2.Text.Length == 3)
            this.textBox2.Text += "0";
          if (this.textBox2.Text.Length == 2)
            this.textBox2.Text += "00";
          if (this.textBox2.Text.Length == 1)
            this.textBox2.Text += "000";

          value += DataUtil.zeroOrDecimal(this.textBox2.Text)/10000;
        }
        return value;
            }
      // Splits at Math.Floor. In two-digit mode 12.345 gives "12"; 0.345 * 100 = 34.5, which
      // Convert.ToInt32 rounds to the even 34, written as "34". Four-digit mode scales by 10000
      // and pads to four digits, so 3.05 gives "3" and "0500".
      set
      {
        decimal textBoxValue = Math.Floor(value);
        this.textBox1.Text = textBoxValue.ToString();
        int convert = 0;
        if (!DortDigit)
        {
          textBoxValue = (value - textBoxValue) * 100;
          convert = Convert.ToInt32(textBoxValue);
          this.textBox2.Text = convert.ToString("00");
        }
        else
        {
          textBoxValue = (value - textBoxValue) * 10000;
          convert = Convert.ToInt32(textBoxValue);
          this.textBox2.Text = convert.ToString("0000");
        }
      }
    }

    [Category("Framework")]
    public string ValueData
    {
      get { return this.textBox1.Text+"."+this.textBox2.Text; }
      // Splits at the first dot, so "3.7" puts "3" and "7" in the boxes; text without a dot fills
      // textBox1 and empties textBox2. A blank value also sets AddValue to an empty string. The
      // getter joins the boxes with a dot, for example "12.50".
      set {
        if (value == null)
          this.AddValue = "";
        if (value != null && value.Trim() == "")
          this.AddValue = "";
        string valueTemp=value;
        int noktaIndex=valueTemp.IndexOf(".");
        if(noktaIndex<0)
        {
          this.textBox1.Text = valueTemp;
          this.textBox2.Text = "";
        }
        else
        {
          this.textBox1.Text = valueTemp.Substring(0,noktaIndex);
          this.textBox2.Text = valueTemp.Substring(noktaIndex+1,valueTemp.Length- noktaIndex-1);
        }
      }
    }
    [Category("Framework")]
    public string ValueText
    {
      get { return this.ValueData; }
      set { this.ValueData= value; }
    }

    /// <summary>Sql sorgusunda (where ya da set) kullanılmak için deger</summary>
    [Category("FrameworkData"),Description("Sql sorgusunda (where ya da set) kullanılmak için deger")]
    public string ValueSql
    {
      // Joins textBox1, a dot and the integer Ondalik parses from textBox2, then passes the result
      // to DataUtil.nullOrStr.
      get
      {
        string value = textBox1.Text + "." + Ondalik();
        return DataUtil.nullOrStr(value);
      }
    }

    public override string Text
    {
      get { return this.ValueData; }
      set { this.ValueData = value; }
    }

    public Label Label
    {
      get {return this.label1; }
    }

    [Category("Framework")]
    public string LabelText
    {
      get { return this.label1.Text; }
      set { this.label1.Text = value; }
    }
		[Category("Framework")]
		public bool LabelVisible
		{
			get { return _LabelVisible; }
			set { _LabelVisible = value; 
						setSize();
			}
		}
		[Category("Framework")]
		public int LabelWidth
		{
			get { return _LabelWidth; }
			set { _LabelWidth = value; 
						setSize();
			}
		}

		/// <summary>
		/// The width handed on is the control's Width less 28, and less refDeger as well in
		/// four-digit mode: 180 gives 152, or 134.
		/// </summary>
		private void setSize()
		{
      int controlWidth = this.Width-28;
      if (this.dortDigit)
        controlWidth = controlWidth - this.refDeger;
			userControls.setSize(label1,textBox1,LabelVisible,LabelWidth,controlWidth);
		}
    [Category("Framework")]
    public int width
    {
			get { return _Width; }
      set
      {
        _Width = value;
				setSize();
      }
    }
    [Category("Framework")]
    public int height
    {
      get { return _Height; }
      // Sets textBox1's height after setSize; textBox2 is not resized here.
      set
      {
        this._Height = value;
				setSize();
				this.textBox1.Height =this._Height;
      }
    }

    /// <summary>
    /// Applies to both boxes; the getter reports textBox1.
    /// </summary>
    public bool ReadOnly
    {
      get { return this.textBox1.ReadOnly; }
      set { this.textBox1.ReadOnly=value;
      this.textBox2.ReadOnly = value;
      }
    }
   
    /// <summary>Kontrole karsilik gelen alanin DB'deki kolon adi</summary>
    [Category("Framework")]
    public string Key
    {
      get { return this._Key; }
      set { this._Key = value; }
    }
    [Category("Framework")]
    public string ValueDefault
    {
      get { return _ValueDefault; }
      set { _ValueDefault = value; }
    }
    [Category("Framework")]
    public bool AutoClear
    {
      get { return _IsAutoClear; }
      set { _IsAutoClear = value; }
    }
    [Category("Framework")]
    public bool DontRefresh
    {
      get { return _DontRefresh; }
      set { _DontRefresh = value; }
    }
    [Category("Framework")]
    public bool DontSave
    {
      get { return _DontSave; }
      set { _DontSave = value; }
    }
    [Category("FrameworkData")]
    public string ClassField
    {
      get { return _ClassField; }
      set { _ClassField = value; }
    }
    
    [Category("FrameworkData")]
    public string DataField
    {
      get { return this._DataField; }
      set { this._DataField = value; }
    }
    
    [Category("FrameworkData")]
    public string DataTable
    {
      get { return this._DataTable; }
      set { this._DataTable = value; }
    }
    [Category("Framework")]
    public bool Mandatory
    {
      get { return this._Mandatory; }
      set { this._Mandatory = value; }
    }

    /// <summary>
    /// Limits textBox1 only; textBox2's limit of 2 or 4 is set by DortDigit.
    /// </summary>
    public int MaxLength
    {
      get { return this.textBox1.MaxLength; }
      set { this.textBox1.MaxLength = value; }
    }

    private bool dortDigit = false;

    [Category("Framework")]
    public bool DortDigit
    {
      get { return this.dortDigit; }
      // Acts only when the value changes, so setting the same value twice does not shift the boxes
      // again. Turning on moves textBox2 and label2 18 pixels left, widens textBox2 by 18, allows
      // 4 digits and resets the box to "0000". Turning off reverses this and resets it to "00", so
      // any fraction already typed is replaced.
      set
      {
        bool oldValue = this.dortDigit;
        this.dortDigit = value;
        if (!oldValue && this.dortDigit)
        {
          this.textBox1.Width = this.textBox1.Width - refDeger;
          this.textBox2.Width = this.textBox2.Width + refDeger;
          this.textBox2.Left = this.textBox2.Left - refDeger;
          this.label2.Left = this.label2.Left - refDeger;
          this.textBox2.MaxLength = 4;
          this.textBox2.Text = "0000";

        }
        if (oldValue && !dortDigit)
        {
          this.textBox1.Width = this.textBox1.Width + refDeger;
          this.textBox2.Width = this.textBox2.Width - refDeger;
          this.textBox2.Left = this.textBox2.Left + refDeger;
          this.label2.Left = this.label2.Left + refDeger;
          this.textBox2.MaxLength = 2;
          this.textBox2.Text = "00";
        }
      }
    }

    #region IUserControl Members
    /// <summary>
    /// Writes "00" to textBox2 in both modes; in four-digit mode ValueDecimal pads it to "0000"
    /// when read.
    /// </summary>
    public void Clear()
    {
      this.textBox1.Text = "0";
      this.textBox2.Text = "00";
    }

    /// <summary>
    /// Returns HATADURUMU with the value 0 on every call.
    /// </summary>
    public Framework.lib.HATADURUMU Kontrol()
    {
      HATADURUMU sonuc=0;
      return (HATADURUMU)sonuc;
    }

    #endregion

    /// <summary>ondalık olmadan girilen textbox1'in değerini getirir</summary>
    public decimal Tamsayi()
    {
      decimal tamsayi = DataUtil.zeroOrDecimal(this.textBox1.Text);
      return tamsayi;
    }

    /// <summary>
    /// The result is an int, so the leading zeros of textBox2's text are not kept.
    /// </summary>
    public int Ondalik()
    {
      int ondalik = DataUtil.zeroOrInt(this.textBox2.Text);
      return ondalik;
    }

		/// <summary>
		/// Shared by both boxes. A dot or comma is swallowed and moves focus to textBox2 with its
		/// text selected, and backspace (char 8) passes. Any other key that Char.IsNumber rejects
		/// is swallowed. Pasted text does not pass through here.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar.ToString()=="." || e.KeyChar.ToString()==",")
			{
				e.Handled=true;
				this.textBox2.Focus();
				this.textBox2.SelectAll();
				return;
			}
			if (e.KeyChar == (Char)8)
				return;
			if(!Char.IsNumber(e.KeyChar))
				e.Handled=true;

		}

    /// <summary>
    /// Shared by both boxes through sender, so entering either box selects its whole text for
    /// overtyping; MouseUp repeats the selection because a click would otherwise place the caret.
    /// </summary>
    private void textBox1_Enter(object sender, EventArgs e)
    {
      TextBox tb = (TextBox)sender;
      tb.SelectAll();
    }

		private void textBox1_MouseUp(object sender, MouseEventArgs e)
		{
      TextBox tb = (TextBox)sender;
			tb.SelectAll();
		}

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.textBox2 = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // textBox1
      // 
      this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBox1.Location = new System.Drawing.Point(50, 0);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(102, 20);
      this.textBox1.TabIndex = 0;
      this.textBox1.Text = "0";
      this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
      this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
      this.textBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseUp);
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(50, 18);
      this.label1.TabIndex = 0;
      this.label1.Text = "Header";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textBox2
      // 
      this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
      this.textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBox2.Location = new System.Drawing.Point(158, 0);
      this.textBox2.MaxLength = 2;
      this.textBox2.Name = "textBox2";
      this.textBox2.Size = new System.Drawing.Size(20, 20);
      this.textBox2.TabIndex = 1;
      this.textBox2.Text = "0000";
      this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
      this.textBox2.Enter += new System.EventHandler(this.textBox1_Enter);
      this.textBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseUp);
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.label2.Location = new System.Drawing.Point(150, 5);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(11, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = ".";
      // 
      // ucDecimal
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.textBox2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.label2);
      this.Name = "ucDecimal";
      this.Size = new System.Drawing.Size(180, 22);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

  }
}
