using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page for the two pages of plain text; either may stay empty, so it is
    /// complete from the start
    /// </summary>
    public partial class SimpleTextControl : WizardTab
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleTextControl()
        {
            InitializeComponent();

            setComplete(true);
        }
        #endregion

        /// <summary>
        /// Shows the page texts of info; null clears them
        /// </summary>
        public void setInfo(CompanyLegalInfo info)
        {
            mPage1Txt.Text = (info == null ? "" : CompanyLegalInfo.GetString(info.Page1Text));
            mPage2Txt.Text = (info == null ? "" : CompanyLegalInfo.GetString(info.Page2Text));
        }

        /// <summary>
        /// Writes the page texts into info as stored page text
        /// </summary>
        public void fillInfo(ref CompanyLegalInfo info)
        {
            info.Page1Text = CompanyLegalInfo.GetBytes(mPage1Txt.Text);
            info.Page2Text = CompanyLegalInfo.GetBytes(mPage2Txt.Text);
        }
    }
}
