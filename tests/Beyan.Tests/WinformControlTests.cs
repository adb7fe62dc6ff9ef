/*
 * Drives the Winform user controls by calling their private event handlers through TestUi.Cagir,
 * usually hosted on a form from Pencere.Goster, and then checks state, raised events and output.
 * Dialogs that a call opens are handled by callbacks queued beforehand with Pencere.Sirayla. Some
 * tests need a fresh database for the GEN_IL province rows and user permissions. Others use the
 * clipboard, temp files from Pencere.GeciciDosya, or an Excel program found through PATH that
 * writes the opened path to the file named in EXCEL_LOG.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Framework.lib;
using Framework.yetki;
using Winform.lib;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    public class WinformControlTests
    {
        [Fact]
        public void CheckBoxGraphCyclesWhiteGreenRed()
        {
            ucCheckBoxGraph chk = new ucCheckBoxGraph();
            int tik = 0;
            chk.Clicked += delegate { tik++; };
            PictureBox kutu = Pencere.Alan<PictureBox>(chk, "pictureBox1");
            // Each click moves one step: UnChecked, then Ok (green), then red, then back to
            // UnChecked. Clicked is raised every time, so three clicks give 3.
            TestUi.Cagir(chk, "pictureBox1_Click", kutu, EventArgs.Empty);
            Assert.Equal(ucCheckBoxGraph.CHECKSTATE.Ok, chk.CheckedState);
            Assert.Equal(Color.Green, kutu.BackColor);
            TestUi.Cagir(chk, "pictureBox1_Click", kutu, EventArgs.Empty);
            Assert.Equal(Color.Red, kutu.BackColor);
            TestUi.Cagir(chk, "pictureBox1_Click", kutu, EventArgs.Empty);
            Assert.Equal(ucCheckBoxGraph.CHECKSTATE.UnChecked, chk.CheckedState);
            Assert.Equal(3, tik);
        }

        [Fact]
        public void PictureBoxAddsRemovesAndGivesJpegBytes()
        {
            string dosya = Pencere.GeciciDosya(".png");
            // A 20 × 10 PNG is used as the source picture.
            new Bitmap(20, 10).Save(dosya, System.Drawing.Imaging.ImageFormat.Png);
            ucPictureBox pic = new ucPictureBox();
            string olay = "";
            pic.ResimEklendi += delegate { olay += "eklendi "; };
            pic.ResimSilindi += delegate { olay += "silindi"; };

            // Loading a file marks the record for INSERT and keeps the file name.
            pic.ResimYukle(dosya);
            Assert.Equal(ucPictureBox.KAYITDURUMU.INSERT, pic.KayitDurumu);
            Assert.Equal(dosya, pic.FileName);
            byte[] b = pic.Image2Byte(pic.Image);
            // Image2Byte gives JPEG data, which starts with FF D8, and the size survives the round
            // trip.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { b[0], b[1] });
            using (Image geri = Image.FromStream(new MemoryStream(b)))
                Assert.Equal(new Size(20, 10), geri.Size);

            // The delete link clears the image, marks the record for DELETE and raises
            // ResimSilindi after ResimEklendi.
            TestUi.Cagir(pic, "btnSil_LinkClicked", null, null);
            Assert.Null(pic.Image);
            Assert.Equal(ucPictureBox.KAYITDURUMU.DELETE, pic.KayitDurumu);
            Assert.Equal("eklendi silindi", olay);
        }

        [Fact]
        public void MonthYearPicksDaysAcrossTwelveMonths()
        {
            ucMonthYear uc = new ucMonthYear();
            using (Pencere.Goster(uc))
            {
                // The control starts at November 2024, so its twelve months run to October 2025.
                uc.Init(2024, 11);
                int olay = 0;
                uc.ChangeSelectedDate += delegate { olay++; };
                ucMonthViewer kasim = Pencere.Alan<ucMonthViewer>(uc, "ucMonthViewer1");
                DataGridView grid = Pencere.Alan<DataGridView>(kasim, "grid");
                // 1 November 2024 is a Friday: Tuesday the 5th is row 1, column 1.
                Assert.Equal(5, grid.Rows[1].Cells[1].Value);
                // The click is on column 1, row 1, the cell that holds the 5th.
                DataGridViewCellMouseEventArgs tik = new DataGridViewCellMouseEventArgs(1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                TestUi.Cagir(kasim, "grid_CellMouseClick", grid, tik);
                Assert.Equal(new DateTime(2024, 11, 5), uc.SonSeciliKayit.Tarih);
                Assert.Equal(TarihMod.Secili, uc.SonSeciliKayit.Secili);

                // 15 January 2025 is within the twelve months and is selected. 1 January 2026 is
                // not.
                uc.SeciliGunAta(new DateTime(2025, 1, 15));
                uc.SeciliGunAta(new DateTime(2026, 1, 1)); // not shown: ignored
                // The selected days come back in date order.
                Assert.Equal(new ArrayList { new DateTime(2024, 11, 5), new DateTime(2025, 1, 15) }, uc.SeciliGunler());

                // A second pick of the same day lets it go.
                TestUi.Cagir(kasim, "grid_CellMouseClick", grid, tik);
                Assert.Equal(TarihMod.Secilmemis, uc.SonSeciliKayit.Secili);
                Assert.Equal(new ArrayList { new DateTime(2025, 1, 15) }, uc.SeciliGunler());
                // Only the two grid clicks raise ChangeSelectedDate; the SeciliGunAta calls do
                // not.
                Assert.Equal(2, olay);
            }
        }

        [Fact]
        public void LineJoinsFacingSidesOfTwoShapes()
        {
            UcShape a = new UcShape();
            UcShape b = new UcShape();
            // a spans x 10–50 and y 10–50, b spans x 100–140, and both centres sit at y 30.
            a.SetBounds(10, 10, 40, 40);
            b.SetBounds(100, 10, 40, 40);
            PictureBox pb = new PictureBox();
            pb.SetBounds(0, 0, 200, 150);
            pb.Image = new Bitmap(200, 150);
            using (Form f = Pencere.Goster(pb, a, b))
            {
                Line cizgi = new Line(a, b);
                cizgi.PictureBox = pb;
                cizgi.ParentControl = f;
                cizgi.Paint();
                // b is right of a: right side to left side.
                Assert.Equal(new Point(50, 30), cizgi.StartConnectorLocation);
                Assert.Equal(new Point(100, 30), cizgi.EndConnectorLocation);
                Assert.Equal(Color.Black.ToArgb(), ((Bitmap)pb.Image).GetPixel(75, 30).ToArgb());
                Assert.Equal(new Point(75, 30), cizgi.panel.Location);
                Assert.Contains(cizgi.panel, f.Controls.Cast<Control>());

                // b below a: bottom side to top side.
                b.SetBounds(10, 100, 40, 40);
                // No Paint happens in between, so the connector positions follow the shapes'
                // current bounds: a's bottom midpoint (30, 50) and b's top midpoint (30, 100).
                Assert.Equal(new Point(30, 50), cizgi.StartConnectorLocation);
                Assert.Equal(new Point(30, 100), cizgi.EndConnectorLocation);
            }
        }

        /// <summary>
        /// Three provinces with int codes 6, 35 and 16.
        /// </summary>
        static dataTable Liste()
        {
            dataTable dt = new dataTable();
            dt.Columns.Add("AD");
            dt.Columns.Add("KOD", typeof(int));
            dt.Rows.Add("Ankara", 6);
            dt.Rows.Add("İzmir", 35);
            dt.Rows.Add("Bursa", 16);
            return dt;
        }

        [Fact]
        public void CheckListBuildsInAndNotInCriteria()
        {
            ucCheckList chl = new ucCheckList();
            using (Form f = Pencere.Goster(chl))
            {
                chl.InFieldName = "IL_KOD";
                // Value column second: the checked rows give their KOD.
                chl.DataBind(Liste(), "KOD", "AD");
                // The third argument picks the list: 1 is the include list, and 2, once
                // DoubleChekList is on, is the exclude list.
                chl.SetValue(0, true, 1);
                chl.SetValue(2, true, 1);
                Assert.Equal("IL_KOD IN (6, 16)", chl.GetWhereSql());

                chl.DoubleChekList = true;
                chl.DataBind(Liste(), "KOD", "AD");
                chl.SetValue(0, true, 1);
                chl.SetValue(1, true, 2);
                Assert.Equal("IL_KOD IN (6) AND IL_KOD NOT IN (35)", chl.GetWhereSql());
                // The criterion text is the included codes, a dash, then the excluded codes.
                Assert.Equal("6-35", chl.GetKriter());
                // The same record can't be in both lists.
                chl.SetValue(0, true, 2);
                Assert.False(chl.GetValue(0, 1));
                Assert.Equal("", chl.GetDahilIDler());

                chl = new ucCheckList();
                chl.InFieldName = "IL_KOD";
                f.Controls.Add(chl);
                chl.LoadDataFromEnum(typeof(ucCheckBoxGraph.CHECKSTATE));
                chl.SelectAll(1);
                // The enum has the values 0, 1 and 2, and SelectAll(1) includes all of them.
                Assert.Equal("IL_KOD IN (0, 1, 2)", chl.GetWhereSql());
            }
        }

        static ucGrid Doldur(Form f, DataTable dt)
        {
            ucGrid g = new ucGrid();
            g.Dock = DockStyle.Fill;
            f.Controls.Add(g);
            // Without this the grid would show an empty new row at the end. DoEvents lets the
            // binding finish before the caller reads cells.
            g.grid.AllowUserToAddRows = false;
            g.RefreshGrid(dt);
            Application.DoEvents();
            return g;
        }

        static DataTable Tutarlar()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("TUR");
            dt.Columns.Add("TUTAR", typeof(decimal));
            dt.Rows.Add(1, "A", 10.5m);
            dt.Rows.Add(2, "B", 4m);
            dt.Rows.Add(3, "A", 20m);
            return dt;
        }

        [Fact]
        public void GridTotalsLeaveOutRowsMarkedDeleted()
        {
            using (Form f = Pencere.Goster())
            {
                ucGrid g = Doldur(f, Tutarlar());
                // 10.5 + 4 + 20 = 34.5.
                Assert.Equal(34.5m, g.GetToplam("TUTAR"));
                // Marking row 2 as deleted leaves 10.5 + 4 = 14.5. The TUR = "A" total is 10.5,
                // and Search no longer finds ID 3.
                g.SilIsaretleKaldir(2);
                Assert.True(g.SilinmisSatir(2));
                Assert.Equal(14.5m, g.GetToplam("TUTAR"));
                Assert.Equal(10.5m, g.GetToplam("TUTAR", "TUR", "A"));
                Assert.Equal(-1, g.Search("ID", "3"));
                // A second mark takes it back.
                g.SilIsaretleKaldir(2);
                Assert.False(g.SilinmisSatir(2));
                // After the mark is taken back, the A total is 10.5 + 20 = 30.5.
                Assert.Equal(30.5m, g.GetToplam("TUTAR", "TUR", "A"));
            }
        }

        [Fact]
        public void GridTreeModeOpensAndClosesNodes()
        {
            using (Form f = Pencere.Goster())
            {
                ucGrid g = new ucGrid();
                f.Controls.Add(g);
                g.grid.AllowUserToAddRows = false;
                // Column 1, ISARET, holds the node marker that the click below targets.
                foreach (string k in new[] { "ID", "ISARET", "SEVIYE", "AD" }) g.grid.Columns.Add(k, k);
                g.TreeMod = true;
                // ChildEkle(-1) adds a root. Each call returns the new row's index, and a child
                // goes directly under its parent's branch, which gives 0 to 3 here.
                int kok = g.ChildEkle(-1);
                int alt = g.ChildEkle(kok);
                int torun = g.ChildEkle(alt);
                int kok2 = g.ChildEkle(-1);
                Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { kok, alt, torun, kok2 });
                Assert.Equal(2, g.Seviye(torun));
                Assert.Equal(ucGrid.NODE_ACIK.ACIK, g.NodeDurum(kok));
                Assert.Equal(ucGrid.NODE_ACIK.ALTNODEYOK, g.NodeDurum(kok2));
                // With true, ChildlariGetir returns every descendant row of the root: the child
                // and the grandchild.
                Assert.Equal(new ArrayList { 1, 2 }, g.ChildlariGetir(kok, true));

                // A click on the marker column of the first node closes it, a second opens it.
                g.grid.CurrentCell = g.grid.Rows[kok2].Cells[3];
                TestUi.Cagir(g, "grid_CellClick", g.grid, new DataGridViewCellEventArgs(1, kok));
                Assert.Equal(ucGrid.NODE_ACIK.KAPALI, g.NodeDurum(kok));
                Assert.False(g.Rows[alt].Visible || g.Rows[torun].Visible);
                TestUi.Cagir(g, "grid_CellClick", g.grid, new DataGridViewCellEventArgs(1, kok));
                Assert.True(g.Rows[alt].Visible && g.Rows[torun].Visible);
                // After opening, the level-2 row is expected to have this light grey background.
                Assert.Equal(Color.FromArgb(225, 225, 225), g.Rows[torun].DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void GridComboAndIconColumns()
        {
            using (Form f = Pencere.Goster())
            {
                ucGrid g = Doldur(f, Tutarlar());
                dataTable secenek = new dataTable();
                secenek.Columns.Add("ID");
                secenek.Columns.Add("AD");
                secenek.Rows.Add("1", "Nakit");
                secenek.Rows.Add("2", "Kredi");
                dataTable kayitli = new dataTable();
                kayitli.Columns.Add("ODEME");
                kayitli.Rows.Add("Kredi");
                kayitli.Rows.Add("");
                kayitli.Rows.Add("Nakit@1");
                // Row values are matched to options by name. The new column is inserted right
                // after TUR, at index 2.
                g.InsertComboColumn("ODEME", secenek, "ID", "AD", "TUR", kayitli, "ODEME");
                Application.DoEvents();

                DataGridViewComboBoxColumn c = (DataGridViewComboBoxColumn)g.Columns[2];
                Assert.Equal("ODEME", c.Name);
                // The first item is empty. Each option shows its name padded with spaces, then @
                // and its ID.
                Assert.Equal(new object[] { "", "Nakit          @1", "Kredi          @2" }, new ArrayList(c.Items).ToArray());
                // A stored "Nakit@1" reads back as "Nakit", and an empty value stays empty.
                Assert.Equal(new[] { "Kredi", "", "Nakit" }, new[] { g.GetValue(0, "ODEME"), g.GetValue(1, "ODEME"), g.GetValue(2, "ODEME") });

                g.CreateGraphicsColumn("DURUM", "Durum", "blank.ico");
                DataGridViewImageColumn ic = (DataGridViewImageColumn)g.Columns["DURUM"];
                Assert.Equal("Durum", ic.HeaderText);
                // The image column holds a 16 × 16 icon.
                Assert.Equal(new Size(16, 16), ic.Image.Size);
            }
        }

        [Fact]
        public void GridPrintPreviewPagesAllVisibleRows()
        {
            DataTable dt = Tutarlar();
            // Adds IDs 4 to 100, for 100 rows in all.
            for (int i = 4; i <= 100; i++) dt.Rows.Add(i, "C", i);
            using (Form f = Pencere.Goster())
            {
                ucGrid g = Doldur(f, dt);
                int sayfa = 0, sayfa2 = 0;
                // The callback runs on the preview dialog that PrintPreview opens. It prints into
                // a PreviewPrintController twice and closes the dialog, so PrintPreview returns.
                Pencere.Sirayla(p =>
                {
                    PrintDocument doc = ((PrintPreviewDialog)p).Document;
                    PreviewPrintController pc = new PreviewPrintController();
                    doc.PrintController = pc;
                    doc.Print();
                    sayfa = pc.GetPreviewPageInfo().Length;
                    // Hidden rows take no room.
                    for (int i = 10; i < 100; i++) g.Rows[i].Visible = false;
                    doc.Print();
                    sayfa2 = pc.GetPreviewPageInfo().Length;
                    p.Close();
                });
                g.PrintPreview();
                // 100 rows take 3 pages. With rows 10–99 hidden, the remaining 10 rows fit on 1
                // page.
                Assert.Equal(3, sayfa);
                Assert.Equal(1, sayfa2);
            }
        }

        [Fact]
        public void CtrlEExportsTheGridToExcelForPermittedUsers()
        {
            TestDb.YeniDB();
            User admin = new User();
            admin.FindByName("admin");
            // The admin user must be current because the permission check below is made for this
            // user.
            User.CurrentUser = admin;
            string log = Pencere.GeciciDosya(".log");
            Environment.SetEnvironmentVariable("EXCEL_LOG", log);
            string path = Environment.GetEnvironmentVariable("PATH");
            string araclar = Path.Combine(TestDb.RepoKoku, "stubs", "tools");
            // The tools folder is put in front of PATH with the Unix ':' separator, and only once,
            // however many tests run in this process.
            if (!path.StartsWith(araclar)) Environment.SetEnvironmentVariable("PATH", araclar + ":" + path);
            string csv = Pencere.GeciciDosya(".csv");
            using (Form f = Pencere.Goster())
            {
                ucGrid g = Doldur(f, Tutarlar());
                g.Header = "Tutarlar";
                // TUR is hidden, and the export is expected to leave it out.
                g.ColumnVisible("TUR", false);
                KeyEventArgs ctrlE = new KeyEventArgs(Keys.Control | Keys.E);
                // Without the SYS_EXCEL permission nothing happens.
                TestUi.Cagir(g, "dataGridView1_KeyUp", g.grid, ctrlE);
                // After this grant, Ctrl+E exports, and the queued callback answers the save
                // dialog with the csv path.
                Yetkilendirme.YetkiKaydet(admin.ID, 0, 1, YETKI_TIPI.OKU, YETKI_DURUMU.USER_GRANTED);
                Pencere.Sirayla(Pencere.DosyaKaydet(csv));
                TestUi.Cagir(g, "dataGridView1_KeyUp", g.grid, ctrlE);
            }
            string[] satirlar = File.ReadAllLines(csv, System.Text.Encoding.Default);
            Assert.Equal(new[] { "\"Tutarlar\";", "\"ID\";\"TUTAR\";", "\"1\";\"10.5\";" }, new[] { satirlar[0], satirlar[1], satirlar[2] });
            // The lines are the title, the column names and the 3 rows, with 10.5 written using a
            // dot.
            Assert.Equal(5, satirlar.Length);
            // The Excel program is started separately, so the test waits up to 5 seconds for it to
            // write the opened file's path to the log.
            for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(csv, File.ReadAllText(log).Trim());
        }

        [Fact]
        public void SearchBoxFindsByCodeByIdAndThroughTheSearchDialog()
        {
            TestDb.YeniDB();
            ucSearchBox sb = new ucSearchBox();
            using (Form f = Pencere.Goster(sb))
            {
                sb.LabelText = "İl Kodu";
                sb.Label2Text = "İl";
                sb.WhereSql = "";
                sb.FromSql = "GEN_IL";
                sb.IDFieldName = "IL_ID";
                sb.KodFieldName = "IL_KOD";
                sb.AciklamaFieldName = "IL_AD";
                int olay = 0;
                sb.AfterRefresh += delegate { olay++; };

                // Oku looks up by code 35. Refresh looks up by ID, and ID 6 shows its code as
                // "06". Each of the two raises AfterRefresh.
                sb.Kod = "35";
                sb.Oku();
                Assert.Equal(new[] { "35", "İzmir" }, new[] { sb.KayitID, sb.Aciklama });
                sb.Refresh("6");
                Assert.Equal(new[] { "06", "Ankara" }, new[] { sb.Kod, sb.Aciklama });
                Assert.Equal(2, olay);
                int yok = 0;
                sb.AfterNoRecord += delegate { yok++; };
                // An unknown ID clears both fields and raises AfterNoRecord once.
                sb.Refresh("999");
                Assert.Equal(new[] { "", "" }, new[] { sb.Kod, sb.Aciklama });
                Assert.Equal(1, yok);
                sb.AdEnabled = true;
                Assert.True(sb.AdEnabled);

                // The search dialog: a name criterion, search, pick the first row.
                Pencere.Sirayla(d =>
                {
                    Winform.forms.FrmSearch s = (Winform.forms.FrmSearch)d;
                    ((ucTextBox)s.TblSearch.Controls["ctrl_2_1"]).Text = "Burs";
                    Pencere.Tikla(d, "Ara");
                    Pencere.Tikla(d, "Seç");
                });
                TestUi.Cagir(sb, "btnAra_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "16", "16", "Bursa" }, new[] { sb.KayitID, sb.Kod, sb.Aciklama });
                Assert.Equal(3, olay);

                // Without a code: id and name only.
                sb.Tipi = ARAMATIPI.ID_AD;
                sb.KodFieldName = "";
                Pencere.Sirayla(d =>
                {
                    ((ucTextBox)((Winform.forms.FrmSearch)d).TblSearch.Controls["ctrl_1_1"]).Text = "Kon";
                    Pencere.Tikla(d, "Ara");
                    Pencere.Tikla(d, "Seç");
                });
                TestUi.Cagir(sb, "btnAra_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "42", "Konya" }, new[] { sb.KayitID, sb.Aciklama });
            }
        }

        [Fact]
        public void CheckListFromSqlKeepsCriteriaAsText()
        {
            TestDb.YeniDB();
            ucCheckList chl = new ucCheckList();
            using (Pencere.Goster(chl))
            {
                chl.DoubleChekList = true;
                chl.InFieldName = "IL_ID";
                chl.Sql.Select = "IL_ID, IL_AD";
                chl.Sql.From = "GEN_IL";
                // IL_ID <= 5 loads five provinces, and item 1 is Adıyaman.
                chl.Sql.Where = "IL_ID <= 5";
                chl.DataBind();
                Assert.Equal("Adıyaman", chl.CheckList1.GetItemText(chl.CheckList1.Items[1]));
                // IDs before the dash are included and IDs after it are excluded.
                WinUtil.SetControlValue(chl, "1,3-5");
                Assert.Equal("IL_ID IN (1, 3) AND IL_ID NOT IN (5)", chl.GetWhereSql());
                // The value is read back with ", " between IDs, and an empty value clears both
                // lists.
                Assert.Equal("1, 3-5", new WinUtil().getControlValue(chl));
                WinUtil.SetControlValue(chl, "");
                Assert.Equal("", chl.GetKriter());
            }
        }

        [Fact]
        public void PasteFromExcelGivesRowsAndColumns()
        {
            Clipboard.SetText("Ad\tTutar\r\nAli\t12,5\r\nVeli\t\r\n");
            string metin = WinUtil.ClipBoardOku(false);
            // With true, each tab becomes ',' and each line end becomes ';'.
            Assert.Equal("Ad,Tutar;Ali,12,5;Veli,;", WinUtil.ClipBoardOku(true));
            DataTable dt = WinUtil.Excel2Dataset(metin).Tables[0];
            // The columns are named A1 and A2, and the header line stays as data, so 3 rows are
            // read with the text left unconverted.
            Assert.Equal(new[] { "A1", "A2" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("12,5", dt.Rows[1][1]);
            Assert.Equal("Veli", dt.Rows[2][0]);
        }

        [Fact]
        public void ClassToFormAndBack()
        {
            ucTextBox eposta = new ucTextBox();
            eposta.DataField = "PASS_EPOSTA";
            ucTextBox kisi = new ucTextBox();
            kisi.DataField = "PASS_KISI_ID";
            ucTextBox sifreli = new ucTextBox();
            sifreli.ClassField = "Sifreli";
            using (Form f = Pencere.Goster(eposta, kisi, sifreli))
            {
                Password p = new Password();
                p.Eposta = "ali@ornek.com";
                p.KisiId = 42;
                p.Sifreli = "E";
                // Controls are matched by DataField, a column name, or by ClassField, a property
                // name.
                WinUtil.Class2Form(p, f);
                Assert.Equal(new[] { "ali@ornek.com", "42", "E" }, new[] { eposta.ValueData, kisi.ValueData, sifreli.ValueData });

                kisi.ValueData = "7";
                eposta.ValueData = "veli@ornek.com";
                Password q = new Password();
                // Reading back turns the "7" text into the int KisiId.
                WinUtil.Form2Class(f, q);
                Assert.Equal(7, q.KisiId);
                Assert.Equal("veli@ornek.com", q.Eposta);
                Assert.Equal("E", q.Sifreli);
            }
        }

        [Fact]
        public void SaveAsCopiesTheFileWhereTheUserSays()
        {
            string kaynak = Pencere.GeciciDosya(".txt");
            File.WriteAllText(kaynak, "beyanname");
            string hedef = Pencere.GeciciDosya(".txt");
            // The first callback answers the save dialog with hedef. The second closes the next
            // window that SaveAs opens.
            Pencere.Sirayla(Pencere.DosyaKaydet(hedef), m => m.Close());
            WinUtil.SaveAs(kaynak);
            Assert.Equal("beyanname", File.ReadAllText(hedef));
        }
    }
}
