/*
 * Wraps a label, a MaskedTextBox and a drop-down button into a form field whose mask is chosen by
 * maskedType: date, dateTime, numeric, decimal or phone. The typed text can be read back in
 * several forms. ValueData strips prompts and literals through the scratch maskText box,
 * ValueDateTime parses dates with TarihUtil, and ValueSql builds an SQL literal. Kontrol checks
 * number ranges, mandatory dates and the day/month/year parts, showing a message box for each
 * problem. For date types the button opens a MonthCalendar on the parent form just below the
 * field, and picking a day writes it back through ValueDateTime. Layout is recomputed by setSize
 * on resize and whenever the label, width or type change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Framework.lib;
using Winform.lib;

namespace Winform.UserControls
{
    public partial class ucMasked : UserControl, IUserControl
    {
        #region "Değişkenler"

        /// <summary>
        /// The calendar opened by the last button click; btnFindDate_Click treats a non-null value
        /// as an already opened calendar.
        /// </summary>
        MonthCalendar monthCalendar1;
        private String errorString;
        public string ErrorString
        {
            get { return errorString; }
            set { errorString = value; }
        }

        /// <summary>
        /// Scratch box used only by ValueData, so that stripping prompts and literals never changes
        /// the format of the visible box.
        /// </summary>
        System.Windows.Forms.MaskedTextBox maskText = new MaskedTextBox();
        string mask;
        /// <summary>
        /// The other type has no case in the maskedType setter, so selecting it keeps the mask that
        /// was already set.
        /// </summary>
        public enum enumMaskedType { date = 1, dateTime = 2, numeric = 3, decimal_ = 4, phone = 5, other = 6 };

        //Sayı min max değer kontrolü
        bool maxMinControl;
        /// <summary>
        /// MinValue and MaxValue are used only by Kontrol, and only for numeric and decimal fields
        /// when MaxMinControl is true.
        /// </summary>
        int minValue;
        int maxValue;
        /// <summary>
        /// Gate read by OnTextChanged. ValueData_ clears it while it swaps the mask, so the swap
        /// raises no TextChanged.
        /// </summary>
        bool textChanged = true;
        int _Height = 20;  // bu user controlün height değeridir.
        public bool MaxMinControl
        {
            get { return maxMinControl; }
            set { maxMinControl = value; }
        }
        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        #endregion

        public ucMasked()
        {
            InitializeComponent();
            // These handlers are attached after InitializeComponent because the inner controls
            // exist only from then on.
            maskedTextBox1.KeyPress += new KeyPressEventHandler(maskedTextBox1_KeyPress);
            maskedTextBox1.TextChanged += new EventHandler(maskedTextBox1_TextChanged);

            this.Resize += new EventHandler(ucMasked_Resize);
        }

        

        private void maskedTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In an editable, enabled date or dateTime field, pressing B or b fills in the current
            // date and time.
            if ((e.KeyChar == 'B') || (e.KeyChar == 'b'))//bugün
            {
                if ((this.maskedType == enumMaskedType.date) || (this.maskedType == enumMaskedType.dateTime))
                {
                    if (!(this.ReadOnly) && (this.Enabled))
                    {
                        this.ValueDateTime = DateTime.Now;
                    }
                }
            }
        }

        private void monthCalendar1_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            MonthCalendar m = (MonthCalendar)sender;
            // SelectionStart is the first day of the selection, and ValueDateTime formats it into
            // the box.
            this.ValueDateTime = m.SelectionStart;

            closeCalendar((MonthCalendar)sender);
        }

        private void ucMasked_Resize(object sender, EventArgs e)
        {
            setSize();
        }

        [System.ComponentModel.Category("Framework")]
        public int height
        {
            get { return _Height; }
            set
            {
                // setSize runs first, and the inner text box height is applied afterwards.
                _Height = value;
                setSize();
                maskedTextBox1.Height = _Height;
            }
        }

        //readonly özellikleri
        public bool ReadOnly
        {
            get { return this.maskedTextBox1.ReadOnly; }
            set
            {
                maskedTextBox1.ReadOnly = value;
                // Disabling the button keeps the calendar from changing a read-only value.
                btnFindDate.Enabled = !value; //takvim butonu
            }
        }
        public string Mask
        {
            // The getter reads the live mask. Setting a raw mask leaves maskedType unchanged, so
            // the value readers still follow the type.
            get { return maskedTextBox1.Mask; }
            set
            {
                mask = value;
                maskedTextBox1.Mask = value;
            }
        }

        /// <summary>
        /// Being public, this field can be set directly, which skips the mask, prompt and button
        /// updates made by the property setter.
        /// </summary>
        public enumMaskedType _maskedType = enumMaskedType.date;
        public enumMaskedType maskedType
        {
            get
            {
                return _maskedType;
            }
            set
            {
                // The calendar button is shown only for date and dateTime.
                btnFindDate.Visible = false;

                if ((value == enumMaskedType.date) | (value == enumMaskedType.dateTime))
                    btnFindDate.Visible = true;

                _maskedType = value;

                switch (_maskedType)
                {
                    case enumMaskedType.date:
                        maskedTextBox1.Mask = "00/00/0000";
                        maskedTextBox1.PromptChar = Convert.ToChar("_");
                        break;
                    case enumMaskedType.dateTime:
                        maskedTextBox1.Mask = "00/00/0000 90:00";
                        maskedTextBox1.PromptChar = Convert.ToChar("_");
                        break;
                    case enumMaskedType.decimal_:
                        // An empty mask accepts free text. The prompt character 0 applies only to
                        // masked types.
                        maskedTextBox1.Mask = "";
                        maskedTextBox1.PromptChar = Convert.ToChar("0");
                        break;
                    case enumMaskedType.numeric:
                        // Three optional positions, so a numeric field holds at most three
                        // characters.
                        maskedTextBox1.Mask = "###";
                        maskedTextBox1.PromptChar = Convert.ToChar("0");
                        break;
                    case enumMaskedType.phone:
                        maskedTextBox1.Mask = "(000) 000-00-00";
                        maskedTextBox1.PromptChar = Convert.ToChar("_");
                        break;
                }

                // Re-laid out because date types reserve room for the button.
                setSize();
            }
        }

        #region "text changed event"

        /// <summary>
        /// Declared on this class, so callers holding a ucMasked subscribe to this event rather
        /// than the inherited Control.TextChanged.
        /// </summary>
        public event EventHandler TextChanged;
        public void OnTextChanged()
        {
            // Suppressed while ValueData_ has textChanged turned off.
            if (!textChanged)
                return;
            if (TextChanged != null)
                TextChanged(this, System.EventArgs.Empty);
        }

        private void maskedTextBox1_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged();
        }
        #endregion

        //Değer okunumu
        public int ValueInt
        {
            // Parses the displayed text, with literals and prompts included, through
            // DataUtil.zeroOrInt.
            get { return Framework.lib.DataUtil.zeroOrInt(maskedTextBox.Text); }
        }
        public decimal ValueDecimal
        {
            get
            {
                // Any type other than decimal_, or an empty entry, reads as 0.
                if (this.maskedType != enumMaskedType.decimal_ )
                    return 0;
                
                if (ValueData == "")
                    return 0;

                return Framework.lib.DataUtil.zeroOrDecimal(maskedTextBox1.Text);
            }
            set
            {
                string str = Convert.ToString(value);
                // Commas become dots, so a culture that writes 12,5 puts "12.5" in the box.
                str = str.Replace(",", ".");
                maskedTextBox1.Text = str;
            }
        }

        public int Yil
        {
            get
            {
                string str = this.ValueData;
                // An 8-character ValueData is the ddMMyyyy of a date mask, so "25122023" gives
                // "2023" and then 2023. Other lengths are tested whole, and non-numeric text gives
                // 0.
                if (str.Length == 8)
                    str = str.Substring(4,4);
                if (!Framework.lib.Util.isNumeric(str))
                    return 0;

                int i = Framework.lib.DataUtil.zeroOrInt(str);
                return i;
            }
        }

        public DateTime ValueDate
        {
            get
            {
                DateTime t = this.ValueDateTime;
                // Drops the time part. An empty field stays DateTime.MinValue, since MinValue is
                // already at midnight.
                DateTime d = new DateTime(t.Year, t.Month, t.Day);
                return d;
            }
        }
        public DateTime ValueDateTime
        {
            get
            {
                if ((_maskedType == enumMaskedType.date) || (_maskedType == enumMaskedType.dateTime))
                {
                    string str = this.ValueData;
                    // An entry with only prompts strips to an empty string and reads as MinValue.
                    // Otherwise the full text, slashes included, is parsed. Non-date types always
                    // read as MinValue.
                    if (str == "")
                    {
                        return DateTime.MinValue;
                    }

                    DateTime d = TarihUtil.ConvertToDateTime(this.Text);
                    return d;
                }
                else
                    return DateTime.MinValue;
            }
            set
            {
                // MinValue is the "no date" marker and empties the box.
                if (value == DateTime.MinValue)
                {
                    maskedTextBox1.Text = "";
                    return;
                }

                // Day, month and year are zero-padded to line up with "00/00/0000". For example, 5
                // March 2024 starts with "05/03/2024 ".
                string deger = value.Day.ToString("00") + "/" + value.Month.ToString("00") + "/"
                                    + value.Year.ToString("0000") + " " + value.ToShortTimeString() + ":" + value.Millisecond.ToString("00"); // saniye bilgisi bulunmuyor
                maskedTextBox1.Text = deger;
            }
        }

        public System.Windows.Forms.MaskedTextBox maskedTextBox
        {
            get
            {
                return maskedTextBox1;
            }
        }

        public string ValueSql
        {
            get
            {
                // Kontrol runs on every read and may show message boxes. Non-date types always end
                // in "null" because their ValueDateTime is MinValue.
                if (Kontrol() == HATADURUMU.hata_degerlidegil)
                    return "null";
                if (ValueDateTime == DateTime.MinValue)
                    return "null";

                if (this.maskedType == enumMaskedType.date)
                {
                    DateTime d = this.ValueDate;
                    return DataUtil.nullOrDate(d);
                }
                else
                    if (this.maskedType == enumMaskedType.dateTime)
                    {
                        DateTime d = this.ValueDateTime;

                        // The parts are not zero-padded: 25/12/2023 09:05 becomes '2023-12-25
                        // 9:5'.
                        return "'" + d.Year + "-" +
                                            d.Month + "-" +
                                            d.Day + " " +
                                            d.Hour + ":" +
                                            d.Minute + "'";
                    }

                return "null";
            }
        }

        public string ValueData
        {
            get
            {
                // Copies mask then text into the scratch box and reads it without prompts and
                // literals, which leaves only the typed characters, e.g. "25/12/2023" gives
                // "25122023" (dropping the mask keeps them under Mono).
                maskText.Mask = this.maskedTextBox1.Mask;
                maskText.Text = this.maskedTextBox1.Text;
                maskText.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                return maskText.Text;
            }
            set
            {
                // Assigned as raw text, so the value must fit the current mask positions.
                maskedTextBox1.Text = value;
            }
        }
        //Get Text ten formattaka türünden değer almaz, direk olarak okur.
        public string ValueData_   //ValueData her okunduğunda(get) text change oluyor. valuedata_ bunu önler.
        {
            get
            {
                textChanged = false;
                // The saved mask is restored before textChanged is re-enabled, so both mask swaps
                // run with the event silenced.
                string maskTextBackup = maskedTextBox1.Mask;
                maskedTextBox1.Mask = "";
                string Text = this.maskedTextBox1.Text;
                maskedTextBox1.Mask = maskTextBackup;
                textChanged = true;
                return Text;
            }
            set
            {
                maskedTextBox1.Text = value;
            }
        }

        public string ValueText
        {
            get
            {
                return maskedTextBox1.Text;
            }
            set
            {
                maskedTextBox1.Text = value;
            }
        }
        /// <summary>
        /// Hides the inherited Text. ValueDateTime parses this property, so it sees the masked text
        /// with its slashes and colon.
        /// </summary>
        public string Text
        {
            get
            {
                return maskedTextBox1.Text;
            }
            set
            {
                maskedTextBox1.Text = value;
            }
        }

        #region "Label"
        public System.Windows.Forms.Label Label
        {
            get
            {
                return label1;
            }
        }
        public string LabelText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        bool _LabelVisible = true;
        public bool LabelVisible
        {
            get { return _LabelVisible; }
            set
            {
                _LabelVisible = value;
                setSize();
            }
        }
        int _LabelWidth = 50; //Label un genişliği.
        public int LabelWidth
        {
            get { return _LabelWidth; }
            set
            {
                _LabelWidth = value;
                setSize();
            }
        }

        #endregion

        private void setSize()
        {
            // Uses the actual control Width and not the width property. For date types the button
            // width is taken off, e.g. 162 - 20 = 142.
            int labelWidth = this.Width;
            if ((maskedType == enumMaskedType.date) || (maskedType == enumMaskedType.dateTime))
            {
                labelWidth -= btnFindDate.Width;
            }

            userControls.setSize(label1, maskedTextBox1, LabelVisible, LabelWidth, labelWidth);
        }
        int _Width = 150;
        public int width
        {
            get { return _Width; }
            set
            {
                _Width = value;
                setSize();
            }
        }

        private string _Key;
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        private string _ValueDefault;
        public string ValueDefault
        {
            get { return _ValueDefault; }
            set { _ValueDefault = value; }
        }

        private bool _IsAutoClear;
        public bool AutoClear
        {
            get { return _IsAutoClear; }
            set { _IsAutoClear = value; }
        }
        private bool _DontRefresh;
        public bool DontRefresh
        {
            get { return _DontRefresh; }
            set { _DontRefresh = value; }
        }
        private bool _DontSave;
        public bool DontSave
        {
            get { return _DontSave; }
            set { _DontSave = value; }
        }
        

        private string _ClassField;

        [System.ComponentModel.Category("FrameworkData")]
        public string ClassField
        {
            get { return _ClassField; }
            set { _ClassField = value; }
        }
        private string _DataField;

        [System.ComponentModel.Category("FrameworkData")]
        public string DataField
        {
            get { return _DataField; }
            set { _DataField = value; }
        }
        private string _DataTable;

        [System.ComponentModel.Category("FrameworkData")]
        public string DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }

        private bool _Mandatory;
        public bool Mandatory
        {
            get { return _Mandatory; }
            set { _Mandatory = value; }
        }
        public void Clear()
        {
            // Clears to an empty box regardless of ValueDefault.
            this.ValueData = "";
        }

        public HATADURUMU Kontrol()
        {
            // Every check runs even after one fails, so a single call can show several message
            // boxes. Any failure returns hata_degerlidegil.
            HATADURUMU hatadurumu = HATADURUMU.HATAYOK;

            if ((maskedType == enumMaskedType.numeric) ||
                    (maskedType == enumMaskedType.decimal_))
            {
                if (this.MaxMinControl) //max min değerlerine göre kontrol..
                {
                    if (this.ValueDecimal < this.MinValue)
                    {
                        MessageBox.Show(this.LabelText + " değeri " + this.MinValue.ToString() + " den küçük olamaz");
                        hatadurumu = HATADURUMU.hata_degerlidegil;
                    }
                    if (this.ValueDecimal > this.MaxValue)
                    {
                        MessageBox.Show(this.LabelText + " değeri " + this.MaxValue.ToString() + " den büyük olamaz");
                        hatadurumu = HATADURUMU.hata_degerlidegil;
                    }
                }
            }

            if ((maskedType == enumMaskedType.date) ||
                    (maskedType == enumMaskedType.dateTime))
            {
                // The mandatory check is skipped at design time.
                if (!(WinUtil.DesignMode()) && (Mandatory) && (ValueDateTime == DateTime.MinValue)) //Zorunlu alan.
                {
                    MessageBox.Show("Zorunlu alan : " + this.label1.Text + '\r');
                    hatadurumu = HATADURUMU.hata_degerlidegil;
                }


                if (ValueData != "")
                {
                    // Padding with six zeros keeps the substrings within range for a partly filled
                    // entry. For example, "2512" becomes "2512000000", giving day 25, month 12 and
                    // year "0000", which then fails the minimum check.
                    string valstr = ValueData + "000000";
                      #region "Tarih kontrolleri
                    string gun = valstr.Substring(0, 2);
                    string ay = valstr.Substring(2, 2);
                    string yil = valstr.Substring(4, 4);

                    // The range checks run when any of the three parts is numeric. When none is,
                    // the date is rejected outright.
                    if ((Util.isNumeric(gun)) || (Util.isNumeric(ay)) || (Util.isNumeric(yil)))
                    {
                        // tarih doğruluğu kontrolü
                        if (!((DataUtil.zeroOrInt(gun) <= 31) && (DataUtil.zeroOrInt(ay) <= 12) &&
                                    (DataUtil.zeroOrInt(yil) <= DateTime.MaxValue.Year)))
                        {
                            MessageBox.Show(this.LabelText + ": Hatalı Tarih");
                            hatadurumu = HATADURUMU.hata_degerlidegil;
                        }

                        //tarih min değeri kontolü
                        if (!((DataUtil.zeroOrInt(gun) >= 1) && (DataUtil.zeroOrInt(ay) >= 1) &&
                                    (DataUtil.zeroOrInt(yil) >= DateTime.MinValue.Year)))
                        {
                            MessageBox.Show(this.LabelText + ": Hatalı Tarih");
                            hatadurumu = HATADURUMU.hata_degerlidegil;

                        }
                    }
                    else
                    {
                        MessageBox.Show(this.LabelText + ": Hatalı Tarih");
                        hatadurumu = HATADURUMU.hata_degerlidegil;
                    }
                }   
                #endregion



            }

            return hatadurumu;
        }

        private void maskedTextBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Puts the caret at the first mask position after a click, so typing fills the mask
            // from the start. The Tab handler below does the same.
            maskedTextBox1.SelectionStart = 0;
            maskedTextBox1.SelectionLength = 0;
        }

        private void maskedTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e != null)
            {
                if (e.KeyCode == Keys.Tab)
                {
                    maskedTextBox1.SelectionStart = 0;
                    maskedTextBox1.SelectionLength = 0;
                }
            }
        }

        private void monthCalendar1_Leave(object sender, EventArgs e)
        {
            MonthCalendar m = (MonthCalendar)sender;

            // Leave and LostFocus both close the calendar. The Disposing check avoids touching a
            // calendar that is being torn down.
            if (!(m.Disposing))
            {
                closeCalendar((MonthCalendar)sender);
            }
        }

        private void monthCalendar1_LostFocus(object sender, EventArgs e)
        {
            MonthCalendar m = (MonthCalendar)sender;

            if (!(m.Disposing))
            {
                closeCalendar((MonthCalendar)sender);
            }
        }
        /// <summary>
        /// Removes the calendar from the parent form. Only the local reference is cleared, so the
        /// monthCalendar1 field stays set. Errors are shown in a message box.
        /// </summary>
        private void closeCalendar(MonthCalendar cal)
        {
            try
            {
                if (!(cal.Disposing))
                {
                    this.ParentForm.Controls.Remove(cal);
                    cal = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void btnFindDate_Click(object sender, EventArgs e)
        {
            // With a calendar reference already set, the click only clears it, and the next click
            // builds a new calendar.
            if (monthCalendar1 != null)
            {
                monthCalendar1 = null;
                return;
            }

            monthCalendar1 = new MonthCalendar();

            monthCalendar1.DateSelected += new DateRangeEventHandler(monthCalendar1_DateSelected);
            monthCalendar1.LostFocus += new EventHandler(monthCalendar1_LostFocus);
            monthCalendar1.Leave += new EventHandler(monthCalendar1_Leave);

            // This local shadows the LabelWidth property. It uses the label's real width, or 0
            // when the label is hidden.
            int LabelWidth = this.label1.Width; // controlün X pozisyonunu (sola kayma vs) hesaplarken LabelWidth'i kullanıyoruz. Dikkat..
            if (this.LabelVisible == false)
                LabelWidth = 0;

            Control parent = this.Parent;
            int x = 0;
            int y = 0;
            // Adds the Left/Top of each container above this control and stops at the first Form
            // or MdiClient. A field at (10,5) in a panel at (100,40) gets Left 100+label+10 and
            // Top 40+5+height.
            while (parent != null)
            {
                if (!(parent is Form))
                {
                    x += parent.Left;
                    y += parent.Top;
                }

                if (parent.Parent != null)
                    parent = parent.Parent;
                else
                    parent = null;
                if (parent is Form || parent is MdiClient)
                    parent = null;
            }



            monthCalendar1.Left = x + LabelWidth + this.Left;
            monthCalendar1.Top = y + this.Top + this.height;

            // Added to the parent form, not to the containing panel, so the panel's bounds don't
            // clip it. Focusing it lets Leave or LostFocus close it later.
            this.ParentForm.Controls.Add(monthCalendar1);
            monthCalendar1.BringToFront();
            monthCalendar1.Visible = true;
            monthCalendar1.Focus();

        }

        public bool TarihBos()
        {
            // Also true for non-date types, whose ValueDateTime is always MinValue.
            if (this.ValueDateTime == DateTime.MinValue)
                return true;
            else
                return false;
        }

        public void SetBugun()
        {
            // Today sets midnight, while SetSimdi below uses the current time.
            this.ValueDateTime = DateTime.Today;
        }
        public void SetSimdi()
        {
            this.ValueDateTime = DateTime.Now;
        }
    }
}
