/*
 * Reads and writes purchase-order data in SQL Server for the accounting layer: header rows in
 * FPurchaseMST, line rows in FPurchaseDTL, the V_Purchase and ERP views, several stored
 * procedures, and one ERP detail table reached by a four-part name. Every public method follows
 * the same pattern on the single shared SqlConnection: close it, reload the connection string from
 * SQLHelper, open it where needed, build a parameterized command with a 900-second timeout, then
 * return a DataTable, a SqlDataReader, a scalar-derived value or nothing. Lookups feed the
 * callers' edit screens, while the Operation, delete, state and balance methods write changes back
 * one statement at a time. No method here groups several statements in a transaction, so callers
 * sequence multi-step changes such as delete-then-renumber themselves.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using AccModels;

namespace AccDAL
{
    /// <summary>
    /// Data-access class for purchase orders; one instance owns one connection, so calls on an
    /// instance run one after another, and each call resets the connection left by the previous
    /// one.
    /// </summary>
    public class DPO
    {
        /// <summary>
        /// Shared by every method. Each method closes it before changing ConnectionString, because
        /// SqlConnection only allows a new connection string while closed. A reader returned by an
        /// earlier call becomes unusable once the next call closes this connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// The condition 1=2 is never true, so the query returns no rows but still gives the detail
        /// column schema; it serves as an empty template table.
        /// </summary>
        private string SQL_PurchaseDTL_SELECT_NULL = "SELECT LineNumber,ItemNumber,ItemName,Quantity,Price,Amount,ItemDate,POID FROM FPurchaseDTL WHERE 1=2";
        /// <summary>
        /// The insert sets Balance, AmountCurrency and State as well as the listed fields; the
        /// update below rewrites all of them except the keys POID and LineNumber.
        /// </summary>
        private string SQL_PurchaseDTL_INSERT = "INSERT INTO FPurchaseDTL(POID,LineNumber,ItemNumber,ItemName,Quantity,Price,Amount,ItemDate,Balance,AmountCurrency,State) VALUES(@POID,@LineNumber,@ItemNumber,@ItemName,@Quantity,@Price,@Amount,@ItemDate,@Balance,@AmountCurrency,@State)";
        private string SQL_PurchaseDTL_UPDATE = "UPDATE FPurchaseDTL SET ItemNumber=@ItemNumber,ItemName=@ItemName,Quantity=@Quantity,Price=@Price,Amount=@Amount,ItemDate=@ItemDate,Balance=@Balance,AmountCurrency=@AmountCurrency,State=@State WHERE POID=@POID AND LineNumber=@LineNumber";
        private string SQL_PurchaseDTL_DELETE = "DELETE FROM FPurchaseDTL WHERE POID=@POID AND LineNumber=@LineNumber";
        /// <summary>
        /// Closes the gap after a line is deleted by moving every later line of the same order down
        /// by one.
        /// </summary>
        private string SQL_PurchaseDTL_DELETE_UPDATE = "UPDATE FPurchaseDTL SET LineNumber=LineNumber-1 WHERE POID=@POID AND LineNumber>@LineNumber";
        private string SQL_PurchaseDTL_POID = "SELECT * FROM FPurchaseDTL WHERE POID=@POID AND LineNumber=@LineNumber";
        /// <summary>
        /// ItemDate is written as an NVarChar parameter by PurchaseDTL_Operation, and here it is
        /// cast to DATETIME, so a stored value must be a text SQL Server can convert or the select
        /// fails.
        /// </summary>
        private string SQL_PurchaseDTL_SELECT = "SELECT LineNumber,ItemNumber,ItemName,Quantity,Price,Amount,CAST(ItemDate AS DATETIME)AS ItemDate,POID FROM FPurchaseDTL WHERE POID=@POID";
        /// <summary>
        /// Subtracts from the stored balance rather than overwriting it; a negative argument would
        /// add to it.
        /// </summary>
        private string SQL_PurchaseDTL_UPDATE_Quantity = "UPDATE FPurchaseDTL SET Balance=Balance-@Balance WHERE POID=@POID AND LineNumber=@LineNumber";
        private string SQL_PurchaseMST_PONO_SELECT = "SELECT * FROM FPurchaseMST WHERE PONO=@PONO";
        private string SQL_PurchaseMST_POID = "SELECT * FROM FPurchaseMST WHERE POID=@POID";
        private string SQL_PurchaseMST_INSERT = "INSERT INTO FPurchaseMST(POID,PONO,Supplier,PaymentID,InputDate,Remark,InputUser,State,CurrencyID,ShipDate,Address,PODate,VoucherDate,ExplanationType,ExplanationName,TaxNum,TaxRate,VoucherNO,ItemID) VALUES(@POID,@PONO,@Supplier,@PaymentID,@InputDate,@Remark,@InputUser,@State,@CurrencyID,@ShipDate,@Address,@PODate,@VoucherDate,@ExplanationType,@ExplanationName,@TaxNum,@TaxRate,@VoucherNO,@ItemID)";
        private string SQL_PurchaseMST_UPDATE = "UPDATE FPurchaseMST SET Supplier=@Supplier,PaymentID=@PaymentID,InputDate=@InputDate,Remark=@Remark,InputUser=@InputUser,CurrencyID=@CurrencyID,ShipDate=@ShipDate,Address=@Address,PODate=@PODate,VoucherDate=@VoucherDate,ExplanationType=@ExplanationType,ExplanationName=@ExplanationName,TaxNum=@TaxNum,TaxRate=@TaxRate WHERE POID=@POID";
        private string SQL_PurchaseMST_DELETE = "DELETE FROM FPurchaseMST WHERE POID=@POID";
        /// <summary>
        /// The order number is computed in the database by the scalar function dbo.GetPONOValue
        /// from the input date; this class only passes the date and reads the single result.
        /// </summary>
        private string SQL_PurchaseMST_PONO = "SELECT dbo.GetPONOValue(@InputDate) AS PONO";
        /// <summary>
        /// On an empty table MAX returns one row with NULL, which PurchaseMST_GetPOID turns into a
        /// next ID of 1.
        /// </summary>
        private string SQL_PurchaseMST_GetPOID = "SELECT MAX(POID) AS POID FROM FPurchaseMST";
        private string SQL_PurchaseMST_CANCEL = "UPDATE FPurchaseMST SET State=2 WHERE POID=@POID";
        /// <summary>
        /// Checker and Approver each write their own column together with a caller-chosen State, so
        /// the state value depends entirely on the caller.
        /// </summary>
        private string SQL_PurchaseMST_Check = "UPDATE FPurchaseMST SET Checker=@Checker,State=@State WHERE POID=@POID";
        private string SQL_PurchaseMST_Approver = "UPDATE FPurchaseMST SET Approver=@Approver,State=@State WHERE POID=@POID";
        /// <summary>
        /// Returns a row for each line of the order whose balance is not zero, so any row at all
        /// means the order still has an open balance.
        /// </summary>
        private string SQL_PurchaseMST_State = "SELECT 1 FROM V_Purchase WHERE Balance<>0 AND POID=@POID";
        private string SQL_PurchaseMST_State_UpDate = "UPDATE FPurchaseMST SET State=@State WHERE POID=@POID";
        private string SQL_PurchaseDTL_QUERY_PONO = "SELECT InvoiceNO,PlanDate,Quantity,Price,Amount FROM V_PurchaseOrder WHERE PONO=@PONO AND LineNumber=@LineNumber Order By PlanDate ASC";
        //采购单修改ERPState状态

        private string SQL_Purchase_ERP_State = "UPDATE ITSV.MIDANO.dbo.ado_Purchase_Order_Detail SET a.Status_Code_s=@State FROM ITSV.MIDANO.dbo.ado_Purchase_Order_Detail a INNER JOIN ITSV.MIDANO.dbo.ado_Purchase_Order b ON a.Order_Number=b.Order_Number AND a.PO_Line_Number=b.Line_Number AND b.PO_NO=@PONO  WHERE a.Line_Number=@LineNumber";
        private string SQL_PurchaseDTL_State = "UPDATE FPurchaseDTL SET State=@State WHERE POID=@POID AND LineNumber=@LineNumber";
        /// <summary>
        /// Reads from V_Purchase instead of FPurchaseDTL and includes Balance and AmountCurrency,
        /// which the plain detail select on the table leaves out.
        /// </summary>
        private string SQL_PurchaseDTL_POLoad = "SELECT LineNumber,ItemNumber,ItemName,Quantity,Balance,Price,Amount,AmountCurrency FROM V_Purchase WHERE POID=@POID";
        private string SQL_POERP_SELECT = "SELECT TOP 1 PONO,Supplier,PODate,Shipping_Date,CurrencyID FROM V_PurchseOrder_ERP WHERE PONO=@PONO";


        //导入已审核采购单信息
        public DataTable Purchase_POERP_SELECT(string PONO)
        {
            // Closing first matters: if an earlier call left the connection open, setting
            // ConnectionString on an open connection throws.
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter dA = new SqlDataAdapter();
            dA.SelectCommand = new SqlCommand(this.SQL_POERP_SELECT, this.con);
            // Timeout is in seconds, so each command may run up to 15 minutes before SqlClient
            // aborts it.
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@PONO", SqlDbType.NVarChar, 50);
            dA.SelectCommand.Parameters["@PONO"].Value = PONO;

            DataTable dt = new DataTable();
            // TOP 1 in the query means the table holds at most one row; an unknown PONO gives an
            // empty table, not an error.
            dA.Fill(dt);

            return dt;
        }
        //------------------------------DML---------------------------
        //查询采购单行的发票计划记录集
        public DataTable PurchaseDTL_Query_PONO(string PONO, int LineNumber)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter dA = new SqlDataAdapter();
            // Rows are ordered by PlanDate ascending, so the earliest planned invoice of the given
            // order line comes first.
            dA.SelectCommand = new SqlCommand(this.SQL_PurchaseDTL_QUERY_PONO, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            // The parameter size is 20, so a longer PONO is cut to 20 characters before it reaches
            // the query.
            dA.SelectCommand.Parameters.Add("@PONO", SqlDbType.NVarChar, 20);
            dA.SelectCommand.Parameters.Add("@LineNumber", SqlDbType.Int);
            dA.SelectCommand.Parameters["@PONO"].Value = PONO;
            dA.SelectCommand.Parameters["@LineNumber"].Value = LineNumber;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;
        
        }
        //查询单内容加载
        public DataTable PurchaseDTL_POLoad(int POID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter dA = new SqlDataAdapter();
            // The table has one row per line of the given order, read from the view.
            dA.SelectCommand = new SqlCommand(this.SQL_PurchaseDTL_POLoad, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@POID", SqlDbType.Int);
            dA.SelectCommand.Parameters["@POID"].Value = POID;

            DataTable dt = new DataTable();
            dA.Fill(dt);

            return dt;
        }
        //查询采购单是否有未结余额
        public SqlDataReader PurchaseMST_State(int POID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_State, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID",SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            // The returned reader keeps the shared connection busy; the caller must finish reading
            // (for example testing HasRows or Read) before calling any other method on this
            // instance, since that call closes the connection.
            SqlDataReader dr = dc.ExecuteReader();
            return dr;

        }
        public void PurchaseMST_State_Update(int POID, int State)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Sets the header state directly; pairs with PurchaseMST_State, whose open-balance
            // result a caller can use to pick the value passed here.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_State_UpDate, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@State", SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            dc.Parameters["@State"].Value = State;
            dc.ExecuteNonQuery();
        
        }
        public void PurchaseDTL_Update_Quantity(int POID, int LineNumber, double Balance)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Example: a stored Balance of 50 with Balance argument 20 becomes 30. The double
            // argument is sent as a SQL decimal parameter.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseDTL_UPDATE_Quantity, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@LineNumber", SqlDbType.Int);
            dc.Parameters.Add("@Balance", SqlDbType.Decimal);
            dc.Parameters["@POID"].Value = POID;
            dc.Parameters["@LineNumber"].Value = LineNumber;
            dc.Parameters["@Balance"].Value = Balance;
            dc.ExecuteNonQuery();

        }
        //采购单取消
        public void PurchaseMST_Cancel(int POID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Writes the fixed State value 2 to the header only; line rows and their states are
            // left as they are.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_CANCEL, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID",SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            dc.ExecuteNonQuery();
        
        }

       //采购单审核
        public void PurchaseMST_Check(string Checker, int POID, int State)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Parameters are named, so the order in which they are filled does not matter; a
            // Checker longer than 20 characters is cut to 20.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_Check, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@Checker",SqlDbType.NVarChar,20);
            dc.Parameters.Add("@POID",SqlDbType.Int);
            dc.Parameters.Add("@State",SqlDbType.Int);
            dc.Parameters["@State"].Value = State;
            dc.Parameters["@Checker"].Value = Checker;
            dc.Parameters["@POID"].Value = POID;
            dc.ExecuteNonQuery();
             
        }
        //采购审批
        public void PurchaseMST_Approver(string Approver, int POID, int State)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Same shape as PurchaseMST_Check but records the approver column instead of the
            // checker column.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_Approver, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@Approver", SqlDbType.NVarChar, 20);
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@State", SqlDbType.Int);
            dc.Parameters["@State"].Value = State;
            dc.Parameters["@Approver"].Value = Approver;
            dc.Parameters["@POID"].Value = POID;
            dc.ExecuteNonQuery();
        }
        //查询采购单主表记录集
        public DataTable PurchaseMST_PONO(string  PONO)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter dA = new SqlDataAdapter();
            // Selects every header column for an exact PONO match; the result may hold more than
            // one row if PONO values repeat.
            dA.SelectCommand = new SqlCommand(this.SQL_PurchaseMST_PONO_SELECT, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@PONO",SqlDbType.NVarChar,20);
            dA.SelectCommand.Parameters["@PONO"].Value = PONO;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;
        }
        public DataTable PurchaseMST_POID(int POID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter dA = new SqlDataAdapter();
            // Every header column for one POID; an unknown POID gives an empty table.
            dA.SelectCommand = new SqlCommand(this.SQL_PurchaseMST_POID, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@POID", SqlDbType.Int);
            dA.SelectCommand.Parameters["@POID"].Value = POID;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;
        }
        //查询采购单明细表记录集
        public DataTable PurchaseDTL_POID_Select(int POID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter dA = new SqlDataAdapter();
            // Returns the detail lines of one order with ItemDate converted to DATETIME, in no
            // guaranteed order because the query has no ORDER BY.
            dA.SelectCommand = new SqlCommand(this.SQL_PurchaseDTL_SELECT, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@POID",SqlDbType.Int);
            dA.SelectCommand.Parameters["@POID"].Value = POID;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;

        }
        //查询采购单明细表记录集
        public SqlDataReader PurchaseDTL_EXISTS(int POID, int LineNumber)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Uses the select-star detail query; the caller reads the reader to learn whether the
            // POID and LineNumber pair exists.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseDTL_POID, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@LineNumber", SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            dc.Parameters["@LineNumber"].Value = LineNumber;
            // The reader holds the shared connection open until the caller closes it or the next
            // method on this instance closes the connection.
            SqlDataReader dr = dc.ExecuteReader();
            return dr;
        }
        public SqlDataReader PurchaseMST_EXISTS(int POID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_POID, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            // Returns all header columns for the POID through a reader; the same rule about
            // reading before the next call applies.
            SqlDataReader dr = dc.ExecuteReader();
            return dr;
        
        
        }
        //查询采购详细表记录集
        public DataTable PurchaseMST_Select_Null()
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter dA = new SqlDataAdapter();
            // Runs the never-true detail query, giving an empty DataTable with the detail columns;
            // despite the method name it reads FPurchaseDTL, not the header table.
            dA.SelectCommand = new SqlCommand(this.SQL_PurchaseDTL_SELECT_NULL, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;
        }
        //取得采购单ID
        public int PurchaseMST_GetPOID()
        {
            // Starts at 0 so that an empty table or a NULL maximum ends as 1 after the final
            // increment.
            int POID = 0;
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_GetPOID, this.con);
            dc.CommandTimeout = 900;
            SqlDataReader dr = dc.ExecuteReader();
            while (dr.Read())
            {
                // A NULL from MAX turns into an empty string through ToString, which leaves POID
                // at 0 instead of failing in Convert.ToInt32.
                if (!string.IsNullOrEmpty(dr[0].ToString()))
                {
                    POID = Convert.ToInt32(dr[0]);
                }
            }

            this.con.Close();
            dc.Connection.Close();
            // The next ID is the current maximum plus one; for example a maximum of 41 gives 42.
            return POID + 1;
        }
        //得到订单号
        public string PurchaseMST_GetPONO(DateTime InputDate)
        {
            // Stays null only if the query returns no row; a NULL function result becomes an empty
            // string through ToString.
            string PONO = null;
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_PONO, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@InputDate", SqlDbType.DateTime);
            dc.Parameters["@InputDate"].Value = InputDate;

            // Reads every row and keeps the last value, so with the usual single row the result is
            // that row's first column.
            SqlDataReader dr = dc.ExecuteReader();
            while (dr.Read())
            {
                PONO = dr[0].ToString();
            }

            this.con.Close();
            dc.Connection.Close();
            return PONO;
        
        }
        //订单主表新增修改
        public void PurchaseMST_Operation(POInfo poInfo, int model)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand();
            // model 1 selects the insert; any other value, including 0 or 2, selects the update.
            if (model == 1)
            {
                dc.CommandText = this.SQL_PurchaseMST_INSERT;
            }
            else
            {
                // The update text does not refer to @PONO, @State, @VoucherNO or @ItemID, so on
                // this path those columns keep their stored values even though all parameters are
                // still filled below.
                dc.CommandText = this.SQL_PurchaseMST_UPDATE;
             }
            dc.Connection = this.con;
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@PONO", SqlDbType.NVarChar, 50);
            dc.Parameters.Add("@Supplier", SqlDbType.NVarChar, 20);
            dc.Parameters.Add("@PaymentID", SqlDbType.Int);
            dc.Parameters.Add("@InputDate", SqlDbType.DateTime);
            dc.Parameters.Add("@Remark", SqlDbType.NVarChar, 200);
            dc.Parameters.Add("@InputUser", SqlDbType.NVarChar, 50);
            dc.Parameters.Add("@State", SqlDbType.Int);
            dc.Parameters.Add("@CurrencyID", SqlDbType.Int);
            dc.Parameters.Add("@ShipDate", SqlDbType.DateTime);
            dc.Parameters.Add("@Address", SqlDbType.NVarChar, 200);
            dc.Parameters.Add("@PODate", SqlDbType.DateTime);
            dc.Parameters.Add("@VoucherDate", SqlDbType.DateTime);
            dc.Parameters.Add("@ExplanationType", SqlDbType.NVarChar, 50);
            dc.Parameters.Add("@ExplanationName", SqlDbType.NVarChar, 100);
            dc.Parameters.Add("@TaxNum", SqlDbType.Int);
            dc.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            dc.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 20);
            dc.Parameters.Add("@ItemID", SqlDbType.Int);

            // All nineteen parameters are set for both paths; ones the chosen statement does not
            // use are ignored by the server.
            dc.Parameters["@POID"].Value = poInfo.poid;
            dc.Parameters["@PONO"].Value = poInfo.pono;
            dc.Parameters["@Supplier"].Value = poInfo.supplier;
            dc.Parameters["@PaymentID"].Value = poInfo.paymentID;
            dc.Parameters["@InputDate"].Value = poInfo.inputDate;
            dc.Parameters["@Remark"].Value = poInfo.remark;
            dc.Parameters["@InputUser"].Value = poInfo.inputUser;
            dc.Parameters["@State"].Value = poInfo.state;
            dc.Parameters["@CurrencyID"].Value = poInfo.currencyID;
            dc.Parameters["@ShipDate"].Value = poInfo.shipDate;
            dc.Parameters["@Address"].Value = poInfo.address;
            dc.Parameters["@PODate"].Value = poInfo.poDate;
            dc.Parameters["@VoucherDate"].Value = poInfo.voucherDate;
            dc.Parameters["@ExplanationType"].Value = poInfo.explanationType;
            dc.Parameters["@ExplanationName"].Value = poInfo.explanationName;
            dc.Parameters["@TaxNum"].Value = poInfo.taxNum;
            dc.Parameters["@TaxRate"].Value = poInfo.taxRate;
            dc.Parameters["@VoucherNO"].Value = poInfo.voucherNO;
            dc.Parameters["@ItemID"].Value = poInfo.itemID;
            dc.ExecuteNonQuery();
        }
        //订单主表删除
        public void PurchaseMST_DELETE(int POID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Removes only the header row; detail rows in FPurchaseDTL need their own delete
            // calls.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_DELETE, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID",SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            dc.ExecuteNonQuery();
        
        }
        //订单明细表输入修改
        public void PurchaseDTL_Operation(PODetailInfo podetailInfo,int model)
        { 
        this.con.Close();
        this.con.ConnectionString = SQLHelper.connectionString();
        this.con.Open();
        SqlCommand dc = new SqlCommand();
        // model 1 inserts a new line; any other value updates the line matched by POID and
        // LineNumber, and an unmatched pair updates nothing without raising an error.
        if (model == 1)
        {
            dc.CommandText = this.SQL_PurchaseDTL_INSERT;
        }
        else
        {
            dc.CommandText = this.SQL_PurchaseDTL_UPDATE;
        }
        dc.Connection = this.con;
        dc.CommandTimeout = 900;
        dc.Parameters.Add("@POID", SqlDbType.Int);
        dc.Parameters.Add("@LineNumber", SqlDbType.Int);
        dc.Parameters.Add("@ItemNumber", SqlDbType.NVarChar, 50);
        dc.Parameters.Add("@ItemName", SqlDbType.NVarChar, 100);
        dc.Parameters.Add("@Quantity", SqlDbType.Decimal);
        dc.Parameters.Add("@Price", SqlDbType.Decimal);
        dc.Parameters.Add("@Amount", SqlDbType.Decimal);
        dc.Parameters.Add("@Balance", SqlDbType.Decimal);
        // ItemDate is sent as text of at most 20 characters, matching the CAST done when the lines
        // are read back.
        dc.Parameters.Add("@ItemDate", SqlDbType.NVarChar, 20);
        dc.Parameters.Add("@AmountCurrency", SqlDbType.Decimal);
        dc.Parameters.Add("@State", SqlDbType.Int);

        dc.Parameters["@POID"].Value = podetailInfo.poid;
        dc.Parameters["@LineNumber"].Value = podetailInfo.lineNumber;
        dc.Parameters["@ItemNumber"].Value = podetailInfo.itemNumber;
        dc.Parameters["@ItemName"].Value = podetailInfo.itemName;
        dc.Parameters["@Quantity"].Value = podetailInfo.quantity;
        dc.Parameters["@Price"].Value = podetailInfo.price;
        dc.Parameters["@Amount"].Value = podetailInfo.amount;
        dc.Parameters["@Balance"].Value = podetailInfo.balance;
        dc.Parameters["@ItemDate"].Value = podetailInfo.itemDate;
        dc.Parameters["@AmountCurrency"].Value = podetailInfo.amountCurrency;
        dc.Parameters["@State"].Value = podetailInfo.state;
        dc.ExecuteNonQuery();
        }
        //删除当前明细记录集
        public void PurchaseDTL_DELETE(int POID,int LineNumber)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Deletes one line only. To keep line numbers contiguous, call
            // PurchaseDTL_DELETE_UPDATE afterwards with the same POID and LineNumber; running the
            // shift first would give the next line the deleted number, and this delete would then
            // remove both rows.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseDTL_DELETE, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@LineNumber", SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            dc.Parameters["@LineNumber"].Value = LineNumber;
            dc.ExecuteNonQuery();
        
        }

        //更新删除后续行
        public void PurchaseDTL_DELETE_UPDATE(int POID, int LineNumber)
        {

            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseDTL_DELETE_UPDATE, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@LineNumber", SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            dc.Parameters["@LineNumber"].Value = LineNumber;
            dc.ExecuteNonQuery();
        }
        /// <summary>
        /// Builds the header search text from the filled filters; an empty PONO or Supplier string
        /// means no filter on that field.
        /// </summary>
        public DataTable PurchaseMST_Query(string PONO, string Supplier,DateTime BeginDate, DateTime EndDate)
        {
            // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
            // itself and closes it again when done.
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            SqlCommand dc = new SqlCommand();
            // BETWEEN includes both ends, and InputDate is compared with full date-time values, so
            // an EndDate at midnight leaves out rows later that same day.
            string SQL = "SELECT POID, PONO,Supplier,InputDate,ShipDate FROM FPurchaseMST WHERE InputDate Between @BeginDate AND @EndDate";
            if (PONO.Length != 0)
            {
                // Substring match: PONO 0012 matches any order number containing 0012. Wildcard
                // characters in the input act as LIKE patterns.
                SQL = SQL + " AND PONO Like '%' + @PONO + '%'";
 
            }
            if (Supplier.Length != 0)
            {
                SQL = SQL + " AND Supplier=@Supplier";
            }
            // The ORDER BY goes last because it must follow every WHERE condition added above.
            SQL = SQL+" ORDER BY POID ASC";
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL, this.con); 
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime).Value = BeginDate;
            da.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = EndDate;
            // Both optional parameters are always added; when their condition was not appended,
            // the text never refers to them and they have no effect.
            da.SelectCommand.Parameters.Add("@PONO", SqlDbType.NVarChar, 50).Value = PONO;
            da.SelectCommand.Parameters.Add("@Supplier", SqlDbType.NVarChar, 50).Value = Supplier;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;

        }
        //采购发票明细查询
        public DataTable POInvoice_Query(string PONO1, string PONO2, string Supplier, DateTime BeginDate, DateTime EndDate,int Checker)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            SqlCommand dc = new SqlCommand();
            // ShipQty is derived as Quantity minus Balance; for example Quantity 100 with Balance
            // 30 gives ShipQty 70.
            string SQL = "SELECT POID,State,PONO,LineNumber,Supplier AS SupplierCode,Supplier,ShipDate,PaymentID,ItemNumber,ItemName,CurrencyID,Price,Quantity,(Quantity-Balance) AS ShipQty,Balance,Amount FROM V_Purchase WHERE ShipDate Between @BeginDate AND @EndDate";
            // The two order-number bounds give an open or closed range: only PONO1 means from
            // PONO1 upward, only PONO2 means up to PONO2, both means between them, and neither
            // adds no order filter. Comparison is on text, not numbers.
            if (PONO1.Length != 0 && PONO2.Length == 0)
            {
                SQL = SQL + " AND PONO >= @PONO1";
            }
            if (PONO1.Length == 0 && PONO2.Length != 0)
            {
                SQL = SQL + " AND PONO <= @PONO2";
            }
            if (PONO1.Length != 0 && PONO2.Length != 0)
            { 
                SQL = SQL+ " AND PONO BETWEEN  @PONO1 AND @PONO2";
            }
            if (Supplier.Length != 0)
            {
                SQL = SQL + " AND Supplier=@Supplier";
            }
            
            // Checker 1 keeps only fully settled lines (Balance 0), 2 keeps lines with a positive
            // balance, and any other value applies no balance filter.
            if (Checker == 1)
            {
                SQL = SQL + " AND Balance=0";
            }
            else if (Checker == 2)
            {
                SQL = SQL + " AND Balance>0";
            }
            SQL = SQL+" ORDER BY PONO ASC";
            SqlDataAdapter dA = new SqlDataAdapter();
            dA.SelectCommand = new SqlCommand(SQL, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime).Value = BeginDate;
            dA.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = EndDate;
            // Both bounds are always passed, even when the range built above uses one or none of
            // them.
            dA.SelectCommand.Parameters.Add("@PONO1", SqlDbType.NVarChar, 50).Value = PONO1;
            dA.SelectCommand.Parameters.Add("@PONO2", SqlDbType.NVarChar, 50).Value = PONO2;
            dA.SelectCommand.Parameters.Add("@Supplier", SqlDbType.NVarChar, 50).Value = Supplier;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;
        
        }
        //存储过程---加载采购任务
        public DataTable PO_Load_POOrder(string Supplier, DateTime BeginDate, DateTime EndDate, int CurrencyID, string PONO1, string PONO2, string ItemNumber,int State)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            // Not opened before Fill; the adapter opens and closes the connection around the
            // procedure call. All filter handling happens inside sp_Load_POOrder.
            SqlCommand dc = new SqlCommand("sp_Load_POOrder", this.con);
            dc.CommandType = CommandType.StoredProcedure;
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@Supplier", SqlDbType.NVarChar, 20);
            dc.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            dc.Parameters.Add("@EndDate", SqlDbType.DateTime);
            dc.Parameters.Add("@CurrencyID", SqlDbType.Int);
            dc.Parameters.Add("@PONO1", SqlDbType.NVarChar, 50);
            dc.Parameters.Add("@PONO2", SqlDbType.NVarChar, 50);
            dc.Parameters.Add("@ItemNumber", SqlDbType.NVarChar, 50);
            dc.Parameters.Add("@State", SqlDbType.Int);
            dc.Parameters["@Supplier"].Value = Supplier;
            dc.Parameters["@BeginDate"].Value = BeginDate;
            dc.Parameters["@EndDate"].Value = EndDate;
            dc.Parameters["@CurrencyID"].Value = CurrencyID;
            dc.Parameters["@PONO1"].Value = PONO1;
            dc.Parameters["@PONO2"].Value = PONO2;
            dc.Parameters["@ItemNumber"].Value = ItemNumber;
            dc.Parameters["@State"].Value = State;

            SqlDataAdapter da = new SqlDataAdapter(dc);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // The sort is set on the table's DefaultView, so views and bound controls using it see
            // rows ordered by SupplierLineID then PONO, while iterating dt.Rows directly keeps the
            // procedure's order. Both sort columns must exist in the result or setting Sort
            // throws.
            DataView dv = dt.DefaultView;
            dv.Sort = "SupplierLineID,PONO ASC";
            return dt;
        }
        //采购加载
        public int PurchaseMST_PONO_EXISTS(string PONO)
        {
            // Returns 0 when no header row has this PONO; otherwise the first column of the first
            // matching row, converted to int.
            int POID = 0;

            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseMST_PONO_SELECT, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@PONO", SqlDbType.NVarChar, 20);
            dc.Parameters["@PONO"].Value = PONO;
            // ExecuteScalar returns null only when there is no row at all, which is the case
            // mapped to 0.
            if (dc.ExecuteScalar() == null)
            {
                POID = 0;
            }
            else
            {
                // The query runs a second time here to obtain the value for conversion.
                POID = Convert.ToInt32(dc.ExecuteScalar());
            }
            return POID;
        }

        //---------------------采购单行号------------------------
        public int PurchaseDTL_PONO_LineNumber_EXISTS(int POID, int LineNumber)
        {
            // Same pattern as the PONO check, keyed on POID and LineNumber over the select-star
            // detail query: 0 means no such line, otherwise the first column of the matching row.
            int ID = 0;

            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseDTL_POID, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@LineNumber",SqlDbType.Int);
            dc.Parameters["@POID"].Value = POID;
            dc.Parameters["@LineNumber"].Value = LineNumber;
            // A missing row gives null and hence 0.
            if (dc.ExecuteScalar() == null)
            {
                ID = 0;
            }
            else
            {
                ID = Convert.ToInt32(dc.ExecuteScalar());
            }
            return ID;
        }

        //采购表头加载
        public DataTable PO_Load_PO(string Supplier, string PONO1, string PONO2, DateTime BeginDate, DateTime EndDate, int CurrencyID, int CompanyID)
        {

            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // The header load runs in sp_Load_PO with all seven filters passed unchanged; this
            // method only shapes the parameters and the returned view.
            SqlCommand dc = new SqlCommand("sp_Load_PO", this.con);
            dc.CommandType = CommandType.StoredProcedure;
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@Supplier", SqlDbType.NVarChar, 20);
            // Order-number bounds are 20 characters here but 50 in the other procedure loads, so
            // longer values are cut to 20 for this procedure.
            dc.Parameters.Add("@PONO1", SqlDbType.NVarChar, 20);
            dc.Parameters.Add("@PONO2", SqlDbType.NVarChar, 20);
            dc.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            dc.Parameters.Add("@EndDate", SqlDbType.DateTime);
            dc.Parameters.Add("@CurrencyID", SqlDbType.Int);
            dc.Parameters.Add("@CompanyID", SqlDbType.Int);
            dc.Parameters["@Supplier"].Value = Supplier;
            dc.Parameters["@PONO1"].Value = PONO1;
            dc.Parameters["@PONO2"].Value = PONO2;
            dc.Parameters["@BeginDate"].Value = BeginDate;
            dc.Parameters["@EndDate"].Value = EndDate;
            dc.Parameters["@CurrencyID"].Value = CurrencyID;
            dc.Parameters["@CompanyID"].Value = CompanyID;
            SqlDataAdapter da = new SqlDataAdapter(dc);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // As in PO_Load_POOrder, only DefaultView is sorted, here by PONO then LineNumber; the
            // result must contain both columns.
            DataView dv = dt.DefaultView;
            dv.Sort = "PONO,LineNumber ASC";
            return dt;

        }

        //修改ERP采购单State
        public void PurchaseMST_ERP_State_Update(int State,string PONO,int LineNumber)
        {

            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Updates the status code of a row in the ERP order detail table on the linked server,
            // selecting the row through a join to the ERP order table on order number and line
            // number, filtered by PONO on that order table and by LineNumber on the detail table.
            SqlCommand dc = new SqlCommand(this.SQL_Purchase_ERP_State, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@State", SqlDbType.Int);
            dc.Parameters.Add("@PONO", SqlDbType.NVarChar, 20);
            dc.Parameters.Add("@LineNumber", SqlDbType.Int);
            dc.Parameters["@State"].Value = State;
            dc.Parameters["@PONO"].Value = PONO;
            dc.Parameters["@LineNumber"].Value = LineNumber;
            dc.ExecuteNonQuery();
        }

        //修改采购订单State
        public void PurchaseDTL_PO_State(int State,int POID,int LineNumber)
        {

            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Sets the state of a single local detail line; the header state is left to
            // PurchaseMST_State_Update.
            SqlCommand dc = new SqlCommand(this.SQL_PurchaseDTL_State, this.con);
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@State", SqlDbType.Int);
            dc.Parameters.Add("@POID", SqlDbType.Int);
            dc.Parameters.Add("@LineNumber", SqlDbType.Int);
            dc.Parameters["@State"].Value = State;
            dc.Parameters["@POID"].Value = POID;
            dc.Parameters["@LineNumber"].Value = LineNumber;
            dc.ExecuteNonQuery();
        }

        //更改PO行项目转发票凭证
        public void PO_Voucher(int VoucherID, string PONO, int CompanyID) {

            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Passes the voucher ID, order number and company to sp_Shipment_Voucher; every change
            // it makes happens inside that procedure.
            SqlCommand dc = new SqlCommand("sp_Shipment_Voucher", this.con);
            dc.CommandType = CommandType.StoredProcedure;
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@VoucherID", SqlDbType.Int);
            dc.Parameters.Add("@PONO", SqlDbType.NVarChar,50);
            dc.Parameters.Add("@CompanyID", SqlDbType.Int);
            dc.Parameters["@VoucherID"].Value = VoucherID;
            dc.Parameters["@PONO"].Value = PONO;
            dc.Parameters["@CompanyID"].Value = CompanyID;
            dc.ExecuteNonQuery();

        }

        //采购单综合查询
        public DataTable PO_Query(string PONO, string Supplier, DateTime BeginDate, DateTime EndDate, int State,int Mode)
        {
            // The search text starts empty and is filled according to Mode before the optional
            // filters are appended.
            string SQL ="";
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            SqlCommand dc = new SqlCommand();
            // Mode picks the date column the range applies to: 0 uses InputDate, 1 VoucherDate, 2
            // ShipDate.
            if (Mode == 0)
            {
                // V_Purchase also has per-line columns such as LineNumber, so DISTINCT over these
                // header-level columns collapses the lines of one order into a single row.
                SQL = "SELECT DISTINCT POID, PONO,Supplier,InputDate,VoucherDate,ShipDate,State FROM V_Purchase WHERE InputDate Between @BeginDate AND @EndDate";
            }
            else if (Mode == 1) {
                SQL = "SELECT DISTINCT POID, PONO,Supplier,InputDate,VoucherDate,ShipDate,State FROM V_Purchase WHERE VoucherDate Between @BeginDate AND @EndDate";
            }
            else if (Mode == 2) {
                SQL = "SELECT DISTINCT POID, PONO,Supplier,InputDate,VoucherDate,ShipDate,State FROM V_Purchase WHERE ShipDate Between @BeginDate AND @EndDate";
            }
            if (PONO.Length != 0)
            {
                SQL = SQL + " AND PONO Like '%' + @PONO + '%'";
 
            }
            if (Supplier.Length != 0)
            {
                SQL = SQL + " AND Supplier=@Supplier";
            }
            // State 0 means no state filter; any other value keeps only rows with exactly that
            // state.
            if (State != 0)
            {
                // State is an int, so it is written into the text as a plain number instead of a
                // parameter.
                SQL = SQL +" AND State="+State+"";
            }
            SQL = SQL + " ORDER BY POID ASC";
            SqlDataAdapter dA = new SqlDataAdapter();
            dA.SelectCommand = new SqlCommand(SQL, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime).Value = BeginDate;
            dA.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = EndDate;
            dA.SelectCommand.Parameters.Add("@PONO", SqlDbType.NVarChar, 50).Value = PONO;
            dA.SelectCommand.Parameters.Add("@Supplier", SqlDbType.NVarChar, 50).Value = Supplier;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;
        }

        //采购单ERP
        public DataTable POInputERP_Query(string PONO, string Supplier, DateTime BeginDate, DateTime EndDate)
        {
            string SQL = "";
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            SqlCommand dc = new SqlCommand();
            // The base query already keeps only rows with State 1 in the ERP view, and the date
            // range applies to Shipping_Date, returned as ShipDate.
            SQL = "SELECT PONO,SupplierName,Shipping_Date AS ShipDate,Supplier,PODate,CurrencyID FROM V_PurchseOrder_ERP WHERE State=1 AND Shipping_Date Between @BeginDate AND @EndDate";

            if (PONO.Length != 0)
            {
                SQL = SQL + " AND PONO Like '%' + @PONO + '%'";

            }
            if (Supplier.Length != 0)
            {
                SQL = SQL + " AND Supplier=@Supplier";
            }
            // Sorted by supplier, then order number, then shipping date, so the lines of one
            // supplier are grouped together.
            SQL = SQL + " ORDER BY Supplier,PONO,Shipping_Date ASC";
            SqlDataAdapter dA = new SqlDataAdapter();
            dA.SelectCommand = new SqlCommand(SQL, this.con);
            dA.SelectCommand.CommandTimeout = 900;
            dA.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime).Value = BeginDate;
            dA.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime).Value = EndDate;
            dA.SelectCommand.Parameters.Add("@PONO", SqlDbType.NVarChar, 50).Value = PONO;
            dA.SelectCommand.Parameters.Add("@Supplier", SqlDbType.NVarChar, 50).Value = Supplier;
            DataTable dt = new DataTable();
            dA.Fill(dt);
            return dt;
        }

        //-------------------------------存储过程-------------------------------
        //采购单详细和发货单搭配
        public DataTable PO_ERPDetail(string PONO,DateTime ShipDate,int CompanyID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            // Matches ERP order details to shipments inside sp_Load_ShipERP for one order number,
            // ship date and company; rows come back in the procedure's own order.
            SqlCommand dc = new SqlCommand("sp_Load_ShipERP", this.con);
            dc.CommandType = CommandType.StoredProcedure;
            dc.CommandTimeout = 900;
            dc.Parameters.Add("@PONO", SqlDbType.NVarChar, 50);
            dc.Parameters.Add("@ShipDate", SqlDbType.DateTime);
            dc.Parameters.Add("@CompanyID", SqlDbType.Int);
            dc.Parameters["@PONO"].Value = PONO;
            dc.Parameters["@ShipDate"].Value = ShipDate;
            dc.Parameters["@CompanyID"].Value = CompanyID;
            SqlDataAdapter da = new SqlDataAdapter(dc);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
            
        }
    }
}
