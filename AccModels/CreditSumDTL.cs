/*
 * Represents one summary detail row of integer identifiers, a date and a balance alongside string
 * codes. Properties copy values into and out of upper-case private fields without checks.
 */
namespace AccModels
{
    public class CreditSumDTL
    {
        private int CreditID;
        private int LineNumber;
        private string CreditGenNO;
        private int SumDate;
        private int Balance;
        private string OtherCredit;
        private string Code;
        public int creditID
        {
            set { CreditID = value; }
            get { return CreditID; }
        }
        public int lineNumber
        {
            set { LineNumber = value; }
            get { return LineNumber; }
        }
        public string creditGenNO
        {
            set { CreditGenNO = value; }
            get { return CreditGenNO; }
        }
        /// <summary>
        /// sumDate is a plain int with no date type or range check; a new instance holds 0.
        /// </summary>
        public int sumDate
        {
            set { SumDate = value; }
            get { return SumDate; }
        }
        /// <summary>
        /// balance is an int, so a fractional value must be converted before assignment; for
        /// example (int)12.5 stores 12.
        /// </summary>
        public int balance
        {
            set { Balance = value; }
            get { return Balance; }
        }
        public string otherCredit
        {
            set { OtherCredit = value; }
            get { return OtherCredit; }
        }
        public string code
        {
            set { Code = value; }
            get { return Code; }
        }
    }
}
