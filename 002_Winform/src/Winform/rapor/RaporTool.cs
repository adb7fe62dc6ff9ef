/*
 * Builds WHERE-clause fragments for report filters from combo boxes, masked date boxes and text
 * boxes, and fills the combo boxes that these builders read. Each builder returns an empty string
 * when its control holds no filter, so callers can leave that condition out. The fill methods put
 * "Hepsi" at index 0, and every combo builder treats index 0 as no filter. When ekSql is given,
 * the condition is applied through an EXISTS subquery instead of directly on the field.
 */
using System;
using Winform.UserControls;
using Framework.lib;
using DataDynamics.ActiveReports;
namespace Winform.rapor
{
    /// <summary>
    /// Summary description for RaporTool.
    /// </summary>
    public class RaporTool
    {
        
        /// <summary>
        /// OLANLAR gives an IS NOT NULL test on fieldName, or EXISTS(ekSql) when ekSql is given;
        /// OLMAYANLAR gives the IS NULL or NOT EXISTS form; any other value gives "".
        /// </summary>
        public static string drpOlanOlmayan(ucComboBox drp, string fieldName, string ekSql)
        {
            string sql = "";
            if (drp == null)
                return "";

            if (drp.SelectedIndex == 0)
                return "";

            if (drp.SelectedValue == OLANOLMAYAN.OLANLAR.ToString())
            {
                if (ekSql == "")
                    sql = fieldName + " IS NOT NULL"; 
                else
                    sql = " EXISTS(" + ekSql + ")";
            }

            if (drp.SelectedValue == OLANOLMAYAN.OLMAYANLAR.ToString())
            {
                if (ekSql == "")
                    sql = fieldName + " IS NULL";
                else
                    sql = " NOT EXISTS(" + ekSql + ")";

            }

            return sql;
        }
        
        /// <summary>
        /// Olanlar varsa hepsi (Evet), olmayanlar için hepsi (hayır) olan drop doldurme
        /// true:  0,1 olarak tutulur
        /// False: -1,olanlar,olmayanlar tutulur
        /// </summary>
        /// <param name="drp"></param>
        public static void drpDoldurOlanOlmayan(ucComboBox drp, bool sifirBir)
        {
            drp.AddItem(-999, "Hepsi");
            
            // With sifirBir the values are "1" and "0", which drpValueden turns into "field = 1"
            // or "field = 0"; otherwise they are the enum names, which drpOlanOlmayan recognises.
            if (sifirBir == false)
            {
                drp.AddItem(OLANOLMAYAN.OLANLAR.ToString(), "Olanlar");
                drp.AddItem(OLANOLMAYAN.OLMAYANLAR.ToString(), "Olmayanlar");

            }
            else
            {
                drp.AddItem("1", "Olanlar"); 
                drp.AddItem("0", "Olmayanlar");
            }
            drp.SelectedIndex = 0;
        }

        public static void drpDoldurOlanOlmayanGecerli(ucComboBox drp)
        {
            drp.AddItem(-999, "Hepsi");
            drp.AddItem(OLANOLMAYAN.OLANLAR.ToString(), "Olanlar");

            drp.AddItem(OLANOLMAYAN.GECERLIOLANLAR.ToString(), "Geçerli Olanlar");
            drp.AddItem(OLANOLMAYAN.GECERSIZOLANLAR.ToString(), "Geçersiz Olanlar");
            drp.AddItem(OLANOLMAYAN.OLMAYANLAR.ToString(), "Olmayanlar");

            drp.SelectedIndex = 0;
        }

        public static string datetenSqlOlustur(ucMasked txt1, ucMasked txt2, string fieldName, string ekSql, bool zamanDahil)
        {
            return datetenSqlOlustur(txt1.ValueDateTime, txt2.ValueDateTime, fieldName, ekSql, zamanDahil);

        }

        /// <summary>
        /// Uses zamanDahil = true, so the field is compared as it stands.
        /// </summary>
        public static string datetenSqlOlustur(ucMasked txt1, ucMasked txt2, string fieldName, string ekSql)
        {
            return datetenSqlOlustur(txt1, txt2, fieldName, ekSql, true);

        }

        


        public static string datetenSqlOlustur(DateTime tarih1, DateTime tarih2, string fieldName, string ekSql, bool zamanDahil)
        {
            // When time is excluded, fieldName is first passed through
            // DataUtil.nullOrDateTimeToDate.
            if (zamanDahil == false)
                fieldName = DataUtil.nullOrDateTimeToDate(fieldName);


            string sql = "";
            // tarih1 is the start and tarih2 the end, with DateTime.MinValue meaning unset. An end
            // alone gives field<=end, a start alone gives field=start (an exact match), and both
            // give an inclusive range. For example, 1 to 31 March 2024 gives f>='03/01/2024
            // 00:00:00' AND f<='03/31/2024 00:00:00'.
            string tarih1s = nullOrDate(tarih1);
            string tarih2s = nullOrDate(tarih2);
            //tarih1=null and tarih2=null
            if (tarih1s == "null" && tarih2s == "null")
                return "";
            

            //FieldName         =sonTarih
            if (tarih1s == "null" && tarih2s != "null")
                sql = fieldName + "<=" + tarih2s;

            //FieldName        =basTarih
            if (tarih1s != "null" && tarih2s == "null")
                sql = fieldName + "=" + tarih1s;

            //FieldName         >=basTarih and fieldname <=sonTarih
            if (tarih1s != "null" && tarih2s != "null")
                sql = fieldName + ">=" + tarih1s + " AND " + fieldName + "<=" + tarih2s;

            if (sql != "")
            {
                // ekSql is joined with " AND ", so it must be a subquery that can take one more
                // condition, such as one that already has a WHERE clause.
                if (ekSql == "")
                    return sql;
                else
                    sql = " EXISTS(" + ekSql + " AND " + sql + ")";
            }
            return sql;
        }


        /// <summary>
        /// TextBoxdan aralıklı like sqlı oluşturur
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string texttenSqlOlustur(ucTextBox txt1, ucTextBox txt2,string fieldName)
        {
            string sql = "";

            string deger1 = "", deger2 = "";

            deger1 = txt1.ValueData;
            deger2 = txt2.ValueData;

            // Doubling single quotes keeps a value inside its literal, so O'Brien becomes
            // 'O''Brien'.
            deger1 = deger1.Replace("'", "''");
            deger2 = deger2.Replace("'", "''");

            if (deger1 == "" && deger2 == "")
                return "";

            //FieldName         =sonTarih
            if (deger1 == "" && deger2 != "")
            {
                // The cases match datetenSqlOlustur but compare quoted text, so range bounds
                // follow the database's string ordering.
                sql = fieldName + "<='" + deger2 + "'";
                return sql;
            }

            //FieldName        =basTarih
            if (deger1 != "" && deger2 == "")
            {
                sql = fieldName + "='" + deger1 + "'";
                return sql;
            }

            if (deger1 != "" && deger2 != "")
            {
                sql = fieldName + ">='" + deger1 + "' AND " + fieldName + "<='" + deger2 + "'";
                return sql;
            }

            return sql;
        }

        /// <summary>
        /// Drop u drop olarak eşler
        /// </summary>
        /// <param name="drp"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string droptanSqlOlustur(ucComboBox drp, string fieldName)
        {
            if (drp == null)
                return "";

            if (drp.SelectedIndex == 0)
                return "";

            // A null SelectedValue becomes the empty literal '', and quotes are doubled.
            string sql = fieldName + "='" + (drp.SelectedValue ?? "").Replace("'", "''") + "'";

            return sql;
        }

        /// <summary>
        /// Value den alanı eşleştirir
        /// </summary>
        /// <param name="drp"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string drpValueden(ucComboBox drp, string fieldName)
        {
            if (drp == null)
                return "";

            if (drp.SelectedIndex == 0)
                return "";

            if (drp.SelectedValue == "")
                return "";

            if (drp.SelectedValue == "null")
                return fieldName + " IS NULL";

            if (drp.SelectedValue == OLANOLMAYAN.OLMAYANLAR.ToString())
                return fieldName + " IS NULL";

            // The value goes in unquoted, so it must be a number or another SQL literal; "null"
            // and OLMAYANLAR become IS NULL instead.
            return fieldName + " = " + drp.SelectedValue;
        }

        public static string DogumGunu(ucMasked txtID, string fieldName)
        {
            string id = txtID.ValueData;

            if (id == "")
                return "";

            // The first two characters are the day and the next two the month, and int.Parse drops
            // leading zeros, so "0503" gives DAY(f)=5 AND MONTH(f)=3. Fewer than four characters,
            // or text int.Parse cannot read, throws.
            string gun = int.Parse(id.Substring(0, 2)).ToString();
            string ay = int.Parse(id.Substring(2, 2)).ToString();

            string sql = " DAY(" + fieldName + ")=" + gun;
            sql = sql + " AND MONTH(" + fieldName + ")=" + ay;

            return sql;
        }

        /// <summary>
        /// DateTime.MinValue means no date and becomes the bare word null. In the format, "/" is
        /// the culture's date separator, so a dot separator is turned back into "/": 5 March 2024
        /// 14:30 gives '03/05/2024 14:30:00'.
        /// </summary>
        public static string nullOrDate(DateTime dt)
        {
            string val;
            if (dt == DateTime.MinValue)
                val = "null";
            else
            {
                val = "'" + dt.ToString("MM/dd/yyyy HH:mm:ss") + "'";
                val = val.Replace(".", "/");
            }
            return val;
        }


        /// <summary>
        /// Blanks the text of top-level Label and TextBox controls that have a DataField; other
        /// control types and controls nested inside them are left as they are.
        /// </summary>
        public static void TumSahalariBosalt(ControlCollection Controls)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is Label)
                {
                    Label lbl = (Label)(Controls[i]);
                    if (lbl.DataField != null)
                        lbl.Text = "";
                }

                if (Controls[i] is TextBox)
                {
                    TextBox txt = (TextBox)(Controls[i]);
                    if (txt.DataField != null)
                        txt.Text = "";
                }
            }
        }
    }
}
