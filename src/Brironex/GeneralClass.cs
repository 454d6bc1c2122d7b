/*
 * Every conversion first passes through IsEmpty. Text numbers are read by TryDouble, which tries
 * the current culture first and the invariant culture second. ToInt32 goes through ToInt64, so
 * both share the same text handling.
 */
using System;
using System.Globalization;

namespace GeneralClass
{
    /// <summary>
    /// Conversions that take null, DBNull and unreadable text as empty: "" for text, 0 for numbers,
    /// false for flags.
    /// </summary>
    public static class BrironexConvert
    {
        private static bool IsEmpty(object value)
        {
            return value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0);
        }

        private static bool TryDouble(string text, out double result)
        {
            return double.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out result)
                || double.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out result);
        }

        public static string ToString(object value)
        {
            // Unlike the number conversions, blank or whitespace text is returned unchanged rather
            // than treated as empty.
            return value == null || value is DBNull ? "" : Convert.ToString(value);
        }

        public static double ToDouble(object value)
        {
            if (IsEmpty(value)) return 0;
            double result;
            if (value is string) return TryDouble((string)value, out result) ? result : 0;
            try { return Convert.ToDouble(value); } catch { return 0; }
        }

        public static int ToInt32(object value)
        {
            long l = ToInt64(value);
            // Values outside the Int32 range give 0 rather than being truncated, e.g. "3000000000"
            // gives 0.
            return l < int.MinValue || l > int.MaxValue ? 0 : (int)l;
        }

        public static long ToInt64(object value)
        {
            if (IsEmpty(value)) return 0;
            if (value is string)
            {
                long l; double d;
                if (long.TryParse(((string)value).Trim(), out l)) return l;
                // Text that is not a whole number is read as a double and then rounded by
                // Convert.ToInt64, e.g. "3.7" gives 4; unreadable text gives 0.
                value = TryDouble((string)value, out d) ? d : 0;
            }
            try { return Convert.ToInt64(value); } catch { return 0; }
        }

        /// <summary>True for true, "True" and any number but 0.</summary>
        public static bool ToBoolean(object value)
        {
            if (IsEmpty(value)) return false;
            if (value is string)
            {
                string s = ((string)value).Trim();
                bool b; double d;
                if (bool.TryParse(s, out b)) return b;
                // Text other than a bool literal is true only when it reads as a nonzero number,
                // e.g. "1" gives true, "0.0" or "yes" gives false.
                return TryDouble(s, out d) && d != 0;
            }
            try { return Convert.ToBoolean(value); } catch { return false; }
        }
    }
}
