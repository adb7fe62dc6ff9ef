/*
 * Stand-in for DataDynamics.ActiveReports.Document: the document a report run produces (its pages
 * and what was laid out on them) and its Printer, a System.Drawing.Printing.PrintDocument.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DataDynamics.ActiveReports.Document
{
    public enum PageOrientation { Default, Portrait, Landscape }

    public class Document
    {
        private Printer printer = new Printer();
        private List<Page> pages = new List<Page>();

        public Printer Printer { get { return printer; } }
        public List<Page> Pages { get { return pages; } }
    }

    /// <summary>
    /// A page here is only a list of laid-out control records with no drawing methods. An
    /// ActiveReports Page is a canvas that is drawn, so these pages cannot be rendered or printed.
    /// </summary>
    public class Page
    {
        private List<PageItem> items = new List<PageItem>();

        public List<PageItem> Items { get { return items; } }
    }

    /// <summary>A control as it was laid out for one record: position on the page and content.</summary>
    public class PageItem
    {
        internal PageItem(string section, int record, ARControl c, float sectionTop)
        {
            Section = section;
            Record = record;
            Name = c.Name;
            Left = c.Left;
            Top = sectionTop + c.Top;
            Width = c.Width;
            Height = c.Height;
            Text = c.Metin;
            RichTextBox r = c as RichTextBox;
            if (r != null)
                Html = r.Html;
            Picture p = c as Picture;
            IsPicture = p != null;
            if (p != null)
                Image = p.Image;
        }

        public string Section { get; private set; }
        public int Record { get; private set; }
        public string Name { get; private set; }
        public float Left { get; private set; }
        public float Top { get; private set; }
        public float Width { get; private set; }
        public float Height { get; private set; }
        public string Text { get; private set; }
        public string Html { get; private set; }
        public Image Image { get; private set; }
        public bool IsPicture { get; private set; }
    }

    public class Printer : PrintDocument
    {
        public string PrinterName
        {
            get { return PrinterSettings.PrinterName; }
            set { PrinterSettings.PrinterName = value; }
        }

        public bool Landscape
        {
            get { return DefaultPageSettings.Landscape; }
            set { DefaultPageSettings.Landscape = value; }
        }
    }
}
