using System;
using System.Data;

namespace Framework.lib
{
    /// <summary>
    /// DataTable with null-safe cell readers. A NULL value, an unknown column or a row that isn't
    /// there gives "" / 0 / DateTime.MinValue, as DBObject.getStr/getInt/getDate do.
    /// </summary>
    public class dataTable : DataTable
    {
        private object deger(int row, string column)
        {
            if (row < 0 || row >= Rows.Count || !Columns.Contains(column))
                return null;
            object val = Rows[row][column];
            return val == DBNull.Value ? null : val;
        }

        private object deger(int row, int col)
        {
            if (row < 0 || row >= Rows.Count || col < 0 || col >= Columns.Count)
                return null;
            object val = Rows[row][col];
            return val == DBNull.Value ? null : val;
        }

        public string getStr(int row, string column)
        {
            object val = deger(row, column);
            return val == null ? "" : val.ToString();
        }

        public string getStr(int row, int col)
        {
            object val = deger(row, col);
            return val == null ? "" : val.ToString();
        }

        public int getInt(int row, string column)
        {
            return toInt(deger(row, column));
        }

        public int getInt(int row, int col)
        {
            return toInt(deger(row, col));
        }

        private static int toInt(object val)
        {
            if (val == null) return 0;
            if (val is bool) return (bool)val ? 1 : 0;
            try
            {
                return Convert.ToInt32(val);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Bit columns give 1 / 0.
        /// </summary>
        public int getBit(int row, string column)
        {
            return toInt(deger(row, column)) != 0 ? 1 : 0;
        }

        public decimal getDecimal(int row, string column)
        {
            object val = deger(row, column);
            if (val == null) return 0;
            try
            {
                return Convert.ToDecimal(val);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public DateTime getDate(int row, string column)
        {
            object val = deger(row, column);
            if (val == null) return DateTime.MinValue;
            if (val is DateTime) return (DateTime)val;
            return TarihUtil.ConvertToDateTime(val.ToString());
        }

        /// <summary>
        /// The date as display text (dd/MM/yyyy, with the time when saatli); "" for no date.
        /// </summary>
        public string getDateStr(int row, string column, bool saatli)
        {
            DateTime d = getDate(row, column);
            if (d == DateTime.MinValue) return "";
            return saatli ? d.ToString("dd/MM/yyyy HH:mm") : d.ToString("dd/MM/yyyy");
        }

        public static void CloseDataTable(ref dataTable dt)
        {
            DataUtil.closeDataTable(ref dt);
        }
    }
}
