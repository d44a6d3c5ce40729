/*
 * Reads and changes per-user menu permissions in sysRights, writes and queries sysLog, and turns
 * toolbar buttons on or off from those permissions. Every database method uses the one
 * SqlConnection field con. Each call closes it, reloads the connection string from SQLHelper and
 * reopens it, so calls on one instance run one at a time and each call ends whatever the previous
 * one left open. Right_All, Right_Cancel, Right_UserNO_Delete and Right_Update close con when they
 * finish; Log_Operation and the queries leave it open. Load_Right runs one query through
 * Get_Rights, then settles each button through Load_Right_Exists against that table in memory.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AccDAL
{
    public class DRights
    {
        #region SQL
        private string SQL_RIGHTS_USERNO = "SELECT * FROM sysRights WHERE UserNO=@UserNO";
        /// <summary>
        /// SQLHelper.AcLanguage() is added to the end of a column name, so the sysSubMenuItem
        /// column read is SubMenuName plus that suffix. It is aliased back to SubMenuName so
        /// callers see one column name whatever the suffix is. Field initializers run once per
        /// instance, so the suffix is fixed when the DRights object is built.
        /// </summary>
        private string SQL_RIGHTS_RIGHTS = "SELECT a.SubMenuItem,SubMenuName=b.SubMenuName" + SQLHelper.AcLanguage() + ",a.isCheck FROM sysRights a LEFT JOIN sysSubMenuItem b ON a.MenuItem=b.MenuItem AND a.SubMenuItem=b.SubMenuItem WHERE a.UserNO=@UserNO AND a.MenuItem=@MenuItem";
        /// <summary>
        /// The row with SubMenuItem 0 stands for the top-level menu itself; Right_MenuItem reads
        /// only that row.
        /// </summary>
        private string SQL_RIGHTS_MenuItem = "SELECT isCheck FROM sysRights WHERE UserNO=@UserNO AND MenuItem=@MenuItem AND SubMenuItem=0";
        private string SQL_RIGHTS_SubMenuItem = "SELECT isCheck FROM sysRights WHERE UserNO=@UserNO AND MenuItem=@MenuItem AND SubMenuItem=@SubMenuItem";
        private string SQL_RIGHTS_ALL = "UPDATE sysRights SET isCheck=1 WHERE UserNO=@UserNO";
        private string SQL_RIGHTS_CANCEL = "UPDATE sysRights SET isCheck=0 WHERE UserNO=@UserNO";
        private string SQL_RIGHTS_DELETE = "DELETE FROM sysRights WHERE UserNO=@UserNO";
        private string SQL_RIGHTS_UPDATE = "UPDATE sysRights SET isCheck=@isCheck WHERE UserNO=@UserNO AND MenuItem=@MenuItem AND SubMenuItem=@SubMenuItem";
        private string SQL_Log_Operation = "INSERT INTO sysLog(OperateDate,UserName,MenuItem,SubMenuItem,ComputerName) VALUES(@OperateDate,@UserName,@MenuItem,@SubMenuItem,@ComputerName)";
        private string SQL_RIGHTS_RIGHTS_ALL = "SELECT a.MenuItem,a.SubMenuItem,SubMenuName=b.SubMenuName" + SQLHelper.AcLanguage() + ",a.isCheck FROM sysRights a LEFT JOIN sysSubMenuItem b ON a.MenuItem=b.MenuItem AND a.SubMenuItem=b.SubMenuItem WHERE a.UserNO=@UserNO";
        private string SQL_Log_Insert = "INSERT INTO sysLog(OperateDate,UserName,MenuItem,SubMenuItem,ComputerName) VALUES(@OperateDate,@UserName,@MenuItem,@SubMenuItem,@ComputerName)";
        /// <summary>
        /// sysLog.UserName is matched against sysUser.UserNO, so the log stores a user number and
        /// the readable name comes from sysUser. The LEFT JOINs keep log rows whose user or menu
        /// has no match, with null names in those columns.
        /// </summary>
        private string SQL_Log_SELECT = "SELECT a.OperateDate,b.UserName,MenuName=c.MenuName" + SQLHelper.AcLanguage() + ",SubMenuName=d.SubMenuName" + SQLHelper.AcLanguage() + ",a.ComputerName FROM sysLog a LEFT JOIN sysUser b ON a.UserName=b.UserNO LEFT JOIN sysMenuItem c ON a.MenuItem=c.MenuItem LEFT JOIN sysSubMenuItem d ON a.MenuItem=d.MenuItem AND a.SubMenuItem=d.SubMenuItem WHERE a.UserName=@UserName AND OperateDate BETWEEN @BeginDate AND @EndDate";
        #endregion

        /// <summary>
        /// One connection is shared by every method of this instance, so an open reader or a
        /// pending result is cut off by the next call.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// Static, so one value is shared by all DRights instances; it is read and written only
        /// through myrightsinfo.
        /// </summary>
        private static AccModels.RightsInfo myRightsInfo;

        #region Log_Select
        /// <summary>
        /// Log查询
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public DataTable Rights_Log_Select(string UserName, DateTime BeginDate, DateTime EndDate)
        {
            // Close comes first because ConnectionString can only be set on a closed connection;
            // on an already closed connection Close does nothing.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_Log_SELECT, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@UserName", SqlDbType.NVarChar, 50);
            adapter.SelectCommand.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters.Add("@EndDate", SqlDbType.DateTime);
            adapter.SelectCommand.Parameters["@UserName"].Value = UserName;
            adapter.SelectCommand.Parameters["@BeginDate"].Value = BeginDate;
            // BETWEEN includes both ends, so a log row stamped exactly at EndDate is returned,
            // while an EndDate at midnight leaves out anything later that day.
            adapter.SelectCommand.Parameters["@EndDate"].Value = EndDate;
            DataTable dt = new DataTable();
            // Fill keeps a connection open if it was open before the call, so con is still open
            // when this returns.
            adapter.Fill(dt);
            return dt;
        }
        #endregion

        #region Right_Select
        /// <summary>
        /// 权限查询
        /// </summary>
        /// <param name="UserNO"></param>
        /// <returns></returns>
        public DataTable Rights_Select(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter adapter = new SqlDataAdapter();
            // Returns every column of every sysRights row for the user, across all menus.
            adapter.SelectCommand = new SqlCommand(SQL_RIGHTS_USERNO, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            adapter.SelectCommand.Parameters["@UserNO"].Value = UserNO;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        #endregion

        #region Rights_Select_Right_All
        /// <summary>
        /// 权限查询 所有菜单和二级菜单权限
        /// </summary>
        /// <param name="UserNO"></param>
        /// <returns></returns>
        public DataTable Rights_Select_Right_All(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter adapter = new SqlDataAdapter();
            // One row per sysRights entry of the user, with MenuItem, SubMenuItem, SubMenuName and
            // isCheck. Entries with no matching sysSubMenuItem row, such as SubMenuItem 0 ones if
            // none exists, get a null SubMenuName.
            adapter.SelectCommand = new SqlCommand(SQL_RIGHTS_RIGHTS_ALL, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            adapter.SelectCommand.Parameters["@UserNO"].Value = UserNO;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        #endregion

        #region Log_Operation
        /// <summary>
        /// 记录操作
        /// </summary>
        /// <param name="OperateDate"></param>
        /// <param name="UserName"></param>
        /// <param name="MenuItem"></param>
        /// <param name="SubMenuItem"></param>
        /// <param name="ComputerName"></param>
        public void Log_Operation(DateTime OperateDate, string UserName, int MenuItem, int SubMenuItem, string ComputerName)
        {
            // Writes one sysLog row per call and leaves con open afterwards.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_Log_Operation;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@OperateDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@UserName", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@MenuItem", SqlDbType.Int);
            cmd.Parameters.Add("@SubMenuItem", SqlDbType.Int);
            cmd.Parameters.Add("@ComputerName", SqlDbType.NVarChar, 50);
            cmd.Parameters["@OperateDate"].Value = OperateDate;
            cmd.Parameters["@UserName"].Value = UserName;
            cmd.Parameters["@MenuItem"].Value = MenuItem;
            cmd.Parameters["@SubMenuItem"].Value = SubMenuItem;
            cmd.Parameters["@ComputerName"].Value = ComputerName;
            // The affected-row count is not checked; a database error surfaces as an exception to
            // the caller.
            cmd.ExecuteNonQuery();
        }
        #endregion

        #region Right_MenuItem
        /// <summary>
        /// 菜单权限验证
        /// </summary>
        /// <param name="UserNO"></param>
        /// <param name="MenuItem"></param>
        /// <returns></returns>
        public bool Right_MenuItem(string UserNO, int MenuItem)
        {
            bool bResult = false;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_RIGHTS_MenuItem, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.
                Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            adapter.SelectCommand.
                Parameters.Add("@MenuItem", SqlDbType.Int, 20);
            adapter.SelectCommand.
                Parameters["@UserNO"].Value = UserNO;
            adapter.SelectCommand.
                Parameters["@MenuItem"].Value = MenuItem;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            // The try covers only reading the value; failures while opening the connection or
            // filling the table are outside it and reach the caller.
            try
            {
                // No row for the user and menu means the menu is denied.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only the first row counts. A null isCheck makes Convert.ToBoolean throw on
                    // DBNull, and the catch turns that into false.
                    bResult = Convert.ToBoolean(dt.Rows[0]["isCheck"]);
                }
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }
        #endregion

        #region Right_SubMenuItem
        /// <summary>
        /// 二级菜单权限验证
        /// </summary>
        /// <param name="UserNO"></param>
        /// <param name="MenuItem"></param>
        /// <param name="SubMenuItem"></param>
        /// <returns></returns>

        public bool Right_SubMenuItem(string UserNO, int MenuItem, int SubMenuItem, Form p_Form)
        {
            bool bResult = false;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_RIGHTS_SubMenuItem, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.
                Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            adapter.SelectCommand.
                Parameters.Add("@MenuItem", SqlDbType.Int, 20);
            adapter.SelectCommand.
                Parameters.Add("@SubMenuItem", SqlDbType.Int, 20);
            adapter.SelectCommand.
                Parameters["@UserNO"].Value = UserNO;
            adapter.SelectCommand.
                Parameters["@MenuItem"].Value = MenuItem;
            adapter.SelectCommand.
                Parameters["@SubMenuItem"].Value = SubMenuItem;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            try
            {
                // Same rule as Right_MenuItem: no row, or a null isCheck, gives false.
                if (dt != null && dt.Rows.Count > 0)
                {
                    bResult = Convert.ToBoolean(dt.Rows[0]["isCheck"]);
                }
            }
            catch
            {
                bResult = false;
            }
            // The warning appears only on denial, as a modal box owned by p_Form, so the method
            // returns only after the user closes it.
            if (!bResult)
            {
                MessageBox.Show(p_Form, Properties.Resources.RIGHTS, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return bResult;
        }
        #endregion

        #region Right_All
        /// <summary>
        /// 权限全选
        /// </summary>
        /// <param name="UserNO"></param>
        public void Right_All(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_RIGHTS_ALL;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@UserNO"].Value = UserNO;
            // Sets every sysRights row of the user, the menu-level SubMenuItem 0 rows included. It
            // creates no rows, so a user without rows stays without rights.
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
            con.Close();
        }
        #endregion

        #region Right_UserNO_Delete
        /// <summary>
        /// 权限按UserNO删除
        /// </summary>
        /// <param name="UserNO"></param>
        public void Right_UserNO_Delete(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_RIGHTS_DELETE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@UserNO"].Value = UserNO;
            // Removes every row of the user, after which Right_MenuItem and Right_SubMenuItem
            // return false for that user until rows are added again.
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
            con.Close();
        }
        #endregion

        #region Right_Cancel
        /// <summary>
        /// 权限取消
        /// </summary>
        /// <param name="UserNO"></param>
        public void Right_Cancel(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_RIGHTS_CANCEL;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@UserNO"].Value = UserNO;
            // Clears every flag of the user, menu-level rows included, but keeps the rows, so
            // Right_Update can switch them back on one by one.
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
            con.Close();
        }
        #endregion

        #region Right_Update
        /// <summary>
        /// 权限更新
        /// </summary>
        /// <param name="UserNO"></param>
        /// <param name="isCheck"></param>
        /// <param name="MenuItem"></param>
        /// <param name="SubMenuItem"></param>
        public void Right_Update(string UserNO, bool isCheck, int MenuItem, int SubMenuItem)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_RIGHTS_UPDATE;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@isCheck", SqlDbType.Bit);
            cmd.Parameters.Add("@MenuItem", SqlDbType.Int);
            cmd.Parameters.Add("@SubMenuItem", SqlDbType.Int);
            cmd.Parameters["@UserNO"].Value = UserNO;
            cmd.Parameters["@isCheck"].Value = isCheck;
            cmd.Parameters["@MenuItem"].Value = MenuItem;
            cmd.Parameters["@SubMenuItem"].Value = SubMenuItem;
            // Only updates. If no row matches the user, menu and sub-menu, nothing changes and no
            // row is created; the caller gets no sign of that.
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
            con.Close();
        }
        #endregion

        #region Rights_User
        /// <summary>
        /// 权限查询UserNO
        /// </summary>
        /// <param name="UserNO"></param>
        /// <returns></returns>
        public SqlDataReader Rights_UserNo(string UserNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_RIGHTS_USERNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar, 20);
            cmd.Parameters["@UserNO"].Value = UserNO;
            // The reader is returned while still open on con. The caller must finish with it
            // before making any other call on this instance, since that call closes con.
            SqlDataReader read = cmd.ExecuteReader();
            return read;
        }
        #endregion

        #region Rights_Reader
        /// <summary>
        /// 细节权限查询
        /// </summary>
        public SqlDataReader Rights_Reader(string UserNO, int MenuItem)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            // Same query as Get_Rights, returning SubMenuItem, SubMenuName and isCheck for one
            // menu of the user.
            SqlCommand cmd = new SqlCommand(SQL_RIGHTS_RIGHTS, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@UserNO", SqlDbType.NVarChar);
            cmd.Parameters.Add("@MenuItem", SqlDbType.NVarChar);
            cmd.Parameters["@UserNO"].Value = UserNO;
            cmd.Parameters["@MenuItem"].Value = MenuItem;
            SqlDataReader read = cmd.ExecuteReader();
            return read;
        }
        #endregion

        #region Get_Rights
        /// <summary>
        /// Gives one menu's rights as a DataTable with columns SubMenuItem, SubMenuName and
        /// isCheck, one row per sysRights row of the user for that menu.
        /// </summary>
        public DataTable Get_Rights(string UserNO, int MenuItem)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter.SelectCommand = new SqlCommand(SQL_RIGHTS_RIGHTS, con);
            adapter.SelectCommand.CommandTimeout = 900;
            adapter.SelectCommand.Parameters.Add("@UserNO", SqlDbType.NVarChar, 50);
            adapter.SelectCommand.Parameters.Add("@MenuItem", SqlDbType.Int, 20);
            adapter.SelectCommand.Parameters["@UserNO"].Value = UserNO;
            adapter.SelectCommand.Parameters["@MenuItem"].Value = MenuItem;
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
        #endregion

        //权限方法
        public static void SetProperty(int MenuItem, string UserNO)
        {
        }
        #region 定义属性
        /// <summary>
        /// The static field behind this is shared by every caller in the process, so a value set
        /// here is seen everywhere.
        /// </summary>
        public static AccModels.RightsInfo myrightsinfo
        {
            get { return myRightsInfo; }
            set { myRightsInfo = value; }
        }
        #endregion

        #region 通用权限方法
        /// <summary>
        /// 载入权限窗口
        /// </summary>
        /// <param name="ToolStrip1"></param>
        /// <param name="UserNO"></param>
        /// <param name="MenuItem"></param>
        public void Load_Right(ToolStrip ToolStrip1,string UserNO, int MenuItem)
        {
            int _MenuItem = MenuItem;
            // Fetched once so that each button is decided from memory instead of by a query per
            // button.
            DataTable dt = Get_Rights(UserNO, _MenuItem);
            // foreach casts every item to ToolStripButton, so a separator or any other item type
            // in the strip throws InvalidCastException.
            foreach (ToolStripButton Button in ToolStrip1.Items)
            {
                // Tag holds the sub-menu number. A null Tag gives 0, and a non-numeric string Tag
                // throws FormatException.
                int _SubMenuItem = Convert.ToInt32(Button.Tag);
                if (Load_Right_Exists(UserNO, _MenuItem, _SubMenuItem, dt))
                {
                    Button.Enabled = true;
                }
                else
                {
                    Button.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 按钮权限
        /// </summary>
        /// <param name="UserNO"></param>
        /// <param name="_MenuItem"></param>
        /// <param name="_SubMenuItem"></param>
        /// <returns></returns>
        public bool Load_Right_Exists(string UserNO, int _MenuItem, int _SubMenuItem,DataTable dt)
        {
            bool allowed = false;
            try 
            {
                // The filter is built as text, so a single quote in UserNO is doubled: a'b becomes
                // 'a''b'. A null UserNO is matched as an empty string. Example: user u1, menu 3,
                // button 5 gives UserNO='u1' AND MenuItem=3 AND SubMenuItem=5.
                DataRow[] rows = dt.Select("UserNO='" + (UserNO ?? "").Replace("'", "''") + "' AND MenuItem=" + _MenuItem + " AND SubMenuItem=" + _SubMenuItem);
                foreach (DataRow row in rows)
                {
                    // If several rows match, the last one's isCheck decides.
                    allowed = Convert.ToBoolean(row["isCheck"]);
                }
            }
            catch
            {
                // Any exception, such as a filter naming a column the table lacks or a null
                // isCheck, gives false, which disables the button.
                allowed = false;
            }
            return allowed;
        }
        #endregion
    }
}
