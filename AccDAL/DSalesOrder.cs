/*
 * Reads and writes sales orders, kept as a header table (FSalesOrderMST) and a line table
 * (FSalesOrderDTL) keyed by InvoiceID and LineNumber, and builds report tables from views and
 * stored procedures. Every public method resets the one shared SqlConnection, builds a
 * parameterized command from one of the SQL string fields or a procedure name, and then executes
 * it, fills and returns a DataTable, or returns an open SqlDataReader. SalesOrderMST_GetInvoiceID
 * and SalesOrderMST_GetInvoiceNO compute the next key and number, which the caller places in the
 * SalesOrderInfo that SalesOrderMST_Operation writes. Removing a line pairs SalesOrderDTL_DELETE
 * with SalesOrderDTL_Delete_Update. Several report methods filter rows in memory, renumber LineID
 * and append a total row built with DataTable.Compute.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccModels;

namespace AccDAL
{
    /// <summary>
    /// The methods share the con field, so calls on one instance run one after another. Each call
    /// closes whatever the previous call left open on that connection before it reopens it.
    /// </summary>
    public class DSalesOrder
    {
        /// <summary>
        /// The WHERE 1=2 filter never matches, so this returns an empty table that has only the
        /// detail columns and their types, ready to bind a blank line grid.
        /// </summary>
        private string SQL_SalesOrderDTL_SELECT_NULL = "SELECT LineNumber=1,ItemNumber='',ItemName='',Quantity=0.00,Price=0.00,Amount=0.00,AmountCurrency=0.00,InvoiceID=0 FROM FSalesOrderDTL WHERE 1=2";
        /// <summary>
        /// The caller supplies LineNumber. The pair InvoiceID and LineNumber is the key that the
        /// update, delete, exists and renumbering statements below match on.
        /// </summary>
        private string SQL_SalesOrderDTL_INSERT = "INSERT INTO FSalesOrderDTL(InvoiceID,LineNumber,ItemNumber,ItemName,Quantity,Price,Amount,AmountCurrency) VALUES(@InvoiceID,@LineNumber,@ItemNumber,@ItemName,@Quantity,@Price,@Amount,@AmountCurrency)";
        /// <summary>
        /// Only the item and amount columns change. A pair with no matching row affects zero rows
        /// and raises no error.
        /// </summary>
        private string SQL_SalesOrderDTL_UPDATE = "UPDATE FSalesOrderDTL SET ItemNumber=@ItemNumber,ItemName=@ItemName,Quantity=@Quantity,Price=@Price,Amount=@Amount,AmountCurrency=@AmountCurrency WHERE InvoiceID=@InvoiceID AND LineNumber=@LineNumber";
        /// <summary>
        /// Removing one line leaves a gap in the numbering until SQL_SalesOrderDTL_DELETE_UPDATE
        /// runs with the same InvoiceID and LineNumber.
        /// </summary>
        private string SQL_SalesOrderDTL_DELETE = "DELETE FROM FSalesOrderDTL WHERE InvoiceID=@InvoiceID AND LineNumber=@LineNumber";
        /// <summary>
        /// Moves every later line of the invoice down by one so that line numbers stay contiguous
        /// after a delete. For example, with lines 1 to 4, deleting line 2 makes lines 3 and 4
        /// become 2 and 3.
        /// </summary>
        private string SQL_SalesOrderDTL_DELETE_UPDATE = "UPDATE FSalesOrderDTL SET LineNumber=LineNumber-1 WHERE InvoiceID=@InvoiceID AND LineNumber>@LineNumber";
        /// <summary>
        /// This returns the full row for one line. SalesOrderDTL_EXISTS returns it as a reader, so
        /// the caller tests for a row to learn whether the line exists.
        /// </summary>
        private string SQL_SalesOrderDTL_INVOICEID = "SELECT * FROM FSalesOrderDTL WHERE InvoiceID=@InvoiceID AND LineNumber=@LineNumber";
        /// <summary>
        /// The columns are renamed to the names the line grid binds to. For example, Quantity
        /// becomes DeliveryQty and LineNumber becomes LineID. CAST(1 AS BIT) gives every row an
        /// isCheck column that is already true.
        /// </summary>
        private string SQL_SalesOrderDTL_SELECT = "SELECT CAST(1 AS BIT) AS isCheck,InvoiceNO,InvoiceDate AS DeliveryDate,PlanDate AS PromiseDate,ItemID,VoucherDate AS AccountDate,LineNumber AS LineID,ItemNumber AS Item_Number, ItemName AS Item_Name,Quantity AS DeliveryQty,Price,Amount AS Total,TaxNum,TaxRate,AmountCurrency AS TotalCurrency FROM V_SalesOrder WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// This is shared by SalesOrderMST_EXISTS_InvoiceNO, which returns the rows as a reader,
        /// and SalesOrderMST_InvoiceNO_Exists, which reads only one scalar from it.
        /// </summary>
        private string SQL_SalesOrderMST_EXISTS_INVOICENO = "SELECT * FROM FSalesOrderMST WHERE InvoiceNO=@InvoiceNO";
        /// <summary>
        /// This is shared by SalesOrderMST_InvoiceID, which returns a table, and
        /// SalesOrderMST_EXISTS, which returns a reader.
        /// </summary>
        private string SQL_SalesOrderMST_INVOICEID = "SELECT * FROM FSalesOrderMST WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// All 23 listed columns are written from the SalesOrderInfo. Checker and Approver are not
        /// in the list and are set later only by the check and approval statements.
        /// </summary>
        private string SQL_SalesOrderMST_INSERT = "INSERT INTO FSalesOrderMST(InvoiceID,InvoiceNO,CustomerID,PaymentID,Plandate,InputDate,Remark,InputUser,SumAmount,SumAmountCurrency,Balance,BalanceCurrency,State,TaxNum,CurrencyID,TaxRate,ExplanationType,ExplanationName,InvoiceDate,VoucherDate,ItemID,VoucherNO,Mode) VALUES(@InvoiceID,@InvoiceNO,@CustomerID,@PaymentID,@Plandate,@InputDate,@Remark,@InputUser,@SumAmount,@SumAmountCurrency,@Balance,@BalanceCurrency,@State,@TaxNum,@CurrencyID,@TaxRate,@ExplanationType,@ExplanationName,@InvoiceDate,@VoucherDate,@ItemID,@VoucherNO,@Mode)";
        /// <summary>
        /// The update does not touch InvoiceNO, State or TaxNum, so those keep the values written
        /// at insert. State is changed only by the check and approval statements.
        /// </summary>
        private string SQL_SalesOrderMST_UPDATE = "UPDATE FSalesOrderMST SET CustomerID=@CustomerID,PaymentID=@PaymentID,Plandate=@Plandate,InputDate=@InputDate,Remark=@Remark,InputUser=@InputUser,SumAmount=@SumAmount,SumAmountCurrency=@SumAmountCurrency,Balance=@Balance,BalanceCurrency=@BalanceCurrency,CurrencyID=@CurrencyID,TaxRate=@TaxRate,ExplanationType=@ExplanationType,ExplanationName=@ExplanationName,InvoiceDate=@InvoiceDate,VoucherDate=@VoucherDate,ItemID=@ItemID,VoucherNO=@VoucherNO,Mode=@Mode WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// Only the header row is removed. This statement does not touch FSalesOrderDTL rows with
        /// the same InvoiceID.
        /// </summary>
        private string SQL_SalesOrderMST_DELETE = "DELETE FROM FSalesOrderMST WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// The invoice number comes from the database function for the given input date, so
        /// numbering rules live on the server.
        /// </summary>
        private string SQL_SalesOrderMST_InvoiceNO = "SELECT dbo.GetSalesInvoice(@InputDate) AS InvoiceNO";
        /// <summary>
        /// The next ID is the current maximum plus one. An empty table yields 1.
        /// </summary>
        private string SQL_SalesOrderMST_InvoiceID = "SELECT MAX(InvoiceID) AS InvoiceID FROM FSalesOrderMST";
        /// <summary>
        /// The lookup is by number rather than ID. If several headers share the number, the reader
        /// yields several rows.
        /// </summary>
        private string SQL_SalesOrderMST_VoucherID = "SELECT VoucherID FROM FSalesOrderMST WHERE InvoiceNO=@InvoiceNO";
        /// <summary>
        /// State is set to whatever value the caller passes, together with the checker name, for
        /// one InvoiceID.
        /// </summary>
        private string SQL_SalesOrderMST_Check="UPDATE FSalesOrderMST SET Checker=@Checker,State=@State WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// This works like the check statement but records the approver. Both statements write the
        /// same State column, so the later call decides the final state.
        /// </summary>
        private string SQL_SalesOrderMST_Approver="UPDATE FSalesOrderMST SET Approver=@Approver,State=@State WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// This is a four-part name, so the update goes through a linked server into the delivery
        /// system's shipment header table.
        /// </summary>
        private string SQL_MIDANO_AccountCheck = "UPDATE JALVOTIA.MIDANO.dbo.SO_DeliveryMst SET AccountCheck=1 WHERE InvoiceNO=@InvoiceNO";
        /// <summary>
        /// These are the raw line columns with their stored names, unlike the renamed grid queries.
        /// </summary>
        private string SQL_SalesOrderDTL_SELECT_Sales = "SELECT LineNumber,ItemNumber,ItemName,Quantity,Price,Amount,AmountCurrency,InvoiceID FROM FSalesOrderDTL WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// The balance is reset to the full sum, in both the base amount and the currency amount.
        /// </summary>
        private string SQL_SalesOrderMST_Amount = "UPDATE FSalesOrderMST SET SumAmount=@Amount,Balance=@Amount,SumAmountCurrency=@AmountCurrency,BalanceCurrency=@AmountCurrency WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// This returns only the flow steps with code 1 and 2 of parameter group 26, leaving out
        /// system rows, ordered by step code.
        /// </summary>
        private string SQL_State_SELECT = "SELECT SysCode,CmdCode,CodeName1,CodeName2,CodeName3 FROM sysParameter WHERE SysCode=26 AND isSystem<>1 AND (cmdCode=1 OR cmdCode=2)ORDER BY CmdCode ASC";
        /// <summary>
        /// Only open orders (State=0) are matched. TOP 1 keeps a single header even when the view
        /// has one row per line.
        /// </summary>
        private string SQL_SalesOrder_ERP = "SELECT TOP 1 InvoiceNO,CustomerID,InvoiceDate,PromiseDate,CurrencyID FROM V_SalesOrder_ERP WHERE InvoiceNO=@InvoiceNO AND State=0";
        /// <summary>
        /// This reads the same line table as SQL_SalesOrderDTL_SELECT_Sales but renames the columns
        /// for the ERP line grid.
        /// </summary>
        private string SQL_SalesOrderDTL_SELECT_SalesERP = "SELECT LineID=LineNumber,ItemNumber AS Item_Number,ItemName AS Item_Name,Quantity AS DeliveryQty,Price,Amount,AmountCurrency FROM FSalesOrderDTL WHERE InvoiceID=@InvoiceID";
        /// <summary>
        /// This one connection is shared by every method of the instance. Each method closes it,
        /// resets the connection string and reopens it, so any reader still open from an earlier
        /// call on the same instance is closed by the next call.
        /// </summary>
        SqlConnection con = new SqlConnection();

        //获取销售订单单据明细数据
        public DataTable SalesOrder_Select_SalesERP(int InvoiceID)
        {
            // Closing first is needed because ConnectionString can only be set while the
            // connection is closed. Close on an already closed connection does nothing.
            con.Close();
            // The connection string is read from SQLHelper again on every call, so a change there
            // applies from the next call on.
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SalesOrderDTL_SELECT_SalesERP, con);
            // A timeout of 900 seconds, or 15 minutes, is used on every command in this class,
            // because the reports can run long.
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            da.SelectCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            DataTable dt = new DataTable();
            // Fill leaves a connection that was open before the call open afterwards, so con stays
            // open after this method returns.
            da.Fill(dt);
            // An InvoiceID with no lines gives a table with the columns and zero rows.
            return dt;
        }
        //获取ERP销售订单数据
        public DataTable SalesOrder_Select_ERP(string InvoiceNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SalesOrder_ERP, con);
            da.SelectCommand.CommandTimeout = 900;
            // The parameter is declared 50 characters long, while most other InvoiceNO parameters
            // in this class use 20.
            da.SelectCommand.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 50);
            da.SelectCommand.Parameters["@InvoiceNO"].Value = InvoiceNO;
            DataTable dt = new DataTable();
            // The table is empty when no order with this number has State 0.
            da.Fill(dt);
            return dt;
        }
        //获取销售订单单据明细老板审核界面数据
        public DataTable SalesOrderDTL_Select_Sales(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SalesOrderDTL_SELECT_Sales, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            // The detail rows come back with their stored column names, in the order the server
            // returns them.
            da.SelectCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
        //获取单据流程
        public DataTable SalesOrderDTL_State_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            // No parameters are needed, because the statement's filter is fixed.
            da.SelectCommand = new SqlCommand(SQL_State_SELECT, con);
            da.SelectCommand.CommandTimeout = 900;

            DataTable dt = new DataTable();
            // The caller gets at most the two flow-step rows, with CmdCode 1 before CmdCode 2.
            da.Fill(dt);
            return dt;
        }
        //删除单据时更新
        public void SalesOrderDTL_Delete_Update(int InvoiceID, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderDTL_DELETE_UPDATE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            // The number of rows shifted is not checked. Deleting the last line shifts nothing.
            cmd.ExecuteNonQuery();
        }
        //销售审核后更新合计金额
        public void SalesOrderMST_Update_Amount(double Amount, double AmountCurrency, int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_Amount, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Amount", SqlDbType.Decimal);
            cmd.Parameters.Add("@AmountCurrency", SqlDbType.Decimal);
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters["@Amount"].Value = Amount;
            cmd.Parameters["@AmountCurrency"].Value = AmountCurrency;
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            // Zero rows are updated, with no error, when InvoiceID matches no header.
            cmd.ExecuteNonQuery();
        }
        //审核后回写ASAHI系统出货状态
        public void SalesOrder_MIDANO_AccountCheck(string InvoiceNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_MIDANO_AccountCheck, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@InvoiceNO"].Value = InvoiceNO;           
            // If no delivery row has this number, nothing is changed and no error is raised.
            cmd.ExecuteNonQuery();
        }
        //会计确认
        public void SalesOrderMST_Check(string Checker, int InvoiceID, int State)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_Check, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Checker", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters.Add("@State", SqlDbType.Int);
            cmd.Parameters["@State"].Value = State;
            cmd.Parameters["@Checker"].Value = Checker;
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.ExecuteNonQuery();
        }
        //老板审核
        public void SalesOrderMST_Approver(string Approver, int InvoiceID, int State)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_Approver, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Approver", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters.Add("@State", SqlDbType.Int);
            cmd.Parameters["@State"].Value = State;
            cmd.Parameters["@Approver"].Value = Approver;
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.ExecuteNonQuery();
        }
        //读取销售汇总单据
        public DataTable SalesOrderMST_InvoiceID(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SalesOrderMST_INVOICEID, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            da.SelectCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            DataTable dt = new DataTable();
            // The result has at most one row when InvoiceID is unique in the header table, and
            // zero rows for an unknown ID.
            da.Fill(dt);
            return dt;
        }
        //读取销售明细单据
        public DataTable SalesOrderDTL_InvoiceID_Select(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SalesOrderDTL_SELECT, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            da.SelectCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
        //判断当前销售订单明细单据单据数据是否存在
        public SqlDataReader SalesOrderDTL_EXISTS(int InvoiceID, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderDTL_INVOICEID, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            // The caller checks HasRows or Read to learn whether the line exists. The reader stays
            // usable only until the next call on this instance closes con.
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }
        //判断当前销售订单汇总单据据是否存在
        public SqlDataReader SalesOrderMST_EXISTS(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_INVOICEID, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }
        //判断当前销售订单汇总单据InvoiceNO是否存在
        public SqlDataReader SalesOrderMST_EXISTS_InvoiceNO(string InvoiceNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_EXISTS_INVOICENO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@InvoiceNO"].Value = InvoiceNO;
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }
        //判断InvoiceNO是否被使用
        public int SalesOrderMST_InvoiceNO_Exists(string InvoiceNO)
        {
            int Num = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_EXISTS_INVOICENO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@InvoiceNO"].Value = InvoiceNO;

            try
            {
                // Only the first column of the first row is read, so callers can test the result
                // only for 0 or non-zero.
                Num = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                // Any exception from the query or from the conversion is swallowed and reported as
                // 0, the same result as "not found".
                Num = 0;
            }
            return Num;
        }
        //读取销售订单空单据
        public DataTable SalesOrderMST_Select_Null()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_SalesOrderDTL_SELECT_NULL, con);
            da.SelectCommand.CommandTimeout = 900;

            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
        //获取单据编号
        public int SalesOrderMST_GetInvoiceID()
        {
            int id = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_InvoiceID, con);
            cmd.CommandTimeout = 900;
            SqlDataReader dr = cmd.ExecuteReader();
            // MAX always yields exactly one row, which is NULL on an empty table. The empty-string
            // test keeps id at 0 in that case.
            while (dr.Read())
            {
                if (string.IsNullOrEmpty(dr[0].ToString()) == false)
                {
                    id = Convert.ToInt32(dr[0]);
                }
            }
            // Closing the connection also ends the open reader. cmd.Connection is the same con
            // object, so the second Close has no effect.
            con.Close();
            cmd.Connection.Close();
            // For example, a highest ID of 57 returns 58.
            return id+1;
        }
        //获取凭证数据
        public int SalesOrderMST_GetVoucherID(string InvoiceNO)
        {
            int id = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_VoucherID, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@InvoiceNO"].Value = InvoiceNO;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // ToString on DBNull gives an empty string, so this test skips NULL values and
                // leaves id unchanged.
                if (string.IsNullOrEmpty(dr[0].ToString()) == false)
                {
                    id = Convert.ToInt32(dr[0]);
                }
            }
            con.Close();
            cmd.Connection.Close();
            return id;
        }
        //获取单据编号
        public string SalesOrderMST_GetInvoiceNO(DateTime InputDate)
        {
            string InvoiceNO = null;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_InvoiceNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);
            cmd.Parameters["@InputDate"].Value = InputDate;

            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // The query yields one row. A NULL result becomes an empty string through
                // DBNull.ToString, and the method returns null only when no row is read.
                InvoiceNO = dr[0].ToString();
            }
            con.Close();
            cmd.Connection.Close();
            return InvoiceNO;
        }
        //新增或修改销售汇总单据
        public void SalesOrderMST_Operation(SalesOrderInfo salesOrderInfo, int model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            if (model == 1)
            {
                cmd.CommandText = SQL_SalesOrderMST_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_SalesOrderMST_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            // The same 23 parameters are added for both statements. The update text does not name
            // @InvoiceNO, @State or @TaxNum, and the server ignores parameters that the statement
            // does not use.
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@PaymentID", SqlDbType.Int);
            cmd.Parameters.Add("@Plandate", SqlDbType.DateTime);
            cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@Remark", SqlDbType.NVarChar, 200);
            cmd.Parameters.Add("@InputUser", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@SumAmount", SqlDbType.Decimal);
            cmd.Parameters.Add("@SumAmountCurrency", SqlDbType.Decimal);
            cmd.Parameters.Add("@Balance", SqlDbType.Decimal);
            cmd.Parameters.Add("@BalanceCurrency", SqlDbType.Decimal);
            cmd.Parameters.Add("@State", SqlDbType.Int);
            cmd.Parameters.Add("@TaxNum", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            cmd.Parameters.Add("@ExplanationType", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@ExplanationName", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@InvoiceDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@VoucherDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@ItemID", SqlDbType.Int);
            cmd.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@Mode", SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = salesOrderInfo.invoiceID;
            cmd.Parameters["@InvoiceNO"].Value = salesOrderInfo.invoiceNO;
            cmd.Parameters["@CustomerID"].Value = salesOrderInfo.customerID;
            cmd.Parameters["@PaymentID"].Value = salesOrderInfo.paymentID;
            cmd.Parameters["@Plandate"].Value = salesOrderInfo.plandate;
            cmd.Parameters["@InputDate"].Value = salesOrderInfo.inputDate;
            // A null reference assigned to a parameter Value counts as not supplied, and the
            // command then fails. String fields such as remark need a value, even an empty one, or
            // DBNull.Value.
            cmd.Parameters["@Remark"].Value = salesOrderInfo.remark;
            cmd.Parameters["@InputUser"].Value = salesOrderInfo.inputUser;
            cmd.Parameters["@SumAmount"].Value = salesOrderInfo.sumAmount;
            cmd.Parameters["@SumAmountCurrency"].Value = salesOrderInfo.sumAmountCurrency;
            cmd.Parameters["@Balance"].Value = salesOrderInfo.balance;
            cmd.Parameters["@BalanceCurrency"].Value = salesOrderInfo.balanceCurrency;
            cmd.Parameters["@State"].Value = salesOrderInfo.state;
            cmd.Parameters["@TaxNum"].Value = salesOrderInfo.taxNum;
            cmd.Parameters["@CurrencyID"].Value = salesOrderInfo.currencyID;
            cmd.Parameters["@TaxRate"].Value = salesOrderInfo.taxRate;
            cmd.Parameters["@ExplanationType"].Value = salesOrderInfo.explanationType;
            cmd.Parameters["@ExplanationName"].Value = salesOrderInfo.explanationName;
            cmd.Parameters["@InvoiceDate"].Value = salesOrderInfo.invoiceDate;
            cmd.Parameters["@VoucherDate"].Value = salesOrderInfo.voucherDate;
            cmd.Parameters["@ItemID"].Value = salesOrderInfo.itemID;
            cmd.Parameters["@VoucherNO"].Value = salesOrderInfo.voucherNO;
            cmd.Parameters["@Mode"].Value = salesOrderInfo.mode;
            // On the insert path, a duplicate InvoiceID or InvoiceNO is handled by whatever
            // constraints the table has. The exception, if any, reaches the caller.
            cmd.ExecuteNonQuery();
        }
        //删除指定的销售订单汇总单据
        public void SalesOrderMST_DELETE(int InvoiceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderMST_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.ExecuteNonQuery();
        }
        //新增或修改销售订单明细单据        
        public void SalesOrderDTL_Operation(SalesOrderDetailInfo salesOrderDetailInfo, int model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            if (model == 1)
            {
                cmd.CommandText = SQL_SalesOrderDTL_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_SalesOrderDTL_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters.Add("@ItemNumber", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@ItemName", SqlDbType.NVarChar, 100);
            cmd.Parameters.Add("@Quantity", SqlDbType.Decimal);
            cmd.Parameters.Add("@Price", SqlDbType.Decimal);
            cmd.Parameters.Add("@Amount", SqlDbType.Decimal);
            cmd.Parameters.Add("@AmountCurrency", SqlDbType.Decimal);
            cmd.Parameters["@InvoiceID"].Value = salesOrderDetailInfo.invoiceID;
            cmd.Parameters["@LineNumber"].Value = salesOrderDetailInfo.lineNumber;
            cmd.Parameters["@ItemNumber"].Value = salesOrderDetailInfo.itemNumber;
            cmd.Parameters["@ItemName"].Value = salesOrderDetailInfo.itemName;
            cmd.Parameters["@Quantity"].Value = salesOrderDetailInfo.quantity;
            cmd.Parameters["@Price"].Value = salesOrderDetailInfo.price;
            cmd.Parameters["@Amount"].Value = salesOrderDetailInfo.amount;
            cmd.Parameters["@AmountCurrency"].Value = salesOrderDetailInfo.amountCurrency;
            cmd.ExecuteNonQuery();
        }
        //删除指定的销售订单明细单据
        public void SalesOrderDTL_DELETE(int InvoiceID, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_SalesOrderDTL_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceID", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters["@InvoiceID"].Value = InvoiceID;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            cmd.ExecuteNonQuery();
        }
        //按指定条件查询销售订单汇总单据
        public DataTable SalesOrderMST_Query(string InvoiceNO, string CustomerID, DateTime BeginDate, DateTime EndDate, int Mode)
        {
            // The connection is not opened here. The adapter's Fill opens the closed connection
            // and closes it again afterwards.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            // Mode selects the date column the range applies to: 1 filters on InvoiceDate and 2 on
            // PromiseDate. Only these two values build a SELECT.
            string Value = "";
            if (Mode == 1)
            {
                Value = "SELECT InvoiceNO,CustomerName,InvoiceDate,PromiseDate,CustomerID,CurrencyID FROM V_SalesOrder_ERP WHERE State=0 AND InvoiceDate Between @BeginDate AND @EndDate";
            }
            else if (Mode == 2)
            {
                Value = "SELECT InvoiceNO,CustomerName,InvoiceDate,PromiseDate,CustomerID,CurrencyID FROM V_SalesOrder_ERP WHERE State=0 AND PromiseDate Between @BeginDate AND @EndDate";
            }
            // InvoiceNO and CustomerID must not be null, because Length is read. An empty string
            // skips that filter.
            if (InvoiceNO.Length != 0)
            {
                // Both wildcards make this a substring match. For example, 0012 matches SO00123. A
                // % or _ typed by the user also acts as a wildcard.
                Value = Value + " AND InvoiceNO Like '%' + @InvoiceNO + '%'";
            }
            if (CustomerID.Length != 0)
            {
                // The customer filter is an exact match, unlike the number filter.
                Value = Value + " AND CustomerID=@CustomerID";
            }
            // The GROUP BY collapses the per-line rows of the view to one row per order.
            Value = Value + " GROUP BY InvoiceNO,CustomerName,InvoiceDate,PromiseDate,CustomerID,CurrencyID ORDER BY InvoiceNO ASC";
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(Value, con);
            da.SelectCommand.CommandTimeout = 900;
            // All four parameters are always added. The SQL text refers to @InvoiceNO and
            // @CustomerID only when their filters were appended.
            da.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime).Value = BeginDate;
            da.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = EndDate;
            // With no size given, the NVarChar length is taken from the value.
            da.SelectCommand.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar).Value = InvoiceNO;
            da.SelectCommand.Parameters.Add("@CustomerID", SqlDbType.NVarChar).Value = CustomerID;
            DataTable dt = new DataTable();
            // Orders are filtered to State 0 and returned one per order, sorted by InvoiceNO.
            da.Fill(dt);
            return dt;
        }
        //按指定条件查询销售订单汇总单据
        public DataTable SalesOrderMST_ALLQuery(string InvoiceNO, string CustomerID, DateTime BeginDate, DateTime EndDate, int State,int Mode,int SysMode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            string Value = "";
            if (Mode == 1)
            {
                // Mode>=SysMode keeps headers whose Mode is at least the caller's level. For
                // example, a SysMode of 1 keeps Mode 1, 2 and higher.
                Value = "SELECT InvoiceID, InvoiceNO,CustomerID,InvoiceDate,PlanDate,VoucherDate,State,CurrencyID FROM FSalesOrderMST WHERE InvoiceDate Between @BeginDate AND @EndDate AND Mode>="+SysMode;
            }
            else if(Mode == 2)
            {
                Value = "SELECT InvoiceID, InvoiceNO,CustomerID,InvoiceDate,PlanDate,VoucherDate,State,CurrencyID FROM FSalesOrderMST WHERE PlanDate Between @BeginDate AND @EndDate AND Mode>="+SysMode;    
            }
            else if(Mode == 3)
            {
                Value = "SELECT InvoiceID, InvoiceNO,CustomerID,InvoiceDate,PlanDate,VoucherDate,State,CurrencyID FROM FSalesOrderMST WHERE VoucherDate Between @BeginDate AND @EndDate AND Mode>="+SysMode;    
            }
            if (InvoiceNO.Length != 0)
            {
                Value = Value + " AND InvoiceNO Like '%' + @InvoiceNO + '%'";
            }
            if (CustomerID.Length != 0)
            {
                Value = Value + " AND CustomerID=@CustomerID";
            }
            // A State of 0 means no state filter. Any other value keeps only headers in exactly
            // that state.
            if (State != 0)
            {
                // State and SysMode are ints, so concatenating them only ever adds digits to the
                // SQL text.
                Value = Value + " AND State=" + State;
            }
            // Unlike SalesOrderMST_Query, rows are not grouped, because the header table already
            // has one row per order.
            Value = Value + " ORDER BY InvoiceID ASC";
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(Value, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime).Value = BeginDate;
            da.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = EndDate;
            da.SelectCommand.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar).Value = InvoiceNO;
            da.SelectCommand.Parameters.Add("@CustomerID", SqlDbType.NVarChar).Value = CustomerID;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
        //销售订单主查询
        public DataTable SO_MainQuery(string CustomerID, DateTime BeginDate, DateTime EndDate, int CurrencyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_SalesOrder", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters["@CustomerID"].Value = CustomerID;
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);

            // The total row is appended as the last row of the returned table. Anything that sums
            // dt afterwards counts it as well.
            DataRow dr = dt.NewRow();
            dr["ItemName"] = Properties.Resources.TOTAL;
            // Compute over an empty table returns DBNull, so on no data the total row has DBNull
            // amounts.
            dr["Amount"] = dt.Compute("SUM(Amount)","1=1");
            // For example, Amount values of 100 and 250 give 350 in the total row.
            dr["AmountCurrency"] = dt.Compute("SUM(AmountCurrency)", "1=1");
            dr["TotalAmount"] = dt.Compute("SUM(TotalAmount)", "1=1");
            dr["TotalAmountCurrency"] = dt.Compute("SUM(TotalAmountCurrency)", "1=1");
            dt.Rows.Add(dr);

            return dt;
        }
        //销售投入产出查询
        public DataTable SO_Query(string CustomerID, DateTime BeginDate, DateTime EndDate, int CurrencyID,int Check,int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_SOReturn", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;            
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            String filterString = "1=1";
            if (CustomerID.Length != 0)
            {
                // Doubling single quotes keeps a customer ID containing a quote inside the
                // filter's string literal.
                filterString = filterString + " AND Customer='" + CustomerID.Replace("'", "''") + "'";
            }
            // A CurrencyID of 0 keeps all currencies.
            if (CurrencyID != 0)
            {
                filterString = filterString + " AND Currency=" + CurrencyID;
            }
            // A Check of 1 keeps rows whose Balance is zero, and 2 keeps rows whose Balance is
            // non-zero. Any other value keeps both.
            if (Check == 1)
            {
                filterString = filterString + " AND Balance=0";
            }
            else if(Check == 2)
            {
                filterString = filterString + " AND Balance<>0";
            }            
            // Select returns rows in the table's order. LineID is renumbered from 1 over the kept
            // rows only, so the numbers follow the filtered view.
            DataRow[] drs = dt.Select(filterString);
            // Clone copies only the columns, so ndt starts empty and receives only the kept rows.
            DataTable ndt = dt.Clone();
            int i = 1;
            foreach (DataRow dr in drs)
            {
                // The edit writes the new LineID into the source row of dt before the copy is
                // imported, so dt is changed too.
                dr.BeginEdit();
                // For example, kept rows that had LineID 3, 7 and 9 become 1, 2 and 3.
                dr["LineID"] = i;
                dr.EndEdit();
                ndt.ImportRow(dr);
                i++;
            }

            // The totals are computed over the filtered copy, so they match the rows shown above
            // them.
            DataRow ndr = ndt.NewRow();
            ndr["InvoiceNO"] = Properties.Resources.TOTAL.ToString();
            ndr["SumAmount"] = ndt.Compute("SUM(SumAmount)", "1=1");
            ndr["SumAmountCurrency"] = ndt.Compute("SUM(SumAmountCurrency)", "1=1");
            ndr["ReturnAmount"] = ndt.Compute("SUM(ReturnAmount)", "1=1");
            ndr["ReturnAmountCurrency"] = ndt.Compute("SUM(ReturnAmountCurrency)", "1=1");
            ndt.Rows.Add(ndr);

            // The returned table holds the filtered rows plus one total row at the end.
            return ndt;
        }
        //销售折让调整载入汇总单据
        public DataTable SO_Load_SalesOrder(string CustomerID, DateTime BeginDate, DateTime EndDate, String InvoiceNo1, String InvoiceNo2, int CurrencyID1,int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Load_SOInvoice", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@InvoiceNo1", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@InvoiceNo2", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CurrencyID1", SqlDbType.Int);
            cmd.Parameters.Add("@CompanyID", SqlDbType.Int);
             cmd.Parameters["@CustomerID"].Value = CustomerID;
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@InvoiceNo1"].Value = InvoiceNo1;
            cmd.Parameters["@InvoiceNo2"].Value = InvoiceNo2;
            cmd.Parameters["@CurrencyID1"].Value = CurrencyID1;
            cmd.Parameters["@CompanyID"].Value = CompanyID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // The sort is set on DefaultView, not on the table's rows. Binding to the table shows
            // the sorted order, but iterating dt.Rows does not.
            DataView dv = dt.DefaultView;
            // No direction is given for InvoiceNO, which sorts ascending by default, so both keys
            // sort ascending.
            dv.Sort = "InvoiceNO,LineID ASC";
            return dt;
        }
        //销售退货明细查询
        public DataTable SalesReturnDetail_Query(string CustomerID, int CurrencyID, DateTime OperationDate,int LanguageID,int Check)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Account_Recevice", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@OperationDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@LanguageID",SqlDbType.Int);
            cmd.Parameters["@OperationDate"].Value = OperationDate;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);

            // The 1=1 lets every later filter start with " AND" regardless of which filters apply.
            String filterString = "1=1 AND BalanceAmount<>0";
            if (CustomerID.Length != 0)
            {
                filterString = filterString + " AND Customer='" + CustomerID.Replace("'", "''") + "'";
            }
            if (CurrencyID != 0)
            {
                filterString = filterString + " AND Currency=" + CurrencyID;
            }
            if (Check == 1)
            {
                filterString = filterString + " AND Balance=0";
            }
            else if (Check == 2)
            {
                filterString = filterString + " AND Balance<>0";
            }
            DataRow[] drs = dt.Select(filterString);
            // Renumbering writes the new LineID into the source rows before they are copied, as in
            // SO_Query.
            DataTable ndt = dt.Clone();
            int i = 1;
            foreach (DataRow dr in drs)
            {
                dr.BeginEdit();
                dr["LineID"] = i;
                dr.EndEdit();
                ndt.ImportRow(dr);
                i++;
            }

            DataRow ndr = ndt.NewRow();
            ndr["InvoiceNO"] = Properties.Resources.TOTAL.ToString();
            // Each Compute sums only the filtered rows, so the total row matches the rows shown
            // above it. With no rows kept, every total is DBNull.
            ndr["Amount"] = ndt.Compute("SUM(Amount)", "1=1");
            ndr["AmountCurrency"] = ndt.Compute("SUM(AmountCurrency)", "1=1");
            ndr["ReturnAmount"] = ndt.Compute("SUM(ReturnAmount)", "1=1");
            ndr["ReturnAmountCurrency"] = ndt.Compute("SUM(ReturnAmountCurrency)", "1=1");
            ndr["BalanceAmount"] = ndt.Compute("SUM(BalanceAmount)", "1=1");
            ndr["BalanceAmountCurrency"] = ndt.Compute("SUM(BalanceAmountCurrency)", "1=1");
            // The aging bucket totals are summed over ndt, the filtered rows, like the amount
            // totals above.
            ndr["CurrencyMonth1"] = ndt.Compute("SUM(CurrencyMonth1)","1=1");
            ndr["CurrencyMonth2"] = ndt.Compute("SUM(CurrencyMonth2)", "1=1");
            ndr["OneMonth1"] = ndt.Compute("SUM(OneMonth1)", "1=1");
            ndr["OneMonth2"] = ndt.Compute("SUM(OneMonth2)", "1=1");
            ndr["TwoMonth1"] = ndt.Compute("SUM(TwoMonth1)", "1=1");
            ndr["TwoMonth2"] = ndt.Compute("SUM(TwoMonth2)", "1=1");
            ndr["ThreeMonth1"] = ndt.Compute("SUM(ThreeMonth1)", "1=1");
            ndr["ThreeMonth2"] = ndt.Compute("SUM(ThreeMonth2)", "1=1");
            ndr["FourMonth1"] = ndt.Compute("SUM(FourMonth1)", "1=1");
            ndr["FourMonth2"] = ndt.Compute("SUM(FourMonth2)", "1=1");
            ndr["FiveMonth1"] = ndt.Compute("SUM(FiveMonth1)", "1=1");
            ndr["FiveMonth2"] = ndt.Compute("SUM(FiveMonth2)", "1=1");
            ndr["SixMonth1"] = ndt.Compute("SUM(SixMonth1)", "1=1");
            ndr["SixMonth2"] = ndt.Compute("SUM(SixMonth2)", "1=1");
            ndr["LastMonth1"] = ndt.Compute("SUM(LastMonth1)", "1=1");
            ndr["LastMonth2"] = ndt.Compute("SUM(LastMonth2)", "1=1");
            // The total row is added last, after all 18 bucket sums and the six amount sums.
            ndt.Rows.Add(ndr);

            return ndt;
        }
        //销售应收账款查询
        public DataTable SalesOrder_ERPSO(string InvoiceNO,DateTime InvoiceDate,DateTime PromiseDate, int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Load_SOERP", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@InvoiceDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@PromiseDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@CompanyID", SqlDbType.Int);
            cmd.Parameters["@InvoiceNO"].Value = InvoiceNO;
            cmd.Parameters["@InvoiceDate"].Value = InvoiceDate;
            cmd.Parameters["@PromiseDate"].Value = PromiseDate;
            cmd.Parameters["@CompanyID"].Value = CompanyID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            DataView dv = dt.DefaultView;
            // As in SO_Load_SalesOrder, only bound views see this order. Iterating dt.Rows gives
            // the procedure's order.
            dv.Sort = "LineID ASC";
            return dt;
        }
        //销售应收账款明细查询
        public DataTable SalesOrder_ERPSO_Detail(string CustomerID, DateTime BeginDate, DateTime EndDate, int CurrencyID,String InvoiceNO1,String InvoiceNO2,String ItemNumber,int State)
        {
            // The connection is left closed here, and Fill opens and closes it around the
            // procedure call.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            SqlCommand cmd = new SqlCommand("sp_Load_SOERPDetail", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CustomerID", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@InvoiceNO1", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@InvoiceNO2", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@ItemNumber", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@State", SqlDbType.Int);
            cmd.Parameters["@CustomerID"].Value = CustomerID;
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@InvoiceNO1"].Value = InvoiceNO1;
            cmd.Parameters["@InvoiceNO2"].Value = InvoiceNO2;
            cmd.Parameters["@ItemNumber"].Value = ItemNumber;
            cmd.Parameters["@State"].Value = State;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            DataView dv = dt.DefaultView;
            // Rows are ordered by customer, then invoice, then line, through DefaultView. The
            // underlying row order is unchanged.
            dv.Sort = "CustomerID,InvoiceNO,LineID ASC";
            return dt;
        }
    }
}
