/*
 * Reads and writes credit summary headers in sysCreditSum and their detail lines in
 * sysCreditSumDTL, and resets levels in sysCreditUpdate, using SQL text held in instance fields.
 * Every public method closes the one shared connection, reloads the connection string from
 * SQLHelper, reopens it and runs one parameterised command with a 900-second timeout. Headers are
 * keyed by CreditID and ordered by SysNum, while detail lines are keyed by CreditID plus
 * LineNumber. A caller takes a new CreditID from CreditSum_GetCreditID before inserting, and can
 * shift SysNum values up or down to open or close a slot in the ordering.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using AccModels;



namespace AccDAL
{
    public class DCreditSum
    {
        /// <summary>
        /// The CreditName column gets the suffix from SQLHelper.AcLanguage() when the instance is
        /// built, because field initialisers run once at construction, so a later language change
        /// only shows up in a new DCreditSum. Rows come from the V_CreditSum view in SysNum, then
        /// LineNumber, order.
        /// </summary>
        private String SQL_CreditSum_SELECT = "SELECT CreditGenNO,(CreditName" + SQLHelper.AcLanguage() + ") AS CreditName,LevelNumber,BS,PL,MRP,SP," +
                                              "SysNum,LineNumber,BeginCredit,EndCredit,SubCreditGenNO,SumDate,Balance,OtherCredit,Code,CreditID " +
                                              "FROM V_CreditSum " +
                                              "ORDER BY SysNum,LineNumber ASC";
        private String SQL_CreditSum_SELECT_CreditID = "SELECT * FROM sysCreditSum WHERE CreditID=@CreditID";
        /// <summary>
        /// MAX over an empty table yields one NULL row, which CreditSum_GetCreditID turns into 0.
        /// </summary>
        private String SQL_CreditSum_CreditID = "SELECT MAX(CreditID) AS CreditID FROM sysCreditSum";
        private String SQL_CreditSum_CreditGenNO = "SELECT MainBalance FROM sysCreditSum WHERE CreditGenNO=@CreditGenNO";
        private String SQL_CreditSum_INSERT = "INSERT INTO sysCreditSum(CreditID,CreditGenNO,MainBalance,LevelNumber,SysNum,BS,PL,MRP,SP,LineNumber,Code,BeginCredit,EndCredit) " +
                                              "VALUES(@CreditID,@CreditGenNO,@MainBalance,@LevelNumber,@SysNum,@BS,@PL,@MRP,@SP,@LineNumber,@Code,@BeginCredit,@EndCredit) ";
        private String SQL_CreditSum_UPDATE = "UPDATE sysCreditSum SET CreditGenNO=@CreditGenNO,MainBalance=@MainBalance,LevelNumber=@LevelNumber,BS=@BS,PL=@PL," +
                                              "MRP=@MRP,SP=@SP,LineNumber=@LineNumber,Code=@Code,BeginCredit=@BeginCredit,EndCredit=@EndCredit,SysNum=@SysNum WHERE CreditID=@CreditID";
        private String SQL_CreditSum_DELETE = "DELETE FROM sysCreditSum WHERE CreditID=@CreditID";
        /// <summary>
        /// Selects a constant 1 for each matching row, so a reader with any row means the SysNum is
        /// taken.
        /// </summary>
        private String SQL_CreditSum_SysNum = "SELECT 1 FROM sysCreditSum WHERE SysNum=@SysNum";
        private String SQL_CreditSum_UPDATE_SysNum = "UPDATE sysCreditSum SET SysNum=SysNum+1 WHERE SysNum>=@SysNum";
        private String SQL_CreditSum_DELETE_SysNum = "UPDATE sysCreditSum SET SysNum=SysNum-1 WHERE SysNum>@SysNum";
        private String SQL_CreditSumDTL_SELECT = "SELECT LineNumber,CreditGenNO,SumDate,Balance,OtherCredit,Code FROM sysCreditSumDTL WHERE CreditID=@CreditID ORDER BY LineNumber ASC";
        private String SQL_CreditSumDTL_INSERT = "INSERT INTO sysCreditSumDTL(CreditID,LineNumber,CreditGenNO,SumDate,Balance,OtherCredit,Code) " +
                                                 "VALUES(@CreditID,@LineNumber,@CreditGenNO,@SumDate,@Balance,@OtherCredit,@Code)";
        private String SQL_CreditSumDTL_UPDATE = "UPDATE sysCreditSumDTL SET CreditGenNO=@CreditGenNO,SumDate=@SumDate,Balance=@Balance,OtherCredit=@OtherCredit,Code=@Code WHERE CreditID=@CreditID AND LineNumber=@LineNumber";
        private String SQL_CreditSumDTL_SELECT_LineNumber = "SELECT * FROM sysCreditSumDTL WHERE CreditID=@CreditID AND LineNumber=@LineNumber";
        private String SQL_CreditSumDTL_DELETE = "DELETE FROM sysCreditSumDTL WHERE CreditID=@CreditID AND LineNumber=@LineNumber";
        /// <summary>
        /// WHERE 1=2 matches no row, so filling a table from this gives the detail columns and
        /// their types with zero rows.
        /// </summary>
        private String SQL_CreditSumDTL_SELECT_NULL = "SELECT LineNumber,CreditGenNO,SumDate,Balance,OtherCredit,Code FROM sysCreditSumDTL WHERE 1=2";
        /// <summary>
        /// Besides the level, this zeroes UpdateLevel and copies the same level into NewLevel for
        /// every sysCreditUpdate row with the given CreditGenNO.
        /// </summary>
        private String SQL_CreditUpdate = "Update sysCreditUpdate SET LevelNumber=@LevelNumber,UpdateLevel=0,NewLevel=@LevelNumber WHERE CreditGenNO=@CreditGenNO";
        private String SQL_CreditGenNO_EXISTS = "SELECT 1 FROM sysCreditSum WHERE CreditGenNO=@CreditGenNO";

        /// <summary>
        /// All methods share this connection, and each call closes and reopens it, so a reader
        /// handed out by an earlier call on the same instance does not survive the next call.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        /// <summary>
        /// Returns 1 when at least one header has this CreditGenNO and 0 otherwise. With no row,
        /// ExecuteScalar yields null, which Convert.ToInt32 maps to 0. Any exception during the
        /// query also ends as 0, so a database error reads the same as not found.
        /// </summary>
        public int CreditSum_CreditGenNO_Exists(String CreditGenNO)
        {
            int iStatus = 0;
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand();
            com.CommandText = SQL_CreditGenNO_EXISTS;
            com.Connection = this.con;
            com.CommandTimeout = 900;
            // The size here is 50, while the header insert and update bind CreditGenNO with size
            // 20.
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                iStatus = Convert.ToInt32(com.ExecuteScalar());
            }
            catch
            {
                iStatus = 0;
            }
            return iStatus;
        }
        /// <summary>
        /// Writes only to sysCreditUpdate; the LevelNumber of the sysCreditSum row itself is set
        /// through CreditSum_Operation.
        /// </summary>
        public void CreditSum_CreditUpdate_Level(int LevelNumber, String CreditGenNO)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditUpdate, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@LevelNumber", SqlDbType.Int);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters["@LevelNumber"].Value = LevelNumber;
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Runs the same gap-closing statement as CreditSum_SysNum_Update_Delete, moving every
        /// SysNum above the given value down by one.
        /// </summary>
        public void CreditSum_CreditUpdate_Delete(int SysNum)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSum_DELETE_SysNum, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@SysNum", SqlDbType.Int);
            com.Parameters["@SysNum"].Value = SysNum;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Moves every SysNum greater than the argument down by one. The row at that SysNum is not
        /// moved, so running this after that row is deleted leaves the numbers contiguous.
        /// </summary>
        public void CreditSum_SysNum_Update_Delete(int SysNum)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSum_DELETE_SysNum, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@SysNum", SqlDbType.Int);
            com.Parameters["@SysNum"].Value = SysNum;            
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Moves every SysNum at or above the argument up by one, which leaves that number unused
        /// so a header can then be inserted at it.
        /// </summary>
        public void CreditSum_SysNum_Update(int SysNum)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSum_UPDATE_SysNum, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@SysNum", SqlDbType.Int);
            com.Parameters["@SysNum"].Value = SysNum;          
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// The returned reader stays bound to the shared connection, so read it before calling
        /// another method on this instance, because that call closes the connection. HasRows or a
        /// first Read tells whether the SysNum is in use.
        /// </summary>
        public SqlDataReader CreditSum_SysNum(int SysNum)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSum_SysNum, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@SysNum", SqlDbType.Int);
            com.Parameters["@SysNum"].Value = SysNum;
            SqlDataReader sdr = com.ExecuteReader();
            return sdr;
        }

        /// <summary>
        /// Throws IndexOutOfRange when no line has this CreditGenNO, because row 0 is read without
        /// a check. A DBNull MainBalance comes back as an empty string. The parameter size follows
        /// the length of the value passed.
        /// </summary>
        public String CreditSum_Balance(String CreditGenNO)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_CreditSum_CreditGenNO, this.con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar);
            da.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// Returns every sysCreditSum column for one CreditID through a live reader on the shared
        /// connection. As with CreditSum_SysNum, finish reading it before the next call.
        /// </summary>
        public SqlDataReader CreditSum_CreditID(int CreditID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSum_SELECT_CreditID, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditID", SqlDbType.Int);
            com.Parameters["@CreditID"].Value = CreditID;
            SqlDataReader sdr = com.ExecuteReader();
            return sdr;
        }
        /// <summary>
        /// Reads one detail line by its composite key; an empty reader means that CreditID has no
        /// such LineNumber.
        /// </summary>
        public SqlDataReader CreditSumDTL_CreditID_LineNumber(int CreditID, int LineNumber)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSumDTL_SELECT_LineNumber, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditID", SqlDbType.Int);
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters["@CreditID"].Value = CreditID;
            com.Parameters["@LineNumber"].Value = LineNumber;
            SqlDataReader sdr = com.ExecuteReader();            
            return sdr;
        }
        /// <summary>
        /// Computes the next CreditID as the current maximum plus one. With IDs up to 41 it returns
        /// 42. With an empty table the NULL maximum gives an empty string, so iStatus stays 0 and
        /// the method returns 1.
        /// </summary>
        public int CreditSum_GetCreditID()
        {
            int iStatus = 0;
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSum_CreditID, this.con);
            com.CommandTimeout = 900;
            SqlDataReader sdr = com.ExecuteReader();
            while (sdr.Read())
            {
                // Skips DBNull, whose ToString is empty, so Convert.ToInt32 only ever sees a real
                // number.
                if (!String.IsNullOrEmpty(sdr[0].ToString()))
                {
                    iStatus = Convert.ToInt32(sdr[0]);
                }
            }
            // The reader has been read to the end here, so the connection can be closed before
            // returning.
            this.con.Close();
            com.Connection.Close();
            return iStatus+1;
        }
        /// <summary>
        /// Returns a DataTable with the six detail columns and no rows, to which new detail lines
        /// can be added before they are saved.
        /// </summary>
        public DataTable CreditSumDTL_SELECT_NULL()
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_CreditSumDTL_SELECT_NULL, this.con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Loads all view rows into a DataTable. The adapter reads everything before returning, so
        /// unlike the reader methods, the result does not depend on the connection staying open.
        /// </summary>
        public DataTable CreditSum_SELECT()
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_CreditSum_SELECT, this.con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Uses the same filter as CreditSum_CreditID but buffers the result in a DataTable; an
        /// unknown CreditID gives zero rows.
        /// </summary>
        public DataTable CreditSum_SELECT_CreditID(int CreditID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_CreditSum_SELECT_CreditID, this.con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@CreditID", SqlDbType.Int);
            da.SelectCommand.Parameters["@CreditID"].Value = CreditID;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Returns the detail lines of one header, sorted by LineNumber, or zero rows if the header
        /// has none.
        /// </summary>
        public DataTable CreditSumDTL_SELECT_CreditID(int CreditID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_CreditSumDTL_SELECT, this.con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@CreditID", SqlDbType.Int);
            da.SelectCommand.Parameters["@CreditID"].Value = CreditID;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Model 1 inserts a new header, and any other value updates the row whose CreditID
        /// matches. The caller therefore sets creditID to an existing ID for an update, or to a
        /// fresh one from CreditSum_GetCreditID for an insert. An update with an absent ID matches
        /// zero rows and raises no error.
        /// </summary>
        public void CreditSum_Operation(CreditSumInfo myCreditSumInfo, int Model)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand();
            if (Model == 1)
            {
                com.CommandText = SQL_CreditSum_INSERT;
            }
            else
            {
                com.CommandText = SQL_CreditSum_UPDATE;
            }
            com.Connection = this.con;
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditID", SqlDbType.Int);
            // String values longer than a parameter's set size are cut to that size when sent, so
            // CreditGenNO, MainBalance, BeginCredit and EndCredit carry at most 20 characters and
            // Code at most 50.
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@MainBalance", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@SysNum", SqlDbType.Int);
            com.Parameters.Add("@LevelNumber", SqlDbType.Int);
            com.Parameters.Add("@BS", SqlDbType.Bit);
            com.Parameters.Add("@PL", SqlDbType.Bit);
            com.Parameters.Add("@MRP", SqlDbType.Bit);
            com.Parameters.Add("@SP", SqlDbType.Bit);
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters.Add("@Code", SqlDbType.NVarChar, 50);
            com.Parameters.Add("@BeginCredit", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@EndCredit", SqlDbType.NVarChar, 20);
            com.Parameters["@CreditID"].Value = myCreditSumInfo.creditID;
            com.Parameters["@CreditGenNO"].Value = myCreditSumInfo.creditGenNO;
            com.Parameters["@MainBalance"].Value = myCreditSumInfo.mainBalance;
            com.Parameters["@SysNum"].Value = myCreditSumInfo.sysNum;
            com.Parameters["@LevelNumber"].Value = myCreditSumInfo.levelNumber;
            com.Parameters["@BS"].Value = myCreditSumInfo.bs;
            com.Parameters["@PL"].Value = myCreditSumInfo.pl;
            com.Parameters["@MRP"].Value = myCreditSumInfo.mrp;
            com.Parameters["@SP"].Value = myCreditSumInfo.sp;
            com.Parameters["@LineNumber"].Value = myCreditSumInfo.lineNumber;
            com.Parameters["@Code"].Value = myCreditSumInfo.code;
            com.Parameters["@BeginCredit"].Value = myCreditSumInfo.beginCredit;
            com.Parameters["@EndCredit"].Value = myCreditSumInfo.endCredit;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Model 1 inserts a detail line. Any other value updates the line matched by both CreditID
        /// and LineNumber, and the update never changes those two key columns.
        /// </summary>
        public void CreditSumDTL_Operation(CreditSumDTL myCreditSumDTL, int Model)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand();
            if (Model == 1)
            {
                com.CommandText = SQL_CreditSumDTL_INSERT;
            }
            else
            {
                com.CommandText = SQL_CreditSumDTL_UPDATE;
            }
            com.Connection = this.con;
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditID", SqlDbType.Int);
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            // SumDate and Balance are bound as integers, so the model values have to convert to
            // int when the command runs. Code is limited to 20 characters here, against 50 on the
            // header.
            com.Parameters.Add("@SumDate", SqlDbType.Int);
            com.Parameters.Add("@Balance", SqlDbType.Int);
            com.Parameters.Add("@OtherCredit", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@Code", SqlDbType.NVarChar, 20);
            com.Parameters["@CreditID"].Value = myCreditSumDTL.creditID;
            com.Parameters["@LineNumber"].Value = myCreditSumDTL.lineNumber;
            com.Parameters["@CreditGenNO"].Value = myCreditSumDTL.creditGenNO;
            com.Parameters["@SumDate"].Value = myCreditSumDTL.sumDate;
            com.Parameters["@Balance"].Value = myCreditSumDTL.balance;
            com.Parameters["@OtherCredit"].Value = myCreditSumDTL.otherCredit;
            com.Parameters["@Code"].Value = myCreditSumDTL.code;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Removes only the sysCreditSum row with this CreditID. Detail lines with that CreditID
        /// are removed by CreditSumDTL_Delete, one LineNumber at a time. Shifting the remaining
        /// SysNum values is a separate call to CreditSum_SysNum_Update_Delete.
        /// </summary>
        public void CreditSum_Delete(int CreditID)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSum_DELETE, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditID", SqlDbType.Int);
            com.Parameters["@CreditID"].Value = CreditID;
            com.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes one detail line by its composite key. The other lines keep their LineNumber
        /// values, so the numbering can have gaps afterwards.
        /// </summary>
        public void CreditSumDTL_Delete(int CreditID, int LineNumber)
        {
            this.con.Close();
            this.con.ConnectionString = SQLHelper.connectionString();
            this.con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditSumDTL_DELETE, this.con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditID", SqlDbType.Int);
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters["@CreditID"].Value = CreditID;
            com.Parameters["@LineNumber"].Value = LineNumber;
            com.ExecuteNonQuery();
        }
    }
}
