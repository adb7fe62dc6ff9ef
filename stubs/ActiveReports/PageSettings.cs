/*
 * Stand-in for the ActiveReports report page settings (paper size and kind, margins in inches,
 * orientation, paper source).
 */
using System.Drawing.Printing;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    public class Margins
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    public class PageSettings
    {
        private Margins margins = new Margins();

        public PageSettings()
        {
            PaperKind = PaperKind.Letter;
            PaperWidth = 8.5f;
            PaperHeight = 11f;
            DefaultPaperSize = true;
        }

        public Margins Margins { get { return margins; } }
        public float PaperWidth { get; set; }
        public float PaperHeight { get; set; }
        public PaperKind PaperKind { get; set; }
        public bool DefaultPaperSize { get; set; }
        public PageOrientation Orientation { get; set; }
        public string PaperSourceName { get; set; }
        public PaperSourceKind PaperSource { get; set; }
    }
}
