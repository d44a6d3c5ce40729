/*
 * Reads, inserts, updates and deletes rows of the sysCreditDetail table. It also checks whether a
 * code is referenced in FVoucherDTL, FVoucherMST or FVoucherPeriod before removal. All methods
 * share the single SqlConnection field con: each call closes it, reloads the connection string
 * from SQLHelper.connectionString(), reopens it and runs one parameterised command, or two for
 * CreditDetail_EXISTS and Credit_DELETE. Several queries build their name column from
 * SQLHelper.AcLanguage() once, when an instance is constructed. Because every call closes con, a
 * SqlDataReader handed out by one call stops working at the next call on the same instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace AccDAL
{
    public class DCreditDetail
    {
        /// <summary>
        /// Full row for one CreditNO/CreditGenNO pair. CreditDetail_Select uses it to fill a table,
        /// and the two-argument CreditDetail_CreditNO uses it for a live reader.
        /// </summary>
        private string SQL_DETAIL_SELECT = "SELECT * FROM sysCreditDetail WHERE CreditNO=@CreditNO AND CreditGenNO=@CreditGenNO ORDER BY CreditGenNO ASC";
        /// <summary>
        /// The CASE turns a Balance of 'J' into 1 and any other value, NULL included, into 2, so
        /// the grid receives a number rather than the stored text. Used by
        /// CreditDetail_Select_Grid.
        /// </summary>
        private string SQL_DETAIL_SELECT_GRID = "SELECT CreditNO,CreditGenNO,Balance=(CASE WHEN Balance='J' THEN 1 ELSE 2 END),CreditName1,CreditName2,CreditName3,Currency,Effective FROM sysCreditDetail WHERE CreditNO=@CreditNO ORDER BY CreditGenNO ASC";
        /// <summary>
        /// WHERE 1=2 matches no row, so Fill returns only the column layout. The columns mirror the
        /// grid query, with Balance as an integer literal, so the empty table has the same shape as
        /// the grid data.
        /// </summary>
        private string SQL_DELETE_SELECT_NULL = "SELECT CreditNO,CreditGenNO,1 AS Balance,CreditName1,CreditName2,CreditName3,Currency,Effective FROM sysCreditDetail WHERE 1=2";
        /// <summary>
        /// Shared by CreditDetail_MAIN, which fills a table, and the one-argument
        /// CreditDetail_CreditNO, which returns a reader.
        /// </summary>
        private string SQL_DETAIL_SELECT_MAIN = "SELECT CreditNO,CreditGenNO,CreditName1,CreditName2,CreditName3,Currency,Effective FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// The name column is "CreditName" followed by whatever SQLHelper.AcLanguage() returns at
        /// construction. A return of "1", for example, reads CreditName1. Later changes to that
        /// setting do not affect an existing instance.
        /// </summary>
        private string SQL_DETAIL_COMBO = "SELECT CreditGenNO,CreditName" + SQLHelper.AcLanguage() + " FROM V_CreditCombo ORDER BY CreditGenNO";
        /// <summary>
        /// Builds a "code -- name" label in SQL. If the name is NULL, the concatenation yields NULL
        /// under SQL Server's default null handling. CreditDetail_ALLName reads the label from
        /// column index 1.
        /// </summary>
        private string SQL_DETAIL_AllNAME = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM V_CreditCombo WHERE CreditGenNO=@CreditGenNO";
        
        /// <summary>
        /// Used by CreditDetail_Select_CreditGenNO. It matches on CreditGenNO alone, so rows under
        /// different CreditNO values with the same code all return.
        /// </summary>
        private string SQL_DETAIL_SELECT_CREDITGENNO = "SELECT CreditNO,CreditGenNO,CreditName1,CreditName2,CreditName3,Balance,ItemID,DebitCFNO,LenderCFNO FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Nineteen columns, all supplied by CreditDetail_Opertion when Model is 1.
        /// </summary>
        private string SQL_DETAIL_INSERT = "INSERT INTO sysCreditDetail(CreditNO,CreditGenNO,CreditName1,CreditName2,CreditName3,SubAccount,Balance,Currency,Effective,Levelnumber,SubItem,ItemID,BS,PL,MRP,SP,DebitCFNO,LenderCFNO,CreditCodeType) VALUES(@CreditNO,@CreditGenNO,@CreditName1,@CreditName2,@CreditName3,@SubAccount,@Balance,@Currency,@Effective,@Levelnumber,@SubItem,@ItemID,@BS,@PL,@MRP,@SP,@DebitCFNO,@LenderCFNO,@CreditCodeType)";
        /// <summary>
        /// Keyed on CreditNO and CreditGenNO, so neither key can be changed through this statement.
        /// Levelnumber is not in the SET list, so a row keeps the level it was inserted with.
        /// </summary>
        private string SQL_DETAIL_UPDATE = "UPDATE sysCreditDetail SET CreditName1=@CreditName1,CreditName2=@CreditName2,CreditName3=@CreditName3,SubAccount=@SubAccount,Balance=@Balance ,Currency=@Currency,Effective=@Effective,SubItem=@SubItem,ItemID=@ItemID,BS=@BS,PL=@PL,MRP=@MRP,SP=@SP,DebitCFNO=@DebitCFNO,LenderCFNO=@LenderCFNO,CreditCodeType=@CreditCodeType WHERE CreditNO=@CreditNO AND CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Removes exactly the row with both keys. Both Credit_DeleteSubCredit and the first step
        /// of Credit_DELETE run it.
        /// </summary>
        private string SQL_DETAIL_DELETE = "DELETE FROM sysCreditDetail WHERE CreditNO=@CreditNO AND CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Removes every row whose CreditNO equals the parameter. Credit_DeleteDetail passes a
        /// CreditNO. Credit_DELETE passes a CreditGenNO instead, to remove the rows filed under the
        /// deleted code.
        /// </summary>
        private string SQL_DETAIL_DELETEALL = "DELETE FROM sysCreditDetail WHERE CreditNO=@CreditNO";

        /// <summary>
        /// Public and built with the same AcLanguage suffix as the private queries.
        /// CreditDetail_GetName uses it.
        /// </summary>
        public string SQL_DETAIL_GETNAME = "SELECT CreditName" + SQLHelper.AcLanguage() + " FROM V_CreditCombo WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Same lookup against V_SubCreditCombo; CreditDetail_SubDetailName uses it.
        /// </summary>
        public string SQL_DETAIL_GETSubName = "SELECT CreditName" + SQLHelper.AcLanguage() + " FROM V_SubCreditCombo WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Returns the raw Balance text, for example 'J', that the grid query maps to 1.
        /// CreditDetail_Balance uses it.
        /// </summary>
        public string SQL_DETAIL_BALANCE = "SELECT Balance FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Any voucher detail row with this code makes CreditDetail_EXISTS return false.
        /// </summary>
        private string SQL_EXISTS_CreditNO = "SELECT VoucherID FROM FVoucherDTL WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Any period row with this code also makes CreditDetail_EXISTS return false.
        /// </summary>
        private string SQL_EXISTS_PERIOD = "SELECT Period FROM FVoucherPeriod WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Checked by Credit_Currency_EXISTS; one matching voucher detail row is enough.
        /// </summary>
        private string SQL_EXISTS_CURRENCYID = "SELECT VoucherID FROM FVoucherDTL WHERE CurrencyID=@CurrencyID";
        /// <summary>
        /// Checked by Credit_VoucherType_EXISTS against the voucher header table.
        /// </summary>
        private string SQL_EXISTS_VOUCHERTYPE = "SELECT VoucherID FROM FVoucherMST WHERE VoucherType=@VoucherType";
        /// <summary>
        /// Level-1 rows as "code -- name" labels; CreditDetail_Combo_Main uses it.
        /// </summary>
        private string SQL_DETAIL_MAINCREDIT = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditDetail WHERE levelnumber=1 ORDER BY CreditGenNO ASC";
        /// <summary>
        /// Level-2 rows with the bare name and no code prefix; CreditDetail_Combo_Detail uses it.
        /// </summary>
        private string SQL_DETAIL_DETAILCREDIT = "SELECT CreditGenNO,CreditName" + SQLHelper.AcLanguage() + " AS CreditName FROM sysCreditDetail WHERE levelnumber=2 ORDER BY CreditGenNO ASC";
        
        /// <summary>
        /// Name of one level-2 code. A code stored at another level returns no row, and
        /// CreditDetail_DetailName then throws.
        /// </summary>
        private string SQL_DETAIL_DETAILNAME = "SELECT CreditName" + SQLHelper.AcLanguage() + " AS CreditName FROM sysCreditDetail WHERE levelnumber=2 AND CreditGenNO=@CreditGenNO ORDER BY CreditGenNO ASC";
        /// <summary>
        /// Every row of the table, ordered by code, for CreditDetail_TreeView.
        /// </summary>
        private string SQL_DETAIL_TREEVIEW = "SELECT * FROM sysCreditDetail ORDER BY CreditGenNO ASC";
        /// <summary>
        /// One row as code, parent and "code -- name" label; CreditDetail_Select_TWO uses it.
        /// </summary>
        private string SQL_DETAIL_SELECT_TWO = "SELECT CreditNO,CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditDetail WHERE CreditNO=@CreditNO AND CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Code and bare name from V_SubCreditCombo, unordered; CreditDetail_SubCreditGenNO uses
        /// it.
        /// </summary>
        private string SQL_DETAIL_SUBCREDIT_COMBO = "SELECT CreditGenNO,CreditName" + SQLHelper.AcLanguage() + " AS CreditName FROM V_SubCreditCombo";
        /// <summary>
        /// The code '9999' is shown by its name alone, while every other code gets the "code --
        /// name" form. Both branches use the same AcLanguage column.
        /// </summary>
        private string SQL_DETAIL_SUBCREDIT_COMBONO = "SELECT CreditGenNO,(CASE WHEN CreditGenNO='9999' THEN CreditName" + SQLHelper.AcLanguage() + 
                                                        " ELSE (CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") END) AS CreditName FROM V_SubCreditCombo ORDER BY CreditGenNO ASC";
        /// <summary>
        /// Labels of all rows filed under one CreditNO; CreditDetail_Select_Credit uses it.
        /// </summary>
        private string SQL_DETAIL_SELECT_CREDIT = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditDetail WHERE CreditNO=@CreditNO ORDER BY CreditGenNO ASC";
        /// <summary>
        /// Limited to the three fixed codes in the IN list. Other codes never appear in
        /// CreditDetail_CASH, whatever their settings.
        /// </summary>
        private string SQL_DETAIL_SELECT_CASH = "SELECT CreditGenNO,(CreditGenNO+' -- '+CreditName" + SQLHelper.AcLanguage() + ") AS CreditName FROM sysCreditDetail WHERE CreditGenNO IN('1110','1115','1120') ORDER BY CreditGenNO ASC";
        /// <summary>
        /// All rows linked to one ItemID; Credit_DetailItem uses it.
        /// </summary>
        private string SQL_DETAIL_ITEMID = "SELECT * FROM sysCreditDetail WHERE ItemID=@ItemID";

        //update sysCode
        private string SQL_DETAIL_CREDITTYPE = "UPDATE sysCreditDetail SET sysCode=dbo.GetCreditCode(@CreditGenNO,@LevelNumber) WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Returns the row only when the code is stored at level 1. Otherwise
        /// Credit_Detail_LevelNumber gets an empty table, which a caller can use as the level test.
        /// </summary>
        private string SQL_DETAIL_SELECT_LevelNumber = "SELECT * FROM sysCreditDetail WHERE LevelNumber=1 AND CreditGenNO=@CreditGenNO ORDER BY CreditGenNO ASC";
        private string SQL_DETAIL_SUBCreditGenNO_EXISTS = "SELECT 1 FROM sysCreditDetail WHERE CreditNO=@CreditGenNO";
        /// <summary>
        /// ExecuteScalar in Credit_Debit_CF_Exists takes only the first row if several rows share
        /// the code.
        /// </summary>
        private string SQL_Debit_CF_EXISTS = "SELECT DebitCFNO FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Same first-row rule as the debit query; Credit_Lender_CF_Exists uses it.
        /// </summary>
        private string SQL_Lender_CF_EXISTS = "SELECT LenderCFNO FROM sysCreditDetail WHERE CreditGenNO=@CreditGenNO";

        /// <summary>
        /// Reads from the view V_CreditGenNO_Detail rather than the base table;
        /// Credit_GetDetail_Name uses it.
        /// </summary>
        private string SQL_GetDetail_Name = "SELECT CreditName" + SQLHelper.AcLanguage() + " AS CreditName FROM V_CreditGenNO_Detail WHERE CreditNo=@CreditNO AND CreditGenNO=@CreditGenNO";

        /// <summary>
        /// The single connection reused by every method of this instance. Two calls must not
        /// overlap, because each one closes it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        
        /// <summary>
        /// 取名称中文
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public string Credit_GetDetail_Name(string CreditNO, string CreditGenNO)
        {
            // Starts empty so that a failed lookup returns "" rather than null.
            string resultMessage = "";
            // ConnectionString can only be assigned while the connection is closed, so Close comes
            // first. Closing also ends any reader left open by an earlier call on this instance.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            // Open sits outside the try, so connection failures reach the caller instead of
            // turning into "".
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_GetDetail_Name;
            cmd.Connection = con;
            // 900 seconds, which is fifteen minutes. Every command here uses it except the second
            // delete in Credit_DELETE.
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                // ExecuteScalar returns null when no row matches, and ToString then throws into
                // the catch. A NULL name arrives as DBNull, whose ToString is "". Either way the
                // caller receives "".
                resultMessage = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                resultMessage = "";
            }
            return resultMessage;
        } 
        
        /// <summary>
        /// 取借方科目代码
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public string Credit_Debit_CF_Exists(string CreditGenNO)
        {
            // The result is the DebitCFNO text of the first matching row, or "" when there is no
            // row, the value is NULL or the query fails.
            string Result = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_Debit_CF_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                // With no matching row, ExecuteScalar gives null and ToString throws, so the catch
                // supplies "".
                Result = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// 取贷方科目代码
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public string Credit_Lender_CF_Exists(string CreditGenNO)
        {
            // Same pattern as the debit lookup, reading LenderCFNO instead.
            string Result = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_Lender_CF_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                // A missing row or any SQL error ends in the catch with "".
                Result = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// 判断是否存在下级科目
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public int Credit_CreditGenNO_SubCreditGenNO_Exists(string CreditGenNO)
        {
            // The result is 1 when at least one row has the given code as its CreditNO, and 0
            // otherwise.
            int ResultID = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_DETAIL_SUBCreditGenNO_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try 
            { 
                // Convert.ToInt32(null) returns 0, so the no-row case lands on 0 without reaching
                // the catch. The catch only covers query errors.
                ResultID = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch 
            { 
                ResultID = 0; 
            }
            return ResultID;
        }
        
         /// <summary>
        /// 判断科目等级
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public DataTable Credit_Detail_LevelNumber(string CreditGenNO)
        {
            // The table holds the full row when the code is at level 1 and is empty otherwise.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT_LevelNumber, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;

            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }




        /// <summary>
        /// Sets sysCode from the database function dbo.GetCreditCode for every row with this code.
        /// No error occurs when no row matches; nothing is updated.
        /// </summary>
        public void Credit_DetailCreditType(string CreditGenNO,int LevelNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_DETAIL_CREDITTYPE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.Parameters["@LevelNumber"].Value = LevelNumber;
            // No try block, so SQL errors, including errors raised inside the function, reach the
            // caller.
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// The table holds every column of all rows with this ItemID, and is empty when none match.
        /// </summary>
        public DataTable Credit_DetailItem(int ItemID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_ITEMID, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@ItemID", SqlDbType.Int);
            SDA.SelectCommand.Parameters["@ItemID"].Value = ItemID;

            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 科目下拉菜单
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_COMBONO()
        {
            // The table feeds a drop-down, with '9999' shown by name and other codes as "code --
            // name".
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SUBCREDIT_COMBONO, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 现金科目选择
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_CASH()
        {
            // Only the three codes named in the query can appear, each as "code -- name".
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT_CASH, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 选择科目
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <returns></returns>
        public DataTable CreditDetail_Select_Credit(string CreditNO)
        {
            // Labels of rows filed under the given CreditNO, ordered by code. An unknown CreditNO
            // gives an empty table.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT_CREDIT, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);
            SDA.SelectCommand.Parameters["@CreditNO"].Value = CreditNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 科目为二级科目
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_SubCreditGenNO()
        {
            // Returns CreditGenNO and CreditName from V_SubCreditCombo, in whatever order the view
            // yields.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SUBCREDIT_COMBO, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 选择科目科目
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public DataTable CreditDetail_Select_TWO(string CreditNO, string CreditGenNO)
        {
            // The parameters are added by name, so adding @CreditGenNO before @CreditNO does not
            // matter to SQL Server.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT_TWO, con);
            SDA.SelectCommand.CommandTimeout = 900;

            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            SDA.SelectCommand.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 20);

            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SDA.SelectCommand.Parameters["@CreditNO"].Value = CreditNO;

            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 选择科目
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public DataTable CreditDetail_Select_CreditGenNO(string CreditGenNO)
        {
            // The table holds the account fields, including Balance and both CF codes, for every
            // row with this code.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT_CREDITGENNO, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// TreeView查询科目
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_TreeView()
        {
            // Loads the whole table in one query; callers build the tree from CreditGenNO order.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_TREEVIEW, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 核心科目
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public string CreditDetail_DetailName(string CreditGenNO)
        {
            // Only level-2 codes produce a row.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_DETAILNAME, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            // With no matching row, Rows[0] throws IndexOutOfRangeException. There is no catch
            // here, unlike CreditDetail_GetName, so the caller sees the exception.
            string Result = dt.Rows[0][0].ToString();
            return Result;
        }
        
        /// <summary>
        /// LinkButton(核心科目) 
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public string CreditDetail_SubDetailName(string CreditGenNO)
        {
            // Looks the name up in V_SubCreditCombo rather than sysCreditDetail, so any level the
            // view contains is accepted.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_GETSubName, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            // Throws when the view has no row for the code; a NULL name comes back as "".
            string Result = dt.Rows[0][0].ToString();
            return Result;
        }

        /// <summary>
        /// Returns the "code -- name" label of one code from V_CreditCombo.
        /// </summary>
        public string CreditDetail_ALLName(string CreditGenNO)
        {
            string Result = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_AllNAME, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);


            // Column 1 is the label; column 0 would be the bare code. A code absent from the view
            // makes Rows[0] throw.
            Result = dt.Rows[0][1].ToString();

            return Result;
        }
        
        /// <summary>
        /// 二级科目
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_Combo_Detail()
        {
            // Level-2 names without codes, ordered by code.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_DETAILCREDIT, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 添加科目主科目名称
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_Combo_Main()
        {
            // Level-1 "code -- name" labels, used when picking the parent of a new code.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_MAINCREDIT, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }

        /// <summary>
        /// 删除之前，检查是否已经使用过
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <returns></returns>
        public bool Credit_VoucherType_EXISTS(Int32 VoucherType)
        {
            // true means no voucher header uses the type; the reader below flips it to false on
            // the first row.
            bool eOrN = true;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_EXISTS_VOUCHERTYPE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherType", SqlDbType.Int);
            cmd.Parameters["@VoucherType"].Value = VoucherType;
            // The reader is left open. The next call on this instance ends it when con is closed.
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                eOrN = false;
            }
            return eOrN;
        }

        /// <summary>
        /// 判断是否此币种已附加了此科目
        /// </summary>
        /// <param name="CurrencyID"></param>
        /// <returns></returns>
        public bool Credit_Currency_EXISTS(Int32 CurrencyID)
        {
            // true means no voucher detail row carries this currency, and false means at least one
            // does.
            bool eOrN = true;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_EXISTS_CURRENCYID, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            SqlDataReader dr = cmd.ExecuteReader();
            // One row is enough; the rest of the result is never read.
            if(dr.Read())
            {
                eOrN = false;
            }
            return eOrN;
        }

        /// <summary>
        /// 删除之前，检查是否已经附加了凭证或期间记录。
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public bool CreditDetail_EXISTS(string CreditGenNO)
        {
            // Stays true only when the code appears in neither the voucher details nor the period
            // table.
            bool eOrN = true;

            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_EXISTS_CreditNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                eOrN = false;
            }

            // Closing here also ends the first reader. Without a reader-sharing option, one
            // connection cannot run a second command while a reader is still open.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd1 = new SqlCommand(SQL_EXISTS_PERIOD, con);
            cmd1.CommandTimeout = 900;
            cmd1.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd1.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader dr1 = cmd1.ExecuteReader();
            // The period check runs even when the first check already set false. The outcome is
            // the same, only one extra query.
            if (dr1.Read())
            {
                eOrN = false;
            }



            return eOrN;

        }
        
        /// <summary>
        /// 列表取名称
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public string CreditDetail_GetName(string CreditGenNO)
        {
            // The result is the name from V_CreditCombo, or "" when the code is missing or the
            // name is NULL.
            string Result = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_GETNAME, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            try
            {
                // Rows[0] on an empty table throws, and the catch turns that into "".
                Result = dt.Rows[0][0].ToString();
            }
            catch
            {
                Result = "";
            }
            return Result;
        }
        
        
         /// <summary>
         /// The result is the raw Balance text of the first row with this code, such as 'J'.
         /// </summary>
         public string CreditDetail_Balance(string CreditGenNO)
        {
            
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_BALANCE, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            // No catch here, so an unknown code throws IndexOutOfRangeException.
            string TT = dt.Rows[0][0].ToString();
            return TT;
        }
        
        /// <summary>
        /// 科目下拉菜单
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_Combo()
        {
            // Code and AcLanguage name from V_CreditCombo, ordered by code.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_COMBO, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 查询科目
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public DataTable CreditDetail_MAIN(string CreditGenNO)
        {
            // Rows with this code across all CreditNO values, without Balance or the CF codes.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT_MAIN, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;

            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 删除时转化为空结构
        /// </summary>
        /// <returns></returns>
        public DataTable CreditDetail_Null()
        {
            // The returned table has the grid columns and zero rows, so a bound grid can be
            // cleared without losing its columns.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DELETE_SELECT_NULL, con);
            SDA.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 查询科目
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public DataTable CreditDetail_Select(string CreditNO, string CreditGenNO)
        {
            // Matches one row by both keys and returns every column.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditNO"].Value = CreditNO;
            SDA.SelectCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 查询科目
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <returns></returns>
        public DataTable CreditDetail_Select_Grid(string CreditNO)
        {
            // One row per code filed under CreditNO, with Balance already turned into 1 for 'J' or
            // 2 otherwise.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter SDA = new SqlDataAdapter();
            SDA.SelectCommand = new SqlCommand(SQL_DETAIL_SELECT_GRID, con);
            SDA.SelectCommand.CommandTimeout = 900;
            SDA.SelectCommand.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            SDA.SelectCommand.Parameters["@CreditNO"].Value = CreditNO;
            DataTable dt = new DataTable();
            SDA.Fill(dt);
            return dt;
        }
        
        /// <summary>
        /// 查询[科目]DataReader，对应于编码方案中科目编码。
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public SqlDataReader CreditDetail_CreditNO(string CreditNO, string CreditGenNO)
        {
            // The reader is returned open on con. The caller must finish with it before calling
            // any other method of this instance, because that call's Close ends the reader.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_DETAIL_SELECT, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }

        /// <summary>
        /// 查询[科目]DataReader，对应于编码方案中科目编码。
        /// </summary>
        /// <param name="CreditGenNO"></param>
        /// <returns></returns>
        public SqlDataReader CreditDetail_CreditNO(string CreditGenNO)
        {
            // This overload matches on CreditGenNO alone, so it can yield rows under several
            // CreditNO values. Its reader has the same lifetime rule as the two-argument version.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_DETAIL_SELECT_MAIN, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }


        /// <summary>
        /// 增加／修改
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <param name="CreditGenNO"></param>
        /// <param name="CreditName1"></param>
        /// <param name="CreditName2"></param>
        /// <param name="CreditName3"></param>
        /// <param name="Balance"></param>
        /// <param name="Currency"></param>
        /// <param name="Effective"></param>
        /// <param name="Model"></param>
        public void CreditDetail_Opertion(string CreditNO,string CreditGenNO,string CreditName1,string CreditName2, string CreditName3,
                                 bool SubAccount,string Balance, bool Currency, bool Effective, int Levelnumber, bool SubItem,int ItemID,bool BS, bool PL, bool MRP, bool SP,
                                 string DebitCFNO,string LenderCFNO,int CreditCodeType,int Model)
        {
            // Insert or update in one method: Model 1 runs the INSERT, and every other value runs
            // the UPDATE keyed on CreditNO and CreditGenNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            // For example, Model 0 or 2 both take the update branch.
            if (Model == 1)
            {
                cmd.CommandText = SQL_DETAIL_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_DETAIL_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            // All nineteen parameters are added in both modes. The UPDATE never references
            // @Levelnumber, so a changed level passed in update mode has no effect.
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditName1", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditName2", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditName3", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@SubAccount", SqlDbType.Bit);
            // Balance is free text. The grid query treats only 'J' as 1 and everything else as 2.
            cmd.Parameters.Add("@Balance", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@Currency", SqlDbType.Bit);
            cmd.Parameters.Add("@Effective", SqlDbType.Bit);
            cmd.Parameters.Add("@Levelnumber", SqlDbType.Int);
            cmd.Parameters.Add("@SubItem", SqlDbType.Bit);
            cmd.Parameters.Add("@ItemID", SqlDbType.Int);
            cmd.Parameters.Add("@BS", SqlDbType.Bit);
            cmd.Parameters.Add("@PL", SqlDbType.Bit);
            cmd.Parameters.Add("@MRP", SqlDbType.Bit);
            cmd.Parameters.Add("@SP", SqlDbType.Bit);
            cmd.Parameters.Add("@DebitCFNO", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@LenderCFNO", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CreditCodeType", SqlDbType.Int);

            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.Parameters["@CreditName1"].Value = CreditName1;
            cmd.Parameters["@CreditName2"].Value = CreditName2;
            cmd.Parameters["@CreditName3"].Value = CreditName3;
            cmd.Parameters["@SubAccount"].Value = SubAccount;
            cmd.Parameters["@Balance"].Value = Balance;
            cmd.Parameters["@Currency"].Value = Currency;
            cmd.Parameters["@Effective"].Value = Effective;
            cmd.Parameters["@Levelnumber"].Value = Levelnumber;
            cmd.Parameters["@SubItem"].Value = SubItem;
            cmd.Parameters["@ItemID"].Value = ItemID;
            cmd.Parameters["@BS"].Value = BS;
            cmd.Parameters["@PL"].Value = PL;
            cmd.Parameters["@MRP"].Value = MRP;
            cmd.Parameters["@SP"].Value = SP;
            // The two CF codes allow 50 characters, while the key codes allow 10.
            cmd.Parameters["@DebitCFNO"].Value = DebitCFNO;
            cmd.Parameters["@LenderCFNO"].Value = LenderCFNO;
            cmd.Parameters["@CreditCodeType"].Value = CreditCodeType;
            // An update whose keys match no row affects zero rows and raises no error. A duplicate
            // insert fails only if the table enforces a key.
            cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// 删除下级科目
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <param name="CreditGenNO"></param>
        public void Credit_DeleteSubCredit(string CreditNO, string CreditGenNO)
        {
            // Deletes just the one row by both keys. Rows filed under that code are left in place;
            // Credit_DELETE also removes those.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_DETAIL_DELETE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 删除科目
        /// </summary>
        /// <param name="CreditNO"></param>
        /// <param name="CreditGenNO"></param>
        public void Credit_DELETE(string CreditNO, string CreditGenNO)
        {
            // Two steps: first the row itself, then the rows filed under its code. The steps are
            // not in one transaction, so if the second throws, the first delete stays done.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_DETAIL_DELETE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.ExecuteNonQuery();
            // cmd.Connection is con, so this closes the shared connection; the Close two lines
            // down then does nothing.
            cmd.Connection.Close();

            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd0 = new SqlCommand();
            cmd0.CommandText = SQL_DETAIL_DELETEALL;
            cmd0.Connection = con;
            cmd0.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            // The deleted row's CreditGenNO is bound to @CreditNO on purpose. Deleting ("P","C")
            // removes the row P/C, then every row whose CreditNO is "C". Rows one level further
            // down, filed under those children's codes, are not touched.
            cmd0.Parameters["@CreditNO"].Value = CreditGenNO;
            // This command has no CommandTimeout set, so it uses the default of 30 seconds rather
            // than 900.
            cmd0.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Removes every row whose CreditNO equals the argument, without checking voucher use. An
        /// unknown value deletes nothing.
        /// </summary>
        public void Credit_DeleteDetail(string CreditNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_DETAIL_DELETEALL;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CreditNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@CreditNO"].Value = CreditNO;
            cmd.ExecuteNonQuery();
        }
    }
}
