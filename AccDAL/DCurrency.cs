/*
 * Reads and writes rows of the sysCurrency table, which pair CurrencyID1 with CurrencyID2 and hold
 * a TaxRate, a BeginDate–EndDate range and a LineNumber key, plus the CurrencyCode setting in
 * sysBaseInfo. Every method except Currency_Query begins the same way: it closes the shared
 * connection field, reloads its connection string from SQLHelper.connectionString(), reopens it,
 * and then runs one parameterized statement with a 900-second timeout. Lookups return a DataTable
 * filled by a SqlDataAdapter, an open SqlDataReader, an int or a bool. Writes insert, update or
 * delete by LineNumber, and new keys come from Currency_LineNumber. Each call closes the
 * connection first, so a caller must finish with a returned reader before calling any other method
 * on the same instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace AccDAL
{
    /// <summary>
    /// Holds one connection for its whole life, so an instance serves one caller at a time.
    /// </summary>
    public class DCurrency
    {
        /// <summary>
        /// Sorts the full list by CurrencyID1 and then by LineNumber, so the rows for one currency
        /// come out together in entry order.
        /// </summary>
        private string SQL_CURRENCY_SELECT = "SELECT * FROM sysCurrency ORDER BY CurrencyID1,LineNumber ASC";
        /// <summary>
        /// Filters on a column named CurrencyID, not on the CurrencyID1/CurrencyID2 pair that the
        /// other statements use.
        /// </summary>
        private string SQL_CURRENCY_SELECT_ALL = "SELECT * FROM sysCurrency WHERE CurrencyID=@CurrencyID ORDER BY CurrencyID,LineNumber ASC";
        /// <summary>
        /// Matches a row when InputDate falls inside its range, counting both ends, so a date equal
        /// to BeginDate or EndDate still matches.
        /// </summary>
        private string SQL_CURRENCY_CURRENCYID = "SELECT * FROM sysCurrency WHERE CurrencyID1=@CurrencyID1 AND BeginDate<=@InputDate AND CurrencyID2=@CurrencyID2 AND EndDate>=@InputDate ORDER BY LineNumber ASC";
        private string SQL_CURRENCY_INSERT = "INSERT INTO sysCurrency(LineNumber,CurrencyID1,CurrencyID2,TaxRate,BeginDate,EndDate) VALUES(@LineNumber,@CurrencyID1,@CurrencyID2,@TaxRate,@BeginDate,@EndDate)";
        private string SQL_CURRENCY_UPDATE = "UPDATE sysCurrency SET CurrencyID1=@CurrencyID1,CurrencyID2=@CurrencyID2,TaxRate=@TaxRate,BeginDate=@BeginDate,EndDate=@EndDate WHERE LineNumber=@LineNumber";
        private string SQL_CURRENCY_LINENUMBER_EXISTS = "SELECT 1 FROM sysCurrency WHERE LineNumber=@LineNumber";
        private string SQL_CURRENCY_DELETE = "DELETE FROM sysCurrency WHERE LineNumber=@LineNumber";
        /// <summary>
        /// The setting row is found by the literal ParaName 'CurrencyCode', and the update below
        /// uses the same key.
        /// </summary>
        private string SQL_CURRENCY_SYSCURRENCY = "SELECT ParaValue FROM sysBaseInfo WHERE ParaName='CurrencyCode'";
        private string SQL_sysCURRENCY_UPDATE = "UPDATE sysBaseInfo SET ParaValue=@ParaValue WHERE ParaName='CurrencyCode'";
        /// <summary>
        /// MAX returns one row even on an empty table, with a NULL value, which Currency_LineNumber
        /// turns into 0.
        /// </summary>
        private string SQL_CURRENCY_LINENUMBER = "SELECT MAX(LineNumber) AS LineNumber FROM sysCurrency";
        /// <summary>
        /// Finds a clash when any row for CurrencyID1 ends strictly after the proposed BeginDate; a
        /// row whose EndDate equals BeginDate does not clash.
        /// </summary>
        private string SQL_CURRECNY_CHECK = "SELECT 1 FROM sysCurrency WHERE CurrencyID1=@CurrencyID1 AND EndDate>@BeginDate";
        private string SQL_CURRENCY_CURRENCYID_CHECK = "SELECT * FROM sysCurrency WHERE CurrencyID1=@CurrencyID1 AND CurrencyID2=@CurrencyID2 AND BeginDate<=@InputDate AND EndDate>=@InputDate ORDER BY LineNumber ASC";
        /// <summary>
        /// Same test as the statement above, but it leaves out the row with the given LineNumber,
        /// so a row being edited does not match itself.
        /// </summary>
        private string SQL_CURRENCY_CURRENCYID_CHECK2 = "SELECT * FROM sysCurrency WHERE CurrencyID1=@CurrencyID1 AND CurrencyID2=@CurrencyID2 AND BeginDate<=@InputDate AND EndDate>=@InputDate AND LineNumber<>@LineNumber ORDER BY LineNumber ASC";
        /// <summary>
        /// Returns one value computed by the database function, and the caller converts it to int.
        /// </summary>
        private string SQL_CURRENCY_EXISTS = "SELECT dbo.GetDisplayCurrency(@CurrencyID)";
        private string SQL_CURRENCY_TaxRate_EXISTS = "SELECT dbo.GetDisplayTaxRate(@LineNumber,@CurrencyID)";
        /// <summary>
        /// ExecuteScalar takes the first column of the first row, so the caller gets 1 when at
        /// least one row covers the date and gets null when none does.
        /// </summary>
        private string SQL_CURRENCY_TaxDate_EXISTS = "SELECT 1 FROM sysCurrency WHERE CurrencyID1=@CurrencyID1 AND CurrencyID2=@CurrencyID2 AND BeginDate<=@InputDate AND EndDate>=@InputDate";

        /// <summary>
        /// Shared by every method; each call replaces its connection string and reopens it.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        /// <summary>
        /// Converts the function result to int. If no row comes back, ExecuteScalar gives null and
        /// Convert.ToInt32 gives 0. A DBNull result or any error during execution also yields 0,
        /// because the catch absorbs it. Opening the connection sits outside the try, so a
        /// connection failure still throws.
        /// </summary>
        public int Currency_TaxRate_Exists(int LineNumber, int CurrencyID)
        {
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CURRENCY_TaxRate_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);

            cmd.Parameters["@LineNumber"].Value = LineNumber;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            try
            {


                result = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Returns 1 when some row for the CurrencyID1/CurrencyID2 pair covers InputDate. It
        /// returns 0 when none does, since the null scalar converts to 0, and also on an execution
        /// error.
        /// </summary>
        public int Currency_TaxDate_Exists(int CurrencyID1, int CurrencyID2, DateTime InputDate)
        {
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CURRENCY_TaxDate_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CurrencyID1", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID2", SqlDbType.Int);
            cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);

            cmd.Parameters["@CurrencyID1"].Value = CurrencyID1;
            cmd.Parameters["@CurrencyID2"].Value = CurrencyID2;
            cmd.Parameters["@InputDate"].Value = InputDate;
            try
            {


                result = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as the methods above: the scalar from the database function is converted to
        /// int, and 0 stands for null, DBNull or an execution error.
        /// </summary>
        public int Currency_Exists(int CurrencyID)
        {
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CURRENCY_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);

            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            try
            {


                result = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }
            return result;
        }



        /// <summary>
        /// Lists the rows for the pair that cover InputDate, leaving out row LineNumber. An edit
        /// can be checked this way, and an empty table means no other row covers that date.
        /// </summary>
        public DataTable Currency_CurrencyID_Check2(int CurrencyID1, int CurrencyID2, int LineNumber, DateTime InputDate) 
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();


            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_CURRENCY_CURRENCYID_CHECK2, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@CurrencyID1", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@CurrencyID2", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@LineNumber", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            sda.SelectCommand.Parameters["@CurrencyID1"].Value = CurrencyID1;
            sda.SelectCommand.Parameters["@CurrencyID2"].Value = CurrencyID2;
            sda.SelectCommand.Parameters["@LineNumber"].Value = LineNumber;
            sda.SelectCommand.Parameters["@InputDate"].Value = InputDate;

            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;

        }




        /// <summary>
        /// Lists every row for the pair whose range covers InputDate, in LineNumber order. An empty
        /// table means no row covers that date.
        /// </summary>
        public DataTable Currency_CurrencyID_Check( int CurrencyID1, int CurrencyID2, DateTime InputDate)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_CURRENCY_CURRENCYID_CHECK, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@CurrencyID1", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@CurrencyID2", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            sda.SelectCommand.Parameters["@CurrencyID1"].Value = CurrencyID1;
            sda.SelectCommand.Parameters["@CurrencyID2"].Value = CurrencyID2;
            sda.SelectCommand.Parameters["@InputDate"].Value = InputDate;

            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;

        }


        /// <summary>
        /// Returns the reader still open on the shared connection. The caller tests Read() to learn
        /// whether the key exists, and must do so before its next call on this instance closes the
        /// connection.
        /// </summary>
        public SqlDataReader Currency_LineNumber_Exists(int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_CURRENCY_LINENUMBER_EXISTS, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            SqlDataReader sddr = cmd.ExecuteReader();
            return sddr;
        }


        /// <summary>
        /// Returns true if any existing row for CurrencyID1 ends after BeginDate, so a new range
        /// starting on or after the latest EndDate passes.
        /// </summary>
        public bool Currency_InputCheck(int CurrencyID1, DateTime BeginDate)
        {
            bool clash = false;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_CURRECNY_CHECK, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CurrencyID1", SqlDbType.Int);
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters["@CurrencyID1"].Value = CurrencyID1;
            cmd.Parameters["@BeginDate"].Value = BeginDate;

            // The reader is not closed here; the next method call on this instance ends it when
            // that call closes the shared connection.
            SqlDataReader sddr = cmd.ExecuteReader();
            if (sddr.Read())
            {
                clash = true;
            }
            else
                clash = false;

            return clash;

        }

        /// <summary>
        /// Returns every row matched by the CurrencyID filter in the statement above, ordered by
        /// LineNumber within it.
        /// </summary>
        public DataTable Currency_Select_All(int CurrencyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_CURRENCY_SELECT_ALL, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@CurrencyID", SqlDbType.Int);
            sda.SelectCommand.Parameters["@CurrencyID"].Value = CurrencyID;
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Gives the next free key as MAX(LineNumber)+1. On an empty table MAX is NULL, its
        /// ToString is empty, the value stays 0, and the method returns 1. If the largest key is 7,
        /// it returns 8.
        /// </summary>
        public int Currency_LineNumber()
        {
            int maxLineNumber = 0;

            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_CURRENCY_LINENUMBER, con);
            cmd.CommandTimeout = 900;
            SqlDataReader objRD = cmd.ExecuteReader();

            while (objRD.Read())
            {
                if (string.IsNullOrEmpty(objRD[0].ToString()) == false)
                    maxLineNumber = Convert.ToInt32(objRD[0]);
            }

            // cmd.Connection is the same object as con, so the second Close has no further effect.
            con.Close();
            cmd.Connection.Close();

            return maxLineNumber + 1;
        }

        /// <summary>
        /// Writes ParaValue, as NVarChar of at most 50 characters, into the CurrencyCode row. If
        /// that row is missing, nothing changes and no error is raised.
        /// </summary>
        public void sysCurrency_Update(string ParaValue)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_sysCURRENCY_UPDATE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ParaValue", SqlDbType.NVarChar, 50);
            cmd.Parameters["@ParaValue"].Value = ParaValue;
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Reads CurrencyCode as an int. It returns 0 when the row is missing or its value is NULL
        /// or empty. If several rows match, the last one read wins, and a non-numeric value makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public int Currency_BaseCurrency()
        {
            int baseCurrencyID = 0;

            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_CURRENCY_SYSCURRENCY, con);
            cmd.CommandTimeout = 900;
            SqlDataReader objRD = cmd.ExecuteReader();

            while (objRD.Read())
            {
                if (string.IsNullOrEmpty(objRD[0].ToString()) == false)
                    baseCurrencyID = Convert.ToInt32(objRD[0]);
            }

            con.Close();
            cmd.Connection.Close();

            return baseCurrencyID;
        }


        /// <summary>
        /// Returns the whole table in CurrencyID1, LineNumber order, with no filter.
        /// </summary>
        public DataTable Currency_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_CURRENCY_SELECT, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Uses the same filter and order as Currency_CurrencyID_Check: rows for the pair whose
        /// range covers InputDate.
        /// </summary>
        public DataTable Currency_CurrencyID(int CurrencyID1, int CurrencyID2, DateTime InputDate)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();


            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_CURRENCY_CURRENCYID, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@CurrencyID1", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@CurrencyID2", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            sda.SelectCommand.Parameters["@CurrencyID1"].Value = CurrencyID1;
            sda.SelectCommand.Parameters["@CurrencyID2"].Value = CurrencyID2;
            sda.SelectCommand.Parameters["@InputDate"].Value = InputDate;

            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;

        }


        /// <summary>
        /// Inserts a new row when Model is 1. Any other value updates the row keyed by LineNumber,
        /// and if no row has that key, zero rows are affected and no error is raised. For an
        /// insert, LineNumber is usually taken from Currency_LineNumber first. TaxRate arrives as a
        /// double and is bound to a Decimal parameter.
        /// </summary>
        public void Currency_Opertion(int CurrencyID1, int CurrencyID2, int LineNumber, double TaxRate, DateTime BeginDate, DateTime EndDate, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            if (Model == 1)
                cmd.CommandText = SQL_CURRENCY_INSERT;
            else
                cmd.CommandText = SQL_CURRENCY_UPDATE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CurrencyID1", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID2", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);


            cmd.Parameters["@CurrencyID1"].Value = CurrencyID1;
            cmd.Parameters["@CurrencyID2"].Value = CurrencyID2;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            cmd.Parameters["@TaxRate"].Value = TaxRate;
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;

            cmd.ExecuteNonQuery();

        }


        /// <summary>
        /// Removes the single row keyed by LineNumber; a missing key affects zero rows silently.
        /// </summary>
        public void Currency_Delete(int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_CURRENCY_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Builds the filter at run time. The connection is not opened here, because
        /// SqlDataAdapter.Fill opens a closed connection itself and closes it again afterwards.
        /// </summary>
        public DataTable Currency_Query(int CurrencyID1, int CurrencyID2, DateTime BeginDate)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();

           

            SqlCommand cmd = new SqlCommand();
            // Keeps rows that start on or after BeginDate or whose range covers it, which is every
            // row whose EndDate is not earlier than BeginDate.
            string SqlString = "SELECT * FROM sysCurrency WHERE (BeginDate >= @BeginDate OR (BeginDate<=@BeginDate AND EndDate>=@BeginDate))";
            // A value of 0 means no filter on that side. For example, CurrencyID1=3 with
            // CurrencyID2=0 appends only the CurrencyID1 clause.
            if (CurrencyID1 != 0)
                SqlString = SqlString + " AND CurrencyID1=@CurrencyID1";
            if (CurrencyID2 != 0)
                SqlString = SqlString + " AND CurrencyID2=@CurrencyID2";
            SqlString = SqlString + " ORDER BY LineNumber";
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SqlString, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            sda.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
            // A parameter is added only when its clause was appended above, so the placeholders in
            // the SQL and the parameter list always match.
            if (CurrencyID1 != 0)
            {
                sda.SelectCommand.Parameters.Add("@CurrencyID1", SqlDbType.Int);
                sda.SelectCommand.Parameters["@CurrencyID1"].Value = CurrencyID1;
            }
            if (CurrencyID2 != 0)
            {
                sda.SelectCommand.Parameters.Add("@CurrencyID2", SqlDbType.Int);
                sda.SelectCommand.Parameters["@CurrencyID2"].Value = CurrencyID2;
            }
            DataTable dt = new DataTable();
            sda.Fill(dt);
            return dt;

        }
    }
}
