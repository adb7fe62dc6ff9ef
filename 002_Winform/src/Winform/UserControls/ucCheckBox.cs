/*
 * Wraps a label and a check box as a data-bound form field whose state can be read or written as a
 * bool, as "true"/"false" text, as "1"/"0" SQL text or as an int. Every one of these views reads
 * or writes checkBox1.Checked directly, so the control holds no separate value. Layout properties
 * call setSize, which passes the label, the box, the label visibility and the widths to
 * userControls.setSize. The key, default, mandatory and data-binding properties only store values
 * for callers, and Kontrol reports no error.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Framework.lib;

namespace Winform.UserControls
{
    public partial class ucCheckBox : UserControl, IUserControl
    {
        private String errorString;
        public string ErrorString
        {
            get { return errorString; }
            set { errorString = value; }
        }
        public System.Windows.Forms.CheckBox checkBox
        {
            get
            {
                return checkBox1;
            }
        }
        /// <summary>
        /// The getter goes through ValueSql, so it converts "1" or "0" with Util.ConvertToBool. The
        /// setter passes bool.ToString(), "True" or "False", to ValueData.
        /// </summary>
        public bool Checked //value :( true,false)
        {
            get
            { 
                return Util.ConvertToBool(ValueSql);
            }
            set
            {
                ValueData = value.ToString(); 
            }
        }
        /// <summary>
        /// The getter always yields lowercase "true" or "false", whatever form was used to set the
        /// value.
        /// </summary>
        public string ValueData //value :( true,false)
        {
            get
            {
                if (checkBox1.Checked)
                    return "true";
                else
                    return "false";
            }
            set
            {
                checkBox1.Checked = Util.ConvertToBool(value);
            }
        }

        /// <summary>
        /// Reads "1" or "0" from ValueInt.
        /// </summary>
        public string ValueSql
        {
            get
            {
                return ValueInt.ToString();
            }
            set
            {
                if (value == null)
                {
                    ValueInt = 0;
                    return;
                }

                // ToLower makes the match case-insensitive, so "TRUE" checks the box. Null
                // unchecks it silently, and any other text shows a message and then unchecks.
                switch (value.ToLower())
                {
                    case "true":
                    case "1":
                        ValueInt = 1;
                        break;
                    case "false":
                    case "0":
                        ValueInt = 0;
                        break;

                        
                    default:
                        MessageBox.Show("Değer true, false, 0 ya da 1 olabilir");
                        ValueInt = 0;
                        break;
                }
            }
        }

        public int ValueInt
        {
            get
            {
                if (checkBox1.Checked)
                    return 1;
                else
                    return 0;
            }
            set
            {
                // Only exactly 1 checks the box; 2 or -1 unchecks it.
                if (value == 1)
                    checkBox1.Checked = true;
                else
                    checkBox1.Checked = false;
            }
        }

        public ucCheckBox()
        {
            InitializeComponent();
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
                // Changing visibility re-runs the layout so the check box can take the freed
                // space.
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
            userControls.setSize(label1, checkBox1, LabelVisible, LabelWidth, _Width);
        }
        /// <summary>
        /// Starts at 0 until width is assigned, and setSize passes it as is.
        /// </summary>
        int _Width; 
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

        private string _ValueDefault="false";
        public string ValueDefault
        {
            get { return _ValueDefault; }
            set
            {
                // Only the exact lowercase "true" and "false", or "1" and "0", are accepted,
                // unlike the case-insensitive ValueSql. A rejected value keeps the previous
                // default and shows a message.
                if ((value == "true") || (value == "false") || (value == "1") || (value == "0"))
                {
                    _ValueDefault = value;
                }
                else
                    MessageBox.Show("Değer true ya da false olabilir");
            }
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

        public bool ReadOnly
        {
            // Read-only is expressed by disabling the check box, so a read-only field also looks
            // greyed out.
            get { return !(this.checkBox1.Enabled); }
            set { checkBox1.Enabled = !(value); }
        }
        private bool _Mandatory;
        public bool Mandatory
        {
            get { return _Mandatory; }
            set { _Mandatory = value; }
        }

        private string _ClassField;

        public string ClassField
        {
            get { return _ClassField; }
            set { _ClassField = value; }
        }
        private string _DataField;

        public string DataField
        {
            get { return _DataField; }
            set { _DataField = value; }
        }
        private string _DataTable;

        public string DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }
        public void Clear()
        {
            // Clears to unchecked regardless of ValueDefault.
            this.Checked = false;
        }

        public HATADURUMU Kontrol()
        {
            // Always reports no error, even when Mandatory is set.
            return HATADURUMU.HATAYOK;
        }
    }
}
