/*
 * Reads and writes credit groups: a main row in sysCreditGroup holds a number and three names, and
 * numbered detail rows in sysCreditGroupDTL each give a BeginCredit to EndCredit range. Every
 * method uses the one SqlConnection field. Each closes it, resets its connection string from
 * SQLHelper and reopens it before building its own command, so calls on one instance run one after
 * another. Callers can take fresh keys from the MAX+1 methods and test for existing rows or
 * clashing names. They then insert or update the main row and its detail rows through the Opertion
 * methods, where a Model of 1 means insert. Lookups return DataTables, and the existence checks
 * return 1 or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccModels;

namespace AccDAL
{
    public class DCreditGroup
    {

        /// <summary>
        /// Shared by every method. Each method closes it before setting ConnectionString, because
        /// that property can only be set on a closed connection, and no method here closes it after
        /// its own command runs.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        private string SQL_MAIN_SELECT = "SELECT a.CreditGroupID,a.CreditGroupNO,a.Name1,a.Name2,a.Name3,LineNumber=(+'( '+CAST(b.LineNumber AS NVARCHAR)+' )'),BeginCredit,EndCredit  FROM sysCreditGroup a LEFT JOIN sysCreditGroupDTL b ON a.CreditGroupID=b.CreditGroupID ORDER BY a.CreditGroupNO,b.LineNumber ASC";
        //取一个CreditGroupID编号
        private string SQL_MAIN_CreditGroupID = "SELECT CreditGroupID=ISNULL(MAX(CreditGroupID),0)+1 FROM sysCreditGroup";
        //取一个主编号
        private string SQL_MAIN_CreditGroupNO = "SELECT CreditGroupNO=ISNULL(MAX(CreditGroupNO),0)+1 FROM sysCreditGroup";
        //会总科目插入语句
        private string SQL_MAIN_INSERT = "INSERT INTO sysCreditGroup(CreditGroupID,CreditGroupNO,Name1,Name2,Name3) VALUES(@CreditGroupID,@CreditGroupNO,@Name1,@Name2,@Name3)";
        //会总科目更新语句
        private string SQL_MAIN_UPDATE = "UPDATE sysCreditGroup SET CreditGroupNO=@CreditGroupNO,Name1=@Name1,Name2=@Name2,Name3=@Name3 WHERE CreditGroupID=@CreditGroupID";
        //明细插入语句
        private string SQL_DETAIL_INSERT = "INSERT INTO sysCreditGroupDTL(CreditGroupID,LineNumber,BeginCredit,EndCredit) VALUES(@CreditGroupID,@LineNumber,@BeginCredit,@EndCredit)";
        //明细更新语句
        private string SQL_DETAIL_UPDATE = "UPDATE sysCreditGroupDTL SET BeginCredit=@BeginCredit,EndCredit=@EndCredit WHERE CreditGroupID=@CreditGroupID AND LineNumber=@LineNumber";
        //检查主账是否存在
        private string SQL_MAIN_EXISTS = "SELECT 1 FROM sysCreditGroup WHERE CreditGroupID=@CreditGroupID";
        //检查明细是否存在
        private string SQL_DETAIL_EXISTS = "SELECT 1 FROM sysCreditGroupDTL WHERE CreditGroupID=@CreditGroupID AND LineNumber=@LineNumber";
        //会总科目主账删除
        private string SQL_MAIN_DELETE = "DELETE FROM sysCreditGroup WHERE CreditGroupID=@CreditGroupID";
        //会总科目明细股删除
        private string SQL_DETAIL_DELETE = "DELETE FROM sysCreditGroupDTL WHERE CreditGroupID=@CreditGroupID";
        //选择当前会总科目
        private string SQL_MAIN_CreditGroupID_SELECT = "SELECT * FROM sysCreditGroup WHERE CreditGroupID=@CreditGroupID";
        //选择当前会总科目明细数据
        private string SQL_DETAIL_CreditGroupID_SELECT = "SELECT * FROM sysCreditGroupDTL WHERE CreditGroupID=@CreditGroupID";
        //查询会总科目树型
        private string SQL_MAIN_TREEVIEW = "SELECT CreditGroupID,CreditGroupNO,Name=Name" + SQLHelper.AcLanguage() + " FROM sysCreditGroup ORDER BY CreditGroupID ASC";
        //检查会总科目
        private string SQL_MAIN_NAME_EXISTS = "SELECT 1 FROM sysCreditGroup WHERE CreditGroupNO=@CreditGroupNO OR Name1=@Name1 OR Name2=@Name2 OR Name3=@Name3";
        //检查会总科目科目组合重复
        private string SQL_MAIN_CREDITGENNO_EXISTS = "SELECT dbo.GetDisplayGroup(@BeginCredit1,@EndCredit1,@BeginCredit2,@EndCredit2,@BeginCredit3,@EndCredit3)";


        /// <summary>
        /// Passes three BeginCredit/EndCredit pairs to the database function dbo.GetDisplayGroup
        /// and returns its scalar result as an int. A null result gives 0, and so does any
        /// exception thrown while the query runs, because the catch swallows it.
        /// </summary>
        public int CreditGroup_CREDITGENNO_Exists(
            string BeginCredit1,
            string EndCredit1,
            string BeginCredit2,
            string EndCredit2,
            string BeginCredit3,
            string EndCredit3
            )
        {
            int iResult = 0;
            // Closing first is required because setting ConnectionString throws on an open
            // connection, and the previous call on this instance leaves it open.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_MAIN_CREDITGENNO_EXISTS;
            myCommand.Connection = con;
            // The timeout is in seconds, so a slow query waits up to 15 minutes before failing.
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@BeginCredit1", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@EndCredit1", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@BeginCredit2", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@EndCredit2", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@BeginCredit3", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@EndCredit3", SqlDbType.NVarChar, 50);
            myCommand.Parameters["@BeginCredit1"].Value = BeginCredit1;
            myCommand.Parameters["@EndCredit1"].Value = EndCredit1;
            myCommand.Parameters["@BeginCredit2"].Value = BeginCredit2;
            myCommand.Parameters["@EndCredit2"].Value = EndCredit2;
            myCommand.Parameters["@BeginCredit3"].Value = BeginCredit3;
            myCommand.Parameters["@EndCredit3"].Value = EndCredit3;
            // Only ExecuteScalar is inside the try, so an error while opening the connection above
            // still reaches the caller.
            try
            {
                iResult = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }

        //检查ID和名称在是否存在
        public Int32 CreditGroup_Main_Name_Exists(Int32 CreditGroupNO, String Name1, String Name2, String Name3)
        {
            // Returns 1 when any existing group has the given number, or the same text in any one
            // of the three name columns, and 0 otherwise. When updating group 5, its own row also
            // matches, so the result is 1 even with all-new names.
            int iResult = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_MAIN_NAME_EXISTS;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            // Names are compared column to column. Name1 is checked only against Name1, so text
            // equal to another group's Name2 does not count as a clash.
            myCommand.Parameters.Add("@CreditGroupNO", SqlDbType.Int);
            myCommand.Parameters.Add("@Name1", SqlDbType.NVarChar, 100);
            myCommand.Parameters.Add("@Name2", SqlDbType.NVarChar, 100);
            myCommand.Parameters.Add("@Name3", SqlDbType.NVarChar, 100);
            myCommand.Parameters["@CreditGroupNO"].Value = CreditGroupNO;
            myCommand.Parameters["@Name1"].Value = Name1;
            myCommand.Parameters["@Name2"].Value = Name2;
            myCommand.Parameters["@Name3"].Value = Name3;
            try
            {
                iResult = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }

        //查询TreeVie
        public DataTable CreditGroup_Load_TreeView(Int32 CreditGroupNO)
        {
            // Runs the stored procedure sp_CreditGenNO_Group for one group number and returns
            // whatever rows it produces. There is no try here, so database errors reach the
            // caller.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand("sp_CreditGenNO_Group", con);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CreditGroupNO", SqlDbType.Int);
            myCommand.Parameters["@CreditGroupNO"].Value = CreditGroupNO;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter(myCommand);
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //树形主账查询
        public DataTable CreditGroup_TreeView_SELECT()
        {
            // Returns each group's ID, number and one name column, ordered by ID. The name column
            // was chosen when this object was built, by appending SQLHelper.AcLanguage() to Name,
            // so this instance does not see a later language change.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_MAIN_TREEVIEW, con);
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //按当前会总科目主键查询数据
        public DataTable CreditGroup_Main_SELECT_CreditGroupID(Int32 CreditGroupID)
        {
            // Returns the sysCreditGroup rows with this ID, or an empty table with the columns set
            // when there are none.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_MAIN_CreditGroupID_SELECT, con);
            // The int ID is sent as an nvarchar parameter, and SQL Server converts it to int when
            // comparing it with CreditGroupID.
            myDataAdapter.SelectCommand.Parameters.Add("@CreditGroupID", SqlDbType.NVarChar, 100);
            myDataAdapter.SelectCommand.Parameters["@CreditGroupID"].Value = CreditGroupID;
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //按当前会总科目主键查询明细数据
        public DataTable CreditGroup_Detail_SELECT_CreditGroupID(Int32 CreditGroupID)
        {
            // Returns every column of every detail line for the group, with no ORDER BY, so line
            // order is not guaranteed.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_DETAIL_CreditGroupID_SELECT, con);
            myDataAdapter.SelectCommand.Parameters.Add("@CreditGroupID", SqlDbType.NVarChar, 100);
            myDataAdapter.SelectCommand.Parameters["@CreditGroupID"].Value = CreditGroupID;
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //检查ID是否存在
        public Int32 CreditGroup_Main_EXISTS(Int32 CreditGroupID)
        {
            // Returns 1 if a main row with this ID exists, otherwise 0. An empty result makes
            // ExecuteScalar return null, which Convert.ToInt32 turns into 0, and a query error
            // also gives 0.
            int iResult = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_MAIN_EXISTS, con);
            myCommand.Parameters.Add("@CreditGroupID", SqlDbType.NVarChar, 100);
            myCommand.Parameters["@CreditGroupID"].Value = CreditGroupID;
            myCommand.CommandTimeout=900;
            try
            {
                iResult = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }

        /// <summary>
        /// Despite its name, this overload checks the detail table for one ID and line number. A
        /// result of 1 means SQL_DETAIL_UPDATE would find that line; 0 means only an insert would
        /// add it.
        /// </summary>
        public Int32 CreditGroup_Main_EXISTS(Int32 CreditGroupID,Int32 LineNumber)
        {
            int iResult = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_DETAIL_EXISTS, con);
            myCommand.Parameters.Add("@CreditGroupID", SqlDbType.NVarChar, 100);
            myCommand.Parameters.Add("@LineNumber", SqlDbType.Int);
            myCommand.Parameters["@CreditGroupID"].Value = CreditGroupID;
            myCommand.Parameters["@LineNumber"].Value = LineNumber;
            myCommand.CommandTimeout = 900;
            try
            {
                iResult = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }

        //查询结构
        public DataTable CreditGroup_SELECT()
        {
            // Returns one row per detail line, plus one row for each group without details, built
            // from SQL_MAIN_SELECT.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_MAIN_SELECT, con);
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //取科目号
        public Int32 CreditGroup_CreditGroupID()
        {
            // The next ID is MAX(CreditGroupID)+1: with IDs 1, 2 and 7 it returns 8, and on an
            // empty table ISNULL makes it 1. The value is only read here, not reserved; the row is
            // written later through CreditGroup_Main_Opertion.
            int iResult = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_MAIN_CreditGroupID, con);
            myCommand.CommandTimeout = 900;
            try
            {
                iResult = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }

        //取科目编号
        public Int32 CreditGroup_CreditGroupNO()
        {
            // Uses the same MAX+1 rule on CreditGroupNO, computed separately from the ID. An
            // update through CreditGroup_Main_Opertion can change a group's number, so the ID and
            // number need not match.
            int iResult = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_MAIN_CreditGroupNO, con);
            myCommand.CommandTimeout = 900;
            try
            {
                iResult = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }
        
        //会总科目主账操作(插入.修改)
        public void CreditGroup_Main_Opertion(CreditGroupInfo myCreditGroupInfo, Int32 Model)
        {
            // A Model of 1 inserts a new main row. Any other value, including 0 or 2, updates the
            // row with the matching CreditGroupID, rewriting its number and all three names. An
            // update for a missing ID changes nothing and raises no error.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            if (Model == 1)
            {
                myCommand.CommandText = SQL_MAIN_INSERT;
            }
            else
            {
                myCommand.CommandText = SQL_MAIN_UPDATE;
            }
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            // Both statements take these same five parameters. For an update, @CreditGroupID is
            // used only as the WHERE key.
            myCommand.Parameters.Add("@CreditGroupID", SqlDbType.Int);
            myCommand.Parameters.Add("@CreditGroupNO", SqlDbType.Int);
            myCommand.Parameters.Add("@Name1", SqlDbType.NVarChar, 100);
            myCommand.Parameters.Add("@Name2", SqlDbType.NVarChar, 100);
            myCommand.Parameters.Add("@Name3", SqlDbType.NVarChar, 100);
            myCommand.Parameters["@CreditGroupID"].Value = myCreditGroupInfo.CreditGroupID;
            myCommand.Parameters["@CreditGroupNO"].Value = myCreditGroupInfo.CreditGroupNO;
            myCommand.Parameters["@Name1"].Value = myCreditGroupInfo.Name1;
            myCommand.Parameters["@Name2"].Value = myCreditGroupInfo.Name2;
            myCommand.Parameters["@Name3"].Value = myCreditGroupInfo.Name3;
            myCommand.ExecuteNonQuery();
        }

        //会总科目明细操作(插入.修改)
        public void CreditGroup_Detail_Opertion(CreditGroupInfo myCreditGroupInfo, Int32 Model)
        {
            // A Model of 1 inserts a detail line. Any other value updates only BeginCredit and
            // EndCredit of the line keyed by CreditGroupID and LineNumber, so an update cannot
            // move a line to another number or group.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            if (Model == 1)
            {
                myCommand.CommandText = SQL_DETAIL_INSERT;
            }
            else
            {
                myCommand.CommandText = SQL_DETAIL_UPDATE;
            }
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CreditGroupID", SqlDbType.Int);
            myCommand.Parameters.Add("@LineNumber", SqlDbType.Int);
            // The range bounds are stored as nvarchar(50) text, not as numbers.
            myCommand.Parameters.Add("@BeginCredit", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@EndCredit", SqlDbType.NVarChar, 50);
            myCommand.Parameters["@CreditGroupID"].Value = myCreditGroupInfo.CreditGroupID;
            myCommand.Parameters["@LineNumber"].Value = myCreditGroupInfo.LineNumber;
            myCommand.Parameters["@BeginCredit"].Value = myCreditGroupInfo.BeginCredit;
            myCommand.Parameters["@EndCredit"].Value = myCreditGroupInfo.EndCredit;
            myCommand.ExecuteNonQuery();
        }
        
        //会总科目主帐删除
        public void CreditGroup_Main_Delete(Int32 CreditGroupID)
        {
            // Removes only the main row. Detail lines are removed through
            // CreditGroup_Detail_Delete, and the two calls share no transaction.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_MAIN_DELETE;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CreditGroupID", SqlDbType.Int);
            myCommand.Parameters["@CreditGroupID"].Value = CreditGroupID;
            myCommand.ExecuteNonQuery(); 
        }

        //会总科目明细删除
        public void CreditGroup_Detail_Delete(Int32 CreditGroupID)
        {
            // Removes every detail line of the group in one statement. An ID with no lines deletes
            // nothing and raises no error.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_DETAIL_DELETE;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CreditGroupID", SqlDbType.Int);
            myCommand.Parameters["@CreditGroupID"].Value = CreditGroupID;
            myCommand.ExecuteNonQuery(); 
        }
    }
}
