/*
 * Turns .NET values into SQL literal text: null and DBNull become NULL, bool becomes '1'/'0', and
 * dates use yyyy-MM-dd HH:mm:ss. Anything else becomes its invariant-culture string with single
 * quotes doubled, so O'Neil becomes 'O''Neil'.
 */
using System;
using System.Globalization;

namespace Pelmeto.Utils
{
    // Values formatted as SQL literals.
    public class kU
    {
        public static string s(object v)
        {
            if (v == null || v is DBNull) return "NULL";
            if (v is bool) return (bool)v ? "'1'" : "'0'";
            if (v is DateTime) return d((DateTime)v);
            return "'" + Convert.ToString(v, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }

        public static string d(DateTime v)
        {
            return "'" + v.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        public static int ObjectToInt(object v)
        {
            // Any failed conversion yields 0.
            try { return v == null || v is DBNull ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture); }
            catch { return 0; }
        }
    }
}
