using System;
using System.Collections.Generic;
using OrderMonkey.Util;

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
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            switch (field.PropertyName)
            {
                case "REFERENCE_NUMBER":
                    return form.ReferenceNum;
                case "FORM_DATE":
                    return form.Date.ToShortDateString();
                case "FORM_TYPE":
                    return db.GetFormType(form.FormType);
                case "FORM_STATUS":
                    return form.Status.ToString();
                case "CUSTOMER_NAME":
                    // The billing customer: its company name, or the contact when it has none
                    CustomerInfo customer = db.GetCustomer(form.BillingId);
                    if (customer == null)
                        return "";
                    return customer.CompanyName.Length > 0 ? customer.CompanyName : customer.SalesContact;
                case "SALESMAN_NAME":
                    SalesmanInfo salesman = db.GetSalesman(form.SalesmanId);
                    return salesman == null ? "" : salesman.Name;
                case "TOTAL_SALE":
                    return "$" + NumberUtil.GetRoundedString(form.getTotalSale());
                case "ACTUAL_SALE":
                    return "$" + NumberUtil.GetRoundedString(form.getActualSale());
                case "FORM_PROFIT":
                    return "$" + NumberUtil.GetRoundedString(form.getTotalProfit());
                case "ITEM_DESCRIPTION":
                    List<string> descriptions = new List<string>();
                    foreach (SalesItemInfo item in form.SalesItems)
                        descriptions.Add(item.Description);
                    return String.Join(", ", descriptions);
                default:
                    return "";
            }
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
