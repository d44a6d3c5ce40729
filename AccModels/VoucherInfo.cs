/*
 * Holds one voucher line's explanation number, summary, two credit numbers and a row index, each
 * behind a property that reads and writes its private field.
 */
namespace AccModels
{
   public class VoucherInfo
    {
        private string ExplanationNO;
        private string VoucherSummary;
        private string CreditGenNO;
        private string VoucherCreditNO;
        private int RowIndex;
        /// <summary>
        /// rowindex starts at 0, which cannot be told apart from an explicitly set 0; no bounds are
        /// checked.
        /// </summary>
        public int rowindex
        {
            get { return RowIndex; }
            set { RowIndex = value; }
        }
       public string explanationno
       {
           set { ExplanationNO = value; }
           get { return ExplanationNO; }
       }
       public string vouchersummary
       {
           set { VoucherSummary = value; }
           get { return VoucherSummary; }
       }
       public string creditgenno
       {
           set { CreditGenNO = value; }
           get { return CreditGenNO; }
       }
       public string vouchercreditno
       {
           set { VoucherCreditNO = value; }
           get { return VoucherCreditNO; }
       }
    }
}
