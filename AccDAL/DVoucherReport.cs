/*
 * Serves the accounting reports: voucher lists, account ledgers, balance and income sheets,
 * cash-flow sheets and account pickers, plus locking and unlocking WinForms editing controls. Each
 * report method binds its arguments as parameters to inline SQL or a stored procedure, fills a
 * DataTable and often appends a total row and a DefaultView sort before returning. Most methods
 * share the single con field: they close it, assign the connection string from
 * SQLHelper.connectionString() and reopen it, so two calls on one instance must not run at once.
 * Voucher_Balance and Voucher_IncomeSum fill a grid, then call the per-month summary methods once
 * per column and overwrite sub-account cells with the sums. The query texts are instance fields
 * built at construction, with the language suffix from SQLHelper.AcLanguage() spliced into column
 * names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
namespace AccDAL
{
    /// <summary>
    /// The only state is the shared connection. Every method builds its own command, adapter and
    /// result table, so returned tables are independent of each other.
    /// </summary>
    public class DVoucherReport
    {
        /// <summary>
        /// SqlConnection rejects a ConnectionString change while open, which is why each user
        /// closes it first, then assigns the string and reopens it. Methods that open it leave it
        /// open on return, and the next call closes it again. Voucher_GetDate, Voucher_Posting and
        /// Voucher_PostingPast use local connections instead.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// 往来户对账
        /// </summary>
        public DataTable Voucher_CreditGenNO_Customer()
        {
            // Returns the account picker rows for the prefix list in SQL_CREDIT_CUSTOMER. Each row
            // holds the code and a display text of code, " -- " and the language-suffixed name,
            // ordered by code.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_CREDIT_CUSTOMER, con);
            // 900 seconds is fifteen minutes, replacing the 30-second SqlCommand default. Most
            // commands here use the same value. Voucher_Balance_SumCredit and
            // Voucher_Balance_Before set none.
            adapter.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            // Fill keeps the connection open because it was already open before the call. An empty
            // query result gives a table with its columns and zero rows, not null.
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 往应客户账
        /// </summary>
        /// <returns></returns>
        public DataTable Voucher_CreditGenNO_ItemNumber()
        {
            // Same shape as Voucher_CreditGenNO_Customer, but the rows come from the other fixed
            // prefix list, SQL_CREDIT_ITEMNUMBER.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_CREDIT_ITEMNUMBER, con);
            adapter.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 外币金额计算
        /// </summary>
        public double Voucher_CurrencyAmount(double Value, int NUM, int ComputType)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_VOUCHER_CURRENCY, con);
            adapter.SelectCommand.CommandTimeout = 900;
            // SqlDbType.Float is the 8-byte SQL float, the same width as a C# double, so the
            // amount reaches the function without narrowing.
            adapter.SelectCommand.Parameters.Add("@Value", SqlDbType.Float);
            adapter.SelectCommand.Parameters.Add("@NUM", SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add("@ComputType", SqlDbType.Int);
            adapter.SelectCommand.Parameters["@Value"].Value = Value;
            adapter.SelectCommand.Parameters["@NUM"].Value = NUM;
            adapter.SelectCommand.Parameters["@ComputType"].Value = ComputType;

            DataTable dt = new DataTable();
            adapter.Fill(dt);
            // The database function returns a single row, and its ValueNum column carries the
            // result.
            double p = Convert.ToDouble(dt.Rows[0]["ValueNum"]);
            return p;
        }
        /// <summary>
        /// 获取会计科目名称
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public string Voucher_GetCreditname(string CreditGenNO)
        {
            // Returns the combined display text from SQL_VOUCHER_GetCreditName, not the bare name.
            // For example, code "1001" with name "Cash" yields "1001 -- Cash".
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_VOUCHER_GetCreditName, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            adapter.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            // An unknown CreditGenNO returns no rows, and dt.Rows[0] throws.
            string str = dt.Rows[0]["CreditName"].ToString();
            // ToString on a NULL name gives an empty string. In SQL the concatenation with a NULL
            // name is itself NULL unless the session setting says otherwise, so that case returns
            // "".
            return str;
        }
        /// <summary>
        /// 某日科目余额表
        /// </summary>
        public DataTable Voucher_Report_Daliy(string CreditGenNO1, string CreditGenNO2,DateTime InputDate)
        {
            // Daily balance rows for every account code between the two bounds, inclusive, plus a
            // total row. BETWEEN compares the codes as strings, so the range "1001" to "1002" also
            // covers "1001.01", since "1001.01" sorts after "1001" and before "1002".
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_VOUCHER_DALIY, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@CreditGenNO1", SqlDbType.NVarChar, 20);
            adapter.SelectCommand.Parameters.Add("@CreditGenNO2", SqlDbType.NVarChar, 20);
            adapter.SelectCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters["@CreditGenNO1"].Value = CreditGenNO1;
            adapter.SelectCommand.Parameters["@CreditGenNO2"].Value = CreditGenNO2;
            // Only the date part is sent, to match the CAST(... AS DATETIME) equality in the
            // query.
            adapter.SelectCommand.Parameters["@InputDate"].Value = InputDate.Date;

            DataTable dt = new DataTable();
            // Each account contributes its own debit and lender figures for the single day, and
            // the total row below adds those figures across all the accounts returned.
            adapter.Fill(dt);
            DataRow dtrow = dt.NewRow();
            // The total row holds only the two amount sums, and every other column stays DBNull.
            // On an empty result both sums are DBNull.
            dtrow["DebitAmount"] = dt.Compute("SUM(DebitAmount)", "1=1");
            dtrow["LenderAmount"] = dt.Compute("SUM(LenderAmount)", "1=1");
            // The total row is added after Fill, so it is the last entry in dt.Rows. Code that
            // walks the rows sees it as one more account with a blank code.
            dt.Rows.Add(dtrow);
            return dt;
        }
        /// <summary>
        /// 科目余额表筛选条件：科目变化选项
        /// </summary>
        public DataTable Voucher_Report_Combo()
        {
            // Loads the complete account list for combo boxes, ordered by code. The value column
            // is CreditGenNO and the display column is "code -- name".
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_VOUCHER_COMBO, con);
            adapter.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 科目余额表-Report（按会计月）
        /// </summary>
        public DataTable Voucher_Report_Period(string CreditGenNO1, string CreditGenNO2, int Period1, int Period2)
        {
            // Balance rows per period for accounts in the code range, with both period bounds
            // inclusive. For example, Period1 3 and Period2 5 gives periods 3, 4 and 5. A total
            // row follows.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_VOUCHER_PERIOD, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@CreditGenNO1", SqlDbType.NVarChar, 20);
            adapter.SelectCommand.Parameters.Add("@CreditGenNO2", SqlDbType.NVarChar, 20);
            // Periods are plain integers compared with BETWEEN. When Period1 is greater than
            // Period2 the range is empty, and only the all-DBNull total row is returned.
            adapter.SelectCommand.Parameters.Add("@Period1", SqlDbType.Int);
            adapter.SelectCommand.Parameters.Add("@Period2", SqlDbType.Int);
            adapter.SelectCommand.Parameters["@CreditGenNO1"].Value = CreditGenNO1;
            adapter.SelectCommand.Parameters["@CreditGenNO2"].Value = CreditGenNO2;
            adapter.SelectCommand.Parameters["@Period1"].Value = Period1;
            adapter.SelectCommand.Parameters["@Period2"].Value = Period2;

            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataRow dtrow = dt.NewRow();            
            // The appended total row sums each begin, period and end column over all the filled
            // rows.
            dtrow["BeginDebit"] = dt.Compute("SUM(BeginDebit)", "1=1");
            dtrow["BeginLender"] = dt.Compute("SUM(BeginLender)", "1=1");
            dtrow["DebitAmount"] = dt.Compute("SUM(DebitAmount)", "1=1");
            dtrow["LendAmount"] = dt.Compute("SUM(LendAmount)", "1=1");
            dtrow["LastDebit"] = dt.Compute("SUM(LastDebit)", "1=1");
            dtrow["LastLender"] = dt.Compute("SUM(LastLender)", "1=1");
            // On an empty range each of the six sums is DBNull. Callers still receive one row, the
            // total row, with every cell blank.
            dt.Rows.Add(dtrow);
            return dt;
        }
        /// <summary>
        /// 打印凭证
        /// </summary>
        public DataSet Voucher_Report_One(int VoucherID)
        {
            // Fetches every line of one voucher for printing. Type, department and currency names
            // come already localized from the query, and CreditGenNO comes back as "code -- name".
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_VOUCHER_RPTone, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            adapter.SelectCommand.Parameters["@VoucherID"].Value = VoucherID;
            DataSet ds = new DataSet();
            // The table is named V_VoucherReport so that report definitions can bind to it by that
            // name.
            adapter.Fill(ds, "V_VoucherReport");
            // Fill with a table name creates that table inside the new DataSet and fills it. An
            // unknown VoucherID gives the named table with zero rows.
            return ds;
        }
        /// <summary>
        /// 获取指定日期的会计月的本年年头、年尾
        /// </summary>
        public SqlDataReader Voucher_GetDate(DateTime InputDate)
        {
            // A new connection is used because the returned reader needs it to stay open. The
            // shared field is closed and reopened by the other methods, which would cut the reader
            // off. Nothing in this method closes the connection.
            SqlConnection con = new SqlConnection();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand(SQL_VOUCHER_GetDate, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@InputDate", SqlDbType.DateTime);
            // The full DateTime, time included, is compared with both period bounds inclusively.
            // If EndDate is stored at midnight, an InputDate at 10:00 on that last day is later
            // than EndDate and matches no period.
            com.Parameters["@InputDate"].Value = InputDate;
            // The reader is returned still positioned before its first row. The caller must call
            // Read to reach the period row and owns closing the reader.
            SqlDataReader dr = com.ExecuteReader();
            return dr;
        }
        /// <summary>
        /// 期初结账（一段时间内）
        /// </summary>
        public void Voucher_Posting(DateTime InputDate, string Poster)
        {
            DateTime BeginDate, EndDate;
            // If InputDate falls in no period, the reader is empty, the loop body never runs, and
            // the method returns without posting anything or signalling it.
            SqlDataReader dr = Voucher_GetDate(InputDate);
            // One post runs for each period row matched by InputDate. Normally only one row
            // matches, and that period's bounds are used.
            while (dr.Read())
            {
                BeginDate = Convert.ToDateTime(dr[1]);
                // Column 0 is Period, column 1 is BeginDate and column 2 is EndDate, following the
                // SELECT column order in SQL_VOUCHER_GetDate.
                EndDate = Convert.ToDateTime(dr[2]);
                // A second connection is needed because the first still carries the open reader.
                // Without MultipleActiveResultSets, running another command on the reader's
                // connection throws InvalidOperationException.
                SqlConnection con = new SqlConnection();
                con.ConnectionString = SQLHelper.connectionString();
                con.Open();
                // SQL_VOUCHER_PAST selects on InputDate, the entry date, not AccountDate. Vouchers
                // are therefore posted by when they were entered inside the period bounds.
                SqlCommand com = new SqlCommand(SQL_VOUCHER_PAST, con);
                com.CommandTimeout = 900;
                com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
                com.Parameters.Add("@EndDate", SqlDbType.DateTime);
                com.Parameters.Add("@Poster", SqlDbType.NVarChar, 20);
                com.Parameters["@BeginDate"].Value = BeginDate;
                com.Parameters["@EndDate"].Value = EndDate;
                com.Parameters["@Poster"].Value = Poster;
                // The returned row count is ignored, so posting zero vouchers looks the same as
                // posting many. Each period's update is its own statement, with no transaction
                // around the loop.
                com.ExecuteNonQuery();

            }

        }
        /// <summary>
        /// 期初结账（期间内）
        /// </summary>
        public void Voucher_PostingPast(int stVoucherType, int VoucherNO1, int VoucherNO2, DateTime BeginDate, DateTime EndDate, string Checker)
        {
            // The voucher numbers are ints, which is why they are concatenated into the text. Only
            // State 4 vouchers inside the date and number range are marked as checked.
            string partSQL = "UPDATE FVoucherMST SET Checker=@Checker,isCheck=1 WHERE State=4 AND InputDate Between @BeginDate AND @EndDate AND VoucherNO>=" + VoucherNO1 + " AND VoucherNO<= " + VoucherNO2;
            // A stVoucherType of 1 means all voucher types, so no type filter is added. The
            // appended fragment has no leading space, so the text relies on the number closing the
            // previous token.
            if (stVoucherType != 1)
            {
                // For example, VoucherNO2 30 and stVoucherType 3 give "...VoucherNO<= 30AND
                // VoucherType=3", which SQL Server reads as the number 30 followed by the keyword
                // AND.
                partSQL = partSQL + "AND VoucherType=" + stVoucherType;
            }
            // This local connection is separate from the shared field, so this update does not
            // disturb a connection another method of this instance has open.
            SqlConnection con = new SqlConnection();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand(partSQL, con);
            com.CommandTimeout = 900;
            // @Checker is added without a size, so SqlClient takes the length from the value
            // actually assigned below.
            com.Parameters.Add("@Checker", SqlDbType.NVarChar);
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            // A null Checker is stored as an empty string.
            com.Parameters["@Checker"].Value = Checker ?? "";
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            // Only Checker and isCheck change, and State stays 4. Checked vouchers therefore
            // remain eligible for Voucher_Posting, which selects State 4.
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// 科目余额表
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public DataTable Voucher_SUM(int stVoucherType, int VoucherNO1, int VoucherNO2, DateTime BeginDate, DateTime EndDate, int Model)
        {
            // Totals per account over a date and voucher-number window, with a grand total row.
            // The shared connection is closed here and not reopened, so Fill opens it for the
            // query and closes it again afterwards.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            // The summary takes the sums of each account over the range, and the LEFT JOIN keeps
            // accounts that have no name row.
            string partSQL = "SELECT a.CreditNO,b.CreditName" + SQLHelper.AcLanguage() + " AS CreditName,a.DebitAmount,a.LenderAmount FROM (SELECT CreditNO, ISNULL(SUM(DebitAmount),0) AS DebitAmount,ISNULL(SUM(LenderAmount),0) AS LenderAmount FROM V_VoucherSUM WHERE InputDate Between @BeginDate AND @EndDate AND VoucherNO>=" + VoucherNO1 + " AND VoucherNO<= " + VoucherNO2;
            // As in Voucher_PostingPast, type 1 adds no filter and any other number is appended as
            // digits right after the voucher-number bound.
            if (stVoucherType != 1)
            {
                partSQL = partSQL + "AND VoucherType=" + stVoucherType;
            }
            // Model 2 limits the totals to unchecked vouchers, Model 3 to checked vouchers, and
            // any other value applies no filter.
            if (Model == 2)
            {
                partSQL += " AND isCheck=0";
            }
            if (Model == 3)
            {
                partSQL += " AND isCheck=1";
            }
            // GROUP BY CreditNO inside the derived table a gives one row per account before the
            // name join. ORDER BY then sorts the codes as strings.
            partSQL += " GROUP BY CreditNO) a LEFT JOIN sysCreditDetail b ON a.CreditNO=b.CreditGenNO ORDER BY a.CreditNO";
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(partSQL, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
            adapter.SelectCommand.Parameters["@EndDate"].Value = EndDate;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataRow dtrow = dt.NewRow();
            // Inside the query ISNULL already turns each account's empty sum into 0. Only when no
            // account matches at all are the total row's sums DBNull.
            dtrow["DebitAmount"] = dt.Compute("SUM(DebitAmount)", "1=1");
            dtrow["LenderAmount"] = dt.Compute("SUM(LenderAmount)", "1=1");
            dt.Rows.Add(dtrow);
            return dt;
        }
        /// <summary>
        /// 所有凭证
        /// </summary>
        /// <param name="stVoucherType"></param>
        /// <param name="VoucherNO1"></param>
        /// <param name="VoucherNO2"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="Model"></param>
        /// <returns></returns>
        public DataTable Voucher_Detail(int stVoucherType, string VoucherNO1, string VoucherNO2, DateTime BeginDate, DateTime EndDate, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            // CreditName is filled with the code itself via a.CreditGenNO AS CreditName.
            // Sub-account and cash-flow names come from the LEFT JOINs and are NULL where nothing
            // matches. A null VoucherNO1 or VoucherNO2 throws NullReferenceException at the Length
            // checks below, because an open bound must be an empty string.
            string partSQL = "SELECT a.AccountDate,a.VoucherType,a.VoucherNO,a.State,a.DepartmentID, a.ExplanationType,a.ExplanationName,a.DetailNum,a.LineNumber,a.Balance,a.CreditGenNO,a.CreditGenNO AS CreditName,a.SubCreditGenNO,b.SubCreditName" + SQLHelper.AcLanguage() + " AS SubCreditName, a.CFNO,c.ShortName" + SQLHelper.AcLanguage() + " AS CFName,a.CurrencyID,a.TaxRate, a.Amount,a.AmountCurrency,a.Remark,a.InputUser,a.Checker,a.Approver,a.InputDate,a.EditDate, a.VoucherID,a.CompanyID,a.Poster,a.ItemNumber,a.CompanyCode FROM V_VoucherQuery a LEFT JOIN V_VoucherSubDTL b ON a.CreditGenNO=b.CreditGenNO AND a.SubCreditGenNO=b.SubCreditGenNO AND a.VoucherID=b.VoucherID AND a.LineNumber=b.LineNumber " +
            " LEFT JOIN sysCFMain c ON a.CFNO=c.CFNO " +
            "WHERE a.AccountDate Between @BeginDate AND @EndDate ";
            // An empty voucher-number bound leaves that side open. When both are empty, only the
            // date range filters the rows.
            if (VoucherNO1.Length==0 && VoucherNO2.Length!=0)
            {
                // The voucher-number bounds are sent as NVarChar parameters, so the comparison
                // with a.VoucherNO follows SQL Server's type-precedence rules for that column's
                // type.
                partSQL +=" AND a.VoucherNO<=@VoucherNO2 ";
            }
            else if (VoucherNO1.Length!=0 && VoucherNO2.Length==0)
            {
                partSQL +=" AND a.VoucherNO>=@VoucherNO1 ";
            }
            else if (VoucherNO1.Length!=0 && VoucherNO2.Length!=0)
            {
                partSQL += " AND a.VoucherNO>=@VoucherNO1 AND a.VoucherNO<=@VoucherNO2 ";
            }
            // The state and type numbers are concatenated as ints, so these fragments hold only
            // digits and keywords.
            if (stVoucherType != 1)
            {
                partSQL = partSQL + "AND a.VoucherType=" + stVoucherType;
            }
            // A Model of 2 to 10 filters on that exact State. Model 11 means State 3 or below,
            // Model 12 means State 3 to 4, and any other value applies no state filter.
            if (Model <= 10 && Model > 1)
            {
                // For example, Model 5 appends " AND a.State=5". Model 1 or any value above 12
                // fails all three branches and lists every state.
                partSQL = partSQL + " AND a.State=" + Model;
            }
            else if (Model == 11)
            {
                partSQL += " AND a.State<=3";
            }
            else if (Model == 12)
            {
                partSQL += " AND a.State<=4 AND a.State>=3";
            }
            // There is no space before ORDER. The text is valid only because every preceding
            // fragment ends in a space or a digit.
            partSQL += "ORDER BY a.AccountDate,a.VoucherNO ASC";
            SqlDataAdapter adapter = new SqlDataAdapter();
               adapter.SelectCommand = new SqlCommand(partSQL, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime);
            // Both voucher-number parameters are always declared, even when the text uses neither.
            // SQL Server accepts parameters that the statement never references.
            adapter.SelectCommand.Parameters.Add("@VoucherNO1", SqlDbType.NVarChar);
            adapter.SelectCommand.Parameters.Add("@VoucherNO2", SqlDbType.NVarChar);
            adapter.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
            adapter.SelectCommand.Parameters["@EndDate"].Value = EndDate;
            adapter.SelectCommand.Parameters["@VoucherNO1"].Value = VoucherNO1;
            adapter.SelectCommand.Parameters["@VoucherNO2"].Value = VoucherNO2;
            DataTable dt = new DataTable();
            // With the connection closed beforehand, Fill opens and closes it itself. The result
            // is ordered by AccountDate, then VoucherNO.
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 科目分类账（按会计月）
        /// </summary>
        /// <param name="Period">会计月</param>
        /// <param name="CreditGenNO1">科目区间1</param>
        /// <param name="CreditGenNO2">科目区间2</param>
        /// <returns></returns>
        public DataTable Voucher_Ledger(int Period,string CreditGenNO1,string CreditGenNO2)
        {
            // Runs sp_VoucherLedger for one period and an account-code range. The rows are
            // returned unchanged, with only a default view sort added.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_VoucherLedger", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@Period", SqlDbType.Int);
            com.Parameters.Add("@CreditGenNO1", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@CreditGenNO2", SqlDbType.NVarChar, 20);
            com.Parameters["@Period"].Value = Period;
            com.Parameters["@CreditGenNO1"].Value = CreditGenNO1;
            com.Parameters["@CreditGenNO2"].Value = CreditGenNO2;
            // The adapter takes com as its SelectCommand, so the three parameters set above reach
            // the procedure on Fill.
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataView dv = dt.DefaultView;
            // This sorts DefaultView only, so callers that read dt.Rows directly get the
            // procedure's row order.
            dv.Sort = "CreditGenNO ASC";
            return dt;
        }
        /// <summary>
        /// 科目明细账
        /// </summary>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="CreditGenNO">科目代码</param>
        /// <param name="SubCreditGenNO">辅助科目代码</param>
        /// <param name="LanguageID">语言ID</param>
        /// <returns></returns>
        public DataTable Voucher_Detail_Detail(DateTime BeginDate, DateTime EndDate, int CurrencyID, string CreditGenNO, string SubCreditGenNO, int LanguageID)
        {
            // Detail ledger for one account, sub-account, currency and language between two dates.
            // The total row is labelled with the TOTAL resource text in SubCreditGenNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_VoucherDetail", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.Parameters["@SubCreditGenNO"].Value = SubCreditGenNO;
            com.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataRow dtrow = dt.NewRow();
            // Assigning text to SubCreditGenNO requires the procedure to return that column as a
            // string type. Otherwise the DataRow assignment throws ArgumentException.
            dtrow["SubCreditGenNO"] = AccDAL.Properties.Resources.TOTAL.ToString();
            dtrow["DebitAmount"] = dt.Compute("SUM(DebitAmount)", "1=1");
            dtrow["LenderAmount"] = dt.Compute("SUM(LenderAmount)", "1=1");
            // The total row gets a VoucherID one higher than any real row, so sorting by VoucherID
            // puts it last. On an empty result, MAX gives DBNull and the total row gets VoucherID 1.
            dtrow["VoucherID"] = ToInt32OrZero(dt.Compute("MAX(VoucherID)", "1=1")) + 1;
            // For example, detail rows with VoucherIDs 17, 40 and 42 give MAX 42, so the total row
            // gets 43. No view sort is set here, so the total stays last only by insertion order.
            dt.Rows.Add(dtrow);
            return dt;
        }
        /// <summary>
        /// Maps the DBNull that Compute returns for an aggregate over no rows to 0. Other values go
        /// through Convert.ToInt32, which rounds a fractional double to even on ties, so 2.5 gives
        /// 2.
        /// </summary>
        private static int ToInt32OrZero(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
        /// <summary>
        /// Applies the same DBNull-to-zero rule for doubles. Voucher_Income uses it so that an
        /// income type with no rows counts as 0.
        /// </summary>
        private static double ToDoubleOrZero(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }
        /// <summary>
        /// 科目明细账（按会计月）
        /// </summary>
        /// <returns></returns>
        public DataTable Voucher_Detail_YearMonth(int Year, int Year1, int Month1, int Month2, int CurrencyID, string CreditGenNO, string SubCreditGenNO, int LanguageID)
        {
            // Month-range version of the detail ledger. Year, Year1, Month1 and Month2 pass to the
            // procedure as given, and the total label goes into ExplanationNO rather than
            // SubCreditGenNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_VoucherDetail_YearMonth", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@Year", SqlDbType.Int);
            com.Parameters.Add("@Year1", SqlDbType.Int);
            com.Parameters.Add("@Month1", SqlDbType.Int);
            com.Parameters.Add("@Month2", SqlDbType.Int);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            com.Parameters["@Year"].Value = Year;
            com.Parameters["@Year1"].Value = Year1;
            com.Parameters["@Month1"].Value = Month1;
            com.Parameters["@Month2"].Value = Month2;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.Parameters["@SubCreditGenNO"].Value = SubCreditGenNO;
            com.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataRow dtrow = dt.NewRow();
            dtrow["ExplanationNO"] = AccDAL.Properties.Resources.TOTAL.ToString();
            dtrow["DebitAmount"] = dt.Compute("SUM(DebitAmount)", "1=1");
            dtrow["LenderAmount"] = dt.Compute("SUM(LenderAmount)", "1=1");
            // This is MAX+1 so the total row sorts after the detail rows under the view sort on
            // VoucherID. An empty result gives the total row VoucherID 1.
            dtrow["VoucherID"] = ToInt32OrZero(dt.Compute("MAX(VoucherID)", "1=1")) + 1;
            dt.Rows.Add(dtrow);
            DataView dv = dt.DefaultView;
            // VoucherID is the first sort key, so the MAX+1 total row comes last. AccountDate only
            // orders lines that share a VoucherID.
            dv.Sort = "VoucherID,AccountDate ASC";
            return dt;
        }
        /// <summary>
        /// 科目明细账（按会计日）
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <param name="BeginDate"></param>
        /// <param name="CurrencyID"></param>
        /// <param name="LanguageID"></param>
        /// <returns></returns>
        public DataTable Voucher_Detail_YearDay(DateTime BeginDate, int Week, int CurrencyID,string CreditGenNO, string SubCreditGenNO, int LanguageID)
        {
            // Day-based detail ledger from BeginDate, with Week passed straight to
            // sp_VoucherDetail_Day. Its total row also carries the largest BalanceSum.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_VoucherDetail_Day", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@Week", SqlDbType.Int);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            // BeginDate is sent with its time part, unlike Voucher_Report_Daliy, which strips it
            // to the date first.
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@Week"].Value = Week;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.Parameters["@SubCreditGenNO"].Value = SubCreditGenNO;
            com.Parameters["@LanguageID"].Value = LanguageID;
            
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataRow dtrow = dt.NewRow();
            // The TOTAL label goes into ExplanationNO, as in Voucher_Detail_YearMonth, so both day
            // and month views show the label in the same column.
            dtrow["ExplanationNO"] = AccDAL.Properties.Resources.TOTAL.ToString();
            dtrow["DebitAmount"] = dt.Compute("SUM(DebitAmount)", "1=1");
            dtrow["LenderAmount"] = dt.Compute("SUM(LenderAmount)", "1=1");
            // BalanceSum is a running figure, so adding the rows up would be meaningless and MAX
            // is used instead.
            dtrow["BalanceSum"] = dt.Compute("MAX(BalanceSum)", "1=1");
            // The same MAX+1 rule applies so the total row sorts last. BalanceSum takes the
            // largest running balance, not a sum of the rows.
            dtrow["VoucherID"] = ToInt32OrZero(dt.Compute("MAX(VoucherID)", "1=1")) + 1;
            dt.Rows.Add(dtrow);
            DataView dv = dt.DefaultView;
            // The sort keys are the same as in Voucher_Detail_YearMonth, so the total row with
            // MAX+1 VoucherID sorts last here too.
            dv.Sort = "VoucherID,AccountDate ASC";
            return dt;
        }
        /// <summary>
        /// 损益表
        /// </summary>
        /// <returns></returns>
        public DataTable Voucher_Income(int CompanyID, int CurrencyID, DateTime BeginDate, DateTime EndDate, int IncomeID, int Num)
        {
            // SumNO1 is computed once from the whole table and then written into every row's
            // SumAmount.
            double SumNO1 = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            // These two helpers serve the lookups inside the row loop below, one lookup of each
            // kind per row.
            DCredit credit = new DCredit();
            DParameter parameter = new DParameter();
            SqlCommand com = new SqlCommand("sp_VoucherIncome", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@CompanyID", SqlDbType.Int);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@IncomeID", SqlDbType.Int);
            com.Parameters.Add("@Num", SqlDbType.Int);
            com.Parameters["@CompanyID"].Value = CompanyID;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@IncomeID"].Value = IncomeID;
            com.Parameters["@Num"].Value = Num;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            // The table name "Income" lets a report or DataSet refer to this table by that name.
            dt.TableName = "Income";
            adapter.Fill(dt);
            // Both added columns start as DBNull on every filled row and are set only inside the
            // loop below.
            dt.Columns.Add("SumAmount", Type.GetType("System.Double"));
            dt.Columns.Add("CreditName", Type.GetType("System.String"));
            try
            {
                // The result is type 1 amounts minus type 2 amounts. If either type has no rows,
                // SUM gives DBNull and that type counts as 0. That
                // single value is then written to every row.
                SumNO1 = ToDoubleOrZero(dt.Compute("SUM(AmountNO)", "IncomeType=1")) - ToDoubleOrZero(dt.Compute("SUM(AmountNO)", "IncomeType=2"));
            }
            catch
            {
                // Any Compute failure, such as an IncomeType or AmountNO column not returned by
                // the procedure, yields 0 here instead of an exception.
                SumNO1 = 0;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // BeginEdit holds the row's change events until EndEdit, so the three writes below
                // count as one edit.
                dr.BeginEdit();
                string creditType = dr["CreditType"].ToString();
                string CreditGenNO = dr["CreditGenNO"].ToString();
                // Parameter group 24 maps the numeric CreditType to its display name. A
                // non-numeric CreditType makes Convert.ToInt32 throw.
                dr["CreditName"] = parameter.Parameter_GetName(24, Convert.ToInt32(creditType));
                // The raw code is replaced by whatever CreditDetail_CreditGenNO returns for it, so
                // the original code is no longer in the row afterwards.
                dr["CreditGenNO"] = credit.CreditDetail_CreditGenNO(CreditGenNO);
                // For example, type 1 amounts 1000 and 300 and one type 2 amount 400 give 1300 −
                // 400 = 900, and every row gets 900.
                dr["SumAmount"] = SumNO1;
                dr.EndEdit();
            }
            DataView dv = dt.DefaultView;
            // The sort is applied to DefaultView only. The rows in the table keep their fill
            // order, and only callers that bind through the view see them sorted.
            dv.Sort = "LineNumber ASC";
            return dt;
        }
        /// <summary>
        /// 资产负债表
        /// </summary>
        /// <returns></returns>
        public DataTable Voucher_BalanceSheet(int BalanceID, DateTime InputDate)
        {
            // Balance sheet rows from sp_VoucherBalance at InputDate. Each row gains two lookup
            // names and a signed BlackAmount, and the view is sorted by sum type, then type.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            DCredit credit = new DCredit();
            SqlCommand com = new SqlCommand("sp_VoucherBalance", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BalanceID", SqlDbType.Int);
            com.Parameters.Add("@InputDate", SqlDbType.DateTime);
            com.Parameters["@BalanceID"].Value = BalanceID;
            com.Parameters["@InputDate"].Value = InputDate;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            dt.TableName = "Balance";
            adapter.Fill(dt);
            // The three added columns are computed per row in the loop, and every filled row
            // receives a value for each.
            dt.Columns.Add("BalanceTypeName", Type.GetType("System.String"));
            dt.Columns.Add("BalanceSumTypeName", Type.GetType("System.String"));
            dt.Columns.Add("BlackAmount", Type.GetType("System.Double"));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                dr.BeginEdit();
                // Convert.ToInt32 on a DBNull in any of these three columns throws
                // InvalidCastException, so the procedure must supply all three for every row.
                int balanceType = Convert.ToInt32(dr["BalanceType"]);
                int balanceSumType = Convert.ToInt32(dr["BalanceSumType"]);
                int incomeType = Convert.ToInt32(dr["IncomeType"]);
                string CreditGenNO = dr["CreditGenNO"].ToString();
                dr["CreditGenNO"] = credit.CreditDetail_CreditGenNO(CreditGenNO);
                // Lookup groups 17 and 16 give the display names for BalanceType and
                // BalanceSumType.
                dr["BalanceTypeName"] = credit.Credit_GetBalanceName(17, balanceType);
                dr["BalanceSumTypeName"] = credit.Credit_GetBalanceName(16, balanceSumType);
                if (incomeType == 1)
                {
                    // With IncomeType 1 the Amount cell is copied unconverted, DBNull included.
                    // The negating branch would throw on DBNull instead.
                    dr["BlackAmount"] = dr["Amount"];
                }
                else
                {
                    // When IncomeType is not 1 the sign of Amount is flipped. For example, with
                    // IncomeType 2 an Amount of 500 gives a BlackAmount of -500.
                    dr["BlackAmount"] = -1 * Convert.ToDouble(dr["Amount"]);
                }
                dr.EndEdit();
            }
            DataView dv = dt.DefaultView;
            // Rows are grouped by BalanceSumType, and within each group ordered by BalanceType, as
            // both are numeric columns.
            dv.Sort = "BalanceSumType,BalanceType ASC";
            return dt;

        }
        /// <summary>
        /// 科目明细账查询
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="CurrencyID"></param>
        /// <param name="LanguageID"></param>
        /// <param name="Balance">余额方向</param>
        /// <returns></returns>
        public DataTable Voucher_CreditLeger(string CreditGenNO, DateTime BeginDate, DateTime EndDate, int CurrencyID, int LanguageID, string Balance)
        {
            // Ledger for one account between two dates in a currency and language. @Balance is
            // sent as text of up to 10 characters, and the total row is labelled in CreditGenNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_VoucherDetail_Ledger", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            // Balance is a string parameter, so its accepted values are whatever
            // sp_VoucherDetail_Ledger compares against.
            com.Parameters.Add("@Balance", SqlDbType.NVarChar, 10);
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@LanguageID"].Value = LanguageID;
            com.Parameters["@Balance"].Value = Balance;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataRow dtrow = dt.NewRow();
            // Labelling CreditGenNO marks the total row, since no code cell in a detail row holds
            // the TOTAL text.
            dtrow["CreditGenNO"] = AccDAL.Properties.Resources.TOTAL.ToString();
            // The total row sums the Sys* columns into the display columns BeforeBalanceSUM and
            // MonthBalanceSUM, so both source columns must be present.
            dtrow["BeforeBalanceSUM"] = dt.Compute("SUM(SysBeforeBalanceSUM)", "1=1");
            dtrow["DebitAmount"] = dt.Compute("SUM(DebitAmount)", "1=1");
            dtrow["LenderAmount"] = dt.Compute("SUM(LenderAmount)", "1=1");
            dtrow["MonthBalanceSUM"] = dt.Compute("SUM(SysMonthBalanceSUM)", "1=1");
            // With no detail rows every sum is DBNull, and the returned table holds only the
            // labelled total row.
            dt.Rows.Add(dtrow);
            return dt;
        }
        //科目余额表
        public DataTable Voucher_CreditBalance(DateTime BeginDate, DateTime EndDate, int CurrencyID, int LanguageID, int TypeID, int LevelNumber)
        {
            // Balance table by account level. Rows with all six amounts zero are dropped, and a
            // total of leaf accounts is appended, sorted by LineNumber.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_Voucher_CreditBalance", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            com.Parameters.Add("@TypeID", SqlDbType.Int);
            com.Parameters.Add("@LevelNumber", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@LanguageID"].Value = LanguageID;
            com.Parameters["@TypeID"].Value = TypeID;
            com.Parameters["@LevelNumber"].Value = LevelNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            // Rows where all six amount columns are zero are left out of the returned copy.
            // dt.Clone copies the schema only, and ImportRow then copies the kept rows.
            DataRow[] VoucherRow = dt.Select("DebitAmount<>0 OR LenderAmount<>0 OR BeforeDebit<>0 OR BeforeLender<>0 OR MonthDebit<>0 OR MonthLender<>0");
            // Clone copies only the columns, so the rows kept by Select must be imported one by
            // one into the new table.
            DataTable dt2 = dt.Clone();
            foreach (DataRow tem in VoucherRow)
            {
                dt2.ImportRow(tem);
            }
            // The total row gets LevelNumber 0, so it never matches the LevelNumber=7 filter used
            // to compute its own sums.
            DataRow dtrow = dt2.NewRow();
            dtrow["LevelNumber"] = 0;
            // LineNumber 5000 places the total row after the data rows under the LineNumber sort.
            // This holds only while real line numbers stay below 5000.
            dtrow["LineNumber"] = 5000;
            // The resource text is assigned as is into CreditGenNO, which must be a string column
            // for this to succeed.
            dtrow["CreditGenNO"] = AccDAL.Properties.Resources.TOTAL;
            // Only level-7 rows are summed, which avoids counting a parent account together with
            // its children. The total therefore depends on the procedure marking leaf accounts
            // with LevelNumber 7.
            dtrow["BeforeDebit"] = dt2.Compute("SUM(BeforeDebit)", "LevelNumber=7");
            dtrow["BeforeLender"] = dt2.Compute("SUM(BeforeLender)", "LevelNumber=7");
            dtrow["DebitAmount"] = dt2.Compute("SUM(DebitAmount)", "LevelNumber=7");
            dtrow["LenderAmount"] = dt2.Compute("SUM(LenderAmount)", "LevelNumber=7");
            dtrow["MonthDebit"] = dt2.Compute("SUM(MonthDebit)", "LevelNumber=7");
            dtrow["MonthLender"] = dt2.Compute("SUM(MonthLender)", "LevelNumber=7");
            // If none of the kept rows has LevelNumber 7, every sum on the total row is DBNull
            // even when other rows exist.
            dt2.Rows.Add(dtrow);
            DataView dv = dt2.DefaultView;
            // The returned table is dt2, the filtered copy, and the unfiltered dt is discarded.
            dv.Sort = "LineNumber ASC";
            return dt2;
        }
        /// <summary>
        /// 日记账打印
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <param name="State"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public DataTable Voucher_Ledger_Detail(int VoucherType, int State, DateTime BeginDate, DateTime EndDate)
        {
            // Journal print list of voucher lines in an AccountDate window, ordered by VoucherID.
            // Type and state filters treat 1 as no filter.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            // This list differs from Voucher_Detail: it has no cash-flow columns or EditDate and
            // no voucher-number bounds, and InputDate comes first.
            string partSQL = "SELECT a.AccountDate,a.InputDate,a.VoucherType,a.VoucherNO,a.State,a.DepartmentID, a.ExplanationType,a.ExplanationName,a.DetailNum,a.LineNumber,a.Balance,a.CreditGenNO,a.CreditGenNO AS CreditName,a.SubCreditGenNO,b.SubCreditName" + SQLHelper.AcLanguage() + " AS SubCreditName,a.CurrencyID,a.TaxRate, a.Amount,a.AmountCurrency,a.Remark,a.InputUser,a.Checker,a.Approver, a.VoucherID,a.CompanyID,a.Poster,a.ItemNumber,a.CompanyCode FROM V_VoucherQuery a LEFT JOIN V_VoucherSubDTL b ON a.CreditGenNO=b.CreditGenNO AND a.SubCreditGenNO=b.SubCreditGenNO AND a.LineNumber=b.LineNumber AND a.VoucherID=b.VoucherID " +
            " WHERE a.AccountDate Between @BeginDate AND @EndDate ";
            if (VoucherType != 1)
            {
                partSQL = partSQL + "AND a.VoucherType=" + VoucherType;
            }
            // A State of 1 means all states, the same convention as the type filter.
            if (State != 1)
            {
                partSQL = partSQL + " AND a.State=" + State;
            }
            // For example, State 2 produces "a.State=2ORDER BY a.VoucherID", which parses because
            // the digit ends the previous token. The fixed WHERE text ends in a space.
            partSQL += "ORDER BY a.VoucherID";
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(partSQL, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
            adapter.SelectCommand.Parameters["@EndDate"].Value = EndDate;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 现金流量表
        /// </summary>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">1：人民币  2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_CFSheet(DateTime BeginDate, DateTime EndDate, int CurrencyID, int TypeNumber)
        {
            // Cash-flow sheet from sp_CFSheet. CurrencyID and TypeNumber pass through unchanged,
            // and only the default view is sorted.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_CFSheet", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            DataView dv = dt.DefaultView;
            // Sort names CFTypeID and CFName, so both must be in the procedure result. Otherwise
            // setting Sort throws.
            dv.Sort = "CFTypeID,CFName ASC";
            return dt;
        }
        /// <summary>
        /// 科目余额表
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="LevelNumber"></param>
        /// <param name="CurrencyID"></param>
        /// <param name="TypeNumber">1：人民币  2：原币</param>
        /// <param name="LanguageID"></param>
        /// <returns></returns>
        public DataTable Voucher_Balance(DateTime BeginDate,DateTime EndDate,int LevelNumber,int CurrencyID,int TypeNumber,int LanguageID)
        {
            // Builds a balance grid with one column per month. Sub-account cells are then replaced
            // by totals from sp_getSumValue for that month, and BeforeAmount is replaced by the
            // previous month's totals.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_Voucher_Balance", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@LevelNumber", SqlDbType.Int);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@LevelNumber"].Value = LevelNumber;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            com.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            // dtSum is replaced on every column. One procedure call is made per month column and
            // one more for BeforeAmount.
            DataTable dtSum = null;
            // The opening balance comes from the month before BeginDate. For example, a BeginDate
            // of 1 March gives 28 or 29 February, which becomes "yyyy-02". A BeginDate of 1
            // January rolls back to December of the year before.
            DateTime date1 = BeginDate.AddDays(-1);
            string BeforeMonth;
            // This pads the month to two digits so the key always fits the seven-character
            // "yyyy-MM" parameter. For example, month 3 becomes "-03" and month 11 stays "-11".
            if (date1.Month.ToString().Length == 1)
            {
                BeforeMonth = date1.Year.ToString() + "-0" + date1.Month.ToString();
            }
            else
            {
                BeforeMonth = date1.Year.ToString() + "-" + date1.Month.ToString();
            }
            // Each call inside this loop closes and reopens the shared connection. That leaves dt
            // untouched, because its Fill has already finished.
            foreach (DataColumn col in dt.Columns)
            {
                // Every column except the three named here is passed as a month key (for example
                // "2015-03") to the summary procedure, so the procedure must return its period
                // columns named by "yyyy-MM".
                if (col.ColumnName != "CreditGenNO" && col.ColumnName != "CreditName" && col.ColumnName != "BeforeAmount")
                {
                    //科目月汇总（凭证+初始）
                    dtSum = Voucher_Balance_SumCredit(col.ColumnName.ToString(), CurrencyID, TypeNumber);
                    //更新
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // The dot test and a Compute scan run for every row under every month
                        // column, so the work grows with rows × columns.
                        DataRow dr = dt.Rows[j];
                        string CreditGenNO = dr["CreditGenNO"].ToString();
                        int Len = CreditGenNO.Length;
                        // Only codes whose second-to-last character is a dot get refilled. For
                        // example, "1001.1" is refilled but "1001" keeps the value from the
                        // procedure. A code shorter than two characters makes Substring throw.
                        if (CreditGenNO.Substring(Len - 2, 1) == ".")
                        {
                            dr.BeginEdit();
                            // The CreditGenNO value is spliced into the filter expression inside
                            // quotes, so a code containing a single quote breaks the expression.
                            // If no row matches, Compute returns DBNull and the cell becomes
                            // empty.
                            dr[col.ColumnName.ToString()] = dtSum.Compute("SUM(Amount)", "CreditGenNO='" + CreditGenNO + "'");
                            dr.EndEdit();
                        }
                    }
                }
                if (col.ColumnName == "BeforeAmount")
                {
                    // This uses the BeforeMonth key computed above, so a BeginDate in month 1
                    // reads month 12 of the previous year.
                    dtSum = Voucher_Balance_SumCredit(BeforeMonth, CurrencyID, TypeNumber);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        DataRow dr = dt.Rows[j];
                        string CreditGenNO = dr["CreditGenNO"].ToString();
                        int Len = CreditGenNO.Length;
                        if (CreditGenNO.Substring(Len - 2, 1) == ".")
                        {
                            dr.BeginEdit();
                            dr["BeforeAmount"] = dtSum.Compute("SUM(Amount)", "CreditGenNO='" + CreditGenNO + "'");
                            dr.EndEdit();
                        }
                    }
                }
            }
            DataView dv = dt.DefaultView;
            // Codes sort as strings in the view, so "1001.1" comes after "1001" and before "1002".
            dv.Sort = "CreditGenNO ASC";
            return dt;
        }
        /// <summary>
        /// 科目月汇总(收入)
        /// </summary>
        /// <param name="AccountDate">会计月</param>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">币种类型 1：人民币 2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_Balance_SumCredit(string AccountDate, int CurrencyID, int TypeNumber)
        {
            // Returns the account sums for one month key. Callers filter its Amount column by
            // CreditGenNO, and no CommandTimeout is set, so the 30-second default applies.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue", con);
            com.CommandType = CommandType.StoredProcedure;
            // A length of 7 fits exactly a key such as "yyyy-MM". A longer string is not a valid
            // month key for the procedure.
            com.Parameters.Add("@AccountDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@AccountDate"].Value = AccountDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 科目月汇总(月初余额)
        /// </summary>
        /// <param name="AccountDate"></param>
        /// <param name="CurrencyID"></param>
        /// <param name="TypeNumber"></param>
        /// <returns></returns>
        public DataTable Voucher_Balance_Before(string AccountDate, int CurrencyID, int TypeNumber)
        {
            // Takes the same parameters as Voucher_Balance_SumCredit, sent to
            // sp_getSumValue_Before, and also runs with the default 30-second timeout.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue_Before", con);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.Add("@AccountDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@AccountDate"].Value = AccountDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 损益表
        /// </summary>
        /// <param name="LevelNumber"></param>
        /// <param name="CurrencyID"></param>
        /// <param name="TypeNumber"></param>
        /// <param name="LanguageID"></param>
        /// <returns></returns>
        public DataTable Voucher_IncomeSum(DateTime BeginDate, DateTime EndDate, int LevelNumber, int CurrencyID, int TypeNumber, int LanguageID)
        {
            // Income statement grid with one column per month and a Total column. Sub-account
            // cells are filled from per-month income sums, and Total comes from one range sum.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_Voucher_InCome", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@LevelNumber", SqlDbType.Int);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@LevelNumber"].Value = LevelNumber;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            com.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            // dtSum holds one month's sums at a time. dtSum2 holds the sums across BeforeMonth
            // through AfterMonth, used for Total.
            DataTable dtSum = null;
            DataTable dtSum2 = null;
            string BeforeMonth;
            string AfterMonth;
            // BeforeMonth here is BeginDate's own month, not the previous one as in
            // Voucher_Balance. The Total column therefore covers BeginDate's month through
            // EndDate's month, both inclusive.
            if (BeginDate.Month.ToString().Length == 1)
            {
                BeforeMonth = BeginDate.Year.ToString() + "-0" + BeginDate.Month.ToString();
            }
            else
            {
                BeforeMonth = BeginDate.Year.ToString() + "-" + BeginDate.Month.ToString();
            }
            // For example, EndDate in month 9 gives year + "-09" and month 12 gives year + "-12".
            // Both keys are seven characters, matching the NVarChar(7) parameters.
            if (EndDate.Month.ToString().Length == 1)
            {
                AfterMonth = EndDate.Year.ToString() + "-0" + EndDate.Month.ToString();
            }
            else
            {
                AfterMonth = EndDate.Year.ToString() + "-" + EndDate.Month.ToString();
            }
            foreach (DataColumn col in dt.Columns)
            {
                // Every column except the ones named here is treated as a "yyyy-MM" month key.
                // LineNumber is excluded so that the sort on it below still works.
                if (col.ColumnName != "LineNumber" && col.ColumnName != "CreditGenNO" && col.ColumnName != "CreditGenNO" && col.ColumnName != "CreditName" && col.ColumnName != "Total")
                {
                    //科目月汇总（凭证+初始）
                    dtSum = Voucher_Income_SumCredit(col.ColumnName.ToString(), CurrencyID, TypeNumber);
                    //更新
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        DataRow dr = dt.Rows[j];
                        string CreditGenNO = dr["CreditGenNO"].ToString();
                        int Len = CreditGenNO.Length;
                        // Only codes with a dot in the second-to-last position are overwritten,
                        // and a code shorter than two characters throws.
                        if (CreditGenNO.Substring(Len - 2, 1) == ".")
                        {
                            dr.BeginEdit();

                            // For example, code "6601.1" produces the filter CreditGenNO='6601.1',
                            // and the cell becomes that account's Amount sum for the month, or
                            // DBNull if it has no rows.
                            dr[col.ColumnName.ToString()] = dtSum.Compute("SUM(Amount)", "CreditGenNO='" + CreditGenNO + "'");
                            dr.EndEdit();
                        }
                    }
                }
                if (col.ColumnName == "Total")
                {
                    // Total needs one procedure call for the whole range. For example, months 2 to
                    // 11 of year Y pass "Y-02" and "Y-11".
                    dtSum2 = Voucher_Income_SumTotal(BeforeMonth, AfterMonth, CurrencyID, TypeNumber);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        DataRow dr = dt.Rows[j];
                        string CreditGenNO = dr["CreditGenNO"].ToString();
                        int Len = CreditGenNO.Length;
                        if (CreditGenNO.Substring(Len - 2, 1) == ".")
                        {
                            dr.BeginEdit();
                            dr[col.ColumnName.ToString()] = dtSum2.Compute("SUM(Amount)", "CreditGenNO='" + CreditGenNO + "'");
                            dr.EndEdit();
                        }
                    }
                }
            }
            DataView dv = dt.DefaultView;
            // LineNumber stays an original procedure column, because it was excluded from the
            // month-key loop above.
            dv.Sort = "LineNumber ASC";
            return dt;
        }
        /// <summary>
        /// 科目月汇总(损益)
        /// </summary>
        /// <param name="AccountDate">会计月</param>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">币种类型 1：人民币 2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_Income_SumCredit(string AccountDate, int CurrencyID, int TypeNumber)
        {
            // Returns the income sums for one month key. Voucher_IncomeSum calls it once per month
            // column.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue_Income", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@AccountDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@AccountDate"].Value = AccountDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
       
        /// <summary>
        /// 科目月汇总(某段时间发生额)
        /// </summary>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">币种类型 1：人民币 2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_Income_SumTotal(string BeginDate, string EndDate, int CurrencyID, int TypeNumber)
        {
            // The parameters named BeginDate and EndDate are month-key strings of at most 7
            // characters, such as "yyyy-MM", not DateTime values.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue_IncomeTotal", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            // Both bounds go as NVarChar(7), so the procedure receives text keys and compares them
            // however it is defined.
            com.Parameters.Add("@BeginDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@EndDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 制造费用汇总
        /// </summary>
        /// <param name="AccountDate">会计月</param>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">币种类型 1：人民币 2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_MenuFacture_SumCredit(string AccountDate, int CurrencyID, int TypeNumber)
        {
            // Returns the manufacturing expense sums for one month key. It has the same call shape
            // as Voucher_Income_SumCredit, against sp_getSumValue_MenuFacture.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue_MenuFacture", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@AccountDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@AccountDate"].Value = AccountDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 科目月汇总(某段时间发生额)
        /// </summary>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">币种类型 1：人民币 2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_MenuFacture_SumTotal(string BeginDate, string EndDate, int CurrencyID, int TypeNumber)
        {
            // Range counterpart of Voucher_MenuFacture_SumCredit, taking two month-key strings
            // rather than dates.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue_MenuFactureTotal", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@EndDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 销售费用汇总
        /// </summary>
        /// <param name="AccountDate">会计月</param>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">币种类型 1：人民币 2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_Sales_SumCredit(string AccountDate, int CurrencyID, int TypeNumber)
        {
            // Returns the sales expense sums for one month key, with the same parameters and
            // timeout as the other per-month summaries.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue_Sales", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@AccountDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@AccountDate"].Value = AccountDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 科目月汇总(某段时间发生额)
        /// </summary>
        /// <param name="CurrencyID">币种ID</param>
        /// <param name="TypeNumber">币种类型 1：人民币 2：原币</param>
        /// <returns></returns>
        public DataTable Voucher_Sales_SumTotal(string BeginDate, string EndDate, int CurrencyID, int TypeNumber)
        {
            // Range counterpart for sales expenses, taking two seven-character month keys passed
            // to sp_getSumValue_SalesTotal.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_getSumValue_SalesTotal", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@BeginDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@EndDate", SqlDbType.NVarChar, 7);
            com.Parameters.Add("@CurrencyID", SqlDbType.Int);
            com.Parameters.Add("@TypeNumber", SqlDbType.Int);
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@CurrencyID"].Value = CurrencyID;
            com.Parameters["@TypeNumber"].Value = TypeNumber;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 科目余额表打印
        /// </summary>
        /// <param name="CreditBalance"></param>
        /// <returns></returns>
        public DataSet Voucher_CreditBalance_Print(DataTable CreditBalance)
        {
            // Returns a new DataSet holding one table named CreditBalance, with no columns or
            // rows.
            DataSet ds = new DataSet();
            // The table added here is empty. The CreditBalance argument is not copied into it.
            ds.Tables.Add("CreditBalance");
            return ds;
        }

        /// <summary>
        /// 账簿列表
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <param name="State"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public DataTable Voucher_Ledger_All(int VoucherType, int State, DateTime BeginDate, DateTime EndDate, int LanguageID)
        {
            // Passes type, state, date window and language straight to sp_VoucherLeger. Any
            // filtering by type or state happens inside the procedure.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand("sp_VoucherLeger", con);
            com.CommandType = CommandType.StoredProcedure;
            com.CommandTimeout = 900;
            com.Parameters.Add("@VoucherType", SqlDbType.Int);
            com.Parameters.Add("@State", SqlDbType.Int);
            com.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            com.Parameters.Add("@EndDate", SqlDbType.DateTime);
            com.Parameters.Add("@LanguageID", SqlDbType.Int);
            com.Parameters["@VoucherType"].Value = VoucherType;
            com.Parameters["@State"].Value = State;
            com.Parameters["@BeginDate"].Value = BeginDate;
            com.Parameters["@EndDate"].Value = EndDate;
            com.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter adapter = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// 窗体锁定
        /// </summary>
        /// <param name="form"></param>
        /// <param name="state"></param>
        public void Form_Control(Form form, bool state)
        {
            // A state of false locks and true unlocks. Only direct children of the form are
            // visited, so controls inside panels or group boxes are left as they are.
            if (state == false)
            {
                // Each control is checked against every if block in turn. The type tests keep any
                // control from matching more than one of the CanLock blocks.
                foreach (Control tem in form.Controls)
                {
                    // Tag.ToString() throws on any top-level control whose Tag is null, so every
                    // control on the form needs a Tag. Only direct children are visited.
                    if (tem is TextBox && tem.Tag.ToString() == "CanLock")
                    {
                        TextBox tex = (TextBox)tem;
                        tex.ReadOnly = true;
                    }
                    if (tem is ComboBox && tem.Tag.ToString() == "CanLock")
                    {
                        ComboBox cbo = (ComboBox)tem;
                        // The system control color marks a locked combo box. Unlocking sets it to
                        // white, not back to whatever color it had before.
                        tem.BackColor = SystemColors.Control;
                        // Setting DropDownHeight to 1 keeps the list from being picked while the
                        // combo box stays enabled. Unlocking restores the height to 106.
                        cbo.DropDownHeight = 1;
                    }
                    if (tem is DateTimePicker && tem.Tag.ToString() == "CanLock")
                    {
                        DateTimePicker dte = (DateTimePicker)tem;
                        // DateTimePicker has no ReadOnly property, so it is disabled instead.
                        dte.Enabled = false;
                    }
                    if (tem is NumericUpDown && tem.Tag.ToString() == "CanLock")
                    {
                        NumericUpDown num = (NumericUpDown)tem;
                        num.ReadOnly = true;
                    }
                    if (tem is DataGridView && tem.Tag.ToString() == "CanLock")
                    {
                        DataGridView grid = (DataGridView)tem;
                        grid.ReadOnly = true;
                    }
                    // Buttons tagged "5" are the ones switched. Because of the else, a button
                    // never reaches the ExplanationType check.
                    if (tem is Button && tem.Tag.ToString() == "5")
                    {
                        Button but = (Button)tem;
                        but.Enabled = false;
                    }
                    else if (tem is TextBox && tem.Name == "ExplanationType")
                    {
                        // This branch is reached only for non-button controls. A TextBox named
                        // ExplanationType that is also tagged CanLock is set read-only by both
                        // blocks.
                        TextBox txt = (TextBox)tem;
                        txt.ReadOnly = true;
                        txt.BackColor = SystemColors.Control;
                    }
                }
            }
            else
            {
                foreach (Control tem in form.Controls)
                {
                    if (tem is TextBox && tem.Tag.ToString() == "CanLock")
                    {
                        TextBox tex = (TextBox)tem;
                        tex.ReadOnly = false;
                    }
                    if (tem is ComboBox && tem.Tag.ToString() == "CanLock")
                    {
                        ComboBox cbo = (ComboBox)tem;
                        tem.BackColor = Color.White;
                        // 106 is the height restored on every unlock, whatever height the control
                        // had when it was locked.
                        cbo.DropDownHeight = 106;
                    }
                    if (tem is DateTimePicker && tem.Tag.ToString() == "CanLock")
                    {
                        DateTimePicker dte = (DateTimePicker)tem;
                        dte.Enabled = true;
                    }
                    if (tem is NumericUpDown && tem.Tag.ToString() == "CanLock")
                    {
                        NumericUpDown num = (NumericUpDown)tem;
                        num.ReadOnly = false;
                    }
                    if (tem is DataGridView && tem.Tag.ToString() == "CanLock")
                    {
                        DataGridView grid = (DataGridView)tem;
                        grid.ReadOnly = false;
                    }
                    // Buttons tagged "5" are enabled again on unlock, mirroring the lock branch.
                    if (tem is Button && tem.Tag.ToString() == "5")
                    {
                        Button but = (Button)tem;
                        but.Enabled = true;
                    }
                    else if (tem is TextBox && tem.Name == "ExplanationType")
                    {
                        TextBox txt = (TextBox)tem;
                        // ExplanationType stays read-only even when the form is unlocked, and only
                        // its color changes.
                        txt.ReadOnly = true;
                        txt.BackColor = Color.White;
                    }
                }
            }
        }
        /// <summary>
        /// 窗体锁定 2.1
        /// </summary>
        /// <param name="form"></param>
        /// <param name="state"></param>
        public void Form_Control_State(Form form, bool state)
        {
            // Goes one level into each GroupBox and uses an else-if chain, so each child matches
            // at most one branch. A CanLock TextBox named ExplanationType takes the first branch
            // and never gets the color change.
            if (state == false)
            {
                foreach (Control tem in form.Controls)
                {
                    // Controls placed directly on the form, other than grids, are not changed by
                    // this method.
                    if (tem is GroupBox)
                    {
                        foreach (Control tem1 in tem.Controls)
                        {
                            // This checks one level inside each GroupBox, and controls directly on
                            // the form are not visited. Each checked child needs a non-null Tag.
                            if (tem1 is TextBox && tem1.Tag.ToString() == "CanLock")
                            {
                                TextBox tex1 = (TextBox)tem1;
                                tex1.ReadOnly = true;
                            }
                            else if (tem1 is ComboBox && tem1.Tag.ToString() == "CanLock")
                            {
                                ComboBox cbo1 = (ComboBox)tem1;
                                tem1.BackColor = SystemColors.Control;
                                cbo1.DropDownHeight = 1;
                            }
                            else if (tem1 is DateTimePicker && tem1.Tag.ToString() == "CanLock")
                            {
                                DateTimePicker dte1 = (DateTimePicker)tem1;
                                dte1.Enabled = false;
                            }
                            else if (tem1 is NumericUpDown && tem1.Tag.ToString() == "CanLock")
                            {
                                NumericUpDown num1 = (NumericUpDown)tem1;
                                num1.ReadOnly = true;
                            }
                            else if (tem1 is TextBox && (tem1.Name == "ExplanationType" || tem1.Name == "CustomerID" || tem1.Name == "Supplier"))
                            {
                                // CustomerID and Supplier text boxes are locked together with
                                // ExplanationType, but only when their Tag is not "CanLock".
                                TextBox txt1 = (TextBox)tem1;
                                txt1.ReadOnly = true;
                                txt1.BackColor = SystemColors.Control;
                            }
                        }
                    }
                    //单独设置
                    if (tem is DataGridView)
                    {
                        // Every DataGridView directly on the form is made read-only, with no Tag
                        // check.
                        DataGridView grid = (DataGridView)tem;
                        grid.ReadOnly = true;
                    }
                }
            }
            else
            {
                foreach (Control tem in form.Controls)
                {
                    // The unlock pass walks the same GroupBox children in the same order as the
                    // lock pass.
                    if (tem is GroupBox)
                    {
                        foreach (Control tem1 in tem.Controls)
                        {
                            if (tem1 is TextBox && tem1.Tag.ToString() == "CanLock")
                            {
                                TextBox tex1 = (TextBox)tem1;
                                tex1.ReadOnly = false;
                            }
                            else if (tem1 is ComboBox && tem1.Tag.ToString() == "CanLock")
                            {
                                ComboBox cbo1 = (ComboBox)tem1;
                                tem1.BackColor = Color.White;
                                cbo1.DropDownHeight = 106;
                            }
                            else if (tem1 is DateTimePicker && tem1.Tag.ToString() == "CanLock")
                            {
                                DateTimePicker dte1 = (DateTimePicker)tem1;
                                dte1.Enabled = true;
                            }
                            else if (tem1 is NumericUpDown && tem1.Tag.ToString() == "CanLock")
                            {
                                NumericUpDown num1 = (NumericUpDown)tem1;
                                num1.ReadOnly = false;
                            }
                            else if (tem1 is TextBox && (tem1.Name == "ExplanationType" || tem1.Name == "CustomerID" || tem1.Name == "Supplier"))
                            {
                                TextBox txt1 = (TextBox)tem1;
                                // These named boxes stay read-only after unlocking, and only their
                                // background returns to white.
                                txt1.ReadOnly = true;
                                txt1.BackColor = Color.White;
                            }
                        }
                    }
                    //单独设置
                    if (tem is DataGridView)
                    {
                        DataGridView grid = (DataGridView)tem;
                        // Unlocking sets grids read-only as well, so a grid stays read-only in
                        // both states.
                        grid.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// The query text is built once, when the object is created, so the language suffix from
        /// SQLHelper.AcLanguage() stays fixed for this instance even if the language setting
        /// changes later.
        /// </summary>
        private string SQL_VOUCHER_RPTone = "SELECT VoucherID,(VoucherTypeName" + SQLHelper.AcLanguage() + ") AS VoucherTypeName,VoucherNO,CompanyName,(DepartmentName" + SQLHelper.AcLanguage() + ") AS DepartmentName,AccountDate,InputDate,InputUser,ExplanationType,ExplanationName,Checker, Approver,LineNumber,(CreditGenNO +' -- '+ CreditName" + SQLHelper.AcLanguage() + " )as CreditGenNO, DebitAmount,LenderAmount,(CurrencyName" + SQLHelper.AcLanguage() + ") AS CurrencyName,TaxRate,Remark,DetailNum,DebitCurrency,LenderCurrency FROM V_VoucherReport WHERE VoucherID=@VoucherID";
        /// <summary>
        /// Posting moves state 4 to state 5, so rows already posted are never touched again and
        /// running the post twice has no further effect.
        /// </summary>
        private string SQL_VOUCHER_PAST = "UPDATE FVoucherMST SET Poster=@Poster,State=5 WHERE InputDate>=@BeginDate AND InputDate <=@EndDate AND State=4";
        /// <summary>
        /// Both bounds are inclusive. If two periods share a boundary day, an InputDate on that day
        /// returns both rows, and Voucher_Posting runs once for each.
        /// </summary>
        private string SQL_VOUCHER_GetDate = "SELECT Period,BeginDate,EndDate FROM sysPeriod WHERE @InputDate>=BeginDate AND @InputDate<=EndDate";
        /// <summary>
        /// Every account in V_CreditCombo is listed, each with value and display columns, ordered
        /// by code.
        /// </summary>
        private string SQL_VOUCHER_COMBO = "SELECT CreditGenNO,(CreditGenNO +' -- '+ CreditName" + SQLHelper.AcLanguage() + " )as CreditName FROM V_CreditCombo ORDER BY CreditGenNO ASC";
        /// <summary>
        /// The LEFT JOIN keeps balance rows whose code is absent from V_CreditCombo, and their
        /// CreditName is NULL.
        /// </summary>
        private string SQL_VOUCHER_PERIOD = "SELECT a.Period,a.CreditGenNO,b.CreditName" + SQLHelper.AcLanguage() + " AS CreditName,a.BeginDebit,a.BeginLender,a.DebitAmount,a.LendAmount, a.LastDebit,a.LastLender FROM V_VoucherCredit a LEFT JOIN V_CreditCombo b ON a.CreditGenNO=b.CreditGenNO WHERE a.CreditGenNO BETWEEN @CreditGenNO1 AND @CreditGenNO2 AND a.Period BETWEEN @Period1 AND @Period2 ORDER BY a.CreditGenNO ASC";
        /// <summary>
        /// The CAST compares a.InputDate as a DATETIME against a parameter stripped to midnight.
        /// Only rows whose value is exactly midnight of that day match.
        /// </summary>
        private string SQL_VOUCHER_DALIY = "SELECT a.CreditGenNO,b.CreditName" + SQLHelper.AcLanguage() + " AS CreditName,a.BeforeBalance,a.BeforeAmount,a.DebitAmount,a.LenderAmount,a.Balance,a.BalanceAmount,a.InputDate FROM V_DaliyCredit a LEFT JOIN V_CreditCombo b ON a.CreditGenNO=b.CreditGenNO WHERE a.CreditGenNO BETWEEN @CreditGenNO1 AND @CreditGenNO2 AND CAST(a.InputDate AS DATETIME)=@InputDate ORDER BY a.CreditGenNO ASC";
        private string SQL_VOUCHER_GetCreditName = "SELECT CreditGenNO,(CreditGenNO +' -- '+ CreditName" + SQLHelper.AcLanguage() + " )as CreditName FROM V_CreditCombo WHERE CreditGenNO=@CreditGenNO ORDER BY CreditGenNO ASC";
        /// <summary>
        /// Returns one row, because the SELECT has no FROM clause, with the function result under
        /// the alias ValueNum.
        /// </summary>
        private string SQL_VOUCHER_CURRENCY = "SELECT dbo.GetNumValue(@Value,@NUM,@ComputType) AS ValueNum";
        /// <summary>
        /// LEFT(CreditGenNO,3) compares the first three characters of each code with the fixed
        /// list. Codes shorter than three characters compare whole.
        /// </summary>
        private string SQL_CREDIT_ITEMNUMBER = "SELECT CreditGenNO,(CreditGenNO +' -- '+ CreditName" + SQLHelper.AcLanguage() + " )as CreditName FROM V_CreditCombo WHERE LEFT(CreditGenNO,3) IN ('146','144','513','603','723','523','533') ORDER BY CreditGenNO ASC";
        private string SQL_CREDIT_CUSTOMER = "SELECT CreditGenNO,(CreditGenNO +' -- '+ CreditName" + SQLHelper.AcLanguage() + " )as CreditName FROM V_CreditCombo WHERE LEFT(CreditGenNO,3) IN ('123','319') ORDER BY CreditGenNO ASC";
    }
}
