/*
 * Prints a document whose body is HTML or RTF text, with an optional image and an optional table
 * built from SQL. InitRapor, called directly or through the nine-argument constructor, must run
 * first: it calls InitializeComponent and turns millimetre arguments into inches. At report start
 * the stored margins and paper size go into PageSettings, and setSize then fits the body to an A4
 * page, swapped for landscape. For each detail record, Detail_Format takes the text from a "mesaj"
 * field or from the stored content, loads the image named by "fileName", and fills the list from
 * "tabloSql".
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using Framework.lib;

namespace Winform.rapor
{
    public partial class Dokuman : DataDynamics.ActiveReports.ActiveReport
    {
        bool isHtml, yatay;
        string icerik = "";
        /// <summary>
        /// These values are in inches, and each one stays 0 when its InitRapor argument is not
        /// positive.
        /// </summary>
        float marjinUst, marjinSol, marjinSag, marjinAlt;
        float en, boy;

        DataDynamics.ActiveReports.RichTextBox rtb;
        Detail Detail;
        DataDynamics.ActiveReports.TextBox txtStajyerID;
        DataDynamics.ActiveReports.TextBox txtKisiID;
        Picture Picture1;
        private DataDynamics.ActiveReports.RichTextBox rtfListe;
        private PageBreak PageBreak;

        private void test()
        {
            rtb.Html = "";
        }

        /// <summary>
        /// Creates no controls, so InitRapor must be called before the report runs.
        /// </summary>
        public Dokuman()
        {
        }

        /// <summary>
        /// Each positive value is divided by 25.4 to turn millimetres into inches. For example, a
        /// 20 mm top margin becomes about 0.787 in. A value that is zero or below leaves its field
        /// or Picture1 property unchanged.
        /// </summary>
        public void InitRapor(bool IsHtml, string Icerik, bool Yatay, float MarjinUst, float MarjinSol, float MarjinSag, float MarjinAlt, float ResimMarjinSol, float ResimMarjinUst, float En, float Boy, float ResimEn, float ResimBoy)
        {
            InitializeComponent();

            isHtml = IsHtml;
            icerik = Icerik;
            yatay = Yatay;
            if (MarjinUst > 0)
                marjinUst = MarjinUst / 25.4f;
            if (MarjinSol > 0)
                marjinSol = MarjinSol / 25.4f;
            if (MarjinSag > 0)
                marjinSag = MarjinSag / 25.4f;
            if (MarjinAlt > 0)
                marjinAlt = MarjinAlt / 25.4f;
            if (En > 0)
                en = En / 25.4f;
            if (Boy > 0)
                boy = Boy / 25.4f;
            Document.Printer.Landscape = yatay;

            if (ResimMarjinSol > 0)
                Picture1.Left = ResimMarjinSol/25.4f;
            if (ResimMarjinUst > 0)
                Picture1.Top = ResimMarjinUst / 25.4f;
            if (ResimEn > 0)
                Picture1.Width = ResimEn / 25.4f;
            if (ResimBoy > 0)
                Picture1.Height = ResimBoy / 25.4f;
        }

        /// <summary>
        /// Passes zero for all picture arguments, so Picture1 keeps its designer position and size.
        /// </summary>
        public Dokuman(bool IsHtml, string Icerik, bool Yatay, float MarjinUst, float MarjinSol, float MarjinSag, float MarjinAlt, float En, float Boy)
        {
            InitRapor(IsHtml, Icerik, Yatay, MarjinUst, MarjinSol, MarjinSag, MarjinAlt,0,0, En, Boy,0,0);
        }

        /// <summary>
        /// Any exception is swallowed, and then the layout keeps its earlier sizes.
        /// </summary>
        public void setSize()
        {
            float paperWidth, paperHeight;
            try
            {
                DataDynamics.ActiveReports.Document.Printer p = new DataDynamics.ActiveReports.Document.Printer();
                paperWidth = p.DefaultPageSettings.PaperSize.Width / 100.0f;
                paperHeight = p.DefaultPageSettings.PaperSize.Height / 100.0f;
                paperWidth -= p.DefaultPageSettings.Margins.Left / 100.0f + p.DefaultPageSettings.Margins.Right / 100.0f;
                paperHeight -= p.DefaultPageSettings.Margins.Top / 100.0f + p.DefaultPageSettings.Margins.Bottom / 100.0f;

                // The printer-derived values above are replaced here by fixed A4 dimensions in
                // inches.
                paperHeight = 11.69f;
                paperWidth = 8.26f;

                // In landscape the page becomes 11.69 in wide and 8.26 in high.
                if (yatay)
                {
                    float tmp = paperHeight;
                    paperHeight = paperWidth;
                    paperWidth = tmp;
                }
                // With 20 mm margins all round in portrait, this gives 11.69 - 0.787 - 0.787 ≈
                // 10.12 in.
                Detail.Height = paperHeight - marjinUst - marjinAlt;
                PrintWidth = paperWidth - marjinSag - marjinSol;
                PageSettings.PaperHeight = paperHeight;
                PageSettings.PaperWidth = paperWidth;

                rtb.Width = paperWidth - marjinSag - marjinSol;
                rtb.Height = paperHeight - marjinUst - marjinAlt;

                this.PageBreak.Top = this.rtb.Height;

                // The list starts at the same height as the text box, and rtb's CanShrink lets the
                // text box collapse above it.
                this.rtfListe.Top = this.rtb.Top;

            }
            catch (Exception)
            {
            }
        }

        private void Detail_Format(object sender, EventArgs eArgs)
        {
            rtb.Text = "";
            string val = icerik;
            //!!!! evrak cevap yazıları için bu kullanılıyor 
            if (Fields.Count > 0 && Fields.Contains("mesaj") && Fields["mesaj"].Value != null)
            {
                string mesaj = Fields["mesaj"].Value.ToString();
                if (mesaj != "")
                    val = mesaj;
            }
            if (isHtml)
            {
                
                rtb.Html = val;
            }
            else
            {
                // RTF goes through RaporUtil.RtfTurkceDuzelt before it is assigned, while HTML is
                // assigned unchanged.
                val = Framework.lib.RaporUtil.RtfTurkceDuzelt(val);
                
                rtb.RTF = val;
            }

            if (Fields.Contains("fileName") && Fields["fileName"].Value != null)
            {
                string fileName = Fields["fileName"].Value.ToString();
                // Each ".." is replaced by a single dot, so "a..jpg" becomes "a.jpg".
                fileName = fileName.Replace("..", ".");

                // An empty name clears the picture. A missing file also clears it and shows a
                // message box for that record.
                if (fileName != "")
                {
                    if (System.IO.File.Exists(fileName))
                        Picture1.Image = System.Drawing.Image.FromFile(fileName);
                    else
                    {
                        Picture1.Image = null;
                        System.Windows.Forms.MessageBox.Show(fileName + " resim dosyası bulunamadı");
                    }
                }
                else
                    Picture1.Image = null;

            }
            // The first column's name is passed as the caption column to the HTML table. Empty SQL
            // hides the list, and a record without the field leaves the list's visibility as it
            // was.
            if (Fields.Contains("tabloSql"))
            {
                string tabloSql = Fields["tabloSql"].Value.ToString();
                if (tabloSql != "")
                {
                    this.rtfListe.Visible = true;
                    dataTable DT = DBObject.DB.dataTable(tabloSql);
                    string captionColumn = DT.Columns[0].ColumnName;
                    string s = DataUtil.CreateHtmlTable(DT, "", captionColumn, true, false);
                    rtfListe.Html = s.ToString();
                    DataUtil.closeDataTable(ref DT);
                }
                else
                    this.rtfListe.Visible = false;
            }



        }

        /// <summary>
        /// The main text box gets a 16-pixel Arial font.
        /// </summary>
        private void dokuman_ReportStart(object sender, EventArgs eArgs)
        {
            FontFamily FontFamily1 = new FontFamily("Arial");
            rtb.Font = new Font(FontFamily1, 16, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

            // marjinUst is never negative after InitRapor, so margins, zeros included, are copied
            // every time.
            if (marjinUst >= 0)
            {
                PageSettings.Margins.Left = marjinSol;
                PageSettings.Margins.Top = marjinUst;
                PageSettings.Margins.Right = marjinSag;
                PageSettings.Margins.Bottom = marjinAlt;
            }

            // setSize runs next and writes its fixed A4 paper size, so these values last only if
            // setSize fails before that point.
            if (en > 0)
            {
                PageSettings.PaperWidth = en;
                PageSettings.PaperHeight = boy;
            }

            setSize();
        }

        /// <summary>
        /// The orientation is re-applied from yatay at the start of every page, both on
        /// PageSettings and on the printer.
        /// </summary>
        private void Dokuman_PageStart(object sender, EventArgs eArgs)
        {
      
            if (yatay)
                this.PageSettings.Orientation = PageOrientation.Landscape;
            else
                this.PageSettings.Orientation = PageOrientation.Portrait;
            this.Document.Printer.Landscape = yatay;


        }
	}
}
