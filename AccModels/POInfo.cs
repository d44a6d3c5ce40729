using System;
using System.Data;


namespace AccModels {
    #region POInfo
    /// <summary>
    /// A purchase order; poid is needed when an existing order is edited.
    /// </summary>
    public class POInfo
    {
        public int poid { get; set; }//2:	PO_Id	int	Unchecked //伝票を編集場合に必要
        public string pono { get; set; }// 3:	PONO	varchar(25)	Unchecked
        public string supplier { get; set; }// 4:	Supplier	varchar(25)	Unchecked
        public int paymentID { get; set; }// 5:	Payment_ID	int	Unchecked
        public DateTime inputDate { get; set; }// 6:	InputDate	smalldatetime	Unchecked
        public string remark { get; set; }// 7:	Remark	nvarchar(50)	Checked
        public string inputUser { get; set; }// 8:	InputUser	varchar(25)	Unchecked
        public int state { get; set; }// 9:	State	int	Unchecked
        public int currencyID { get; set; }// 10:	Currency_ID	int	Checked
        public DateTime poDate { get; set; }// 11:	PoDate	smalldatetime	Unchecked
        public DateTime voucherDate { get; set; }//12:	VoucherDate	smalldatetime	Unchecked
        public string explanationType { get; set; }//13:	ExplanationType	nvarchar(50)	Checked
        public string explanationName { get; set; }//14:	ExplanationName	nvarchar(100)	Checked
        public int taxNum { get; set; }//15:	TaxNum	int	Unchecked
        /// <summary>
        /// The rate goes with taxNum; neither is checked for range here.
        /// </summary>
        public double taxRate { get; set; }//16:	TaxRate	float	Unchecked
        /// <summary>
        /// shipDate is not nullable and defaults to DateTime.MinValue, below the smalldatetime
        /// range.
        /// </summary>
        public DateTime shipDate { get; set; }//17:	ShipDate	smalldatetime	Unchecked
        public string address { get; set; }//18:	Address	nvarchar(50)	Unchecked

        /// <summary>
        /// Links to the voucher by both its ID and its number; keep the two in step.
        /// </summary>
        public int voucherID { get; set; }// 19:	VoucherID	int	Unchecked
        public string voucherNO { get; set; }// 20:	VoucherNO	varchar(25)	Unchecked

        /// <summary>
        /// Has no numbered column beside it, unlike the stored fields around it.
        /// </summary>
        public int itemID { get; set; }

        public DataTable dataGrid { get; set; }

    }
    #endregion
}
