using System;
using System.Data.Common;
using System.Collections.Generic;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Database
{
    /// <summary>
    /// Class for communicating with the database without dealing with the underlying specifics
    /// 
    /// Hopefully this allows for easy replacement of the underlying system (i.e. MYsql, SQLite, etc) without rewriting much higher level code
    /// </summary>
    public abstract class DatabaseAccessor
    {
        #region Abstract Members and Events
        #region Event Types
        /// <summary>
        /// Completion callback for the bulk add methods. obj receives the caller's callbackObj.
        /// </summary>
        public delegate void AllComplete(object obj);
        /// <summary>
        /// Progress callback for the bulk add methods. totalComplete is a running count of records
        /// handled so far.
        /// </summary>
        public delegate void StepComplete(object obj, int totalComplete);
        #endregion

        #region Database Management
        /// <summary>
        /// Creates the static fields of the database
        /// </summary>
        protected abstract void CreateStaticDatabase();
        /// <summary>
        /// Only implementations call this, alongside CreateStaticDatabase, when the schema is
        /// built.
        /// </summary>
        protected abstract void CreateReportTables();

        /// <summary>
        /// Creates the dynamic fields of the database
        /// </summary>
        public abstract void CreateDynamicDatabase(List<ItemFieldComplexInfo> itemFields);
        /// <summary>
        /// Retrieves all field complex and options from the database
        /// </summary>
        public abstract List<ItemFieldComplexInfo> getFieldComplexData();

        /// <summary>
        /// Returns all field complex associated with a particular form
        /// </summary>
        public abstract List<ItemFieldComplexInfo> getFieldComplexData(int formId);

        /// <summary>
        /// Sets all of the field complexes for a particular database
        /// </summary>
        public abstract int setFieldComplexData(List<ItemFieldComplexInfo> itemFields);

        /// <summary>
        /// Gets the list of options for a particular field. Use only if it is a list
        /// </summary>
        public abstract List<ItemFieldOptionInfo> getFieldOptions(int fieldId);

        /// <summary>
        /// Returns the id of the particular option
        /// </summary>
        public abstract int getListOptionID(int fieldId, string text);

        /// <summary>
        /// Returns the text of the specified option id
        /// </summary>
        public abstract string getListOptionString(int id);

        /// <summary>
        /// Returns a list of all of the available item field types
        /// </summary>
        public abstract List<ItemFieldTypeInfo> GetItemFieldTypes();
        /// <summary>
        /// Deletes the database
        /// </summary>
        public abstract bool DeleteDB();
        #endregion

        #region Form Functions
        /// <summary>
        /// Returns the name of a FormType with a particular Id
        /// </summary>
        public abstract string GetFormType(int id);

        /// <summary>
        /// Returns a list of all of the Form Types
        /// </summary>
        public abstract List<MatchingResult> GetAllFormTypes();

        /// <summary>
        /// Gets the id of the most recent fieldset
        /// </summary>
        public abstract int GetLatestFieldSet();

        public abstract FormInfo getForm(int id);
        /// <summary>
        /// A reference number is looked up together with the form type, so the same number may
        /// exist under different types.
        /// </summary>
        public abstract FormInfo getForm(string refNumber, int type);
        /// <summary>
        /// A new FormInfo has Id -1. This call and ModifyForm both hand back a FormInfo, and
        /// callers should continue with the returned one.
        /// </summary>
        public abstract FormInfo saveNewForm(FormInfo info);
        public abstract FormInfo ModifyForm(FormInfo info);

        /// <summary>
        /// Finds a reference number for a new quote/order
        /// </summary>
        /// <param name="prefix">Prefix of the reference number</param>
        public abstract string getNewFormReferenceId(string prefix);
        #endregion

        #region Company Functions
        public abstract int AddCompany(CompanyInfo info);
        /// <summary>
        /// The outdated flag lets a record be stored as superseded, so it is excluded when
        /// includeOutdated is false.
        /// </summary>
        public abstract int AddCompany(CompanyInfo info, bool outdated);
        /// <summary>
        /// By default only current companies are listed. Overrides may change this.
        /// </summary>
        public virtual List<CompanyInfo> GetAllCompanies()
        {
            return GetAllCompanies(false);
        }

        public abstract void DeleteCompany(int id);
        /// <summary>
        /// saveOld chooses whether the previous version is kept, presumably as an outdated record,
        /// or overwritten.
        /// </summary>
        public abstract void ModifyCompany(CompanyInfo info, bool saveOld);

        public abstract CompanyInfo GetCompany(int id);
        public abstract List<CompanyInfo> GetAllCompanies(bool includeOutdated);

        public abstract CompanyInfo GetCompanyLogo(int id);
        public abstract void SetCompanyLogo(CompanyInfo info, int id);
        #endregion

        #region CompanyLegal Functions
        public abstract void ClearUnusedLegal();
        /// <summary>
        /// This overload stores new legal text and returns its id. The next overload only links an
        /// existing legal id to a company.
        /// </summary>
        public abstract int SetCompanyLegal(CompanyLegalInfo info, int companyId, bool saveOld);
        public abstract void SetCompanyLegal(int legalId, int companyId);
        public abstract CompanyLegalInfo GetCompanyLegal(int companyId);
        public abstract CompanyLegalInfo GetCompanyLegalSimple(int companyId);
        public abstract List<CompanyLegalInfo> GetAllCompanyLegals();
        public abstract List<CompanyLegalInfo> GetAllCompanyLegalsSimple();
        #endregion

        #region Salesman Functions
        public abstract int AddSalesman(SalesmanInfo info);
        public abstract int AddSalesman(SalesmanInfo info, bool outdated);
        /// <summary>
        /// As with companies, outdated salesmen are left out by default.
        /// </summary>
        public virtual List<SalesmanInfo> GetAllSalesmen()
        {
            return GetAllSalesmen(false);
        }

        public abstract void ModifySalesman(SalesmanInfo info, bool saveOld);
        /// <summary>
        /// Several salesman ids are combined into the one record described by newInfo.
        /// </summary>
        public abstract void MergeSalesman(List<int> ids, SalesmanInfo newInfo);

        public abstract SalesmanInfo GetSalesman(int id);
        public abstract List<SalesmanInfo> GetAllSalesmen(bool includeOutdated);
        #endregion

        #region Customer Functions
        public abstract int AddCustomer(CustomerInfo info);
        public abstract int AddCustomer(CustomerInfo info, bool outdated);
        /// <summary>
        /// The callbacks let large imports report progress. callbackObj is caller state for their
        /// object parameter.
        /// </summary>
        public abstract int AddCustomers(List<CustomerInfo> customers, bool outdated, StepComplete callback,
            AllComplete completeCallback, object callbackObj);
        public abstract CustomerInfo AddCustomer(); // adds blank customer
        public abstract void ModifyCustomer(CustomerInfo info, bool saveOld);

        public abstract CustomerInfo GetCustomer(int id);
        public abstract CustomerInfo GetCustomer(string customerId);
        /// <summary>
        /// Both values come back through out parameters, so a form's discount fields can be filled
        /// in one call.
        /// </summary>
        public abstract void GetCustomerDiscount(int customerId, out decimal discount, out string discountComments);
        public abstract List<CustomerInfo> getAllCustomers();
        public abstract List<CustomerInfo> getCustomers(string custName, string companyName, string addr1);
        public abstract void clearCustomers();
        #endregion

        #region Item Functions
        public abstract Dictionary<int, object> getSalesItemCustomFields(int id);
        public abstract SalesItemInfo getSalesItem(int id);
        public abstract List<SalesItemInfo> getAllSalesItems();
        public abstract int getSalesItem(SalesItemInfo item);
        public abstract List<SalesItemInfo> getSalesItems(int formId);
        public abstract int addSalesItem(SalesItemInfo item, bool outdated);
        public abstract int addSalesItems(List<SalesItemInfo> items, bool outdated, StepComplete callback, AllComplete completeCallback, object callbackObj);
        public abstract void setSalesItemOutdated(int itemId, bool outdated);
        /// <summary>
        /// sortIndex records the item's position, so lines come back in the order they were entered
        /// on the form.
        /// </summary>
        public abstract int addSalesItemAssoc(SalesItemInfo salesInfo, FormInfo formInfo, int sortIndex);
        /// <summary>
        /// The whole list is saved against the form in one call, rather than item by item.
        /// </summary>
        public abstract void saveItems(List<SalesItemInfo> salesItems, FormInfo formInfo);
        public abstract void clearSalesItems();
        public abstract SalesItemInfo getBlankItem();
        #endregion

        #region Search Functions
        /// <summary>
        /// salesmanIds is a list, so a search can cover several salesmen at once.
        /// </summary>
        public abstract List<FormInfo> searchForms(int type,
                                        List<int> salesmanIds,
                                        DateTime startDateTime,
                                        DateTime endDateTime,
                                        string customerName,
                                        string referenceId,
                                        string itemDescription,
                                        string poNumber);
        #endregion

        #region Expense Functions
        public abstract ExpenseItemInfo getExpense(int id);
        public abstract int getExpense(ExpenseItemInfo item);
        public abstract List<ExpenseItemInfo> getExpenses(int formId);
        public abstract int addExpense(ExpenseItemInfo item, bool outdated);
        public abstract int addExpenseAssoc(ExpenseItemInfo expenseInfo, FormInfo formInfo, int sortIndex);
        public abstract void saveExpenses(List<ExpenseItemInfo> expenseItems, FormInfo formInfo);
        public abstract ExpenseItemInfo getBlankExpense();
        public abstract ExpenseItemInfo getPreviousExpense(string description);
        #endregion

        #region Trade Functions
        public abstract TradeItemInfo getTrade(int id);
        public abstract int getTrade(TradeItemInfo item);
        public abstract List<TradeItemInfo> getTrades(int formId);
        public abstract int addTrade(TradeItemInfo item, bool outdated);
        public abstract int addTradeAssoc(TradeItemInfo tradeInfo, FormInfo formInfo, int sortIndex);
        public abstract void saveTrades(List<TradeItemInfo> tradeItems, FormInfo formInfo);
        public abstract TradeItemInfo getBlankTrade();
        #endregion

        #region Report Functions
        public abstract List<ReportTimeSpan> GetAllReportTimeSpans();
        public abstract List<string> GetAllUsedStates();
        public abstract List<ReportField> GetAllReportFields();

        /// <summary>
        /// searchShipping chooses whether the report matches on shipping data instead of the
        /// default.
        /// </summary>
        public abstract List<FormInfo> RunReport(ReportInfo reportInfo, bool searchShipping);
        public abstract List<ReportInfo> GetAllReports();
        public abstract ReportInfo GetReport(int id);
        public abstract int GetReportID(string name);
        public abstract ReportInfo GetReport(string name);
        public abstract void DeleteReport(int id);
        public abstract int SaveReport(ReportInfo info);
        public abstract void ModifyReportByName(ReportInfo info);
        #endregion

        #region Default Values
        /// <summary>
        /// Each default holds both a string and an int, so one name can carry either kind of value.
        /// </summary>
        public abstract bool SetDefaultValue(string name, string value, int intValue);
        /// <summary>
        /// The bool result tells whether the name was found. The out values are only meaningful
        /// when it is true.
        /// </summary>
        public abstract bool GetDefaultValue(string name, out string value, out int intValue);
        #endregion

        #region Matches
        /// <summary>
        /// Gets all distinct matches
        /// </summary>
        public abstract List<MatchingResult> GetMatches(string table, string column, string searchString, bool notOutdated);

        /// <summary>
        /// mustBeginWith restricts matches to values starting with searchString, rather than
        /// matching anywhere.
        /// </summary>
        public abstract List<MatchingResult> GetMatches(string table, string column, string searchString,
            bool notOutdated, bool mustBeginWith);

        /// <summary>
        /// Gets all distinct matches begining with the supplied search string
        /// </summary>
        public abstract List<MatchingResult> GetMatchesCustomFields(int customFieldId, string searchString, bool notOutdated, bool mustBeginWith);

        public abstract List<MatchingResult> GetDistinctMatches(string table, string column, string searchString);

        /// <summary>
        /// Gets distinct matches given mustBeginWith
        /// </summary>
        public abstract List<MatchingResult> GetDistinctMatches(string table, string column, string searchString, bool mustBeginWith);
        #endregion

        /// <summary>
        /// The provider-neutral DbConnection base type keeps callers independent of the underlying
        /// database.
        /// </summary>
        public abstract DbConnection OpenConnection();
        public abstract bool ConnectionGood();

        #region Variables
        /// <summary>
        /// CreatedNew reports that the database did not exist and was created. Failed reports that
        /// setup could not complete.
        /// </summary>
        public abstract bool CreatedNew { get; }
        public abstract bool Failed { get; }
        #endregion
        #endregion
    }
}
