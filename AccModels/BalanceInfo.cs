/*
 * Holds one balance record as plain values: an integer id, three name strings and a DataTable of
 * detail rows. Each lower-case property reads and writes its upper-case private field with no
 * checks, so a new instance reports 0, null and null.
 */
using System.Data;

namespace AccModels
{
   public class BalanceInfo
    {
        private int BalanceID;
        private string Name1;
        private string Name2;
        private string Name3;
        private DataTable BalanceDetail;
        public int balanceID
        {
            set { BalanceID = value; }
            get { return BalanceID; }
        }

        public string name1
        {
            set { Name1 = value; }
            get { return Name1; }
        }
        public string name2
        {
            set { Name2 = value; }
            get { return Name2; }
        }

        public string name3
        {
            set { Name3 = value; }
            get { return Name3; }
        }
    
        public DataTable balanceDetail
        {
            get { return BalanceDetail; }
            set { BalanceDetail = value; }

        }
    }
}
