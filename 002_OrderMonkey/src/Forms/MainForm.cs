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
            throw new NotImplementedException(); // Documents: Preview, Export to PDF, Print and Email for Worksheet, Order, Quote, Invoice and Deal
        }

        private void mExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Documents: Preview, Export to PDF, Print and Email for Worksheet, Order, Quote, Invoice and Deal
        }

        private void mPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Documents: Preview, Export to PDF, Print and Email for Worksheet, Order, Quote, Invoice and Deal
        }

        private void emailAsAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Documents: Preview, Export to PDF, Print and Email for Worksheet, Order, Quote, Invoice and Deal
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
        /// <summary>
        /// Where the database server's Windows installer records the folder holding its client
        /// programs (bin\mysqldump, bin\mysql), read with RegistryHelper
        /// </summary>
        private const string DB_SERVER_REGISTRY_KEY = @"SOFTWARE\MariaDB Corporation Ab\MariaDB 10.11 (x64)";
        private const string DB_SERVER_REGISTRY_VALUE = "INSTALLDIR";

        private void customersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportCustomerForm form = new ImportCustomerForm();
            form.ShowDialog(this);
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
            if (runDatabaseProgram("mysql", "", dialog.FileName))
            {
                reloadAll();
                MessageBox.Show("The database was restored from " + dialog.FileName + ".", "Restore");
            }
        }

        private void modifySalesItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifySalesItemFieldsForm form = new ModifySalesItemFieldsForm();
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
            if (result != DialogResult.Yes)
                return;
            // The local database is the one in use when working offline; otherwise it is opened
            // here only to be deleted.
            OrderMonkey.Database.DatabaseAccessor local = OrderMonkey.Database.DatabaseManager.Instance.Offline ?
                OrderMonkey.Database.DatabaseManager.Instance.DBInstance : OrderMonkey.Database.DatabaseManager.OpenLocalDatabase();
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
            string prefix = offline ? "Local" : "Server";
            string host = Context.Instance.GetStringValue(prefix + "Host", "localhost");
            int port = Context.Instance.GetIntValue(prefix + "Port", 3306);
            string user = Context.Instance.GetStringValue(prefix + "User", "ordermonkey");
            string password = Context.Instance.GetStringValue(prefix + "Password", "ordermonkey");
            string database = Context.Instance.GetStringValue(prefix + "Database", offline ? "ordermonkey_local" : "ordermonkey");
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(
                System.IO.Path.Combine(folder, "bin", program),
                "--protocol=TCP --host=\"" + host + "\" --port=" + port + " --user=\"" + user + "\" --password=\"" +
                password + "\" " + arguments + " \"" + database + "\"");
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardError = true;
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
                        process.StandardInput.Close();
                    }
                    string errors = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        MessageBox.Show(program + " failed: " + errors, "Error");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(program + " failed: " + ex.Message, "Error");
                return false;
            }
            return true;
        }
        #endregion

        #region Reports
        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Reports: Reports > New and Reports > Open
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // Reports: Reports > New and Reports > Open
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
