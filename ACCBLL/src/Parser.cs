using System;
using System.Globalization;

namespace ACCBLL
{
    /// <summary>
    /// Turns the date text of the query forms into the "yyyy/MM/dd" strings the data classes bind.
    /// An empty text is the widest range (1/1 of MinDateYear, 12/31 of MaxDateYear); "yyyy" or
    /// "yyyy/MM" alone stand for the first (Min) or last (Max) day of that year or month.
    /// A failed parse returns false, leaves the result as it was and sets LastErrorMessage.
    /// </summary>
    public static class Parser
    {
        public const int MinDateYear = 1911;
        public const int MaxDateYear = 9990;

        public static string LastErrorMessage { get; private set; } = "";

        private static readonly string[] _dayFormats = { "yyyy/M/d", "yyyy-M-d", "yyyyMMdd", "yyyy.M.d" };
        private static readonly string[] _monthFormats = { "yyyy/M", "yyyy-M", "yyyyMM" };

        public static bool ParseStringToMinDateString(string value, ref string result)
        {
            DateTime date;
            if (!TryParse(value, false, out date))
                return false;
            result = ParseDateToDateString(date);
            return true;
        }

        public static bool ParseStringToMaxDateString(string value, ref string result)
        {
            DateTime date;
            if (!TryParse(value, true, out date))
                return false;
            result = ParseDateToDateString(date);
            return true;
        }

        /// <summary>Parses the text into date, as the lower bound of a range.</summary>
        public static bool ParseDateStringToMinDate(string value, out DateTime date)
        {
            return TryParse(value, false, out date);
        }

        /// <summary>Parses the text into date, as the upper bound of a range.</summary>
        public static bool ParseDateStringToMaxDate(string value, out DateTime date)
        {
            return TryParse(value, true, out date);
        }

        public static string ParseDateToDateString(DateTime date)
        {
            return date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        private static bool TryParse(string value, bool max, out DateTime date)
        {
            LastErrorMessage = "";
            string text = (value ?? "").Trim();
            if (text == "")
            {
                date = max ? new DateTime(MaxDateYear, 12, 31) : new DateTime(MinDateYear, 1, 1);
                return true;
            }
            int year;
            if (text.Length == 4 && int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out year) && year > 0)
                date = max ? new DateTime(year, 12, 31) : new DateTime(year, 1, 1);
            else if (DateTime.TryParseExact(text, _monthFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                date = max ? date.AddMonths(1).AddDays(-1) : date;
            else if (!DateTime.TryParseExact(text, _dayFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                && !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                LastErrorMessage = "日期格式錯誤: " + text;
                return false;
            }
            date = date.Date;
            if (date.Year < MinDateYear || date.Year > MaxDateYear)
            {
                LastErrorMessage = string.Format("日期須介於 {0}/01/01 與 {1}/12/31 之間: {2}", MinDateYear, MaxDateYear, text);
                return false;
            }
            return true;
        }
    }
}
