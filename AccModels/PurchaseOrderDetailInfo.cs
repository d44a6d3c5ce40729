/*
 * Carries one purchase order line: invoice id, order and line numbers, item number and name, item
 * and order dates, and quantity, price, amount, balance and shipping values as doubles. The class
 * only stores values; amount, the balances and shipamountCurrency are not calculated from
 * quantity, price or shipTaxRate.
 */
using System;

namespace AccModels
{
    public class PurchaseOrderDetailInfo
    {
        private int InvoiceID;
        private string PONO;
        private int LineNumber;
        private string ItemNumber;
        private string ItemName;
        private DateTime ItemDate;
        private DateTime PODate;
        private double BalanceQty;
        private double Quantity;
        private double Price;
        private double Amount;
        private double AmountCurrency;
        private double BalanceAmount;
        private double BalanceAmountCurrency;
        private double ShipTaxRate;
        private double ShipAmountCurrency;
        public int invoiceID
        {
            set { InvoiceID = value; }
            get { return InvoiceID; }
        }
        public string poNO
        {
            set { PONO = value; }
            get { return PONO; }
        }
        public int lineNumber
        {
            set { LineNumber = value; }
            get { return LineNumber; }
        }
        public string itemNumber
        {
            set { ItemNumber = value; }
            get { return ItemNumber; }
        }
        public string itemName
        {
            set { ItemName = value; }
            get { return ItemName; }
        }
        /// <summary>
        /// itemDate and poDate are DateTime values that start at DateTime.MinValue; itemDate here
        /// is a DateTime while PODetailInfo keeps its itemDate as a string, so moving data between
        /// the two classes needs a conversion.
        /// </summary>
        public DateTime itemDate
        {
            set { ItemDate = value; }
            get { return ItemDate; }
        }

        public DateTime poDate
        {
            set { PODate = value; }
            get { return PODate; }
        }
        /// <summary>
        /// balanceQty and quantity are set independently and never compared here.
        /// </summary>
        public double balanceQty
        {
            set { BalanceQty = value; }
            get { return BalanceQty; }
        }
        public double quantity
        {
            set { Quantity = value; }
            get { return Quantity; }
        }
        public double price
        {
            set { Price = value; }
            get { return Price; }
        }
        public double amount
        {
            set { Amount = value; }
            get { return Amount; }
        }
        public double amountCurrency
        {
            set { AmountCurrency = value; }
            get { return AmountCurrency; }
        }
        /// <summary>
        /// balanceamount and balanceamountCurrency use a lower-case "amount", unlike
        /// amountCurrency; code that binds or reflects by property name must use these exact
        /// spellings.
        /// </summary>
        public double balanceamount
        {
            set { BalanceAmount = value; }
            get { return BalanceAmount; }
        }
        public double balanceamountCurrency
        {
            set { BalanceAmountCurrency = value; }
            get { return BalanceAmountCurrency; }
        }
        public double shipTaxRate
        {
            set { ShipTaxRate = value; }
            get { return ShipTaxRate; }
        }

        public double shipamountCurrency
        {
            set { ShipAmountCurrency = value; }
            get { return ShipAmountCurrency; }
        }
    }
}
