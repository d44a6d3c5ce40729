/*
 * Reads and edits the report revision rows in the SQL Server table sysCreditUpdate, which holds a
 * LineNumber order, per-row level and display settings, and four report flags. Every method but
 * the name lookup shares one SqlConnection field and closes and reopens it on each call. The
 * connection stays open between calls, and any reader returned earlier is closed by the next call.
 * Row order is kept by pairing calls: shift LineNumber up from a position before inserting there,
 * and shift it down past a position after deleting. A backup copies the whole table, and the
 * restore writes saved settings back onto rows that still match by CreditGenNO.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using AccModels;

namespace AccDAL
{
    /// <summary>
    /// 报表修订设置
    /// SQLServer
    /// </summary>
    public class DCreditUpdate
    {
        #region  报表修订设置

        /// <summary>
        /// Numbers rows 1, 2, 3 by LineID on each read instead of using the stored LineNumber, so
        /// the numbers run without gaps. The name column is chosen by appending
        /// SQLHelper.AcLanguage() to CreditName when the field is initialised, so the language is
        /// fixed for the life of each DCreditUpdate object.
        /// </summary>
        private string SQL_CreditUpdate_Select = "SELECT LineNumber=ROW_NUMBER()OVER(ORDER BY LineID) ,CreditGenNO,(CreditName" + SQLHelper.AcLanguage()+ ")AS CreditName,Balance,LevelNumber,UpdateLevel,NewLevel,Code,ShowCheck,ShowCreditGenNO,isReplace,BeforeCredit,UpdateCredit,NewCredit,LeftShow,RightShow,BS,PL,MRP,SP,isCheck FROM V_CreditUpdate ORDER BY ROW_NUMBER()OVER(ORDER BY LineID) ASC";
        /// <summary>
        /// Unlike the query above, this takes LineNumber as stored in V_Credit_Level, so any gaps
        /// or repeats there show through unchanged.
        /// </summary>
        private string SQL_CreditUpdate_Select_First = "SELECT LineNumber,CreditGenNO,(CreditName" + SQLHelper.AcLanguage() + ")AS CreditName,Balance,LevelNumber,UpdateLevel,NewLevel,Code,ShowCheck,ShowCreditGenNO,isReplace,BeforeCredit,UpdateCredit,NewCredit,LeftShow,RightShow,BS,PL,MRP,SP,isCheck FROM V_Credit_Level ORDER BY LineNumber ASC";
        /// <summary>
        /// Asks the database function for the name in the given language. It yields one row, whose
        /// value may be NULL.
        /// </summary>
        private string SQL_CreditUpDate_GetCreditName = "SELECT dbo.GetALLCreditName(@CreditGenNO,@Language) AS CreditName";
        private string SQL_CreditUpdate_INSERT = "INSERT INTO sysCreditUpdate(LineNumber,CreditGenNO,Balance,LevelNumber,UpdateLevel,NewLevel,Code,ShowCheck,ShowCreditGenNO,isReplace,BeforeCredit,UpdateCredit,NewCredit,LeftShow,RightShow,BS,PL,MRP,SP) VALUES(@LineNumber,@CreditGenNO,@Balance,@LevelNumber,@UpdateLevel,@NewLevel,@Code,@ShowCheck,@ShowCreditGenNO,@isReplace,@BeforeCredit,@UpdateCredit,@NewCredit,@LeftShow,@RightShow,@BS,@PL,@MRP,@SP)";
        /// <summary>
        /// Matches on CreditGenNO and leaves that key unchanged. If no row has the key, nothing is
        /// written and no error is raised.
        /// </summary>
        private string SQL_CreditUpdate_UPDATE = "UPDATE sysCreditUpdate SET LineNumber=@LineNumber,Balance=@Balance,LevelNumber=@LevelNumber,UpdateLevel=@UpdateLevel,NewLevel=@NewLevel,Code=@Code,ShowCheck=@ShowCheck,ShowCreditGenNO=@ShowCreditGenNO,isReplace=@isReplace,BeforeCredit=@BeforeCredit,UpdateCredit=@UpdateCredit,NewCredit=@NewCredit,LeftShow=@LeftShow,RightShow=@RightShow,BS=@BS,PL=@PL,MRP=@MRP,SP=@SP WHERE CreditGenNO=@CreditGenNO";
        private string SQL_CreditUpdate_CreditGenNO = "SELECT 1 FROM sysCreditUpdate WHERE CreditGenNO=@CreditGenNO";
        private string SQL_CreditUpdate_Delete = "DELETE FROM sysCreditUpdate WHERE CreditGenNO=@CreditGenNO";
        private string SQL_CreditUpdate_LineNumber = "UPDATE sysCreditUpdate SET LineNumber=LineNumber-1 WHERE LineNumber>@LineNumber";
        /// <summary>
        /// Rows whose LineNumber is 0 are skipped, so a row stored with 0 reads as having no line.
        /// </summary>
        private string SQL_CreditUpdate_CreditGenNO_LineNumber = "SELECT LineNumber FROM sysCreditUpdate WHERE CreditGenNO=@CreditGenNO AND LineNumber<>0";
        private string SQL_CreditUpdate_LineNumber_Update = "UPDATE sysCreditUpdate SET LineNumber=LineNumber+1 WHERE LineNumber>=@LineNumber";
        private string SQL_CreditUpdate_LineNumber_Exists = "SELECT 1 FROM sysCreditUpdate WHERE LineNumber=@LineNumber";
        /// <summary>
        /// Changes only the four report flags of one row and leaves its order and layout as they
        /// are.
        /// </summary>
        private string SQL_CreditUpdate_ORDER = "UPDATE sysCreditUpdate SET BS=@BS,PL=@PL,MRP=@MRP,SP=@SP WHERE CreditGenNO=@CreditGenNO";

        /// <summary>
        /// Runs two statements in one batch: it empties the backup table, then copies every row
        /// into it. SELECT * relies on both tables having the same columns in the same order.
        /// </summary>
        private string SQL_CreditUpdate_BackUp = "DELETE FROM sysCreditUpdate_Backup;" +
                                                 "INSERT INTO sysCreditUpdate_Backup SELECT * FROM sysCreditUpdate";

        /// <summary>
        /// Restores from the backup by joining on CreditGenNO, so only rows present in both tables
        /// change. Rows added since the backup keep their values, and deleted rows are not brought
        /// back. LineNumber, Balance and the BS, PL, MRP and SP flags are not copied back.
        /// </summary>
        private string SQL_CreditUpdate_UPdate = "UPDATE sysCreditUpdate " + 
                                                 "SET LevelNumber=b.LevelNumber," + 
                                                 "UpdateLevel=b.UpdateLevel," + 
                                                 "NewLevel=b.NewLevel," + 
                                                 "Code=b.Code, " +
                                                 "ShowCheck=b.ShowCheck," + 
                                                 "ShowCreditGenNO=b.ShowCreditGenNO," + 
                                                 "isReplace=b.isReplace," +
                                                 "BeforeCredit=b.BeforeCredit, " + 
                                                 "UpdateCredit=b.UpdateCredit," + 
                                                 "NewCredit=b.NewCredit," +
                                                 "LeftShow=b.LeftShow," + 
                                                 "RightShow=b.RightShow " + 
                                                 "FROM sysCreditUpdate a,sysCreditUpdate_Backup b " + 
                                                 "WHERE a.CreditGenNO=b.CreditGenNO";

        /// <summary>
        /// Shared by every method except CreditUpdate_GetCreditName. It is left open after each
        /// call and is not disposed here.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        /// <summary>
        /// 修订表中数据重新赋值(备份表中数据到修订表中)
        /// </summary>
        public void CreditUpdate_Update()
        {
            // Closing first is needed because ConnectionString cannot be changed, and Open cannot
            // be called, while the connection is still open from an earlier call.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_UPdate, con);
            // Allows 900 seconds (15 minutes), the timeout that every command in this class uses.
            com.CommandTimeout = 900;
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// 报表设置表备份
        /// </summary>
        public void CreditUpdate_Backup()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_BackUp, con);
            com.CommandTimeout = 900;
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// 查询结算界面第一行
        /// </summary>
        /// <returns></returns>
        public DataTable CreditUpdate_Select_First()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_CreditUpdate_Select_First, con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            // Fill leaves the connection open because it was already open when called, so it stays
            // open until the next call closes it.
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 顺序设置(借贷平在盈利表赋值，CreditGenNO，LineNumber两个赋默认值)
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="PL"></param>
        /// <param name="MRP"></param>
        /// <param name="SP"></param>
        /// <param name="CreditGenNO"></param>
        public void CreditUpdate_CreditGenNO_ORDER(bool BS, bool PL, bool MRP, bool SP, string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_ORDER, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters.Add("@BS", SqlDbType.Bit);
            com.Parameters.Add("@PL", SqlDbType.Bit);
            com.Parameters.Add("@MRP", SqlDbType.Bit);
            com.Parameters.Add("@SP", SqlDbType.Bit);
            // Sets the flags only on the row whose CreditGenNO matches; a code with no row changes
            // nothing.
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.Parameters["@BS"].Value = BS;
            com.Parameters["@PL"].Value = PL;
            com.Parameters["@MRP"].Value = MRP;
            com.Parameters["@SP"].Value = SP;
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// 删除报表修订设置
        /// </summary>
        /// <param name="CreditGenNO"></param>
        public void CreditUpdate_Delete(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            // Removes only the row. Read its LineNumber first with
            // CreditUpdate_CreditGenNO_LineNumber, since the row is gone after this, then pass
            // that number to CreditUpdate_LineNumber to close the gap.
            SqlCommand com = new SqlCommand(SQL_CreditUpdate_Delete, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// Raises by one the LineNumber of every row at or after LineNumber. Call it before
        /// inserting a row at LineNumber, so the new row does not share its number with an existing
        /// row.
        /// </summary>
        public void CreditUpdate_LineNumber_Update(int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_LineNumber_Update, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters["@LineNumber"].Value = LineNumber;
            com.ExecuteNonQuery();
        }

        /// <summary>
        /// 删除后大于LineNumber的行号减1
        /// </summary>
        /// <param name="LineNumber"></param>
        public void CreditUpdate_LineNumber(int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_LineNumber, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters["@LineNumber"].Value = LineNumber;
            com.ExecuteNonQuery();
        }

        public SqlDataReader CreditUpdate_CreditGenNO_LineNumber(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_CreditGenNO_LineNumber, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader dr = com.ExecuteReader();
            return dr;
        }

        /// <summary>
        /// Returns an open reader that has one row when some row already uses LineNumber and none
        /// otherwise, so HasRows or Read tells whether the number is taken.
        /// </summary>
        public SqlDataReader CreditUpdate_CreditGenNO_LineNumber_Exists(int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_LineNumber_Exists, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters["@LineNumber"].Value = LineNumber;
            SqlDataReader dr = com.ExecuteReader();
            return dr;
        }

        /// <summary>
        /// Checks whether a CreditGenNO exists, answered through HasRows or Read. Like the other
        /// readers, it stays tied to the shared connection until the next call.
        /// </summary>
        public SqlDataReader CreditUpdate_CreditGenNO(string CreditGenNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand com = new SqlCommand(SQL_CreditUpdate_CreditGenNO, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader dr = com.ExecuteReader();
            return dr;
        }

        /// <summary>
        /// Rows come back numbered from 1 upward in LineID order, not by the stored LineNumber.
        /// </summary>
        public DataTable CreditUpdate_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_CreditUpdate_Select, con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 获得科目名称
        /// </summary>
        /// <returns></returns>
        public string CreditUpdate_GetCreditName(string CreditGenNO, int Language)
        {
            string CreditName = null;
            // Uses its own local connection, which hides the shared field, so this lookup does not
            // close a reader a caller still holds on the shared connection.
            SqlConnection con = new SqlConnection();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand com = new SqlCommand(SQL_CreditUpDate_GetCreditName, con);
            com.CommandTimeout = 900;
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@Language", SqlDbType.Int);
            com.Parameters["@CreditGenNO"].Value = CreditGenNO;
            com.Parameters["@Language"].Value = Language;
            SqlDataReader dr = com.ExecuteReader();
            // The loop keeps the last row read. The query gives one row, and a NULL from the
            // function becomes an empty string through DBNull.ToString. Null is returned only if
            // no row comes back.
            while (dr.Read())
            {
                CreditName = dr[0].ToString();
            }
            dr.Close();
            con.Close();
            return CreditName;
        }

        /// <summary>
        /// 报表修订设置(添加或修改)
        /// </summary>
        /// <param name="myCreditUpdateInfo"></param>
        /// <param name="Model"></param>
        public void CreditSum_Operation(CreditUpdateInfo myCreditUpdateInfo, int Model)
        {
            con.Close();                                              //关闭
            con.ConnectionString = SQLHelper.connectionString();      //赋连接数据库
            con.Open();
            SqlCommand com = new SqlCommand();
            // Model 1 inserts a new row; any other value updates the existing row with the same
            // CreditGenNO.
            if (Model == 1)
            {
                com.CommandText = SQL_CreditUpdate_INSERT;            
            }
            else
            {
                com.CommandText = SQL_CreditUpdate_UPDATE; 
            }
            com.Connection = con;
            com.CommandTimeout = 900;
            // All parameters are declared for both statements. The UPDATE uses @CreditGenNO only
            // in its WHERE clause, and the INSERT stores it as the new key.
            com.Parameters.Add("@LineNumber", SqlDbType.Int);
            com.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@Balance", SqlDbType.Int);
            com.Parameters.Add("@LevelNumber", SqlDbType.Int);
            com.Parameters.Add("@UpdateLevel", SqlDbType.Int);
            com.Parameters.Add("@NewLevel", SqlDbType.Int);
            com.Parameters.Add("@Code", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@ShowCheck", SqlDbType.Bit);
            com.Parameters.Add("@ShowCreditGenNO", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@isReplace", SqlDbType.Bit);
            com.Parameters.Add("@BeforeCredit", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@UpdateCredit", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@NewCredit", SqlDbType.NVarChar, 20);
            com.Parameters.Add("@LeftShow", SqlDbType.NVarChar, 10);
            com.Parameters.Add("@RightShow", SqlDbType.NVarChar, 10);
            com.Parameters.Add("@BS", SqlDbType.Bit);
            com.Parameters.Add("@PL", SqlDbType.Bit);
            com.Parameters.Add("@MRP", SqlDbType.Bit);
            com.Parameters.Add("@SP", SqlDbType.Bit);

            com.Parameters["@LineNumber"].Value = myCreditUpdateInfo.lineNumber;
            com.Parameters["@CreditGenNO"].Value = myCreditUpdateInfo.creditGenNO;
            com.Parameters["@Balance"].Value = myCreditUpdateInfo.balance;
            com.Parameters["@LevelNumber"].Value = myCreditUpdateInfo.levelNumber;
            com.Parameters["@UpdateLevel"].Value = myCreditUpdateInfo.updateLevel;
            com.Parameters["@NewLevel"].Value = myCreditUpdateInfo.newLevel;
            com.Parameters["@Code"].Value = myCreditUpdateInfo.code;
            com.Parameters["@ShowCheck"].Value = myCreditUpdateInfo.showCheck;
            com.Parameters["@ShowCreditGenNO"].Value = myCreditUpdateInfo.showCreditGenNO;
            com.Parameters["@isReplace"].Value = myCreditUpdateInfo.isreplace;
            com.Parameters["@BeforeCredit"].Value = myCreditUpdateInfo.beforeCredit;
            com.Parameters["@UpdateCredit"].Value = myCreditUpdateInfo.updateCredit;
            com.Parameters["@NewCredit"].Value = myCreditUpdateInfo.newCredit;
            com.Parameters["@LeftShow"].Value = myCreditUpdateInfo.leftShow;
            com.Parameters["@RightShow"].Value = myCreditUpdateInfo.rightShow;
            com.Parameters["@BS"].Value = myCreditUpdateInfo.bs;
            com.Parameters["@PL"].Value = myCreditUpdateInfo.pl;
            com.Parameters["@MRP"].Value = myCreditUpdateInfo.mrp;
            com.Parameters["@SP"].Value = myCreditUpdateInfo.sp;
            com.ExecuteNonQuery();
        }
        #endregion
    }
}
