using System;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;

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
            NEW,
            SAVED,
            EDITING
        }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Whether the first-run setup wizard was completed
        /// </summary>
        public bool WizardCompleted
        {
            get { return mWizardSucceeded; }
        }

        /// <summary>
        /// Whether Program should start the window again after it closes
        /// </summary>
        public bool RestartApp
        {
            get { return mRestartApp; }
        }
        #endregion

        /// <summary>
        /// Loads companies, salespeople and form types; on a first run starts the setup wizard
        /// </summary>
        public void initAll(bool firstRun)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }
        #region Shared by the menus
        /// <summary>
        /// The form the window shows, as a FormInfo with its items, expenses and trades
        /// </summary>
        private FormInfo getFormInfo()
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        /// <summary>
        /// Saves the form the window shows, as File > Save Form does; false when it was not saved
        /// </summary>
        private bool saveForm()
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        /// <summary>
        /// Asks to save unsaved changes, as File > New does; false when the user cancels
        /// </summary>
        private bool checkSaveChanges()
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        /// <summary>
        /// Reloads companies, logos, salespeople, defaults and the sale items' custom columns from
        /// the database in use
        /// </summary>
        private void reloadAll()
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }
        #endregion

        #region Main Window
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void saveFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void openSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void MainForm_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mCompanyListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mCompanyListBox_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mCompanyListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mChangeCompanyBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mSalesmanListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mSalesmanListBox_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mSalesmanListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mChangeSalesmanBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void Generic_ValueChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mConvertBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mEditFormBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mBillingTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mShippingTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mBillingIDTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mShippingIDTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mCopyToShippingBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mCopyToBillingBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mBillingClearBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mShippingClearBtn_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mFinanceRadio_CheckedChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mFETTxt_TextChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mFETTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mRentalPaidTxt_TextChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mRentalPaidTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void TotalInputChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mDownPaymentTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mFinanceRateTxt_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mInsuranceChk_CheckedChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }

        private void mDiscountPercentTxt_TextChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Main window: order entry, save, open search, edit, convert, preferences, about, exit
        }
        #endregion

        #region Documents
        private void mPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type = getDocumentType(sender);
            FormInfo form = prepareDocument();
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
            if (file == null || !writeDocument(type, form, file))
            {
                return;
            }
            string subject = type + " " + form.ReferenceNum;
            CustomerInfo billing = getDocumentCustomer(form.BillingId);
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
            if (getFormInfo().SalesItems.Count == 0)
            {
                MessageBox.Show("This form has no items. Add sale items before making a document.", "Documents");
                return null;
            }
            if ((mCurrentMode == FORM_MODE.NEW || Modified) && !saveForm())
            {
                return null;
            }
            return getFormInfo();
        }

        /// <summary>
        /// A file in the temporary folder named by the document kind and reference number
        /// </summary>
        private string getDocumentTempFile(Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type, FormInfo form)
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), type + " " + form.ReferenceNum + ".pdf");
        }

        /// <summary>
        /// The stored customer, or null when the form has none
        /// </summary>
        private CustomerInfo getDocumentCustomer(int id)
        {
            return id < 0 ? null : Database.DatabaseManager.Instance.DBInstance.GetCustomer(id);
        }

        /// <summary>
        /// Writes the document of the saved form, with its company, logo, salesperson, customers
        /// and legal information from the database; false (after a message) when it failed
        /// </summary>
        private bool writeDocument(Util.OrderMonkeyFormExporter.DOCUMENT_TYPE type, FormInfo form, string filename)
        {
            Database.DatabaseAccessor db = Database.DatabaseManager.Instance.DBInstance;
            CompanyInfo company = db.GetCompany(form.CompanyId);
            CompanyInfo logo = db.GetCompanyLogo(form.CompanyId);
            if (logo != null && logo.LogoBin != null)
            {
                company.LogoBin = logo.LogoBin;
            }
            string error;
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
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }

        private void salesmanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }

        private void companyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }

        private void legalInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }

        private void salespersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }

        private void mergeSalespersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }
        #endregion

        #region Customers, Sales Items and Database
        private void customersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }

        private void salesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }

        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }

        private void modifySalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }

        private void clearSalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }

        private void clearCustomersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }

        private void clearDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Customers, sales items and the Database menu
        }
        #endregion

        #region Reports
        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ReportForm reportForm = new ReportForm(null);
            reportForm.ShowDialog(this);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenReportForm openForm = new OpenReportForm(OrderMonkey.Database.DatabaseManager.Instance.DBInstance.GetAllReports());
            if (openForm.ShowDialog(this) != DialogResult.OK)
                return;

            ReportInfo info = OrderMonkey.Database.DatabaseManager.Instance.DBInstance.GetReport(openForm.SelectedReport.ID);
            ReportForm reportForm = new ReportForm(info);
            reportForm.ShowDialog(this);
        }
        #endregion

        #region Server
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Server menu and working offline
        }

        private void restoreConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Server menu and working offline
        }

        private void downloadSalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Server menu and working offline
        }

        private void mGoOfflineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Server menu and working offline
        }
        #endregion
    }
}
