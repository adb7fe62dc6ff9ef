/*
 * Renders a dataTable as an HTML fragment: an optional title block, then one bordered table
 * holding a header row and one row per data row. The header row is either the caller's markup or,
 * with autoHeader, built from the column captions. The constructor fixes the table, header markup,
 * reference field and auto-header flag. The public flags are read only when Create runs, so they
 * must be set before that call. Both the header loop and the data loop hide columns with the same
 * test, which keeps each cell under its heading.
 */
using System;
using System.Text;

namespace Framework.lib
{
    public class HTMLTable
    {
        dataTable dt;
        string headerRow;
        /// <summary>
        /// IlkSatirBold bolds the first data row and lowers every row number by one, so that row
        /// gets a blank number cell. SonSatirBold bolds the last row.
        /// </summary>
        public bool IlkSatirBold = false;
        public bool SonSatirBold = false;
        /// <summary>
        /// SiraEkle adds a leading numbered column, and SonSatirVeriSatiri blanks that column on
        /// the last row. A non-empty PageHeader adds a title and a centred caption spanning the
        /// counted columns.
        /// </summary>
        public bool SiraEkle = true;
        public bool SonSatirVeriSatiri = true;
        public string PageHeader = "";
        string refField;
        bool autoHeader;

        public HTMLTable(dataTable Dt, string HeaderRow, string RefField,bool AutoHeader)
        {
            dt = Dt;
            headerRow = HeaderRow;
            refField = RefField;
            autoHeader = AutoHeader;
        }

        public string Create()
        {
            return CreateHtmlTable(dt, this.headerRow, this.refField, autoHeader);
        }

        // Datatable i HTML Editor'de viewer olarak açýlabilecek bir tabloya dönüþtüren fonksiyon
        private string CreateHtmlTable(dataTable dt, string headerRow, string refField, bool autoHeader)
        {
            StringBuilder htmPage = new StringBuilder();
            // Without autoHeader the caller's headerRow is used unchanged, and the title COLSPAN
            // counts every column, hidden ones included.
            int columnCount = dt.Columns.Count;
            if (autoHeader)
            {
                // The headerRow argument is replaced here, and columnCount restarts at zero so
                // that it counts only the cells actually emitted.
                headerRow = "<TR style=\"FONT-WEIGHT: bold\">";
                columnCount = 0;
                if (SiraEkle)
                {
                    headerRow = headerRow + " <TD>Sıra</TD> ";
                    columnCount++;
                }
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string header = dt.Columns[i].Caption;
                    if (header != refField)
                    {
                        // Padding with nine spaces keeps Substring(0, 9) from throwing on captions
                        // shorter than nine characters. "Ad" padded this way can never match the
                        // prefix, and Trim restores the bare name for the exact-match checks.
                        header = header + "         ";
                        // A column is hidden if its caption is the reference field, starts with
                        // gosterme_, or is exactly idsi or KISI_ID. The data loop repeats this
                        // test, and both copies must stay identical or cells shift under the wrong
                        // headings.
                        if (header.Substring(0, 9) != "gosterme_" && header.Trim() != "idsi" && header.Trim() != "KISI_ID")
                        {
                            string text = "";
                            // Decimal columns get a right-aligned heading to line up with the
                            // right-aligned cells written for them below.
                            if (dt.Columns[i].DataType == System.Type.GetType("System.Decimal"))
                            {
                                text = "style=\"TEXT-ALIGN: right\"";
                            }

                            headerRow = headerRow + " <TD " + text + ">" + dt.Columns[i].Caption + "</TD> ";
                            columnCount++;
                        }
                    }
                }
                headerRow = headerRow + "</TR>";
            }
            string strCol = "";
            string header2 = "";

            if (PageHeader != "")
            {
                header2 = header2 + "<TITLE>" + PageHeader + "</TITLE>";
                // columnCount is the number of counted cells. For example, three visible columns
                // plus the numbering column give COLSPAN=4.
                header2 = header2 + "<TABLE width='100%'><TR><TD style=\"TEXT-ALIGN: center; FONT-WEIGHT: bold\" COLSPAN=" + columnCount + "> " + PageHeader + "</TD></TR></TABLE>";
            }
            header2 = header2 + "<TABLE class='dialogwindow' id='Table1' border=1 style='FONT-SIZE: 8pt; FONT-FAMILY: Tahoma' cellSpacing='0' width='100%' bgColor='whitesmoke'>";
            htmPage.Append( header2 + headerRow);
            string sira = "";

            for (int Row = 0; Row < dt.Rows.Count; Row++)
            {
                System.Data.DataRow dr = dt.Rows[Row];
                // Example with IlkSatirBold and SonSatirVeriSatiri set and three rows: Sira runs
                // 0, 1, 2. The first row shows a blank because of the zero, and the last row shows
                // a blank because it is last, so only the middle row is numbered 1.
                int Sira = Row + 1;

                if (IlkSatirBold)
                    Sira--;

                string htmlRow = "<TR>";
                // In a single-row table both conditions can hold for the same row, and either one
                // alone applies the bold style.
                if ((Row == 0 && this.IlkSatirBold) || (Row == dt.Rows.Count - 1 && this.SonSatirBold))
                {
                    htmlRow = "<TR style=\"FONT-WEIGHT: bold\">";
                }
                if (SiraEkle)
                {
                    if (SonSatirVeriSatiri && Row == dt.Rows.Count - 1)
                        sira = "&nbsp;";
                    else
                    {
                        sira = Sira.ToString();
                        if (Sira == 0)
                            sira = "&nbsp;";
                    }
                }
                if (SiraEkle) htmlRow = htmlRow + "<TD>" + sira + "</TD>";
                for (int Col = 0; Col < dt.Columns.Count; Col++)
                {
                    string header = dt.Columns[Col].Caption;
                    if (header != refField)
                    {
                        header = header + "         ";
                        if (header.Substring(0, 9) != "gosterme_" && header.Trim() != "idsi" && header.Trim() != "KISI_ID")
                        {
                            strCol = "";
                            string text = "";

                            // The default text is the raw value's ToString; decimal and date
                            // columns replace it below.
                            strCol = dr[Col].ToString();

                            if (dt.Columns[Col].DataType == System.Type.GetType("System.Decimal"))
                            {
                                // The decimal is fetched by ColumnName, although the hide test
                                // above uses Caption. The format groups thousands and always shows
                                // two decimals, so 1234.5 becomes 1,234.50, with separators taken
                                // from the current culture.
                                decimal dec = dt.getDecimal(Row, dt.Columns[Col].ColumnName);
                                text = " style=\"text-align: right\" ";
                                strCol = dec.ToString("###,###,###,##0.00");
                            }

                            if (dt.Columns[Col].DataType == System.Type.GetType("System.DateTime"))
                            {
                                string strDate = dt.getDateStr(Row, dt.Columns[Col].ColumnName, false);
                                strCol = strDate;
                                strDate = null;
                            }
                            htmlRow = htmlRow + "<TD" ;
                            // Empty text becomes &nbsp; so that no cell is written without
                            // content.
                            if (strCol == "")
                                strCol = "&nbsp;";
                            htmlRow = htmlRow +  text + ">"+strCol+"</TD>" ;
                        }
                    }
                }
                htmlRow = htmlRow + "</TR>";
                htmPage.Append(htmlRow);
                htmlRow = "";
            }

            htmPage.Append("</TABLE>");
            return htmPage.ToString();
        }
    }
}
