using System;
using System.Windows.Forms;

namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// A wizard whose pages are the WizardTabs on the tab pages of a TabControl, one a page,
    /// moved through with Back and Next; Next on the last page (Finish) calls finish.
    /// </summary>
    public class WizardForm : Form
    {
        private TabControl mWizardTabs;
        private Button mWizardBackBtn;
        private Button mWizardNextBtn;

        /// <summary>
        /// Joins the wizard's tabs and buttons, hears every page and shows the first
        /// </summary>
        protected void initWizard(TabControl tabs, Button backBtn, Button nextBtn)
        {
            mWizardTabs = tabs;
            mWizardBackBtn = backBtn;
            mWizardNextBtn = nextBtn;
            // Cancel asks first, so its button must not end the dialog by itself (the
            // CancelButton setter gives it DialogResult.Cancel).
            CancelButton.DialogResult = DialogResult.None;
            // Y becomes -28, hiding the button-style tab strip above the client area, so pages
            // change only through Back and Next.
            tabs.Location = new System.Drawing.Point(tabs.Location.X, tabs.Location.Y - 30);
            foreach (TabPage page in tabs.TabPages)
            {
                WizardTab tab = getTab(page);
                if (tab != null)
                    tab.setCompletedCB(this, pageCompleteCB);
            }
            setTab(0);
        }

        /// <summary>
        /// Owners that are null or of another type are ignored; Next follows the completeness of
        /// the page that reported.
        /// </summary>
        public static void pageCompleteCB(Object obj, WizardTab tab)
        {
            if (obj != null && obj is WizardForm)
            {
                ((WizardForm)obj).mWizardNextBtn.Enabled = tab.Complete;
            }
        }

        /// <summary>
        /// Whether the wizard was finished
        /// </summary>
        public bool Successful
        {
            get { return DialogResult == DialogResult.OK; }
        }

        /// <summary>
        /// Called by Finish once the last page may be left; stores what the wizard made
        /// </summary>
        protected virtual void finish()
        {
        }

        /// <summary>
        /// Returns the WizardTab on the page, or null.
        /// </summary>
        private static WizardTab getTab(TabPage page)
        {
            foreach (Control c in page.Controls)
            {
                if (c is WizardTab)
                {
                    return (WizardTab)c;
                }
            }

            return null;
        }

        private void setTab(int index)
        {
            // Out-of-range indexes are ignored; the last page relabels Next as Finish.
            if (index >= 0 && index < mWizardTabs.TabCount)
            {
                mWizardTabs.SelectedIndex = index;

                mWizardBackBtn.Enabled = (index > 0);
                mWizardNextBtn.Enabled = getTab(mWizardTabs.SelectedTab).Complete;

                if (mWizardTabs.SelectedIndex == mWizardTabs.TabCount - 1)
                {
                    mWizardNextBtn.Text = "&Finish";
                }
                else
                {
                    mWizardNextBtn.Text = "&Next";
                }
            }
        }

        protected void mBackBtn_Click(object sender, EventArgs e)
        {
            if (mWizardTabs.SelectedIndex > 0)
            {
                setTab(mWizardTabs.SelectedIndex - 1);
            }
        }

        protected void mCancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Are you sure you want to cancel?", "Confirm cancel",
                MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        protected void mNextBtn_Click(object sender, EventArgs e)
        {
            WizardTab tab = getTab(mWizardTabs.SelectedTab);
            if (tab.Complete && tab.canProceed())
            {
                if (mWizardTabs.SelectedIndex < mWizardTabs.TabCount - 1)
                {
                    setTab(mWizardTabs.SelectedIndex + 1);
                }
                else
                {
                    finish();
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
