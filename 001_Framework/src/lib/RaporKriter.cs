using System.Collections;
using System.Windows.Forms.VisualStyles;

namespace Framework.lib
{
    /// <summary>
    /// Raporlama ekranından kullanıcı bir rapor seçip geçmişten kriter seçmek isterse reportuna
    /// bağlı kriter servisi sınıfı olmalıdır.(SYS_RAP_KRIT_HEADER tablosu)
    /// </summary>
    public class RaporKriter : baseLib.RaporKriterBase
    {
        public override int Delete(DBObject db)
        {
            string sql = " DELETE FROM SYS_RAP_KRIT_DETAY " + " WHERE KRITDET_HEADER_ID = " + ID;

            int i = db.ExecuteSql(sql);
            if (i < 0)
            {
                Message.AddError(db.Message.getMessage());
                return i;
            }
            i = base.Delete(db);
            return i;
        }

        /// <summary>
        /// Detayları listelenebilir yada historyde görünebilir olanlar.
        /// KRIT_DET_NEW listelenecek şeklindedir. 
        /// </summary>
        public ArrayList GetKritList(bool Listelenecekler)
        {
            ArrayList arl = new ArrayList();
            string sql = RaporKriterDetay.SelectAllSql(ID, Listelenecekler);
            dataTable dtb = DB.dataTable(sql);
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                string value = dtb.getStr(i, "KRITDET_CTRL_VALUE");
                string text = dtb.getStr(i, "KRITDET_CTRL_NAME");
                ListItem li = new ListItem(value, text);
                arl.Add(li);
            }
            DataUtil.closeDataTable(ref dtb);
            return arl;
        }
    }
}
