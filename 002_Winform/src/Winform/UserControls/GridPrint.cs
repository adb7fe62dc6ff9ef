/*
 * Prints the visible rows and columns of a ucGrid through a print preview dialog, drawing each
 * page by hand. Print resets the page state and opens the preview. While the preview renders,
 * printDocument1 raises PrintPage once per page, and the handler calls ciz to draw the page
 * number, the header row at the top and then as many rows as fit. ciz records in gecerliSatir the
 * row where the next page resumes. Every grid size in pixels is divided by bolen before it is
 * drawn in millimetre page units. The Graphics, pen and current top position are kept in fields so
 * the row and cell helpers can draw without taking them as parameters.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Framework.lib;

namespace Winform.UserControls
{
    public class GridPrint
    {
        private PrintDocument printDocument1 = new PrintDocument();
        private PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();
        ucGrid grid;
        /// <summary>
        /// Total width of the visible columns after dividing by bolen; -1 means not yet computed,
        /// and once set it is reused for every later page and print.
        /// </summary>
        private float gridEni = -1;
        private Graphics gr;
        /// <summary>
        /// gecerliSayfa is the page counter printed at the top, gecerliSatir the row index where
        /// the next page starts, gecerliUst the vertical position of the next row on the current
        /// page, and bolen the divisor applied to every grid size.
        /// </summary>
        private int gecerliSayfa;
        private int gecerliSatir;
        private float gecerliUst;
        private float bolen;
        Pen pen1;
        PageSettings pageSettings;

        /// <summary>
        /// The preview dialog renders printDocument1, whose PrintPage event drives all drawing;
        /// pageSettings holds the printer's defaults until Print replaces it.
        /// </summary>
        public GridPrint(ucGrid Grid)
        {
            grid = Grid;
            printPreviewDialog1.Document = printDocument1;
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            pageSettings = printDocument1.PrinterSettings.DefaultPageSettings;
        }

        public void Print()
        {
            // bolen must be set before any page is drawn, since satirBoy, gridEn and the cell
            // helpers all divide by it; a 22-pixel row, for example, becomes 22 / 3.81 ≈ 5.77
            // high.
            bolen = 3.81f;
            gecerliSayfa = 0;

            // Fresh page settings with a left margin of 20 and a top margin of 30, in hundredths
            // of an inch as PageSettings measures them; the right and bottom margins keep their
            // defaults.
            pageSettings = new PageSettings();
            pageSettings.Margins.Left = 20;
            pageSettings.Margins.Top = 30;
            printDocument1.DefaultPageSettings = pageSettings;

            // HucreCiz draws every cell border with pen1, so the pen has to exist before the
            // preview raises PrintPage.
            pen1 = new Pen(Brushes.Black, 0.1f);
            // With OriginAtMargins the Graphics origin sits at the top-left margin corner, so
            // position 0,0 in ciz lies inside the margins.
            printDocument1.OriginAtMargins = true;
            // ShowDialog blocks while the preview renders every page through
            // printDocument1_PrintPage.
            this.printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// Usable page height is the printable area height minus the top and bottom margins, e.g.
        /// 1100 − 30 − 100 = 970; ciz divides it by bolen and compares it with the running row
        /// position.
        /// </summary>
        private int sayfaBoy()
        {
            int boy1 = pageSettings.PaperSize.Height;
            float boy = pageSettings.PrintableArea.Height;
            // Mono leaves PrintableArea empty: the paper height stands in.
            if (boy == 0) boy = boy1;
            boy = boy - pageSettings.Margins.Top - pageSettings.Margins.Bottom;
            return (int)boy;
        }

        private int sayfaEn()
        {
            int boy1 = printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width;
            float boy = pageSettings.PrintableArea.Width;
            boy = boy - pageSettings.Margins.Left - pageSettings.Margins.Right;
            return (int)boy;
        }

        /// <summary>
        /// Height of row satirNo divided by bolen; -1 stands for the header row and takes the
        /// height of the first column's header cell.
        /// </summary>
        private float satirBoy(int satirNo)
        {
            float boy = 0;

            if (satirNo == -1)
                boy = grid.Columns[0].HeaderCell.Size.Height;
            else
                boy = grid.Rows[satirNo].Height;
            return boy / bolen;
        }

        /// <summary>
        /// Sums only the visible columns, e.g. visible widths 100 and 281 plus a hidden column give
        /// 381 / 3.81 = 100.
        /// </summary>
        private float gridEn()
        {
            if (gridEni > 0)
            {
                return gridEni;
            }
            float et = 0;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Visible)
                    et += grid.Columns[i].Width;
            }
            gridEni = et / bolen;
            return gridEni;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {

            bool devam = false;
            // The page settings passed with each page replace the stored ones, so sayfaBoy
            // measures the page that is actually being printed.
            pageSettings = e.PageSettings;
            gr = e.Graphics;
            ciz(ref devam, sayfaBoy());
            e.HasMorePages = devam;
            // After the last page both counters return to zero, so a later rendering starts again
            // at the first row and page 1.
            if (devam == false)
            {
                gecerliSatir = 0;
                gecerliSayfa = 0;
            }
        }

        /// <summary>
        /// Draws one page starting at row gecerliSatir. When the page fills up, devam is set to
        /// true and gecerliSatir moves to the first row that did not fit; devam stays false when
        /// all rows were drawn.
        /// </summary>
        private void ciz(ref bool devam, int sayfaBoy)
        {
            // In millimetre units the bolen-scaled sizes and fixed offsets such as 5 and 150 are
            // millimetres on paper.
            gr.PageUnit = GraphicsUnit.Millimeter;
            // Rows start 5 below the top, under the page number drawn at y 0.
            gecerliUst = 5f;
            gecerliSayfa++;
            gr.DrawString("Sayfa " + gecerliSayfa.ToString(), grid.Font, Brushes.Black, 150f, 0f);
            for (int i = gecerliSatir; i < grid.Rows.Count; i++)
            {
                if (i >= 0 && grid.Rows[i].Visible == false)
                    continue;
                float boy = satirBoy(i);
                // Page break test: with a usable height of 970 the limit is 970 / 3.81 ≈ 254.6, so
                // a 5.77-high row starting at 250 (ending at 255.77) moves to the next page.
                if (boy + gecerliUst >= sayfaBoy / bolen)
                {
                    devam = true;
                    gecerliSatir = i;
                    return;
                }
                // gecerliUst is still 5 only before the first row on this page, so the header is
                // repeated at the top of every page.
                if (gecerliUst == 5f)
                {
                    satirCiz(-1, 0, gecerliUst);
                    hucreleriCiz(-1);
                    gecerliUst += satirBoy(-1);
                }
                // The background fill is drawn before the cells so that borders and text paint
                // over it.
                satirCiz(i, 0, gecerliUst);
                hucreleriCiz(i);
                gecerliUst += boy;
            }
            gecerliUst = 0;
        }

        private void hucreleriCiz(int satirNo)
        {
            // Cells are laid out from 0 to the right, and each visible column is shifted by the
            // scaled widths of the visible columns before it; hidden columns take no space, and
            // the top comes from gecerliUst.
            float solKayma = 0;
            for (int j = 0; j < grid.Columns.Count; j++)
            {
                if (grid.Columns[j].Visible)
                {
                    HucreCiz(satirNo, j, solKayma, gecerliUst);
                    solKayma += grid.Columns[j].Width / bolen;
                }
            }

        }

        /// <summary>
        /// Only the horizontal part of the column's default alignment counts; the vertical part is
        /// dropped, and NotSet or any unlisted value gives Left. The cell's own style alignment is
        /// not consulted.
        /// </summary>
        private HorizontalAlignment getTextAlign(DataGridViewCell cell)
        {
            DataGridViewContentAlignment align = grid.Columns[cell.ColumnIndex].DefaultCellStyle.Alignment;
            HorizontalAlignment rtnAlign = HorizontalAlignment.Left;

            switch (align)
            {
                case DataGridViewContentAlignment.NotSet:
                    break;
                case DataGridViewContentAlignment.BottomCenter:
                    rtnAlign = HorizontalAlignment.Center;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    rtnAlign = HorizontalAlignment.Left;
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    rtnAlign = HorizontalAlignment.Right;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    rtnAlign = HorizontalAlignment.Center;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    rtnAlign = HorizontalAlignment.Left;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    rtnAlign = HorizontalAlignment.Right;
                    break;
                case DataGridViewContentAlignment.TopCenter:
                    rtnAlign = HorizontalAlignment.Center;
                    break;
                case DataGridViewContentAlignment.TopLeft:
                    rtnAlign = HorizontalAlignment.Left;
                    break;
                case DataGridViewContentAlignment.TopRight:
                    rtnAlign = HorizontalAlignment.Right;
                    break;
                default:
                    break;
            }
            return rtnAlign;
        }

        private void HucreCiz(int satirNo, int sutunNo, float sol, float ust)
        {
            float en, boy;
            DataGridViewCell cell;
            // A negative satirNo selects the column header cell instead of a data cell.
            if (satirNo >= 0)
                cell = grid.Rows[satirNo].Cells[sutunNo];
            else
                cell = grid.Columns[sutunNo].HeaderCell;

            // Font fallback goes from the cell style to the column's default style to grid.grid's
            // default style.
            Font cellFont = cell.Style.Font;
            if (cellFont == null)
                cellFont = grid.Columns[cell.ColumnIndex].DefaultCellStyle.Font;
            if (cellFont == null)
                cellFont = grid.grid.DefaultCellStyle.Font;

            Boolean cerceveCiz = true;

            // A null value prints as an empty string, but the cell border is still drawn.
            string metin = "";
            if (cell.Value != null)
            {
                metin = cell.Value.ToString();
            }
            en = cell.Size.Width;
            boy = cell.Size.Height;
            en /= bolen;
            boy /= bolen;
            HucreCiz(metin, sol, ust, en, boy, cellFont, getTextAlign(cell), cerceveCiz);
        }

        private void HucreCiz(string metin, float sol, float ust, float en, float boy, Font cellFont, HorizontalAlignment align, Boolean cerceveCiz)
        {
            RectangleF r = new RectangleF(sol, ust, en, boy);
            if (cerceveCiz)
                gr.DrawRectangle(pen1, r.X, r.Y, r.Width, r.Height);

            StringFormat sf = new StringFormat();

            switch (align)
            {
                case HorizontalAlignment.Center:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case HorizontalAlignment.Left:
                    sf.Alignment = StringAlignment.Near;
                    // Left-aligned text is moved 0.5 right and down so it clears the border;
                    // centred and right-aligned text keep the plain cell rectangle.
                    r.X = r.X + 0.5f;
                    r.Y = r.Y + 0.5f;
                    break;
                case HorizontalAlignment.Right:
                    sf.Alignment = StringAlignment.Far;
                    break;
                default:
                    break;
            }
            sf.FormatFlags = StringFormatFlags.FitBlackBox;
            gr.DrawString(metin, cellFont,
                Brushes.Black, r, sf);
        }

        /// <summary>
        /// Fills the background of row satirNo (-1 for the header) across the full width of the
        /// visible columns, taken from gridEn.
        /// </summary>
        private void satirCiz(int satirNo, float sol, float ust)
        {
            Color renk;
            float boy = satirBoy(satirNo);
            if (satirNo == -1)
                renk = grid.grid.ColumnHeadersDefaultCellStyle.BackColor;
            else
                renk = grid.Rows[satirNo].DefaultCellStyle.BackColor;
            // A colour that compares equal to Color.FromArgb(255, 255, 255) gets no fill.
            if (renk == Color.FromArgb(255, 255, 255))
                return;
            satirCiz(renk, sol, ust, gridEn(), boy);
        }

        private void satirCiz(Color renk, float sol, float ust, float en, float boy)
        {
            Brush brush = new SolidBrush(renk);
            gr.FillRectangle(brush, sol, ust, en, boy);
        }
    }
}
