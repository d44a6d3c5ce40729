using System;
using System.Data;

namespace AccModels
{
    #region SalesOrderInfo
    /// <summary>
    /// A sales order header; mode records which step it is at, and dataGrid carries the
    /// entry-screen lines.
    /// </summary>
    public class SalesOrderInfo
    {
        public int invoiceID { get; set; }
        public string invoiceNO { get; set; }
        public string customerID { get; set; }
        public int paymentID { get; set; }
        public DateTime plandate { get; set; }
        public DateTime inputDate { get; set; }
        public string remark { get; set; }
        public string inputUser { get; set; }
        public string checker { get; set; }
        public string approver { get; set; }

        /// <summary>
        /// Money columns are held as double, so sums of many lines can carry binary rounding error
        /// against the money type.
        /// </summary>
        public double sumAmount { get; set; }// 11:	Sum_Amount	money	Checked
        public double sumAmountCurrency { get; set; }//: 12:	Sum_Amount_Currency	money	Checked
        public double balance { get; set; }// 13:	Balance	money	Checked
        public double balanceCurrency { get; set; }// 14:	Balance_Currency	money	Checked

        public int state { get; set; }// 15:	State	int	Checked
        public int taxNum { get; set; }// 16:	TaxNum	int	Checked
        public int currencyID { get; set; }// 17:	Currency_ID	int	Checked
        public double taxRate { get; set; }// 18:	TaxRate	money	Checked
        public string voucherNO { get; set; }//19:	VoucherNO	varchar(25)	Checked

        // 20:	Mode	int	Checked 表 1:約定, 2:出荷, 3:売上
        public int mode { get; set; }

        public string explanationType { get; set; }//21:	ExplanationType	nvarchar(50)	Checked
        public string explanationName { get; set; }//22:	ExplanationName	nvarchar(100)	Checked
        /// <summary>
        /// Both dates default to DateTime.MinValue when unset, which falls outside the
        /// smalldatetime range.
        /// </summary>
        public DateTime invoiceDate { get; set; }//23:	InvoiceDate	smalldatetime	Checked
        public DateTime voucherDate { get; set; }//24:	VoucherDate	smalldatetime	Checked

        public int itemID { get; set; }
        public DataTable dataGrid { get; set; }
        public int voucherID { get; set; }
    }
    #endregion

    #region SalesOrderDetailInfo
    /// <summary>
    /// One line of a sales order, keyed by invoiceID together with lineNumber.
    /// </summary>
    public class SalesOrderDetailInfo
    {
        public int invoiceID { get; set; } // 1:	Invoice_Id	int	Unchecked
        public int lineNumber { get; set; }//2:	Line_Number	int	Unchecked
        public string itemNumber { get; set; }//3:	Item_Number	varchar(25)	Unchecked
        public string itemName { get; set; }//4:	Item_Name	nvarchar(50)	Unchecked
        /// <summary>
        /// Quantity is decimal(18, 2) in the column but double here, so a value can lose its exact
        /// two-place form on the way through.
        /// </summary>
        public double quantity { get; set; }//5:	Quantity	decimal(18, 2)	Unchecked
        public double price { get; set; }//6:	Price	money	Unchecked
        public double amount { get; set; }//7:	Amount	money	Checked
        public double amountCurrency { get; set; }//8:	Amount_Currency	money	Checked
    }
    #endregion
}
