/*
 * Holds one quote or order with its header fields, payment and finance settings and its lists of
 * sales items, expenses and trades, and works out its money totals from them. Negative sentinels
 * mark unset values (-1 for ids, -0.1 for SalesTax, NO_FET, NO_PAID_RENTAL), and the total methods
 * test for them before using a field. Percent fields are whole percentages, scaled by 0.01 where
 * used. getActualSale and getTotalTaxable follow the same order: discount each item, split taxable
 * from non-taxable, then take the trade allowance and then paid rental off the taxable part first.
 * getSalesTaxes builds on getTotalTaxable, and getTotalProfit on getTotalSale and both expense
 * sums.
 */
using System;
using System.Collections.Generic;

namespace OrderMonkey.Database.Structures
{
    public class FormInfo
    {
        #region Constants
        /// <summary>
        /// Character limits for the matching string fields; nothing in this class checks or cuts
        /// values against them.
        /// </summary>
        public const int REFERENCE_NUMBER_LENGTH = 20;
        public const int PO_NUMBER_LENGTH = 25;
        public const int FINANCE_COMMENTS_LENGTH = 150;
        public const int COMMENTS_LENGTH = 300;
        public const int DISCOUNT_COMMENTS_LENGTH = 100;

        /// <summary>
        /// Insurance is not set by the constructor, so a new form holds 0 rather than this
        /// sentinel.
        /// </summary>
        public const decimal NO_INSURANCE = -1;
        public const int NOTES_LENGTH = 750;

        /// <summary>
        /// Both sentinels are -0.1 and are tested by equality for FET; paid rental is only used
        /// when greater than zero, so its sentinel is skipped by that test.
        /// </summary>
        public const decimal NO_FET = -0.1m;
        public const decimal NO_PAID_RENTAL = -0.1m;

        #region Default Values
        /// <summary>
        /// Number of days after creation used to set ExpireDate.
        /// </summary>
        public const double DEFAULT_EXPIRE_LENGTH = 30;
        #endregion
        #endregion

        #region Variables
        public int Id;
        public int FormType;
        public DateTime Date;
        public string ReferenceNum;
        public string PONumber;
        public int CompanyId;
        public int BillingId;
        public int ShippingId;
        public int SalesmanId;
        public decimal SalesTax;
        public PAYMENT_METHODS PaymentMethod;
        public decimal FinanceRate;
        public int FinanceTerm;
        public string FinanceComments;
        public decimal DownPayment;
        public decimal Insurance;
        public string DiscountComments;
        public decimal DiscountPercent;
        public decimal OutstandingTradeBalance;
        public string Comments;
        public string POComments;
        public int SetId;
        public string Notes;
        public FORM_STATUS Status;

        public decimal FET;
        public decimal FET_Taxable;

        public decimal PaidRental;

        public DateTime ExpireDate;

        public bool QtyAffectsFreightPrep;

        public List<SalesItemInfo> SalesItems;
        public List<ExpenseItemInfo> Expenses;
        public List<TradeItemInfo> Trades;
        #endregion

        public FormInfo()
        {
            Id = -1;
            FormType = -1;
            Date = DateTime.Now;
            ReferenceNum = "";
            PONumber = "";
            CompanyId = -1;
            BillingId = -1;
            ShippingId = -1;
            SalesmanId = -1;
            // A value of zero or below means no sales tax: getTotalTaxable returns 0 and
            // getActualSale puts every item in the non-taxable sum.
            SalesTax = -0.1m;
            PaymentMethod = PAYMENT_METHODS.Cash;
            FinanceTerm = 1;
            DiscountComments = "";
            Comments = "";
            POComments = "";
            SetId = -1;
            Notes = "";

            FET = NO_FET;
            FET_Taxable = NO_FET;

            PaidRental = NO_PAID_RENTAL;

            // Reads the clock a second time, so ExpireDate may differ from Date by a few ticks
            // beyond the 30 days.
            ExpireDate = DateTime.Now.AddDays(DEFAULT_EXPIRE_LENGTH);

            QtyAffectsFreightPrep = true;

            // The lists start empty so every total method works on a new form and returns 0.
            SalesItems = new List<SalesItemInfo>();
            Expenses = new List<ExpenseItemInfo>();
            Trades = new List<TradeItemInfo>();
        }

        #region Totals Get Functions
        #region Sale
        /// <summary>
        /// Sums price times quantity, then takes off the discount unless it is -1. Example: items
        /// 100 x 2 and 50 x 1 give 250; with DiscountPercent 10 the result is 225.
        /// </summary>
        public decimal getTotalSale()
        {
            decimal sale = 0;
            for (int y = 0; y < SalesItems.Count; y++)
            {
                decimal salesItemPrice = SalesItems[y].Price * (decimal)SalesItems[y].Quantity;
                sale += salesItemPrice;
            }
            if (DiscountPercent != -1m)
            {
                sale -= sale * DiscountPercent * 0.01m;
            }

            return sale;
        }
        #endregion

        #region Profit
        /// <summary>
        /// Sale after discount minus the extra and unit expense totals; trades and taxes do not
        /// enter.
        /// </summary>
        public decimal getTotalProfit()
        {
            return getTotalSale() - (getTotalExpenseExtra() + getTotalExpenseUnit());
        }
        #endregion

        #region Actual Sale
        /// <summary>
        /// Example: taxable items 300, non-taxable 100, trade allowance 100, SalesTax 8 and no FET
        /// give taxable 200, taxed to 216, plus 100 for a total of 316.
        /// </summary>
        public decimal getActualSale()
        {
            decimal e_Taxable = 0;
            decimal e_NonTaxable = 0;

            for (int y = 0; y < SalesItems.Count; ++y)
            {
                decimal salesItemPrice = SalesItems[y].Price * (decimal)SalesItems[y].Quantity;
                if (this.DiscountPercent > 0)
                {
                    salesItemPrice -= salesItemPrice * DiscountPercent * 0.01m;
                }

                // Items count as taxable only while SalesTax is positive, so with no tax every
                // item goes to the non-taxable sum.
                if (SalesItems[y].Taxable && this.SalesTax > 0)
                    e_Taxable += salesItemPrice;
                else
                    e_NonTaxable += salesItemPrice;
            }

            decimal tradeAllow = getTotalTradeAllow();
            if (tradeAllow > 0)
            {
                // The allowance comes off the taxable sum first; any excess is taken from the
                // non-taxable sum, which can then go below zero.
                if (tradeAllow <= e_Taxable)
                    e_Taxable -= tradeAllow;
                else
                {
                    tradeAllow -= e_Taxable;
                    e_Taxable = 0;
                    e_NonTaxable -= tradeAllow;
                }
            }

            // Paid rental is deducted after the trade allowance, spilling over into the
            // non-taxable sum the same way.
            decimal paidRental = PaidRental;
            if (paidRental > 0)
            {
                if (paidRental <= e_Taxable)
                    e_Taxable -= paidRental;
                else
                {
                    paidRental -= e_Taxable;
                    e_Taxable = 0;
                    e_NonTaxable -= paidRental;
                }
            }

            // FET is a percent of FET_Taxable, counted only when both fields are set, and added
            // after sales tax so it is never taxed.
            decimal fetTotal = 0;
            if (FET != NO_FET && FET_Taxable != NO_FET)
                fetTotal = FET_Taxable * FET * 0.01m;

            // Sales tax applies only to the taxable amount left after the allowance and rental
            // deductions.
            e_Taxable += e_Taxable * SalesTax * 0.01m;

            return e_Taxable + e_NonTaxable + fetTotal;
        }
        #endregion

        #region Taxable Sale Prices
        /// <summary>
        /// Same taxable path as getActualSale, but an allowance or rental larger than the taxable
        /// sum only brings it to zero. This result is the base that getSalesTaxes taxes.
        /// </summary>
        public decimal getTotalTaxable()
        {
            if (SalesTax <= 0)
                return 0;

            decimal e_Taxable = 0;

            for (int y = 0; y < SalesItems.Count; ++y)
            {
                decimal salesItemPrice = SalesItems[y].Price * (decimal)SalesItems[y].Quantity;
                if (this.DiscountPercent > 0)
                {
                    salesItemPrice -= salesItemPrice * DiscountPercent * 0.01m;
                }

                if (SalesItems[y].Taxable && this.SalesTax > 0)
                    e_Taxable += salesItemPrice;
            }

            decimal tradeAllow = getTotalTradeAllow();
            if (tradeAllow > 0)
            {
                if (tradeAllow <= e_Taxable)
                    e_Taxable -= tradeAllow;
                else
                {
                    tradeAllow -= e_Taxable;
                    e_Taxable = 0;
                }
            }

            if (PaidRental > 0)
            {
                if (PaidRental <= e_Taxable)
                    e_Taxable -= PaidRental;
                else
                    e_Taxable = 0;
            }

            return e_Taxable;
        }
        #endregion

        #region FET
        public decimal getFET()
        {
            decimal fetTotal = 0;
            if (FET != NO_FET && FET_Taxable != NO_FET)
                fetTotal = FET_Taxable * FET * 0.01m;

            return fetTotal;
        }
        #endregion

        #region Sales Tax
        /// <summary>
        /// Example: a taxable total of 200 at SalesTax 8 gives 16.
        /// </summary>
        public decimal getSalesTaxes()
        {
            return getTotalTaxable() * SalesTax * 0.01m;
        }
        #endregion

        #region Expenses
        public decimal getTotalExpenseExtra()
        {
            decimal ret = 0;
            for (int i = 0; i < Expenses.Count; ++i)
            {
                // Each expense is told whether quantity should scale its freight and prep extras.
                ret += Expenses[i].getTotalExtra(QtyAffectsFreightPrep);
            }
            return ret;
        }
        public decimal getTotalExpenseUnit()
        {
            decimal ret = 0;
            for (int i = 0; i < Expenses.Count; ++i)
            {
                ret += Expenses[i].getTotalUnit();
            }
            return ret;
        }
        #endregion

        #region Trades
        public decimal getTotalTradeAllow()
        {
            decimal ret = 0;
            for (int i = 0; i < Trades.Count; ++i)
            {
                decimal tradeAllow = Trades[i].Allow;
                // A value of -1 marks an unset trade figure and is left out of the sum; the same
                // rule holds for Book and Ask below.
                if (tradeAllow != -1)
                    ret += tradeAllow;
            }
            return ret;
        }

        public decimal getTotalTradeBook()
        {
            decimal ret = 0;
            for (int i = 0; i < Trades.Count; ++i)
            {
                decimal tradeBook = Trades[i].Book;
                if (tradeBook != -1)
                    ret += tradeBook;
            }
            return ret;
        }

        public decimal getTotalTradeAsk()
        {
            decimal ret = 0;
            for (int i = 0; i < Trades.Count; ++i)
            {
                decimal tradeAsk = Trades[i].Ask;
                if (tradeAsk != -1)
                    ret += tradeAsk;
            }
            return ret;
        }
        #endregion
        #endregion

        /// <summary>
        /// Any integer that is not Financing or OnAccount, including out-of-range values, becomes
        /// Cash.
        /// </summary>
        public void setPaymentMethod(int method)
        {
            if (method == (int)PAYMENT_METHODS.Financing)
                PaymentMethod = PAYMENT_METHODS.Financing;
            else if (method == (int)PAYMENT_METHODS.OnAccount)
                PaymentMethod = PAYMENT_METHODS.OnAccount;
            else
                PaymentMethod = PAYMENT_METHODS.Cash;
        }

        /// <summary>
        /// Any integer that is not Lost or Sold, including out-of-range values, becomes Open.
        /// </summary>
        public void setStatus(int status)
        {
            if (status == (int)FORM_STATUS.Lost)
                Status = FORM_STATUS.Lost;
            else if (status == (int)FORM_STATUS.Sold)
                Status = FORM_STATUS.Sold;
            else
                Status = FORM_STATUS.Open;
        }

        /// <summary>
        /// The implicit values Financing 0, Cash 1, OnAccount 2 are what setPaymentMethod compares
        /// against, so reordering members changes how received integers are read.
        /// </summary>
        public enum PAYMENT_METHODS
        {
            Financing,
            Cash,
            OnAccount
        }

        /// <summary>
        /// Open 0, Sold 1, Lost 2 are the integers setStatus maps from; reordering changes that
        /// mapping.
        /// </summary>
        public enum FORM_STATUS
        {
            Open,
            Sold,
            Lost
        }
    }
}
