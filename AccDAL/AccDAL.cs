/*
 * Data-access classes that run fixed, parameterized SQL against the accounting database. DBalance
 * maintains balance headers in FBalanceMain and their rows in FBalanceDetail, and DUser maintains
 * sysUser accounts and seeds their sysRights rows. Each instance keeps one SqlConnection in con,
 * and every method except Balance_MAIN_EXITS closes it, reloads the connection string from
 * SQLHelper and reopens it before running its command. So calls on one instance run one at a time,
 * and each call ends whatever an earlier call left open on con. Every command waits up to 900
 * seconds.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccDAL
{
    //科目平衡
    public class DBalance
    {
        #region 语句

        //科目平衡
        private string SQL_BALANCE_MAIN = "SELECT BalanceID,Name" + SQLHelper.AcLanguage() + " FROM FBalanceMain ORDER BY BalanceID";
        /// <summary>
        /// The 1=2 condition matches no row, so the query returns an empty table that still carries
        /// the FBalanceDetail column schema, for callers to fill with new rows.
        /// </summary>
        private string SQL_BALANCE_NULL = "SELECT BalanceType,CreditGenNO,BalanceSumType,IncomeType,BalanceID FROM FBalanceDetail WHERE 1=2";
        /// <summary>
        /// MAX over an empty table returns one row holding NULL rather than no row;
        /// Balance_GetBalanceID relies on that.
        /// </summary>
        private string SQ_BALANCE_GETID = "SELECT MAX(BalanceID) AS BalanceID FROM FBalanceMain";
        private string SQL_BALANCE_EXISTS = "SELECT BalanceID,Name1,Name2,Name3 FROM FBalanceMain WHERE BalanceID=@BalanceID";
        private string SQL_BALANCEMAIN_INSERT = "INSERT INTO FBalanceMain(BalanceID,Name1,Name2,Name3) VALUES(@BalanceID,@Name1,@Name2,@Name3)";
        private string SQL_BALANCEMAIN_UPDATE = "UPDATE FBalanceMain SET Name1=@Name1,Name2=@Name2,Name3=@Name3 WHERE BalanceID=@BalanceID";
        private string SQL_BALANCEMAIN_DELETE = "DELETE FROM FBalanceMain WHERE BalanceID=@BalanceID";
        private string SQL_BALANCEDETAIL_SELECT = "SELECT BalanceType,CreditGenNO,BalanceSumType,IncomeType,BalanceID FROM FBalanceDetail WHERE BalanceID=@BalanceID";
        private string SQL_BALANCEDETAIL_INSERT = "INSERT INTO FBalanceDetail(BalanceID,BalanceType,CreditGenNO,BalanceSumType,IncomeType) VALUES(@BalanceID,@BalanceType,@CreditGenNO,@BalanceSumType,@IncomeType)";
        private string SQL_BALANCEDETAIL_DELETE = "DELETE FROM FBalanceDetail WHERE BalanceID=@BalanceID";
        private string SQL_BALANCEDETAIL_DELETEONE = "DELETE FROM FBalanceDetail WHERE BalanceID=@BalanceID AND BalanceType=@BalanceType AND CreditGenNO=@CreditGenNO";
        private string SQL_BALANCETYPE_EXISTS = "SELECT BalanceID FROM FBalanceDetail WHERE BalanceType=@BalanceType";
        #endregion
        /// <summary>
        /// Shared by every DBalance method except Balance_MAIN_EXITS; reopening it inside a method
        /// closes it first, which also ends any reader still open on it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        //平衡是否重复
        public bool Balance_EXISTS(int BalanceType)
        {
            // Returns true when no detail row uses this BalanceType and false when at least one
            // does, so true means the type is still free.
            bool b = true;
            // ConnectionString may only be set on a closed connection; Close on an already closed
            // connection does nothing, so this line is harmless on the first call.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_BALANCETYPE_EXISTS, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BalanceType", SqlDbType.Int);
            cmd.Parameters["@BalanceType"].Value = BalanceType;
            SqlDataReader rdr = cmd.ExecuteReader();
            // Only the first row is checked; any row at all marks the type as taken.
            if (rdr.Read())
            {
                b = false;
            }
            return b;
        }
        /// <summary>
        /// Uses its own connection instead of con, so the returned reader stays valid across later
        /// calls on this object. The caller must close the reader to close that connection.
        /// </summary>
        public SqlDataReader Balance_MAIN_EXITS(int BalanceID)
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = SQLHelper.connectionString();
            conn.Open();
            SqlCommand cmd = new SqlCommand(SQL_BALANCE_EXISTS, conn);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BalanceID", SqlDbType.Int);
            cmd.Parameters["@BalanceID"].Value = BalanceID;
            // CommandBehavior.CloseConnection ties conn's lifetime to the reader: closing the
            // reader closes conn.
            SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return rdr;
        }
        /// <summary>
        /// Returns every detail row for one balance, or an empty table with the same columns when
        /// there are none.
        /// </summary>
        public DataTable Balance_Detail_Select(int BalanceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter ad = new SqlDataAdapter();
            ad.SelectCommand = new SqlCommand(SQL_BALANCEDETAIL_SELECT, con);
            ad.SelectCommand.CommandTimeout = 900;
            ad.SelectCommand.Parameters.Add("@BalanceID", SqlDbType.Int);
            ad.SelectCommand.Parameters["@BalanceID"].Value = BalanceID;
            DataTable dt = new DataTable();
            // Fill loads all rows into memory, so the table stays usable after con is closed by
            // the next call.
            ad.Fill(dt);
            return dt;
        }
        //删除单条科目平衡信息
        public void Balance_Detail_DeleteOne(int BalanceID, int BalanceType, string CreditGenNO)
        {
            // A row is removed only when BalanceID, BalanceType and CreditGenNO all match; no
            // match deletes nothing and raises no error.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_BALANCEDETAIL_DELETEONE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BalanceID", SqlDbType.Int);
            cmd.Parameters.Add("@BalanceType", SqlDbType.Int);
            // The parameter is declared as 20 characters, so a longer CreditGenNO string is cut to
            // its first 20 characters before the comparison.
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@BalanceID"].Value = BalanceID;
            cmd.Parameters["@BalanceType"].Value = BalanceType;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes only the header row. Detail rows are removed separately by
        /// Balance_Detail_Delete, and the two calls run as independent statements with no shared
        /// transaction.
        /// </summary>
        public void Balance_Main_Delete(int BalanceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_BALANCEMAIN_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BalanceID", SqlDbType.Int);
            cmd.Parameters["@BalanceID"].Value = BalanceID;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Removes all detail rows of one balance. This lets callers clear the rows and insert the
        /// edited set again.
        /// </summary>
        public void Balance_Detail_Delete(int BalanceID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_BALANCEDETAIL_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BalanceID", SqlDbType.Int);
            cmd.Parameters["@BalanceID"].Value = BalanceID;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Adds one detail row per call. Callers saving a whole table call it once per row, usually
        /// after Balance_Detail_Delete has cleared the old rows.
        /// </summary>
        public void Balance_Detail_Insert(int BalanceID, int BalanceType, string CreditGenNO, int BalanceSumType, int IncomeType)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_BALANCEDETAIL_INSERT;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BalanceID", SqlDbType.Int);
            cmd.Parameters.Add("@BalanceType", SqlDbType.Int);
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@BalanceSumType", SqlDbType.Int);
            cmd.Parameters.Add("@IncomeType", SqlDbType.Int);
            cmd.Parameters["@BalanceID"].Value = BalanceID;
            cmd.Parameters["@BalanceType"].Value = BalanceType;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.Parameters["@BalanceSumType"].Value = BalanceSumType;
            cmd.Parameters["@IncomeType"].Value = IncomeType;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Model 1 inserts a new header with the given BalanceID; any other value updates the names
        /// of the existing header with that ID.
        /// </summary>
        public void Balance_Main_Operation(int BalanceID, string Name1, string Name2, string Name3,int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            // For example, Model 1 with BalanceID 5 inserts row 5, while Model 2 with BalanceID 5
            // rewrites Name1 to Name3 of row 5 and changes nothing if no such row exists.
            if (Model == 1)
            {
                cmd.CommandText = SQL_BALANCEMAIN_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_BALANCEMAIN_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BalanceID", SqlDbType.Int);
            cmd.Parameters.Add("@Name1", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Name2", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Name3", SqlDbType.NVarChar, 50);
            cmd.Parameters["@BalanceID"].Value = BalanceID;
            cmd.Parameters["@Name1"].Value = Name1;
            cmd.Parameters["@Name2"].Value = Name2;
            cmd.Parameters["@Name3"].Value = Name3;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Lists every header ordered by BalanceID. The name column read is "Name" plus the suffix
        /// SQLHelper.AcLanguage() returned when this instance was constructed.
        /// </summary>
        public DataTable Balance_ListView()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter ad = new SqlDataAdapter();
            ad.SelectCommand = new SqlCommand(SQL_BALANCE_MAIN, con);
            ad.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            ad.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Returns the empty-schema table built by SQL_BALANCE_NULL.
        /// </summary>
        public DataTable Balance_SelectNull()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter ad = new SqlDataAdapter();
            ad.SelectCommand = new SqlCommand(SQL_BALANCE_NULL, con);
            ad.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            ad.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Returns the next header ID as MAX(BalanceID) plus one. The value is only read, not
        /// reserved, so it is worked out before the insert that uses it.
        /// </summary>
        public int Balance_GetBalanceID()
        {
            int n = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQ_BALANCE_GETID, con);
            cmd.CommandTimeout = 900;
            SqlDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                // A NULL from MAX becomes an empty string through ToString, so n stays 0 and the
                // method returns 1 for an empty table; with a highest ID of 7 it returns 8.
                if (!(string.IsNullOrEmpty(rdr[0].ToString())))
                {
                    n = Convert.ToInt32(rdr[0]);
                }
            }
            con.Close();
            cmd.Connection.Close();
            return n += 1;
        }
    }
    //用户设置
    public class DUser
    {
        /// <summary>
        /// The queries below read sysUser by UserNO, and the existence checks return 1 for a found
        /// row.
        /// </summary>
        private string SQL_USER_SELECT = "SELECT * FROM sysUser ORDER BY UserNO ASC";
        private string SQL_USER_USERNO = "SELECT * FROM sysUser WHERE UserNO=@UserNO";
        private string SQL_USER_PASSWORD = "SELECT * FROM sysUser WHERE UserNO=@UserNO AND UserPwd=@UserPwd";
        private string SQL_USER_INSERT = "INSERT INTO sysUser(UserNO,UserName,UserPwd,CompanyID,DepartmentID) VALUES(@UserNO,@UserName,@UserPwd,@CompanyID,@DepartmentID)";
        private string SQL_USER_EDIT = "UPDATE sysUser SET UserName=@UserName,UserPwd=@UserPwd,CompanyID=@CompanyID,DepartmentID=@DepartmentID WHERE UserNO=@UserNO";
        private string SQL_USER_DELETE = "DELETE FROM sysUser WHERE UserNO=@UserNO";
        /// <summary>
        /// Copies every row of sysSubMenuItem into sysRights for one user, each with isCheck set to
        /// 0, so a new user starts with an entry per menu item and none checked.
        /// </summary>
        private string SQL_USER_RIGHT = "INSERT INTO sysRights(UserNO,MenuItem,SubMenuItem,isCheck) SELECT @UserNO,MenuItem,SubMenuItem,0 FROM sysSubMenuItem";
        private string SQL_USER_DEPARTMENTID = "SELECT DepartmentID FROM sysUser WHERE UserNO=@UserNO";
        private string SQL_USER_EXISTS = "SELECT 1 FROM sysUser WHERE UserNO=@UserNO";
        private string SQL_USER_DEPARTMENT_EXISTS = "SELECT 1 FROM sysUser WHERE DepartmentID=@DepartmentID";
        /// <summary>
        /// Calls the database function dbo.GetDisplayUser with the user name and reads its single
        /// scalar result.
        /// </summary>
        private string SQL_USER_ALL_EXISTS = "SELECT dbo.GetDisplayUser(@UserName)";

        /// <summary>
        /// Shared by every DUser method, so a reader returned by User_UserPwd or User_UserNO is
        /// closed by the next call on the same instance and must be consumed first.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        /// <summary>
        /// Returns the function result as an int, or 0 when the call fails or the result cannot be
        /// converted.
        /// </summary>
        public int User_ALL_EXISTS(string UserName)
        {
            int n = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_USER_ALL_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserName", SqlDbType.NVarChar, 50);
            cmd.Parameters["@UserName"].Value = UserName;
            try
            {
                // Convert.ToInt32 turns a null scalar into 0 but throws on DBNull; the catch maps
                // that case and any database error to 0.
                n = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                n = 0;
            }
            return n;
        }
        /// <summary>
        /// Returns 1 when at least one user belongs to the department and 0 otherwise.
        /// </summary>
        public int User_Department_EXISTS(int DepartmentID)
        {
            int n = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_USER_DEPARTMENT_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@DepartmentID", SqlDbType.Int);
            cmd.Parameters["@DepartmentID"].Value = DepartmentID;
            try
            {
                // With no matching row ExecuteScalar returns null, which Convert.ToInt32 turns
                // into 0; with a match SELECT 1 gives 1.
                n = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                n = 0;
            }
            return n;
        }
        /// <summary>
        /// Returns 1 when the user number exists and 0 when it does not, or when the query fails.
        /// </summary>
        public int User_UserNO_EXISTS(string UserNO)
        {
            int n = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_USER_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@UserNO"].Value = UserNO;      
            try
            {
                n = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                n = 0;
            }
            return n;
        }
        /// <summary>
        /// Returns the user's DepartmentID, or 0 when the user is missing or the column is NULL.
        /// </summary>
        public int User_DepartmentID(string UserNO)
        {
            int n = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_USER_DEPARTMENTID, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar ,20);
            cmd.Parameters["@UserNO"].Value = UserNO;
            SqlDataReader rdr = cmd.ExecuteReader();
            // The loop keeps the last non-empty value read, so if several rows match, the last
            // row's DepartmentID is returned.
            while (rdr.Read())
            {
                if (!(string.IsNullOrEmpty(rdr[0].ToString())))
                {
                    n = Convert.ToInt32(rdr[0]);         
                }
            }
            con.Close();
            cmd.Connection.Close();
            return n;
        }
        /// <summary>
        /// Each call adds a full new set of rights rows for the user, so calling it twice for one
        /// user doubles the rows.
        /// </summary>
        public void User_Insert_Right(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_USER_RIGHT, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@UserNO"].Value = UserNO;
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Loads every sysUser row and column ordered by UserNO.
        /// </summary>
        public DataTable User_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter ad = new SqlDataAdapter();
            ad.SelectCommand = new SqlCommand(SQL_USER_SELECT, con);
            ad.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();
            ad.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Returns a reader that holds a row only when UserNO and UserPwd both match a stored row.
        /// Reading it is the login check, and it must finish before the next call on this instance.
        /// </summary>
        public SqlDataReader User_UserPwd(string UserNO,string UserPwd)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_USER_PASSWORD, con);
            cmd.CommandTimeout = 900;
            // UserNO is declared as 10 characters and UserPwd as 20, so longer inputs are cut
            // before the comparison.
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@UserPwd", SqlDbType.NVarChar, 20);
            cmd.Parameters["@UserNO"].Value = UserNO;
            cmd.Parameters["@UserPwd"].Value = UserPwd;
            SqlDataReader rdr = cmd.ExecuteReader();
            return rdr;
        }
        /// <summary>
        /// Returns a reader over the user's full row; it is empty when UserNO is unknown.
        /// </summary>
        public SqlDataReader User_UserNO(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_USER_USERNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@UserNO"].Value = UserNO;
            SqlDataReader rdr = cmd.ExecuteReader();
            return rdr;
        }
        /// <summary>
        /// Model 1 inserts the user; any other value updates the row whose UserNO matches. Rights
        /// rows are not created here, so User_Insert_Right is called separately after an insert.
        /// </summary>
        public void User_Opertion(string UserNO, string UserName, string UserPwd,int CompanyID,int DepartmentID, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            if (Model == 1)
            {
                cmd.CommandText = SQL_USER_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_USER_EDIT;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 10);
            cmd.Parameters.Add("@UserName", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@UserPwd", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@CompanyID", SqlDbType.Int);
            cmd.Parameters.Add("@DepartmentID", SqlDbType.Int);
            cmd.Parameters["@UserNO"].Value = UserNO;
            cmd.Parameters["@UserName"].Value = UserName;
            cmd.Parameters["@UserPwd"].Value = UserPwd;
            cmd.Parameters["@CompanyID"].Value = CompanyID;
            cmd.Parameters["@DepartmentID"].Value = DepartmentID;        
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes only the sysUser row; rights rows for this UserNO are not touched by this
        /// statement.
        /// </summary>
        public void User_Delete(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_USER_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 10);
            cmd.Parameters["@UserNO"].Value = UserNO;
            cmd.ExecuteNonQuery();
        }
      
    }
}
