namespace AccModels
{
    #region CreditInfo
    /// <summary>
    /// A ledger account with names at three levels; the flags show which reports take it.
    /// </summary>
    public class CreditInfo
    {
        public string creditno { get; set; }// 2:	Credit_NO	varchar(25)	Unchecked
        public string creditGenNO { get; set; }// 3:	CreditGenNO	varchar(25)	Unchecked
        public string customerCredit { get; set; } // 4:	Customer_Credit	varchar(10)	Unchecked
        public string creditname1 { get; set; } //	5:	CreditName1	nvarchar(25)	Checked
        public string creditname2 { get; set; } //	6:	CreditName2	nvarchar(25)	Checked
        public string creditname3 { get; set; } //	7:	CreditName3	nvarchar(25)	Checked
        public string customerCreditName1 { get; set; } //	8:	Customer_CreditName1	nvarchar(25)	Checked
        public string customerCreditName2 { get; set; } //	9:	Customer_CreditName2	nvarchar(25)	Checked
        public string customerCreditName3 { get; set; } //	10:	Customer_CreditName3	nvarchar(25)	Checked
        public int levelnumber { get; set; } //	11:	LevelNumber	int	Checked
        /// <summary>
        /// The column is nchar(10), so values read back may carry trailing spaces.
        /// </summary>
        public string balance { get; set; } //	12:	Balance	nchar(10)	Checked
        public int creditCodeType { get; set; } //	13:	CreditCodeType	int	Checked
        public string creditCode { get; set; } //	14:	CreditCode	varchar(10)	Checked
        /// <summary>
        /// bs, pl, mrp and sp are separate bit columns, and more than one can be set at once.
        /// </summary>
        public bool bs { get; set; } //	15:	BS	bit	Checked
        public bool pl { get; set; } //	16:	PL	bit	Checked
        public bool mrp { get; set; } //	17:	MRP	bit	Checked
        public bool sp { get; set; } //	18:	SP	bit	Checked
        public bool systemCredit { get; set; } //	19:	SystemCredit	bit	Checked
    }
    #endregion
}
