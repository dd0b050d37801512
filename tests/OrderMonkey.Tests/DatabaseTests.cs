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

            Assert.Equal(new[] { "Tractor", "", "Mower" }, loaded.SalesItems.Select(i => i.Description));
            Assert.Equal(DB.getBlankItem().Id, loaded.SalesItems[1].Id);
            Assert.Equal(2, loaded.SalesItems[0].Quantity);
            Assert.False(loaded.SalesItems[2].Taxable);
            Assert.Equal(3, loaded.Expenses[0].Quantity);
            Assert.Equal("Deere", loaded.Trades[0].Make);
            Assert.Equal(DB.getBlankTrade().Id, loaded.Trades[1].Id);
            Assert.Equal(form.getTotalSale(), loaded.getTotalSale());
            Assert.Equal(form.getActualSale(), loaded.getActualSale());
            Assert.Equal(form.getTotalProfit(), loaded.getTotalProfit());
            Assert.Equal(form.getTotalTradeAllow(), loaded.getTotalTradeAllow());
            Assert.Equal("S100", DB.getForm("S100", form.FormType).ReferenceNum);
            Assert.Null(DB.getForm("S100", DB.GetAllFormTypes().First(t => t.mName == "ORDER").mId));
        }

        [Fact]
        public void ReferenceNumbersContinueFromTheStartingNumberPerPrefix()
        {
            DB.SetDefaultValue("StartingReferenceNumber", "", 500);
            int salesman = DB.AddSalesman(new SalesmanInfo { Name = "Ann", Prefix = "AN" });
            Assert.Equal("AN500", DB.getNewFormReferenceId("AN"));
            DB.saveNewForm(NewForm(salesman, DB.getNewFormReferenceId("AN")));
            Assert.Equal("AN501", DB.getNewFormReferenceId("AN"));
            Assert.Equal("B500", DB.getNewFormReferenceId("B"));
        }

        [Fact]
        public void SaveOldKeepsOldFormsOnTheOldRecordWhileInPlaceChangesReachThem()
        {
            FormInfo form = DB.saveNewForm(NewForm(DB.AddSalesman(new SalesmanInfo { Name = "Max" }), "M1"));
            CompanyInfo company = DB.GetCompany(form.CompanyId);
            company.Name = "Acme Corp";
            DB.ModifyCompany(company, false);
            Assert.Equal("Acme Corp", DB.GetCompany(DB.getForm(form.Id).CompanyId).Name);

            company.Name = "Acme Inc";
            DB.ModifyCompany(company, true);
            Assert.NotEqual(form.CompanyId, company.Id);
            Assert.Equal("Acme Corp", DB.GetCompany(DB.getForm(form.Id).CompanyId).Name);
            Assert.True(DB.GetCompany(form.CompanyId).Outdated);
            Assert.Contains(DB.GetAllCompanies(), c => c.Id == company.Id && c.Name == "Acme Inc");
            Assert.DoesNotContain(DB.GetAllCompanies(), c => c.Id == form.CompanyId);
            Assert.Contains(DB.GetAllCompanies(true), c => c.Id == form.CompanyId);
        }

        [Fact]
        public void MergingSalesmenMovesTheirForms()
        {
            int first = DB.AddSalesman(new SalesmanInfo { Name = "Al" });
            int second = DB.AddSalesman(new SalesmanInfo { Name = "Alan" });
            FormInfo form1 = DB.saveNewForm(NewForm(first, "X1"));
            FormInfo form2 = DB.saveNewForm(NewForm(second, "X2"));
            SalesmanInfo merged = DB.GetSalesman(first);
            merged.Name = "Alan Smith";
            DB.MergeSalesman(new List<int> { first, second }, merged);

            Assert.Equal(first, DB.getForm(form2.Id).SalesmanId);
            Assert.Equal(first, DB.getForm(form1.Id).SalesmanId);
            Assert.Equal("Alan Smith", DB.GetSalesman(first).Name);
            Assert.DoesNotContain(DB.GetAllSalesmen(), s => s.Id == second);
        }
    }
}
