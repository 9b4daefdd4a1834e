using System;
using System.Drawing;
using System.Globalization;

namespace time.track.logic
{
    /// <summary>
    /// Conversions shared by the DTOs: dates, numbers, flags and colours kept as text.
    /// </summary>
    public static class SharedUtils
    {
        /// <summary>
        /// The "no date" value: 1 January 1900, 00:00 (day 1 of the year, which the day arithmetic relies on).
        /// </summary>
        public static DateTime GetMinimunDate()
        {
            return new DateTime(1900, 1, 1, 0, 0, 0);
        }

        /// <summary>
        /// Parses a date written by DateTimeToString (or any invariant date text); text that does not parse gives
        /// the current time when nowIfInvalid is set, else the minimum date.
        /// </summary>
        public static DateTime GetDateTime(string value, bool nowIfInvalid)
        {
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
                return result;
            return nowIfInvalid ? DateTime.Now : GetMinimunDate();
        }

        public static string DateTimeToString(DateTime value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static int GetInt(string value, int defaultValue)
        {
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : defaultValue;
        }

        /// <summary>
        /// 0 is false, 1 is true; any other value gives defaultValue.
        /// </summary>
        public static bool GetBool(int value, bool defaultValue)
        {
            switch (value)
            {
                case 0: return false;
                case 1: return true;
                default: return defaultValue;
            }
        }

        /// <summary>
        /// A colour name ("White") or an HTML colour ("#RRGGBB"); empty text gives Color.Empty.
        /// </summary>
        public static Color ConvertToColor(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? Color.Empty : ColorTranslator.FromHtml(value);
        }

        public static string ConvertToString(Color value)
        {
            return ColorTranslator.ToHtml(value);
        }

        public static DateTime IgnoreSeconds(DateTime value)
        {
            return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0, value.Kind);
        }
    }
}
