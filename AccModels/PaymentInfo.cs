/*
 * Describes one payment term record: identifiers, a number and three names, plus several integer
 * settings for type, period and condition. Every property passes values straight through to an
 * underscore-prefixed private field.
 */
namespace AccModels
{
    public class PaymentInfo
    {
        private int _PaymentID;
        private string _PaymentNO;
        private string _Name1;
        private string _Name2;
        private string _Name3;
        private int _ItemID;
        private int _MonthItem;
        private int _PaymentType;
        private int _PeriodMonth;
        private int _PeriodDay;
        private int _PeriodNum;
        private int _PaymentCondition;

        public int paymentID
        {
            set { _PaymentID = value; }
            get { return _PaymentID; }
        }

        public string paymentNO
        {
            set { _PaymentNO = value; }
            get { return _PaymentNO; }
        }
        public string name1
        {
            set { _Name1 = value; }
            get { return _Name1; }
        }
        public string name2
        {
            set { _Name2 = value; }
            get { return _Name2; }
        }
        public string name3
        {
            set { _Name3 = value; }
            get { return _Name3; }
        }
        public int itemID
        {
            set { _ItemID = value; }
            get { return _ItemID; }
        }
        public int monthItem
        {
            set { _MonthItem = value; }
            get { return _MonthItem; }
        }
        /// <summary>
        /// paymentType and paymentCondition are bare ints with no enum or allowed range here, so
        /// any value, including the default 0, is accepted.
        /// </summary>
        public int paymentType
        {
            set { _PaymentType = value; }
            get { return _PaymentType; }
        }
        /// <summary>
        /// periodMonth, periodDay and periodNum are independent ints with no range checks, so 0,
        /// negative and large values are all stored as given.
        /// </summary>
        public int periodMonth
        {
            set { _PeriodMonth = value; }
            get { return _PeriodMonth; }
        }
        public int periodDay
        {
            set { _PeriodDay = value; }
            get { return _PeriodDay; }
        }
        public int periodNum
        {
            set { _PeriodNum = value; }
            get { return _PeriodNum; }
        }
        public int paymentCondition
        {
            set { _PaymentCondition = value; }
            get { return _PaymentCondition; }
        }
    }
}
