/*
 * Carries one credit group's values: two integer identifiers, three names, a line number and a
 * begin/end pair kept as strings. Every property passes straight through to an underscore-prefixed
 * private field, with no validation or rule linking one field to another.
 */
namespace AccModels
{
    public class CreditGroupInfo
    {
        private int _CreditGroupID;
        private int _CreditGroupNO;
        private string _Name1;
        private string _Name2;
        private string _Name3;
        private int _LineNumber;
        private string _BeginCredit;
        private string _EndCredit;

        public int CreditGroupID
        {
            set { _CreditGroupID = value; }
            get { return _CreditGroupID; }
        }


        public int CreditGroupNO
        {
            set { _CreditGroupNO = value; }
            get { return _CreditGroupNO; }
        }

        public string Name1
        {
            set { _Name1 = value; }
            get { return _Name1; }
        }

        public string Name2
        {
            set { _Name2 = value; }
            get { return _Name2; }
        }

        public string Name3
        {
            set { _Name3 = value; }
            get { return _Name3; }
        }

        public int LineNumber
        {
            set { _LineNumber = value; }
            get { return _LineNumber; }
        }

        /// <summary>
        /// Both bounds are stored as strings and never compared here, so nothing stops EndCredit
        /// from sorting before BeginCredit, or either from staying null on a new instance.
        /// </summary>
        public string BeginCredit
        {
            set { _BeginCredit = value; }
            get { return _BeginCredit; }
        }

        public string EndCredit
        {
            set { _EndCredit = value; }
            get { return _EndCredit; }
        }
    }
}
