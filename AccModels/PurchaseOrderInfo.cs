using System;
using System.Data;

namespace AccModels
{
    #region PurchaseOrderInfo
    /// <summary>
    /// A purchase order header; dataGrid holds its lines and mode records its step.
    /// </summary>
    public class PurchaseOrderInfo
    {
        /// <summary>
        /// Needed when the voucher row is inserted; it defaults to 0 until set.
        /// </summary>
        public int invoiceID { get; set; }// 2:	Invoice_Id	int	Unchecked 伝DBのINSERT場合に使用
        public string invoiceNO { get; set; }// 3:	InvoiceNO	varchar(25)	Unchecked
        public string supplier { get; set; }// 4:	Supplier	varchar(25)	Unchecked
        public int paymentID { get; set; }// 5:	Payment_ID	int	Unchecked
        public DateTime plandate { get; set; }// 6:	Plandate	smalldatetime	Unchecked
        public DateTime inputDate { get; set; }// 7:	InputDate	smalldatetime	Unchecked
        public string remark { get; set; }// 8:	Remark	nvarchar(50)	Checked
        public string inputUser { get; set; }// 9:	InputUser	varchar(25)	Unchecked
        public int currencyID { get; set; }// 10:	Currency_ID	int	Checked
        public string explanationType { get; set; }//11:	ExplanationType	nvarchar(50)	Checked
        public string explanationName { get; set; }//12:	ExplanationName	nvarchar(100)	Checked
        public int state { get; set; }//13:	State	int	Unchecked
        public int taxNum { get; set; }//14:	TaxNum	int	Unchecked
        /// <summary>
        /// TaxRate is a float column, which maps straight onto double.
        /// </summary>
        public double taxRate { get; set; }//15:	TaxRate	float	Unchecked
        /// <summary>
        /// Has no numbered column beside it, unlike the stored fields around it.
        /// </summary>
        public int itemID { get; set; }
        /// <summary>
        /// All four dates are not nullable, so each must be set before saving; an unset value is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime voucherDate { get; set; }//16:	VoucherDate	smalldatetime	Unchecked
        public DateTime invoiceDate { get; set; }//17:	InvoiceDate	smalldatetime	Unchecked
        public DateTime customsDate { get; set; }//18:	CustomsDate	smalldatetime	Unchecked
        public DateTime otherDate { get; set; }//19:	OtherDate	smalldatetime	Unchecked

        public int voucherID { get; set; }

        public string voucherNO { get; set; }//20:	VoucherNO	varchar(25)	Unchecked

        public int mode { set; get; }
        public DataTable dataGrid { set; get; }


    }
    #endregion
}
