/*
 * Describes one detail line of a purchase order: identifiers, item number and name, quantity,
 * price, amounts, a balance, a date kept as text and an integer state. Values pass straight
 * through properties to private fields; amount is stored as given rather than computed from
 * quantity and price.
 */
namespace AccModels
{
    public class PODetailInfo
    {
        private int POID;
        private int LineNumber;
        private string ItemNumber;
        private string ItemName;
        private double Quantity;
        private double Price;
        private double Amount;
        private double AmountCurrency;
        private double Balance;
        private string ItemDate;
        private int State;
        /// <summary>
        /// itemDate is a string, not a DateTime, so no parsing or date validation happens here and
        /// a new instance returns null.
        /// </summary>
        public string itemDate
        {
            get { return ItemDate; }
            set { ItemDate = value; }

        }
        public int poid
        {
            set { POID = value; }
            get { return POID; }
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
        public double balance
        {
            set { Balance = value; }
            get { return Balance; }
        }
        /// <summary>
        /// state accepts any int; no set of allowed values is enforced here, and a new instance
        /// holds 0.
        /// </summary>
        public int state
        {
            set { State = value; }
            get { return State; }
        }
    }
}
