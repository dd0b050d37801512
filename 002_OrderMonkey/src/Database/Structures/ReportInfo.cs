using System;
using System.Collections.Generic;

namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// The criteria and fields of a report; RunReport finds the forms that meet the criteria
    /// </summary>
    public class ReportInfo
    {
        public const int NAME_LENGTH = 100;
        public const int STATES_LENGTH = 200;

        public int ID = -1;
        public string Name = "";
        public DateTime BeginDate = DateTime.Today;
        public DateTime EndDate = DateTime.Today;
        /// <summary>
        /// The time span that sets the dates, or -1 when the dates are given
        /// </summary>
        public int TimeSpanId = -1;
        /// <summary>
        /// -1 for every company
        /// </summary>
        public int CompanyId = -1;
        /// <summary>
        /// -1 for every salesperson
        /// </summary>
        public int SalesmanId = -1;
        /// <summary>
        /// The form types chosen; an empty list, or every type, means all types
        /// </summary>
        public List<MatchingResult> Types = new List<MatchingResult>();
        public int AllTypesCount = 0;
        public string CustomerName = "";
        /// <summary>
        /// The states chosen, separated by commas; empty for any state
        /// </summary>
        public string States = "";
        public string ItemDescription = "";
        public string Comments = "";
        public List<ReportField> Fields = new List<ReportField>();

        /// <summary>
        /// True when the report is limited to some of the form types
        /// </summary>
        public bool CheckTypes()
        {
            return Types.Count > 0 && Types.Count != AllTypesCount;
        }

        /// <summary>
        /// True when the report is limited to some states
        /// </summary>
        public bool CheckStates()
        {
            return GetStates().Count > 0;
        }

        /// <summary>
        /// The states chosen, one entry each
        /// </summary>
        public List<string> GetStates()
        {
            List<string> states = new List<string>();
            foreach (string state in States.Split(','))
            {
                if (state.Trim().Length > 0)
                    states.Add(state.Trim().ToUpper());
            }
            return states;
        }

        /// <summary>
        /// The text a report shows for one field of one form
        /// </summary>
        public static string GetResultString(FormInfo form, ReportField field)
        {
            throw new NotImplementedException(); // Reports: Reports > New and Reports > Open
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
