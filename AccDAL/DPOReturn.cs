/*
 * Data access for purchase-order returns: a return header in FPOReturnMST, its lines in
 * FPOReturnDTL, and the open balance held on FPurchaseOrderDTL. The header and detail inserts both
 * carry ReturnID, so the id taken from POReturnMST_GetReturnID has to be written on the header and
 * on each of its lines. Each insert and balance update runs as its own command on the shared
 * connection, so a failure part way leaves the earlier writes in place. POReturn_Search lists
 * headers by date with optional filters. POReturn_Query filters a stored-procedure report in
 * memory and appends a totals row.
 */
using AccModels;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace AccDAL
{
    public class DPOReturn
    {
        /// <summary>
        /// Shared by every method; each one closes it before assigning ConnectionString, since that
        /// property can only change while the connection is closed.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// MAX yields NULL on an empty table, which POReturnMST_GetReturnID turns into 0.
        /// </summary>
        string SQL_SELECT_RETURNID = "SELECT MAX(ReturnID) AS ReturnID FROM FPOReturnMST";
        /// <summary>
        /// WHERE 1=2 returns no rows, giving an empty table with the same columns as
        /// SQL_SELECT_Supplier. Here AmountCurrency is 0.0, where the supplier query uses
        /// BalanceAmount.
        /// </summary>
        string SQL_SELECT_NULL = "SELECT CAST(0 AS BIT) AS isCheck,InvoiceNO,PONO,VoucherDate,ItemID,CurrencyID,TaxRate,BalanceAmount AS Amount,0.0 AS AmountCurrency,0.0 AS ReturnAmount,BalanceAmount AS Balance,0.0 AS ReturnAmountCurrency,LineNumber,InvoiceID FROM V_PurchaseOrder WHERE 1=2";
        /// <summary>
        /// Lists only lines with a non-zero balance and a State of 4 or more for one supplier and
        /// currency. Amount, AmountCurrency and Balance all start from BalanceAmount, and both
        /// return columns start at 0.0.
        /// </summary>
        string SQL_SELECT_Supplier = "SELECT CAST(0 AS BIT) AS isCheck,InvoiceNO,PONO,VoucherDate,ItemID,CurrencyID,TaxRate,BalanceAmount AS Amount,BalanceAmount AS AmountCurrency,0.0 AS ReturnAmount,BalanceAmount AS Balance,0.0 AS ReturnAmountCurrency,LineNumber,InvoiceID FROM V_PurchaseOrder WHERE BalanceAmount<>0 AND Supplier=@Supplier AND CurrencyID=@CurrencyID AND State>=4";
        string SQL_POReturnMST_INSERT = "INSERT INTO FPOReturnMST(ReturnID,Supplier,ReturnDate,CurrencyID,TaxRate,PaymentID,ReturnAmount,ReturnAmountCurrency,ReturnCurrencyID,ReturnTaxRate,OffsetAmount,OffsetAmountCurrency,OffsetCurrencyID,OffsetTaxRate,Remark,InputDate,InputUser,State,ExplanationType,ExplanationName,CustomerID,VoucherDate,CreditGenNO,SubCreditGenNO,VoucherNO) VALUES(@ReturnID,@Supplier,@ReturnDate,@CurrencyID,@TaxRate,@PaymentID,@ReturnAmount,@ReturnAmountCurrency,@ReturnCurrencyID,@ReturnTaxRate,@OffsetAmount,@OffsetAmountCurrency,@OffsetCurrencyID,@OffsetTaxRate,@Remark,@InputDate,@InputUser,@State,@ExplanationType,@ExplanationName,@CustomerID,@VoucherDate,@CreditGenNO,@SubCreditGenNO,@VoucherNO)";
        /// <summary>
        /// Rebuilds a saved return's lines in the same column layout as the supplier query, with
        /// isCheck set to 1. Balance is Amount minus ReturnAmount, so 500 and 200 give 300. The
        /// left join on InvoiceNO, PONO and LineNumber supplies InvoiceID, which is NULL when no
        /// purchase line matches.
        /// </summary>
        string SQL_POReturnDTL_SELECT = "SELECT 1 AS isCheck,a.InvoiceNO,a.PONO,a.VoucherDate,a.ItemID,a.CurrencyID,a.TaxRate,a.Amount,a.AmountCurrency,a.ReturnAmount,a.Amount-a.ReturnAmount AS Balance,a.ReturnAmountCurrency,a.LineNumber,b.InvoiceID FROM FPOReturnDTL a LEFT JOIN V_PurchaseOrder b ON a.InvoiceNO=b.InvoiceNO AND a.PONO=b.PONO AND a.LineNumber=b.LineNumber WHERE ReturnID=@ReturnID";
        string SQL_POReturnMST_SELECT = "SELECT * FROM FPOReturnMST WHERE ReturnID=@ReturnID";
        /// <summary>
        /// Deletes only the header row; this statement does not touch FPOReturnDTL.
        /// </summary>
        string SQL_POReturnMST_DELETE = "DELETE FROM FPOReturnMST WHERE ReturnID=@ReturnID";
        string SQL_POReturnDTL_INSERT = "INSERT INTO FPOReturnDTL(ReturnID,InvoiceNO,PONO,LineNumber,VoucherDate,ItemID,CurrencyID,TaxRate,Amount,AmountCurrency,ReturnAmount,ReturnAmountCurrency) VALUES(@ReturnID,@InvoiceNO,@PONO,@LineNumber,@VoucherDate,@ItemID,@CurrencyID,@TaxRate,@Amount,@AmountCurrency,@ReturnAmount,@ReturnAmountCurrency)";
        /// <summary>
        /// Subtracts the returned amounts from one purchase line's open balance, found by
        /// InvoiceID, PONO and LineNumber. For example, a BalanceAmount of 500 and a ReturnAmount
        /// of 200 leave 300. Running it twice for the same line subtracts twice.
        /// </summary>
        string SQL_PurchaseOrder_UPDATE = "UPDATE FPurchaseOrderDTL SET BalanceAmount=BalanceAmount-@ReturnAmount,BalanceAmountCurrency=BalanceAmountCurrency-@ReturnAmountCurrency WHERE InvoiceID=@InvoiceID AND PONO=@PONO AND LineNumber=@LineNumber";
        /// <summary>
        /// Returns the header row for one ReturnID, or an empty table if there is none.
        /// </summary>
        public DataTable POReturnMST_Select(int ReturnID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_POReturnMST_SELECT, con);
            myda.SelectCommand.CommandTimeout = 900;
            myda.SelectCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            myda.SelectCommand.Parameters["@ReturnID"].Value = ReturnID;
            DataTable tab = new DataTable();
            myda.Fill(tab);
            return tab;
        }
        /// <summary>
        /// Returns the lines of one return, in the column layout described at
        /// SQL_POReturnDTL_SELECT.
        /// </summary>
        public DataTable POReturnDTL_Select(int ReturnID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_POReturnDTL_SELECT, con);
            myda.SelectCommand.CommandTimeout = 900;
            myda.SelectCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            myda.SelectCommand.Parameters["@ReturnID"].Value = ReturnID;
            DataTable tab = new DataTable();
            myda.Fill(tab);
            return tab;
        }
        public void POReturnMST_Delete(int ReturnID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand(SQL_POReturnMST_DELETE, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@ReturnID", SqlDbType.Int);
            com.Parameters["@ReturnID"].Value = ReturnID;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// The amounts arrive as double and are bound to Decimal parameters for the subtraction in
        /// SQL_PurchaseOrder_UPDATE.
        /// </summary>
        public void POReturnMST_UpDatePO(double ReturnAmount, double ReturnAmountCurrency, int InvoiceID, string PONO, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand(SQL_PurchaseOrder_UPDATE, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@ReturnAmount", SqlDbType.Decimal);
            com.Parameters.Add("@ReturnAmountCurrency", SqlDbType.Decimal);
            com.Parameters.Add("@InvoiceID", SqlDbType.Int);
            com.Parameters.Add("@PONO", SqlDbType.NVarChar, 50);
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters["@ReturnAmount"].Value = ReturnAmount;
            com.Parameters["@ReturnAmountCurrency"].Value = ReturnAmountCurrency;
            com.Parameters["@InvoiceID"].Value = InvoiceID;
            com.Parameters["@PONO"].Value = PONO;
            com.Parameters["@LineNumber"].Value = LineNumber;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns one more than the largest stored ReturnID, so an empty table gives 1 and a
        /// maximum of 41 gives 42.
        /// </summary>
        public int POReturnMST_GetReturnID()
        {
            int ReturnID = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand(SQL_SELECT_RETURNID, con);
            com.CommandTimeout = 900;
            SqlDataReader dr = com.ExecuteReader();
            while (dr.Read())
            {
                // MAX over no rows comes back as DBNull, whose ToString is empty, so ReturnID
                // stays 0 in that case.
                if (!string.IsNullOrEmpty(dr[0].ToString()))
                {
                    ReturnID = Convert.ToInt32(dr[0]);
                }
            }
            con.Close();
            com.Connection.Close();
            // The increment is applied here, after the reader loop, so an empty table and a table
            // whose maximum is 0 both lead to 1.
            return ReturnID + 1;
        }
        /// <summary>
        /// Returns the empty, correctly shaped table from SQL_SELECT_NULL.
        /// </summary>
        public DataTable PurchaseOrderMST_Select_Null()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_SELECT_NULL, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable tab = new DataTable();
            myda.Fill(tab);
            return tab;
        }
        /// <summary>
        /// Supplier is bound as nvarchar(20) and CurrencyID as int; only lines matching both
        /// values, with the balance and State conditions, come back.
        /// </summary>
        public DataTable PurchaseOrderMST_Load(string Supplier, int CurrencyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_SELECT_Supplier, con);
            myda.SelectCommand.CommandTimeout = 900;
            myda.SelectCommand.Parameters.Add("@Supplier", SqlDbType.NVarChar, 20);
            myda.SelectCommand.Parameters.Add("@CurrencyID", SqlDbType.Int);
            myda.SelectCommand.Parameters["@Supplier"].Value = Supplier;
            myda.SelectCommand.Parameters["@CurrencyID"].Value = CurrencyID;
            DataTable tab = new DataTable();
            myda.Fill(tab);
            return tab;
        }
        /// <summary>
        /// There is no update path: every call inserts one header row with the returnID it is
        /// given, copying POReturnInfo field by field.
        /// </summary>
        public void POReturnMST_Operation(POReturnInfo POReturnInfo)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand();
            com.CommandText = SQL_POReturnMST_INSERT;
            com.Connection = con;
            com.CommandTimeout = 900;
            com.Parameters.Add("@ReturnID", SqlDbType.Int);
            com.Parameters.Add("@Supplier", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@ReturnDate", SqlDbType.DateTime);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            com.Parameters.Add("@PaymentID", SqlDbType.Int);
            com.Parameters.Add("@ReturnAmount", SqlDbType.Decimal);
            com.Parameters.Add("@ReturnAmountCurrency", SqlDbType.Decimal);
            com.Parameters.Add("@ReturnCurrencyID", SqlDbType.Int);
            com.Parameters.Add("@ReturnTaxRate", SqlDbType.Decimal);
            com.Parameters.Add("@OffsetAmount", SqlDbType.Decimal);
            com.Parameters.Add("@OffsetAmountCurrency", SqlDbType.Decimal);
            com.Parameters.Add("@OffsetCurrencyID", SqlDbType.Int);
            com.Parameters.Add("@OffsetTaxRate", SqlDbType.Decimal);
            // Remark is limited to nvarchar(200); the other text fields use 20 or 50.
            com.Parameters.Add("@Remark", SqlDbType.NVarChar, 200);
            com.Parameters.Add("@InputDate", SqlDbType.DateTime);
            com.Parameters.Add("@InputUser", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@State", SqlDbType.Int);
            com.Parameters.Add("@ExplanationType", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@ExplanationName", SqlDbType.NVarChar, 50);
            com.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@VoucherDate", SqlDbType.DateTime);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 50);
            com.Parameters["@ReturnID"].Value = POReturnInfo.returnID;
            com.Parameters["@Supplier"].Value = POReturnInfo.supplier;
            com.Parameters["@ReturnDate"].Value = POReturnInfo.returnDate;
            com.Parameters["@CurrencyID"].Value = POReturnInfo.currencyID;
            com.Parameters["@TaxRate"].Value = POReturnInfo.taxRate;
            com.Parameters["@PaymentID"].Value = POReturnInfo.paymentID;
            com.Parameters["@ReturnAmount"].Value = POReturnInfo.returnAmount;
            com.Parameters["@ReturnAmountCurrency"].Value = POReturnInfo.returnAmountCurrency;
            com.Parameters["@ReturnCurrencyID"].Value = POReturnInfo.returnCurrencyID;
            com.Parameters["@ReturnTaxRate"].Value = POReturnInfo.returnTaxRate;
            com.Parameters["@OffsetAmount"].Value = POReturnInfo.offsetAmount;
            com.Parameters["@OffsetAmountCurrency"].Value = POReturnInfo.offsetAmountCurrency;
            com.Parameters["@OffsetCurrencyID"].Value = POReturnInfo.offsetCurrencyID;
            com.Parameters["@OffsetTaxRate"].Value = POReturnInfo.offsetTaxRate;
            com.Parameters["@Remark"].Value = POReturnInfo.remark;
            com.Parameters["@InputDate"].Value = POReturnInfo.inputDate;
            com.Parameters["@InputUser"].Value = POReturnInfo.inputUser;
            com.Parameters["@State"].Value = POReturnInfo.state;
            com.Parameters["@ExplanationType"].Value = POReturnInfo.explanationType;
            com.Parameters["@ExplanationName"].Value = POReturnInfo.explanationName;
            com.Parameters["@CustomerID"].Value = POReturnInfo.customerID;
            com.Parameters["@VoucherDate"].Value = POReturnInfo.voucherDate;
            com.Parameters["@CreditGenNO"].Value = POReturnInfo.creditGenNO;
            com.Parameters["@SubCreditGenNO"].Value = POReturnInfo.subCreditGenNO;
            com.Parameters["@VoucherNO"].Value = POReturnInfo.voucherNO;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Inserts one return line tied to its header by returnID. It stores the amounts as given
        /// and leaves the purchase balance alone, which only POReturnMST_UpDatePO changes.
        /// </summary>
        public void POReturnDTL_Operation(POReturnDetailInfo POReturnDetailInfo)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand();
            com.CommandText = SQL_POReturnDTL_INSERT;
            com.Connection = con;
            com.CommandTimeout = 900;
            com.Parameters.Add("@ReturnID", SqlDbType.Int);
            com.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@PONO", SqlDbType.NVarChar, 50);
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters.Add("@VoucherDate", SqlDbType.DateTime);
            com.Parameters.Add("@ItemID", SqlDbType.Int);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            com.Parameters.Add("@Amount", SqlDbType.Decimal);
            com.Parameters.Add("@AmountCurrency", SqlDbType.Decimal);
            com.Parameters.Add("@ReturnAmount", SqlDbType.Decimal);
            com.Parameters.Add("@ReturnAmountCurrency", SqlDbType.Decimal);
            com.Parameters["@ReturnID"].Value = POReturnDetailInfo.returnID;
            com.Parameters["@InvoiceNO"].Value = POReturnDetailInfo.invoiceNO;
            com.Parameters["@PONO"].Value = POReturnDetailInfo.pono;
            com.Parameters["@LineNumber"].Value = POReturnDetailInfo.lineNumber;
            com.Parameters["@VoucherDate"].Value = POReturnDetailInfo.voucherDate;
            com.Parameters["@ItemID"].Value = POReturnDetailInfo.itemID;
            com.Parameters["@CurrencyID"].Value = POReturnDetailInfo.currencyID;
            com.Parameters["@TaxRate"].Value = POReturnDetailInfo.taxRate;
            com.Parameters["@Amount"].Value = POReturnDetailInfo.amount;
            com.Parameters["@AmountCurrency"].Value = POReturnDetailInfo.amountCurrency;
            com.Parameters["@ReturnAmount"].Value = POReturnDetailInfo.returnAmount;
            com.Parameters["@ReturnAmountCurrency"].Value = POReturnDetailInfo.returnAmountCurrency;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Builds the WHERE clause from the arguments. Mode 0 filters on InputDate and any other
        /// Mode on ReturnDate; BETWEEN includes both bounds.
        /// </summary>
        public DataTable POReturn_Search(string VoucherNO, string Supplier, DateTime BeginDate, DateTime EndDate, int State, int Mode)
        {
            // The connection is not opened here; SqlDataAdapter.Fill opens the closed connection
            // for the query and closes it again.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            string tempSQL;
            if (Mode == 0)
                tempSQL = "SELECT VoucherNO,Supplier,ReturnDate,InputDate,State,ReturnID FROM FPOReturnMST WHERE InputDate Between @BeginDate AND @EndDate";
            else
                tempSQL = "SELECT VoucherNO,Supplier,ReturnDate,InputDate,State,ReturnID FROM FPOReturnMST WHERE ReturnDate Between @BeginDate AND @EndDate";
            // An empty VoucherNO or Supplier, or a State of 0, leaves that filter out. A null
            // string would throw when Length is read.
            if (VoucherNO.Length != 0)
                tempSQL = tempSQL + " AND VoucherNO =@VoucherNO";
            if (Supplier.Length != 0)
                tempSQL = tempSQL + " AND Supplier=@Supplier";
            if (State != 0)
                tempSQL = tempSQL + " AND State=@State";
            // Rows are always sorted by VoucherNO, whatever filters were added.
            tempSQL = tempSQL + " ORDER BY VoucherNO ASC";
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(tempSQL, con);
            myda.SelectCommand.CommandTimeout = 900;
            // All five parameters are added whether or not their clause was appended; a parameter
            // that was not appended is simply not referenced by the query text.
            myda.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            myda.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime);
            myda.SelectCommand.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 50);
            myda.SelectCommand.Parameters.Add("@Supplier", SqlDbType.NVarChar, 20);
            myda.SelectCommand.Parameters.Add("@State", SqlDbType.Int);
            myda.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
            myda.SelectCommand.Parameters["@EndDate"].Value = EndDate;
            myda.SelectCommand.Parameters["@VoucherNO"].Value = VoucherNO;
            myda.SelectCommand.Parameters["@Supplier"].Value = Supplier;
            myda.SelectCommand.Parameters["@State"].Value = State;
            DataTable tab = new DataTable();
            myda.Fill(tab);
            return tab;
        }
        /// <summary>
        /// Runs sp_POReturn for the date range and language only. Supplier, currency and state are
        /// then applied in memory to the returned table.
        /// </summary>
        public DataTable POReturn_Query(string Supplier, DateTime BeginDate, DateTime EndDate, int CurrencyID, int Check, int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_POReturn", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter myada = new SqlDataAdapter(com);
            DataTable tab1 = new DataTable();
            myada.Fill(tab1);
            // Builds a DataTable.Select filter starting from the always-true 1=1, so that each
            // later clause can begin with AND.
            string selectSQL = "1=1";
            if (Supplier.Length != 0)
                selectSQL = selectSQL + " AND SupplierID='" + Supplier.Replace("'", "''") + "'";
            // A CurrencyID of 0 leaves the currency unfiltered.
            if (CurrencyID != 0)
                selectSQL = selectSQL + " AND Currency=" + CurrencyID;
            // Check 1 keeps States 5 and 7, Check 2 keeps States 6 and 8, and any other value
            // keeps every state.
            if (Check == 1)
                selectSQL = selectSQL + " AND (State=5 OR State=7)";
            else if (Check == 2)
                selectSQL = selectSQL + " AND (State=6 OR State=8)";

            // Select returns rows that belong to tab1. Clone copies only the columns, so tab
            // starts empty with the same schema.
            DataRow[] rows = tab1.Select(selectSQL);
            DataTable tab = tab1.Clone();
            Int32 i = 1;
            // LineID is renumbered in filter order on the source row before it is copied. Three
            // matching rows therefore become LineID 1, 2 and 3 in tab.
            foreach (DataRow m in rows)
            {
                m.BeginEdit();
                m["LineID"] = i;
                m.EndEdit();

                tab.ImportRow(m);
                i++;
            }
            // Appends a totals row labelled with the TOTAL resource text and summing the four
            // amount columns. Its LineID stays unset, and with no matching rows each Compute
            // returns DBNull.
            DataRow newRow;
            newRow = tab.NewRow();
            newRow["InvoiceNO"] = Properties.Resources.TOTAL.ToString();
            newRow["SumAmount"] = tab.Compute("SUM(SumAmount)", "1=1");
            newRow["SumAmountCurrency"] = tab.Compute("SUM(SumAmountCurrency)", "1=1");
            newRow["ReturnAmount"] = tab.Compute("SUM(ReturnAmount)", "1=1");
            newRow["ReturnAmountCurrency"] = tab.Compute("SUM(ReturnAmountCurrency)", "1=1");
            tab.Rows.Add(newRow);
            return tab;
        }
    }
}
