/*
 * Shows a dialog that collects search criteria, runs DatabaseAccessor.searchForms when Search is
 * pressed, and lists the matching forms with their type, date, customer and salesperson. The
 * constructor fills the type combo and the salespeople and keeps the salespeople by id, so result
 * rows can show names without another lookup. Each result row carries its form id in Tag. Open or
 * a double-click copies that id into mSelectedFormId and closes with OK, so callers should read
 * SelectedFormId only after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// File > Open Search: finds saved forms by the criteria searchForms takes; the form chosen
    /// in the results is SelectedFormId
    /// </summary>
    public partial class OpenSearchForm : Form
    {
        /// <summary>
        /// searchForms' type for forms of every type
        /// </summary>
        private const int ALL_TYPES = -1;

        /// <summary>
        /// Salespeople by Id, used to name the salesperson on each result row; a later salesperson
        /// with the same Id replaces an earlier one here, though both still appear in the checked
        /// list.
        /// </summary>
        private Dictionary<int, SalesmanInfo> mSalesmen;
        private int mSelectedFormId;

        /// <summary>
        /// Constructor: the form types and salespeople to search by
        /// </summary>
        public OpenSearchForm(List<MatchingResult> types, List<SalesmanInfo> salesmen)
        {
            InitializeComponent();
            mSelectedFormId = -1;
            mSalesmen = new Dictionary<int, SalesmanInfo>();

            // The All entry goes first and index 0 is selected, so the type combo always has a
            // selection and the cast in mSearchBtn_Click has an item to read.
            mTypeCombo.Items.Add(new MatchingResult(ALL_TYPES, "All"));
            mTypeCombo.Items.AddRange(types.ToArray());
            mTypeCombo.SelectedIndex = 0;
            foreach (SalesmanInfo salesman in salesmen)
            {
                mSalesmen[salesman.Id] = salesman;
                // Every salesperson starts checked, so the first search covers them all.
                mSalesmenList.Items.Add(salesman, true);
            }
            // The pickers start at one month ago through today, but they only count once Dated
            // from is checked.
            mFromDate.Value = DateTime.Today.AddMonths(-1);
            mToDate.Value = DateTime.Today;
        }

        /// <summary>
        /// The id of the form chosen to open, -1 when none
        /// </summary>
        public int SelectedFormId
        {
            get { return mSelectedFormId; }
        }

        private void mDatesChk_CheckedChanged(object sender, EventArgs e)
        {
            mFromDate.Enabled = mDatesChk.Checked;
            mToDate.Enabled = mDatesChk.Checked;
        }

        private void mSearchBtn_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            List<int> salesmen = new List<int>();
            foreach (SalesmanInfo salesman in mSalesmenList.CheckedItems)
                salesmen.Add(salesman.Id);
            // without dates the search spans every date the database can hold
            DateTime from = mDatesChk.Checked ? mFromDate.Value.Date : new DateTime(1000, 1, 1);
            // With dates on, From starts at midnight and To is pushed to its last second so the
            // whole To day matches: a To of day D becomes D at 23:59:59.
            DateTime to = mDatesChk.Checked ? mToDate.Value.Date.AddDays(1).AddSeconds(-1) : new DateTime(9999, 12, 31);

            List<FormInfo> forms = db.searchForms(((MatchingResult)mTypeCombo.SelectedItem).mId, salesmen, from, to,
                mCustomerTxt.Text.Trim(), mReferenceTxt.Text.Trim(), mItemTxt.Text.Trim(), mPONumberTxt.Text.Trim());

            mResultsList.BeginUpdate();
            mResultsList.Items.Clear();
            foreach (FormInfo form in forms)
            {
                // A BillingId of -1 skips the lookup and leaves the column blank; otherwise the
                // company name is shown, or the sales contact when the company name is empty.
                CustomerInfo customer = form.BillingId == -1 ? null : db.GetCustomer(form.BillingId);
                string customerName = customer == null ? "" :
                    (String.IsNullOrEmpty(customer.CompanyName) ? customer.SalesContact : customer.CompanyName);
                ListViewItem item = new ListViewItem(new string[] { form.ReferenceNum, db.GetFormType(form.FormType),
                    form.Date.ToShortDateString(), customerName,
                    mSalesmen.ContainsKey(form.SalesmanId) ? mSalesmen[form.SalesmanId].Name : "" });
                // The form id is kept in Tag so mOpenBtn_Click can read it back as an int once a
                // row is chosen.
                item.Tag = form.Id;
                mResultsList.Items.Add(item);
            }
            mResultsList.EndUpdate();
            mCountLbl.Text = forms.Count + " form(s) found";
        }

        private void mOpenBtn_Click(object sender, EventArgs e)
        {
            // With no row chosen the dialog stays open and SelectedFormId keeps its last value.
            if (mResultsList.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please choose a form to open.", "Open");
                return;
            }
            mSelectedFormId = (int)mResultsList.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mResultsList_DoubleClick(object sender, EventArgs e)
        {
            // Only a double-click that leaves a row selected opens it, so double-clicking empty
            // space shows no message; Enter runs Search, not Open, because Search is the
            // AcceptButton.
            if (mResultsList.SelectedItems.Count > 0)
                mOpenBtn_Click(sender, e);
        }
    }
}
