using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;
using OrderMonkey.Forms.SetupWizard.LegalWizard;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// The setup wizard's pages and the wizards that host them (issue 7)
    /// </summary>
    public class SetupWizardTests
    {
        /// <summary>
        /// A private field of a form or page
        /// </summary>
        internal static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Types text into a text box of a page, as a user would
        /// </summary>
        internal static void Type(object page, string box, string text)
        {
            Get<TextBox>(page, box).Text = text;
        }

        /// <summary>
        /// Clicks a button of a form once it is enabled
        /// </summary>
        internal static void Click(Form form, string button)
        {
            Button b = Get<Button>(form, button);
            Assert.True(b.Enabled, button + " is off");
            b.PerformClick();
        }

        [Fact]
        public void SetupWizardNextStaysOffUntilRequiredFieldsAreFilled()
        {
            Gui.Run(() =>
            {
                SetupWizardForm wizard = new SetupWizardForm();
                wizard.Show();
                Button next = Get<Button>(wizard, "mNextBtn");
                SetupCompany company = Get<SetupCompany>(wizard, "mSetupCompany1");

                Assert.False(next.Enabled);
                Type(company, "mAddress1Txt", "1 Main St");
                Assert.False(next.Enabled);
                Type(company, "mNameTxt", "Acme Tires");
                Assert.True(next.Enabled);
                Type(company, "mNameTxt", "");
                Assert.False(next.Enabled);
                Type(company, "mNameTxt", "Acme Tires");

                Click(wizard, "mNextBtn");      // to the second company page: nothing required
                Click(wizard, "mNextBtn");      // to the logo: optional
                Click(wizard, "mNextBtn");      // to the salesperson
                Assert.False(next.Enabled);
                SetupSalesman salesman = Get<SetupSalesman>(wizard, "mSetupSalesman");
                Type(salesman, "mSalesNameTxt", "John Paul Smith");
                Assert.True(next.Enabled);
                Click(wizard, "mNextBtn");
                Assert.Equal("&Finish", next.Text);
                Click(wizard, "mBackBtn");
                Assert.Equal("&Next", next.Text);

                Assert.Equal("Acme Tires", wizard.getCompanyInfo().Name);
                Assert.Equal("1 Main St", wizard.getCompanyInfo().Address1);
                Assert.Equal("JPS", wizard.getSalesmanInfo().Prefix);
                wizard.Close();
            });
        }
    }
}
