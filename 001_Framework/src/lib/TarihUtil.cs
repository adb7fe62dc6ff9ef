using System;
using System.Globalization;

namespace Framework.lib
{
    public class TarihUtil
    {
        private static readonly string[] formatlar = { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy",
            "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

        /// <summary>
        /// Reads a day-first date text (grid cells, masked boxes); DateTime.MinValue when it is not a date.
        /// </summary>
        public static DateTime ConvertToDateTime(string tarih)
        {
            DateTime d;
            if (tarih == null) return DateTime.MinValue;
            tarih = tarih.Trim();
            if (DateTime.TryParseExact(tarih, formatlar, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            if (DateTime.TryParse(tarih, new CultureInfo("tr-TR"), DateTimeStyles.None, out d))
                return d;
            return DateTime.MinValue;
        }

        public static int AydakiGunSayisi(DateTime tarih)
        {
            return DateTime.DaysInMonth(tarih.Year, tarih.Month);
        }

        /// <summary>
        /// A duration as text, e.g. "1 gün 2 saat 5 dk".
        /// </summary>
        public static string SureString(TimeSpan sure)
        {
            string str = "";
            if (sure.Days > 0) str += sure.Days + " gün ";
            if (sure.Hours > 0) str += sure.Hours + " saat ";
            if (sure.Minutes > 0 || str == "") str += sure.Minutes + " dk";
            return str.Trim();
        }
    }
}
