using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Lists the saved reports for Reports > Open; OK once one is chosen
    /// </summary>
    public partial class OpenReportForm : Form
    {
        private ReportInfo mSelectedReport;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="reports">The saved reports to list</param>
        public OpenReportForm(List<ReportInfo> reports)
        {
            InitializeComponent();
            mSelectedReport = null;

            foreach (ReportInfo report in reports)
            {
                mReportsList.Items.Add(report);
            }
        }

        /// <summary>
        /// The report chosen, or null
        /// </summary>
        public ReportInfo SelectedReport
        {
            get { return mSelectedReport; }
        }

        private void mOpenBtn_Click(object sender, EventArgs e)
        {
            if (mReportsList.SelectedItem == null)
                return;

            mSelectedReport = (ReportInfo)mReportsList.SelectedItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
