/*
 * Reads and writes accounting periods in the sysPeriod table and monthly check flags in
 * sysPeriodMonth on SQL Server. Every public method follows the same pattern on the one shared
 * connection. It closes the connection, reloads the connection string from SQLHelper, reopens it,
 * then runs a single parameterized command with a 900-second timeout. Because every call first
 * closes that shared connection, a reader returned by Period_Period stops working as soon as
 * another method runs on the same instance. Only Period_GetPeriodID and Period_EndDate close the
 * connection before returning. The write methods have no try block, so SQL errors reach the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

// TABLE PERIOD

namespace AccDAL
{
    public class DPeriod
    {
        /// <summary>
        /// Sorting by SysYear and then Period keeps each year's periods together and in sequence.
        /// </summary>
        private string SQL_PERIOD_SELECT = "SELECT SysYear,Period,BeginDate,EndDate FROM sysPeriod ORDER BY SysYear,Period ASC";
        private string SQL_PERIOD_INSERT = "INSERT INTO sysPeriod(SysYear,Period,BeginDate,EndDate) VALUES(@SysYear,@Period,@BeginDate,@EndDate)";
        private string SQL_PERIOD_UPDATE = "UPDATE sysPeriod SET BeginDate=@BeginDate,EndDate=@EndDate WHERE SysYear=@SysYear AND Period=@Period";
        private string SQL_PERIOD_DELETE = "DELETE FROM sysPeriod WHERE SysYear=@SysYear AND Period=@Period";
        /// <summary>
        /// The date range is inclusive at both ends. If ranges overlap the result can hold several
        /// rows, and if a date falls in a gap between ranges it holds none.
        /// </summary>
        private string SQL_PERIOD_INPUTDATE = "SELECT sysYear,Period FROM sysPeriod WHERE Begindate<=@InputDate AND EndDate>=@InputDate";
        /// <summary>
        /// Takes the maximum across all years. On an empty table it still returns one row, holding
        /// NULL.
        /// </summary>
        private string SQL_PERIOD_GETPERIOD = "SELECT MAX(Period) AS Period FROM sysPeriod ";
        /// <summary>
        /// Filters only on Period, not SysYear, so a period number used in several years matches
        /// one row per year.
        /// </summary>
        private string SQL_PERIOD_ENDDATE = "SELECT EndDate FROM sysPeriod WHERE Period=@Period";
        private string SQL_PERIOD_SELECT_PERIOD = "SELECT * FROM sysPeriod WHERE Period=@Period";
        /// <summary>
        /// Groups the checked months by year and keeps only the latest year that has any. Within a
        /// group the CASE condition is always true, so Month is that year's highest checked month.
        /// Example: if year Y has months 1 to 12 checked and year Y+1 has months 1 to 3 checked,
        /// the row is (Y+1, 3).
        /// </summary>
        private string SQL_PERIOD_MONTH = "SELECT Top 1 MAX(Year)AS Year,(CASE WHEN YEAR=MAX(Year) THEN MAX(Month) END) AS Month FROM sysPeriodMonth WHERE isCheck=1 GROUP BY YEAR ORDER BY YEAR DESC";
        private string SQL_PERIOD_MONTH_CHECK = "UPDATE sysPeriodMonth SET isCheck=@isCheck WHERE Year=@Year AND Month=@Month";
        private string SQL_PERIOD_YEAR = "SELECT * FROM sysPeriod WHERE SysYear=@SysYear";
        private string SQL_PERIOD_YEAR_MONTH = "SELECT * FROM sysPeriodMonth WHERE Year=@Year AND Month=@Month";
        private string SQL_PERIOD_YEAR_EXISTS = "SELECT isCheck FROM sysPeriodMonth WHERE Year=@Year AND Month=@Month";
        /// <summary>
        /// The value comes from the database function dbo.GetDisplayDate, and Period_Date_EXISTS
        /// reads it as an integer.
        /// </summary>
        private string SQL_PERIOD_DATE_EXISTS = "SELECT dbo.GetDisplayDate(@BeginDate,@EndDate)";

        /// <summary>
        /// One connection is reused by every method of this instance, so calls on one instance must
        /// not overlap.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        //kiểm tra tồn tại kỳ
        public int Period_Date_EXISTS(DateTime BeginDate, DateTime EndDate)
        {
            int i = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_PERIOD_DATE_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            try
            {
                // If the query returns no row, ExecuteScalar gives null, which converts to 0. A
                // NULL result or a non-numeric result makes the conversion throw, and the catch
                // turns that into 0. Errors while opening the connection happen outside the try
                // and are not caught.
                i = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                i = 0;
            }
            return i;
        }

        //Kiểm tra tồn tại tháng
        public bool Period_Year_EXISTS(int Year, int Month)
        {
            bool i = false;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_PERIOD_YEAR_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@Year", SqlDbType.Int);
            cmd.Parameters.Add("@Month", SqlDbType.Int);
            cmd.Parameters["@Year"].Value = Year;
            cmd.Parameters["@Month"].Value = Month;
            try
            {
                // A missing row gives null, which converts to false. A NULL isCheck value throws
                // and is caught as false. So "no such month" and "month not checked" look the same
                // to the caller.
                i = Convert.ToBoolean(cmd.ExecuteScalar());
            }
            catch
            {
                i = false;
            }
            return i;
        }

        /// <summary>
        /// Returns every column of the matching sysPeriodMonth rows, or an empty table when none
        /// exist.
        /// </summary>
        public DataTable Period_Year_Month(int Year, int Month)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adt = new SqlDataAdapter();
            adt.SelectCommand = new SqlCommand(SQL_PERIOD_YEAR_MONTH, con);
            adt.SelectCommand.CommandTimeout = 900;
            adt.SelectCommand.Parameters.Add("@Year", SqlDbType.Int);
            adt.SelectCommand.Parameters.Add("@Month", SqlDbType.Int);
            adt.SelectCommand.Parameters["@Year"].Value = Year;
            adt.SelectCommand.Parameters["@Month"].Value = Month;
            DataTable dt = new DataTable();
            adt.Fill(dt);
            return dt;
        }

        public void Period_Month_Check(int Year, int Month, bool isCheck)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PERIOD_MONTH_CHECK, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Year", SqlDbType.Int);
            cmd.Parameters.Add("@Month", SqlDbType.Int);
            cmd.Parameters.Add("@isCheck", SqlDbType.Bit);
            cmd.Parameters["@Year"].Value = Year;
            cmd.Parameters["@Month"].Value = Month;
            cmd.Parameters["@isCheck"].Value = isCheck;
            // This is an UPDATE only. If no row exists for Year and Month, nothing changes and no
            // error is raised.
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The rows written depend entirely on the stored procedure sp_InsertPeriod, which receives
        /// the period number and year.
        /// </summary>
        public void Period_Month_Insert(int Period, int Year)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            // tạo phương thức kích hoạt dữ liệu
            SqlCommand cmd = new SqlCommand("sp_InsertPeriod", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Period", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@Year", System.Data.SqlDbType.Int);
            cmd.Parameters["@Period"].Value = Period;
            cmd.Parameters["@Year"].Value = Year;
            cmd.ExecuteNonQuery();
        }

        // Lấy PeriodID Tự Động
        public int Period_GetPeriodID()
        {
            // Stays 0 when the table is empty, so the first period ever handed out is 1.
            int Period = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PERIOD_GETPERIOD, con);
            cmd.CommandTimeout = 900;

            // The reader is never closed directly. Closing the connection below is what ends it.
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {

                // A NULL maximum becomes an empty string through ToString, so the conversion is
                // skipped instead of throwing.
                if (!string.IsNullOrEmpty(dr[0].ToString()))
                {
                    Period = System.Convert.ToInt32(dr[0]);
                }
            }
            con.Close();
            cmd.Connection.Close();

            // Example: if the highest period in any year is 12, the method returns 13. The number
            // does not restart when a new year begins.
            return (Period + 1);
        }

       

        // lấy kỳ kế toán theo ngày chứng từ
        public DataTable Period_InputDate(DateTime InputDate)
        {
            // Returns sysYear and Period for each period containing InputDate. The caller must
            // handle a table with zero rows or with several rows.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_PERIOD_INPUTDATE, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            sda.SelectCommand.Parameters["@InputDate"].Value = InputDate;
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;
        }

        // lấy kỳ kế toán hiện hành
        public DataTable Period_Month()
        {
            // Returns an empty table when no month has isCheck set to 1.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_PERIOD_MONTH, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;
        }
        // lấy all
        public DataTable Period_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_PERIOD_SELECT, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;
        }
        // lấy theo year
        public SqlDataReader Period_Period(int SysYear)
        {
            // The returned reader stays tied to the shared connection. The caller must finish
            // reading it before calling any other method on this instance.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PERIOD_YEAR, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysYear", SqlDbType.Int);
            cmd.Parameters["@SysYear"].Value = SysYear;
            // The reader is created without CommandBehavior.CloseConnection, so closing it leaves
            // the connection open.
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }

        //THAO TÁC
        public void Period_Operation(int SysYear, int Period, DateTime BeginDate, DateTime EndDate, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            // A Model of 1 inserts a row. Any other value updates the BeginDate and EndDate of the
            // row with this SysYear and Period. If no such row exists, the update changes nothing.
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

            // Both SQL statements use all four parameters, so the parameter setup is the same
            // whichever statement was chosen.
            cmd.Parameters.Add("@SysYear", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@Period", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@BeginDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", System.Data.SqlDbType.DateTime);
            cmd.Parameters["@SysYear"].Value = SysYear;
            cmd.Parameters["@Period"].Value = Period;
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.ExecuteNonQuery();
        }

        public void Period_Delete(int SysYear, int Period)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PERIOD_DELETE, con);
            cmd.CommandTimeout = 900;

            cmd.Parameters.Add("@SysYear", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@Period", System.Data.SqlDbType.Int);
            cmd.Parameters["@SysYear"].Value = SysYear;
            cmd.Parameters["@Period"].Value = Period;

            // If no row matches, the delete has no effect and raises no error.
            cmd.ExecuteNonQuery();
        }

        // lấy ngày kết thúc
        public DateTime Period_EndDate(int Period)
        {
            // This is the fallback result. It is returned when no row matches or when EndDate is
            // NULL.
            DateTime EndDate = System.DateTime.Now;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_PERIOD_ENDDATE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Period", System.Data.SqlDbType.Int);
            cmd.Parameters["@Period"].Value = Period;

            SqlDataReader dr = cmd.ExecuteReader();
            // Period is not filtered by year, so several rows can match. Each one overwrites
            // EndDate, and the last row read wins.
            while (dr.Read())
            {

                if (!string.IsNullOrEmpty(dr[0].ToString()))
                {
                    EndDate = System.Convert.ToDateTime(dr[0]);
                }
            }
            con.Close();
            cmd.Connection.Close();

            return EndDate;
        }

        //lấy ngày theo kỳ
        public DataTable Period_Select_Period(int Period)
        {
            // As in Period_EndDate, matching only on Period can return one row for each year that
            // uses that number.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_PERIOD_SELECT_PERIOD, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@Period", System.Data.SqlDbType.Int);
            sda.SelectCommand.Parameters["@Period"].Value = Period;
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;
        }


    }
}
