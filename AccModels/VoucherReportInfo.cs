/*
 * Bundles six DataTables of voucher data (sum, detail, period, daily, ledger and detail-detail)
 * with a credit number, a credit name, a balance string and an integer period. Each property
 * simply stores and returns its private field.
 */
using System.Data;

namespace AccModels
{
    public class VoucherReportInfo
    {
        private DataTable VoucherSUM;
        private DataTable VoucherDetail;
        private DataTable VoucherPeriod;
        private DataTable VoucherDaily;
        private DataTable VoucherLedger;
        private DataTable VoucherDetailDetail;
        private string CreditGenNO;
        private string CreditName;
        private string CreditBalance1;
        private int Period;

        /// <summary>
        /// period is an int starting at 0 with no range check.
        /// </summary>
        public int period
        {
            get { return Period; }
            set { Period = value; }
        }
        
        public string creditgenno
        {
            get { return CreditGenNO; }

            set { CreditGenNO = value; }
        }

        public string creditname
        {
            get { return CreditName; }

            set { CreditName = value; }
        }

        public DataTable voucherdetaildetail
        {
            get { return VoucherDetailDetail; }

            set { VoucherDetailDetail = value; }
        }
        public DataTable voucherledger
        {
            get { return VoucherLedger; }

            set { VoucherLedger = value; }
        }

        public DataTable voucherdaily
        {
            get { return VoucherDaily; }

            set { VoucherDaily = value; }
        }
        /// <summary>
        /// creditbalance1 is a string, so a numeric balance must be formatted by the caller and
        /// parsed back before any arithmetic.
        /// </summary>
        public string creditbalance1
        {
            get { return CreditBalance1; }

            set { CreditBalance1 = value; }
        }
        /// <summary>
        /// Each DataTable property stores the reference it is given; the tables are not copied or
        /// related to each other, and unset ones return null.
        /// </summary>
        public DataTable vouchersum
        {
            get { return VoucherSUM; }

            set { VoucherSUM = value; }
        }
        public DataTable voucherdetail
        {
            get { return VoucherDetail; }

            set { VoucherDetail = value; }
        }
        public DataTable voucherperiod
        {
            get { return VoucherPeriod; }

            set { VoucherPeriod = value; }
        }
    }
}
