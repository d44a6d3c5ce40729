/*
 * Collects the header of a purchase return: supplier and customer strings, dates, a header
 * currency and tax rate, a payment id, return and offset amounts that each carry their own
 * currency and rate, audit and explanation fields, voucher identifiers, two credit numbers and a
 * DataTable of rows. All properties simply store and return private fields. Nothing here ties the
 * header amounts to the rows in datagrid or the offset to the return amount, so callers must keep
 * them in step.
 */
using System;
using System.Data;

namespace AccModels
{
    public class POReturnInfo
    {
        private int ReturnID;
        private string Supplier;
        private DateTime ReturnDate;
        private int CurrencyID;
        private double TaxRate;
        private int PaymentID;
        private double ReturnAmount;
        private double ReturnAmountCurrency;
        private int ReturnCurrencyID;
        private double ReturnTaxRate;
        private double OffsetAmount;
        private double OffsetAmountCurrency;
        private int OffsetCurrencyID;
        private double OffsetTaxRate;
        private string Remark;
        private DateTime InputDate;
        private string InputUser;
        private int State;
        private string ExplanationType;
        private string ExplanationName;
        private string CustomerID;
        private DateTime VoucherDate;
        private int VoucherID;
        private string VoucherNO;
        private string CreditGenNO;
        private string SubCreditGenNO;

        private DataTable DataGrid;

        /// <summary>
        /// creditGenNO and subCreditGenNO are independent strings; the sub number is neither
        /// derived from the main one nor checked against it.
        /// </summary>
        public string creditGenNO
        {
            get { return CreditGenNO; }
            set { CreditGenNO = value; }
        }
        public string subCreditGenNO
        {
            get { return SubCreditGenNO; }
            set { SubCreditGenNO = value; }
        }
        /// <summary>
        /// voucherID and voucherNO are stored separately, so the integer id and the text number can
        /// disagree unless the caller sets both.
        /// </summary>
        public int voucherID
        {
            get { return VoucherID; }
            set { VoucherID = value; }
        }
        public string voucherNO
        {
            get { return VoucherNO; }
            set { VoucherNO = value; }
        }
        public int returnID
        {
            get { return ReturnID; }

            set { ReturnID = value; }
        }

        /// <summary>
        /// supplier and customerID are both strings held side by side; the class neither requires
        /// either one nor relates them.
        /// </summary>
        public string supplier
        {
            get { return Supplier; }
            set { Supplier = value; }
        }

        public DateTime returnDate
        {
            get { return ReturnDate; }
            set { ReturnDate = value; }
        }
        public int currencyID
        {
            get { return CurrencyID; }
            set { CurrencyID = value; }
        }
        public double taxRate
        {
            get { return TaxRate; }
            set { TaxRate = value; }
        }

        public int paymentID
        {
            get { return PaymentID; }

            set { PaymentID = value; }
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
        /// <summary>
        /// The return and offset groups each carry their own currency id and tax rate, apart from
        /// the header currencyID and taxRate; setting one group never changes another.
        /// </summary>
        public int returnCurrencyID
        {
            get { return ReturnCurrencyID; }

            set { ReturnCurrencyID = value; }
        }
        public double returnTaxRate
        {
            get { return ReturnTaxRate; }

            set { ReturnTaxRate = value; }
        }
        public double offsetAmount
        {
            get { return OffsetAmount; }

            set { OffsetAmount = value; }
        }
        public double offsetAmountCurrency
        {
            get { return OffsetAmountCurrency; }

            set { OffsetAmountCurrency = value; }

        }
        public int offsetCurrencyID
        {
            get { return OffsetCurrencyID; }

            set { OffsetCurrencyID = value; }
        }
        public double offsetTaxRate
        {
            get { return OffsetTaxRate; }

            set { OffsetTaxRate = value; }
        }
        public string remark
        {
            get { return Remark; }

            set { Remark = value; }
        }

        /// <summary>
        /// inputDate, returnDate and voucherDate are DateTime values that start at
        /// DateTime.MinValue, so an unset date is not null and has to be detected by comparing with
        /// that value.
        /// </summary>
        public DateTime inputDate
        {
            get { return InputDate; }
            set { InputDate = value; }
        }

        public string inputUser
        {
            get { return InputUser; }
            set { InputUser = value; }
        }
        public int state
        {
            get { return State; }
            set { State = value; }
        }

        public string explanationType
        {
            get { return ExplanationType; }
            set { ExplanationType = value; }
        }
        public string explanationName
        {
            get { return ExplanationName; }
            set { ExplanationName = value; }
        }
        public string customerID
        {
            get { return CustomerID; }
            set { CustomerID = value; }
        }
        public DateTime voucherDate
        {
            get { return VoucherDate; }
            set { VoucherDate = value; }
        }

        /// <summary>
        /// datagrid holds a DataTable reference: assigning shares the caller's table rather than
        /// copying it, so edits through either reference are seen by both, and a new instance
        /// returns null.
        /// </summary>
        public DataTable datagrid
        {
            get { return DataGrid; }

            set { DataGrid = value; }
        }
    }
}
