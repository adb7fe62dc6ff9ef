/*
 * Checks the report layer against a test database and simulated dialogs. It covers the Dokuman
 * letter report, which prints one letter per DataTable row with body text, an image and an
 * optional SQL table, and its export to Excel. It also covers the RaporTool criteria-SQL builders,
 * tray matching in Tepsi, spooling in RawPrinterHelper, and saving, loading and deleting report
 * criteria in RaporKriterWin. Dialogs that open during a call are answered by the actions passed
 * to Pencere.Sirayla around that call. Messages the code shows are collected by TestUi.Mesajlar
 * and compared as a list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataDynamics.ActiveReports.Document;
using Framework.lib;
using Framework.pencere;
using Winform.forms;
using Winform.lib;
using Winform.Lib;
using Winform.rapor;
using Winform.UserControls;
using Xunit;

namespace Beyan.Tests
{
    public class RaporTests
    {
        /// <summary>
        /// Returns a window action that treats the form as an FrmInputBox, types the given text and
        /// presses its accept button; with "" it submits an empty name, which SaveKriter must
        /// reject.
        /// </summary>
        private static Action<Form> Yaz(string metin)
        {
            return f => { ((FrmInputBox)f).txtInput.Text = metin; ((Button)f.AcceptButton).PerformClick(); };
        }

        /// <summary>
        /// Flattens the items of every rendered page and keeps those whose control name matches, in
        /// page order, so index i is the copy printed for the i-th data row.
        /// </summary>
        private static List<PageItem> Ogeler(DataDynamics.ActiveReports.ActiveReport rpt, string ad)
        {
            return rpt.Document.Pages.SelectMany(p => p.Items).Where(i => i.Name == ad).ToList();
        }

        [Fact]
        public void DokumanHerSatirIcinMektupBasar()
        {
            TestDb.YeniDB();
            // A unique temporary name keeps parallel or repeated runs apart; the 4x4 bitmap only
            // has to exist so the first row's image loads.
            string resim = Path.Combine(Path.GetTempPath(), "dokuman_" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(4, 4)) b.Save(resim);
            DataTable dt = new DataTable();
            dt.Columns.Add("mesaj");
            dt.Columns.Add("fileName");
            dt.Columns.Add("tabloSql");
            // Three rows: a full letter with HTML body, real image and table SQL; a row with every
            // field empty; and a row whose image path does not exist.
            dt.Rows.Add("<p>Sayın <b>Ali</b></p>", resim, "SELECT 1 AS NO, 'Kira' AS KALEM, 1500 AS TUTAR");
            dt.Rows.Add("", "", "");
            dt.Rows.Add("", "/yok/imza.png", "");

            // The third argument picks orientation (false gives Portrait here, true gives
            // Landscape below), and the second is the body used when a row's mesaj is empty.
            Dokuman rpt = new Dokuman(true, "Genel duyuru", false, 20, 25, 25, 20, 0, 0);
            rpt.DataSource = dt;
            // Only the row with a missing file reports anything; the row with an empty path is
            // skipped silently, so exactly one message is expected.
            Assert.Equal(new[] { "/yok/imza.png resim dosyası bulunamadı" }, TestUi.Mesajlar(rpt.Run));

            List<PageItem> govde = Ogeler(rpt, "rtb");
            Assert.Equal("<p>Sayın <b>Ali</b></p>", govde[0].Html);
            // The second row had an empty mesaj, so its body falls back to the constructor text.
            Assert.Equal("Genel duyuru", govde[1].Html);
            List<PageItem> resimler = Ogeler(rpt, "Picture1");
            Assert.NotNull(resimler[0].Image);
            // Both an empty path and a missing file leave the picture empty rather than stopping
            // the run.
            Assert.Null(resimler[1].Image);
            Assert.Null(resimler[2].Image);
            // The table of the first letter only: the second has no tabloSql.
            List<PageItem> tablo = Ogeler(rpt, "rtfListe");
            Assert.Single(tablo);
            // The SQL result is rendered as text with the values of a row separated by tabs.
            Assert.Contains("Kira\t1500", tablo[0].Text);
            // Margins are given in millimetres and stored in inches: 25 / 25.4 ≈ 0.984, compared
            // to three decimals.
            Assert.Equal(25 / 25.4f, rpt.PageSettings.Margins.Left, 3);
            Assert.Equal(PageOrientation.Portrait, rpt.PageSettings.Orientation);

            // An RTF body gets its Turkish letters escaped for the report.
            Dokuman rtf = new Dokuman(false, @"{\rtf1\ansi Çalışma İzni Şubat\par}", true, 0, 0, 0, 0, 0, 0);
            // No DataSource is set, so the body comes straight from the constructor text.
            rtf.Run();
            // The plain text equals the input letters, so the RTF control words are dropped and
            // the Turkish letters survive the escaping.
            Assert.Equal("Çalışma İzni Şubat", Ogeler(rtf, "rtb")[0].Text);
            Assert.Equal(PageOrientation.Landscape, rtf.PageSettings.Orientation);
        }

        [Fact]
        public void SaveToExcelRaporuDosyayaYazar()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("mesaj");
            dt.Rows.Add("Sayın Ali Yılmaz");
            dt.Rows.Add("Sayın Ayşe Kaya");
            Dokuman rpt = new Dokuman(true, "", false, 0, 0, 0, 0, 0, 0);
            rpt.DataSource = dt;
            rpt.Run();

            // Pencere.DosyaKaydet answers the save dialog with this path, and SaveToExcel returns
            // a message naming the path it wrote.
            string dosya = Path.Combine(Path.GetTempPath(), "rapor_" + Guid.NewGuid().ToString("N") + ".xls");
            string sonuc;
            using (Pencere.Sirayla(Pencere.DosyaKaydet(dosya)))
                sonuc = Winform.rapor.ActiveReport.SaveToExcel(rpt);

            Assert.Equal("İşlem sona erdi. Dosya " + dosya + " adıyla kaydedildi.", sonuc);
            string xml = File.ReadAllText(dosya);
            // The namespace shows the file is XML Spreadsheet markup, not a binary workbook,
            // despite the .xls extension.
            Assert.Contains("urn:schemas-microsoft-com:office:spreadsheet", xml);
            // Rows must keep the DataTable order in the exported sheet.
            Assert.True(xml.IndexOf("Sayın Ali Yılmaz") < xml.IndexOf("Sayın Ayşe Kaya"));
        }

        [Fact]
        public void RaporToolKriterSqlleri()
        {
            ucComboBox drp = new ucComboBox();
            // With false the combo offers empty, present and absent at indexes 0, 1 and 2; index 0
            // gives "", meaning no criterion.
            RaporTool.drpDoldurOlanOlmayan(drp, false);
            Assert.Equal("", RaporTool.drpOlanOlmayan(drp, "F", ""));
            drp.SelectedIndex = 1;
            Assert.Equal("F IS NOT NULL", RaporTool.drpOlanOlmayan(drp, "F", ""));
            // A non-empty subquery replaces the field test with EXISTS around it, with a leading
            // space so it can be appended to a WHERE clause.
            Assert.Equal(" EXISTS(SELECT 1)", RaporTool.drpOlanOlmayan(drp, "F", "SELECT 1"));
            drp.SelectedIndex = 2;
            Assert.Equal(" NOT EXISTS(SELECT 1)", RaporTool.drpOlanOlmayan(drp, "F", "SELECT 1"));
            // drpValueden gives only the field test and ignores any subquery.
            Assert.Equal("F IS NULL", RaporTool.drpValueden(drp, "F"));

            ucComboBox drp01 = new ucComboBox();
            // With true the combo carries values, so index 1 yields a comparison with value 1.
            RaporTool.drpDoldurOlanOlmayan(drp01, true);
            Assert.Equal("", RaporTool.droptanSqlOlustur(drp01, "F"));
            drp01.SelectedIndex = 1;
            Assert.Equal("F = 1", RaporTool.drpValueden(drp01, "F"));
            // drpValueden writes the value unquoted, while droptanSqlOlustur quotes it as a string
            // with no spaces.
            Assert.Equal("F='1'", RaporTool.droptanSqlOlustur(drp01, "F"));

            DateTime t1 = new DateTime(2024, 1, 31), t2 = new DateTime(2024, 12, 31, 10, 5, 0);
            // DateTime.MinValue counts as "not entered"; with neither date set no condition is
            // built.
            Assert.Equal("", RaporTool.datetenSqlOlustur(DateTime.MinValue, DateTime.MinValue, "T", "", true));
            // Only an end date gives an upper bound that keeps the time part, formatted
            // month/day/year with a 24-hour clock.
            Assert.Equal("T<='12/31/2024 10:05:00'", RaporTool.datetenSqlOlustur(DateTime.MinValue, t2, "T", "", true));
            // With only a start date and the last argument true, the result is an equality, not a
            // lower bound.
            Assert.Equal("T='01/31/2024 00:00:00'", RaporTool.datetenSqlOlustur(t1, DateTime.MinValue, "T", "", true));
            // With a subquery, each bound is appended as " AND " plus the field truncated to
            // midnight by DATEADD/DATEDIFF, and the whole is wrapped in EXISTS.
            Assert.Equal(" EXISTS(SELECT 1 WHERE 1=1 AND  DATEADD(d, 0, DATEDIFF(d, 0, T)) >='01/31/2024 00:00:00' AND  DATEADD(d, 0, DATEDIFF(d, 0, T)) <='12/31/2024 10:05:00')",
                RaporTool.datetenSqlOlustur(t1, t2, "T", "SELECT 1 WHERE 1=1", false));

            ucTextBox a = new ucTextBox(), b = new ucTextBox();
            // Two empty boxes give no condition.
            Assert.Equal("", RaporTool.texttenSqlOlustur(a, b, "AD"));
            a.ValueData = "O'Neil";
            // A single quote in the value is doubled, and one filled box gives an equality.
            Assert.Equal("AD='O''Neil'", RaporTool.texttenSqlOlustur(a, b, "AD"));
            b.ValueData = "Z";
            // Filling the second box turns the equality into an inclusive range.
            Assert.Equal("AD>='O''Neil' AND AD<='Z'", RaporTool.texttenSqlOlustur(a, b, "AD"));

            ucMasked gun = new ucMasked();
            gun.maskedType = ucMasked.enumMaskedType.other;
            gun.Mask = "0000";
            gun.ValueData = "0503";
            // The four-digit mask is read as day then month: "0503" gives day 5 and month 3, with
            // leading zeros dropped.
            Assert.Equal(" DAY(D)=5 AND MONTH(D)=3", RaporTool.DogumGunu(gun, "D"));

            // Only controls bound to a field are emptied.
            DataDynamics.ActiveReports.Detail d = new DataDynamics.ActiveReports.Detail();
            DataDynamics.ActiveReports.Label baslik = new DataDynamics.ActiveReports.Label();
            DataDynamics.ActiveReports.TextBox ad = new DataDynamics.ActiveReports.TextBox();
            baslik.Text = "Liste";
            ad.Text = "Ali";
            ad.DataField = "AD";
            d.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] { baslik, ad });
            // The label has no DataField, so it keeps its text; the bound TextBox is emptied.
            RaporTool.TumSahalariBosalt(d.Controls);
            Assert.Equal("Liste", baslik.Text);
            Assert.Equal("", ad.Text);
        }

        [Fact]
        public void TepsiAdiylaSecilir()
        {
            // A request matches a source when both carry the same number, here 2, regardless of
            // the words around it.
            Assert.True(Tepsi.TepsiBul("Tepsi 2", "Tray 2"));
            Assert.False(Tepsi.TepsiBul("Tepsi 1", "Tray 2"));
            // A manual source needs a manual request; a source without a digit never matches.
            Assert.False(Tepsi.TepsiBul("Tepsi 1", "Manual Feed 1"));
            Assert.True(Tepsi.TepsiBul("Elle besleme 1", "Manual Feed 1"));
            Assert.False(Tepsi.TepsiBul("Tepsi", "Auto Select"));
            // A null request never matches.
            Assert.False(Tepsi.TepsiBul(null, "Tray 1"));

            // On a report, with the trays of the machine's printer (CUPS; its PDF queue has none, so
            // the test gives it two): the first match goes to the report and the print document.
            Dokuman rpt = new Dokuman(true, "", false, 0, 0, 0, 0, 0, 0);
            // Uses the machine's default printer name; its tray list on the report is filled by
            // the test, so the result does not depend on the printer.
            string yazici = new PrinterSettings().PrinterName;
            rpt.Document.Printer.PrinterName = yazici;
            rpt.Document.Printer.PrinterSettings.PaperSources.Add(new PaperSource { SourceName = "Manual Feed 1", RawKind = 4 });
            rpt.Document.Printer.PrinterSettings.PaperSources.Add(new PaperSource { SourceName = "Tray 1", RawKind = 257 });
            // "Tepsi 1" skips the manual source and takes "Tray 1", which is copied to the
            // report's page settings as name and kind and to the print document's default page
            // settings.
            Assert.True(Tepsi.SetPrinterTepsi(yazici, "Tepsi 1", rpt));
            Assert.Equal("Tray 1", rpt.PageSettings.PaperSourceName);
            Assert.Equal((PaperSourceKind)257, rpt.PageSettings.PaperSource);
            Assert.Equal("Tray 1", rpt.Document.Printer.DefaultPageSettings.PaperSource.SourceName);
            // No source carries 3, so nothing is set and false is returned.
            Assert.False(Tepsi.SetPrinterTepsi(yazici, "Tepsi 3", rpt));
        }

        [Fact]
        public void RawPrinterHelperIsiSpoolDosyasinaYazar()
        {
            string klasor = Path.Combine(Path.GetTempPath(), "spool_" + Guid.NewGuid().ToString("N"));
            // BEYAN_SPOOL sends raw jobs to files in a temporary folder; it is cleared in finally
            // so later tests print normally.
            Environment.SetEnvironmentVariable("BEYAN_SPOOL", klasor);
            try
            {
                Assert.True(RawPrinterHelper.SendStringToPrinter("Muhasebe HP", "^XA^FDBeyan^XZ", "Etiket 1"));
                // The spool file name joins printer and job names with spaces turned into
                // underscores, then a counter, here 1: "Muhasebe HP" and "Etiket 1" give
                // Muhasebe_HP-Etiket_1-1.prn.
                Assert.Equal("^XA^FDBeyan^XZ", File.ReadAllText(Path.Combine(klasor, "Muhasebe_HP-Etiket_1-1.prn")));
                // An empty printer name reports one error message instead of writing a file.
                Assert.Equal(new[] { "Printer yazma hatası :1801, Hatalı yazıcı ismi." },
                    TestUi.Mesajlar(() => RawPrinterHelper.SendStringToPrinter("", "x", "Etiket 2")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BEYAN_SPOOL", null);
            }
        }

        [Fact]
        public void RaporKriterKaydedilirYuklenirSilinir()
        {
            TestDb.YeniDB();
            Form frm = new Form();
            frm.Name = "FrmRaporTest";
            ucTextBox txtAd = new ucTextBox();
            txtAd.Name = "txtAd";
            ucComboBox drpTur = new ucComboBox();
            drpTur.Name = "drpTur";
            drpTur.AddItem(-999, "Hepsi");
            drpTur.AddItem("1", "Gelir");
            drpTur.AddItem("2", "Gider");
            ucCheckBox chkAktif = new ucCheckBox();
            chkAktif.Name = "chkAktif";
            ucGrid grd = new ucGrid();
            frm.Controls.AddRange(new Control[] { txtAd, drpTur, chkAktif, grd });
            // The form is shown before criteria are saved or loaded and closed at the end.
            frm.Show();
            DataTable sahalar = new DataTable();
            sahalar.Columns.Add("ID", typeof(int));
            sahalar.Columns.Add("SAHA");
            sahalar.Rows.Add(1, "MUKELLEF_AD");
            // The grid's single row, MUKELLEF_AD, is the field list that is saved with the
            // criterion and read back as ListelenecekSahalar.
            grd.RefreshGrid(sahalar);
            grd.setRowMode();

            txtAd.ValueData = "Ali";
            drpTur.SelectedIndex = 2;
            chkAktif.Checked = true;
            // The number 7 is stored as KRITER_TABLO_ID, as the assertions below show.
            RaporKriterWin kriter = new RaporKriterWin(frm, 7, grd);
            // An empty name is refused with a message; the single header row counted below proves
            // nothing was stored by this attempt.
            Assert.Equal(new[] { "Kriter adı boş bırakılamaz!" }, TestUi.Mesajlar(() =>
            {
                using (Pencere.Sirayla(Yaz(""))) kriter.SaveKriter();
            }));
            Assert.Equal(new[] { "Kayıt yapıldı" }, TestUi.Mesajlar(() =>
            {
                using (Pencere.Sirayla(Yaz("Aylık"))) kriter.SaveKriter();
            }));

            // SYS_RAP_KRIT holds one header row per saved criterion, with its name, form name and
            // table id.
            dataTable baslik = DBObject.DB.dataTable("SELECT * FROM SYS_RAP_KRIT");
            Assert.Equal(1, baslik.Rows.Count);
            Assert.Equal("Aylık", baslik.getStr(0, "KRITER_AD"));
            Assert.Equal("FrmRaporTest", baslik.getStr(0, "KRITER_FORM_AD"));
            Assert.Equal(7, baslik.getInt(0, "KRITER_TABLO_ID"));

            // Clearing the form first proves that the values seen after LoadKriter come from the
            // database.
            RaporKriterWin.ClearForm(frm, new ArrayList());
            Assert.Equal("", txtAd.ValueData);
            Assert.False(chkAktif.Checked);
            // "Seç" picks the saved criterion in the list that LoadKriter opens.
            using (Pencere.Sirayla(Pencere.Tikla("Seç")))
                kriter.LoadKriter();
            Assert.Equal("Ali", txtAd.ValueData);
            // Index 2 is the "Gider" item, so its value "2" must be restored.
            Assert.Equal("2", drpTur.SelectedValue);
            Assert.True(chkAktif.Checked);
            Assert.Equal("MUKELLEF_AD", ((ListItem)kriter.ListelenecekSahalar[0]).Label);

            // Deleting needs three answers, in order: pick the criterion, confirm with Yes,
            // acknowledge with OK; afterwards both the header and detail tables are empty.
            using (Pencere.Sirayla(Pencere.Tikla("Seç"), Pencere.Tikla("Yes"), Pencere.Tikla("OK")))
                kriter.DeleteKriter();
            Assert.Equal(0, DBObject.DB.dataTable("SELECT * FROM SYS_RAP_KRIT").Rows.Count);
            Assert.Equal(0, DBObject.DB.dataTable("SELECT * FROM SYS_RAP_KRIT_DETAY").Rows.Count);
            frm.Close();
        }
    }
}
