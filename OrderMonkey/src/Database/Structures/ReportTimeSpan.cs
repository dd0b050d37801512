using System;

namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// A named span of time that a report can cover, such as this month or this year
    /// </summary>
    public class ReportTimeSpan
    {
        public int ID = -1;
        public string Name = "";
        /// <summary>
        /// How the span is counted back from today: DAY, WEEK, MONTH or YEAR
        /// </summary>
        public string Unit = "";

        /// <summary>
        /// The first day of the span that holds today
        /// </summary>
        public DateTime GetBeginDate()
        {
            DateTime today = DateTime.Today;
            if (Unit == "WEEK") return today.AddDays(-(int)today.DayOfWeek);
            if (Unit == "MONTH") return new DateTime(today.Year, today.Month, 1);
            if (Unit == "YEAR") return new DateTime(today.Year, 1, 1);
            return today;
        }

        /// <summary>
        /// The name, as lists show it
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
