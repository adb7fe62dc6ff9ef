/*
 * Stand-in for DataDynamics.ActiveReports.ActiveReport, the report class of the ActiveReports
 * engine, with only the members the program calls. Run goes over DataSource (a DataTable, DataView
 * or the first table of a DataSet): it raises ReportStart, PageStart on each new page, fills Fields
 * and the controls bound by DataField for each row, raises each section's Format and records the
 * visible controls on the pages of Document.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;

namespace DataDynamics.ActiveReports
{
    public class ActiveReport : Component, ISupportInitialize
    {
        private Document.Document document = new Document.Document();
        private PageSettings pageSettings = new PageSettings();
        private FieldCollection fields = new FieldCollection();
        private SectionCollection sections = new SectionCollection();
        private List<DDCssLib.StyleSheetRule> styleSheet = new List<DDCssLib.StyleSheetRule>();

        public event EventHandler ReportStart;
        public event EventHandler PageStart;

        public Document.Document Document { get { return document; } }
        public PageSettings PageSettings { get { return pageSettings; } }
        public FieldCollection Fields { get { return fields; } }
        public SectionCollection Sections { get { return sections; } }
        public List<DDCssLib.StyleSheetRule> StyleSheet { get { return styleSheet; } }
        public float PrintWidth { get; set; }
        public bool MasterReport { get; set; }
        public object DataSource { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void Run()
        {
            document.Pages.Clear();
            if (ReportStart != null)
                ReportStart(this, EventArgs.Empty);

            DataTable tablo = null;
            IList<DataRow> satirlar = new List<DataRow>();
            if (DataSource is DataSet && ((DataSet)DataSource).Tables.Count > 0)
                DataSource = ((DataSet)DataSource).Tables[0];
            if (DataSource is DataTable)
            {
                tablo = (DataTable)DataSource;
                foreach (DataRow r in tablo.Rows)
                    satirlar.Add(r);
            }
            else if (DataSource is DataView)
            {
                tablo = ((DataView)DataSource).Table;
                foreach (DataRowView rv in (DataView)DataSource)
                    satirlar.Add(rv.Row);
            }

            fields.Clear();
            if (tablo != null)
                foreach (DataColumn c in tablo.Columns)
                    fields.Add(c.ColumnName);

            Document.Page sayfa = YeniSayfa();
            float kalan = SayfaYuksekligi();
            // Without a data source the detail is printed once, as ActiveReports does.
            int adet = tablo == null ? 1 : satirlar.Count;
            for (int i = 0; i < adet; i++)
            {
                if (tablo != null)
                    foreach (DataColumn c in tablo.Columns)
                        fields[c.ColumnName].Value = satirlar[i][c];

                // Every section, report and page headers and footers included, is laid out again
                // for each record in this stub. ActiveReports prints the report header and footer
                // once and the page header and footer once per page.
                foreach (Section s in sections)
                {
                    s.Bagla(fields);
                    s.OnFormat();
                    // Sections never grow or shrink to fit their content here, so only the fixed
                    // Height decides page breaks. ActiveReports also applies CanGrow and
                    // CanShrink.
                    if (s.Height > kalan && sayfa.Items.Count > 0)
                    {
                        sayfa = YeniSayfa();
                        kalan = SayfaYuksekligi();
                    }
                    float ust = SayfaYuksekligi() - kalan;
                    bool sayfaSonu = false;
                    foreach (ARControl c in s.Controls)
                    {
                        if (!c.Visible)
                            continue;
                        if (c is PageBreak)
                        {
                            sayfaSonu = true;
                            continue;
                        }
                        sayfa.Items.Add(new Document.PageItem(s.Name, i, c, ust));
                    }
                    kalan -= s.Height;
                    if (sayfaSonu && i < adet - 1)
                    {
                        sayfa = YeniSayfa();
                        kalan = SayfaYuksekligi();
                    }
                }
            }
        }

        private Document.Page YeniSayfa()
        {
            Document.Page p = new Document.Page();
            document.Pages.Add(p);
            if (PageStart != null)
                PageStart(this, EventArgs.Empty);
            return p;
        }

        private float SayfaYuksekligi()
        {
            return pageSettings.PaperHeight - pageSettings.Margins.Top - pageSettings.Margins.Bottom;
        }
    }
}
