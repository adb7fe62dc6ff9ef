/*
 * A Windows form for listing and editing e-mail parameter records, with a grid tab filled from
 * EPostaParams.SelectSql() and a details tab for one record. On Load a ClsForm is built over the
 * hidden id box, toolbar, grid and tab control; if it reports an error, the form shows the message
 * and sets CloseMe. Otherwise the form hooks ClsForm's save, refresh and delete events to the
 * three handlers below. The refresh handler fills the fields from a record, the save handler
 * copies the fields into a new EPostaParams and saves it, and delete runs inside a database
 * transaction. Each handler signals failure by setting e.Cancel.
 */
#region

using System;
using System.Windows.Forms;
using Framework.lib;
using Gen.Lib;
using Winform.lib;

#endregion

namespace beyan.Forms
{
    /// <summary>
    ///     Summary description for FrmEPostaParams.
    /// </summary>
    public class FrmEPostaParams : Form, IForm
    {
        private Winform.UserControls.ucTextBox txtEMAIL_PARAM_ID;
        private Winform.UserControls.ucGrid ucGrid1;
        private Winform.UserControls.ucTextBox txtEMAIL_PARAM_AD;
        private Winform.UserControls.ucTextBox txtEMAIL_PARAM_SMTP_SERVER;
        private Winform.UserControls.ucTextBox txtEMAIL_PARAM_PORT;
        private Winform.UserControls.ucTextBox txtEMAIL_PARAM_USER_NAME;
        private Winform.UserControls.ucTextBox txtEMAIL_PARAM_PASSWORD;
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Assigned in FrmEPostaParams_Load; null until the form has loaded.
        /// </summary>
        private ClsForm _clsForm;
        private bool closeMe;

        public FrmEPostaParams()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        #region IForm Members

        public ClsForm clsForm
        {
            get { return _clsForm; }
            set { _clsForm = value; }
        }

        public bool CloseMe
        {
            get { return closeMe; }
            set
            {
                closeMe = value;
                // The toolbar is disabled whenever CloseMe is true, which stops further toolbar
                // actions on a form that failed to set up.
                toolStrip1.Enabled = !(closeMe);
            }
        }

        #endregion

        private void FrmEPostaParams_Load(object sender, EventArgs e)
        {
            // Masks the password box, which the refresh handler fills with the value from
            // rec.GetPassAcik().
            txtEMAIL_PARAM_PASSWORD.textBox.PasswordChar = '*';
            clsForm = new ClsForm(this, txtEMAIL_PARAM_ID, toolStrip1, ucGrid1, EPostaParams.SelectSql(), tabControl1, 1,
                "public", AppSettings.MainDB);

            // Returning here leaves the save, refresh and delete handlers unattached.
            if (clsForm.message.HataDurumu == HATADURUMU.HATAVAR)
            {
                MessageBox.Show(clsForm.message.getMessage());
                CloseMe = true;
                return;
            }
            clsForm.SearchButtonVisible = false;
            clsForm.disableRefresh = true;
            clsForm.disableSave = true;
            clsForm.DeleteButtonVisible = true;
            // The handlers are attached before the Refresh call below, so any refresh event that
            // call raises reaches clsForm_OnRefresh.
            clsForm.OnSave += clsForm_OnSave;
            clsForm.OnRefresh += clsForm_OnRefresh;
            clsForm.OnDelete += clsForm_OnDelete;
            clsForm.Refresh();
            initGrid();
        }

        private void clsForm_OnDelete(object sender, refreshEventArgs e)
        {
            int iRes = sil();

            // A negative result from sil sets e.Cancel, which reports the failed delete back to
            // ClsForm.
            if (iRes < 0)
                e.Cancel = true;
        }

        /// <summary>
        /// Returns -1 when no record is selected (id 0) or Delete fails. It returns 0 after a
        /// commit, however large the value Delete returned. For id 0 it only shows a message and
        /// opens no connection.
        /// </summary>
        private int sil()
        {
            int iRes = -1;

            if (txtEMAIL_PARAM_ID.ValueInt == 0)
            {
                MessageBox.Show("Seçili kayıt yok");
                return iRes;
            }
            //Transaction başlat
            DBObject db = new DBObject(AppSettings.MainDB);
            // The transaction is started on db before Delete(db) runs, so the delete takes part in
            // it.
            db.BeginTransaction("");

            EPostaParams rec = new EPostaParams();
            rec.ID = txtEMAIL_PARAM_ID.ValueInt;
            iRes = rec.Delete(db);

            if (iRes < 0)
            {
                MessageBox.Show("Kayıt silinemedi. " + db.Message.getMessage());
                // On failure the connection is closed without Commit.
                DataUtil.closeDB(ref db);
                return iRes;
            }
            db.Commit("");
            iRes = 0;
            DataUtil.closeDB(ref db);
            return iRes;
        }

        private void initGrid()
        {
            ucGrid1.AutoResizeColumns();
        }

        private void clsForm_OnRefresh(object sender, refreshEventArgs e)
        {
            // An id of 0 clears every field instead of loading a record.
            if (e.id == 0)
            {
                clsForm.clearForm(this);
                return;
            }

            EPostaParams rec = new EPostaParams();
            rec.ID = e.id;
            // When SilinmeKontrol returns false, the fields keep their current values.
            if (ClsForm.SilinmeKontrol(rec, ucGrid1, e.id) == false)
            {
                rec = null;
                return;
            }
            txtEMAIL_PARAM_ID.ValueInt = rec.ID;
            // cboSMSTip and txtOrijinator are hidden in the designer but are still filled here and
            // read on save.
            cboSMSTip.ValueInt = rec.SmsTip;
            txtEMAIL_PARAM_AD.Text = rec.Ad;
            txtEMAIL_PARAM_SMTP_SERVER.Text = rec.SmtpServer;
            txtEMAIL_PARAM_RAPOR_URL.Text = rec.RaporUrl;
            txtEMAIL_PARAM_PORT.Text = rec.Port;
            txtEMAIL_PARAM_USER_NAME.Text = rec.UserName;
            txtEMAIL_PARAM_PASSWORD.Text = rec.GetPassAcik();
            txtOrijinator.Text = rec.SmsHeader;

            rec = null;
        }

        private void clsForm_OnSave(object sender, saveEventArgs e)
        {
            EPostaParams rec = new EPostaParams();
            rec.ID = txtEMAIL_PARAM_ID.ValueInt;
            rec.Ad = txtEMAIL_PARAM_AD.Text;
            // Tip is always set to GON_GONDERITIPI.EPOSTA, whatever the hidden fields hold.
            rec.Tip = GON_GONDERITIPI.EPOSTA;
            rec.SmtpServer = txtEMAIL_PARAM_SMTP_SERVER.Text;
            rec.RaporUrl = txtEMAIL_PARAM_RAPOR_URL.Text;
            rec.Port = txtEMAIL_PARAM_PORT.Text;
            rec.UserName = txtEMAIL_PARAM_USER_NAME.Text;
            // The password goes through SetPass, which pairs with GetPassAcik in the refresh
            // handler.
            rec.SetPass(txtEMAIL_PARAM_PASSWORD.Text);
            rec.SmsHeader = txtOrijinator.Text;
            int iRes = rec.Save();
            if (iRes >= 0)
            {
                // On success the saved record's ID is passed back through e.id.
                e.id = rec.ID;
            }
            else
            {
                // On failure ClsForm is told to cancel, and the record's own error message is
                // shown.
                e.Cancel = true;
                MessageBox.Show(rec.Message.getMessage());
            }
            rec = null;
        }

        #region Windows Form Designer generated code

        private ToolStrip toolStrip1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Winform.UserControls.ucTextBox txtEMAIL_PARAM_RAPOR_URL;
        private Winform.UserControls.ucComboBox cboSMSTip;
        private Winform.UserControls.ucTextBox txtOrijinator;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            ucGrid1 = new Winform.UserControls.ucGrid();
            tabPage2 = new TabPage();
            txtOrijinator = new Winform.UserControls.ucTextBox();
            txtEMAIL_PARAM_RAPOR_URL = new Winform.UserControls.ucTextBox();
            txtEMAIL_PARAM_PORT = new Winform.UserControls.ucTextBox();
            cboSMSTip = new Winform.UserControls.ucComboBox();
            txtEMAIL_PARAM_ID = new Winform.UserControls.ucTextBox();
            txtEMAIL_PARAM_AD = new Winform.UserControls.ucTextBox();
            txtEMAIL_PARAM_SMTP_SERVER = new Winform.UserControls.ucTextBox();
            txtEMAIL_PARAM_USER_NAME = new Winform.UserControls.ucTextBox();
            txtEMAIL_PARAM_PASSWORD = new Winform.UserControls.ucTextBox();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            //
            // toolStrip1
            //
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(529, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            //
            // tabControl1
            //
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 25);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(529, 361);
            tabControl1.TabIndex = 15;
            //
            // tabPage1
            //
            tabPage1.Controls.Add(ucGrid1);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new System.Drawing.Size(521, 335);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Liste";
            tabPage1.UseVisualStyleBackColor = true;
            //
            // ucGrid1
            //
            ucGrid1.currentRowIndex = -1;
            ucGrid1.DataMember = null;
            ucGrid1.DecimalDortDigit = false;
            ucGrid1.Dock = DockStyle.Fill;
            ucGrid1.Header = "";
            ucGrid1.Location = new System.Drawing.Point(3, 3);
            ucGrid1.Name = "ucGrid1";
            ucGrid1.Size = new System.Drawing.Size(515, 329);
            ucGrid1.Sql = null;
            ucGrid1.TabIndex = 0;
            ucGrid1.TreeMod = false;
            //
            // tabPage2
            //
            tabPage2.Controls.Add(txtOrijinator);
            tabPage2.Controls.Add(txtEMAIL_PARAM_RAPOR_URL);
            tabPage2.Controls.Add(txtEMAIL_PARAM_PORT);
            tabPage2.Controls.Add(cboSMSTip);
            tabPage2.Controls.Add(txtEMAIL_PARAM_ID);
            tabPage2.Controls.Add(txtEMAIL_PARAM_AD);
            tabPage2.Controls.Add(txtEMAIL_PARAM_SMTP_SERVER);
            tabPage2.Controls.Add(txtEMAIL_PARAM_USER_NAME);
            tabPage2.Controls.Add(txtEMAIL_PARAM_PASSWORD);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new System.Drawing.Size(521, 335);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Ayrıntılar";
            tabPage2.UseVisualStyleBackColor = true;
            //
            // txtOrijinator
            //
            txtOrijinator.AddValue = "";
            txtOrijinator.AutoClear = true;
            txtOrijinator.ClassField = null;
            txtOrijinator.DataField = "";
            txtOrijinator.DataTable = null;
            txtOrijinator.DecimalMod = false;
            txtOrijinator.DontRefresh = false;
            txtOrijinator.DontSave = false;
            txtOrijinator.ErrorString = null;
            txtOrijinator.height = 21;
            txtOrijinator.Key = null;
            txtOrijinator.LabelText = "Orijinator";
            txtOrijinator.LabelVisible = true;
            txtOrijinator.LabelWidth = 100;
            txtOrijinator.Location = new System.Drawing.Point(10, 283);
            txtOrijinator.Mandatory = false;
            txtOrijinator.MaxLength = 255;
            txtOrijinator.MultiLine = false;
            txtOrijinator.Name = "txtOrijinator";
            txtOrijinator.ReadOnly = false;
            txtOrijinator.Size = new System.Drawing.Size(300, 21);
            txtOrijinator.TabIndex = 8;
            txtOrijinator.TextAlign = HorizontalAlignment.Left;
            txtOrijinator.ValueData = "";
            txtOrijinator.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtOrijinator.ValueDefault = null;
            txtOrijinator.ValueInt = 0;
            txtOrijinator.ValueSql = "null";
            txtOrijinator.ValueText = "";
            txtOrijinator.Visible = false;
            txtOrijinator.width = 300;
            //
            // txtEMAIL_PARAM_RAPOR_URL
            //
            txtEMAIL_PARAM_RAPOR_URL.AddValue = "";
            txtEMAIL_PARAM_RAPOR_URL.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            txtEMAIL_PARAM_RAPOR_URL.AutoClear = true;
            txtEMAIL_PARAM_RAPOR_URL.ClassField = null;
            txtEMAIL_PARAM_RAPOR_URL.DataField = "EMAIL_PARAM_RAPOR_URL";
            txtEMAIL_PARAM_RAPOR_URL.DataTable = null;
            txtEMAIL_PARAM_RAPOR_URL.DecimalMod = false;
            txtEMAIL_PARAM_RAPOR_URL.DontRefresh = false;
            txtEMAIL_PARAM_RAPOR_URL.DontSave = false;
            txtEMAIL_PARAM_RAPOR_URL.ErrorString = null;
            txtEMAIL_PARAM_RAPOR_URL.height = 21;
            txtEMAIL_PARAM_RAPOR_URL.Key = null;
            txtEMAIL_PARAM_RAPOR_URL.LabelText = "Rapor URL";
            txtEMAIL_PARAM_RAPOR_URL.LabelVisible = true;
            txtEMAIL_PARAM_RAPOR_URL.LabelWidth = 100;
            txtEMAIL_PARAM_RAPOR_URL.Location = new System.Drawing.Point(10, 132);
            txtEMAIL_PARAM_RAPOR_URL.Mandatory = false;
            txtEMAIL_PARAM_RAPOR_URL.MaxLength = 255;
            txtEMAIL_PARAM_RAPOR_URL.MultiLine = false;
            txtEMAIL_PARAM_RAPOR_URL.Name = "txtEMAIL_PARAM_RAPOR_URL";
            txtEMAIL_PARAM_RAPOR_URL.ReadOnly = false;
            txtEMAIL_PARAM_RAPOR_URL.Size = new System.Drawing.Size(491, 21);
            txtEMAIL_PARAM_RAPOR_URL.TabIndex = 7;
            txtEMAIL_PARAM_RAPOR_URL.TextAlign = HorizontalAlignment.Left;
            txtEMAIL_PARAM_RAPOR_URL.ValueData = "";
            txtEMAIL_PARAM_RAPOR_URL.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtEMAIL_PARAM_RAPOR_URL.ValueDefault = null;
            txtEMAIL_PARAM_RAPOR_URL.ValueInt = 0;
            txtEMAIL_PARAM_RAPOR_URL.ValueSql = "null";
            txtEMAIL_PARAM_RAPOR_URL.ValueText = "";
            txtEMAIL_PARAM_RAPOR_URL.Visible = false;
            txtEMAIL_PARAM_RAPOR_URL.width = 300;
            //
            // txtEMAIL_PARAM_PORT
            //
            txtEMAIL_PARAM_PORT.AddValue = "";
            txtEMAIL_PARAM_PORT.AutoClear = true;
            txtEMAIL_PARAM_PORT.ClassField = null;
            txtEMAIL_PARAM_PORT.DataField = "EMAIL_PARAM_PORT";
            txtEMAIL_PARAM_PORT.DataTable = null;
            txtEMAIL_PARAM_PORT.DecimalMod = false;
            txtEMAIL_PARAM_PORT.DontRefresh = false;
            txtEMAIL_PARAM_PORT.DontSave = false;
            txtEMAIL_PARAM_PORT.ErrorString = null;
            txtEMAIL_PARAM_PORT.height = 21;
            txtEMAIL_PARAM_PORT.Key = null;
            txtEMAIL_PARAM_PORT.LabelText = "Port";
            txtEMAIL_PARAM_PORT.LabelVisible = true;
            txtEMAIL_PARAM_PORT.LabelWidth = 100;
            txtEMAIL_PARAM_PORT.Location = new System.Drawing.Point(10, 161);
            txtEMAIL_PARAM_PORT.Mandatory = true;
            txtEMAIL_PARAM_PORT.MaxLength = 255;
            txtEMAIL_PARAM_PORT.MultiLine = false;
            txtEMAIL_PARAM_PORT.Name = "txtEMAIL_PARAM_PORT";
            txtEMAIL_PARAM_PORT.ReadOnly = false;
            txtEMAIL_PARAM_PORT.Size = new System.Drawing.Size(166, 21);
            txtEMAIL_PARAM_PORT.TabIndex = 3;
            txtEMAIL_PARAM_PORT.TextAlign = HorizontalAlignment.Left;
            txtEMAIL_PARAM_PORT.ValueData = "";
            txtEMAIL_PARAM_PORT.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtEMAIL_PARAM_PORT.ValueDefault = null;
            txtEMAIL_PARAM_PORT.ValueInt = 0;
            txtEMAIL_PARAM_PORT.ValueSql = "null";
            txtEMAIL_PARAM_PORT.ValueText = "";
            txtEMAIL_PARAM_PORT.width = 300;
            //
            // cboSMSTip
            //
            cboSMSTip.AutoClear = false;
            cboSMSTip.ClassField = null;
            cboSMSTip.DataField = null;
            cboSMSTip.DataTable = null;
            cboSMSTip.DontRefresh = false;
            cboSMSTip.DontSave = false;
            cboSMSTip.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSMSTip.ErrorString = null;
            cboSMSTip.Key = null;
            cboSMSTip.LabelText = "SMS Firması";
            cboSMSTip.LabelVisible = true;
            cboSMSTip.LabelWidth = 100;
            cboSMSTip.Location = new System.Drawing.Point(10, 187);
            cboSMSTip.Mandatory = false;
            cboSMSTip.Name = "cboSMSTip";
            cboSMSTip.ReadOnly = false;
            cboSMSTip.SelectedIndex = -1;
            cboSMSTip.SelectedText = "";
            cboSMSTip.SelectedValue = "";
            cboSMSTip.Size = new System.Drawing.Size(300, 21);
            cboSMSTip.TabIndex = 4;
            cboSMSTip.ValueData = "";
            cboSMSTip.ValueDefault = null;
            cboSMSTip.ValueInt = 0;
            cboSMSTip.ValueSql = "null";
            cboSMSTip.ValueText = "";
            cboSMSTip.Visible = false;
            cboSMSTip.width = 150;
            //
            // txtEMAIL_PARAM_ID
            //
            txtEMAIL_PARAM_ID.AddValue = "";
            txtEMAIL_PARAM_ID.AutoClear = true;
            txtEMAIL_PARAM_ID.ClassField = null;
            txtEMAIL_PARAM_ID.DataField = "EMAIL_PARAM_ID";
            txtEMAIL_PARAM_ID.DataTable = null;
            txtEMAIL_PARAM_ID.DecimalMod = false;
            txtEMAIL_PARAM_ID.DontRefresh = false;
            txtEMAIL_PARAM_ID.DontSave = true;
            txtEMAIL_PARAM_ID.ErrorString = null;
            txtEMAIL_PARAM_ID.height = 21;
            txtEMAIL_PARAM_ID.Key = null;
            txtEMAIL_PARAM_ID.LabelText = "";
            txtEMAIL_PARAM_ID.LabelVisible = false;
            txtEMAIL_PARAM_ID.LabelWidth = 100;
            txtEMAIL_PARAM_ID.Location = new System.Drawing.Point(472, 6);
            txtEMAIL_PARAM_ID.Mandatory = false;
            txtEMAIL_PARAM_ID.MaxLength = 32767;
            txtEMAIL_PARAM_ID.MultiLine = false;
            txtEMAIL_PARAM_ID.Name = "txtEMAIL_PARAM_ID";
            txtEMAIL_PARAM_ID.ReadOnly = false;
            txtEMAIL_PARAM_ID.Size = new System.Drawing.Size(41, 21);
            txtEMAIL_PARAM_ID.TabIndex = 1;
            txtEMAIL_PARAM_ID.TextAlign = HorizontalAlignment.Left;
            txtEMAIL_PARAM_ID.ValueData = "";
            txtEMAIL_PARAM_ID.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtEMAIL_PARAM_ID.ValueDefault = null;
            txtEMAIL_PARAM_ID.ValueInt = 0;
            txtEMAIL_PARAM_ID.ValueSql = "null";
            txtEMAIL_PARAM_ID.ValueText = "";
            txtEMAIL_PARAM_ID.Visible = false;
            txtEMAIL_PARAM_ID.width = 300;
            //
            // txtEMAIL_PARAM_AD
            //
            txtEMAIL_PARAM_AD.AddValue = "";
            txtEMAIL_PARAM_AD.AutoClear = true;
            txtEMAIL_PARAM_AD.ClassField = null;
            txtEMAIL_PARAM_AD.DataField = "EMAIL_PARAM_AD";
            txtEMAIL_PARAM_AD.DataTable = null;
            txtEMAIL_PARAM_AD.DecimalMod = false;
            txtEMAIL_PARAM_AD.DontRefresh = false;
            txtEMAIL_PARAM_AD.DontSave = false;
            txtEMAIL_PARAM_AD.ErrorString = null;
            txtEMAIL_PARAM_AD.height = 21;
            txtEMAIL_PARAM_AD.Key = null;
            txtEMAIL_PARAM_AD.LabelText = "Ad";
            txtEMAIL_PARAM_AD.LabelVisible = true;
            txtEMAIL_PARAM_AD.LabelWidth = 100;
            txtEMAIL_PARAM_AD.Location = new System.Drawing.Point(10, 78);
            txtEMAIL_PARAM_AD.Mandatory = true;
            txtEMAIL_PARAM_AD.MaxLength = 255;
            txtEMAIL_PARAM_AD.MultiLine = false;
            txtEMAIL_PARAM_AD.Name = "txtEMAIL_PARAM_AD";
            txtEMAIL_PARAM_AD.ReadOnly = false;
            txtEMAIL_PARAM_AD.Size = new System.Drawing.Size(300, 21);
            txtEMAIL_PARAM_AD.TabIndex = 1;
            txtEMAIL_PARAM_AD.TextAlign = HorizontalAlignment.Left;
            txtEMAIL_PARAM_AD.ValueData = "";
            txtEMAIL_PARAM_AD.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtEMAIL_PARAM_AD.ValueDefault = null;
            txtEMAIL_PARAM_AD.ValueInt = 0;
            txtEMAIL_PARAM_AD.ValueSql = "null";
            txtEMAIL_PARAM_AD.ValueText = "";
            txtEMAIL_PARAM_AD.width = 300;
            //
            // txtEMAIL_PARAM_SMTP_SERVER
            //
            txtEMAIL_PARAM_SMTP_SERVER.AddValue = "";
            txtEMAIL_PARAM_SMTP_SERVER.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            txtEMAIL_PARAM_SMTP_SERVER.AutoClear = true;
            txtEMAIL_PARAM_SMTP_SERVER.ClassField = null;
            txtEMAIL_PARAM_SMTP_SERVER.DataField = "EMAIL_PARAM_SMTP_SERVER";
            txtEMAIL_PARAM_SMTP_SERVER.DataTable = null;
            txtEMAIL_PARAM_SMTP_SERVER.DecimalMod = false;
            txtEMAIL_PARAM_SMTP_SERVER.DontRefresh = false;
            txtEMAIL_PARAM_SMTP_SERVER.DontSave = false;
            txtEMAIL_PARAM_SMTP_SERVER.ErrorString = null;
            txtEMAIL_PARAM_SMTP_SERVER.height = 21;
            txtEMAIL_PARAM_SMTP_SERVER.Key = null;
            txtEMAIL_PARAM_SMTP_SERVER.LabelText = "Smtp Server";
            txtEMAIL_PARAM_SMTP_SERVER.LabelVisible = true;
            txtEMAIL_PARAM_SMTP_SERVER.LabelWidth = 100;
            txtEMAIL_PARAM_SMTP_SERVER.Location = new System.Drawing.Point(10, 105);
            txtEMAIL_PARAM_SMTP_SERVER.Mandatory = true;
            txtEMAIL_PARAM_SMTP_SERVER.MaxLength = 255;
            txtEMAIL_PARAM_SMTP_SERVER.MultiLine = false;
            txtEMAIL_PARAM_SMTP_SERVER.Name = "txtEMAIL_PARAM_SMTP_SERVER";
            txtEMAIL_PARAM_SMTP_SERVER.ReadOnly = false;
            txtEMAIL_PARAM_SMTP_SERVER.Size = new System.Drawing.Size(491, 21);
            txtEMAIL_PARAM_SMTP_SERVER.TabIndex = 2;
            txtEMAIL_PARAM_SMTP_SERVER.TextAlign = HorizontalAlignment.Left;
            txtEMAIL_PARAM_SMTP_SERVER.ValueData = "";
            txtEMAIL_PARAM_SMTP_SERVER.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtEMAIL_PARAM_SMTP_SERVER.ValueDefault = null;
            txtEMAIL_PARAM_SMTP_SERVER.ValueInt = 0;
            txtEMAIL_PARAM_SMTP_SERVER.ValueSql = "null";
            txtEMAIL_PARAM_SMTP_SERVER.ValueText = "";
            txtEMAIL_PARAM_SMTP_SERVER.width = 300;
            //
            // txtEMAIL_PARAM_USER_NAME
            //
            txtEMAIL_PARAM_USER_NAME.AddValue = "";
            txtEMAIL_PARAM_USER_NAME.AutoClear = true;
            txtEMAIL_PARAM_USER_NAME.ClassField = null;
            txtEMAIL_PARAM_USER_NAME.DataField = "EMAIL_PARAM_USER_NAME";
            txtEMAIL_PARAM_USER_NAME.DataTable = null;
            txtEMAIL_PARAM_USER_NAME.DecimalMod = false;
            txtEMAIL_PARAM_USER_NAME.DontRefresh = false;
            txtEMAIL_PARAM_USER_NAME.DontSave = false;
            txtEMAIL_PARAM_USER_NAME.ErrorString = null;
            txtEMAIL_PARAM_USER_NAME.height = 21;
            txtEMAIL_PARAM_USER_NAME.Key = null;
            txtEMAIL_PARAM_USER_NAME.LabelText = "User Name";
            txtEMAIL_PARAM_USER_NAME.LabelVisible = true;
            txtEMAIL_PARAM_USER_NAME.LabelWidth = 100;
            txtEMAIL_PARAM_USER_NAME.Location = new System.Drawing.Point(10, 214);
            txtEMAIL_PARAM_USER_NAME.Mandatory = true;
            txtEMAIL_PARAM_USER_NAME.MaxLength = 255;
            txtEMAIL_PARAM_USER_NAME.MultiLine = false;
            txtEMAIL_PARAM_USER_NAME.Name = "txtEMAIL_PARAM_USER_NAME";
            txtEMAIL_PARAM_USER_NAME.ReadOnly = false;
            txtEMAIL_PARAM_USER_NAME.Size = new System.Drawing.Size(300, 21);
            txtEMAIL_PARAM_USER_NAME.TabIndex = 5;
            txtEMAIL_PARAM_USER_NAME.TextAlign = HorizontalAlignment.Left;
            txtEMAIL_PARAM_USER_NAME.ValueData = "";
            txtEMAIL_PARAM_USER_NAME.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtEMAIL_PARAM_USER_NAME.ValueDefault = null;
            txtEMAIL_PARAM_USER_NAME.ValueInt = 0;
            txtEMAIL_PARAM_USER_NAME.ValueSql = "null";
            txtEMAIL_PARAM_USER_NAME.ValueText = "";
            txtEMAIL_PARAM_USER_NAME.width = 300;
            //
            // txtEMAIL_PARAM_PASSWORD
            //
            txtEMAIL_PARAM_PASSWORD.AddValue = "";
            txtEMAIL_PARAM_PASSWORD.AutoClear = true;
            txtEMAIL_PARAM_PASSWORD.ClassField = null;
            txtEMAIL_PARAM_PASSWORD.DataField = "EMAIL_PARAM_PASSWORD";
            txtEMAIL_PARAM_PASSWORD.DataTable = null;
            txtEMAIL_PARAM_PASSWORD.DecimalMod = false;
            txtEMAIL_PARAM_PASSWORD.DontRefresh = false;
            txtEMAIL_PARAM_PASSWORD.DontSave = false;
            txtEMAIL_PARAM_PASSWORD.ErrorString = null;
            txtEMAIL_PARAM_PASSWORD.height = 21;
            txtEMAIL_PARAM_PASSWORD.Key = null;
            txtEMAIL_PARAM_PASSWORD.LabelText = "Password";
            txtEMAIL_PARAM_PASSWORD.LabelVisible = true;
            txtEMAIL_PARAM_PASSWORD.LabelWidth = 100;
            txtEMAIL_PARAM_PASSWORD.Location = new System.Drawing.Point(10, 241);
            txtEMAIL_PARAM_PASSWORD.Mandatory = true;
            txtEMAIL_PARAM_PASSWORD.MaxLength = 255;
            txtEMAIL_PARAM_PASSWORD.MultiLine = false;
            txtEMAIL_PARAM_PASSWORD.Name = "txtEMAIL_PARAM_PASSWORD";
            txtEMAIL_PARAM_PASSWORD.ReadOnly = false;
            txtEMAIL_PARAM_PASSWORD.Size = new System.Drawing.Size(300, 21);
            txtEMAIL_PARAM_PASSWORD.TabIndex = 6;
            txtEMAIL_PARAM_PASSWORD.TextAlign = HorizontalAlignment.Left;
            txtEMAIL_PARAM_PASSWORD.ValueData = "";
            txtEMAIL_PARAM_PASSWORD.ValueDecimal = new decimal(new[] { 0, 0, 0, 0 });
            txtEMAIL_PARAM_PASSWORD.ValueDefault = null;
            txtEMAIL_PARAM_PASSWORD.ValueInt = 0;
            txtEMAIL_PARAM_PASSWORD.ValueSql = "null";
            txtEMAIL_PARAM_PASSWORD.ValueText = "";
            txtEMAIL_PARAM_PASSWORD.width = 300;
            //
            // FrmEPostaParams
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(529, 386);
            Controls.Add(tabControl1);
            Controls.Add(toolStrip1);
            Name = "FrmEPostaParams";
            Text = "E-Posta Parametreleri";
            Load += FrmEPostaParams_Load;
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private void cboTip_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
