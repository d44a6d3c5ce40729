/*
 * Collects the header of a sales return: the customer, a header currency and tax rate, a payment
 * id, return, bank and offset amounts that each carry their own currency and rate, explanation and
 * audit fields, a state, voucher identifiers, two credit numbers and a DataTable of rows. Every
 * property stores and returns its private field unchanged. No total is computed, and the return,
 * bank and offset amounts are checked neither against each other nor against the rows in datagrid,
 * so callers keep them consistent.
 */
using System;
using System.Data;

namespace AccModels
{
    public class SOReturnInfo
    {
        private int ReturnID;
        private string CustomerID;
        private int CurrencyID;
        private double TaxRate;
        private int PaymentID;
        private double ReturnAmount;
        private double ReturnAmountCurrency;
        private double BankAmount;
        private double BankAmountCurrency;
        private double OffsetAmount;
        private double OffsetAmountCurrency;
        private double ReturnTaxRate;
        private int ReturnCurrencyID;
        private double BankTaxRate;
        private int BankCurrencyID;
        private double OffsetTaxRate;
        private int OffsetCurrencyID;
        private string ExplanationType;
        private string ExplanationName;
        private string Remark;
        private DateTime InputDate;
        private string InputUser;
        private int State;
        private DateTime VoucherDate;
        private int VoucherID;
        private string VoucherNO;
        private string CreditGenNO;
        private string SubCreditGenNO;
        private DataTable DataGrid;

        /// <summary>
        /// creditGenNO and subCreditGenNO are independent strings; no link between them is checked.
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
        /// voucherID and voucherNO are set separately and can disagree; unlike POReturnInfo, this
        /// class has no supplier field, only customerID.
        /// </summary>
        public int voucherID
        {
            get { return VoucherID; }
            set { VoucherID = value; }
        }

        public int returnID
        {
            get { return ReturnID; }

            set { ReturnID = value; }
        }

        /// <summary>
        /// customerID is a string, not an int like the other ids, so numeric comparison needs a
        /// conversion by the caller.
        /// </summary>
        public string customerID
        {
            get { return CustomerID; }
            set { CustomerID = value; }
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
        /// bankAmount and bankAmountCurrency sit beside the return and offset amounts as separate
        /// doubles; setting one never adjusts another, and each starts at 0.
        /// </summary>
        public double bankAmount
        {
            get { return BankAmount; }

            set { BankAmount = value; }
        }
        public double bankAmountCurrency
        {
            get { return BankAmountCurrency; }

            set { BankAmountCurrency = value; }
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
        public string remark
        {
            get { return Remark; }

            set { Remark = value; }
        }

        /// <summary>
        /// inputDate and voucherDate are DateTime values that start at DateTime.MinValue, not null.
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
        /// <summary>
        /// state is an unchecked int starting at 0; no transitions between values are enforced
        /// here.
        /// </summary>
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
        public DateTime voucherDate
        {
            get { return VoucherDate; }
            set { VoucherDate = value; }
        }

        /// <summary>
        /// datagrid keeps the assigned DataTable reference, so changes made to that table elsewhere
        /// show through this object; it is null until set.
        /// </summary>
        public DataTable datagrid
        {
            get { return DataGrid; }

            set { DataGrid = value; }
        }
        /// <summary>
        /// The pairs returnTaxRate and returnCurrencyID, bankTaxRate and bankCurrencyID, and
        /// offsetTaxRate and offsetCurrencyID give each amount group its own rate and currency,
        /// apart from the header taxRate and currencyID.
        /// </summary>
        public double returnTaxRate
        {
            get { return ReturnTaxRate; }

            set { ReturnTaxRate = value; }
        }
        public int returnCurrencyID
        {
            get { return ReturnCurrencyID; }

            set { ReturnCurrencyID = value; }
        }
        public double bankTaxRate
        {
            get { return BankTaxRate; }

            set { BankTaxRate = value; }
        }
        public int bankCurrencyID
        {
            get { return BankCurrencyID; }

            set { BankCurrencyID = value; }
        }
        public double offsetTaxRate
        {
            get { return OffsetTaxRate; }

            set { OffsetTaxRate = value; }
        }
        public int offsetCurrencyID
        {
            get { return OffsetCurrencyID; }

            set { OffsetCurrencyID = value; }
        }
        public string voucherNO
        {
            get { return VoucherNO; }
            set { VoucherNO = value; }
        }
    }
}
