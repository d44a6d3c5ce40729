/*
 * Reads and writes purchase invoice headers in FPurchaseOrderMST and their lines in
 * FPurchaseOrderDTL, and builds DataTables for entry grids and reports. A new header takes an ID
 * of MAX(InvoiceID)+1 and a number from a database function of the input date, and is then
 * inserted. Lines are inserted or updated through a Mode switch. Empty-grid methods return column
 * layouts only, and load methods pull open order lines from views. Report methods call stored
 * procedures and append a TOTAL row holding column sums.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using AccModels;

namespace AccDAL
{
    #region 定义请购单数据层
    /// <summary>
    /// Data access for purchase invoice headers (FPurchaseOrderMST) and lines (FPurchaseOrderDTL).
    /// Every method shares the single connection field, closing it, resetting the connection string
    /// and reopening it before each command, so one instance serves one call at a time.
    /// </summary>
    public class DPurchaseOrder
    {
        /// <summary>
        /// Shared by all methods. Any SqlDataReader returned from this class reads over this
        /// connection, and the next method call closes it, which also ends that reader.
        /// </summary>
        SqlConnection con = new SqlConnection();
        #region DataSet
        /// <summary>
        /// 采购人员载入未输入单
        /// </summary>
        /// <returns></returns>
        public DataTable PurchaseOrderInputDTL_SELECT(int InvoiceID)
        {
            // Close comes before the reassignment because SqlConnection accepts a new
            // ConnectionString only while closed. Close on an already closed connection does
            // nothing, so this opening sequence works whatever state the previous call left
            // behind.
            con.Close();
            // The helper is called afresh in every method, so each command uses whatever
            // connection string it returns at that moment.
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adp = new SqlDataAdapter();
            // Reads FPurchaseOrderDTL directly rather than a view, so only lines already stored
            // under this InvoiceID come back, with ShipDate taken from ItemDate and Buy_Quantity
            // taken from BalanceQty.
            adp.SelectCommand = new SqlCommand(SQL_PurchaseOrderInputDTL_SELECT, con);
            adp.SelectCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            adp.SelectCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            // 900 seconds is 15 minutes, against the SqlCommand default of 30 seconds. Every
            // command this class executes sets the same limit, so a slow statement blocks the
            // calling thread that long before a timeout SqlException is raised.
            adp.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            adp.Fill(dt);
            // Because con was opened before Fill, the adapter leaves it open after filling, and it
            // stays open until the next method in this class closes it.
            return dt;
        }
            
        /// <summary>
        /// The WHERE 1=2 condition never matches, so this query returns no rows and only supplies
        /// the column layout for an empty grid. isCheck comes out as an int here but as a BIT in
        /// SQL_PurchaseOrderDTL_SELECT.
        /// </summary>
        string SQL_PurchaseOrderDTL_SELECT_NULL = "SELECT 0 AS isCheck,State,PONO,PODate,ShipDate,LineNumber,ItemNumber,ItemName, Quantity,Balance AS Buy_Quantity,Price,Amount,ShipTaxRate=TaxRate,ShipAmountCurrency=AmountCurrency,AmountCurrency,POID FROM V_Purchase WHERE 1=2";
        /// <summary>
        /// 采购人员载入未输入单
        /// </summary>
        /// <returns></returns>
        public DataTable PurchaseOrderInput_Select_Null()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adp = new SqlDataAdapter();
            // Pairs with PurchaseOrderInputDTL_SELECT, since both produce the same twelve column
            // names from PONO through POID. A grid bound to this empty table can therefore later
            // take the rows of a saved invoice without a layout change.
            adp.SelectCommand = new SqlCommand(SQL_PurchaseOrderInput_SELECT_NULL, con);
            adp.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 采购人员载入未输入单
        /// </summary>
        /// <returns></returns>
        public SqlDataReader PurchaseOrderMST_InvoiceNo_Exists(string InvoiceNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PurchaseOrder_InvoiceNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceNO", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters["@InvoiceNO"].Value = InvoiceNO;
            SqlDataReader reader;
            // The query yields one row holding 1 for each header with this InvoiceNO, so one
            // successful Read means the number is already in use and no rows means it is free.
            // ExecuteReader is called without CommandBehavior.CloseConnection, so closing the
            // reader leaves con open.
            reader = cmd.ExecuteReader();
            return reader;
        }
        /// <summary>
        /// 采购人员载入未输入单
        /// </summary>
        /// <returns></returns>
        public DataTable PurchaseOrderMST_Load(string Supplier, int CurrencyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adp = new SqlDataAdapter();
            adp.SelectCommand = new SqlCommand(SQL_PurchaseOrder_Load, con);
            adp.SelectCommand.CommandTimeout = 900;
            // Parameters are added first and given values afterwards, and they may come in any
            // order, because SqlClient binds text-command parameters by name rather than by
            // position.
            adp.SelectCommand.Parameters.Add("@CurrencyID", System.Data.SqlDbType.Int);
            adp.SelectCommand.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
            adp.SelectCommand.Parameters["@CurrencyID"].Value = CurrencyID;
            adp.SelectCommand.Parameters["@Supplier"].Value = Supplier;
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 采购人员审核
        /// </summary>
        public void PurchaseOrderMST_Check(string Checker, int InvoiceID, int State)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();           
            SqlCommand Cmd = new SqlCommand(SQL_PurchaseOrderMST_Check, con);
            Cmd.CommandTimeout = 900;
            Cmd.Parameters.Add("@Checker", System.Data.SqlDbType.NVarChar, 20);
            Cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            Cmd.Parameters.Add("@State", System.Data.SqlDbType.Int);
            Cmd.Parameters["@State"].Value = State;
            Cmd.Parameters["@Checker"].Value = Checker;
            Cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            // Checker and State are written by one UPDATE, so both changes land on the header
            // together. The row count from ExecuteNonQuery is discarded: an InvoiceID that matches
            // no header changes nothing and raises no error.
            Cmd.ExecuteNonQuery();                     
        }
        /// <summary>
        /// 采购人员审批
        /// </summary>
        public void PurchaseOrderMST_Approver(string Approver, int InvoiceID, int State)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();           
            // Works like PurchaseOrderMST_Check but writes Approver. Neither method reads the
            // current State before writing, so the order of checking and approval rests with the
            // caller.
            SqlCommand Cmd = new SqlCommand(SQL_PurchaseOrderMST_Approver, con);
            Cmd.CommandTimeout = 900;
            Cmd.Parameters.Add("@Approver", System.Data.SqlDbType.NVarChar, 20);
            Cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            Cmd.Parameters.Add("@State", System.Data.SqlDbType.Int);
            Cmd.Parameters["@State"].Value = State;
            Cmd.Parameters["@Approver"].Value = Approver;
            Cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            Cmd.ExecuteNonQuery();           
        }
        /// <summary>
        /// PurchaseOrderMST查询单生输入单-载入输入
        /// </summary>
        /// <returns></returns>

        public DataTable PurchaseOrderMST_InvoiceID(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adp = new SqlDataAdapter();            
            // Returns every header column for one invoice. The table has zero rows when no header
            // carries this ID.
            adp.SelectCommand = new SqlCommand(SQL_PurchaseOrderMST_INVOICEID, con);
            adp.SelectCommand.CommandTimeout = 900;
            adp.SelectCommand.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            adp.SelectCommand.Parameters["@InvoiceID"].Value = InvoiceID;           
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }
        /// <summary>
        /// PODTL查询单生输入单-载入输入
        /// </summary>
        /// <returns></returns>

        public DataTable PurchaseOrderDTL_InvoiceID_Select(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adp = new SqlDataAdapter();

            // V_PurchaseOrder supplies State alongside the line columns. The sixteen columns,
            // isCheck through POID, match SQL_PurchaseOrderDTL_SELECT_NULL name for name, so saved
            // lines fit the empty grid that PurchaseOrderMST_Select_Null returns.
            adp.SelectCommand = new SqlCommand(SQL_PurchaseOrderDTL_SELECT, con);
            adp.SelectCommand.CommandTimeout = 900;
            adp.SelectCommand.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            adp.SelectCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            DataTable dt = new DataTable();
            // An InvoiceID with no lines yields the sixteen columns with zero rows, the same shape
            // the empty-grid method returns.
            adp.Fill(dt);
            return dt;
        }

        #endregion
        #region SqlDataReader
        /// <summary>
        /// PurchaseOrderDTL判断某品号是否存在
        /// </summary>
        /// <param name="InvoiceID">InvoiceID</param>
        /// <param name="LineNumber">LineNumber</param>
        /// <returns></returns>
        public SqlDataReader PurchaseOrderDTL_EXISTS(int InvoiceID, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            // The key is InvoiceID and LineNumber only. The renumbering statement counts lines per
            // InvoiceID and PONO, so the same LineNumber can exist under two PONO values, and this
            // reader then returns both rows.
            SqlCommand Cmd = new SqlCommand(SQL_PurchaseOrderDTL_INVOICEID, con);
            Cmd.CommandTimeout = 900;
            Cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            Cmd.Parameters.Add("@LineNumber", System.Data.SqlDbType.Int);
            Cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            Cmd.Parameters["@LineNumber"].Value = LineNumber;
            SqlDataReader Dr;
            // SELECT * gives every FPurchaseOrderDTL column, so a caller that reads this reader by
            // ordinal depends on the table's physical column order.
            Dr = Cmd.ExecuteReader();
            return Dr;
        }

        /// <summary>
        /// PurchaseOrderMST判断某单号是否存在是否确定
        /// </summary>
        /// <param name="InvoiceID">InvoiceID</param>
        /// <returns></returns>
        public SqlDataReader PurchaseOrderMST_EXISTS(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            // Runs the same header query that PurchaseOrderMST_InvoiceID fills into a table, but
            // here the caller gets a live reader over it instead.
            SqlCommand Cmd = new SqlCommand(SQL_PurchaseOrderMST_INVOICEID, con);
            Cmd.CommandTimeout = 900;
            Cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            Cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            SqlDataReader Dr;
            Dr = Cmd.ExecuteReader();
            return Dr;
        }       
        
        #endregion
        #region 其它参数查询运算
        /// <summary>
        /// 采购人员载入未输入单
        /// </summary>
        /// <returns></returns>
        public DataTable PurchaseOrderMST_Select_Null()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adp = new SqlDataAdapter();
            // Takes its text from SQL_PurchaseOrderDTL_SELECT_NULL, which is a line layout rather
            // than a header one. The result is the empty sixteen-column grid whose rows
            // PurchaseOrderDTL_InvoiceID_Select supplies for a saved invoice.
            adp.SelectCommand = new SqlCommand(SQL_PurchaseOrderDTL_SELECT_NULL, con);
            adp.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }
        /// <summary>
        /// PurchaseOrderMST取得invoiceID
        /// </summary>
        /// <returns></returns>
        public int PurchaseOrderMST_GetInvoiceID()
        {
            // Stays 0 when the table is empty or MAX returns NULL, so the first invoice gets ID 1.
            int InvoiceID = 0;
            con.Close();
            con.ConnectionString =SQLHelper.connectionString();
            con.Open();
            // The next ID is MAX(InvoiceID)+1 read before any insert. Two callers reading at the
            // same moment get the same ID, so the header insert that follows is what settles which
            // one keeps it.
            SqlCommand cmd = new SqlCommand(SQL_PurchaseOrderMST_InvoiceID, con);
            cmd.CommandTimeout = 900;
            SqlDataReader Dr;
            // MAX returns a single row, so the loop body runs once, and its value replaces the
            // starting 0 only when it is not DBNull.
            Dr = cmd.ExecuteReader();
            while (Dr.Read())
            {
                // MAX over an empty table gives one row holding DBNull, whose ToString is empty,
                // so this check keeps InvoiceID at 0 in that case.
                if (!string.IsNullOrEmpty(Dr[0].ToString()))
                {
                    InvoiceID = Convert.ToInt32(Dr[0]);
                }
            }
            con.Close();
            cmd.Connection.Close();

            // Example: with a largest stored InvoiceID of 41, this returns 42.
            return (InvoiceID + 1);
        }
        /// <summary>
        /// PurchaseOrderMST取得InvoiceNO
        /// </summary>
        /// <returns></returns>
        public string PurchaseOrderMST_GetInvoiceNO(DateTime InputDate)
        {
            // Returns null only if the query yields no row. The number itself is formed by the
            // database function dbo.GetPurchaseInvoice from the input date, and this method reads
            // back whatever it returns.
            string InvoiceNO = null;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PurchaseOrderMST_InvoiceNO, con);

            cmd.CommandTimeout = 900;
            // The full DateTime, time of day included, goes to dbo.GetPurchaseInvoice, and which
            // part of it shapes the number is decided inside that function.
            cmd.Parameters.Add("@InputDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters["@InputDate"].Value = InputDate;
            SqlDataReader Dr;
            Dr = cmd.ExecuteReader();
            while (Dr.Read())
            {
                // If the function returns NULL, ToString on DBNull yields an empty string, so the
                // caller then receives "" rather than null.
                InvoiceNO = Dr[0].ToString();
            }

            con.Close();
            cmd.Connection.Close();
            return InvoiceNO;
        }
        #endregion
        #region 运算操作
        /// <summary>
        /// Lists twenty columns with no Remark, one fewer than SQL_PurchaseOrderInputMST_INSERT.
        /// InvoiceID is written exactly as supplied, so a new header's key is whatever ID the
        /// caller obtained beforehand, such as the MAX+1 value from PurchaseOrderMST_GetInvoiceID.
        /// </summary>
        string SQL_PurchaseOrderMST_INSERT = "INSERT INTO FPurchaseOrderMST(InvoiceID,InvoiceNO,Supplier,PaymentID,InputDate,InputUser,State,CurrencyID,ExplanationType,ExplanationName,TaxNum,TaxRate,ItemID,VoucherDate,InvoiceDate,CustomsDate,OtherDate,VoucherID,VoucherNO,Mode) VALUES(@InvoiceID,@InvoiceNO,@Supplier,@PaymentID,@InputDate,@InputUser,@State,@CurrencyID,@ExplanationType,@ExplanationName,@TaxNum,@TaxRate,@ItemID,@VoucherDate,@InvoiceDate,@CustomsDate,@OtherDate,@VoucherID,@VoucherNO,@Mode)";
        /// <summary>
        /// PurchaseOrderMST添加操作
        /// </summary>
        /// <param name="PurchaseOrderInfo"></param>
        public void PurchaseOrderMST_Operation(PurchaseOrderInfo PurchaseOrderInfo)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_PurchaseOrderMST_INSERT;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            // Every parameter is declared with an explicit SqlDbType, so SqlClient sends these
            // types instead of inferring one from each value. @Supplier is NVarChar 20 here and in
            // every other method of this class that binds it.
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@InvoiceNO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@PaymentID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@InputDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@InputUser", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@State", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@ExplanationType", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@ExplanationName", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@TaxNum", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@TaxRate", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@ItemID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@VoucherDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@InvoiceDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@CustomsDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@OtherDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@VoucherID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@VoucherNO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Mode", System.Data.SqlDbType.Int);
            
            // Values come straight from the PurchaseOrderInfo fields. A null string field leaves
            // its parameter without a value, and SqlClient then fails the command because that
            // parameter was not supplied. Sending SQL NULL needs DBNull.Value.
            cmd.Parameters["@InvoiceID"].Value = PurchaseOrderInfo.invoiceID;
            cmd.Parameters["@InvoiceNO"].Value = PurchaseOrderInfo.invoiceNO;
            cmd.Parameters["@Supplier"].Value = PurchaseOrderInfo.supplier;
            cmd.Parameters["@PaymentID"].Value = PurchaseOrderInfo.paymentID;
            cmd.Parameters["@InputDate"].Value = PurchaseOrderInfo.inputDate;
            cmd.Parameters["@InputUser"].Value = PurchaseOrderInfo.inputUser;
            cmd.Parameters["@State"].Value = PurchaseOrderInfo.state;
            cmd.Parameters["@CurrencyID"].Value = PurchaseOrderInfo.currencyID;
            cmd.Parameters["@ExplanationType"].Value = PurchaseOrderInfo.explanationType;
            cmd.Parameters["@ExplanationName"].Value = PurchaseOrderInfo.explanationName;
            cmd.Parameters["@TaxNum"].Value = PurchaseOrderInfo.taxNum;
            cmd.Parameters["@TaxRate"].Value = PurchaseOrderInfo.taxRate;
            cmd.Parameters["@ItemID"].Value = PurchaseOrderInfo.itemID;
            cmd.Parameters["@VoucherDate"].Value = PurchaseOrderInfo.voucherDate;
            cmd.Parameters["@InvoiceDate"].Value = PurchaseOrderInfo.invoiceDate;
            cmd.Parameters["@CustomsDate"].Value = PurchaseOrderInfo.customsDate;
            cmd.Parameters["@OtherDate"].Value = PurchaseOrderInfo.otherDate;
            cmd.Parameters["@VoucherID"].Value = PurchaseOrderInfo.voucherID;
            cmd.Parameters["@VoucherNO"].Value = PurchaseOrderInfo.voucherNO;
            cmd.Parameters["@Mode"].Value = PurchaseOrderInfo.mode;

            // A constraint violation, or a value the column cannot hold, raises SqlException here,
            // and it is not caught. No transaction is used, so each call commits on its own, and a
            // header saved here stays saved whatever later line calls do.
            cmd.ExecuteNonQuery();

        }
        /// <summary>
        /// Removes only the header row. Lines in FPurchaseOrderDTL under this InvoiceID are not
        /// touched here; the separate line delete methods remove them.
        /// </summary>
        string SQL_PurchaseOrderMST_DELETE = "DELETE FROM FPurchaseOrderMST WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// PurchaseOrder清除操作
        /// </summary>
        public void PurchaseOrderMST_DELETE(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_PurchaseOrderMST_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Same text as SQL_PurchaseOrderInputDTL_INSERT. This copy is bound by
        /// PurchaseOrderDTL_Operation, which takes no Mode and always inserts.
        /// </summary>
        string SQL_PurchaseOrderDTL_INSERT = "INSERT INTO FPurchaseOrderDTL(InvoiceID,PONO,LineNumber,ItemNumber,ItemName,ItemDate,BalanceQty,Quantity,Price,Amount,AmountCurrency,BalanceAmount,BalanceAmountCurrency,ShipTaxRate,ShipAmountCurrency,PODate) VALUES(@InvoiceID,@PONO,@LineNumber,@ItemNumber,@ItemName,@ItemDate,@BalanceQty,@Quantity,@Price,@Amount,@AmountCurrency,@BalanceAmount,@BalanceAmountCurrency,@ShipTaxRate,@ShipAmountCurrency,@PODate)";
        /// <summary>
        /// PurchaseOrderDTL添加操作
        /// </summary>
        /// <param name="PurchaseOrderDetailInfo"></param>
        public void PurchaseOrderDTL_Operation(PurchaseOrderDetailInfo PurchaseOrderDetailInfo)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_PurchaseOrderDTL_INSERT;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            // All sixteen placeholders are declared. PODate is declared seventh although it is the
            // last column in the insert, and the order does not matter because binding is by name.
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@PONO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@LineNumber", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@ItemNumber", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@ItemName", System.Data.SqlDbType.NVarChar, 100);
            cmd.Parameters.Add("@ItemDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@PODate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@BalanceQty", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@Quantity", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@Price", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@Amount", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@AmountCurrency", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@BalanceAmount", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@BalanceAmountCurrency", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@ShipTaxRate", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@ShipAmountCurrency", System.Data.SqlDbType.Decimal);
            
            // No arithmetic happens here. Amount, AmountCurrency and both balance amounts are
            // stored exactly as the detail object holds them, so they have to be computed before
            // this call.
            cmd.Parameters["@InvoiceID"].Value = PurchaseOrderDetailInfo.invoiceID;
            cmd.Parameters["@PONO"].Value = PurchaseOrderDetailInfo.poNO;
            cmd.Parameters["@LineNumber"].Value = PurchaseOrderDetailInfo.lineNumber;
            cmd.Parameters["@ItemNumber"].Value = PurchaseOrderDetailInfo.itemNumber;
            cmd.Parameters["@ItemName"].Value = PurchaseOrderDetailInfo.itemName;
            cmd.Parameters["@ItemDate"].Value = PurchaseOrderDetailInfo.itemDate;
            cmd.Parameters["@PODate"].Value = PurchaseOrderDetailInfo.poDate;
            cmd.Parameters["@BalanceQty"].Value = PurchaseOrderDetailInfo.balanceQty;
            cmd.Parameters["@Quantity"].Value = PurchaseOrderDetailInfo.quantity;
            cmd.Parameters["@Price"].Value = PurchaseOrderDetailInfo.price;
            cmd.Parameters["@Amount"].Value = PurchaseOrderDetailInfo.amount;
            cmd.Parameters["@AmountCurrency"].Value = PurchaseOrderDetailInfo.amountCurrency;
            cmd.Parameters["@BalanceAmount"].Value = PurchaseOrderDetailInfo.balanceamount;
            cmd.Parameters["@BalanceAmountCurrency"].Value = PurchaseOrderDetailInfo.balanceamountCurrency;
            cmd.Parameters["@ShipTaxRate"].Value = PurchaseOrderDetailInfo.shipTaxRate;
            cmd.Parameters["@ShipAmountCurrency"].Value = PurchaseOrderDetailInfo.shipamountCurrency;
            
            cmd.ExecuteNonQuery();

        }
        /// <summary>
        /// The key is InvoiceID and LineNumber without PONO. It removes every line of the invoice
        /// that carries that number, whatever its PONO, and leaves the remaining line numbers as
        /// they are.
        /// </summary>
        string SQL_PurchaseOrderDTL_DELETE = "DELETE FROM FPurchaseOrderDTL WHERE InvoiceID=@InvoiceID AND LineNumber=@LineNumber";
        /// <summary>
        /// PurchaseOrderDTL清除操作
        /// </summary>
        public void PurchaseOrderDTL_DELETE(int InvoiceID, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_PurchaseOrderDTL_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", System.Data.SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.Parameters["@LineNumber"].Value = LineNumber;            
            cmd.ExecuteNonQuery();
        }
        #endregion
        #region 报表SQL语句
        string SQL_PurchaseOrderDTL_INVOICEID = "SELECT * FROM FPurchaseOrderDTL WHERE InvoiceID=@InvoiceID AND LineNumber=@LineNumber";
        /// <summary>
        /// Lines already saved on the invoice come back with isCheck set to true, while lines
        /// freshly loaded from open orders start with isCheck set to 0.
        /// </summary>
        string SQL_PurchaseOrderDTL_SELECT = "SELECT CAST(1 AS BIT) AS isCheck,State,PONO,PODate,ItemDate AS ShipDate,LineNumber,ItemNumber,ItemName, Quantity,BalanceQty AS Buy_Quantity,Price,Amount,ShipTaxRate,ShipAmountCurrency,AmountCurrency,POID FROM V_PurchaseOrder WHERE InvoiceID=@InvoiceID"; 
        /// <summary>
        /// Shared by PurchaseOrderMST_InvoiceID and PurchaseOrderMST_EXISTS. SELECT * returns every
        /// header column, including the Checker and Approver values written by the two state
        /// updates.
        /// </summary>
        string SQL_PurchaseOrderMST_INVOICEID = "SELECT * FROM FPurchaseOrderMST WHERE InvoiceID=@InvoiceID";

        /// <summary>
        /// Invoice numbers are generated server side from the input date, so the date passed in
        /// decides the number series that is used.
        /// </summary>
        string SQL_PurchaseOrderMST_InvoiceNO = "SELECT dbo.GetPurchaseInvoice(@InputDate) AS InvoiceNO";
        /// <summary>
        /// MAX over the whole header table. Callers add 1 to get a new InvoiceID (see
        /// PurchaseOrderMST_GetInvoiceID).
        /// </summary>
        string SQL_PurchaseOrderMST_InvoiceID = "SELECT MAX(InvoiceID) AS InvoiceID FROM FPurchaseOrderMST";
        /// <summary>
        /// Both the check and the approval statement overwrite State, so the stored value is the
        /// one from whichever of them ran last.
        /// </summary>
        string SQL_PurchaseOrderMST_Check = "UPDATE FPurchaseOrderMST SET Checker=@Checker,State=@State WHERE InvoiceID=@InvoiceID";
        string SQL_PurchaseOrderMST_Approver = "UPDATE FPurchaseOrderMST SET Approver=@Approver,State=@State WHERE InvoiceID=@InvoiceID";

        /// <summary>
        /// Only order lines with a balance left for the given supplier and currency are loaded.
        /// Quantity, Amount and AmountCurrency start at 0.0 so they can be entered, and Balance is
        /// copied into POBalance so the original value can be kept.
        /// </summary>
        string SQL_PurchaseOrder_Load = "SELECT 0 AS isCheck,PONO,LineNumber,ItemNumber,ItemName,CAST(ItemDate AS DATETIME) AS ItemDate,Price,(Quantity)AS POQuantity,Balance AS POBalance,0.0 AS Quantity,Balance,0.0 AS Amount,0.0 AS AmountCurrency,POID FROM V_Purchase WHERE Supplier=@Supplier AND CurrencyID=@CurrencyID AND Balance<>0";
        /// <summary>
        /// Selects a constant for each matching header, so the value read is always 1 and only the
        /// presence of a row carries meaning.
        /// </summary>
        string SQL_PurchaseOrder_InvoiceNO = "SELECT 1 FROM FPurchaseOrderMST WHERE InvoiceNO=@InvoiceNO";
        /// <summary>
        /// Returns columns only, never rows (WHERE 1=2).
        /// </summary>
        string SQL_PurchaseOrderInput_SELECT_NULL = "SELECT PONO,PODate,ShipDate,LineNumber,ItemNumber,ItemName, Quantity,Balance AS Buy_Quantity,Price,Amount,AmountCurrency,POID FROM V_Purchase WHERE 1=2";
        #endregion
        #region 采购人员运算结句

        /// <summary>
        /// Chosen when Mode is 1 in PurchaseOrderInputMST_Operation. It adds Remark to the twenty
        /// columns of SQL_PurchaseOrderMST_INSERT.
        /// </summary>
        string SQL_PurchaseOrderInputMST_INSERT = "INSERT INTO FPurchaseOrderMST(InvoiceID,InvoiceNO,Supplier,PaymentID,InputDate,InputUser,State,CurrencyID,ExplanationType,ExplanationName,TaxNum,TaxRate,ItemID,VoucherDate,InvoiceDate,CustomsDate,OtherDate,VoucherID,VoucherNO,Mode,Remark) VALUES(@InvoiceID,@InvoiceNO,@Supplier,@PaymentID,@InputDate,@InputUser,@State,@CurrencyID,@ExplanationType,@ExplanationName,@TaxNum,@TaxRate,@ItemID,@VoucherDate,@InvoiceDate,@CustomsDate,@OtherDate,@VoucherID,@VoucherNO,@Mode,@Remark)";

        /// <summary>
        /// Sets every header column except InvoiceID, which serves only as the WHERE key. An update
        /// can therefore change InvoiceNO but never the ID itself.
        /// </summary>
        string SQL_PurchaseOrderInputMST_UPDATE = "UPDATE FPurchaseOrderMST SET InvoiceNO=@InvoiceNO,Supplier=@Supplier,PaymentID=@PaymentID,InputDate=@InputDate,InputUser=@InputUser,State=@State, CurrencyID=@CurrencyID,ExplanationType=@ExplanationType,ExplanationName=@ExplanationName,TaxNum=@TaxNum,TaxRate=@TaxRate,ItemID=@ItemID,VoucherDate=@VoucherDate,InvoiceDate=@InvoiceDate,CustomsDate=@CustomsDate,OtherDate=@OtherDate,VoucherID=@VoucherID,VoucherNO=@VoucherNO,Mode=@Mode,Remark=@Remark WHERE InvoiceID=@InvoiceID";

        string SQL_PurchaseOrderInputDTL_INSERT = "INSERT INTO FPurchaseOrderDTL(InvoiceID,PONO,LineNumber,ItemNumber,ItemName,ItemDate,BalanceQty,Quantity,Price,Amount,AmountCurrency,BalanceAmount,BalanceAmountCurrency,ShipTaxRate,ShipAmountCurrency,PODate) VALUES(@InvoiceID,@PONO,@LineNumber,@ItemNumber,@ItemName,@ItemDate,@BalanceQty,@Quantity,@Price,@Amount,@AmountCurrency,@BalanceAmount,@BalanceAmountCurrency,@ShipTaxRate,@ShipAmountCurrency,@PODate)";

        /// <summary>
        /// InvoiceID, PONO and LineNumber together address one line.
        /// SQL_PurchaseOrderInputDTL_EXISTS and SQL_PurchaseOrderInputDTL_DELETE use the same
        /// three-part key, so all three statements agree on which line is meant.
        /// </summary>
        string SQL_PurchaseOrderInputDTL_UPDATE = " UPDATE FPurchaseOrderDTL SET ItemNumber=@ItemNumber,ItemName=@ItemName,ItemDate=@ItemDate,BalanceQty=@BalanceQty,Quantity=@Quantity,Price=@Price,Amount=@Amount,AmountCurrency=@AmountCurrency,BalanceAmount=@BalanceAmount, BalanceAmountCurrency=@BalanceAmountCurrency,ShipTaxRate=@ShipTaxRate,ShipAmountCurrency=@ShipAmountCurrency,PODate=@PODate  WHERE InvoiceID=@InvoiceID AND PONO=@PONO AND LineNumber=@LineNumber";
        string SQL_PurchaseOrderInputDTL_EXISTS = "SELECT 1 FROM FPurchaseOrderDTL WHERE InvoiceID=@InvoiceID AND PONO=@PONO AND LineNumber=@LineNumber";
        string SQL_PurchaseOrderInputDTL_DELETE = "DELETE FROM FPurchaseOrderDTL WHERE InvoiceID=@InvoiceID AND PONO=@PONO AND LineNumber=@LineNumber";
        /// <summary>
        /// Closes the gap left by a deleted line: every later line of the same invoice and PONO
        /// moves down by one. Example: after line 3 of lines 1 to 5 is deleted, lines 4 and 5
        /// become 3 and 4. This must run after the delete, or the shifted line 4 would take the
        /// number 3 that is still in use.
        /// </summary>
        string SQL_PurchaseOrderInputDTL_LineNumber = "UPDATE FPurchaseOrderDTL SET LineNumber=LineNumber-1 WHERE InvoiceID=@InvoiceID AND PONO=@PONO AND LineNumber>@LineNumber";
        /// <summary>
        /// POID is always 0 here because these lines are read from the detail table, not from the
        /// order view.
        /// </summary>
        string SQL_PurchaseOrderInputDTL_SELECT = "SELECT PONO,PODate,ShipDate=ItemDate,LineNumber,ItemNumber,ItemName, Quantity,BalanceQty AS Buy_Quantity,Price,Amount,AmountCurrency,POID=0 FROM FPurchaseOrderDTL WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// 请购进销单查询
        /// </summary>
        /// <param name="InvoiceNO"></param>
        /// <param name="Supplier"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="State"></param>
        /// <param name="Mode"></param>
        /// <param name="POMode"></param>
        /// <returns></returns>   
        public DataTable PurchaseOrderMST_Query(string InvoiceNO, string Supplier, DateTime BeginDate, DateTime EndDate, int State, int Mode, int POMode)
        {
            string strSQL = "";
            // The connection is not opened here. SqlDataAdapter.Fill opens a closed connection for
            // the fill and closes it again afterwards.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            SqlCommand cmd = new SqlCommand();          
            if (Mode == 0)
            {
                // POMode is an int, so only digits join the text; with POMode 2 the clause reads
                // Mode=2. Mode 0 filters on InputDate and Mode 1 on VoucherDate. BETWEEN includes
                // both ends, so an EndDate at midnight leaves out records from later that same
                // day.
                strSQL = "SELECT DISTINCT InvoiceID, InvoiceNO,Supplier,State,InputDate FROM V_PurchaseOrder WHERE Mode=" + POMode + " AND  InputDate Between @BeginDate AND @EndDate";
            }
            else if (Mode == 1)
            {
                strSQL = "SELECT DISTINCT InvoiceID, InvoiceNO,Supplier,State,InputDate FROM V_PurchaseOrder WHERE Mode=" + POMode + " AND VoucherDate Between @BeginDate AND @EndDate";
            }
            // Empty InvoiceNO or Supplier means that filter is skipped. A null argument throws on
            // .Length, so callers pass "" to mean "no filter".
            if (InvoiceNO.Length != 0) { strSQL = strSQL + " AND InvoiceNO Like '%' + @InvoiceNO + '%'"; }            
            // InvoiceNO above matches as a substring through LIKE with wildcards on both sides, so
            // 12 finds both A0123 and B9120. Supplier, by contrast, must match exactly.
            if (Supplier.Length != 0) { strSQL = strSQL + " AND Supplier=@Supplier"; }
            // State 0 means all states.
            if (State != 0) { strSQL = strSQL + " AND State=" + State; }
            // DISTINCT is used because the view repeats header columns on each detail line, so
            // each invoice appears once.
            strSQL += " ORDER BY InvoiceID ASC";
           
            SqlDataAdapter adp = new SqlDataAdapter();
            adp.SelectCommand = new SqlCommand(strSQL, con);
            adp.SelectCommand.CommandTimeout = 900;
            // All four parameters are declared even when the text leaves out InvoiceNO or
            // Supplier, and the server accepts declared parameters that the query never
            // references.
            adp.SelectCommand.Parameters.Add("@BeginDate", System.Data.SqlDbType.DateTime);
            adp.SelectCommand.Parameters.Add("@EndDate", System.Data.SqlDbType.DateTime);
            adp.SelectCommand.Parameters.Add("@InvoiceNO", System.Data.SqlDbType.NVarChar, 50);
            adp.SelectCommand.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
            adp.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
            adp.SelectCommand.Parameters["@EndDate"].Value = EndDate;
            adp.SelectCommand.Parameters["@InvoiceNO"].Value = InvoiceNO;
            adp.SelectCommand.Parameters["@Supplier"].Value = Supplier;
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }
        /// <summary>
        ///PO查询 
        /// </summary>
        /// <returns></returns>
        public DataTable PO_Query(string InvoiceNO1, string InvoiceNO2, string Supplier, DateTime BeginDate, DateTime EndDate, int Checker)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            SqlCommand cmd = new SqlCommand();          
            // ReturnAmount is SumAmount minus Balance, with 0 when either is NULL. Example:
            // SumAmount 1000 and Balance 250 give ReturnAmount 750.
            string strCmd = "SELECT InvoiceNO,Supplier AS SupplierCode,Supplier,InputDate,PlanDate,CurrencyID,SumAmount,ReturnAmount=ISNULL((SumAmount-Balance),0),Balance FROM FPurchaseOrderMST WHERE PlanDate Between @BeginDate AND @EndDate";
            // A single bound is exclusive and two bounds are inclusive. InvoiceNO1 P100 alone
            // leaves P100 out, while P100 to P200 keeps both ends. The comparison is on strings,
            // so P9 sorts after P10.
            if ((InvoiceNO1.Length != 0) && (InvoiceNO2.Length == 0))
            {
                strCmd = strCmd + " AND InvoiceNO > @InvoiceNO1";
            }
            else if ((InvoiceNO1.Length == 0) && (InvoiceNO2.Length != 0))
            {
                strCmd = strCmd + " AND InvoiceNO < @InvoiceNO2";
            }
            else if ((InvoiceNO1.Length != 0) && (InvoiceNO2.Length != 0))
            {
                strCmd = strCmd + "  AND InvoiceNO BETWEEN  @InvoiceNO1 AND @InvoiceNO2";
            }
            
            if (Supplier.Length != 0)
            {
                strCmd = strCmd + " AND Supplier=@Supplier";
            }
            // Checker 1 keeps headers with a zero Balance and Checker 2 those with a positive
            // Balance. Any other value applies no balance filter, and only that case returns
            // headers whose Balance is NULL.
            if (Checker == 1)
            {
                strCmd += " AND Balance=0";
            }
            else if (Checker == 2)
            {
                strCmd += " AND Balance>0";
            }

            strCmd += " ORDER BY InvoiceNO ASC";
            
            SqlDataAdapter adp = new SqlDataAdapter();
             adp.SelectCommand =new SqlCommand(strCmd,con);
             adp.SelectCommand.CommandTimeout = 900;
             adp.SelectCommand.Parameters.Add("@BeginDate", System.Data.SqlDbType.DateTime);
             adp.SelectCommand.Parameters.Add("@EndDate", System.Data.SqlDbType.DateTime);
             adp.SelectCommand.Parameters.Add("@InvoiceNO1", System.Data.SqlDbType.NVarChar, 50);
             adp.SelectCommand.Parameters.Add("@InvoiceNO2", System.Data.SqlDbType.NVarChar, 50);
             adp.SelectCommand.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
             adp.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
             adp.SelectCommand.Parameters["@EndDate"].Value = EndDate;
             adp.SelectCommand.Parameters["@InvoiceNO1"].Value = InvoiceNO1;
             adp.SelectCommand.Parameters["@InvoiceNO2"].Value = InvoiceNO2;
             adp.SelectCommand.Parameters["@Supplier"].Value = Supplier;
             DataTable dt = new DataTable();
             adp.Fill(dt);
             return dt;
        }
        /// <summary>
        ///采购未完交货查询 
        /// </summary>
        /// <returns></returns>
        public DataTable PO_Ship_Query(string Supplier, DateTime BeginDate, DateTime EndDate, int CurrencyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            // The total row below writes InvoiceNO, ShipQty, ShipAmount, POQty and POAmount by
            // name, so sp_POshipment must return all five columns. A missing column makes the
            // DataRow indexer throw ArgumentException.
            SqlCommand cmd = new SqlCommand("sp_POshipment", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@BeginDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@CurrencyID", System.Data.SqlDbType.Int);
            cmd.Parameters["@Supplier"].Value = Supplier;
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            // The adapter uses cmd as its SelectCommand, and because con is already open, Fill
            // leaves it open afterwards.
            SqlDataAdapter adp = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            DataRow dr;
            // NewRow creates a detached row with the table's columns. It joins the table only at
            // Rows.Add, after the sums are taken, so the total never counts itself.
            dr = dt.NewRow();
            // TOTAL is read from the assembly's resources, so the label text is whatever the
            // resource file supplies for the current UI culture.
            dr["InvoiceNO"] = AccDAL.Properties.Resources.TOTAL.ToString();
            // Compute ignores DBNull values. With no rows it returns DBNull, so on an empty result
            // the total row carries empty sums.
            dr["ShipQty"] = dt.Compute("SUM(ShipQty)", "1=1");
            dr["ShipAmount"] = dt.Compute("SUM(ShipAmount)", "1=1");
            dr["POQty"] = dt.Compute("SUM(POQty)", "1=1");
            dr["POAmount"] = dt.Compute("SUM(POAmount)", "1=1");
            dt.Rows.Add(dr);
            return dt;
        }
        /// <summary>
        ///采购明细查询 
        /// </summary>
        /// <returns></returns>
        public DataTable PO_MainQuery(string Supplier, DateTime BeginDate, DateTime EndDate,int CurrencyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            // Follows the pattern of PO_Ship_Query with sp_PurchaseOrder. The procedure's result
            // must contain ItemName, Amount, AmountCurrency, SumAmount and SumAmountCurrency for
            // the total row to be filled.
            SqlCommand cmd = new SqlCommand("sp_PurchaseOrder", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@BeginDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@CurrencyID", System.Data.SqlDbType.Int);
            cmd.Parameters["@Supplier"].Value = Supplier;
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            SqlDataAdapter adp = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            DataRow dr;
            dr = dt.NewRow();
            // Here the label goes in ItemName, not InvoiceNO. Display code that picks out the
            // total row has to look in this column for this query.
            dr["ItemName"] = AccDAL.Properties.Resources.TOTAL;
            dr["Amount"] = dt.Compute("SUM(Amount)", "1=1");
            dr["AmountCurrency"] = dt.Compute("SUM(AmountCurrency)", "1=1");
            dr["SumAmount"] = dt.Compute("SUM(SumAmount)", "1=1");
            dr["SumAmountCurrency"] = dt.Compute("SUM(SumAmountCurrency)", "1=1");
            dt.Rows.Add(dr);
            return dt;
        }      
        /// <summary>
        /// 载入采购订单
        /// </summary>
        /// <returns></returns> 
        public DataTable PO_Load_PO_Invoice(string Supplier, int CurrencyID, DateTime ShipDate, int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            // sp_Load_PO_Invoice receives the supplier, currency, ship date and company. No total
            // row is appended, so the table holds only the rows the procedure returns.
            SqlCommand cmd = new SqlCommand("sp_Load_PO_Invoice", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CurrencyID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@ShipDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@CompanyID", System.Data.SqlDbType.Int);
            cmd.Parameters["@Supplier"].Value = Supplier;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@ShipDate"].Value = ShipDate;
            cmd.Parameters["@CompanyID"].Value=CompanyID;
            SqlDataAdapter adp = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            adp.Fill(dt);
            return dt;
        }  
        #region POreturn
        /// <summary>
        /// 应付系统查询
        /// </summary>
        /// <returns></returns>
        public DataTable POReturnDetail_Query(string Supplier,  int CurrencyID, DateTime OperationDate, int LanguageID, int Check)
        {           
             con.Close();
             con.ConnectionString =SQLHelper.connectionString();
             con.Open();
             // Only OperationDate and LanguageID reach sp_Account_Payable. Supplier, CurrencyID
             // and Check are applied afterwards in memory with DataTable.Select, so the procedure
             // returns every row for the date and the narrowing happens on the client.
             SqlCommand cmd = new SqlCommand("sp_Account_Payable", con);
             cmd.CommandType = CommandType.StoredProcedure;
             cmd.CommandTimeout = 900;            
             cmd.Parameters.Add("@OperationDate", System.Data.SqlDbType.DateTime);
             cmd.Parameters.Add("@LanguageID", System.Data.SqlDbType.Int);            
             cmd.Parameters["@OperationDate"].Value = OperationDate;
             cmd.Parameters["@LanguageID"].Value = LanguageID;
             SqlDataAdapter adp = new SqlDataAdapter(cmd);
             DataTable dt = new DataTable();
             adp.Fill(dt);
             // Starting with 1=1 lets each optional condition simply begin with AND. Rows whose
             // BalanceAmount is 0 are dropped in every case, whatever the other arguments are.
             string strSelect = "1=1 AND BalanceAmount<>0";
             if (Supplier.Length != 0)
             {
                 // A single quote is doubled so the supplier code stays a valid string literal in
                 // the Select filter expression. For example, O'Neil becomes 'O''Neil'.
                 strSelect = strSelect + " AND SupplierID='" + Supplier.Replace("'", "''") + "'";
             }            
             if (CurrencyID != 0)
             {
                 // CurrencyID 0 means all currencies.
                 strSelect = strSelect + " AND Currency=" + CurrencyID + "";
             }          
             // Check 1 keeps State 5 or 7 and Check 2 keeps State 6 or 8. Any other value keeps
             // every state.
             if (Check == 1)
             {
                 strSelect += " AND (State=5 OR State=7)";
             }
             else if (Check == 2)
             {
                 strSelect += " AND (State=6 OR State=8)";
             }
             DataRow[] dr;
             dr = dt.Select(strSelect);
             DataTable dt1;
             // Clone copies the schema without any rows, so dt1 holds only the filtered rows and
             // the total row.
             dt1 = dt.Clone();
             int LineID = 1;
             // LineID is renumbered 1, 2, 3 and so on over the filtered rows, in the order Select
             // returns them, so the numbers have no gaps after filtering. The edit is made on the
             // source row before ImportRow copies it, which means the unfiltered table is changed
             // as well.
             foreach (DataRow row in dr)
             {
                 row.BeginEdit();
                 row["LineID"] = LineID;
                 row.EndEdit();
                 dt1.ImportRow(row);
                 LineID++;
             }
             // The total sums only the filtered rows. The ageing buckets are added up column by
             // column, and the total row takes its LineID from the column default.
             DataRow drC;
             drC = dt1.NewRow();
             drC["InvoiceNO"] = AccDAL.Properties.Resources.TOTAL.ToString();
             drC["Amount"] =dt1.Compute("SUM(Amount)", "1=1");
             drC["AmountCurrency"] = dt1.Compute("SUM(AmountCurrency)", "1=1");
             drC["ReturnAmount"] = dt1.Compute("SUM(ReturnAmount)", "1=1");
             drC["ReturnAmountCurrency"] = dt1.Compute("SUM(ReturnAmountCurrency)", "1=1");
             drC["BalanceAmount"] =dt1.Compute("SUM(BalanceAmount)", "1=1");
             drC["BalanceAmountCurrency"] = dt1.Compute("SUM(BalanceAmountCurrency)", "1=1");
             // The month columns come in pairs suffixed 1 and 2, from CurrencyMonth through
             // LastMonth, and both members of each pair are summed. Each named column must exist
             // in the procedure's result, or the indexer throws.
             drC["CurrencyMonth1"] = dt1.Compute("SUM(CurrencyMonth1)", "1=1");
             drC["CurrencyMonth2"] = dt1.Compute("SUM(CurrencyMonth2)", "1=1");
             drC["OneMonth1"] = dt1.Compute("SUM(OneMonth1)", "1=1");
             drC["OneMonth2"] = dt1.Compute("SUM(OneMonth2)", "1=1");
             drC["TwoMonth1"] = dt1.Compute("SUM(TwoMonth1)", "1=1");
             drC["TwoMonth2"] = dt1.Compute("SUM(TwoMonth2)", "1=1");
             drC["ThreeMonth1"] = dt1.Compute("SUM(ThreeMonth1)", "1=1");
             drC["ThreeMonth2"] = dt1.Compute("SUM(ThreeMonth2)", "1=1");
             drC["FourMonth1"] = dt1.Compute("SUM(FourMonth1)", "1=1");
             drC["FourMonth2"] = dt1.Compute("SUM(FourMonth2)", "1=1");
             drC["FiveMonth1"] = dt1.Compute("SUM(FiveMonth1)", "1=1");
             drC["FiveMonth2"] = dt1.Compute("SUM(FiveMonth2)", "1=1");
             drC["SixMonth1"] = dt1.Compute("SUM(SixMonth1)", "1=1");
             drC["SixMonth2"] = dt1.Compute("SUM(SixMonth2)", "1=1");
             drC["LastMonth1"] = dt1.Compute("SUM(LastMonth1)", "1=1");
             drC["LastMonth2"] = dt1.Compute("SUM(LastMonth2)", "1=1");
            
             dt1.Rows.Add(drC);
             return dt1;
        }
        #endregion
        /// <summary>
        /// PurchaseOrderMST添加操作
        /// </summary>
        /// <param name="PurchaseOrderInfo"></param>
        public void PurchaseOrderInputMST_Operation(PurchaseOrderInfo PurchaseOrderInfo,int Mode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            // Both statements bind the same parameter set, so the parameter list below has to
            // cover every name used in either the INSERT or the UPDATE text.
            if (Mode == 1)
            {
                // Mode 1 inserts a new header under the caller's InvoiceID. Any other value, 0
                // included, updates the header that already has that InvoiceID.
                cmd.CommandText = SQL_PurchaseOrderInputMST_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_PurchaseOrderInputMST_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@InvoiceNO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Supplier", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@PaymentID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@InputDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@InputUser", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@State", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@ExplanationType", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@ExplanationName", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@TaxNum", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@TaxRate", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@ItemID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@VoucherDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@InvoiceDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@CustomsDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@OtherDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@VoucherID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@VoucherNO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Mode", System.Data.SqlDbType.Int);
            // Remark is declared NVarChar(200), and SqlClient truncates a longer input value to
            // 200 characters when sending it.
            cmd.Parameters.Add("@Remark", System.Data.SqlDbType.NVarChar, 200);

            cmd.Parameters["@InvoiceID"].Value = PurchaseOrderInfo.invoiceID;
            cmd.Parameters["@InvoiceNO"].Value = PurchaseOrderInfo.invoiceNO;
            cmd.Parameters["@Supplier"].Value = PurchaseOrderInfo.supplier;
            cmd.Parameters["@PaymentID"].Value = PurchaseOrderInfo.paymentID;
            cmd.Parameters["@InputDate"].Value = PurchaseOrderInfo.inputDate;
            cmd.Parameters["@InputUser"].Value = PurchaseOrderInfo.inputUser;
            cmd.Parameters["@State"].Value = PurchaseOrderInfo.state;
            cmd.Parameters["@CurrencyID"].Value = PurchaseOrderInfo.currencyID;
            cmd.Parameters["@ExplanationType"].Value = PurchaseOrderInfo.explanationType;
            cmd.Parameters["@ExplanationName"].Value = PurchaseOrderInfo.explanationName;
            cmd.Parameters["@TaxNum"].Value = PurchaseOrderInfo.taxNum;
            cmd.Parameters["@TaxRate"].Value = PurchaseOrderInfo.taxRate;
            cmd.Parameters["@ItemID"].Value = PurchaseOrderInfo.itemID;
            cmd.Parameters["@VoucherDate"].Value = PurchaseOrderInfo.voucherDate;
            cmd.Parameters["@InvoiceDate"].Value = PurchaseOrderInfo.invoiceDate;
            cmd.Parameters["@CustomsDate"].Value = PurchaseOrderInfo.customsDate;
            cmd.Parameters["@OtherDate"].Value = PurchaseOrderInfo.otherDate;
            cmd.Parameters["@VoucherID"].Value = PurchaseOrderInfo.voucherID;
            cmd.Parameters["@VoucherNO"].Value = PurchaseOrderInfo.voucherNO;
            // @Mode is the header column value from the info object. It is unrelated to the
            // method's Mode argument, which only picked insert or update.
            cmd.Parameters["@Mode"].Value = PurchaseOrderInfo.mode;
            cmd.Parameters["@Remark"].Value = PurchaseOrderInfo.remark;
            
            cmd.ExecuteNonQuery();

        }
        /// <summary>
        /// PurchaseOrderDTL添加操作
        /// </summary>
        /// <param name="PurchaseOrderDetailInfo"></param>
        public void PurchaseOrderInputDTL_Operation(PurchaseOrderDetailInfo PurchaseOrderDetailInfo,int Mode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            // On update, InvoiceID, PONO and LineNumber act only as the key. To move a line to
            // another number, use delete and renumber, not this method.
            if (Mode == 1)
            {
                // Mode 1 inserts and any other value updates; an update that matches no line
                // changes nothing and raises no error. PurchaseOrderInput_EXISTS tests the same
                // three-part key and returns 1 or 0, which fits this choice.
                cmd.CommandText = SQL_PurchaseOrderInputDTL_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_PurchaseOrderInputDTL_UPDATE;
            }
            
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@PONO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@LineNumber", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@ItemNumber", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@ItemName", System.Data.SqlDbType.NVarChar, 100);
            cmd.Parameters.Add("@ItemDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@BalanceQty", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@Quantity", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@Price", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@Amount", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@AmountCurrency", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@BalanceAmount", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@BalanceAmountCurrency", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@ShipTaxRate", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@ShipAmountCurrency", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@PODate", System.Data.SqlDbType.DateTime);
            cmd.Parameters["@InvoiceID"].Value = PurchaseOrderDetailInfo.invoiceID;
            cmd.Parameters["@PONO"].Value = PurchaseOrderDetailInfo.poNO;
            cmd.Parameters["@LineNumber"].Value = PurchaseOrderDetailInfo.lineNumber;
            cmd.Parameters["@ItemNumber"].Value = PurchaseOrderDetailInfo.itemNumber;
            cmd.Parameters["@ItemName"].Value = PurchaseOrderDetailInfo.itemName;
            cmd.Parameters["@ItemDate"].Value = PurchaseOrderDetailInfo.itemDate;
            cmd.Parameters["@BalanceQty"].Value = PurchaseOrderDetailInfo.balanceQty;
            cmd.Parameters["@Quantity"].Value = PurchaseOrderDetailInfo.quantity;
            cmd.Parameters["@Price"].Value = PurchaseOrderDetailInfo.price;
            cmd.Parameters["@Amount"].Value = PurchaseOrderDetailInfo.amount;
            cmd.Parameters["@AmountCurrency"].Value = PurchaseOrderDetailInfo.amountCurrency;
            cmd.Parameters["@BalanceAmount"].Value = PurchaseOrderDetailInfo.balanceamount;
            cmd.Parameters["@BalanceAmountCurrency"].Value = PurchaseOrderDetailInfo.balanceamountCurrency;
            cmd.Parameters["@ShipTaxRate"].Value = PurchaseOrderDetailInfo.shipTaxRate;
            cmd.Parameters["@ShipAmountCurrency"].Value = PurchaseOrderDetailInfo.shipamountCurrency;
            cmd.Parameters["@PODate"].Value = PurchaseOrderDetailInfo.poDate;           
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// PurchaseOrderInput判断某品号是否存在
        /// </summary>
        /// <param name="InvoiceID">InvoiceID</param>
        /// <param name="PONO">PONO</param>
        /// <param name="LineNumber">LineNumber</param>
        /// <returns></returns>
        public int  PurchaseOrderInput_EXISTS(int InvoiceID,string PONO,int LineNumber)
        {
            int Checker = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand Cmd = new SqlCommand(SQL_PurchaseOrderInputDTL_EXISTS, con);
            Cmd.CommandTimeout = 900;
            Cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            Cmd.Parameters.Add("@PONO", System.Data.SqlDbType.NVarChar, 50);
            Cmd.Parameters.Add("@LineNumber", System.Data.SqlDbType.Int);
            Cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            Cmd.Parameters["@PONO"].Value = PONO;
            Cmd.Parameters["@LineNumber"].Value = LineNumber;
            // A failed query reads the same as "line not found", so a caller that inserts on 0 may
            // go on to attempt an insert after an error.
            try
            {
                // ExecuteScalar gives the first column of the first row, which is the constant 1,
                // or null when no line matches. Convert.ToInt32(null) returns 0, so the result is
                // 1 or 0.
                Checker = Convert.ToInt32(Cmd.ExecuteScalar());
            }
            catch
            {
                Checker = 0;
            }
         
            return Checker;
        }
        /// <summary>
        /// PurchaseOrder清除操作
        /// </summary>
        public void PurchaseOrderInputDTL_DELETE(int InvoiceID, string PONO, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            // Removes exactly the line with this InvoiceID, PONO and LineNumber. Passing the same
            // three values to PurchaseOrderInputDTL_UpDate_LineNumber afterwards closes the gap it
            // leaves.
            SqlCommand cmd = new SqlCommand(SQL_PurchaseOrderInputDTL_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@PONO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@LineNumber", System.Data.SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.Parameters["@PONO"].Value = PONO;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            cmd.ExecuteNonQuery();

        }
        /// <summary>
        /// PurchaseOrderDetail作废后修改表身项次
        /// </summary>
        /// <param name="InvoiceID"></param>
        /// <param name="PONO"></param>
        /// <param name="LineNumber"></param>
        public void PurchaseOrderInputDTL_UpDate_LineNumber(int InvoiceID, string PONO, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_PurchaseOrderInputDTL_LineNumber, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@PONO", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@LineNumber", System.Data.SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.Parameters["@PONO"].Value = PONO;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            // The shift is one UPDATE statement, so all later lines move in a single step, and the
            // count of moved rows is discarded.
            cmd.ExecuteNonQuery();
        }
        #endregion
    }
    #endregion
}
