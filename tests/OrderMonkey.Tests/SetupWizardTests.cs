/*
 * Drives the setup wizard and the company, salesperson and legal menu wizards through their
 * private controls. The tests check which buttons are enabled, what each page reports, and what
 * ends up in the database and the main window. SetupWizardTests holds the reflection helpers Get,
 * Type and Click, and CompanyMenuTests reuses them. Forms that open modally are driven from inside
 * the answer function passed to Gui.Run. Steps that open message boxes are posted with Later so
 * that those boxes reach the same function. Each company menu test opens a new main window through
 * ClickMenu and reads its lists afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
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
    /// The setup wizard's pages and the wizards that host them
    /// </summary>
    public class SetupWizardTests
    {
        /// <summary>
        /// A private field of a form or page
        /// </summary>
        internal static T Get<T>(object owner, string name)
        {
            // Finds a private instance field by name on the object's runtime type; a wrong name
            // throws on the null FieldInfo.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Types text into a text box of a page, as a user would
        /// </summary>
        internal static void Type(object page, string box, string text)
        {
            // Setting Text raises TextChanged, and the tests below show Next turning on and off in
            // response.
            Get<TextBox>(page, box).Text = text;
        }

        /// <summary>
        /// Clicks a button of a form, which must be enabled
        /// </summary>
        internal static void Click(Form form, string button)
        {
            // PerformClick on a disabled button raises no Click, so the assertion turns a silently
            // ignored click into a failure that names the button.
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

                // Next starts disabled. An address alone leaves it so; only the company name
                // switches it on and off.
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
                // The salesperson page requires a name, so Next is disabled again on arrival.
                Assert.False(next.Enabled);
                SetupSalesman salesman = Get<SetupSalesman>(wizard, "mSetupSalesman");
                Type(salesman, "mSalesNameTxt", "John Paul Smith");
                Assert.True(next.Enabled);
                Click(wizard, "mNextBtn");
                // On the last page Next is relabelled Finish, and Back turns it into Next again.
                Assert.Equal("&Finish", next.Text);
                Click(wizard, "mBackBtn");
                Assert.Equal("&Next", next.Text);

                Assert.Equal("Acme Tires", wizard.getCompanyInfo().Name);
                Assert.Equal("1 Main St", wizard.getCompanyInfo().Address1);
                // The prefix is the name's initials: John Paul Smith gives JPS.
                Assert.Equal("JPS", wizard.getSalesmanInfo().Prefix);
                wizard.Close();
            });
        }
    
        [Fact]
        public void PdfPageIsCompleteOnceAFileIsNamedAndStaysOnAnUnreadableOne()
        {
            // Starts true, so the assertion after the run passes only if canProceed returned
            // false.
            bool proceeded = true;
            PDFInputControl page = null;
            Gui.Run(() =>
            {
                page = new PDFInputControl();
                // The page is complete as soon as a path is typed, even one that does not exist.
                // canProceed then tries the file, shows a "could not be read" message and refuses.
                Assert.False(page.Complete);
                Type(page, "mPathTxt", "/no/such/appendix.pdf");
                Assert.True(page.Complete);
                proceeded = page.canProceed();
            });

            Assert.False(proceeded);
            Assert.Contains(Gui.Dialogs, d => d.Contains("could not be read"));
        }

        [Fact]
        public void ALogoBrowsedForThatIsOverSizeIsStoredScaledAsTheBmpItsTypeNames()
        {
            // GetTempFileName creates an empty file. Adding .png gives a different path, and the
            // bitmap is saved to that path.
            string file = Path.GetTempFileName() + ".png";
            using (Bitmap bitmap = new Bitmap(300, 100))
                bitmap.Save(file, ImageFormat.Png);
            CompanyInfo info = new CompanyInfo();
            Gui.Run(() =>
            {
                // The page is used on its own, without a wizard around it. fillInfo copies the
                // chosen logo into info.
                SetupCompanyLogo page = new SetupCompanyLogo();
                Get<Button>(page, "mLogoBrowseBtn").PerformClick();
                page.fillInfo(ref info);
            }, dialog =>
            {
                // the file dialog: the file's name typed, then Open
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // The combo box with DropDown style is the file-name field. Pressing Open closes
                // the dialog with that file chosen.
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                return true;
            });

            // A 300 by 100 image comes back as BMP at 150 by 50, halved and keeping its 3 to 1
            // shape. Its hash matches one computed over the stored bytes.
            Assert.Equal("BMP", info.LogoType);
            Assert.Equal(CompanyInfo.CalculateLogoHash(info.LogoBin), info.LogoHash);
            using (Image stored = Image.FromStream(new MemoryStream(info.LogoBin)))
            {
                Assert.Equal(ImageFormat.Bmp, stored.RawFormat);
                Assert.Equal(new Size(150, 50), stored.Size);
            }
        }
}

    /// <summary>
    /// The setup wizard and the Add and Modify menu items against the database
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
            // BeginInvoke only queues the action on the form's message loop, so it runs on the UI
            // thread once the modal loop picks it up.
            form.BeginInvoke(action);
        }

        /// <summary>
        /// Answers "Yes" to a message box whose text holds question
        /// </summary>
        private static bool AnswerYes(Form form, string question)
        {
            // Gui.GetMessage gives the message box's text. A box without the question is left
            // alone by returning false.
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
                // One pixel is set before the image is saved as PNG. The hash uses
                // CompanyInfo.CalculateLogoHash, the same way the logo page's stored hash is
                // computed.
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
            // Returns false for every other dialog. Fills the pages in order: name, address and
            // city; sales tax 6.5; the logo; salesperson Ann Lee; starting id 500. The last Next
            // finishes the wizard.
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
                // true runs the first-run setup wizard, which RunSetupWizard fills.
                main.initAll(true);
            }, RunSetupWizard);

            Assert.True(main.WizardCompleted);
            // The company box lists the name, address and city on separate CRLF lines.
            Assert.StartsWith("Acme Tires\r\n1 Main St\r\nSpringfield", Get<TextBox>(main, "mCompanyInfoBox").Text);
            Assert.NotNull(Get<PictureBox>(main, "mCompanyLogo").Image);
            // The logo shown is the stored one, not the default image.
            Assert.NotSame(Get<Image>(main, "mDefaultLogo"), Get<PictureBox>(main, "mCompanyLogo").Image);
            Assert.StartsWith("Ann Lee", Get<TextBox>(main, "mSalesmanNameTxt").Text);

            string value;
            int id;
            // The starting reference number is stored as the id of a default value and read back
            // through the out parameter.
            Assert.True(DB.GetDefaultValue("StartingReferenceNumber", out value, out id));
            Assert.Equal(500, id);
            Assert.True(DB.GetDefaultValue("DefaultCompany", out value, out id));
            Assert.Equal(6.5m, DB.GetCompany(id).SalesTax);
            Assert.True(DB.GetDefaultValue("DefaultSalesman", out value, out id));
            // The prefix comes from the initials of Ann Lee.
            Assert.Equal("AL", DB.GetSalesman(id).Prefix);
        }

        [Fact]
        public void CancellingTheFirstRunWizardLeavesItNotCompleted()
        {
            MainForm main = null;
            DialogResult afterNo = DialogResult.Abort;
            int asked = 0;
            Gui.Run(() =>
            {
                main = new MainForm();
                main.initAll(true);
            }, form =>
            {
                if (form is SetupWizardForm)
                {
                    // answered No, then Yes
                    Later(form, () =>
                    {
                        // The first Cancel asks for confirmation and gets No, which leaves
                        // DialogResult at None and the wizard open. The second gets Yes and closes
                        // it.
                        SetupWizardTests.Click(form, "mCancelBtn");
                        afterNo = form.DialogResult;
                        SetupWizardTests.Click(form, "mCancelBtn");
                    });
                    return true;
                }
                // Every other dialog is a confirmation; asked counts them, so the first gets No
                // and any later one gets Yes.
                form.DialogResult = asked++ == 0 ? DialogResult.No : DialogResult.Yes;
                return true;
            });

            Assert.Equal(DialogResult.None, afterNo);
            Assert.False(main.WizardCompleted);
            Assert.Contains(Gui.Dialogs, d => d.Contains("Are you sure you want to cancel?"));
        }
    
        /// <summary>
        /// A window on the database as it is, and the menu item clicked on it with answer
        /// driving the dialogs it opens
        /// </summary>
        private static MainForm ClickMenu(string item, Func<Form, bool> answer)
        {
            MainForm main = null;
            Gui.Run(() =>
            {
                // The window is shown before the click. The answer function handles every dialog
                // the menu item opens, and the window is returned so its lists can be checked.
                main = new MainForm();
                main.initAll(false);
                main.Show();
                Get<ToolStripMenuItem>(main, item).PerformClick();
            }, answer);
            return main;
        }

        private static void Pick(ListBox list, string text)
        {
            // FindStringExact gives -1 when no item matches. That clears the selection and fails
            // the assertion with the missing text.
            list.SelectedIndex = list.FindStringExact(text);
            Assert.True(list.SelectedIndex >= 0, text + " is not listed");
        }

        private static string[] Listed(ListBox list)
        {
            string[] texts = new string[list.Items.Count];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = list.GetItemText(list.Items[i]);
            return texts;
        }

        private int SaveForm(int companyId, int salesmanId)
        {
            // A form of the first stored form type. The tests pass -1 where a form has no company
            // or salesman of interest.
            FormInfo form = new FormInfo() { CompanyId = companyId, SalesmanId = salesmanId };
            form.FormType = DB.GetAllFormTypes()[0].mId;
            return DB.saveNewForm(form).Id;
        }

        [Fact]
        public void AddMenuItemsPutTheNewCompanyAndSalespersonInTheLists()
        {
            // The company wizard's three Nexts pass the two company pages and the logo page, and
            // the last one finishes. Only the name is filled.
            ClickMenu("companyToolStripMenuItem", form =>
            {
                SetupWizardTests.Type(Get<SetupCompany>(form, "mSetupCompany1"), "mNameTxt", "Second Co");
                SetupWizardTests.Click(form, "mNextBtn");
                SetupWizardTests.Click(form, "mNextBtn");
                SetupWizardTests.Click(form, "mNextBtn");
                return true;
            });
            // The salesperson wizard has one page, so its first Next finishes. Each ClickMenu
            // opens its own window; the lists are read from the second window, which sees both
            // additions.
            MainForm main = ClickMenu("salesmanToolStripMenuItem", form =>
            {
                SetupWizardTests.Type(Get<SetupSalesman>(form, "mSetupSalesman"), "mSalesNameTxt", "Bob Roe");
                SetupWizardTests.Click(form, "mNextBtn");
                return true;
            });

            Assert.Contains("Second Co", Listed(Get<ListBox>(main, "mCompanyListBox")));
            Assert.Contains("Bob Roe", Listed(Get<ListBox>(main, "mSalesmanListBox")));
        }

        [Fact]
        public void ModifyCompanyKeepsOldFormsUnlessRetroactive()
        {
            int oldId = DB.AddCompany(new CompanyInfo() { Name = "Old Co", Address1 = "1 Old Rd" });
            int firstForm = SaveForm(oldId, -1);
            // Builds the answer function for one run. Every dialog other than ModifyCompanyForm
            // gets the retroactive answer, while the wizard picks Old Co, changes its address and
            // goes through.
            Func<string, DialogResult, Func<Form, bool>> modify = (address, retroactive) => form =>
            {
                if (!(form is ModifyCompanyForm))
                {
                    form.DialogResult = retroactive;
                    return true;
                }
                Pick(Get<ListBox>(Get<SelectCompany>(form, "mSelectCompany"), "mCompanyListBox"), "Old Co");
                SetupWizardTests.Click(form, "mNextBtn");
                SetupWizardTests.Type(Get<SetupCompany>(form, "mSetupCompany1"), "mAddress1Txt", address);
                SetupWizardTests.Click(form, "mNextBtn");
                SetupWizardTests.Click(form, "mNextBtn");
                // The final Next is posted so that the retroactive question it raises comes back
                // to this function.
                Later(form, () => SetupWizardTests.Click(form, "mNextBtn"));
                return true;
            };

            // Not retroactive: the first form's company still reads 1 Old Rd.
            ClickMenu("basicInfoToolStripMenuItem", modify("2 New Rd", DialogResult.No));
            // A second form is saved against the company found as Old Co after the first change.
            int secondForm = SaveForm(DB.GetAllCompanies().Find(c => c.Name == "Old Co").Id, -1);
            // Retroactive: the second form's company then reads 3 Third Rd while the first form's
            // still reads 1 Old Rd, and Old Co is listed once.
            MainForm main = ClickMenu("basicInfoToolStripMenuItem", modify("3 Third Rd", DialogResult.Yes));

            Assert.Equal("1 Old Rd", DB.GetCompany(DB.getForm(firstForm).CompanyId).Address1);
            Assert.Equal("3 Third Rd", DB.GetCompany(DB.getForm(secondForm).CompanyId).Address1);
            Assert.Equal(1, Listed(Get<ListBox>(main, "mCompanyListBox")).Count(n => n == "Old Co"));
        }

        [Fact]
        public void LegalInfoOfBothKindsIsStoredAndReadBack()
        {
            int companyId = DB.AddCompany(new CompanyInfo() { Name = "Legal Co" });
            // A temp file whose text begins like a PDF. It is read back byte for byte as the
            // appendix.
            string pdf = Path.GetTempFileName();
            File.WriteAllText(pdf, "%PDF-1.4 appendix");
            CompanyLegalInfo shown = null;
            // Each run picks the company, reads back what its pages show, then stores the kind asked
            Func<bool, Func<Form, bool>> legal = simpleText => form =>
            {
                if (!(form is ModifyCompanyLegalForm))
                    return false;
                ModifyCompanyLegalForm wizard = (ModifyCompanyLegalForm)form;
                Pick(Get<ListBox>(Get<SelectCompany>(form, "mSelectCompany"), "mCompanyListBox"), "Legal Co");
                SetupWizardTests.Click(form, "mNextBtn");
                // getInfo right after picking the company gives what was stored before this run,
                // so each run checks the one before it.
                shown = wizard.getInfo();
                // SimpleText chooses between two text pages and a PDF file on the page after the
                // trade-in text.
                Get<LegalTypeControl>(form, "mLegalTypeControl").SimpleText = simpleText;
                SetupWizardTests.Click(form, "mNextBtn");
                SetupWizardTests.Type(Get<TradeInTextControl>(form, "mTradeInTextControl"), "mTradeInTxt", "Trades as is");
                SetupWizardTests.Click(form, "mNextBtn");
                if (simpleText)
                {
                    SetupWizardTests.Type(Get<SimpleTextControl>(form, "mSimpleTextControl"), "mPage1Txt", "Terms page one");
                    SetupWizardTests.Type(Get<SimpleTextControl>(form, "mSimpleTextControl"), "mPage2Txt", "Terms page two");
                }
                else
                    SetupWizardTests.Type(Get<PDFInputControl>(form, "mPdfInputControl"), "mPathTxt", pdf);
                SetupWizardTests.Click(form, "mNextBtn");
                SetupWizardTests.Click(form, "mNextBtn");
                return true;
            };

            ClickMenu("legalInfoToolStripMenuItem", legal(true));
            ClickMenu("legalInfoToolStripMenuItem", legal(false));
            // shown holds what the second run read, which is the first run's simple text.
            Assert.False(shown.UsePDF);
            Assert.Equal("Trades as is", shown.TradeInText);
            Assert.Equal("Terms page one", CompanyLegalInfo.GetString(shown.Page1Text));
            Assert.Equal("Terms page two", CompanyLegalInfo.GetString(shown.Page2Text));

            // A third run reads back the second run's PDF choice and its appendix bytes.
            ClickMenu("legalInfoToolStripMenuItem", legal(true));
            Assert.True(shown.UsePDF);
            Assert.Equal(File.ReadAllBytes(pdf), shown.PDFAppendix);
        }

        [Fact]
        public void MergingSalespeopleLeavesOneHoldingBothTheirForms()
        {
            // Each salesperson gets one form, so the merge can be checked through both forms.
            int first = DB.AddSalesman(new SalesmanInfo() { Name = "Cy Merge", Prefix = "CM" });
            int second = DB.AddSalesman(new SalesmanInfo() { Name = "Di Merge", Prefix = "DM" });
            int firstForm = SaveForm(-1, first);
            int secondForm = SaveForm(-1, second);
            bool enabledWithOne = true;

            MainForm main = ClickMenu("mergeSalespersonToolStripMenuItem", form =>
            {
                // OK stays disabled while only one salesperson is checked. With both checked and a
                // name typed, OK merges them.
                CheckedListBox list = Get<CheckedListBox>(form, "mSalesmenList");
                list.SetItemChecked(list.FindStringExact("Cy Merge"), true);
                enabledWithOne = Get<Button>(form, "mOkBtn").Enabled;
                list.SetItemChecked(list.FindStringExact("Di Merge"), true);
                SetupWizardTests.Type(Get<SetupSalesman>(form, "mSetupSalesman"), "mSalesNameTxt", "Cy Di Merged");
                SetupWizardTests.Click(form, "mOkBtn");
                return true;
            });

            Assert.False(enabledWithOne);
            // Both forms now point at one salesman id, which carries the typed name, and Di Merge
            // is no longer listed.
            int merged = DB.getForm(firstForm).SalesmanId;
            Assert.Equal(merged, DB.getForm(secondForm).SalesmanId);
            Assert.Equal("Cy Di Merged", DB.GetSalesman(merged).Name);
            string[] listed = Listed(Get<ListBox>(main, "mSalesmanListBox"));
            Assert.Contains("Cy Di Merged", listed);
            Assert.DoesNotContain("Di Merge", listed);
        }

        [Fact]
        public void ModifySalespersonRetroactiveChangesTheRecordInPlace()
        {
            int id = DB.AddSalesman(new SalesmanInfo() { Name = "Ed Change", Prefix = "EC" });
            DialogResult result = DialogResult.Abort;

            MainForm main = ClickMenu("salespersonToolStripMenuItem", form =>
            {
                // Cancel is answered No, so the wizard stays open and goes on
                if (!(form is ModifySalesmanForm))
                {
                    // Yes to the previous-forms question makes the change apply to earlier forms.
                    form.DialogResult = Gui.GetMessage(form).Contains("previous forms") ? DialogResult.Yes : DialogResult.No;
                    return true;
                }
                Pick(Get<ListBox>(Get<SelectSalesman>(form, "mSelectSalesman"), "mSalesmanListBox"), "Ed Change");
                SetupWizardTests.Click(form, "mNextBtn");
                SetupWizardTests.Type(Get<SetupSalesman>(form, "mSetupSalesman"), "mSalesNameTxt", "Ed Changed");
                // Posted so that both the cancel confirmation and the previous-forms question
                // reach this function.
                Later(form, () =>
                {
                    SetupWizardTests.Click(form, "mCancelBtn");
                    // a dialog result would end ShowDialog
                    result = form.DialogResult;
                    SetupWizardTests.Click(form, "mNextBtn");
                });
                return true;
            });

            Assert.Equal(DialogResult.None, result);
            // The same id now holds the new name, so the record was changed in place rather than
            // replaced.
            Assert.Equal("Ed Changed", DB.GetSalesman(id).Name);
            Assert.Contains("Ed Changed", Listed(Get<ListBox>(main, "mSalesmanListBox")));
        }
}
}
