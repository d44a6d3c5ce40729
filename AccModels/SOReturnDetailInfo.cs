/*
 * Holds one line of a sales return: return and invoice ids, an invoice number, voucher, input and
 * plan dates, a tax number, currency and tax rate, and original and returned amounts in two forms.
 * Properties pass values through to private fields without checks or derived values.
 */
using System;

namespace AccModels
{
    public class SOReturnDetailInfo
    {
        private int ReturnID;
        private int InvoiceID;
        private string InvoiceNO;
        private DateTime VoucherDate;
        private DateTime InputDate;
        private DateTime PlanDate;
        private int TaxNum;
        private int CurrencyID;
        private double TaxRate;
        private double Amount;
        private double AmountCurrency;
        private double ReturnAmount;
        private double ReturnAmountCurrency;
        public int returnID
        {
            set { ReturnID = value; }
            get { return ReturnID; }
        }
        public int invoiceID
        {
            set { InvoiceID = value; }
            get { return InvoiceID; }
        }
        public string invoiceNO
        {
            set { InvoiceNO = value; }
            get { return InvoiceNO; }
        }

        /// <summary>
        /// The three dates are DateTime values, so an unset date reads as DateTime.MinValue rather
        /// than null; compare against that value to detect one.
        /// </summary>
        public DateTime voucherDate
        {
            set { VoucherDate = value; }
            get { return VoucherDate; }
        }
        public DateTime inputDate
        {
            set { InputDate = value; }
            get { return InputDate; }
        }
        public DateTime planDate
        {
            set { PlanDate = value; }
            get { return PlanDate; }
        }
        /// <summary>
        /// taxNum is an int held separately from taxRate, a double; neither is computed from the
        /// other.
        /// </summary>
        public int taxNum
        {
            set { TaxNum = value; }
            get { return TaxNum; }
        }
        public int currencyID
        {
            set { CurrencyID = value; }
            get { return CurrencyID; }
        }
        public double taxRate
        {
            set { TaxRate = value; }
            get { return TaxRate; }
        }
        public double amount
        {
            set { Amount = value; }
            get { return Amount; }
        }
        public double amountCurrency
        {
            set { AmountCurrency = value;}
            get { return AmountCurrency; }
        }

        /// <summary>
        /// returnAmount and returnAmountCurrency are stored as given and not checked against amount
        /// and amountCurrency, so this class accepts a return larger than the original line.
        /// </summary>
        public double returnAmount
        {
            set { ReturnAmount = value; }
            get { return ReturnAmount; }
        }
        public double returnAmountCurrency
        {
            set { ReturnAmountCurrency = value; }
            get { return ReturnAmountCurrency; }
        }
    }
}
