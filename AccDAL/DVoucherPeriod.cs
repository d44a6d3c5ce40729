/*
 * Handles accounting periods: per-period credit balances in FVoucherPeriod, date lookups and the
 * isCheck flag in sysPeriod, and the filtered result of the sp_Year_Posting stored procedure. Like
 * the other data classes, every method closes and reopens one shared connection field, so calls
 * must not overlap and returned readers must be read before the next call. Date lookups turn
 * failures into fixed fallback dates instead of throwing. Balance rows are written through
 * Voucher_Period_Opertion, and callers can check for an existing row with Voucher_Period or
 * Voucher_Period_Period.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace AccDAL
{
    public class DVoucherPeriod
    {
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();


        /// <summary>
        /// Builds a blank template with one row per sysCreditDetail entry, with null SysYear and
        /// Period, Balance set to 1 and BalanceSum set to 0.0, in the same columns that
        /// SQL_PERIOD_QUERY returns.
        /// </summary>
        private string SQL_PERIOD_SELECT = "SELECT Null AS SysYear,Null AS Period,a.CreditGenNO,b.CreditName" + SQLHelper.AcLanguage() + " AS CreditName,1 AS Balance,0.0 AS BalanceSum " +
                                           "FROM sysCreditDetail a INNER JOIN V_CreditCombo b ON a.CreditGenNO=b.CreditGenNO ORDER BY a.CreditGenNO ASC";

        /// <summary>
        /// Returns the stored balances of one year and period, but SysYear and Period come back
        /// null so the table has the same shape as the template query.
        /// </summary>
        private string SQL_PERIOD_QUERY = "SELECT Null AS SysYear,Null AS Period,a.CreditGenNO,b.CreditName" + SQLHelper.AcLanguage() + " AS CreditName,a.Balance,a.BalanceSum " +
                                          "FROM FVoucherPeriod a INNER JOIN V_CreditCombo b ON a.CreditGenNO=b.CreditGenNO WHERE a.SysYear=@SysYear AND a.Period=@Period ORDER BY a.CreditGenNO ASC";

        private string SQL_PERIOD_SysYear = "SELECT SysYear,Period FROM FVoucherPeriod WHERE SysYear=@SysYear AND Period=@Period";

        private string SQL_PERIOD_DETAIL = "SELECT SysYear,Period FROM FVoucherPeriod WHERE SysYear=@SysYear AND Period=@Period AND CreditGenNO=@CreditGenNO";

        private string SQL_PERIOD_INSERT = "INSERT INTO FVoucherPeriod(SysYear,Period,CreditGenNO,BalanceSum,Balance) " +
                                           "VALUES(@SysYear,@Period,@CreditGenNO,@BalanceSum,@Balance)";

        private string SQL_PERIOD_UPDATE = "UPDATE FVoucherPeriod SET Balance=@Balance,BalanceSum=@BalanceSum " +
                                           "WHERE SysYear=@SysYear AND Period=@Period AND CreditGenNO=@CreditGenNO";

        private string SQL_BeginDate_SELECT = "SELECT BeginDate FROM sysPeriod WHERE BeginDate<=@BeginDate AND EndDate>=@EndDate";

        /// <summary>
        /// The subquery finds the Period number of the sysPeriod row that contains the date, and
        /// the outer query takes the EndDate of the period numbered one less.
        /// </summary>
        private string SQL_IsCheck_SELECT = "SELECT TOP 1 EndDate FROM sysPeriod WHERE Period= (SELECT Period-1 FROM sysPeriod WHERE BeginDate<=@InputDate AND EndDate>=@InputDate)";

        private string SQL_IsCheck_UPDATE = "UPDATE sysPeriod SET isCheck=@isCheck WHERE BeginDate<=@InputDate AND EndDate>=@InputDate";

        /// <summary>
        /// Sets isCheck on the sysPeriod row or rows whose date range contains InputDate; the
        /// finally block closes the connection even when the update throws.
        /// </summary>
        public void Period_isCheck_Opertion(DateTime InputDate, bool isCheck)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_IsCheck_UPDATE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@isCheck", SqlDbType.Bit);
            cmd.Parameters["@InputDate"].Value = InputDate;
            cmd.Parameters["@isCheck"].Value = isCheck;
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the end date of the period before the one that contains InputDate; for example,
        /// a date in period 4 gives the EndDate of period 3.
        /// </summary>
        public DateTime Period_GetEndDate(DateTime InputDate)
        {
            DateTime Result = System.DateTime.Now;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_IsCheck_SELECT;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);
            cmd.Parameters["@InputDate"].Value = InputDate;
            try
            {
                // When no row is found, ExecuteScalar yields null and Convert.ToDateTime turns
                // that into DateTime.MinValue rather than the current time; this happens, for
                // example, when the date lies in no period, or in the first period and no period 0
                // exists.
                Result = Convert.ToDateTime(cmd.ExecuteScalar());
            }
            catch
            {
                Result = System.DateTime.Now;
            }
            return Result;
        }

        /// <summary>
        /// Returns the BeginDate of a period whose range covers both given dates; when none does,
        /// the null scalar converts to DateTime.MinValue.
        /// </summary>
        public DateTime Period_BeginDate_SELECT(DateTime BeginDate, DateTime EndDate)
        {
            // The fixed fallback date is parsed from text with the current culture and is used
            // only when the query throws.
            DateTime Result = Convert.ToDateTime("1999-1-1".ToString());
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_BeginDate_SELECT;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            try
            {
                Result = Convert.ToDateTime(cmd.ExecuteScalar());
            }
            catch
            {
                Result = Convert.ToDateTime("1999-1-1".ToString());
            }
            return Result;
        }


        /// <summary>
        /// Model 1 inserts a balance row for the year, period and CreditGenNO, and any other value
        /// updates Balance and BalanceSum of that row; an update that matches no row writes
        /// nothing.
        /// </summary>
        public void Voucher_Period_Opertion(int SysYear, int Period, string CreditGenNO, double BalanceSum, int Balance,int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            if (Model == 1)
            {
                cmd.CommandText = SQL_PERIOD_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_PERIOD_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysYear", SqlDbType.Int);
            cmd.Parameters.Add("@Period", SqlDbType.Int);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);         
            // The double BalanceSum is sent as a Decimal parameter, so the provider converts the
            // value.
            cmd.Parameters.Add("@BalanceSum", SqlDbType.Decimal);
            cmd.Parameters.Add("@Balance", SqlDbType.Int);
            cmd.Parameters["@SysYear"].Value = SysYear;
            cmd.Parameters["@Period"].Value = Period;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;     
            cmd.Parameters["@BalanceSum"].Value = BalanceSum;
            cmd.Parameters["@Balance"].Value = Balance;
            cmd.ExecuteNonQuery();
        }

        public DataTable Voucher_Period_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_PERIOD_SELECT, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        public DataTable Voucher_Period_Query(int SysYear, int Period)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_PERIOD_QUERY, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@SysYear", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@Period", SqlDbType.Int);
            sda.SelectCommand.Parameters["@SysYear"].Value = SysYear;
            sda.SelectCommand.Parameters["@Period"].Value = Period;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        /// <summary>
        /// Returns an open reader over the shared connection listing the rows of one year and
        /// period, which lets a caller test whether that period has been saved.
        /// </summary>
        public SqlDataReader Voucher_Period_Period(int SysYear, int Period)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PERIOD_SysYear, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysYear", SqlDbType.Int);
            cmd.Parameters.Add("@Period", SqlDbType.Int);
            cmd.Parameters["@SysYear"].Value = SysYear;
            cmd.Parameters["@Period"].Value = Period;
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }

        /// <summary>
        /// Same check as Voucher_Period_Period, narrowed to one CreditGenNO, and it is useful for
        /// choosing between insert and update in Voucher_Period_Opertion.
        /// </summary>
        public SqlDataReader Voucher_Period(int SysYear, int Period, string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PERIOD_DETAIL, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysYear", SqlDbType.Int);
            cmd.Parameters.Add("@Period", SqlDbType.Int);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);          
            cmd.Parameters["@SysYear"].Value = SysYear;
            cmd.Parameters["@Period"].Value = Period;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }

        /// <summary>
        /// Runs sp_Year_Posting for the date, level, currency and language, then filters the rows
        /// in memory; CreditGenNO is not sent to the procedure and is used only in the filter.
        /// </summary>
        public DataTable Voucher_Posting(string CreditGenNO, int CurrencyID, DateTime InputDate, int LevelNumber, int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Year_Posting", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@InputDate"].Value = InputDate;
            cmd.Parameters["@LevelNumber"].Value = LevelNumber;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);

            // The filter always drops rows whose BalanceAmountCurrency is 0; the leading 1=1 lets
            // the optional clause be appended with AND.
            string Expression = "1=1 AND BalanceAmountCurrency<>0";

            // An empty CreditGenNO keeps every account, while a null value throws on Length.
            if (CreditGenNO.Length != 0)
            {
                // Single quotes are doubled so the value stays one string literal in the DataTable
                // filter expression.
                Expression = Expression + " AND CreditGenNO='" + CreditGenNO.Replace("'", "''") + "'";
            }

            DataRow[] dr = dsResult.Select(Expression);
            DataTable dtResult = dsResult.Clone();
            foreach (DataRow LReader in dr)
            {
                dtResult.ImportRow(LReader);
            }

            //排序
            DataView dataView = dtResult.DefaultView;
            // The sort applies only to the DefaultView of the returned table: controls bound
            // through that view see the sorted order, while the Rows collection stays in filter
            // order.
            dataView.Sort = "sysCode,LevelNumber,CreditGenNO ASC";
            return dtResult;
        }
    }
}
