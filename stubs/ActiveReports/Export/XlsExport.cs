/*
 * Stand-in for DataDynamics.ActiveReports.Export.Xls.XlsExport: writes what a report's Document
 * holds to a spreadsheet file in the SpreadsheetML 2003 format, which Excel opens. Each record's
 * controls go to rows by their top and to columns by their left edge, page after page; with
 * UseCellMerging a control spanning several column edges becomes one merged cell. Pictures are
 * left out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export.Xls
{
    public class XlsExport : IDisposable
    {
        public bool UseCellMerging { get; set; }

        public void Export(Document.Document document, string filePath)
        {
            List<PageItem> items = new List<PageItem>();
            foreach (Page p in document.Pages)
                foreach (PageItem i in p.Items)
                    if (!i.IsPicture)
                        items.Add(i);
            List<float> kolonlar = items.Select(i => Yuvarla(i.Left)).Distinct().OrderBy(x => x).ToList();

            XmlWriterSettings ayar = new XmlWriterSettings();
            ayar.Indent = true;
            ayar.Encoding = new UTF8Encoding(false);
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            // The output is XML text whatever the extension of filePath. ActiveReports's XlsExport
            // writes a binary Excel workbook instead, and Excel may warn when a file named .xls
            // holds XML.
            using (XmlWriter w = XmlWriter.Create(filePath, ayar))
            {
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteStartElement("", "Worksheet", ss);
                w.WriteAttributeString("ss", "Name", ss, "Sheet1");
                w.WriteStartElement("", "Table", ss);
                // Rows: one per distinct top within each page and record, in order.
                foreach (Page p in document.Pages)
                {
                    var satirlar = p.Items.Where(i => !i.IsPicture)
                        .GroupBy(i => new { i.Record, Top = Yuvarla(i.Top) })
                        .OrderBy(g => g.Key.Record).ThenBy(g => g.Key.Top);
                    foreach (var satir in satirlar)
                    {
                        w.WriteStartElement("", "Row", ss);
                        List<PageItem> hucreler = satir.OrderBy(i => i.Left).ToList();
                        int sonKolon = -1;
                        for (int h = 0; h < hucreler.Count; h++)
                        {
                            int kolon = kolonlar.IndexOf(Yuvarla(hucreler[h].Left));
                            if (kolon <= sonKolon)
                                kolon = sonKolon + 1;
                            int birlesik = 0;
                            if (UseCellMerging)
                            {
                                float sag = Yuvarla(hucreler[h].Left + hucreler[h].Width);
                                float sonraki = h + 1 < hucreler.Count ? Yuvarla(hucreler[h + 1].Left) : float.MaxValue;
                                birlesik = kolonlar.Count(k => k > Yuvarla(hucreler[h].Left) && k < sag && k < sonraki);
                            }
                            w.WriteStartElement("", "Cell", ss);
                            w.WriteAttributeString("ss", "Index", ss, (kolon + 1).ToString(CultureInfo.InvariantCulture));
                            if (birlesik > 0)
                                w.WriteAttributeString("ss", "MergeAcross", ss, birlesik.ToString(CultureInfo.InvariantCulture));
                            w.WriteStartElement("", "Data", ss);
                            w.WriteAttributeString("ss", "Type", ss, "String");
                            w.WriteString(hucreler[h].Text);
                            w.WriteEndElement();
                            w.WriteEndElement();
                            sonKolon = kolon + birlesik;
                        }
                        w.WriteEndElement();
                    }
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        public void Dispose()
        {
        }

        private static float Yuvarla(float inc)
        {
            return (float)Math.Round(inc, 2);
        }
    }
}
