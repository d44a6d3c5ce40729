/*
 * Holds one income record: an integer id, three name strings and a DataTable of detail rows, each
 * behind a lower-case property over an upper-case private field. The incomeDetail setter keeps the
 * table reference itself, so later changes to that table show through this object.
 */
using System.Data;

namespace AccModels
{
   public class IncomeInfo
    {
        private int IncomeID;
        private string Name1;
        private string Name2;
        private string Name3;
        private DataTable IncomeDetail;
        public int incomeID
        {
            set { IncomeID = value; }
            get { return IncomeID; }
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

        public DataTable incomeDetail
        {
            get { return IncomeDetail; }
            set { IncomeDetail = value; }

        }
    }
}
