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
    }
}
