using System;
using System.IO;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page choosing the PDF appended to quotes; complete once a file is named or
    /// a PDF is already stored. The named file is read when the wizard leaves the page.
    /// </summary>
    public partial class PDFInputControl : WizardTab
    {
        private byte[] mPdfData;

        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PDFInputControl()
        {
            InitializeComponent();

            mPdfData = null;
            setComplete(false);
        }
        #endregion

        /// <summary>
        /// Marks the page complete when a file is named or a PDF is held, telling the owner only
        /// of a change
        /// </summary>
        public void checkRequired()
        {
            bool complete = (!String.IsNullOrEmpty(mPathTxt.Text) || mPdfData != null);

            if (Complete != complete)
            {
                setComplete(complete);
            }
        }

        /// <summary>
        /// Holds the stored PDF of info; null holds none
        /// </summary>
        public void setInfo(CompanyLegalInfo info)
        {
            mPdfData = (info == null ? null : info.PDFAppendix);
            mStoredLbl.Text = (mPdfData == null ? "" :
                "A PDF of " + ((mPdfData.Length + 1023) / 1024) + " KB is stored. Choose a file to replace it.");
            mPathTxt.Text = "";
            checkRequired();
        }

        /// <summary>
        /// Writes the PDF read from the file into info
        /// </summary>
        public void fillInfo(ref CompanyLegalInfo info)
        {
            info.PDFAppendix = mPdfData;
        }

        /// <summary>
        /// Reads the named file; a file that cannot be read keeps the wizard on this page
        /// </summary>
        public override bool canProceed()
        {
            if (!String.IsNullOrEmpty(mPathTxt.Text))
            {
                try
                {
                    mPdfData = File.ReadAllBytes(mPathTxt.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The file could not be read: " + ex.Message, "Error opening file");
                    return false;
                }
            }
            return true;
        }

        private void mPathTxt_TextChanged(object sender, EventArgs e)
        {
            checkRequired();
        }

        private void mBrowseBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog diag = new OpenFileDialog();
            diag.CheckFileExists = true;
            diag.Filter = "PDF Files(*.PDF)|*.pdf;*.PDF|All files (*.*)|*.*";
            diag.FilterIndex = 0;

            if (diag.ShowDialog(this) == DialogResult.OK)
            {
                mPathTxt.Text = diag.FileName;
            }
        }
    }
}
