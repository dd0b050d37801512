/*
 * Keeps one quote, order or invoice in the window's controls and moves it between those controls
 * and the database reached through DatabaseManager.Instance.DBInstance. newForm and loadForm fill
 * the controls and then clear Modified; getFormInfo reads them back into a FormInfo; saveForm
 * stores the billing and shipping customers first, then the form and its items, and ends by
 * reloading the form through loadForm. The change handlers raise Modified and call updateTotals,
 * and checkSaveChanges reads Modified before anything replaces the form. mCurrentFormID,
 * mCurrentMode and the current customer ids are shared by all of these, and initAll must run
 * before the window is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;
using OrderMonkey.Util;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// The main window: one quote, order or invoice at a time
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// NEW: a form not saved yet; SAVED: a stored form, read-only until Edit; EDITING: a
        /// stored form being changed
        /// </summary>
        public enum FORM_MODE
        {
            /// <summary>
            /// A new form has id -1 and saveForm inserts it; Convert stays hidden because there is
            /// no stored form to convert.
            /// </summary>
            NEW,
            /// <summary>
            /// loadForm sets this mode and setEditable(false) then shows the Edit button, which
            /// only this mode makes visible.
            /// </summary>
            SAVED,
            /// <summary>
            /// Editing keeps mCurrentFormID, so saveForm sees an existing id and modifies the
            /// stored form rather than inserting a new one.
            /// </summary>
            EDITING
        }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            // The designer controls must exist before the code below attaches the grid callbacks
            // and fills the combos.
            InitializeComponent();

            mRestartApp = false;
            mRunWizard = false;
            mWizardSucceeded = false;
            // The caches are keyed by database id; reloadAll clears and refills them, and
            // showCompany, pickCompany and loadForm look companies and logos up here before they
            // ask the database.
            mCompanies = new Dictionary<int, CompanyInfo>();
            mLogos = new Dictionary<int, Image>();
            mSalesmen = new Dictionary<int, SalesmanInfo>();
            // Shown whenever a company has no logo of its own, and while no company is chosen.
            mDefaultLogo = Resource1.ordermonkey.ToBitmap();
            // -1 stands for no stored customer; showCustomer replaces it with the id of the
            // customer it displays, and saveCustomer uses it to tell new customers from stored
            // ones.
            mCurrBillingId = -1;
            mCurrShippingId = -1;
            mSearchingForBilling = false;
            mSearchingForShipping = false;
            // -1 means the window holds an unsaved form; saveForm inserts when it sees this id and
            // modifies otherwise.
            mCurrentFormID = -1;
            mCurrentMode = FORM_MODE.NEW;
            // Tracked apart from the list box's Visible property so pickCompany can clear it
            // before hiding the list and ignore any second call raised while it closes.
            mCompanyListVisible = false;

            // the grids tell the window what they do and when their totals change
            mOrderTable.StatusLabel = mStatusTxt;
            // The grids hold one delegate each, assigned rather than added, so each grid reports
            // its total changes only to these handlers.
            mOrderTable.TotalsChangedEvent = mOrderTable_TotalsChanged;
            // The order grid hands items over through this callback; the handler adds them to the
            // expenses grid and switches to its tab.
            mOrderTable.CopyExpensesEvent = mOrderTable_CopyExpenses;
            mExpensesTable.StatusLabel = mStatusTxt;
            mExpensesTable.TotalsChangedEvent = mExpensesTable_TotalsChanged;
            mTradeTable.StatusLabel = mStatusTxt;
            mTradeTable.TotalsChangedEvent = mTradeTable_TotalsChanged;

            // the status combo lists FORM_STATUS in its order (FormInfo.setStatus)
            mStatusCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combo's index is used as the FORM_STATUS value in both directions (setStatus
            // here, casts in newForm and loadForm), so the names must be added in enum order and
            // nothing else may be added.
            mStatusCombo.Items.AddRange(Enum.GetNames(typeof(FormInfo.FORM_STATUS)));
            // DropDownList lets the user choose only a listed type; reloadAll fills the items with
            // the three known form types.
            mTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Whether the first-run setup wizard was completed
        /// </summary>
        public bool WizardCompleted
        {
            // Set only by initAll after a first-run wizard; false also when the wizard was
            // cancelled, in which case initAll stops before loading any lists.
            get { return mWizardSucceeded; }
        }

        /// <summary>
        /// Whether Program should start the window again after it closes
        /// </summary>
        public bool RestartApp
        {
            // Becomes true only when Clear Local Database deletes the local database, just before
            // the window closes.
            get { return mRestartApp; }
        }

        /// <summary>
        /// Whether the form the window shows has changes that are not saved
        /// </summary>
        public override bool Modified
        {
            // Raised by the change handlers, cleared by newForm and loadForm, restored by
            // reloadAll after its own refills, and read by checkSaveChanges and prepareDocument.
            get { return mModified; }
            set { mModified = value; }
        }
        #endregion

        /// <summary>
        /// Loads companies, salespeople and form types; on a first run starts the setup wizard
        /// </summary>
        public void initAll(bool firstRun)
        {
            // Remembered so the window knows the wizard ran for this start.
            mRunWizard = firstRun;
            if (mRunWizard)
            {
                using (SetupWizardForm wizard = new SetupWizardForm())
                {
                    // Only OK counts as success; closing or cancelling the wizard leaves the
                    // window without loaded lists because of the return below.
                    mWizardSucceeded = wizard.ShowDialog() == DialogResult.OK;
                }
                if (!mWizardSucceeded)
                    return;
            }

            // The order matters: the customer fields are set up first, reloadAll then fills the
            // caches and sets the defaults, and newForm uses those defaults for the empty form.
            setupCustomerFields();
            reloadAll();
            newForm();
        }
        #region Shared by the menus
        /// <summary>
        /// The form the window shows, as a FormInfo with its items, expenses and trades
        /// </summary>
        private FormInfo getFormInfo()
        {
            // Builds a fresh FormInfo from the controls each time; updateTotals calls this on
            // every total change, so it must stay free of side effects.
            FormInfo info = new FormInfo();
            info.Id = mCurrentFormID;
            MatchingResult type = mTypeCombo.SelectedItem as MatchingResult;
            // With no type chosen, for example when reloadAll found none of the three types, the
            // form type is -1.
            info.FormType = type == null ? -1 : type.mId;
            info.Date = mCurrentDate.Value;
            info.ExpireDate = mValidDate.Value;
            info.ReferenceNum = mReferenceTxt.Text;
            info.PONumber = mPONumberTxt.Text;
            info.CompanyId = mCurrentCompany == null ? -1 : mCurrentCompany.Id;
            info.SalesmanId = mCurrentSalesman == null ? -1 : mCurrentSalesman.Id;
            info.BillingId = mCurrBillingId;
            info.ShippingId = mCurrShippingId;
            // The combo index is handed over as the status, -1 when nothing is chosen.
            info.setStatus(mStatusCombo.SelectedIndex);

            // getDecimal falls back to its second argument for empty or non-numeric text, so "abc"
            // in the sales tax box counts as 0.
            info.SalesTax = getDecimal(mSalesTaxTxt, 0);
            if (mFinanceRadio.Checked)
                info.PaymentMethod = FormInfo.PAYMENT_METHODS.Financing;
            else if (mOnAccountRadio.Checked)
                info.PaymentMethod = FormInfo.PAYMENT_METHODS.OnAccount;
            else
                info.PaymentMethod = FormInfo.PAYMENT_METHODS.Cash;
            info.FinanceRate = getDecimal(mFinanceRateTxt, 0);
            info.FinanceTerm = (int)mFinanceDurationNumeric.Value;
            info.FinanceComments = mFinanceCommentsTxt.Text;
            info.DownPayment = getDecimal(mDownPaymentTxt, 0);
            // An unchecked box stores the NO_INSURANCE marker whatever the amount box holds;
            // updateTotals and loadForm test for that marker.
            info.Insurance = mInsuranceChk.Checked ? getDecimal(mInsurancetxt, 0) : FormInfo.NO_INSURANCE;
            info.DiscountPercent = getDecimal(mDiscountPercentTxt, 0);
            info.DiscountComments = mDiscountCommentsTxt.Text;
            // The FET and rental fields fall back to their own markers rather than 0, so an empty
            // field is stored as "none" and loadForm shows it empty again.
            info.FET = getDecimal(mFETTxt, FormInfo.NO_FET);
            info.FET_Taxable = getDecimal(mFET_TaxableTxt, FormInfo.NO_FET);
            info.PaidRental = getDecimal(mRentalPaidTxt, FormInfo.NO_PAID_RENTAL);
            info.OutstandingTradeBalance = mTradeTable.getOutstanding();
            info.Comments = mCommentsTxt.Text;
            info.POComments = mPOCommentsTxt.Text;
            info.Notes = mNotesTxt.Text;
            info.QtyAffectsFreightPrep = mExpensesTable.QtyAffectsFreightPrep;

            // The three grids supply the rows that saveForm stores with saveItems, saveExpenses
            // and saveTrades after the form itself.
            info.SalesItems = mOrderTable.getItems(true);
            info.Expenses = mExpensesTable.getItems(true);
            info.Trades = mTradeTable.getItems(true);
            return info;
        }

        /// <summary>
        /// Saves the form the window shows, as File > Save Form does; false when it was not saved
        /// </summary>
        private bool saveForm()
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            // The checks run before anything is written, so a refused save leaves the database
            // untouched.
            if (mCurrentCompany == null || mCurrentSalesman == null)
            {
                MessageBox.Show("Please choose a company and a salesperson.", "Save Form");
                return false;
            }
            if (!mOrderTable.isValid() || !mExpensesTable.isValid() || !mTradeTable.isValid())
            {
                MessageBox.Show("Please correct the rows marked with a problem.", "Save Form");
                return false;
            }

            // The customers are stored before the form because the form records their ids; when
            // either call returns -1 saving stops, though a billing customer added just before may
            // already be in the database.
            setStatus("Saving...");
            int billingId = saveCustomer(getBillingInfo(), mCreateNewBillChk.Checked, mBillingAddr1Txt);
            if (billingId == -1)
                return false;
            int shippingId = saveCustomer(getShippingInfo(), mCreateNewShipChk.Checked, mShippingAddr1Txt);
            if (shippingId == -1)
                return false;

            FormInfo info = getFormInfo();
            info.BillingId = billingId;
            info.ShippingId = shippingId;
            // A new form gets the latest field set and a reference number built from the
            // salesperson's prefix, replacing whatever the reference box showed; an existing one
            // keeps the field set it was stored with.
            if (info.Id == -1)
            {
                info.SetId = db.GetLatestFieldSet();
                info.ReferenceNum = db.getNewFormReferenceId(mCurrentSalesman.Prefix);
                info = db.saveNewForm(info);
            }
            else
            {
                info.SetId = db.getForm(info.Id).SetId;
                info = db.ModifyForm(info);
            }
            // Items are saved with the FormInfo the save returned, so they are tied to the stored
            // form's id.
            db.saveItems(info.SalesItems, info);
            db.saveExpenses(info.Expenses, info);
            db.saveTrades(info.Trades, info);

            // Reloading shows the form exactly as stored, puts the window in SAVED mode
            // (read-only, Modified false) and puts the new reference number in the reference box,
            // which mConvertBtn_Click reads afterwards.
            loadForm(info.Id);
            setStatus("Saved " + info.ReferenceNum);
            return true;
        }

        /// <summary>
        /// Asks to save unsaved changes, as File > New does; false when the user cancels
        /// </summary>
        private bool checkSaveChanges()
        {
            // With nothing changed the caller may go ahead without asking.
            if (!Modified)
                return true;

            DialogResult result = MessageBox.Show("The current form has unsaved changes. Save them?",
                "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes gives whatever the save returns, so a save refused for a missing company or a
            // bad row also stops the caller; No returns true and drops the changes; Cancel or
            // closing the box returns false.
            if (result == DialogResult.Yes)
                return saveForm();
            return result == DialogResult.No;
        }

        /// <summary>
        /// Reloads companies, logos, salespeople, defaults and the sale items' custom columns from
        /// the database in use
        /// </summary>
        private void reloadAll()
        {
            // Everything below comes from whichever database DatabaseManager currently uses, which
            // is why it runs again after Restore Connection, Go Offline, imports and every edit of
            // companies or salespeople.
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            string value;
            int id;

            mCompanies.Clear();
            mLogos.Clear();
            mCompanyListBox.Items.Clear();
            foreach (CompanyInfo company in db.GetAllCompanies())
            {
                mCompanies[company.Id] = company;
                CompanyInfo logo = db.GetCompanyLogo(company.Id);
                // A company without stored logo bytes gets no cache entry, and showCompany then
                // shows the default logo for it.
                Image image = (logo == null || logo.LogoBin == null) ? null : ImageUtil.GetImage(logo);
                if (image != null)
                    mLogos[company.Id] = image;
                // The pick list holds id and name pairs; pickCompany uses the id to find the full
                // CompanyInfo in mCompanies.
                mCompanyListBox.Items.Add(new MatchingResult(company.Id, company.Name));
            }

            mSalesmen.Clear();
            mSalesmanListBox.Items.Clear();
            foreach (SalesmanInfo salesman in db.GetAllSalesmen())
            {
                mSalesmen[salesman.Id] = salesman;
                mSalesmanListBox.Items.Add(salesman);
            }

            mDefaultCompany = null;
            // A stored default is used only while that company still exists; otherwise the first
            // company the dictionary enumerates becomes the default, and with no companies at all
            // it stays null.
            if (db.GetDefaultValue("DefaultCompany", out value, out id) && mCompanies.ContainsKey(id))
                mDefaultCompany = mCompanies[id];
            else if (mCompanies.Count > 0)
                mDefaultCompany = new List<CompanyInfo>(mCompanies.Values)[0];
            mDefaultSalesman = null;
            // Same rule as the company: the stored default salesperson if it still exists, else
            // the first one enumerated, else null.
            if (db.GetDefaultValue("DefaultSalesman", out value, out id) && mSalesmen.ContainsKey(id))
                mDefaultSalesman = mSalesmen[id];
            else if (mSalesmen.Count > 0)
                mDefaultSalesman = new List<SalesmanInfo>(mSalesmen.Values)[0];

            // the form keeps its company and salesperson when they are still there
            if (mCurrentCompany != null && mCompanies.ContainsKey(mCurrentCompany.Id))
                showCompany(mCompanies[mCurrentCompany.Id]);
            else if (mCurrentMode == FORM_MODE.NEW)
                showCompany(mDefaultCompany);
            if (mCurrentSalesman != null && mSalesmen.ContainsKey(mCurrentSalesman.Id))
                showSalesman(mSalesmen[mCurrentSalesman.Id]);
            else if (mCurrentMode == FORM_MODE.NEW)
                showSalesman(mDefaultSalesman);

            // the form types, keeping the one chosen
            string typeName = mTypeCombo.SelectedItem == null ? FORM_TYPE_QUOTE : ((MatchingResult)mTypeCombo.SelectedItem).mName;
            // Refilling the combo and the order grid raises change handlers that set Modified, so
            // the flag is saved here and put back once the refills are done.
            bool modified = Modified;
            mTypeCombo.Items.Clear();
            List<MatchingResult> types = db.GetAllFormTypes();
            // Only these three types, in this order, go into the combo; stored types with other
            // names are left out, and a missing one is simply skipped.
            foreach (string name in new string[] { FORM_TYPE_QUOTE, FORM_TYPE_ORDER, FORM_TYPE_INVOICE })
            {
                MatchingResult type = types.Find(t => t.mName == name);
                if (type != null)
                    mTypeCombo.Items.Add(type);
            }
            selectType(typeName);

            // new custom columns empty the grid: the form keeps its items
            List<SalesItemInfo> items = mOrderTable.getItems(true);
            mOrderTable.reloadCustomFields();
            mOrderTable.setItems(items);
            Modified = modified;
            showConnectionStatus();
        }
        #endregion

        #region Main Window
        /// <summary>
        /// Sets up the billing and shipping fields: their lengths and the customer columns they
        /// suggest from
        /// </summary>
        private void setupCustomerFields()
        {
            // Each call sets up a billing field and its shipping twin the same way; the lengths
            // bound what can be typed, and the column names the customer column the field suggests
            // values from.
            setupCustomerField(mBillingIDTxt, mShippingIDTxt, "customer_id", CustomerInfo.CUSTOMER_ID_LENGTH);
            setupCustomerField(mBillingContactTxt, mShippingContactTxt, "sales_contact", 100);
            setupCustomerField(mBillingCompanyNameTxt, mShippingCompanyNameTxt, "company_name", 100);
            setupCustomerField(mBillingAddr1Txt, mShippingAddr1Txt, "address1", 100);
            setupCustomerField(mBillingAddr2Txt, mShippingAddr2Txt, "address2", 100);
            setupCustomerField(mBillingCityTxt, mShippingCityTxt, "city", 50);
            setupCustomerField(mBillingStateTxt, mShippingStateTxt, "state", 2);
            setupCustomerField(mBillingZipTxt, mShippingZipTxt, "zip", 10);
            setupCustomerField(mBillingCountyTxt, mShippingCountyTxt, "county", CustomerInfo.COUNTY_LENGTH);
            setupCustomerField(mBillingPhoneTxt, mShippingPhoneTxt, "phone", 14);
            setupCustomerField(mBillingFaxTxt, mShippingFaxTxt, "fax1", 14);
            setupCustomerField(mBillingEmailTxt, mShippingEmailTxt, "email", 75);
            // Upper-case state codes keep what the user types in the same form as the suggestions
            // and stored values.
            mBillingStateTxt.CharacterCasing = CharacterCasing.Upper;
            mShippingStateTxt.CharacterCasing = CharacterCasing.Upper;
        }

        private void setupCustomerField(Controls.AutoCompleteControl billing, Controls.AutoCompleteControl shipping, string column, int length)
        {
            // Both fields get the same settings and differ only in the callback, so a suggestion
            // chosen in a shipping field fills the shipping side.
            foreach (Controls.AutoCompleteControl field in new Controls.AutoCompleteControl[] { billing, shipping })
            {
                field.SourceTable = "customers";
                field.SourceColumn = column;
                field.MaxLength = length;
                field.IgnoreOutdated = true;
                field.DistinctResults = false;
                field.DisableAutoComplete = false;
                field.BackColor = SystemColors.Window;
                // One method group is cast because a conditional expression needs a type and
                // method groups have none; the other converts to the same delegate type.
                field.ResultSelectedEvent = field == billing ? (Controls.AutoCompleteControl.ResultSelectedCallback)billingChosen : shippingChosen;
            }
        }

        #region Form state
        /// <summary>
        /// Empties the window for a new form with the default company and salesperson
        /// </summary>
        private void newForm()
        {
            // The id and mode are set first because the steps below, through setEditable and
            // showConvert, read the mode.
            mCurrentFormID = -1;
            mCurrentMode = FORM_MODE.NEW;
            // The company is shown before the sales tax box is filled, since that box takes the
            // tax of mCurrentCompany.
            showCompany(mDefaultCompany);
            showSalesman(mDefaultSalesman);
            selectType(FORM_TYPE_QUOTE);
            mStatusCombo.SelectedIndex = (int)FormInfo.FORM_STATUS.Open;
            mReferenceTxt.Text = "";
            mPONumberTxt.Text = "";
            mCurrentDate.Value = DateTime.Now;
            // New forms are valid for FormInfo.DEFAULT_EXPIRE_LENGTH days from today; only quotes
            // show this date.
            mValidDate.Value = DateTime.Now.AddDays(FormInfo.DEFAULT_EXPIRE_LENGTH);

            showCustomer(null, true);
            showCustomer(null, false);
            mCreateNewBillChk.Checked = false;
            mCreateNewShipChk.Checked = false;
            mDiscountPercentTxt.Text = "";
            mDiscountCommentsTxt.Text = "";

            mCashRadio.Checked = true;
            mFinanceRateTxt.Text = "";
            // The finance term starts at 12, whatever payment method is chosen.
            mFinanceDurationNumeric.Value = 12;
            mFinanceCommentsTxt.Text = "";
            mDownPaymentTxt.Text = "";
            mInsuranceChk.Checked = false;
            mInsurancetxt.Text = "";
            mSalesTaxTxt.Text = mCurrentCompany == null ? "" : mCurrentCompany.SalesTax.ToString();
            mFETTxt.Text = "";
            mFET_TaxableTxt.Text = "";
            mRentalPaidTxt.Text = "";
            mPOCommentsTxt.Text = "";
            mCommentsTxt.Text = "";
            mNotesTxt.Text = "";

            mOrderTable.clear();
            mExpensesTable.clear();
            // A new form counts quantity for freight and prep; loadForm instead takes the flag
            // stored with the form.
            mExpensesTable.QtyAffectsFreightPrep = true;
            mTradeTable.clear();

            // Totals are recomputed after the grids are empty, and Modified is cleared last
            // because filling the fields above raises change handlers that set it.
            setEditable(true);
            updateTotals();
            Modified = false;
            setStatus("New form");
        }

        /// <summary>
        /// Shows a stored form, read-only until Edit
        /// </summary>
        private void loadForm(int id)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            // The id comes from Open or from saveForm; the code below reads info without checking
            // for null.
            FormInfo info = db.getForm(id);

            mCurrentFormID = info.Id;
            mCurrentMode = FORM_MODE.SAVED;
            // a form keeps the company and salesperson it was saved with, even outdated ones
            showCompany(mCompanies.ContainsKey(info.CompanyId) ? mCompanies[info.CompanyId] : db.GetCompany(info.CompanyId));
            showSalesman(mSalesmen.ContainsKey(info.SalesmanId) ? mSalesmen[info.SalesmanId] : db.GetSalesman(info.SalesmanId));
            // Picking the type also runs mTypeCombo_SelectedIndexChanged, which shows or hides the
            // valid-until date and sets Modified; Modified is cleared at the end of this method.
            selectType(db.GetFormType(info.FormType));
            mStatusCombo.SelectedIndex = (int)info.Status;
            mReferenceTxt.Text = info.ReferenceNum;
            mPONumberTxt.Text = info.PONumber;
            mCurrentDate.Value = info.Date;
            mValidDate.Value = info.ExpireDate;

            // -1 means the form has no customer on that side, and the fields are emptied.
            showCustomer(info.BillingId == -1 ? null : db.GetCustomer(info.BillingId), true);
            showCustomer(info.ShippingId == -1 ? null : db.GetCustomer(info.ShippingId), false);
            // Loading never creates customers, so both create-new boxes are cleared.
            mCreateNewBillChk.Checked = false;
            mCreateNewShipChk.Checked = false;
            // the form's own discount, not the customer's stored one
            mDiscountPercentTxt.Text = info.DiscountPercent.ToString();
            mDiscountCommentsTxt.Text = info.DiscountComments;

            // Exactly one radio button is set true for each stored payment method, so the other
            // two are cleared.
            mFinanceRadio.Checked = info.PaymentMethod == FormInfo.PAYMENT_METHODS.Financing;
            mOnAccountRadio.Checked = info.PaymentMethod == FormInfo.PAYMENT_METHODS.OnAccount;
            mCashRadio.Checked = info.PaymentMethod == FormInfo.PAYMENT_METHODS.Cash;
            mFinanceRateTxt.Text = info.FinanceRate.ToString();
            // NumericUpDown throws when Value is outside Minimum to Maximum, so a stored term out
            // of range is clamped; one below Minimum shows as Minimum, one above Maximum as
            // Maximum.
            mFinanceDurationNumeric.Value = Math.Max(mFinanceDurationNumeric.Minimum, Math.Min(mFinanceDurationNumeric.Maximum, info.FinanceTerm));
            mFinanceCommentsTxt.Text = info.FinanceComments;
            mDownPaymentTxt.Text = info.DownPayment.ToString();
            // The NO_INSURANCE marker means uninsured: the box is cleared and the amount field is
            // left empty.
            mInsuranceChk.Checked = info.Insurance != FormInfo.NO_INSURANCE;
            mInsurancetxt.Text = mInsuranceChk.Checked ? info.Insurance.ToString() : "";
            mSalesTaxTxt.Text = info.SalesTax.ToString();
            // The "none" markers written by getFormInfo show as empty fields, so they are not
            // saved back as numbers.
            mFETTxt.Text = info.FET == FormInfo.NO_FET ? "" : info.FET.ToString();
            mFET_TaxableTxt.Text = info.FET_Taxable == FormInfo.NO_FET ? "" : info.FET_Taxable.ToString();
            mRentalPaidTxt.Text = info.PaidRental == FormInfo.NO_PAID_RENTAL ? "" : info.PaidRental.ToString();
            mPOCommentsTxt.Text = info.POComments;
            mCommentsTxt.Text = info.Comments;
            mNotesTxt.Text = info.Notes;

            // Each grid is emptied before it is filled, so rows from the previous form never
            // remain.
            mOrderTable.clear();
            mOrderTable.setItems(db.getSalesItems(id));
            mExpensesTable.clear();
            // The flag is set before the expenses are added, so the rows are loaded under the
            // form's own setting.
            mExpensesTable.QtyAffectsFreightPrep = info.QtyAffectsFreightPrep;
            mExpensesTable.setItems(db.getExpenses(id));
            mTradeTable.clear();
            mTradeTable.setItems(db.getTrades(id));
            // The outstanding balance is set after the trades are loaded, so it ends as the stored
            // value rather than one derived from the rows.
            mTradeTable.setOutstanding(info.OutstandingTradeBalance);

            // Read-only mode needs mCurrentMode set first, since setEditable shows the Edit button
            // only in SAVED mode.
            setEditable(false);
            updateTotals();
            Modified = false;
            setStatus("Opened " + info.ReferenceNum);
        }

        /// <summary>
        /// A saved form is read-only until Edit; new and edited forms take input
        /// </summary>
        private void setEditable(bool editable)
        {
            // Group boxes are included as wholes, so disabling one also disables every field
            // inside it.
            foreach (Control control in new Control[] { mTypeCombo, mStatusCombo, mPONumberTxt, mCurrentDate,
                mValidDate, mChangeCompanyBtn, mChangeSalesmanBtn, mBillingGrpBox, mShippingGrpBox,
                mDiscountPercentTxt, mDiscountCommentsTxt, mPaymentGroup, mPOCommentsTxt, mCommentsTxt,
                mOrderTable, mExpensesTable, mTradeTable, mNotesTxt, mSaveFormBtn })
            {
                control.Enabled = editable;
            }
            saveFormToolStripMenuItem.Enabled = editable;
            // Depends on mCurrentMode, so callers set the mode before calling this method.
            mEditFormBtn.Visible = mCurrentMode == FORM_MODE.SAVED;
            showConvert();
        }

        /// <summary>
        /// Convert shows for a stored quote (to an order) or order (to an invoice)
        /// </summary>
        private void showConvert()
        {
            // Needs both a stored form and a chosen type that has a next type; an invoice, or a
            // form with no type, gets no Convert button.
            mConvertBtn.Visible = mCurrentMode != FORM_MODE.NEW && getNextType() != null;
        }

        /// <summary>
        /// The type a form of the chosen type converts to, or null
        /// </summary>
        private string getNextType()
        {
            MatchingResult type = mTypeCombo.SelectedItem as MatchingResult;
            if (type == null)
                return null;
            // Quote becomes order and order becomes invoice; any other name returns null.
            if (type.mName == FORM_TYPE_QUOTE)
                return FORM_TYPE_ORDER;
            if (type.mName == FORM_TYPE_ORDER)
                return FORM_TYPE_INVOICE;
            return null;
        }

        private void selectType(string name)
        {
            // With no matching name the selection is left as it was; if names repeated, the last
            // match would be chosen.
            foreach (MatchingResult type in mTypeCombo.Items)
            {
                if (type.mName == name)
                    mTypeCombo.SelectedItem = type;
            }
        }

        private void setStatus(string status)
        {
            mStatusTxt.Text = status;
        }

        private void showConnectionStatus()
        {
            // Read from DatabaseManager each time, so the label follows switches made through the
            // Server menu.
            mConnectionStatus.Text = DatabaseManager.Instance.Offline ? "Offline" : "Online";
        }
        #endregion

        #region Company and salesperson
        private void showCompany(CompanyInfo company)
        {
            mCurrentCompany = company;
            mCompanyInfoBox.Text = company == null ? "" : company.ToString();
            // a saved form's older company record is not among the current ones: its logo is read here
            CompanyInfo stored = (company == null || mLogos.ContainsKey(company.Id)) ? null : DatabaseManager.Instance.DBInstance.GetCompanyLogo(company.Id);
            Image logo = stored == null ? null : ImageUtil.GetImage(stored);
            // The cached logo wins, then the one just read, then the default: a company with no
            // logo in either place shows mDefaultLogo.
            mCompanyLogo.Image = (company != null && mLogos.ContainsKey(company.Id)) ? mLogos[company.Id] : (logo ?? mDefaultLogo);
        }

        private void showSalesman(SalesmanInfo salesman)
        {
            mCurrentSalesman = salesman;
            if (salesman == null)
            {
                mSalesmanNameTxt.Text = "";
                return;
            }
            string text = salesman.Name;
            // The phone and email are added on their own lines only when present; a salesperson
            // with neither shows just the name.
            if (!String.IsNullOrEmpty(salesman.Phone)) text += "\r\n" + salesman.Phone;
            if (!String.IsNullOrEmpty(salesman.Email)) text += "\r\n" + salesman.Email;
            mSalesmanNameTxt.Text = text;
        }

        /// <summary>
        /// Takes the company picked in the list and closes it
        /// </summary>
        private void pickCompany()
        {
            // The flag is cleared before the list is hidden, so a Leave or click raised while it
            // closes returns here at once and the pick is applied once.
            if (!mCompanyListVisible)
                return;
            mCompanyListVisible = false;
            mCompanyListBox.Visible = false;
            MatchingResult picked = mCompanyListBox.SelectedItem as MatchingResult;
            // Only a different company counts as a change; it also replaces the sales tax with
            // that company's rate and marks the form modified.
            if (picked != null && (mCurrentCompany == null || picked.mId != mCurrentCompany.Id))
            {
                showCompany(mCompanies[picked.mId]);
                mSalesTaxTxt.Text = mCurrentCompany.SalesTax.ToString();
                Modified = true;
            }
            else
            {
                // Reshowing the current company restores the info box, which
                // mCompanyListBox_SelectedIndexChanged may have changed while the user moved
                // through the list.
                showCompany(mCurrentCompany);
            }
        }

        /// <summary>
        /// Takes the salesperson picked in the list and closes it
        /// </summary>
        private void pickSalesman()
        {
            // The list's own visibility serves as the guard here, and it is cleared before
            // anything else for the same re-entry reason as in pickCompany.
            if (!mSalesmanListBox.Visible)
                return;
            mSalesmanListBox.Visible = false;
            SalesmanInfo picked = mSalesmanListBox.SelectedItem as SalesmanInfo;
            if (picked != null && (mCurrentSalesman == null || picked.Id != mCurrentSalesman.Id))
            {
                showSalesman(picked);
                Modified = true;
            }
            else
            {
                // Restores the full name, phone and email text that highlighting in the list
                // replaced with the name alone.
                showSalesman(mCurrentSalesman);
            }
        }
        #endregion

        #region Customers
        private CustomerInfo getBillingInfo()
        {
            // The fields must follow the order that getCustomerInfo reads by index, from customer
            // ID to email.
            return getCustomerInfo(mCurrBillingId, mBillingIDTxt, mBillingContactTxt, mBillingCompanyNameTxt,
                mBillingAddr1Txt, mBillingAddr2Txt, mBillingCityTxt, mBillingStateTxt, mBillingZipTxt,
                mBillingCountyTxt, mBillingPhoneTxt, mBillingFaxTxt, mBillingEmailTxt);
        }

        private CustomerInfo getShippingInfo()
        {
            return getCustomerInfo(mCurrShippingId, mShippingIDTxt, mShippingContactTxt, mShippingCompanyNameTxt,
                mShippingAddr1Txt, mShippingAddr2Txt, mShippingCityTxt, mShippingStateTxt, mShippingZipTxt,
                mShippingCountyTxt, mShippingPhoneTxt, mShippingFaxTxt, mShippingEmailTxt);
        }

        private static CustomerInfo getCustomerInfo(int id, params TextBox[] fields)
        {
            CustomerInfo info = new CustomerInfo();
            info.Id = id;
            // Only the customer ID is trimmed; the other fields are kept exactly as typed.
            info.CustomerID = fields[0].Text.Trim();
            info.SalesContact = fields[1].Text;
            info.CompanyName = fields[2].Text;
            info.Address1 = fields[3].Text;
            info.Address2 = fields[4].Text;
            info.City = fields[5].Text;
            info.State = fields[6].Text;
            info.Zip = fields[7].Text;
            info.County = fields[8].Text;
            info.Phone = fields[9].Text;
            info.Fax1 = fields[10].Text;
            info.Email = fields[11].Text;
            return info;
        }

        /// <summary>
        /// Shows a customer (null empties the fields) in the billing or shipping fields
        /// </summary>
        private void showCustomer(CustomerInfo info, bool billing)
        {
            // A blank CustomerInfo empties every field and sets the side's current id to the blank
            // customer's id.
            if (info == null)
                info = new CustomerInfo();
            TextBox[] fields = billing
                ? new TextBox[] { mBillingIDTxt, mBillingContactTxt, mBillingCompanyNameTxt, mBillingAddr1Txt,
                    mBillingAddr2Txt, mBillingCityTxt, mBillingStateTxt, mBillingZipTxt, mBillingCountyTxt,
                    mBillingPhoneTxt, mBillingFaxTxt, mBillingEmailTxt }
                : new TextBox[] { mShippingIDTxt, mShippingContactTxt, mShippingCompanyNameTxt, mShippingAddr1Txt,
                    mShippingAddr2Txt, mShippingCityTxt, mShippingStateTxt, mShippingZipTxt, mShippingCountyTxt,
                    mShippingPhoneTxt, mShippingFaxTxt, mShippingEmailTxt };
            // values lines up with fields by position, so the two arrays must keep the same order.
            string[] values = { info.CustomerID, info.SalesContact, info.CompanyName, info.Address1, info.Address2,
                info.City, info.State, info.Zip, info.County, info.Phone, info.Fax1, info.Email };
            for (int i = 0; i < fields.Length; i++)
                fields[i].Text = values[i];
            // Recording the id lets saveCustomer and the Leave handlers compare the fields with
            // the stored customer later.
            if (billing)
                mCurrBillingId = info.Id;
            else
                mCurrShippingId = info.Id;
        }

        /// <summary>
        /// Shows a stored customer chosen for billing, with the customer's stored discount
        /// </summary>
        private void chooseBilling(CustomerInfo info)
        {
            showCustomer(info, true);
            decimal discount;
            string comments;
            // A stored discount of 0 is shown as an empty field, and choosing a billing customer
            // replaces any discount typed before.
            DatabaseManager.Instance.DBInstance.GetCustomerDiscount(info.Id, out discount, out comments);
            mDiscountPercentTxt.Text = discount == 0 ? "" : discount.ToString();
            mDiscountCommentsTxt.Text = comments;
            Modified = true;
        }

        private void chooseShipping(CustomerInfo info)
        {
            showCustomer(info, false);
            Modified = true;
        }

        /// <summary>
        /// Looks up the customer ID left in an ID field; an unknown ID offers to create the
        /// customer. Returns the customer, or null.
        /// </summary>
        private CustomerInfo lookUpCustomerID(string customerID, int currentId)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            // When the ID still belongs to the customer already shown there is nothing to do, and
            // null tells the caller to leave the fields alone.
            if (currentId != -1)
            {
                CustomerInfo current = db.GetCustomer(currentId);
                if (current != null && current.CustomerID == customerID)
                    return null;
            }
            CustomerInfo info = db.GetCustomer(customerID);
            if (info != null)
                return info;

            // Declining, or closing the creation form without completing it, returns null and
            // leaves the typed ID in the field.
            if (MessageBox.Show("Customer ID " + customerID + " does not exist. Create a new customer?", "Customer",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return null;
            using (CreateCustomerForm create = new CreateCustomerForm(customerID))
            {
                create.ShowDialog(this);
                if (!create.Completed)
                    return null;
                info = create.CustomerInfo;
            }
            // The new customer is stored at once with the id the database gives it, so it can be
            // shown as a stored customer.
            info.Id = db.AddCustomer(info);
            setStatus("Customer " + customerID + " created");
            return info;
        }

        /// <summary>
        /// Stores the customer a form shows, as saving needs it: a new customer (or "create new")
        /// is added, a changed stored one updated when the user agrees. Returns its id, -1 when
        /// saving must stop.
        /// </summary>
        private int saveCustomer(CustomerInfo info, bool createNew, TextBox addr1)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            // A blank customer on a form that has none, or with create-new checked, is stored as
            // an empty record, so the form always gets a customer id.
            if (info.isEmpty() && (info.Id == -1 || createNew))
                return db.AddCustomer().Id;

            // Create-new stores the fields as another customer even when they came from a stored
            // one; an empty Address1 stops the save and puts the cursor in that side's first
            // address field.
            if (info.Id == -1 || createNew)
            {
                // a new customer needs an address, as CreateCustomerForm asks
                if (String.IsNullOrEmpty(info.Address1))
                {
                    MessageBox.Show("Please enter an address.");
                    mTabs.SelectedTab = mCustomerTab;
                    addr1.Select();
                    return -1;
                }
                return db.AddCustomer(info);
            }

            CustomerInfo stored = db.GetCustomer(info.Id);
            // A stored customer that matches the fields, ids aside, needs no update, and its id is
            // returned unchanged.
            if (stored != null && !stored.EqualsIgnoreIDs(info))
            {
                // ALWAYS or NEVER chosen once is kept as a preference and answers every later
                // save; YES and NO apply only to this save.
                string answer = Context.Instance.GetStringValue("UpdateCustomer", "");
                bool update;
                if (answer == YesNoAlwaysDialog.YES_NO_RESPONSE.ALWAYS.ToString())
                    update = true;
                else if (answer == YesNoAlwaysDialog.YES_NO_RESPONSE.NEVER.ToString())
                    update = false;
                else
                {
                    using (YesNoAlwaysDialog dialog = new YesNoAlwaysDialog("The customer " + stored.CustomerID + " " +
                        stored.CompanyName + " differs from the one stored. Update the stored customer?", "Update Customer"))
                    {
                        dialog.ShowDialog(this);
                        update = dialog.Response == YesNoAlwaysDialog.YES_NO_RESPONSE.YES ||
                                 dialog.Response == YesNoAlwaysDialog.YES_NO_RESPONSE.ALWAYS;
                        if (dialog.Response == YesNoAlwaysDialog.YES_NO_RESPONSE.ALWAYS ||
                            dialog.Response == YesNoAlwaysDialog.YES_NO_RESPONSE.NEVER)
                            Context.Instance.AddValue("UpdateCustomer", dialog.Response.ToString());
                    }
                }
                if (update)
                {
                    // forms saved before keep the customer as it was; info gets the new record's id
                    info.CustomerID = stored.CustomerID;
                    db.ModifyCustomer(info, true);
                }
            }
            return info.Id;
        }
        #endregion

        #region Totals
        /// <summary>
        /// Shows the totals FormInfo computes for the form the window shows
        /// </summary>
        private void updateTotals()
        {
            // All totals come from FormInfo's own methods applied to the current controls, so the
            // window and stored documents use the same arithmetic.
            FormInfo info = getFormInfo();
            decimal extra = info.getTotalExpenseExtra();
            decimal unit = info.getTotalExpenseUnit();
            decimal allow = info.getTotalTradeAllow();
            decimal book = info.getTotalTradeBook();
            // With an allowance of 5000 and a book value of 4200 the over-allowance is 800, and
            // the total less over-allowance shows the sale minus 800.
            decimal overAllow = allow - book;
            decimal sale = info.getTotalSale();
            decimal actual = info.getActualSale();
            decimal profit = info.getTotalProfit();
            decimal down = info.DownPayment;

            mTotalExtrasTxt.Text = NumberUtil.GetRoundedString(extra);
            mTotalUnitTxt.Text = NumberUtil.GetRoundedString(unit);
            mTotalCostsTxt.Text = NumberUtil.GetRoundedString(extra + unit);
            mTotalAllowanceTxt.Text = NumberUtil.GetRoundedString(allow);
            mTotalBookTxt.Text = NumberUtil.GetRoundedString(book);
            mTotalOverAllowTxt.Text = NumberUtil.GetRoundedString(overAllow);
            // A negative rental or the NO_PAID_RENTAL marker shows as 0.
            mTotalRentalRecap.Text = NumberUtil.GetRoundedString(info.PaidRental > 0 ? info.PaidRental : 0);
            mTotalSaleTxt.Text = NumberUtil.GetRoundedString(sale);
            mSalePriceDiscountLbl.Text = "(with " + info.DiscountPercent + "% discount)";
            mSalePriceDiscountLbl.Visible = info.DiscountPercent > 0;
            mTotalTaxableTxt.Text = NumberUtil.GetRoundedString(info.getTotalTaxable());
            mTotalLessOverAllow.Text = NumberUtil.GetRoundedString(sale - overAllow);
            mTotalActualSaleTxt.Text = NumberUtil.GetRoundedString(actual);
            mTotalProfitTxt.Text = NumberUtil.GetRoundedString(profit);
            // the percent the profit is of the sale, short enough for the room beside the profit
            mProfitPercentLabel.Text = (sale == 0 ? 0 : Math.Round(profit * 100 / sale, 1)) + "%";
            mTotalTaxTxt.Text = NumberUtil.GetRoundedString(info.getSalesTaxes());
            mTotalDownTxt.Text = NumberUtil.GetRoundedString(down);
            // an insured form owes the insurance besides the sale
            decimal insurance = info.Insurance == FormInfo.NO_INSURANCE ? 0 : info.Insurance;
            // With an actual sale of 1000, insurance of 50 and a down payment of 200, the total
            // due is 850; uninsured forms add 0.
            mTotalDueTxt.Text = NumberUtil.GetRoundedString(actual + insurance - down);
        }

        private static decimal getDecimal(TextBox box, decimal def)
        {
            decimal value;
            // Parsing follows the current culture; empty or non-numeric text gives def.
            return decimal.TryParse(box.Text, out value) ? value : def;
        }

        private void mOrderTable_TotalsChanged(Controls.OrderTable source, decimal saleTotal, decimal taxableTotal)
        {
            // The totals passed in are not used here; updateTotals recomputes everything from
            // getFormInfo.
            updateTotals();
            Modified = true;
        }

        private void mExpensesTable_TotalsChanged(Controls.ExpensesTable source, decimal unitTotal, decimal extraTotal)
        {
            updateTotals();
            Modified = true;
        }

        private void mTradeTable_TotalsChanged(Controls.TradeInTable source, decimal allowTotal, decimal bookTotal, decimal askTotal)
        {
            updateTotals();
            Modified = true;
        }

        /// <summary>
        /// Adds the sale items handed over to the expenses
        /// </summary>
        private void mOrderTable_CopyExpenses(Controls.OrderTable source, List<SalesItemInfo> items)
        {
            // The handed-over items are added to the expenses already there, and the Expenses tab
            // is brought forward to show them.
            mExpensesTable.addItems(items);
            mTabs.SelectedTab = mExpensesTab;
            setStatus(items.Count + " item(s) copied to expenses");
        }
        #endregion

        #region Handlers
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // New replaces the form only when the user saved or dropped the changes, or there were
            // none.
            if (checkSaveChanges())
                newForm();
        }

        private void saveFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result is not needed here; saveForm shows its own messages when it refuses.
            saveForm();
        }

        private void openSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkSaveChanges())
                return;
            // The search offers the same form types the type combo lists.
            List<MatchingResult> types = new List<MatchingResult>();
            foreach (MatchingResult type in mTypeCombo.Items)
                types.Add(type);
            using (OpenSearchForm search = new OpenSearchForm(types, DatabaseManager.Instance.DBInstance.GetAllSalesmen(true)))
            {
                // A dialog that returns OK without a chosen form (id -1) leaves the current form
                // in place.
                if (search.ShowDialog(this) == DialogResult.OK && search.SelectedFormId != -1)
                    loadForm(search.SelectedFormId);
            }
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (PreferencesForm preferences = new PreferencesForm(new List<CompanyInfo>(mCompanies.Values),
                new List<SalesmanInfo>(mSalesmen.Values), mDefaultCompany, mDefaultSalesman))
            {
                if (preferences.ShowDialog(this) == DialogResult.OK)
                {
                    // Preferences may change the default company and salesperson, so the caches
                    // and defaults are read again.
                    reloadAll();
                    setStatus("Preferences saved");
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (checkSaveChanges())
                Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm about = new AboutForm())
            {
                about.ShowDialog(this);
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Mono rebuilds a grid's empty new row when the grid's handle is made, on the first
            // showing of its tab, and the trade grid then loses its totals: make the handles now
            foreach (Control grid in new Control[] { mOrderTable.Table, mExpensesTable.Table, mTradeTable.Table })
            {
                // Reading Handle creates the handle when it does not exist yet; the value itself
                // is not used.
                IntPtr handle = grid.Handle;
            }
            // The layout is applied once the window is shown, because the Resize handlers may not
            // have run for its first size.
            resizeControls();
            showConnectionStatus();
        }

        private void MainForm_Click(object sender, EventArgs e)
        {
            // a click beside the open lists closes them with what they hold
            pickCompany();
            // Both picks return at once when their list is closed, so a click on the window is
            // harmless when no list is open.
            pickSalesman();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // maximizing and restoring end without ResizeEnd
            if (WindowState != FormWindowState.Minimized)
                resizeControls();
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            resizeControls();
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            resizeControls();
        }

        /// <summary>
        /// The tabs and totals take the room the window gives beyond its designed size
        /// </summary>
        private void resizeControls()
        {
            // never smaller than designed: as wide as the room left of the form information, as
            // tall as the totals with Save under them; the status bar lies over the panel's bottom
            int bottom = Math.Min(panel1.ClientSize.Height, mStatusBar.Top - panel1.Top);
            // The width is the larger of the room up to the information group and the room left
            // beside the totals: a 1000-pixel panel with tabs at 10 and totals 300 wide gives 683
            // unless the information group needs more.
            int width = Math.Max(mInfoGroup.Left - mTabs.Left, panel1.ClientSize.Width - mTabs.Left - mTotalsGroup.Width - 7);
            int height = Math.Max(mTotalsGroup.Height + mSaveFormBtn.Height + 6, bottom - mTabs.Top - 6);
            mTabs.Size = new Size(width, height);
            foreach (Control table in new Control[] { mOrderTable, mExpensesTable, mTradeTable })
                table.Size = new Size(table.Parent.ClientSize.Width - table.Left, table.Parent.ClientSize.Height - table.Top);
            mTotalsGroup.Left = mTabs.Right;
            // The totals group sits right of the tabs, with Save aligned to its right edge and to
            // the tabs' bottom.
            mSaveFormBtn.Location = new Point(mTotalsGroup.Right - mSaveFormBtn.Width, mTabs.Bottom - mSaveFormBtn.Height);
        }

        private void mCompanyListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // the info box follows the highlighted company until one is picked
            MatchingResult highlighted = mCompanyListBox.SelectedItem as MatchingResult;
            // The box shows the highlighted company only while the list is open; pickCompany sets
            // the final text.
            if (mCompanyListVisible && highlighted != null)
                mCompanyInfoBox.Text = mCompanies[highlighted.mId].ToString();
        }

        private void mCompanyListBox_Leave(object sender, EventArgs e)
        {
            pickCompany();
        }

        private void mCompanyListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The Enter key is marked handled so the list box does not act on it as well.
                e.Handled = true;
                pickCompany();
            }
        }

        private void mChangeCompanyBtn_Click(object sender, EventArgs e)
        {
            // A second click on the button closes the list and takes what it highlights.
            if (mCompanyListVisible)
            {
                pickCompany();
                return;
            }
            mCompanyListVisible = true;
            foreach (MatchingResult company in mCompanyListBox.Items)
            {
                // The list opens on the current company, so Enter or a click elsewhere without
                // moving keeps it.
                if (mCurrentCompany != null && company.mId == mCurrentCompany.Id)
                    mCompanyListBox.SelectedItem = company;
            }
            mCompanyListBox.Visible = true;
            mCompanyListBox.BringToFront();
            // Focus is moved into the list so that leaving it raises Leave, which applies the
            // pick.
            mCompanyListBox.Focus();
        }

        private void mSalesmanListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // the salesperson box follows the highlighted salesperson until one is picked
            SalesmanInfo highlighted = mSalesmanListBox.SelectedItem as SalesmanInfo;
            // Only the name is shown while moving through the list; pickSalesman restores the full
            // text.
            if (mSalesmanListBox.Visible && highlighted != null)
                mSalesmanNameTxt.Text = highlighted.Name;
        }

        private void mSalesmanListBox_Leave(object sender, EventArgs e)
        {
            pickSalesman();
        }

        private void mSalesmanListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                pickSalesman();
            }
        }

        private void mChangeSalesmanBtn_Click(object sender, EventArgs e)
        {
            if (mSalesmanListBox.Visible)
            {
                pickSalesman();
                return;
            }
            foreach (SalesmanInfo salesman in mSalesmanListBox.Items)
            {
                // The list opens on the current salesperson, as the company list does.
                if (mCurrentSalesman != null && salesman.Id == mCurrentSalesman.Id)
                    mSalesmanListBox.SelectedItem = salesman;
            }
            mSalesmanListBox.Visible = true;
            mSalesmanListBox.BringToFront();
            mSalesmanListBox.Focus();
        }

        private void Generic_ValueChanged(object sender, EventArgs e)
        {
            Modified = true;
        }

        private void mTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            MatchingResult type = mTypeCombo.SelectedItem as MatchingResult;
            // Only quotes show the valid-until date; orders and invoices hide it, though the date
            // is still read and saved.
            bool quote = type != null && type.mName == FORM_TYPE_QUOTE;
            mValidLbl.Visible = quote;
            mValidDate.Visible = quote;
            showConvert();
            Modified = true;
        }

        private void mConvertBtn_Click(object sender, EventArgs e)
        {
            string next = getNextType();
            // Only a stored form of a type with a next type converts; unsaved changes are offered
            // for saving first, and Cancel stops the conversion.
            if (next == null || mCurrentFormID == -1)
                return;
            if (!checkSaveChanges())
                return;

            // the same form as a new one of the next type, with a new reference number
            mCurrentFormID = -1;
            mCurrentMode = FORM_MODE.NEW;
            selectType(next);
            mStatusCombo.SelectedIndex = (int)FormInfo.FORM_STATUS.Open;
            mReferenceTxt.Text = "";
            mCurrentDate.Value = DateTime.Now;
            mCreateNewBillChk.Checked = false;
            mCreateNewShipChk.Checked = false;
            // After a successful save loadForm has put the new reference number in the box, so the
            // status names the new form.
            if (saveForm())
                setStatus("Converted to " + mReferenceTxt.Text);
        }

        private void mEditFormBtn_Click(object sender, EventArgs e)
        {
            // The id is kept, so Save modifies this form in place.
            mCurrentMode = FORM_MODE.EDITING;
            setEditable(true);
            setStatus("Editing " + mReferenceTxt.Text);
        }

        private void billingChosen(Controls.AutoCompleteControl source, int customerId)
        {
            CustomerInfo info = DatabaseManager.Instance.DBInstance.GetCustomer(customerId);
            // An id the database does not know changes nothing.
            if (info != null)
                chooseBilling(info);
        }

        private void shippingChosen(Controls.AutoCompleteControl source, int customerId)
        {
            CustomerInfo info = DatabaseManager.Instance.DBInstance.GetCustomer(customerId);
            if (info != null)
                chooseShipping(info);
        }

        private void mBillingTxt_Leave(object sender, EventArgs e)
        {
            // The |= only ever raises the flag: fields matching the stored customer (or an empty
            // one when there is none) leave Modified as it was.
            Modified |= !getBillingInfo().EqualsIgnoreIDs(mCurrBillingId == -1 ? new CustomerInfo() : DatabaseManager.Instance.DBInstance.GetCustomer(mCurrBillingId));
        }

        private void mShippingTxt_Leave(object sender, EventArgs e)
        {
            Modified |= !getShippingInfo().EqualsIgnoreIDs(mCurrShippingId == -1 ? new CustomerInfo() : DatabaseManager.Instance.DBInstance.GetCustomer(mCurrShippingId));
        }

        private void mBillingIDTxt_Leave(object sender, EventArgs e)
        {
            string customerID = mBillingIDTxt.Text.Trim();
            // The guard keeps a second Leave, raised while a message box or the creation form
            // takes focus, from starting another lookup; an empty ID does nothing.
            if (mSearchingForBilling || customerID.Length == 0)
                return;
            mSearchingForBilling = true;
            CustomerInfo info = lookUpCustomerID(customerID, mCurrBillingId);
            if (info != null)
                chooseBilling(info);
            mSearchingForBilling = false;
        }

        private void mShippingIDTxt_Leave(object sender, EventArgs e)
        {
            string customerID = mShippingIDTxt.Text.Trim();
            if (mSearchingForShipping || customerID.Length == 0)
                return;
            mSearchingForShipping = true;
            CustomerInfo info = lookUpCustomerID(customerID, mCurrShippingId);
            if (info != null)
                chooseShipping(info);
            mSearchingForShipping = false;
        }

        private void mCopyToShippingBtn_Click(object sender, EventArgs e)
        {
            // The billing id travels with the fields, so both sides then point at the same stored
            // customer, and the create-new choice is copied with them.
            showCustomer(getBillingInfo(), false);
            mCreateNewShipChk.Checked = mCreateNewBillChk.Checked;
            Modified = true;
        }

        private void mCopyToBillingBtn_Click(object sender, EventArgs e)
        {
            showCustomer(getShippingInfo(), true);
            mCreateNewBillChk.Checked = mCreateNewShipChk.Checked;
            Modified = true;
        }

        private void mBillingClearBtn_Click(object sender, EventArgs e)
        {
            // Clearing sets the side back to no stored customer, so saving stores it as a new one.
            showCustomer(null, true);
            mCreateNewBillChk.Checked = false;
            Modified = true;
        }

        private void mShippingClearBtn_Click(object sender, EventArgs e)
        {
            showCustomer(null, false);
            mCreateNewShipChk.Checked = false;
            Modified = true;
        }

        private void mFinanceRadio_CheckedChanged(object sender, EventArgs e)
        {
            // rate and term only for financing
            mFinanceRateTxt.Enabled = mFinanceRadio.Checked;
            mFinanceDurationNumeric.Enabled = mFinanceRadio.Checked;
            Modified = true;
        }

        private void mFETTxt_TextChanged(object sender, EventArgs e)
        {
            // The totals follow every keystroke, with non-numeric text counted as no FET.
            updateTotals();
            Modified = true;
        }

        private void mFETTxt_Leave(object sender, EventArgs e)
        {
            // The check waits until the field is left, so half-typed numbers are not marked.
            markIfNotNumber(mFETTxt);
        }

        private void mRentalPaidTxt_TextChanged(object sender, EventArgs e)
        {
            updateTotals();
            Modified = true;
        }

        private void mRentalPaidTxt_Leave(object sender, EventArgs e)
        {
            markIfNotNumber(mRentalPaidTxt);
        }

        /// <summary>
        /// Shared by the other fields that feed the totals.
        /// </summary>
        private void TotalInputChanged(object sender, EventArgs e)
        {
            updateTotals();
            Modified = true;
        }

        private void mDownPaymentTxt_Leave(object sender, EventArgs e)
        {
            markIfNotNumber(mDownPaymentTxt);
        }

        private void mFinanceRateTxt_Leave(object sender, EventArgs e)
        {
            markIfNotNumber(mFinanceRateTxt);
        }

        /// <summary>
        /// A number field left with text that is no number is marked until it changes
        /// </summary>
        private void markIfNotNumber(Controls.OrderMonkeyTextBox box)
        {
            decimal value;
            // An empty field is allowed, and the colour is not reset here.
            if (box.Text.Length > 0 && !decimal.TryParse(box.Text, out value))
            {
                box.BackColor = Color.LightPink;
                setStatus("Please enter a number");
            }
        }

        private void mInsuranceChk_CheckedChanged(object sender, EventArgs e)
        {
            // the amount only when insured
            mInsurancetxt.Enabled = mInsuranceChk.Checked;
            mInsurancetxt.Visible = mInsuranceChk.Checked;
            updateTotals();
            Modified = true;
        }

        private void mDiscountPercentTxt_TextChanged(object sender, EventArgs e)
        {
            updateTotals();
            Modified = true;
        }
        #endregion
        #endregion

        #region Documents
        private void mPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type = getDocumentType(sender);
            FormInfo form = prepareDocument();
            // The file is only written when preparation gave a saved form, and shown only when
            // writing succeeded.
            string file = form == null ? null : getDocumentTempFile(type, form);
            if (file != null && writeDocument(type, form, file))
            {
                Util.PdfViewer.Show(file);
            }
        }

        private void mExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type = getDocumentType(sender);
            FormInfo form = prepareDocument();
            if (form == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Export " + type + " to PDF";
                dialog.Filter = "PDF files (*.pdf)|*.pdf";
                // The suggested name is the document kind, a space and the reference number, as
                // for temporary files.
                dialog.FileName = type + " " + form.ReferenceNum + ".pdf";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    writeDocument(type, form, dialog.FileName);
                }
            }
        }

        private void mPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type = getDocumentType(sender);
            FormInfo form = prepareDocument();
            string file = form == null ? null : getDocumentTempFile(type, form);
            if (file != null && writeDocument(type, form, file))
            {
                Util.PdfViewer.Print(file);
            }
        }

        private void emailAsAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type = getDocumentType(sender);
            FormInfo form = prepareDocument();
            string file = form == null ? null : getDocumentTempFile(type, form);
            // The document is written first; a failure has already been reported, so nothing is
            // sent.
            if (file == null || !writeDocument(type, form, file))
            {
                return;
            }
            string subject = type + " " + form.ReferenceNum;
            CustomerInfo billing = getDocumentCustomer(form.BillingId);
            // The billing customer's email fills the recipient when there is one; otherwise the
            // mail goes out without an address.
            if (billing == null || string.IsNullOrEmpty(billing.Email))
            {
                CyreTra.Emailer.SendMail(file, subject);
            }
            else
            {
                CyreTra.Emailer.SendMail(file, subject, billing.Email);
            }
        }

        /// <summary>
        /// The document a Documents menu item writes, told by the item's name (for example
        /// mPreviewQuoteToolStripMenuItem writes the quote)
        /// </summary>
        private Util.OrderMonkeyFormExporter.DOCUMENT_TYPE getDocumentType(object sender)
        {
            string name = ((ToolStripItem)sender).Name;
            // The first enum value whose name occurs in the item's name wins, so the menu item
            // names must contain exactly one kind; an item with none throws ArgumentException.
            foreach (Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type in Enum.GetValues(typeof(Util.OrderMonkeyFormExporter.DOCUMENT_TYPE)))
            {
                if (name.Contains(type.ToString()))
                {
                    return type;
                }
            }
            throw new ArgumentException("No document for " + name);
        }

        /// <summary>
        /// The form the window shows, saved first when it is new or changed; null (after a
        /// message) when it has no items or was not saved
        /// </summary>
        private FormInfo prepareDocument()
        {
            // A form without sale items is refused before anything is saved.
            if (getFormInfo().SalesItems.Count == 0)
            {
                MessageBox.Show("This form has no items. Add sale items before making a document.", "Documents");
                return null;
            }
            // New or changed forms are saved first, so the document always matches the database; a
            // refused save stops here, and a saved form leaves the window read-only.
            if ((mCurrentMode == FORM_MODE.NEW || Modified) && !saveForm())
            {
                return null;
            }
            // Read again after saving, because loadForm has set the stored id, reference number
            // and customer ids.
            return getFormInfo();
        }

        /// <summary>
        /// A file in the temporary folder named by the document kind and reference number
        /// </summary>
        private string getDocumentTempFile(Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type, FormInfo form)
        {
            // The same kind and reference always give the same path, so a later preview overwrites
            // the earlier file.
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), type + " " + form.ReferenceNum + ".pdf");
        }

        /// <summary>
        /// The stored customer, or null when the form has none
        /// </summary>
        private CustomerInfo getDocumentCustomer(int id)
        {
            // Negative ids are the "no customer" marker.
            return id < 0 ? null : Database.DatabaseManager.Instance.DBInstance.GetCustomer(id);
        }

        /// <summary>
        /// Writes the document of the saved form, with its company, logo, salesperson, customers
        /// and legal information from the database; false (after a message) when it failed
        /// </summary>
        private bool writeDocument(Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type, FormInfo form, string filename)
        {
            Database.DatabaseAccessor db = Database.DatabaseManager.Instance.DBInstance;
            // The company and salesperson are read by the form's ids, so outdated versions kept
            // for old forms are used as saved.
            CompanyInfo company = db.GetCompany(form.CompanyId);
            CompanyInfo logo = db.GetCompanyLogo(form.CompanyId);
            if (logo != null && logo.LogoBin != null)
            {
                // The logo bytes are stored apart from the company record and copied into it for
                // the exporter.
                company.LogoBin = logo.LogoBin;
            }
            string error;
            // The exporter reports failure through its return value and the error text, which the
            // message shows.
            if (!Util.OrderMonkeyFormExporter.SavePDF(filename, type, form, company, db.GetSalesman(form.SalesmanId),
                                                 getDocumentCustomer(form.BillingId), getDocumentCustomer(form.ShippingId),
                                                 db.GetCompanyLegal(form.CompanyId), out error))
            {
                MessageBox.Show("The " + type + " could not be written: " + error, "Documents");
                return false;
            }
            return true;
        }
        #endregion

        #region Companies and Salespeople
        private void companyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            AddCompanyForm form = new AddCompanyForm();
            form.ShowDialog(this);
            if (form.Successful)
            {
                // reloadAll follows each change so the lists, caches and defaults include the new
                // record.
                db.AddCompany(form.getInfo());
                reloadAll();
            }
        }

        private void salesmanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            AddSalesmanForm form = new AddSalesmanForm();
            form.ShowDialog(this);
            if (form.Successful)
            {
                db.AddSalesman(form.getInfo());
                reloadAll();
            }
        }

        private void companyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            ModifyCompanyForm form = new ModifyCompanyForm(db.GetAllCompanies());
            form.ShowDialog(this);
            if (form.Successful)
            {
                // Not retroactive: the old version is kept for the forms that name it, and info
                // gets the new version's id. ModifyCompany leaves the logo, so it is set after.
                CompanyInfo info = form.getInfo();
                db.ModifyCompany(info, !form.Retroactive);
                db.SetCompanyLogo(info, info.Id);
                reloadAll();
            }
        }

        private void legalInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            ModifyCompanyLegalForm form = new ModifyCompanyLegalForm(db.GetAllCompanies());
            form.ShowDialog(this);
            if (form.Success)
            {
                // ClearUnusedLegal runs after the new legal text is stored.
                db.SetCompanyLegal(form.getInfo(), form.SelectedCompany.Id, !form.Retroactive);
                db.ClearUnusedLegal();
                reloadAll();
            }
        }

        private void salespersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            ModifySalesmanForm form = new ModifySalesmanForm(db.GetAllSalesmen());
            form.ShowDialog(this);
            if (form.Successful)
            {
                // Not retroactive keeps the old version for forms already saved with it.
                db.ModifySalesman(form.getInfo(), !form.Retroactive);
                reloadAll();
            }
        }

        private void mergeSalespersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            MergeSalesmanForm form = new MergeSalesmanForm(db.GetAllSalesmen());
            form.ShowDialog(this);
            if (form.Successful)
            {
                // The chosen salespeople are merged into the one described by the form's info.
                db.MergeSalesman(form.SelectedIds, form.getInfo());
                reloadAll();
            }
        }
        #endregion

        #region Customers, Sales Items and Database
        /// <summary>
        /// Where the database server's Windows installer records the folder holding its client
        /// programs (bin\mysqldump, bin\mysql), read with RegistryHelper
        /// </summary>
        private const string DB_SERVER_REGISTRY_KEY = @"SOFTWARE\MariaDB Corporation Ab\MariaDB 10.11 (x64)";
        /// <summary>
        /// RegistryHelper reads it from the 64-bit registry view under HKEY_LOCAL_MACHINE; the
        /// programs are run from its bin folder.
        /// </summary>
        private const string DB_SERVER_REGISTRY_VALUE = "INSTALLDIR";

        private void customersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportCustomerForm form = new ImportCustomerForm();
            form.ShowDialog(this);
            // Lists are reloaded whatever the import dialog returned.
            reloadAll();
        }

        private void salesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportSalesItemForm form = new ImportSalesItemForm();
            form.ShowDialog(this);
            reloadAll();
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Backup Files|*.sql|All Files|*.*";
            dialog.Title = "Backup database";
            dialog.FileName = "ordermonkey-backup.sql";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // The dump goes straight to the chosen file through --result-file, so only standard
            // error is read back.
            if (runDatabaseProgram("mysqldump", "--result-file=\"" + dialog.FileName + "\"", null))
                MessageBox.Show("The database was backed up to " + dialog.FileName + ".", "Backup");
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Backup Files|*.sql|All Files|*.*";
            dialog.Title = "Restore database";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            DialogResult result = MessageBox.Show("Restoring replaces the data of the database with the backup's.  Do you want to continue?",
                                                  "Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                return;
            // The backup is fed to the client's standard input, and the window reloads its lists
            // from the restored data.
            if (runDatabaseProgram("mysql", "", dialog.FileName))
            {
                reloadAll();
                MessageBox.Show("The database was restored from " + dialog.FileName + ".", "Restore");
            }
        }

        private void modifySalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifySalesItemFieldsForm form = new ModifySalesItemFieldsForm();
            // The columns are reloaded only when the dialog returns OK; reloadAll keeps the form's
            // items while the grid gets its new columns.
            if (form.ShowDialog(this) == DialogResult.OK)
                reloadAll();
        }

        private void clearSalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you want to remove all sales items?", "Clear Sales Items",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                return;
            // reloadAll follows so the window shows no removed data.
            OrderMonkey.Database.DatabaseManager.Instance.DBInstance.clearSalesItems();
            reloadAll();
        }

        private void clearCustomersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you want to remove all customers?", "Clear Customers",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
                return;
            OrderMonkey.Database.DatabaseManager.Instance.DBInstance.clearCustomers();
            reloadAll();
        }

        private void clearDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you want to delete the local database?  OrderMonkey restarts afterwards.",
                                                  "Clear Local Database", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button2);
            // Saving is offered only after the user agreed to delete, and Cancel there stops the
            // deletion.
            if (result != DialogResult.Yes || !checkSaveChanges())
                return;
            // The local database is the one in use when working offline; otherwise it is opened
            // here only to be deleted.
            OrderMonkey.Database.DatabaseAccessor local = OrderMonkey.Database.DatabaseManager.Instance.Offline ?
                OrderMonkey.Database.DatabaseManager.Instance.DBInstance : OrderMonkey.Database.DatabaseManager.OpenLocalDatabase();
            // Program reads RestartApp after the window closes, so the flag must be set before
            // Close.
            local.DeleteDB();
            mRestartApp = true;
            Close();
        }

        /// <summary>
        /// Runs one of the database server's client programs on the database in use, with the
        /// connection settings of that database, feeding it inputFile when one is given; shows
        /// what went wrong and returns false when it fails
        /// </summary>
        private bool runDatabaseProgram(string program, string arguments, string inputFile)
        {
            string folder = OrderMonkey.Util.RegistryHelper.GetRegKey64(OrderMonkey.Util.RegistryHelper.HKEY_LOCAL_MACHINE,
                                                                         DB_SERVER_REGISTRY_KEY, DB_SERVER_REGISTRY_VALUE);
            if (String.IsNullOrEmpty(folder))
            {
                MessageBox.Show("The database server's programs were not found.", "Error");
                return false;
            }
            // The connection settings of the database in use (see DatabaseManager)
            bool offline = OrderMonkey.Database.DatabaseManager.Instance.Offline;
            // The keys are "Local" or "Server" followed by the setting name, matching the database
            // in use; missing keys fall back to the defaults given here.
            string prefix = offline ? "Local" : "Server";
            string host = Context.Instance.GetStringValue(prefix + "Host", "localhost");
            int port = Context.Instance.GetIntValue(prefix + "Port", 3306);
            string user = Context.Instance.GetStringValue(prefix + "User", "ordermonkey");
            string password = Context.Instance.GetStringValue(prefix + "Password", "ordermonkey");
            string database = Context.Instance.GetStringValue(prefix + "Database", offline ? "ordermonkey_local" : "ordermonkey");
            // Values are wrapped in double quotes on the command line, and the database name comes
            // last after the program's own arguments.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(
                System.IO.Path.Combine(folder, "bin", program),
                "--protocol=TCP --host=\"" + host + "\" --port=" + port + " --user=\"" + user + "\" --password=\"" +
                password + "\" " + arguments + " \"" + database + "\"");
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardError = true;
            // Standard input is redirected only when a file is to be fed to the program.
            info.RedirectStandardInput = inputFile != null;
            try
            {
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
                {
                    if (inputFile != null)
                    {
                        using (System.IO.FileStream input = System.IO.File.OpenRead(inputFile))
                        {
                            input.CopyTo(process.StandardInput.BaseStream);
                        }
                        // Closing standard input tells the program the input has ended, so it can
                        // finish.
                        process.StandardInput.Close();
                    }
                    // Standard error is read to the end before waiting, so a full error pipe
                    // cannot block the program while this method waits for it.
                    string errors = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    // A non-zero exit code counts as failure and the message shows what the
                    // program wrote to standard error.
                    if (process.ExitCode != 0)
                    {
                        MessageBox.Show(program + " failed: " + errors, "Error");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A program that cannot be started or an input file that cannot be read ends here,
                // with the same kind of message.
                MessageBox.Show(program + " failed: " + ex.Message, "Error");
                return false;
            }
            return true;
        }
        #endregion

        #region Reports
        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A null report opens an empty report form.
            ReportForm reportForm = new ReportForm(null);
            reportForm.ShowDialog(this);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenReportForm openForm = new OpenReportForm(DatabaseManager.Instance.DBInstance.GetAllReports());
            if (openForm.ShowDialog(this) != DialogResult.OK)
                return;

            // The full report is read by the id of the entry chosen in the list.
            ReportInfo info = DatabaseManager.Instance.DBInstance.GetReport(openForm.SelectedReport.ID);
            ReportForm reportForm = new ReportForm(info);
            reportForm.ShowDialog(this);
        }
        #endregion

        #region Server
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new settings apply from the next Restore Connection or start.
            using (ServerSettingsForm form = new ServerSettingsForm())
            {
                form.ShowDialog(this);
            }
        }

        private void restoreConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkSaveChanges())
                return;
            string error;
            // On failure the window stays on the local database and keeps its form.
            if (!DatabaseManager.Instance.RestoreConnection(out error))
            {
                MessageBox.Show("Could not connect to the server: " + error + "\nYou are still working offline.",
                    "Restore Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unsaved changes were handled above, because continueOnDatabase replaces the form.
            continueOnDatabase();
        }

        private void downloadSalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wait cursor is always restored in finally, even when the download throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                int count = DatabaseManager.Instance.DownloadSalesItems();
                MessageBox.Show(count + " sales item(s) downloaded to the local database.", "Download Sales Items");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Download failed: " + ex.Message, "Download Sales Items");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mGoOfflineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkSaveChanges())
                return;
            try
            {
                // Only OrderMonkeyException is caught and shown; the window stays on the server
                // database then.
                DatabaseManager.Instance.GoOffline();
            }
            catch (OrderMonkeyException ex)
            {
                MessageBox.Show(ex.Message, "Go Offline");
                return;
            }
            continueOnDatabase();
        }

        /// <summary>
        /// After a switch of the database: one without a company (new, or filled only by Download
        /// Sales Items) gets the setup wizard as a first run does; the window reloads its lists
        /// and starts a new form
        /// </summary>
        private void continueOnDatabase()
        {
            // The wizard's result is not checked here; reloadAll and newForm run either way.
            if (DatabaseManager.Instance.DBInstance.GetAllCompanies().Count == 0)
            {
                using (SetupWizardForm wizard = new SetupWizardForm())
                {
                    wizard.ShowDialog(this);
                }
            }
            reloadAll();
            newForm();
            // The menu follows the new state of DatabaseManager.Instance.Offline.
            showServerMenu();
        }

        /// <summary>
        /// Go Offline and Download Sales Items work online, Restore Connection offline
        /// </summary>
        private void showServerMenu()
        {
            bool offline = DatabaseManager.Instance.Offline;
            // Each item is enabled for exactly one of the two states, so Restore Connection is
            // never enabled together with Go Offline.
            mGoOfflineToolStripMenuItem.Enabled = !offline;
            mDownloadSalesItemsToolStripMenuItem.Enabled = !offline;
            mRestoreConnectionToolStripMenuItem.Enabled = offline;
        }

        /// <summary>
        /// The Server menu starts as the database Program opened allows
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The menu is set before base.OnLoad raises Load, so Load handlers already see it in
            // its final state.
            showServerMenu();
            base.OnLoad(e);
        }
        #endregion
    }
}
