/*
 * Shows one picture with two links above it: one opens a file picker and loads the chosen image,
 * the other removes it. Every path that changes the picture also sets KayitDurumu. ResimYukle sets
 * INSERT and raises ResimEklendi, the remove link sets DELETE and raises ResimSilindi, Clear sets
 * DELETE without an event, and the Image setter resets it to ISLEMYOK. The FileName setter loads
 * from disk or clears, and shows a message box when the file is missing or unreadable. Image2Byte
 * turns the current picture into JPEG bytes.
 */
#region
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
#endregion

namespace Winform.UserControls
{
    /// <summary>
    /// Summary description for ucPictureBox.
    /// </summary>
    public class ucPictureBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Only ISLEMYOK, INSERT and DELETE are ever assigned in this class.
        /// </summary>
        public enum KAYITDURUMU { ISLEMYOK, INSERT, UPDATE, DELETE }
        /// <summary>
        /// A public field with no initializer, so it starts as ISLEMYOK, the enum's first and
        /// default value.
        /// </summary>
        public KAYITDURUMU KayitDurumu;

        #region variable
        private System.ComponentModel.IContainer components;

        #region events
        public event EventHandler ResimEklendi;
        private void OnResimEklendi()
        {
            // The null check makes raising the event do nothing when no handler is attached.
            if (ResimEklendi != null)
                ResimEklendi(this, EventArgs.Empty);
        }

        public event EventHandler ResimSilindi;
        private void OnResimSilindi()
        {
            if (ResimSilindi != null)
                ResimSilindi(this, EventArgs.Empty);
        }
        #endregion events
        #region properties
        public bool EkleVisible
        {
            get
            {
                return btnEkle.Visible;
            }
            set
            {
                btnEkle.Visible = value;
            }
        }
        public bool SilVisible
        {
            get
            {
                return btnSil.Visible;
            }
            set
            {
                btnSil.Visible = value;
            }
        }
        /// <summary>
        /// Gives callers the inner PictureBox so they can change its settings directly.
        /// </summary>
        public PictureBox pictureBox
        {
            get { return pictureBox1; }
        }
        /// <summary>
        /// Unlike the Image setter, setting ValueData leaves KayitDurumu as it was.
        /// </summary>
        public System.Drawing.Image ValueData
        {
            get
            {
                return pictureBox1.Image;
            }
            set
            {
                pictureBox1.Image = value;
            }
        }
        string _FileName;
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                // The name is stored before the checks, so FileName returns it even when the file
                // is missing or fails to load.
                _FileName = value;
                // A null or empty name clears the picture and marks the record DELETE.
                if (_FileName == null || _FileName == "")
                {
                    Clear();
                    return;
                }
                try
                {
                    if (File.Exists(_FileName))
                    {
                        // KayitDurumu is not changed here and no event is raised, unlike in
                        // ResimYukle.
                        pictureBox1.Load(_FileName);
                    }
                    else
                    {
                        // Clear runs before the message, so the state is already DELETE when the
                        // user sees it.
                        Clear();
                        MessageBox.Show("Ağa erişilemiyor ya da Resim dosyası silinmiş!");
                    }

                }
                catch (Exception e)
                {
                    // On a read failure the message shows the whole exception, and KayitDurumu is
                    // left unchanged.
                    MessageBox.Show(e.ToString(), "Resim dosyası okunamıyor");
                }
            }
        }
        string _FullPath = null;
        public string FullPath
        {
            get
            {
                return _FullPath;
            }
            set
            {
                _FullPath = value;
            }
        }
        /// <summary>
        /// These members only store values and have no behaviour in this class.
        /// </summary>
        int _Width; public int width { get { return _Width; } set { _Width = value; } }
        string _Key; public string Key { get { return _Key; } set { _Key = value; } }
        string _ValueDefault; public string ValueDefault { get { return _ValueDefault; } set { _ValueDefault = value; } }
        bool _IsAutoClear; public bool IsAutoClear { get { return _IsAutoClear; } set { _IsAutoClear = value; } }
        bool _DontRefresh; public bool DontRefresh { get { return _DontRefresh; } set { _DontRefresh = value; } }
        string _DataField; public string DataField { get { return _DataField; } set { _DataField = value; } }
        string _DataTable; public string DataTable { get { return _DataTable; } set { _DataTable = value; } }
        bool _Mandatory; public bool Mandatory { get { return _Mandatory; } set { _Mandatory = value; } }

        #endregion properties

        #region method
        /// <summary>
        /// Does not raise ResimSilindi, so only the remove link notifies listeners.
        /// </summary>
        public void Clear()
        {
            ValueData = null;
            KayitDurumu = KAYITDURUMU.DELETE;
        }

        #endregion method
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel btnEkle;
        private System.Windows.Forms.LinkLabel btnSil;
        #endregion variable
        #region Constructor
        public ucPictureBox()
        {
            // This call is required by the Windows.Forms Component Designer.
            this.InitializeComponent();
        }
        #endregion Constructor
        #region events method
        /// <summary>
        /// Ekle linkine tıklandığında açılan dosya seçim penceresinden seçilen resmi gösterir.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEkle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            // Cancel leaves the picture and state untouched.
            if (open.ShowDialog() == DialogResult.Cancel)
                return;
            string file = open.FileName;
            ResimYukle(file);
        }
        /// <summary>
        /// Resmi dosyadan yükler.
        /// </summary>
        /// <param name="file">dosyanın adının full path inde belirtilmiş hali </param>
        public void ResimYukle(string file)
        {
            MemoryStream ms = new MemoryStream();
            // Image.FromFile throws on a missing or invalid file, and nothing here catches it; the
            // picture, name and state are set only after it succeeds.
            System.Drawing.Image img = System.Drawing.Image.FromFile(file);
            this.pictureBox1.Image = img;
            // Assigns the backing field directly, so the FileName setter's reload and checks are
            // skipped.
            _FileName = file;
            KayitDurumu = KAYITDURUMU.INSERT;
            OnResimEklendi();
        }

        /// <summary>
        /// O an yüklenmiş olan resmi siler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSil_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pictureBox1.Image = null;
            // Writes the backing field, so the FileName setter's Clear is not called.
            _FileName = "";

            KayitDurumu = KAYITDURUMU.DELETE;
            OnResimSilindi();
        }
        #endregion events method
        /// <summary>
        /// Needs a non-null image. Save leaves the stream position at the end, so it is reset to 0
        /// before the read, which copies all ms.Length bytes into the array.
        /// </summary>
        public byte[] Image2Byte(Image img)
        {
            MemoryStream ms = new MemoryStream();
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] b = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(b, 0, (int)ms.Length);
            return b;
        }

        /// <summary>
        /// Intended for showing a stored picture: setting it resets KayitDurumu to ISLEMYOK, so the
        /// loaded picture counts as unchanged.
        /// </summary>
        public System.Drawing.Image Image
        {
            get
            {
                return pictureBox1.Image;
            }
            set
            {
                pictureBox1.Image = value;
                KayitDurumu = KAYITDURUMU.ISLEMYOK;
                
            }
        }
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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

        #endregion Component Designer generated code

        /// <summary>
        /// The 100x124 picture sits at y=11, under the two links at y=-2. It is anchored on all
        /// sides so it grows with the control, and StretchImage fits the image to the box.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnEkle = new System.Windows.Forms.LinkLabel();
            this.btnSil = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(0, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 124);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // btnEkle
            // 
            this.btnEkle.AutoSize = true;
            this.btnEkle.Location = new System.Drawing.Point(0, -2);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(28, 13);
            this.btnEkle.TabIndex = 3;
            this.btnEkle.TabStop = true;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnEkle_LinkClicked);
            // 
            // btnSil
            // 
            this.btnSil.AutoSize = true;
            this.btnSil.Location = new System.Drawing.Point(79, -2);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(18, 13);
            this.btnSil.TabIndex = 4;
            this.btnSil.TabStop = true;
            this.btnSil.Text = "Sil";
            this.btnSil.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSil_LinkClicked);
            // 
            // ucPictureBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.btnEkle);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ucPictureBox";
            this.Size = new System.Drawing.Size(100, 135);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
