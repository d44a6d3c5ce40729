/*
 * Holds one line of a purchase return: return and item ids, invoice and order numbers, a voucher
 * date, currency and tax rate, and original and returned amounts in two forms each. Every property
 * gets and sets its private field and nothing is derived, so this class does not limit
 * returnAmount to amount.
 */
using System;

namespace AccModels
{
   public class POReturnDetailInfo
    {
        private int ReturnID;
        private string InvoiceNO;
        private string PONO;
        private int LineNumber;
        private DateTime VoucherDate;
        private int ItemID;
        private int CurrencyID;
        private double TaxRate;
        private double Amount;
        private double AmountCurrency;
        private double ReturnAmount;
        private double ReturnAmountCurrency;

        public int returnID
        {
            get { return ReturnID; }

            set { ReturnID = value; }
        }
        public string invoiceNO
        {
            get { return InvoiceNO; }
            set { InvoiceNO = value; }
        }

        /// <summary>
        /// voucherDate is a DateTime value, so an unset instance returns DateTime.MinValue (1
        /// January 0001) rather than null.
        /// </summary>
        public DateTime voucherDate
        {
            get { return VoucherDate; }
            set { VoucherDate = value; }
        }

        public string pono
        {
            get { return PONO; }
            set { PONO = value; }
        }

        public int lineNumber
        {
            get { return LineNumber; }

            set { LineNumber = value; }
        }
        public int itemID
        {
            get { return ItemID; }

            set { ItemID = value; }
        }
        public int currencyID
        {
            get { return CurrencyID; }

            set { CurrencyID = value; }
        }
        /// <summary>
        /// taxRate is an unchecked double; whatever scale or sign is assigned comes back unchanged.
        /// </summary>
        public double taxRate
        {
            get { return TaxRate; }

            set { TaxRate = value; }
        }

        /// <summary>
        /// amount and amountCurrency are separate doubles; neither is converted from the other
        /// using currencyID or taxRate.
        /// </summary>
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
        public double returnAmount
        {
            get { return ReturnAmount; }

            set { ReturnAmount = value; }
        }
        public double returnAmountCurrency
        {
            get { return ReturnAmountCurrency; }

            set { ReturnAmountCurrency = value; }
        }

    }
}
