using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page for the text printed above the trade-ins; the text may stay empty,
    /// so it is complete from the start
    /// </summary>
    public partial class TradeInTextControl : WizardTab
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TradeInTextControl()
        {
            InitializeComponent();

            mTradeInTxt.MaxLength = CompanyLegalInfo.TRADE_IN_TEXT_LENGTH;
            setComplete(true);
        }
        #endregion

        /// <summary>
        /// Shows the trade-in text of info; null clears it
        /// </summary>
        public void setInfo(CompanyLegalInfo info)
        {
            mTradeInTxt.Text = (info == null ? "" : info.TradeInText);
        }

        /// <summary>
        /// Writes the trade-in text into info
        /// </summary>
        public void fillInfo(ref CompanyLegalInfo info)
        {
            info.TradeInText = mTradeInTxt.Text;
        }
    }
}
