/*
 * Builds a report's criteria and output fields from database lookup lists, then saves, deletes or
 * runs it. The constructor fills every list and combo first and only then calls setInfo, because
 * setInfo finds saved items by id among entries that must already be loaded. getInfo reads all the
 * controls into a fresh ReportInfo, which both Save and Run use. Run queries the matching forms
 * and each form's sales items, asks for a PDF path, exports, and opens the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Util;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Defines a report (criteria and fields), saves or deletes it by name, and runs it to a PDF
    /// </summary>
    public partial class ReportForm : Form
    {
        /// <summary>
        /// Placeholder at index 0 of the company and salesman combos; getInfo turns any selection
        /// that is not a CompanyInfo or SalesmanInfo into an id of -1.
        /// </summary>
        private const string ALL = "All";
        /// <summary>
        /// Placeholder at index 0 of the time span combo; while it is selected the date pickers are
        /// enabled and their values are used.
        /// </summary>
        private const string CUSTOM_DATES = "Dates below";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">The saved report to show, or null for a new one</param>
        public ReportForm(ReportInfo info)
        {
            InitializeComponent();

            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;

            // Added before the spans so that SelectedIndex 0 below selects it.
            mTimeSpanCombo.Items.Add(CUSTOM_DATES);
            foreach (ReportTimeSpan span in db.GetAllReportTimeSpans())
                mTimeSpanCombo.Items.Add(span);

            mCompanyCombo.Items.Add(ALL);
            foreach (CompanyInfo company in db.GetAllCompanies())
                mCompanyCombo.Items.Add(company);

            mSalesmanCombo.Items.Add(ALL);
            foreach (SalesmanInfo salesman in db.GetAllSalesmen())
                mSalesmanCombo.Items.Add(salesman);

            foreach (MatchingResult type in db.GetAllFormTypes())
                mTypesList.Items.Add(type);

            foreach (string state in db.GetAllUsedStates())
                mStatesList.Items.Add(state);

            foreach (ReportField field in db.GetAllReportFields())
                mAvailableFieldsList.Items.Add(field);

            // Selecting index 0 raises mTimeSpanCombo_SelectedIndexChanged, which enables the
            // pickers because the item is the placeholder string. These defaults are set before
            // setInfo so that a saved report can override them.
            mTimeSpanCombo.SelectedIndex = 0;
            mCompanyCombo.SelectedIndex = 0;
            mSalesmanCombo.SelectedIndex = 0;

            if (info != null)
                setInfo(info);
        }

        #region Criteria
        /// <summary>
        /// Shows a saved report's criteria and fields
        /// </summary>
        private void setInfo(ReportInfo info)
        {
            // The dates are set before the time span. A matching span then raises the change
            // handler, which replaces both picker values with the span's begin date and today.
            mNameTxt.Text = info.Name;
            mBeginDatePicker.Value = info.BeginDate;
            mEndDatePicker.Value = info.EndDate;
            // If no id matches, the earlier selection stays; for example, a CompanyId of -1
            // matches no CompanyInfo and leaves "All" selected.
            foreach (object item in mTimeSpanCombo.Items)
            {
                if (item is ReportTimeSpan && ((ReportTimeSpan)item).ID == info.TimeSpanId)
                    mTimeSpanCombo.SelectedItem = item;
            }
            foreach (object item in mCompanyCombo.Items)
            {
                if (item is CompanyInfo && ((CompanyInfo)item).Id == info.CompanyId)
                    mCompanyCombo.SelectedItem = item;
            }
            foreach (object item in mSalesmanCombo.Items)
            {
                if (item is SalesmanInfo && ((SalesmanInfo)item).Id == info.SalesmanId)
                    mSalesmanCombo.SelectedItem = item;
            }

            // Items are matched by mId, not by reference, so the saved types need not be the same
            // objects as the list entries.
            for (int i = 0; i < mTypesList.Items.Count; i++)
            {
                foreach (MatchingResult type in info.Types)
                {
                    if (type.mId == ((MatchingResult)mTypesList.Items[i]).mId)
                        mTypesList.SetItemChecked(i, true);
                }
            }

            mCustomerNameTxt.Text = info.CustomerName;
            foreach (string state in info.GetStates())
            {
                // a state no longer used by any customer is still shown, checked
                if (!mStatesList.Items.Contains(state))
                    mStatesList.Items.Add(state);
                // IndexOf is called after the possible Add, so a newly appended state is found
                // too.
                mStatesList.SetItemChecked(mStatesList.Items.IndexOf(state), true);
            }
            mItemDescriptionTxt.Text = info.ItemDescription;
            mCommentsTxt.Text = info.Comments;

            // Chosen fields are moved in saved order. The break leaves the inner loop right after
            // removing from the collection it enumerates. A saved field with no available match is
            // skipped.
            foreach (ReportField field in info.Fields)
            {
                foreach (ReportField available in mAvailableFieldsList.Items)
                {
                    if (available.ID == field.ID)
                    {
                        mAvailableFieldsList.Items.Remove(available);
                        mChosenFieldsList.Items.Add(available);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The report the dialog shows; a time span sets the dates from today
        /// </summary>
        private ReportInfo getInfo()
        {
            ReportInfo info = new ReportInfo();
            info.Name = mNameTxt.Text.Trim();

            ReportTimeSpan span = mTimeSpanCombo.SelectedItem as ReportTimeSpan;
            // With a span, the dates are computed at call time from today, not read from the
            // pickers, so running the same saved report on a later day moves the range.
            if (span != null)
            {
                info.TimeSpanId = span.ID;
                info.BeginDate = span.GetBeginDate();
                info.EndDate = DateTime.Today;
            }
            else
            {
                info.BeginDate = mBeginDatePicker.Value.Date;
                info.EndDate = mEndDatePicker.Value.Date;
            }

            CompanyInfo company = mCompanyCombo.SelectedItem as CompanyInfo;
            // -1 stands for "All".
            info.CompanyId = company != null ? company.Id : -1;
            SalesmanInfo salesman = mSalesmanCombo.SelectedItem as SalesmanInfo;
            info.SalesmanId = salesman != null ? salesman.Id : -1;

            foreach (MatchingResult type in mTypesList.CheckedItems)
                info.Types.Add(type);
            // Records how many types exist alongside the checked ones.
            info.AllTypesCount = mTypesList.Items.Count;

            info.CustomerName = mCustomerNameTxt.Text.Trim();
            List<string> states = new List<string>();
            foreach (string state in mStatesList.CheckedItems)
                states.Add(state);
            // Checked states are joined with commas: checking "CA" and "NV" gives "CA,NV", and
            // checking none gives an empty string. setInfo reads them back through GetStates.
            info.States = String.Join(",", states);
            info.ItemDescription = mItemDescriptionTxt.Text.Trim();
            info.Comments = mCommentsTxt.Text.Trim();

            foreach (ReportField field in mChosenFieldsList.Items)
                info.Fields.Add(field);

            return info;
        }

        /// <summary>
        /// Also runs when the constructor or setInfo changes the selection, not only on user input.
        /// </summary>
        private void mTimeSpanCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // the dates are typed in only when no time span sets them
            ReportTimeSpan span = mTimeSpanCombo.SelectedItem as ReportTimeSpan;
            mBeginDatePicker.Enabled = span == null;
            mEndDatePicker.Enabled = span == null;
            if (span != null)
            {
                mBeginDatePicker.Value = span.GetBeginDate();
                mEndDatePicker.Value = DateTime.Today;
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Also handles a double-click on the available list. With no selection, SelectedItem is
        /// null and nothing moves.
        /// </summary>
        private void mAddFieldBtn_Click(object sender, EventArgs e)
        {
            ReportField field = mAvailableFieldsList.SelectedItem as ReportField;
            if (field == null)
                return;

            mAvailableFieldsList.Items.Remove(field);
            mChosenFieldsList.Items.Add(field);
        }

        /// <summary>
        /// Also handles a double-click on the chosen list. The returned field goes to the end of
        /// the available list, not to its former position.
        /// </summary>
        private void mRemoveFieldBtn_Click(object sender, EventArgs e)
        {
            ReportField field = mChosenFieldsList.SelectedItem as ReportField;
            if (field == null)
                return;

            mChosenFieldsList.Items.Remove(field);
            mAvailableFieldsList.Items.Add(field);
        }
        #endregion

        #region Save, Delete and Run
        /// <summary>
        /// The trimmed name is the key. If a report with that name exists (GetReportID is not
        /// negative), it is modified; otherwise a new one is saved.
        /// </summary>
        private void mSaveBtn_Click(object sender, EventArgs e)
        {
            ReportInfo info = getInfo();
            if (info.Name.Length == 0)
            {
                MessageBox.Show("Please enter a name for the report.", "Save Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            if (db.GetReportID(info.Name) >= 0)
                db.ModifyReportByName(info);
            else
                db.SaveReport(info);
        }

        /// <summary>
        /// Deletes whatever report matches the name now in the text box, which may differ from the
        /// report the dialog was opened with. Only the name is cleared afterwards; the other
        /// criteria stay.
        /// </summary>
        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            int id = db.GetReportID(mNameTxt.Text.Trim());
            if (id < 0)
            {
                MessageBox.Show("No saved report is named \"" + mNameTxt.Text.Trim() + "\".", "Delete Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            db.DeleteReport(id);
            mNameTxt.Text = "";
        }

        private void mRunBtn_Click(object sender, EventArgs e)
        {
            ReportInfo info = getInfo();
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;

            // The shipping checkbox is passed here only and is not stored in ReportInfo, so it is
            // not saved with the report.
            List<FormInfo> forms = db.RunReport(info, mSearchShippingChk.Checked);
            // the exporter looks up every matched form's items by its id
            Dictionary<int, List<SalesItemInfo>> salesItems = new Dictionary<int, List<SalesItemInfo>>();
            // All forms and their items are loaded before the file dialog opens, so cancelling
            // that dialog discards the query results.
            foreach (FormInfo form in forms)
                salesItems[form.Id] = db.getSalesItems(form.Id);

            string filename;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PDF Files (*.pdf)|*.pdf";
                // Suggests the report name as the file name, e.g. "Monthly.pdf", or "Report.pdf"
                // when the name is blank.
                dialog.FileName = (info.Name.Length > 0 ? info.Name : "Report") + ".pdf";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                filename = dialog.FileName;
            }

            // "All" leaves no CompanyInfo selected, so an empty one is passed to the exporter; the
            // same applies to the salesman.
            CompanyInfo company = mCompanyCombo.SelectedItem as CompanyInfo;
            if (company == null)
                company = new CompanyInfo();
            SalesmanInfo salesman = mSalesmanCombo.SelectedItem as SalesmanInfo;
            if (salesman == null)
                salesman = new SalesmanInfo();

            string error;
            // On failure the exporter's error text is shown and the PDF is not opened.
            if (!OrderMonkeyReportExporter.SavePDF(filename, info, forms, salesItems, company, salesman, out error))
            {
                MessageBox.Show(error, "Report Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PdfViewer.Show(filename);
        }
        #endregion
    }
}
