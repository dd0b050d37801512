/*
 * Wizard page that collects a salesperson's name, email, phone, fax and prefix, and reports itself
 * complete only while both name and prefix are non-empty. setInfo and fillInfo copy values between
 * the text boxes and a SalesmanInfo. Typing a name fills in the prefix automatically until the
 * prefix box has once received focus.
 */
using System;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;
 
namespace OrderMonkey.Forms.SetupWizard
{
    public partial class SetupSalesman : WizardTab
    {
        /// <summary>
        /// Set when the prefix box gets focus, and never cleared afterwards, so later name edits
        /// stop overwriting the prefix.
        /// </summary>
        private bool mPrefixChanged;

        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetupSalesman()
        {
            InitializeComponent();

            setComplete( false );
            mPrefixChanged = false;
        }
        #endregion

        public void checkRequired()
        {
            // A name of only spaces still counts as filled here, because IsNullOrEmpty does not
            // trim.
            bool complete = (!String.IsNullOrEmpty( mSalesNameTxt.Text ) &&
                            !String.IsNullOrEmpty( mPrefixTxt.Text ));

            if( Complete != complete )
            {
                setComplete( complete );
            }
        }

        /// <summary>
        /// Every field is overwritten; an empty box gives an empty string.
        /// </summary>
        public void fillInfo( ref SalesmanInfo info )
        {
            info.Name = mSalesNameTxt.Text;
            info.Email = mSalesEmailTxt.Text;
            info.Phone = mSalesPhoneTxt.Text;
            info.Fax = mSalesFaxTxt.Text;
            info.Prefix = mPrefixTxt.Text;
        }

        /// <summary>
        /// Name is assigned before prefix, so a prefix rebuilt by the name's TextChanged handler is
        /// then replaced by the stored one.
        /// </summary>
        public void setInfo( SalesmanInfo info )
        {
            if( info != null )
            {
                mSalesNameTxt.Text = info.Name;
                mSalesEmailTxt.Text = info.Email;
                mSalesPhoneTxt.Text = info.Phone;
                mSalesFaxTxt.Text = info.Fax;
                mPrefixTxt.Text = info.Prefix;
            }
            else
            {
                mSalesNameTxt.Text = "";
                mSalesEmailTxt.Text = "";
                mSalesPhoneTxt.Text = "";
                mSalesFaxTxt.Text = "";
                mPrefixTxt.Text = "";
            }
        }

        private void mSalesNameTxt_TextChanged( object sender, EventArgs e )
        {
            if( !String.IsNullOrEmpty( mSalesNameTxt.Text ) && !mPrefixChanged )
            {
                String prefix = "";

                // "Ann Marie Lee" gives AML; "johnathan" gives JOHN; "jo" gives JO; whitespace
                // alone gives no entries and an empty prefix.
                String[] names =
                    mSalesNameTxt.Text.Split(
                        new char[] { ' ', '\t' },
                        StringSplitOptions.RemoveEmptyEntries );

                if( names.Length == 1 )
                {
                    prefix = names[ 0 ].Substring( 0, Math.Min( 4, names[ 0 ].Length ) );
                }
                else
                {
                    for( int i = 0; i < names.Length; ++i )
                    {
                        prefix += names[ i ][ 0 ];
                    }
                }

                prefix = prefix.ToUpper();

                // This assignment raises mPrefixTxt_TextChanged, which calls checkRequired.
                mPrefixTxt.Text = prefix;
            }

            checkRequired();
        }

        private void mPrefixTxt_TextChanged( object sender, EventArgs e )
        {
            checkRequired();
        }

        private void mPrefixTxt_Enter( object sender, EventArgs e )
        {
            // Focus alone counts, even when nothing is typed.
            mPrefixChanged = true;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(
                this,
                "This suffix will be added to each of his/her forms.",
                "Sales Prefix");
        }
    }
}
