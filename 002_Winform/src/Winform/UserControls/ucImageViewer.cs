using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Winform.UserControls
{
	/// <summary>
	/// Shows one picture or several pages (AddImage + ShowMultiPage) with Kaydet / Vazgeç.
	/// Kaydet leaves the shown page's file in ImagePath: the file it was read from, or a new file in
	/// the temp folder for a picture given as an Image or a handle.
	/// </summary>
	public class ucImageViewer : UserControl
	{
		public event EventHandler SaveClick;
		public event EventHandler CancelClick;

		private PictureBox pic;
		private Panel pnlAlt;
		private Button btnOnceki;
		private Button btnSonraki;
		private Label lblSayfa;
		private Button btnKaydet;
		private Button btnVazgec;
		private ArrayList sayfalar = new ArrayList();
		private ArrayList dosyalar = new ArrayList();
		private int sayfa;
		private string imagePath;

		public ucImageViewer()
		{
			pic = new PictureBox();
			pnlAlt = new Panel();
			btnOnceki = new Button();
			btnSonraki = new Button();
			lblSayfa = new Label();
			btnKaydet = new Button();
			btnVazgec = new Button();

			pic.Dock = DockStyle.Fill;
			pic.SizeMode = PictureBoxSizeMode.Zoom;
			pnlAlt.Dock = DockStyle.Bottom;
			pnlAlt.Height = 32;
			btnOnceki.Text = "<";
			btnOnceki.SetBounds(4, 4, 30, 23);
			btnOnceki.Click += new EventHandler(btnOnceki_Click);
			lblSayfa.SetBounds(38, 8, 60, 20);
			lblSayfa.TextAlign = ContentAlignment.TopCenter;
			btnSonraki.Text = ">";
			btnSonraki.SetBounds(102, 4, 30, 23);
			btnSonraki.Click += new EventHandler(btnSonraki_Click);
			btnKaydet.Text = "Kaydet";
			btnKaydet.SetBounds(150, 4, 75, 23);
			btnKaydet.Click += new EventHandler(btnKaydet_Click);
			btnVazgec.Text = "Vazgeç";
			btnVazgec.SetBounds(231, 4, 75, 23);
			btnVazgec.Click += new EventHandler(btnVazgec_Click);
			pnlAlt.Controls.AddRange(new Control[] { btnOnceki, lblSayfa, btnSonraki, btnKaydet, btnVazgec });
			Controls.Add(pic);
			Controls.Add(pnlAlt);
			sayfaGoster(false);
		}

		public string ImagePath
		{
			get { return imagePath; }
			set { imagePath = value; }
		}

		// A bitmap handle (HBITMAP), e.g. a scanned page.
		public void LoadPicture(IntPtr img)
		{
			LoadPicture(Image.FromHbitmap(img));
		}

		public void LoadPicture(Image img)
		{
			temizle();
			ekle(img, null);
			goster(0);
		}

		// Read through a copy in memory so the file stays free.
		public void LoadPicture(string path)
		{
			temizle();
			ekle(Image.FromStream(new MemoryStream(File.ReadAllBytes(path))), path);
			imagePath = path;
			goster(0);
		}

		public void AddImage(Image img)
		{
			ekle(img, null);
		}

		// Shows the first page with page buttons when there is more than one.
		public void ShowMultiPage()
		{
			sayfaGoster(sayfalar.Count > 1);
			goster(0);
		}

		private void temizle()
		{
			sayfalar.Clear();
			dosyalar.Clear();
			imagePath = null;
			sayfaGoster(false);
		}

		private void ekle(Image img, string path)
		{
			sayfalar.Add(img);
			dosyalar.Add(path);
		}

		private void sayfaGoster(bool goster)
		{
			btnOnceki.Visible = btnSonraki.Visible = lblSayfa.Visible = goster;
		}

		private void goster(int i)
		{
			if (i < 0 || i >= sayfalar.Count) return;
			sayfa = i;
			pic.Image = (Image)sayfalar[i];
			lblSayfa.Text = (i + 1) + " / " + sayfalar.Count;
		}

		private void btnOnceki_Click(object sender, EventArgs e)
		{
			goster(sayfa - 1);
		}

		private void btnSonraki_Click(object sender, EventArgs e)
		{
			goster(sayfa + 1);
		}

		private void btnKaydet_Click(object sender, EventArgs e)
		{
			if (sayfalar.Count == 0) return;
			string path = (string)dosyalar[sayfa];
			if (path == null)
			{
				path = Path.Combine(Path.GetTempPath(), "resim_" + Guid.NewGuid().ToString("N") + ".png");
				((Image)sayfalar[sayfa]).Save(path, ImageFormat.Png);
				dosyalar[sayfa] = path;
			}
			imagePath = path;
			if (SaveClick != null) SaveClick(this, e);
		}

		private void btnVazgec_Click(object sender, EventArgs e)
		{
			if (CancelClick != null) CancelClick(this, e);
		}
	}
}
