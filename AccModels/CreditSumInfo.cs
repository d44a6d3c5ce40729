namespace AccModels
{
    /// <summary>
    /// Account total settings; beginCredit and endCredit bound a range of account codes.
    /// </summary>
    public class CreditSumInfo
    {
        public int creditID { get; set; }//		credit_id	int	Unchecked
        public string creditGenNO { get; set; }//	CreditGenNO	varchar(25)	Checked
        /// <summary>
        /// The column is nchar(10), so values read back may carry trailing spaces.
        /// </summary>
        public string mainBalance { get; set; }//	MainBalance	nchar(10)	Checked
        public int sysNum { get; set; }//	SysNum	int	Checked
        public int levelNumber { get; set; }//	LevelNumber	int	Checked
        public bool bs { get; set; }//	BS	bit	Checked
        public bool pl { get; set; }//	PL	bit	Checked
        public bool mrp { get; set; }//	MRP	bit	Checked
        public bool sp { get; set; }//	SP	bit	Checked
        public int lineNumber { get; set; }//	LineNumber	int	Checked
        public string code { get; set; }//	Code	nvarchar(50)	Checked
        /// <summary>
        /// Both are varchar codes, so they compare as text rather than as numbers.
        /// </summary>
        public string beginCredit { get; set; }//	BeginCredit	varchar(25)	Checked
        public string endCredit { get; set; }//	EndCredit	varchar(25)	Checked
    }
}
