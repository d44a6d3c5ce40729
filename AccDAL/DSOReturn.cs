/*
 * Stores return documents that are applied against sales invoices: a header row in FSOReturnMST,
 * one FSOReturnDTL row per invoice, and a reduction of each invoice's open balance in
 * FSalesOrderMST. The methods fit together as follows: SOReturnMST_GetReturnID gives the next
 * number, SOReturnMST_Operation inserts the header, and each invoice then takes one
 * SOReturnDTL_Operation and one SOReturnMST_UpDateSO call using the same ReturnID and InvoiceID.
 * Each of those calls executes and commits separately, so a failure partway leaves the earlier
 * steps in place. Three grid queries share the same thirteen column names, and SOReturn_Query
 * searches headers by date range and optional filters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccModels;
namespace AccDAL
{
    public class DSOReturn
    {
        /// <summary>
        /// Every method shares this one connection, and each call closes and reopens it, so one
        /// instance must not serve overlapping calls. Only SOReturnMST_GetReturnID closes it again
        /// before returning. SOReturn_Query leaves opening and closing to the adapter.
        /// </summary>
        SqlConnection con = new SqlConnection();
        string SQL_SELECT_RETURNID = "SELECT MAX(ReturnID) AS ReturnID FROM FSOReturnMST";
        /// <summary>
        /// WHERE 1=2 matches no row, so Fill yields an empty table carrying only the column layout.
        /// It uses the same thirteen names as SQL_SELECT_CustomerID and SQL_SOReturnDTL_SELECT, so
        /// a grid bound to any of the three sees the same columns.
        /// </summary>
        private string SQL_SELECT_NULL = "SELECT 0 AS isCheck,VoucherDate,InputDate,PlanDate,InvoiceNO,CurrencyID,0 AS TaxNum,(0.0) AS TaxRate,SumAmount AS Amount,ISNULL(SumAmount-Balance,0.0) AS ReturnAmount,Balance,(0.0) AS CurrencyTotal,InvoiceID FROM FSalesOrderMST WHERE 1=2";
        /// <summary>
        /// Lists invoices still open for the given customer and currency, meaning Balance is
        /// nonzero and State is at least 2. Amount here is the outstanding Balance rather than the
        /// invoice total, InvoiceDate is renamed InputDate, and ReturnAmount and CurrencyTotal
        /// start at 0.
        /// </summary>
        private string SQL_SELECT_CustomerID = "SELECT 0 AS isCheck,VoucherDate,InvoiceDate AS InputDate,PlanDate,InvoiceNO,CurrencyID,TaxNum,TaxRate,Balance AS Amount,0.0 AS ReturnAmount,Balance,(0.0) AS CurrencyTotal,InvoiceID FROM FSalesOrderMST WHERE Balance<>0 AND CustomerID=@CustomerID AND CurrencyID=@CurrencyID AND State>=2";
        /// <summary>
        /// ReturnID is supplied by the caller, not generated by this statement.
        /// </summary>
        private string SQL_SOReturnMST_INSERT = "INSERT INTO FSOReturnMST(ReturnID,CustomerID,CurrencyID,PaymentID,ReturnAmount,ReturnAmountCurrency,BankAmount,BankAmountCurrency,OffsetAmount,OffsetAmountCurrency,Remark,InputDate,InputUser,State,ExplanationType,ExplanationName,VoucherDate,ReturnTaxRate,ReturnCurrencyID,BankTaxRate,BankCurrencyID,OffsetTaxRate,OffsetCurrencyID,CreditGenNO,SubCreditGenNO,VoucherNO) VALUES(@ReturnID,@CustomerID,@CurrencyID,@PaymentID,@ReturnAmount,@ReturnAmountCurrency,@BankAmount,@BankAmountCurrency,@OffsetAmount,@OffsetAmountCurrency,@Remark,@InputDate,@InputUser,@State,@ExplanationType,@ExplanationName,@VoucherDate,@ReturnTaxRate,@ReturnCurrencyID,@BankTaxRate,@BankCurrencyID,@OffsetTaxRate,@OffsetCurrencyID,@CreditGenNO,@SubCreditGenNo,@VoucherNO)";
        /// <summary>
        /// Rows read back are marked isCheck 1, and their Balance is recomputed from the stored
        /// figures, e.g. Amount 1000 with ReturnAmount 400 gives 600.
        /// </summary>
        private string SQL_SOReturnDTL_SELECT = "SELECT 1 AS isCheck,VoucherDate,InputDate,PlanDate,InvoiceNO,TaxNum,CurrencyID,TaxRate,Amount,ReturnAmount,(Amount-ReturnAmount) AS Balance,ReturnAmountCurrency AS CurrencyTotal,InvoiceID FROM FSOReturnDTL WHERE ReturnID=@ReturnID";
        private string SQL_SOReturnMST_SELECT = "SELECT * FROM FSOReturnMST WHERE ReturnID=@ReturnID";
        private string SQL_SOReturnMST_DELETE = "DELETE FROM FSOReturnMST WHERE ReturnID=@ReturnID";
        private string SQL_SOReturnDTL_INSERT = "INSERT INTO FSOReturnDTL(ReturnID,InvoiceID,InvoiceNO,VoucherDate,InputDate,PlanDate,TaxNum,CurrencyID,TaxRate,Amount,AmountCurrency,ReturnAmount,ReturnAmountCurrency) VALUES(@ReturnID,@InvoiceID,@InvoiceNO,@VoucherDate,@InputDate,@PlanDate,@TaxNum,@CurrencyID,@TaxRate,@Amount,@AmountCurrency,@ReturnAmount,@ReturnAmountCurrency)";
        private string SQL_SALESORDER_UPDATE = "UPDATE FSalesOrderMST SET Balance=Balance-@ReturnAmount,BalanceCurrency=BalanceCurrency-@ReturnAmountCurrency WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// Returns every column of the header row for one ReturnID, or an empty table when there is
        /// none.
        /// </summary>
        public DataTable SOReturnMST_Select(int ReturnID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SOReturnMST_SELECT, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            da.SelectCommand.Parameters["@ReturnID"].Value = ReturnID;
            DataTable myDataTable = new DataTable();
            da.Fill(myDataTable);
            return myDataTable;
        }
        /// <summary>
        /// Returns the stored detail lines of one return in the same column layout as the
        /// open-invoice grid.
        /// </summary>
        public DataTable SOReturnDTL_Select(int ReturnID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SOReturnDTL_SELECT, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            da.SelectCommand.Parameters["@ReturnID"].Value = ReturnID;
            DataTable myDataTable = new DataTable();
            da.Fill(myDataTable);
            return myDataTable;
        }
        /// <summary>
        /// Only FSOReturnMST is addressed. This method itself neither removes the FSOReturnDTL
        /// lines nor reverses balance changes made by SOReturnMST_UpDateSO.
        /// </summary>
        public void SOReturnMST_Delete(int ReturnID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommend = new SqlCommand(SQL_SOReturnMST_DELETE, con);
            myCommend.CommandTimeout = 900;
            myCommend.Parameters.Add("@ReturnID", SqlDbType.Int);
            myCommend.Parameters["@ReturnID"].Value = ReturnID;
            myCommend.ExecuteNonQuery();
        }
        /// <summary>
        /// The double arguments are sent as Decimal parameters, and nothing changes unless
        /// InvoiceID matches an FSalesOrderMST row. The statement is relative rather than setting a
        /// value, so calling it twice for the same line subtracts twice.
        /// </summary>
        public void SOReturnMST_UpDateSO(double ReturnAmount, double ReturnAmountCurrency, int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommend = new SqlCommand(SQL_SALESORDER_UPDATE, con);
            myCommend.CommandTimeout = 900;
            myCommend.Parameters.Add("@ReturnAmount", SqlDbType.Decimal);
            myCommend.Parameters.Add("@ReturnAmountCurrency", SqlDbType.Decimal);
            myCommend.Parameters.Add("@InvoiceID", SqlDbType.Int);
            myCommend.Parameters["@ReturnAmount"].Value = ReturnAmount;
            myCommend.Parameters["@ReturnAmountCurrency"].Value = ReturnAmountCurrency;
            myCommend.Parameters["@InvoiceID"].Value = InvoiceID;
            myCommend.ExecuteNonQuery();
        }
        public int SOReturnMST_GetReturnID()
        {
            // MAX returns a single row whose value is NULL on an empty table. DBNull.ToString() is
            // empty, so the ID stays 0 and the method returns 1; with a maximum of 41 it returns
            // 42. The number is only read, not reserved, so it holds only until another header is
            // inserted.
            int myReturnID = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_SELECT_RETURNID, con);
            myCommand.CommandTimeout = 900;

            SqlDataReader dr;
            dr = myCommand.ExecuteReader();
            while (dr.Read())
            {
                if (!string.IsNullOrEmpty(dr[0].ToString()))
                {
                    myReturnID = Convert.ToInt32(dr[0]);
                }
            }
            // con and myCommand.Connection are the same object, so both lines close one
            // connection. Closing it also closes the open reader.
            con.Close();
            myCommand.Connection.Close();
            return myReturnID + 1;
        }
        /// <summary>
        /// Gives a table with the grid's thirteen columns and no rows, for use wherever an empty
        /// but correctly shaped table is needed.
        /// </summary>
        public DataTable SalesOrderMST_Select_Null()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SELECT_NULL, con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            da.Fill(myDataTable);
            return myDataTable;
        }
        /// <summary>
        /// CustomerID is sent as NVarChar(20) and compared under the column's collation. Only
        /// invoices in the given CurrencyID are returned.
        /// </summary>
        public DataTable SalesOrderMST_Load(string CustomerID, int CurrencyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SELECT_CustomerID, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20);
            da.SelectCommand.Parameters.Add("@CurrencyID", SqlDbType.Int);

            da.SelectCommand.Parameters["@CustomerID"].Value = CustomerID;
            da.SelectCommand.Parameters["@CurrencyID"].Value = CurrencyID;

            DataTable myDataTable = new DataTable();
            da.Fill(myDataTable);
            return myDataTable;
        }
        /// <summary>
        /// Inserts one header row. No check for an existing ReturnID is made here.
        /// </summary>
        public void SOReturnMST_Operation(SOReturnInfo soReturnInfo)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_SOReturnMST_INSERT;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            myCommand.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@CurrencyID", SqlDbType.Int);
            myCommand.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            myCommand.Parameters.Add("@PaymentID", SqlDbType.Int);
            myCommand.Parameters.Add("@ReturnAmount", SqlDbType.Decimal);
            myCommand.Parameters.Add("@ReturnAmountCurrency", SqlDbType.Decimal);
            myCommand.Parameters.Add("@BankAmount", SqlDbType.Decimal);
            myCommand.Parameters.Add("@BankAmountCurrency", SqlDbType.Decimal);
            myCommand.Parameters.Add("@OffsetAmount", SqlDbType.Decimal);
            myCommand.Parameters.Add("@OffsetAmountCurrency", SqlDbType.Decimal);
            myCommand.Parameters.Add("@ReturnTaxRate", SqlDbType.Decimal);
            myCommand.Parameters.Add("@ReturnCurrencyID", SqlDbType.Int);
            myCommand.Parameters.Add("@BankTaxRate", SqlDbType.Decimal);
            myCommand.Parameters.Add("@BankCurrencyID", SqlDbType.Int);
            myCommand.Parameters.Add("@OffsetTaxRate", SqlDbType.Decimal);
            myCommand.Parameters.Add("@OffsetCurrencyID", SqlDbType.Int);
            myCommand.Parameters.Add("@Remark", SqlDbType.NVarChar, 200);
            myCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            myCommand.Parameters.Add("@InputUser", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@State", SqlDbType.Int);
            myCommand.Parameters.Add("@ExplanationType", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@ExplanationName", SqlDbType.NVarChar, 200);
            myCommand.Parameters.Add("@VoucherDate", SqlDbType.DateTime);
            myCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 50);

            // Each value is copied straight from the SOReturnInfo field of the same name, with no
            // conversion or check of dates and amounts.
            myCommand.Parameters["@ReturnID"].Value = soReturnInfo.returnID;
            myCommand.Parameters["@CustomerID"].Value = soReturnInfo.customerID;
            myCommand.Parameters["@CurrencyID"].Value = soReturnInfo.currencyID;
            myCommand.Parameters["@TaxRate"].Value = soReturnInfo.taxRate;
            myCommand.Parameters["@PaymentID"].Value = soReturnInfo.paymentID;
            myCommand.Parameters["@ReturnAmount"].Value = soReturnInfo.returnAmount;
            myCommand.Parameters["@ReturnAmountCurrency"].Value = soReturnInfo.returnAmountCurrency;
            myCommand.Parameters["@BankAmount"].Value = soReturnInfo.bankAmount;
            myCommand.Parameters["@BankAmountCurrency"].Value = soReturnInfo.bankAmountCurrency;
            myCommand.Parameters["@OffsetAmount"].Value = soReturnInfo.offsetAmount;
            myCommand.Parameters["@OffsetAmountCurrency"].Value = soReturnInfo.offsetAmountCurrency;
            myCommand.Parameters["@ReturnTaxRate"].Value = soReturnInfo.returnTaxRate;
            myCommand.Parameters["@ReturnCurrencyID"].Value = soReturnInfo.returnCurrencyID;
            myCommand.Parameters["@BankTaxRate"].Value = soReturnInfo.bankTaxRate;
            myCommand.Parameters["@BankCurrencyID"].Value = soReturnInfo.bankCurrencyID;
            myCommand.Parameters["@OffsetTaxRate"].Value = soReturnInfo.offsetTaxRate;
            myCommand.Parameters["@OffsetCurrencyID"].Value = soReturnInfo.offsetCurrencyID;
            myCommand.Parameters["@Remark"].Value = soReturnInfo.remark;
            myCommand.Parameters["@InputDate"].Value = soReturnInfo.inputDate;
            myCommand.Parameters["@InputUser"].Value = soReturnInfo.inputUser;
            myCommand.Parameters["@State"].Value = soReturnInfo.state;
            myCommand.Parameters["@ExplanationType"].Value = soReturnInfo.explanationType;
            myCommand.Parameters["@ExplanationName"].Value = soReturnInfo.explanationName;
            myCommand.Parameters["@VoucherDate"].Value = soReturnInfo.voucherDate;
            myCommand.Parameters["@CreditGenNO"].Value = soReturnInfo.creditGenNO;
            myCommand.Parameters["@SubCreditGenNO"].Value = soReturnInfo.subCreditGenNO;
            myCommand.Parameters["@VoucherNO"].Value = soReturnInfo.voucherNO;
            myCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// One call writes one line, so a return covering three invoices needs three calls sharing
        /// the header's ReturnID.
        /// </summary>
        public void SOReturnDTL_Operation(SOReturnDetailInfo soReturnDetailInfo)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_SOReturnDTL_INSERT;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            myCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            myCommand.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@VoucherDate", SqlDbType.DateTime);
            myCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            myCommand.Parameters.Add("@PlanDate", SqlDbType.DateTime);
            myCommand.Parameters.Add("@TaxNum", SqlDbType.Int);
            myCommand.Parameters.Add("@CurrencyID", SqlDbType.Int);
            myCommand.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            myCommand.Parameters.Add("@Amount", SqlDbType.Decimal);
            myCommand.Parameters.Add("@AmountCurrency", SqlDbType.Decimal);
            myCommand.Parameters.Add("@ReturnAmount", SqlDbType.Decimal);
            myCommand.Parameters.Add("@ReturnAmountCurrency", SqlDbType.Decimal);

            myCommand.Parameters["@ReturnID"].Value = soReturnDetailInfo.returnID;
            myCommand.Parameters["@InvoiceID"].Value = soReturnDetailInfo.invoiceID;
            myCommand.Parameters["@InvoiceNO"].Value = soReturnDetailInfo.invoiceNO;
            myCommand.Parameters["@VoucherDate"].Value = soReturnDetailInfo.voucherDate;
            myCommand.Parameters["@InputDate"].Value = soReturnDetailInfo.inputDate;
            myCommand.Parameters["@PlanDate"].Value = soReturnDetailInfo.planDate;
            myCommand.Parameters["@TaxNum"].Value = soReturnDetailInfo.taxNum;
            myCommand.Parameters["@CurrencyID"].Value = soReturnDetailInfo.currencyID;
            myCommand.Parameters["@TaxRate"].Value = soReturnDetailInfo.taxRate;
            myCommand.Parameters["@Amount"].Value = soReturnDetailInfo.amount;
            myCommand.Parameters["@AmountCurrency"].Value = soReturnDetailInfo.amountCurrency;
            myCommand.Parameters["@ReturnAmount"].Value = soReturnDetailInfo.returnAmount;
            myCommand.Parameters["@ReturnAmountCurrency"].Value = soReturnDetailInfo.returnAmountCurrency;
            myCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Builds the search text from optional filters. Check 1 filters on VoucherDate and any
        /// other value on InputDate. BETWEEN includes both ends, so an EndDate at midnight excludes
        /// later times that day.
        /// </summary>
        public DataTable SOReturn_Query(string VoucherNO, string CustomerID, DateTime BeginDate, DateTime EndDate, int State, int Check)
        {
            // The connection is not opened here, because Fill opens a closed connection itself and
            // closes it again afterwards.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            SqlCommand cmd = new SqlCommand();
            string queryStr;
            if (Check == 1)
            {
                queryStr = "SELECT VoucherNO,CustomerID,VoucherDate,InputDate,State,ReturnID FROM FSOReturnMST WHERE VoucherDate Between @BeginDate AND @EndDate";
            }
            else
            {
                queryStr = "SELECT VoucherNO,CustomerID,VoucherDate,InputDate,State,ReturnID FROM FSOReturnMST WHERE InputDate Between @BeginDate AND @EndDate";
            }
            // VoucherNO and CustomerID must not be null, since .Length is read. An empty string
            // drops that filter, and State 0 means any state.
            if (VoucherNO.Length != 0)
            {
                queryStr = queryStr + " AND VoucherNO =@VoucherNO";
            }
            if (CustomerID.Length != 0)
            {
                queryStr = queryStr + " AND CustomerID=@CustomerID";
            }
            if (State != 0)
            {
                queryStr = queryStr + " AND State=@State";
            }
            // Example: VoucherNO "", CustomerID "C01", State 2 and Check 1 give "... WHERE
            // VoucherDate Between @BeginDate AND @EndDate AND CustomerID=@CustomerID AND
            // State=@State ORDER BY VoucherNO ASC".
            queryStr = queryStr + " ORDER BY VoucherNO ASC";
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(queryStr, con);
            da.SelectCommand.CommandTimeout = 900;
            // All five parameters are bound every time, whether or not their clause was added. The
            // query uses only those its text names.
            da.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime).Value = BeginDate;
            da.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = EndDate;
            da.SelectCommand.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 50).Value = VoucherNO;
            da.SelectCommand.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20).Value = CustomerID;
            da.SelectCommand.Parameters.Add("@State", SqlDbType.Int).Value = State;
            DataTable myDataTable = new DataTable();
            da.Fill(myDataTable);
            return myDataTable;
        }
    }
}
