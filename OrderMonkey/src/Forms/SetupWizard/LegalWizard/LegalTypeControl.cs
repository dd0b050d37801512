using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page choosing plain text or a PDF; one of the two is always chosen, so it
    /// is complete from the start
    /// </summary>
    public partial class LegalTypeControl : WizardTab
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public LegalTypeControl()
        {
            InitializeComponent();

            setComplete(true);
        }
        #endregion

        /// <summary>
        /// True when the legal text is plain text, false when it is a PDF
        /// </summary>
        public bool SimpleText
        {
            get { return mSimpleTextRadio.Checked; }
            set
            {
                mSimpleTextRadio.Checked = value;
                mPdfRadio.Checked = !value;
            }
        }

        /// <summary>
        /// Shows the kind of info; null (no legal info yet) shows plain text
        /// </summary>
        public void setInfo(CompanyLegalInfo info)
        {
            SimpleText = (info == null || !info.UsePDF);
        }

        /// <summary>
        /// Writes the chosen kind into info
        /// </summary>
        public void fillInfo(ref CompanyLegalInfo info)
        {
            info.UsePDF = !SimpleText;
        }
    }
}
