/*
 * Tests the database accessor directly against the test server. They cover form round trips,
 * reference numbering, new-record versions of companies and salesmen, merging, search and report
 * filters, text matches, custom fields, first-time database creation and the offline fallback.
 * Every test in the class shares the class's databases, so rows from other tests may be present.
 * Where that matters, the checks filter down to the rows the test made. Most tests build their
 * forms with NewForm and save them with saveNewForm, which returns the form with its new Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// The database layer: DatabaseManager and the MySql accessor against the test server
    /// </summary>
    [Collection("Database")]
    public class DatabaseTests : DatabaseFixture
    {
        /// <summary>
        /// Builds an unsaved quote with a new company and billing customer on each call. The
        /// contact "Jo Buyer" and state IA are what the customer and state filters at 614, 627 and
        /// 628 match. Tax is 6 and the discount is 10.
        /// </summary>
        private FormInfo NewForm(int salesmanId, string reference)
        {
            FormInfo form = new FormInfo();
            form.FormType = DB.GetAllFormTypes().First(t => t.mName == "QUOTE").mId;
            form.ReferenceNum = reference;
            form.SalesmanId = salesmanId;
            form.CompanyId = DB.AddCompany(new CompanyInfo { Name = "Acme" });
            form.BillingId = DB.AddCustomer(new CustomerInfo { SalesContact = "Jo Buyer", State = "IA" });
            form.SalesTax = 6;
            form.DiscountPercent = 10;
            return form;
        }

        /// <summary>
        /// Reads the ID stored with a named default. The test fails if the default is missing.
        /// </summary>
        private int DefaultId(string name)
        {
            string value;
            int id;
            Assert.True(DB.GetDefaultValue(name, out value, out id));
            return id;
        }

        [Fact]
        public void FormWithItemsExpensesAndTradesComesBackEqual()
        {
            FormInfo form = NewForm(DB.AddSalesman(new SalesmanInfo { Name = "Sam", Prefix = "S" }), "S100");
            form.SalesItems.Add(new SalesItemInfo { Description = "Tractor", Price = 1000.5m, Quantity = 2 });
            form.SalesItems.Add(DB.getBlankItem());
            form.SalesItems.Add(new SalesItemInfo { Description = "Mower", Price = 250m, Quantity = 1, Taxable = false });
            form.Expenses.Add(new ExpenseItemInfo { Description = "Shipping", UnitPrice = 20, Quantity = 3, Freight = 5, Prep = 1, ExtraPrice = 7 });
            form.Trades.Add(new TradeItemInfo { Description = "Old tractor", Make = "Deere", Year = 1999, Allow = 300, Book = 400, Ask = 500 });
            form.Trades.Add(DB.getBlankTrade());

            FormInfo saved = DB.saveNewForm(form);
            FormInfo loaded = DB.getForm(saved.Id);

            // Item order survives saving, including the blank item's empty description in the
            // middle.
            Assert.Equal(new[] { "Tractor", "", "Mower" }, loaded.SalesItems.Select(i => i.Description));
            Assert.Equal(DB.getBlankItem().Id, loaded.SalesItems[1].Id);
            Assert.Equal(2, loaded.SalesItems[0].Quantity);
            Assert.False(loaded.SalesItems[2].Taxable);
            Assert.Equal(3, loaded.Expenses[0].Quantity);
            Assert.Equal("Deere", loaded.Trades[0].Make);
            Assert.Equal(DB.getBlankTrade().Id, loaded.Trades[1].Id);
            // Equal totals, profit and trade allowance show that prices, quantities, the Taxable
            // flag, expenses and trades all came back unchanged.
            Assert.Equal(form.getTotalSale(), loaded.getTotalSale());
            Assert.Equal(form.getActualSale(), loaded.getActualSale());
            Assert.Equal(form.getTotalProfit(), loaded.getTotalProfit());
            Assert.Equal(form.getTotalTradeAllow(), loaded.getTotalTradeAllow());
            Assert.Equal("S100", DB.getForm("S100", form.FormType).ReferenceNum);
            // The same reference under the ORDER type finds nothing, so lookup by reference also
            // depends on the form type.
            Assert.Null(DB.getForm("S100", DB.GetAllFormTypes().First(t => t.mName == "ORDER").mId));
        }

        [Fact]
        public void ReferenceNumbersContinueFromTheStartingNumberPerPrefix()
        {
            // Example: with a starting number of 500, prefix AN gives AN500 before any form
            // exists. After a form with AN500 is saved it gives AN501. Prefix B has no forms and
            // starts at B500 on its own.
            DB.SetDefaultValue("StartingReferenceNumber", "", 500);
            int salesman = DB.AddSalesman(new SalesmanInfo { Name = "Ann", Prefix = "AN" });
            Assert.Equal("AN500", DB.getNewFormReferenceId("AN"));
            DB.saveNewForm(NewForm(salesman, DB.getNewFormReferenceId("AN")));
            Assert.Equal("AN501", DB.getNewFormReferenceId("AN"));
            Assert.Equal("B500", DB.getNewFormReferenceId("B"));
        }

        [Fact]
        public void SaveOldKeepsOldFormsOnTheOldRecordWhileInPlaceChangesAndTheDefaultsReachThem()
        {
            FormInfo form = DB.saveNewForm(NewForm(DB.AddSalesman(new SalesmanInfo { Name = "Max" }), "M1"));
            CompanyInfo company = DB.GetCompany(form.CompanyId);
            company.Name = "Acme Corp";
            // With false the company is changed in place, so the existing form sees the new name.
            DB.ModifyCompany(company, false);
            Assert.Equal("Acme Corp", DB.GetCompany(DB.getForm(form.Id).CompanyId).Name);

            company.Name = "Acme Inc";
            DB.SetDefaultValue("DefaultCompany", "", company.Id);
            // With true the change goes to a new record. The form keeps the old record, which
            // turns Outdated and is listed only when GetAllCompanies is passed true. The
            // DefaultCompany default follows the new Id.
            DB.ModifyCompany(company, true);
            Assert.Equal(company.Id, DefaultId("DefaultCompany"));
            Assert.NotEqual(form.CompanyId, company.Id);
            Assert.Equal("Acme Corp", DB.GetCompany(DB.getForm(form.Id).CompanyId).Name);
            Assert.True(DB.GetCompany(form.CompanyId).Outdated);
            Assert.Contains(DB.GetAllCompanies(), c => c.Id == company.Id && c.Name == "Acme Inc");
            Assert.DoesNotContain(DB.GetAllCompanies(), c => c.Id == form.CompanyId);
            Assert.Contains(DB.GetAllCompanies(true), c => c.Id == form.CompanyId);

            SalesmanInfo salesman = DB.GetSalesman(form.SalesmanId);
            DB.SetDefaultValue("DefaultSalesman", "", salesman.Id);
            // Even without a changed field, a save with true gives the salesman a new Id, and the
            // default moves to it.
            DB.ModifySalesman(salesman, true);
            Assert.NotEqual(form.SalesmanId, salesman.Id);
            Assert.Equal(salesman.Id, DefaultId("DefaultSalesman"));
        }

        [Fact]
        public void MergingSalesmenMovesTheirFormsAndTheDefault()
        {
            int first = DB.AddSalesman(new SalesmanInfo { Name = "Al" });
            int second = DB.AddSalesman(new SalesmanInfo { Name = "Alan" });
            FormInfo form1 = DB.saveNewForm(NewForm(first, "X1"));
            FormInfo form2 = DB.saveNewForm(NewForm(second, "X2"));
            SalesmanInfo merged = DB.GetSalesman(first);
            merged.Name = "Alan Smith";
            DB.SetDefaultValue("DefaultSalesman", "", second);
            // The merged record carries the first salesman's Id, so both forms and the default
            // that pointed at the second salesman end up on the first, and the second is removed.
            DB.MergeSalesman(new List<int> { first, second }, merged);

            Assert.Equal(first, DB.getForm(form2.Id).SalesmanId);
            Assert.Equal(first, DB.getForm(form1.Id).SalesmanId);
            Assert.Equal("Alan Smith", DB.GetSalesman(first).Name);
            Assert.DoesNotContain(DB.GetAllSalesmen(), s => s.Id == second);
            Assert.Equal(first, DefaultId("DefaultSalesman"));
        }

        [Fact]
        public void SearchAndReportCriteriaEachNarrowTheResult()
        {
            int ann = DB.AddSalesman(new SalesmanInfo { Name = "Ann" });
            int bob = DB.AddSalesman(new SalesmanInfo { Name = "Bob" });
            FormInfo match = NewForm(ann, "SR1");
            match.PONumber = "PO-77";
            match.Comments = "Deliver in spring";
            match.SalesItems.Add(new SalesItemInfo { Description = "Baler", Price = 10, Quantity = 1 });
            match = DB.saveNewForm(match);
            FormInfo other = NewForm(bob, "SR2");
            other.FormType = DB.GetAllFormTypes().First(t => t.mName == "ORDER").mId;
            other.BillingId = DB.AddCustomer(new CustomerInfo { SalesContact = "Kim Other", State = "NE" });
            // The other form differs from the match on type, salesman, customer, state and date
            // (40 days back). It has no items, PO number or comments, so each single filter below
            // should drop it.
            other.Date = DateTime.Today.AddDays(-40);
            other = DB.saveNewForm(other);
            DateTime from = DateTime.Today.AddDays(-100), to = DateTime.Today;

            // Ann and Bob are new salesmen, so with no other filter exactly these two forms come
            // back.
            Assert.Equal(2, DB.searchForms(-1, new List<int> { ann, bob }, from, to, "", "", "", "").Count);
            // other tests of this class add forms too: only these two count
            Func<List<FormInfo>, int[]> ids = forms => forms.Select(f => f.Id).Where(id => id == match.Id || id == other.Id).ToArray();
            Action<List<FormInfo>> onlyMatch = forms => Assert.Equal(new[] { match.Id }, ids(forms));
            onlyMatch(DB.searchForms(match.FormType, new List<int> { ann, bob }, from, to, "", "", "", ""));
            onlyMatch(DB.searchForms(-1, new List<int> { ann }, from, to, "", "", "", ""));
            // A start date of today excludes the form dated 40 days back.
            onlyMatch(DB.searchForms(-1, new List<int> { ann, bob }, DateTime.Today, to, "", "", "", ""));
            // "Buyer" is part of the contact "Jo Buyer". "bale" at 616 matches "Baler" in another
            // case, and "77" at 617 matches the PO number "PO-77".
            onlyMatch(DB.searchForms(-1, new List<int> { ann, bob }, from, to, "Buyer", "", "", ""));
            onlyMatch(DB.searchForms(-1, new List<int> { ann, bob }, from, to, "", "SR1", "", ""));
            onlyMatch(DB.searchForms(-1, new List<int> { ann, bob }, from, to, "", "", "bale", ""));
            onlyMatch(DB.searchForms(-1, new List<int> { ann, bob }, from, to, "", "", "", "77"));

            // The report is saved under the name "All". Each filter below starts from a freshly
            // loaded copy through all(), so one filter does not carry over to the next.
            ReportInfo report = new ReportInfo { Name = "All", BeginDate = from, EndDate = to };
            report.Fields = DB.GetAllReportFields().Where(f => f.PropertyName == "REFERENCE_NUMBER").ToList();
            DB.SaveReport(report);
            Assert.Equal(2, ids(DB.RunReport(DB.GetReport("All"), false)).Length);
            Func<ReportInfo> all = () => DB.GetReport("All");
            ReportInfo r = all(); r.Types = DB.GetAllFormTypes().Where(t => t.mName == "QUOTE").ToList(); onlyMatch(DB.RunReport(r, false));
            r = all(); r.SalesmanId = ann; onlyMatch(DB.RunReport(r, false));
            // The DAY time span keeps only today's form, not the one dated 40 days back.
            r = all(); r.TimeSpanId = DB.GetAllReportTimeSpans().First(t => t.Unit == "DAY").ID; onlyMatch(DB.RunReport(r, false));
            r = all(); r.CustomerName = "buyer"; onlyMatch(DB.RunReport(r, false));
            // Lower-case "ia" still matches state IA.
            r = all(); r.States = "ia"; onlyMatch(DB.RunReport(r, false));
            // Run with its second argument true, the same report returns neither of the two forms.
            Assert.Empty(ids(DB.RunReport(r, true)));
            r = all(); r.ItemDescription = "Baler"; onlyMatch(DB.RunReport(r, false));
            r = all(); r.CompanyId = match.CompanyId; onlyMatch(DB.RunReport(r, false));
            r = all(); r.Comments = "SPRING"; onlyMatch(DB.RunReport(r, false));
            // Only IA and NE are expected here, in that order, each listed once even though
            // several forms use IA.
            Assert.Equal(new[] { "IA", "NE" }, DB.GetAllUsedStates());
            // Reloading after all the edits above still shows the single saved field, because none
            // of the edited copies was saved.
            Assert.Equal("REFERENCE_NUMBER", all().Fields.Single().PropertyName);
        }

        [Fact]
        public void MatchesHonourMustBeginWithAndOutdated()
        {
            DB.AddCustomer(new CustomerInfo { City = "Springfield" });
            DB.AddCustomer(new CustomerInfo { City = "Springfield" });
            DB.AddCustomer(new CustomerInfo { City = "West Springs" });
            // The true argument is what sets Springdale apart: it is missing from the result at
            // 646 and present at 648.
            DB.AddCustomer(new CustomerInfo { City = "Springdale" }, true);

            Func<List<MatchingResult>, string[]> names = list => list.Select(m => m.mName).ToArray();
            // Fourth true, fifth false: a case-insensitive substring match that drops Springdale.
            // The two Springfield rows come back as one name.
            Assert.Equal(new[] { "Springfield", "West Springs" }, names(DB.GetMatches("customers", "city", "spring", true, false)));
            // Fifth argument true keeps only names that begin with the text, so "West Springs"
            // drops out.
            Assert.Equal(new[] { "Springfield" }, names(DB.GetMatches("customers", "city", "Spring", true, true)));
            // Fourth argument false brings Springdale back, and the names come sorted.
            Assert.Equal(new[] { "Springdale", "Springfield" }, names(DB.GetMatches("customers", "city", "Spring", false, true)));
            Assert.Equal(new[] { "Springdale", "Springfield" }, names(DB.GetDistinctMatches("customers", "city", "Spring", true)));
        }

        [Fact]
        public void CustomFieldsRoundTrip()
        {
            List<ItemFieldTypeInfo> types = DB.GetItemFieldTypes();
            ItemFieldComplexInfo color = new ItemFieldComplexInfo();
            color.FieldInfo.Name = "Color";
            color.TypeInfo = types.First(t => t.TypeName == ItemFieldTypeInfo.TYPE_LIST);
            color.Options.Add(new ItemFieldOptionInfo { Text = "Green" });
            color.Options.Add(new ItemFieldOptionInfo { Text = "Red" });
            ItemFieldComplexInfo weight = new ItemFieldComplexInfo();
            weight.FieldInfo.Name = "Weight";
            weight.TypeInfo = types.First(t => t.TypeName == ItemFieldTypeInfo.TYPE_FLOAT);
            ItemFieldComplexInfo used = new ItemFieldComplexInfo();
            used.FieldInfo.Name = "Used";
            used.TypeInfo = types.First(t => t.TypeName == ItemFieldTypeInfo.TYPE_BOOL);
            // The IDs of the three fields are read from the passed objects afterwards, so this
            // call is expected to fill them in. It returns the new field set, which must be the
            // latest.
            int set = DB.setFieldComplexData(new List<ItemFieldComplexInfo> { color, weight, used });

            Assert.Equal(set, DB.GetLatestFieldSet());
            List<ItemFieldComplexInfo> fields = DB.getFieldComplexData();
            Assert.Equal(new[] { "Color", "Weight", "Used" }, fields.Select(f => f.FieldInfo.Name));
            Assert.Equal(new[] { "Green", "Red" }, fields[0].Options.Select(o => o.Text));

            SalesItemInfo item = new SalesItemInfo { Description = "Tiller", Price = 99 };
            item.CustomFields = new Dictionary<int, object> { { color.FieldInfo.ID, "Red" }, { weight.FieldInfo.ID, 12.5m }, { used.FieldInfo.ID, true } };
            int id = DB.addSalesItem(item, false);
            Dictionary<int, object> loaded = DB.getSalesItemCustomFields(id);
            Assert.Equal("Red", loaded[color.FieldInfo.ID]);
            // The float field comes back as the decimal 12.5 and the bool field as true, not as
            // strings.
            Assert.Equal(12.5m, loaded[weight.FieldInfo.ID]);
            Assert.Equal(true, loaded[used.FieldInfo.ID]);
            // getSalesItem finds the item by its values, custom fields included. With a different
            // color it returns -1.
            Assert.Equal(id, DB.getSalesItem(item));
            item.CustomFields[color.FieldInfo.ID] = "Green";
            Assert.Equal(-1, DB.getSalesItem(item));
            // A prefix "r" matches Red but not Green. The number at 685 matches through its text
            // "12.5".
            Assert.Equal(new[] { "Red" }, DB.GetMatchesCustomFields(color.FieldInfo.ID, "r", true, true).Select(m => m.mName));
            Assert.Equal(new[] { "12.5" }, DB.GetMatchesCustomFields(weight.FieldInfo.ID, "12", true, true).Select(m => m.mName));

            FormInfo form = NewForm(DB.AddSalesman(new SalesmanInfo { Name = "Cy" }), "CF1");
            form.SalesItems.Add(DB.getSalesItem(id));
            form = DB.saveNewForm(form);
            Assert.Equal("Red", form.SalesItems[0].CustomFields[color.FieldInfo.ID]);
            // The form's field set holds all three fields defined above.
            Assert.Equal(3, DB.getFieldComplexData(form.Id).Count);
        }

        [Fact]
        public void ANewDatabaseReportsCreatedNewOnce()
        {
            // A database name of its own, so the class databases stay untouched. It is not in the
            // fixture's drop list, so the finally block deletes it.
            string name = ServerDatabase + "_new";
            Context.Instance.AddValue("ServerDatabase", name);
            try
            {
                DatabaseManager.Instance.Terminate();
                Assert.True(DatabaseManager.Instance.Initialize(false));
                // The first initialize creates the database and seeds three form types. The second
                // one at 706 finds it and reports CreatedNew false.
                Assert.True(DB.CreatedNew);
                Assert.Equal(3, DB.GetAllFormTypes().Count);
                DatabaseManager.Instance.Terminate();
                Assert.True(DatabaseManager.Instance.Initialize(false));
                Assert.False(DB.CreatedNew);
                Assert.True(DB.ConnectionGood());
            }
            finally
            {
                Assert.True(DB.DeleteDB());
                // The fixture constructor only skips setup while DBInstance is set, so terminating
                // here makes the next test rebuild its settings.
                DatabaseManager.Instance.Terminate();
            }
        }

        [Fact]
        public void AnUnreachableServerOffersToWorkOffline()
        {
            // Port 1 has no database server, so connecting to the server fails.
            Context.Instance.AddValue("ServerPort", "1");
            DatabaseManager.Instance.Terminate();
            try
            {
                bool result = true;
                // No dialog handler is given, so the offer to work offline is not accepted and
                // Initialize returns false.
                Gui.Run(() => result = DatabaseManager.Instance.Initialize(false));
                Assert.False(result);
                Assert.Contains("offline", Gui.Dialogs.Single());

                Gui.Run(() => result = DatabaseManager.Instance.Initialize(false), form =>
                {
                    // Accepting the offer with Yes opens the local database instead. It is new,
                    // and the connection's database name is LocalDatabase.
                    form.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    return true;
                });
                Assert.True(result);
                Assert.True(DatabaseManager.Instance.Offline);
                Assert.True(DB.CreatedNew);
                using (System.Data.Common.DbConnection conn = DB.OpenConnection())
                    Assert.Equal(LocalDatabase, conn.Database);
            }
            finally
            {
                DatabaseManager.Instance.Terminate();
            }
        }
    }
}
