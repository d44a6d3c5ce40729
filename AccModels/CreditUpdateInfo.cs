/*
 * Bundles the values describing one change to a credit entry: its line and codes, a balance, three
 * level numbers, before, update and new credit strings, display strings and several boolean flags.
 * The class only stores them. Every property writes and returns its private field unchanged, so no
 * value is derived from another, and the code that fills the object must keep the levels and the
 * three credit strings consistent.
 */
using System;

namespace AccModels
{
   public class CreditUpdateInfo
    {
        private int LineNumber;
        private string CreditGenNO;
        private int Balance;
        private int LevelNumber;
        private int UpdateLevel;
        private int NewLevel;
        private string Code;
        private Boolean ShowCheck;
        private string ShowCreditGenNO;
        private Boolean isReplace;
        private string BeforeCredit;
        private string UpdateCredit;
        private string NewCredit;
        private string LeftShow;
        private string RightShow;
        private Boolean BS;
        private Boolean PL;
        private Boolean MRP;
        private Boolean SP;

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

        public int balance
        {
            set { Balance = value; }
            get { return Balance; }
        }

        /// <summary>
        /// levelNumber, updateLevel and newLevel are independent ints; setting one never adjusts
        /// the others, and all three start at 0.
        /// </summary>
        public int levelNumber
        {
            set { LevelNumber = value; }
            get { return LevelNumber; }
        }

        public int updateLevel
        {
            set { UpdateLevel = value; }
            get { return UpdateLevel; }
        }
        public int newLevel
        {
            set { NewLevel = value; }
            get { return NewLevel; }
        }
        public string code
        {
            set { Code = value; }
            get { return Code; }
        }

        /// <summary>
        /// showCheck, isreplace and the flags bs, pl, mrp and sp all start false on a new instance,
        /// so a reader cannot tell an explicit false from a value that was never set.
        /// </summary>
        public Boolean showCheck
        {
            set { ShowCheck = value; }
            get { return ShowCheck; }
        }

        public string showCreditGenNO
        {
            set { ShowCreditGenNO = value; }
            get { return ShowCreditGenNO; }
        }

        /// <summary>
        /// The property is isreplace while its backing field is isReplace; C# keeps them apart only
        /// by letter case, so editing either name needs care.
        /// </summary>
        public Boolean isreplace
        {
            set { isReplace = value; }
            get { return isReplace; }
        }

        public string beforeCredit
        {
            set { BeforeCredit = value; }
            get { return BeforeCredit; }
        }

        public string updateCredit
        {
            set { UpdateCredit = value; }
            get { return UpdateCredit; }
        }

        public string newCredit
        {
            set { NewCredit = value; }
            get { return NewCredit; }
        }
        public string leftShow
        {
            set { LeftShow = value; }
            get { return LeftShow; }
        }
        public string rightShow
        {
            set { RightShow = value; }
            get { return RightShow; }
        }

        public Boolean bs
        {
            set { BS = value; }
            get { return BS; }
        }

        public Boolean pl
        {
            set { PL = value; }
            get { return PL; }
        }

        public Boolean mrp
        {
            set { MRP = value; }
            get { return MRP; }
        }

        public Boolean sp
        {
            set { SP = value; }
            get { return SP; }
        }
    }
}
