namespace AccModels
{
    #region CompanyInfo
    /// <summary>
    /// A company record; the fields follow the numbered columns.
    /// </summary>
    public class CompanyInfo
    {
        public int companyID { get; set; }// 1:	Company_ID	int	Unchecked
        public string companyName { get; set; } // 2:	CompanyName	varchar(50)	Unchecked
        public string englishName { get; set; } // 3:	English_Name	varchar(50)	Checked
        public string taxNo { get; set; } // 4:	TaxNO	varchar(20)	Checked
        /// <summary>
        /// accountMonth and accountDay are plain ints, with no range check on this object.
        /// </summary>
        public int accountMonth { get; set; } // 5:	AccountMonth	int	Checked
        public int accountDay { get; set; } // 6:	AccountDay	int	Checked
        public int color { get; set; } // 7:	Color	int	Checked
        /// <summary>
        /// Currency_ID is not nullable, yet it defaults to 0 here when it is not set.
        /// </summary>
        public int currencyID { get; set; } // 8:	Currency_ID	int	Unchecked
        public int computID { get; set; } // 9:	Comput_ID	int	Checked
        public int currencyNO { get; set; } //10:	CurrencyNO	int	Checked
        public string tel { get; set; } //11:	Tel	varchar(50)	Checked
        public string fax { get; set; } //12:	Fax	varchar(50)	Checked
        public string manager { get; set; } //13:	Manager	nvarchar(25)	Checked
        public string addressEn { get; set; } //14:	AddressEn	varchar(250)	Checked
        public string address { get; set; } //15:	Address	nvarchar(250)	Checked
        public string positions { get; set; } //16:	Positions	nvarchar(250)	Checked
        public string postCode { get; set; } //17:	PostCode	varchar(50)	Checked
        public string remark { get; set; } //18:	Remark	nvarchar(250)	Checked
    }
    #endregion
}
