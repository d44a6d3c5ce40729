/*
 * Data-access class for credit records held in sysCreditMain and sysCreditDetail, together with
 * the views V_CreditGenNO, V_CreditCombo and V_SubCreditCombo and several stored procedures. Each
 * public method builds one parameterised command from the SQL fields below, runs it, and returns
 * one of four things: a buffered DataTable or DataSet, a scalar turned into an int or string, a
 * live SqlDataReader, or nothing. Most methods share the single connection field: they close it,
 * reset its connection string, reopen it and leave it open. A reader returned on that connection
 * therefore stays usable only until the next call on the same instance. The CreditCode methods
 * keep a six-digit, zero-padded ordering key, which they shift up or down when rows are inserted
 * or moved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using AccModels;

namespace AccDAL
{
    public class DCredit
    {
        #region SQL
        /// <summary>
        /// Name columns throughout are built as "CreditName" plus SQLHelper.AcLanguage(), which
        /// picks a column such as CreditName1..3. Field initialisers run once per instance, so the
        /// language is fixed when a DCredit is constructed. This query returns only rows at
        /// LevelNumber 6.
        /// </summary>
        private string SQL_MAIN_SELECT = "SELECT CreditGenNO,CreditName" + SQLHelper.AcLanguage() + " FROM sysCreditMain WHERE LevelNumber=6";
        /// <summary>
        /// Looks up detail rows belonging to one CreditNO. Used both by the buffered
        /// Credit_CreditDetailALL and by the reader-returning Credit_DETAIL_SELECT.
        /// </summary>
        private string SQL_DETAIL_SELECT = "SELECT CreditNO,CreditGenNO,CreditName" + SQLHelper.AcLanguage() + " FROM sysCreditDetail WHERE CreditNO=@CreditNO ";

        /// <summary>
        /// Row match on both keys. Credit_MAIN_EXISTSNO returns it as a reader, so the caller tests
        /// existence by calling Read().
        /// </summary>
        private string SQL_MAIN_EXISTS = "SELECT * FROM sysCreditMain WHERE CreditGenNo=@CreditGenNo AND CreditNO=@CreditNo";
        private string SQL_MAIN_CREDIT = "SELECT * FROM sysCreditMain WHERE CreditGenNO=@CreditGenNO";

        /// <summary>
        /// The column list matches the fourteen parameters that Credit_Opertion adds. Adding a
        /// column here needs a matching parameter there.
        /// </summary>
        private string SQL_MAIN_INSERT = "INSERT INTO sysCreditMain(CreditNO,CreditGenNO,CreditName1,CreditName2,CreditName3,Balance,LevelNumber,SystemCredit,CreditCodeType,BS,PL,MRP,SP,CreditCode) VALUES(@CreditNO,@CreditGenNO,@CreditName1,@CreditName2,@CreditName3,@Balance,@LevelNumber,@SystemCredit,@CreditCodeType,@BS,@PL,@MRP,@SP,@CreditCode)";
        /// <summary>
        /// CreditNO and CreditGenNO appear only in the WHERE clause, so an update can never change
        /// either key. Every other column is overwritten, including CreditCode.
        /// </summary>
        private string SQL_MAIN_UPDATE = "UPDATE sysCreditMain SET CreditName1=@CreditName1,CreditName2=@CreditName2,CreditName3=@CreditName3,Balance=@Balance,LevelNumber=@LevelNumber,SystemCredit=@SystemCredit,CreditCodeType=@CreditCodeType,BS=@BS,PL=@PL,MRP=@MRP,SP=@SP,CreditCode=@CreditCode WHERE CreditNO=@CreditNO AND CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Removes only the sysCreditMain row. Credit_Delete_All goes through a stored procedure
        /// instead.
        /// </summary>
        private string SQL_MAIN_DELETE = "DELETE FROM sysCreditMain WHERE CreditGenNO=@CreditGenNO";

        private string SQL_MAIN_GETNAME = "SELECT CreditNO,CreditName" + SQLHelper.AcLanguage() + " FROM sysCreditMain WHERE CreditNO=@CreditNO";

        /// <summary>
        /// The reader in Credit_DETAIL_EXISTS and the string in CreditDetail_CreditGenNO both come
        /// from this view query. Column 1 is the language-specific name.
        /// </summary>
        private string SQL_DETAIL_GETNAME = "SELECT CreditGenNO,CreditName" + SQLHelper.AcLanguage() + " FROM V_CreditCombo WHERE CreditGenNO=@CreditGenNO";

        /// <summary>
        /// Column 2 (CodeName plus language suffix) is the value Credit_GetBalanceName reads.
        /// </summary>
        private string SQL_BALANCETYPE_GETNAME = "SELECT SysCode,CmdCode,CodeName" + SQLHelper.AcLanguage() + " FROM sysParameter WHERE SysCode=@SysCode AND CmdCode=@CmdCode";

        /// <summary>
        /// Ordered by CreditCode, so tree builders receive parents and children in code order. The
        /// result includes LevelNumber and CreditNO.
        /// </summary>
        private string SQL_MAIN_TREEVIEW = "SELECT CreditNO,CreditGenNO,LevelNumber,CreditName" + SQLHelper.AcLanguage() + ",CreditCodeType FROM sysCreditMain ORDER BY CreditCode ASC";

        /// <summary>
        /// Feeds the Excel export method. The same column list is repeated inline in Credit_Query,
        /// so the two must be kept in step.
        /// </summary>
        private string SQL_MAIN_ALL_SELECT = "SELECT CreditNO,CreditGenNO,CreditName1,CreditName2,CreditName3,Balance,LevelNumber, SubItem,ItemID" + SQLHelper.AcLanguage() + " AS ItemID,BS,PL,MRP,SP,Currency,Effective,CreditCode FROM V_CreditGenNO ORDER BY CreditCode ASC";

        /// <summary>
        /// Produces display text such as "1001 -- Name" for combo boxes, ordered by CreditGenNO.
        /// </summary>
        private string SQL_MAIN_CREDITSUM = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditMain ORDER BY CreditGenNO ASC";

        /// <summary>
        /// Stores in the sysCode column the result of dbo.GetCreditCode for the given CreditGenNO
        /// and LevelNumber.
        /// </summary>
        private string SQL_MAIN_CREDITTYPE = "UPDATE sysCreditMain SET sysCode=dbo.GetCreditCode(@CreditGenNO,@LevelNumber) WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Combines main and detail rows that have CreditCodeType 2 into one list. UNION ALL keeps
        /// duplicates if the same CreditGenNO appears in both tables.
        /// </summary>
        private string SQL_MAIN_CREDITSUMTType = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditMain WHERE CreditCodeType=2" +
                                                 "UNION ALL SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditDetail WHERE CreditCodeType=2";

        /// <summary>
        /// Returns 1 when a row exists, otherwise no row. Credit_CreditType_EXISTS turns "no row"
        /// into 0.
        /// </summary>
        private string SQL_MAIN_CREDIT_EXISTS = "SELECT 1 FROM sysCreditMain WHERE CreditGenNO=@CreditGenNO AND CreditCodeType=@CreditCodeType";
        /// <summary>
        /// Unlike the query above, this returns the three raw name columns instead of one combined
        /// display string.
        /// </summary>
        private string SQL_MAIN_CREDITTYPE_SELECT = "SELECT CreditGenNO,CreditName1,CreditName2,CreditName3 FROM sysCreditMain WHERE CreditCodeType=2" +
                                                    " UNION ALL SELECT CreditGenNO,CreditName1,CreditName2,CreditName3 FROM sysCreditDetail WHERE CreditCodeType=2";

        //Credit No
        private string SQL_MAIN_SELECT_CreditNO = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditMain WHERE LevelNumber=6";
        /// <summary>
        /// Same "code -- name" display format, limited to one CreditNO and ordered by CreditCode.
        /// </summary>
        private string SQL_MAIN_COMBO_CreditCode_SELECT = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditMain WHERE CreditNO=@CreditNO ORDER BY CreditCode ASC";

        /// <summary>
        /// The whole result comes from the scalar function dbo.GetLowCreditCode.
        /// </summary>
        private string SQL_GetBefore_Credit = "SELECT dbo.GetLowCreditCode(@CreditGenNO)";
        /// <summary>
        /// Computes the CreditCode that follows a given row's code. Example: '000041' becomes 41,
        /// then 42, is padded to '00000042', and RIGHT(...,6) gives '000042'. No row gives a null
        /// scalar.
        /// </summary>
        private string SQL_GetCreditCode = "SELECT RIGHT('000000'+CAST(CAST(CreditCode AS INT)+1 AS NVARCHAR),6) FROM sysCreditMain WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Reverse lookup from a CreditCode to its CreditGenNO. If several rows share the code,
        /// ExecuteScalar takes the first returned.
        /// </summary>
        private string SQL_GetCreditGenNO_CreditCode = "SELECT CreditGenNO FROM sysCreditMain WHERE CreditCode=@CreditCode";

        private string SQL_CreditCode_Update_New = "UPDATE sysCreditMain SET CreditCode=RIGHT('000000'+CAST(CAST(CreditCode AS INT)+1 AS NVARCHAR),6) WHERE CreditCode>=@CreditCode";
        private string SQL_CreditCode_Update_Edit1 = "UPDATE sysCreditMain SET CreditCode=RIGHT('000000'+CAST(CAST(CreditCode AS INT)-1 AS NVARCHAR),6) WHERE CreditCode>@CreditCode1 AND CreditCode<=@CreditCode2";
        private string SQL_CreditCode_Update_Edit2 = "UPDATE sysCreditMain SET CreditCode=RIGHT('000000'+CAST(CAST(CreditCode AS INT)+1 AS NVARCHAR),6) WHERE CreditCode>=@CreditCode1 AND CreditCode<@CreditCode2";

        /// <summary>
        /// First row of a CreditNO group in CreditCode order. The DESC variant below gives the
        /// last.
        /// </summary>
        private string SQL_CreditGenNO_First = "SELECT TOP 1 CreditGenNO FROM sysCreditMain WHERE CreditNo=@CreditNO ORDER BY CreditCode ASC";
        private string SQL_CreditGenNO_Last = "SELECT TOP 1 CreditGenNO FROM sysCreditMain WHERE CreditNO=@CreditNO ORDER BY CreditCode DESC";

        private string SQL_CreditGenNO_Main_First = "SELECT TOP 1 CreditGenNO FROM sysCreditMain WHERE CreditNO=@CreditNO AND CreditCode<@CreditCode ORDER BY CreditCode DESC";
        private string SQL_CreditGenNO_Main_Last = "SELECT TOP 1 CreditGenNO FROM sysCreditMain WHERE CreditNO=@CreditNO AND CreditCode>@CreditCode ORDER BY CreditCode ASC";

        /// <summary>
        /// Existence probes. Each returns 1 or no row, and the int methods map "no row" to 0.
        /// </summary>
        private string SQL_CreditGenNO_EXISTS = "SELECT 1 FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO";
        private string SQL_CreditGenNO_Sub_EXISTS = "SELECT 1 FROM V_SubCreditCombo WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Limited to detail rows whose CreditNO is '110'. The result is returned as a full table,
        /// not a flag.
        /// </summary>
        private string SQL_CreditGenNO_CF_EXISTS = "SELECT * FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO AND CreditNO='110'";
        private string SQL_CreditGenNO_Main_EXISTS = "SELECT 1 FROM sysCreditMain WHERE CreditGenNO=@CreditGenNO";
        private string SQL_CreditGenNO_CreditNO_EXISTS = "SELECT 1 FROM sysCreditMain WHERE CreditNO=@CreditNO";
        /// <summary>
        /// Full view row for one CreditGenNO, used by Credit_CreditType_ALL.
        /// </summary>
        private string SQL_MAIN_ALL_CREDIT = "SELECT * FROM V_CreditGenNO WHERE CreditGenNO=@CreditGenNO";
        #endregion

        #region ALL
        /// <summary>
        /// Shared by most methods. Each one closes it, sets the connection string and reopens it,
        /// which ends any reader still open on it. Calls on one instance must therefore not
        /// overlap, and readers from Credit_Main_Credit must be finished first.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Returns every V_CreditGenNO column for one CreditGenNO. An unknown code gives an empty
        /// table with the view's schema.
        /// </summary>
        public DataTable Credit_CreditType_ALL(string CreditGenNO)
        {
            // Close is a no-op if the connection is already closed. It is needed because the
            // ConnectionString cannot be changed on an open connection.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_ALL_CREDIT, con);
            myda.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            myda.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            // Fill copies all rows into memory, so the table stays valid after the shared
            // connection is reused.
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns 1 if any sysCreditMain row has this CreditNO, otherwise 0. No row makes
        /// ExecuteScalar return null, and Convert.ToInt32(null) gives 0.
        /// </summary>
        public int Credit_CreditGenNO_CreditNO_Exists(string CreditNO)
        {
            int status = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_CreditNO_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            try
            {
                status = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                // Any database error is reported the same as "not found", as 0.
                status = 0;
            }
            return status;
        }

        /// <summary>
        /// Returns 1 when the CreditGenNO exists in sysCreditMain, otherwise 0. Errors also give 0.
        /// </summary>
        public int Credit_CreditGenNO_Main_Exists(string CreditGenNO)
        {
            int status = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_Main_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                status = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                status = 0;
            }
            return status;
        }

        /// <summary>
        /// Checks V_SubCreditCombo rather than the tables: 1 when present, 0 when absent or on
        /// error.
        /// </summary>
        public int Credit_CreditGenNO_SubCreditGenNO_Exists(string CreditGenNO)
        {
            int status = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_Sub_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                status = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                status = 0;
            }
            return status;
        }

        /// <summary>
        /// Returns the matching detail rows themselves. Callers test Rows.Count, which is 0 when
        /// nothing matches.
        /// </summary>
        public DataTable Credit_CreditGenNO_CF_EXISTS(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_CreditGenNO_CF_EXISTS, con);
            myda.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            myda.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns 1 when the CreditGenNO has at least one sysCreditDetail row, otherwise 0.
        /// </summary>
        public int Credit_CreditGenNO_Exists(string CreditGenNO)
        {
            int status = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                status = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                status = 0;
            }
            return status;
        }

        /// <summary>
        /// Runs sp_Voucher_CreditGenNO with the language id and buffers its first result set.
        /// </summary>
        public DataTable Credit_Voucher_CreditGenNO(int LanguageID)  //传票序时账
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Voucher_CreditGenNO", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        #endregion

        #region ALL
        /// <summary>
        /// Finds the CreditGenNO just before CreditCode within the same CreditNO. The result is ""
        /// when CreditCode is already the first in its group.
        /// </summary>
        public string Credit_CreditGenNO_Main_First(string CreditNO, string CreditCode)
        {
            string strCode = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_Main_First;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CreditCode", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditCode"].Value = CreditCode;
            try
            {
                // With no row, ExecuteScalar returns null and ToString throws, so the catch turns
                // "no neighbour" into an empty string. Real errors also end up as "".
                strCode = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCode = "";
            }
            return strCode;
        }

        /// <summary>
        /// Finds the CreditGenNO just after CreditCode within the same CreditNO, or "" when it is
        /// the last or on error.
        /// </summary>
        public string Credit_CreditGenNO_Main_Last(string CreditNO, string CreditCode)
        {
            string strCode = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_Main_Last;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CreditCode", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditCode"].Value = CreditCode;
            try
            {
                strCode = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCode = "";
            }
            return strCode;
        }

        /// <summary>
        /// CreditGenNO with the lowest CreditCode under CreditNO, or "" when the group is empty.
        /// </summary>
        public string Credit_CreditGenNO_First(string CreditNO)
        {
            string strCode = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_First;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            try
            {
                strCode = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCode = "";
            }
            return strCode;
        }

        /// <summary>
        /// CreditGenNO with the highest CreditCode under CreditNO, or "" when the group is empty.
        /// </summary>
        public string Credit_CreditGenNO_Last(string CreditNO)
        {
            string strCode = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditGenNO_Last;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            try
            {
                strCode = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCode = "";
            }
            return strCode;
        }

        /// <summary>
        /// Must run before inserting a row with CreditCode. Otherwise the new row's own code would
        /// also be shifted up, since it matches &gt;=. Errors propagate to the caller.
        /// </summary>
        public void Credit_CreditCode_Update_New(string CreditCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditCode_Update_New;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditCode", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditCode"].Value = CreditCode;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// For moving a row from code CreditCode1 down the order to CreditCode2 (CreditCode1 &lt;
        /// CreditCode2). Run the shift while the moved row still holds CreditCode1, then write
        /// CreditCode2 to it. The reverse order would shift the moved row as well.
        /// </summary>
        public void Credit_CreditCode_Update_Edit1(string CreditCode1, string CreditCode2)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditCode_Update_Edit1;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditCode1", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CreditCode2", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditCode1"].Value = CreditCode1;
            cmd.Parameters["@CreditCode2"].Value = CreditCode2;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// For moving a row from code CreditCode2 up the order to CreditCode1 (CreditCode1 &lt;
        /// CreditCode2). Shift first while the row still holds CreditCode2, then assign CreditCode1
        /// to it.
        /// </summary>
        public void Credit_CreditCode_Update_Edit2(string CreditCode1, string CreditCode2)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_CreditCode_Update_Edit2;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditCode1", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CreditCode2", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditCode1"].Value = CreditCode1;
            cmd.Parameters["@CreditCode2"].Value = CreditCode2;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the CreditGenNO that already holds CreditCode, or "" when the code is free or
        /// the query fails.
        /// </summary>
        public string Credit_GetCreditGenNO_CreditCode(string CreditCode) //判断会计科目代码是否在同系列中已经存在
        {
            string strCode = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_GetCreditGenNO_CreditCode;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditCode", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditCode"].Value = CreditCode;
            try
            {
                strCode = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCode = "";
            }
            return strCode;
        }

        /// <summary>
        /// Wraps dbo.GetLowCreditCode. A null result becomes "" through the catch, and a DBNull
        /// result becomes "" through ToString.
        /// </summary>
        public string Credit_GetBefore_CreditCode(string CreditGenNO)
        {
            string strCode = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_GetBefore_Credit;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                strCode = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCode = "";
            }
            return strCode;
        }

        /// <summary>
        /// Returns the next six-digit code after this row's CreditCode, such as '000042' after
        /// '000041'. Returns "" when the CreditGenNO does not exist or the code is not numeric.
        /// </summary>
        public string Credit_GetCreditCode(string CreditGenNO)
        {
            string strCode = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_GetCreditCode;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                strCode = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                strCode = "";
            }
            return strCode;
        }

        /// <summary>
        /// Combo source of "code -- name" items for one CreditNO, in CreditCode order.
        /// </summary>
        public DataTable Credit_MAIN_COMBO_CreditCode_SELECT(string CreditNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_COMBO_CreditCode_SELECT, con);
            myda.SelectCommand.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);
            myda.SelectCommand.Parameters["@CreditNO"].Value = CreditNO;
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Overload with no arguments. It lists LevelNumber 6 rows as "code -- name" display items.
        /// </summary>
        public DataTable Credit_CreditNO()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_SELECT_CreditNO, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Rows with CreditCodeType 2 from both tables, with the raw name columns.
        /// </summary>
        public DataTable Credit_CreditType_SELECT()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_CREDITTYPE_SELECT, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns 1 if the CreditGenNO has this CreditCodeType, otherwise 0. Unlike the other
        /// probes there is no catch, so database errors reach the caller.
        /// </summary>
        public int Credit_CreditType_EXISTS(string CreditGenNO, int CreditCodeType)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_MAIN_CREDIT_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CreditCodeType", SqlDbType.Int);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.Parameters["@CreditCodeType"].Value = CreditCodeType;
            int status = Convert.ToInt32(cmd.ExecuteScalar());
            return status;
        }

        /// <summary>
        /// Recomputes and stores the sysCode column for one CreditGenNO from its level.
        /// </summary>
        public void Credit_CreditType(string CreditGenNO, int LevelNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_MAIN_CREDITTYPE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.Parameters["@LevelNumber"].Value = LevelNumber;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the combined type-2 list. The sort is set on the table's DefaultView, so
        /// controls bound through that view see CreditGenNO order. Iterating Rows still follows
        /// query order.
        /// </summary>
        public DataTable Credit_CreditSumType()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_CREDITSUMTType, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable orgDt = new DataTable();
            myda.Fill(orgDt);
            DataView dv = orgDt.DefaultView; //做排序
            dv.Sort = "CreditGenNO ASC";
            return orgDt;
        }

        /// <summary>
        /// Every sysCreditMain row as a "code -- name" item, ordered by CreditGenNO.
        /// </summary>
        public DataTable Credit_CreditSum()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_CREDITSUM, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Every V_CreditGenNO row in CreditCode order, with ItemID aliased from its
        /// language-specific column.
        /// </summary>
        public DataTable Credit_CreditALL_OutPut()  //专供输出EXCEL表格使用
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_ALL_SELECT, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }
        //树状 
        public DataSet Credit_TREEVIEW()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_TREEVIEW, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataSet ds = new DataSet();
            // The rows go into a DataSet table named "sysCreditMain". Callers look the table up by
            // that name.
            myda.Fill(ds, "sysCreditMain");
            return ds;
        }

        /// <summary>
        /// Same query as Credit_TREEVIEW, returned as a bare DataTable.
        /// </summary>
        public DataTable Credit_TREETable()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_TREEVIEW, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// Buffered detail rows for one CreditNO. Credit_DETAIL_SELECT runs the same query as a
        /// streamed reader.
        /// </summary>
        public DataTable Credit_CreditDetailALL(string CreditNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT, con);
            myda.SelectCommand.CommandTimeout = 900;
            myda.SelectCommand.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            myda.SelectCommand.Parameters["@CreditNO"].Value = CreditNO;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }
        //传票下
        public SqlDataReader Credit_DETAIL_EXISTS(string CreditGenNO)
        {
            // Empties every connection pool in the process before opening a new private
            // connection. Other open pooled connections are marked to be discarded when they are
            // closed.
            SqlConnection.ClearAllPools();
            SqlConnection sqlcon = new SqlConnection();
            sqlcon.ConnectionString = SQLHelper.connectionString();
            if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
            SqlCommand cmd = new SqlCommand(SQL_DETAIL_GETNAME, sqlcon);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            // CloseConnection ties the private connection's lifetime to the reader. The caller
            // must close or dispose the reader, or the connection stays open.
            SqlDataReader sqldr = cmd.ExecuteReader(CommandBehavior.CloseConnection);  //GetName
            return sqldr;
        }

        /// <summary>
        /// Returns the language-specific CodeName for a SysCode/CmdCode pair, or null when no row
        /// matches.
        /// </summary>
        public string Credit_GetBalanceName(int SysCode, int CmdCode)
        {
            string name = null;
            SqlConnection sqlcon = new SqlConnection();
            sqlcon.ConnectionString = SQLHelper.connectionString();
            sqlcon.Open();
            SqlCommand cmd = new SqlCommand(SQL_BALANCETYPE_GETNAME, sqlcon);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysCode", SqlDbType.Int);
            cmd.Parameters.Add("@CmdCode", SqlDbType.Int);
            cmd.Parameters["@SysCode"].Value = SysCode;
            cmd.Parameters["@CmdCode"].Value = CmdCode;
            SqlDataReader sqldr = cmd.ExecuteReader();  //GetName
            // If several rows match, each overwrites name, so the last row read wins.
            while (sqldr.Read())
            {
                name = sqldr[2].ToString();
            }
            sqldr.Close();
            sqlcon.Close();
            return name;
        }

        /// <summary>
        /// Returns the name column for the last sysCreditMain row with this CreditNO, or null when
        /// none exists.
        /// </summary>
        public string Credit_GetCreditName(string CreditNO)
        {
            string name = null;
            SqlConnection sqlcon = new SqlConnection();
            sqlcon.ConnectionString = SQLHelper.connectionString();
            sqlcon.Open();
            SqlCommand cmd = new SqlCommand(SQL_MAIN_GETNAME, sqlcon);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            SqlDataReader sqldr = cmd.ExecuteReader();  //GetName
            while (sqldr.Read())
            {
                name = sqldr[1].ToString();
            }
            sqldr.Close();
            sqlcon.Close();
            return name;
        }

        /// <summary>
        /// Name lookup through V_CreditCombo using its own short-lived connection. Returns null
        /// when the CreditGenNO is absent.
        /// </summary>
        public string CreditDetail_CreditGenNO(string CreditGenNO)
        {
            string name = null;
            SqlConnection sqlcon = new SqlConnection();
            sqlcon.ConnectionString = SQLHelper.connectionString();
            sqlcon.Open();
            SqlCommand cmd = new SqlCommand(SQL_DETAIL_GETNAME, sqlcon);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader sqldr = cmd.ExecuteReader();  //GetName
            while (sqldr.Read())
            {
                name = sqldr[1].ToString();
            }
            sqldr.Close();
            sqlcon.Close();
            return name;
        }

        //ININALIZE
        public SqlDataReader Credit_SELECT()  //提取Credit窗体上的 ININALIZE
        {
            // Reader over the LevelNumber 6 rows on a private connection. The caller closes the
            // reader to release it.
            SqlConnection.ClearAllPools();
            SqlConnection sqlcon = new SqlConnection();
            sqlcon.ConnectionString = SQLHelper.connectionString();
            if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
            SqlCommand cmd = new SqlCommand(SQL_MAIN_SELECT, sqlcon);
            cmd.CommandTimeout = 900;
            SqlDataReader sqldr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return sqldr;
        }

        /// <summary>
        /// Streamed form of the detail query for one CreditNO. Closing the reader closes its
        /// connection.
        /// </summary>
        public SqlDataReader Credit_DETAIL_SELECT(string CreditNO)
        {
            SqlConnection.ClearAllPools();
            SqlConnection sqlcon = new SqlConnection();
            sqlcon.ConnectionString = SQLHelper.connectionString();
            if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
            SqlCommand cmd = new SqlCommand(SQL_DETAIL_SELECT, sqlcon);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            SqlDataReader sqldr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return sqldr;
        }

        /// <summary>
        /// The reader is opened on the shared connection without CloseConnection. Read it fully
        /// before calling any other method on this instance, because each of them closes the
        /// connection first.
        /// </summary>
        public SqlDataReader Credit_Main_Credit(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            if (con.State == ConnectionState.Closed) { con.Open(); }
            SqlCommand cmd = new SqlCommand(SQL_MAIN_CREDIT, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader sqldr = cmd.ExecuteReader();
            return sqldr;
        }
        #endregion

        #region SAVE
        /// <summary>
        /// Model 1 inserts a new row. Any other value updates the row matched by creditno and
        /// creditGenNO. With no matching row the update changes nothing and raises no error.
        /// </summary>
        public void Credit_Opertion(CreditInfo myCreditInfo, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            if (Model == 1) { cmd.CommandText = SQL_MAIN_INSERT; }
            else { cmd.CommandText = SQL_MAIN_UPDATE; }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditName1", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditName2", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditName3", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters.Add("@Balance", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@SystemCredit", SqlDbType.Bit);
            cmd.Parameters.Add("@CreditCodeType", SqlDbType.Int);
            cmd.Parameters.Add("@BS", SqlDbType.Bit);
            cmd.Parameters.Add("@PL", SqlDbType.Bit);
            cmd.Parameters.Add("@MRP", SqlDbType.Bit);
            cmd.Parameters.Add("@SP", SqlDbType.Bit);
            cmd.Parameters.Add("@CreditCode", SqlDbType.NVarChar, 50);
            // Each CreditInfo value is copied into a typed parameter. NVarChar lengths of 10 and
            // 50 truncate longer values on the client side.
            cmd.Parameters["@CreditNO"].Value = myCreditInfo.creditno;
            cmd.Parameters["@CreditGenNO"].Value = myCreditInfo.creditGenNO;
            cmd.Parameters["@CreditName1"].Value = myCreditInfo.creditname1;
            cmd.Parameters["@CreditName2"].Value = myCreditInfo.creditname2;
            cmd.Parameters["@CreditName3"].Value = myCreditInfo.creditname3;
            cmd.Parameters["@LevelNumber"].Value = myCreditInfo.levelnumber;
            cmd.Parameters["@Balance"].Value = myCreditInfo.balance;
            cmd.Parameters["@SystemCredit"].Value = myCreditInfo.systemCredit;
            cmd.Parameters["@CreditCodeType"].Value = myCreditInfo.creditCodeType;
            cmd.Parameters["@BS"].Value = myCreditInfo.bs;
            cmd.Parameters["@PL"].Value = myCreditInfo.pl;
            cmd.Parameters["@MRP"].Value = myCreditInfo.mrp;
            cmd.Parameters["@SP"].Value = myCreditInfo.sp;
            cmd.Parameters["@CreditCode"].Value = myCreditInfo.creditCode;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// One-argument overload. It returns the full sysCreditMain row for a CreditGenNO, or an
        /// empty table when it does not exist.
        /// </summary>
        public DataTable Credit_CreditNO(string CreditGenNO)  //为了让ININALIZE下的 特殊 科目名称code 有东西出来
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_CREDIT, con);
            myda.SelectCommand.CommandTimeout = 900;
            myda.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            myda.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Reader positioned before the first row. Read() returning true means the
        /// CreditGenNO/CreditNO pair already exists. Closing the reader closes its private
        /// connection.
        /// </summary>
        public SqlDataReader Credit_MAIN_EXISTSNO(string CreditGenNO, string CreditNO)
        {
            SqlConnection.ClearAllPools();
            SqlConnection sqlcon = new SqlConnection();
            sqlcon.ConnectionString = SQLHelper.connectionString();
            if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
            SqlCommand cmd = new SqlCommand(SQL_MAIN_EXISTS, sqlcon);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            SqlDataReader sqldr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return sqldr;
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Buffered copy of the LevelNumber 6 rows, the same query that Credit_SELECT streams.
        /// </summary>
        public DataTable Credit_SELECTALL()  //selectall 檢查不讓刪除
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_MAIN_SELECT, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Removes the sysCreditMain row with this CreditGenNO directly. Errors propagate.
        /// </summary>
        public void Credit_DELETE(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_MAIN_DELETE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletion through sp_Credit_Delete, passing only the CreditGenNO.
        /// </summary>
        public void Credit_Delete_All(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Credit_Delete", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.ExecuteNonQuery();
        }
        #endregion

        #region QUERY
        public int Credit_Check(string CreditNO, string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_CreditGenNO_Check", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@Return", SqlDbType.Int);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            // The output value can be read only after ExecuteNonQuery completes. A DBNull there
            // would make Convert.ToInt32 throw.
            cmd.Parameters["@Return"].Direction = ParameterDirection.Output;
            cmd.ExecuteNonQuery();
            int intResult = Convert.ToInt32(cmd.Parameters["@Return"].Value);
            return intResult;
        }

        /// <summary>
        /// Empty CreditGenNO, Balance 0 or LevelNumber 0 each switch that filter off. Example: ("",
        /// 0, 2) returns every LevelNumber 2 row.
        /// </summary>
        public DataTable Credit_Query(string CreditGenNO, int Balance, int LevelNumber)
        {
            // The connection is left closed here. Fill opens it for the query and closes it again
            // afterwards.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            SqlCommand cmdSql = new SqlCommand();
            string strSql = "SELECT CreditNO,CreditGenNO,CreditName1,CreditName2,CreditName3,Balance,LevelNumber, SubItem,ItemID"
                            + SQLHelper.AcLanguage()
                            + " AS ItemID,BS,PL,MRP,SP,Currency,Effective,CreditCode FROM V_CreditGenNO WHERE 1=1 ";
            if (CreditGenNO.Length != 0) { strSql = strSql + "AND CreditGenNO=@CreditGenNO "; }
            // Balance and LevelNumber are ints, so they are appended to the SQL text as digits.
            // Only CreditGenNO goes through a parameter.
            if (Balance != 0) { strSql = strSql + " AND Balance=" + Balance; }
            if (LevelNumber != 0) { strSql = strSql + " AND LevelNumber=" + LevelNumber; }
            strSql = strSql + "ORDER BY CreditNO,CreditGenNO ASC";
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(strSql, con);
            // The parameter is added even when the text does not reference it. SqlCommand still
            // sends it, and the query ignores it.
            myda.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            myda.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            myda.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            myda.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Filters a table already in memory, typically one returned by Credit_Query, without
        /// another database call. The input table is not modified.
        /// </summary>
        public DataTable Credit_Query_Detail(DataTable dt, string CreditGenNO, string Balance, int LevelNumber, int Mode)
        {
            string strCmd = "1=1";
            // DataTable.Select filter text quotes CreditGenNO and Balance as string literals.
            // Empty strings skip those conditions.
            if (CreditGenNO.Length != 0) { strCmd = strCmd + " AND CreditGenNO='" + CreditGenNO + "'"; }
            if (Balance.Length != 0) { strCmd = strCmd + " AND Balance='" + Balance + "'"; }
            // Mode 1 skips the level filter. Otherwise LevelNumber keeps that level and every
            // level above it. Example: 3 keeps rows at levels 1, 2 and 3.
            if (Mode != 1 && LevelNumber != 0) { strCmd = strCmd + " AND LevelNumber<=" + LevelNumber; }
            DataRow[] drawArr = dt.Select(strCmd);
            // Clone copies only the schema. ImportRow then copies each matched row with its values
            // and row state.
            DataTable drwCopy = dt.Clone();
            foreach (DataRow drw in drawArr)
            {
                drwCopy.ImportRow(drw);
            }
            // Only the DefaultView gets the CreditCode sort, so bound controls show code order
            // while the returned table's Rows keep the order in which they were selected.
            DataView dv = drwCopy.DefaultView; //做排序
            dv.Sort = "CreditCode ASC";
            return drwCopy;
        }
        #endregion
    }
}
