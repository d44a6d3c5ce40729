/*
 * Holds one voucher header in private fields, each exposed through a lower-case property, plus a
 * DataTable for its lines. Every getter returns its field and every setter stores the value
 * unchanged, with no checks. Unset fields keep their initializers: ids, counts and state 0, the
 * voucher number an empty string, user names and explanation texts null, and the two dates
 * DateTime.MinValue.
 */
using System;
using System.Data;

namespace AccModels
{
    #region VoucherInputInfo
    public class VoucherInputInfo
    {
        private int VoucherID = 0; // 1:	Voucher_Id	int	Unchecked
        private int VoucherType = 0;// 2:	VoucherType	int	Unchecked
        /// <summary>
        /// VoucherNO starts as an empty string rather than null, unlike the user-name fields, so
        /// voucherno on a fresh instance never returns null.
        /// </summary>
        private string VoucherNO = "";// 3:	VoucherNO	varchar(25)	Unchecked
        private int DetailNum = 0;// 4:	DetailNum	int	Unchecked
        /// <summary>
        /// AccountDate and InputDate have no initializer, so they hold DateTime.MinValue until set,
        /// which lies below the smalldatetime range that starts at 1900.
        /// </summary>
        private DateTime AccountDate;// 5:	AccountDate	smalldatetime	Unchecked
        private int CompanyID;// 6:	Company_ID	int	Unchecked
        private DateTime InputDate;// 7:	InputDate	smalldatetime	Unchecked
        private string InputUser = null;// 8:	InputUser	varchar(25)	Unchecked
        private string Checker = null;// 9:	Checker	varchar(25)	Unchecked
        private string Approver = null;// 10:	Approver	varchar(25)	Unchecked
        private string Poster = null;// 11:	Poster	varchar(25)	Unchecked
        private int State = 0;// 12:	State	int	Unchecked
        private String ExplanationType = null;// 13:	ExplanationType	nvarchar(50)	Checked
        private String ExplanationName = null;// 14:	ExplanationName	nvarchar(100)	Checked
        private int DepartmentID = 0;//15:	DepartmentID	int	Checked

        /// <summary>
        /// VoucherTB has no access modifier, so it is private; outside code reaches it only through
        /// vouchertb, and it stays null until assigned.
        /// </summary>
        DataTable VoucherTB;//連科目之資料表

        public int voucherid { get { return VoucherID; } set { VoucherID = value; } }
        public int vouchertype { get { return VoucherType; } set { VoucherType = value; } }
        public string voucherno { get { return VoucherNO; } set { VoucherNO = value; } }
        public int detailnum { get { return DetailNum; } set { DetailNum = value; } }
        public DateTime accountDate { get { return AccountDate; } set { AccountDate = value; } }
        public int companyID { get { return CompanyID; } set { CompanyID = value; } }
        public DateTime inputdate { get { return InputDate; } set { InputDate = value; } }
        public string inputuser { get { return InputUser; } set { InputUser = value; } }
        public string checker { get { return Checker; } set { Checker = value; } }
        public string approver { get { return Approver; } set { Approver = value; } }
        public string poster { get { return Poster; } set { Poster = value; } }
        public int state { get { return State; } set { State = value; } }
        public string explanationType { get { return ExplanationType; } set { ExplanationType = value; } }
        public string explanationName { get { return ExplanationName; } set { ExplanationName = value; } }
        public int departmentID { get { return DepartmentID; } set { DepartmentID = value; } }

        public DataTable vouchertb { get { return VoucherTB; } set { VoucherTB = value; } }
    }
    #endregion
}
