using System;

namespace OrderMonkey.Util
{
    /// <summary>
    /// Formats numbers the way the grids, totals and documents show them
    /// </summary>
    public static class NumberUtil
    {
        /// <summary>
        /// The value rounded to cents, with two decimals: 1234.5 gives "1234.50"
        /// </summary>
        public static string GetRoundedString(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero).ToString("F2");
        }

        /// <summary>
        /// A year or hour count as text, or an empty string when it is not set
        /// (TradeItemInfo.NO_VALUE)
        /// </summary>
        public static string GetYearString(int value)
        {
            return value < 0 ? "" : value.ToString();
        }
    }
}
