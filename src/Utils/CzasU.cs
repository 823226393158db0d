using System;
using System.Globalization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Pelmeto.Utils
{
    public class CzasU
    {
        public static void SetOkresRok(DateEdit od, DateEdit doo)
        {
            int rok = DateTime.Today.Year;
            od.DateTime = new DateTime(rok, 1, 1);
            doo.DateTime = new DateTime(rok, 12, 31);
        }

        public static void SetOkresMies(DateEdit od, DateEdit doo)
        {
            DateTime dzis = DateTime.Today;
            od.DateTime = new DateTime(dzis.Year, dzis.Month, 1);
            doo.DateTime = od.DateTime.AddMonths(1).AddDays(-1);
        }

        public static DateTime StrToData(string yyyyMMdd)
        {
            return DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        // Today as the number yyyyMMdd (the status item shows the same day).
        public static int Zaraz(BarStaticItem dzis)
        {
            return int.Parse(DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
        }
    }
}
