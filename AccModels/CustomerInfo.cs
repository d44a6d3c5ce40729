using System;
using System.Data;

namespace AccModels
{
    #region CustomerInfo
    /// <summary>
    /// 顧客マスターを扱うクラス
    /// ModelsのCompany_MasterInfoをやめ、新規で作成
    /// </summary>
    public class CustomerInfo
    {
        /// <summary>
        /// The row in datagridview that this record reflects.
        /// </summary>
        public int Currentrow { get; set; }
        public DataTable datagridview { get; set; }

        // 第5:Company_Code	varchar(25)	Unchecked
        public string company_code { get; set; }

        // 第6:Company_Name	nvarchar(50)	Unchecked
        public string company_name { get; set; }

        // 第7:Find_Name	nvarchar(50)	Checked
        public string find_name { get; set; }

        // 第8:CustomerType	int	Unchecked
        public object customertype { get; set; }

        // 第9:English_Name	nvarchar(50)	Checked
        public string english_name { get; set; }

        // 第10:Address_JP_1	nvarchar(50)	Checked
        public string address_JP_1 { get; set; }

        // 第11:Address_EN_1	nvarchar(50)	Checked
        public string address_EN_1 { get; set; }

        // 第12:Phone_Number	varchar(20)	Checked
        public string phone_number { get; set; }

        // 第13:Fax_Number	varchar(20)	Checked
        public string fax_number { get; set; }

        // 第14:Settle_Date	int	Checked
        public object settle_date { get; set; }

        // 第15:Bank_Name	nvarchar(50)	Checked
        public string bank_name { get; set; }

        // 第16:Account_Number	varchar(25)	Checked
        public string account_number { get; set; }

        // 第17:Email_Address	varchar(50)	Checked
        public string email_address { get; set; }

        // 第18:Responsible	varchar(25)	Checked
        public string responsible { get; set; }

        // 第18:Responsible	varchar(25)	ResponsibleRH
        public string responsibleRH { get; set; }

        // 第19:Peyment_Code	nvarchar(25)	Checked
        public object peyment_code { get; set; }

        // 第20:Currency_Code	varchar(25)	Checked
        public object currency_code { get; set; }

        // 第21:Remark	nvarchar(50)	Checked
        public string remark { get; set; }

        // 22:	CreditGenNO	varchar(25)	Checked
        // 23:	SubCreditGenNO	varchar(25)	Checked
        public string creditGenNO { get; set; }
        /// <summary>
        /// creditGenNO and subCreditGenNO are a pair, matching columns 22 and 23.
        /// </summary>
        public string subCreditGenNO { get; set; }

        // 24:	TaxNum	int	Checked
        public int taxNum { get; set; }

        // 25:  ShipNum
        public int ShipNum { get; set; }

        // 26:  ShipTax
        public int ShipTax { get; set; }

        // 27:  PONum
        public int PONum { get; set; }

        // 28:  POTax
        public int POTax { get; set; }

        // 29:  SONum
        public int SONum { get; set; }

        // 30:  SOTax
        public int SOTax { get; set; }

        /// <summary>
        /// When unset these hold DateTime.MinValue, which is below the smalldatetime range.
        /// </summary>
        public DateTime inputDate { get; set; }
        public string inputUser { get; set; }
        public DateTime editDate { get; set; }
        public string editUser { get; set; }

        //コンボボックスの値をセットするために、
        public DataTable companyCodeDt { get; set; }
        /// <summary>
        /// Lists that feed the dropdowns; they stay null until assigned.
        /// </summary>
        public DataTable currencyDt { get; set; }

        //支払条件のコンボボックス
        public DataTable peycodeDt { get; set; }
    }
    #endregion
}
