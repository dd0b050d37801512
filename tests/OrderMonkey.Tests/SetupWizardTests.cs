using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms;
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

    /// <summary>
    /// The setup wizard and the Add and Modify menu items against the database (issue 7)
    /// </summary>
    [Collection("Database")]
    public class CompanyMenuTests : DatabaseFixture
    {
        private static T Get<T>(object owner, string name)
        {
            return SetupWizardTests.Get<T>(owner, name);
        }

        /// <summary>
        /// Runs action once the dialog answerer returns, so that the message boxes it opens are
        /// answered too
        /// </summary>
        private static void Later(Form form, Action action)
        {
            form.BeginInvoke(action);
        }

        /// <summary>
        /// Answers "Yes" to a message box whose text holds question
        /// </summary>
        private static bool AnswerYes(Form form, string question)
        {
            if (!Gui.GetMessage(form).Contains(question))
                return false;
            form.DialogResult = DialogResult.Yes;
            return true;
        }

        /// <summary>
        /// A small PNG as the logo page holds it
        /// </summary>
        private static CompanyInfo Logo()
        {
            using (Bitmap bitmap = new Bitmap(20, 10))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.SetPixel(3, 3, Color.Red);
                bitmap.Save(stream, ImageFormat.Png);
                byte[] data = stream.ToArray();
                return new CompanyInfo() { LogoType = "PNG", LogoBin = data, LogoHash = CompanyInfo.CalculateLogoHash(data) };
            }
        }

        /// <summary>
        /// Fills the setup wizard as a user would and clicks Finish
        /// </summary>
        private static bool RunSetupWizard(Form form)
        {
            if (!(form is SetupWizardForm))
                return false;
            SetupCompany company = Get<SetupCompany>(form, "mSetupCompany1");
            SetupWizardTests.Type(company, "mNameTxt", "Acme Tires");
            SetupWizardTests.Type(company, "mAddress1Txt", "1 Main St");
            SetupWizardTests.Type(company, "mCityTxt", "Springfield");
            SetupWizardTests.Click(form, "mNextBtn");
            Get<NumericUpDown>(Get<SetupCompany2>(form, "mSetupCompany2"), "mSalesTaxNumeric").Value = 6.5m;
            SetupWizardTests.Click(form, "mNextBtn");
            Get<SetupCompanyLogo>(form, "mSetupCompanyLogo").setInfo(Logo());
            SetupWizardTests.Click(form, "mNextBtn");
            SetupWizardTests.Type(Get<SetupSalesman>(form, "mSetupSalesman"), "mSalesNameTxt", "Ann Lee");
            SetupWizardTests.Click(form, "mNextBtn");
            Get<NumericUpDown>(Get<SetupFinished>(form, "mSetupFinished"), "mStartingIdNumeric").Value = 500;
            SetupWizardTests.Click(form, "mNextBtn");
            return true;
        }

        [Fact]
        public void FirstRunWizardStoresCompanyAndSalespersonAsTheDefaults()
        {
            MainForm main = null;
            Gui.Run(() =>
            {
                main = new MainForm();
                main.initAll(true);
            }, RunSetupWizard);

            Assert.True(main.WizardCompleted);
            Assert.StartsWith("Acme Tires\r\n1 Main St\r\nSpringfield", Get<TextBox>(main, "mCompanyInfoBox").Text);
            Assert.NotNull(Get<PictureBox>(main, "mCompanyLogo").Image);
            Assert.NotSame(Get<Image>(main, "mDefaultLogo"), Get<PictureBox>(main, "mCompanyLogo").Image);
            Assert.StartsWith("Ann Lee", Get<TextBox>(main, "mSalesmanNameTxt").Text);

            string value;
            int id;
            Assert.True(DB.GetDefaultValue("StartingReferenceNumber", out value, out id));
            Assert.Equal(500, id);
            Assert.True(DB.GetDefaultValue("DefaultCompany", out value, out id));
            Assert.Equal(6.5m, DB.GetCompany(id).SalesTax);
            Assert.True(DB.GetDefaultValue("DefaultSalesman", out value, out id));
            Assert.Equal("AL", DB.GetSalesman(id).Prefix);
        }

        [Fact]
        public void CancellingTheFirstRunWizardLeavesItNotCompleted()
        {
            MainForm main = null;
            Gui.Run(() =>
            {
                main = new MainForm();
                main.initAll(true);
            }, form =>
            {
                if (form is SetupWizardForm)
                {
                    Later(form, () => SetupWizardTests.Click(form, "mCancelBtn"));
                    return true;
                }
                return AnswerYes(form, "Are you sure you want to cancel?");
            });

            Assert.False(main.WizardCompleted);
            Assert.Contains(Gui.Dialogs, d => d.Contains("Are you sure you want to cancel?"));
        }
    }
}
