/*
 * Exports a finished ActiveReports report to an Excel .xls file at a path the user picks in a save
 * dialog, and returns a Turkish message naming the saved file.
 */
using DataDynamics.ActiveReports;

namespace Winform.rapor
{
    public class ActiveReport
    {
        public static string SaveToExcel(DataDynamics.ActiveReports.ActiveReport rpt)
        {
            string fileName = Winform.lib.WinUtil.SaveAsGetFileName("xls files (*.xls)|*.xls");
            DataDynamics.ActiveReports.Export.Xls.XlsExport excel = new DataDynamics.ActiveReports.Export.Xls.XlsExport();
            excel.UseCellMerging = true;
            excel.Export(rpt.Document, fileName);
            excel.Dispose();
            return "İşlem sona erdi. Dosya " + fileName + " adıyla kaydedildi.";
        }
    }
}
