/*
 * Matches a requested printer tray against the paper sources a printer reports, and points an
 * ActiveReports report at the first match. SetPrinterTepsi sets the printer name first, so the
 * PaperSources it walks belong to that printer. It then calls TepsiBul on each source name in
 * order.
 */
using System;
using System.Drawing.Printing;
using Framework.lib;
using DataDynamics.ActiveReports;
using System.Data.SqlClient;
using System.Transactions;

namespace Winform.Lib
{
    public class Tepsi
    {
        /// <summary>
        /// Takes the first digit of TepsiNo, the source name, and looks for that digit anywhere in
        /// TepsiAd; e.g. TepsiAd "Tepsi2" and TepsiNo "Tray 2" share the digit 2 and match.
        /// </summary>
        public static bool TepsiBul(string TepsiAd, string TepsiNo)
        {
            if (TepsiAd == null)
                return false;

            int no = -1;
            for (int i = 0; i < TepsiNo.Length; i++)
            {
                string s = TepsiNo.Substring(i, 1);
                if (Framework.lib.Util.isNumeric(s))
                {
                    // Only a single character is parsed, so a source named "Tray 12" yields 1.
                    no = Framework.lib.DataUtil.zeroOrInt(s);
                    break;
                }
            }

            // A source name without any digit never matches.
            if (no == -1)
                return false;

            for (int i = 0; i < TepsiAd.Length; i++)
            {
                if (TepsiAd.Substring(i, 1) == no.ToString())
                {
                    // A source name containing "manual" or "elle" matches only a request that also
                    // contains one of these words. For any other source the digit alone decides.
                    if ((TepsiNo.ToLower().Contains("manual")) || (TepsiNo.ToLower().Contains("elle")))
                    {
                        if ((TepsiAd.ToLower().Contains("manual")) || (TepsiAd.ToLower().Contains("elle")))
                            return true;
                    }
                    else
                        return true;
                }
            }

            return false;
        }

        public static Boolean SetPrinterTepsi(string PrinterName, string Tray, ActiveReport report)
        {
            report.Document.Printer.PrinterName = PrinterName;

            bool find = false;
           
            // The first matching source wins. A false result leaves the printer name changed but
            // the page settings untouched.
            for (int j = 0; j < report.Document.Printer.PrinterSettings.PaperSources.Count; j++)
            {
                if (Tepsi.TepsiBul(Tray, report.Document.Printer.PrinterSettings.PaperSources[j].SourceName))
                {
                    find = true;
                    // The chosen source is written to the report's page settings and to the
                    // printer document's default page settings.
                    report.PageSettings.PaperSourceName = report.Document.Printer.PrinterSettings.PaperSources[j].SourceName;
                    report.PageSettings.PaperSource = (PaperSourceKind)report.Document.Printer.PrinterSettings.PaperSources[j].RawKind;
                    ((PrintDocument)report.Document.Printer).DefaultPageSettings.PaperSource = report.Document.Printer.PrinterSettings.PaperSources[j];
                    break;
                }
            }

            return find;
        }
    }
}
