/*
 * Reads and writes rows of the sysCFMain and sysCFType tables, checks for references in
 * FVoucherDTL, and reads the V_VoucherCF view, always through parameterized ADO.NET commands.
 * Every method except the two that return a SqlDataReader reuses the single SqlConnection field:
 * it closes it, reloads the connection string from SQLHelper, reopens it and runs one command, and
 * most leave it open until the next call closes it. The display columns are picked by appending
 * SQLHelper.AcLanguage() to Name, ShortName or CFTypeName in field initializers, so the suffix is
 * fixed when a DCF instance is created. New IDs come from MAX plus one in CF_CFID and
 * CFTYPE_CFTypeID, while the insert paths of CF_Opertion and CFTYPE_Opertion write whatever ID
 * they are given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccModels;
namespace AccDAL
{
    public class DCF
    {
        /// <summary>
        /// Shared by nearly every method of one DCF instance, so calls on the same instance must
        /// not run at the same time: each call closes and reopens this connection, which would cut
        /// off a command or reader still using it.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        #region 单行查询CFNO
        /// <summary>
        /// 单行查询CFNO
        /// </summary>
        /// <param name="CFNO"></param>
        /// <returns></returns>
        public string CF_GetCFName(string CFNO)//个性化查询对方科目
        {
            // Starts empty, so a CFNO with no match returns "" instead of null.
            string CFName = "";
            // The connection must be closed before ConnectionString can be assigned, and closing
            // one that is already closed or was never opened does nothing, so this order works on
            // the first call and on every later call.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand();
            myCmd.CommandText = SQL_GetCFName;
            myCmd.Connection = this.con;
            // Every command in this class gets a 900 second (15 minute) timeout instead of the 30
            // second default.
            myCmd.CommandTimeout = 900;

            // Declared as NVarChar of length 20. CF_Select_CFNO and CF_Select_ALL_Query use the
            // same declaration for this parameter.
            myCmd.Parameters.Add("@CFNO", SqlDbType.NVarChar, 20);
            myCmd.Parameters["@CFNO"].Value = CFNO;
            // Only the query sits inside the try. A failure to open the connection above is not
            // caught and reaches the caller.
            try
            {
                // ExecuteScalar returns null when no row matches, and calling ToString on it
                // throws, so a missing CFNO ends in the catch below. A row whose ShortName column
                // is NULL returns DBNull, whose ToString is "".
                CFName = myCmd.ExecuteScalar().ToString();
            }
            catch
            {
                // Any SQL error and the no-row case both end here, so callers cannot tell an
                // unknown CFNO from a failed query.
                CFName = "";
            }
            return CFName;
        }
        #endregion

        #region 科目单行查询CFTYPE
        /// <summary>
        /// 单行查询CFTYPE
        /// </summary>
        /// <param name="CFID"></param>
        /// <returns></returns>
        public DataTable CFTYPE_Select_Query(int CFID)//个性化查询对方科目
        {
            // Returns every column of the query, including CFTypeID and CFID, for the one
            // sysCFMain row whose CFID matches. The table is empty when no row matches.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECTQUERY_CFID, this.con);
            myData.SelectCommand.CommandTimeout = 900;

            // The table is built from the parameterized SQL_CFMAIN_SELECTQUERY_CFID text, whose
            // ShortName column suffix was fixed when the instance was created.
            myData.SelectCommand.Parameters.Add("@CFID", SqlDbType.Int);
            myData.SelectCommand.Parameters["@CFID"].Value = CFID;
            DataTable myDataTable = new DataTable();
            // Fill opens the connection only if it is closed, so here it uses the connection
            // opened above and leaves it open after filling.
            myData.Fill(myDataTable);
            return myDataTable;

        }
        #endregion

        #region  查询CF明细中是否有某个科目类别的科目
        /// <summary>
        /// 查询CF明细中是否有某个科目类别的科目
        /// </summary>
        /// <param name="CFTypeID"></param>
        public int CF_CFTypeID_Exists(int CFTypeID)
        {
            // Result is 1 when at least one sysCFMain row uses this CFTypeID, and 0 when none does
            // or when the query fails.
            int x = 0;

            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand();
            myCmd.CommandText = SQL_CFTYPE_EXISTS;
            myCmd.Connection = this.con;
            myCmd.CommandTimeout = 900;
            myCmd.Parameters.Add("@CFTypeID", SqlDbType.Int);

            myCmd.Parameters["@CFTypeID"].Value = CFTypeID;
            try
            {
                // SELECT 1 returns 1 for the first matching row and null when no row matches.
                // Convert.ToInt32(null) gives 0 without throwing, so the catch is reached only on
                // an actual error.
                x = Convert.ToInt32(myCmd.ExecuteScalar());

            }
            catch
            {
                x = 0;
            }

            return x;
        }
        #endregion

        #region  查询CF明细是否被凭证明细调用
        /// <summary>
        /// 查询CF明细是否被凭证明细调用
        /// </summary>
        /// <param name="CFNO"></param>
        public int CF_VOUCHERDLT_Exists(string CFNO)
        {
            // Result is 1 when any FVoucherDTL row uses this CFNO and 0 otherwise. The same 0 is
            // returned when the query fails.
            int x = 0;

            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand();
            myCmd.CommandText = SQL_VOUCHERDTL_CFNO;
            myCmd.Connection = this.con;
            myCmd.CommandTimeout = 900;
            // This check, like CF_CFNO_Exists, declares @CFNO as NVarChar(50), which matches the
            // length used when CFNO is written in CF_Opertion.
            myCmd.Parameters.Add("@CFNO", System.Data.SqlDbType.NVarChar, 50);
            myCmd.Parameters["@CFNO"].Value = CFNO;
            try
            {
                // Same pattern as CF_CFTypeID_Exists: 1 when a row exists, null converted to 0
                // when none does.
                x = Convert.ToInt32(myCmd.ExecuteScalar());
            }
            catch
            {
                x = 0;
            }
            return x;
        }
        #endregion

        #region 查询CF SHEET 是否已存在
        /// <summary>
        ///  查询CF SHEET 是否已存在
        /// </summary>
        /// <param name="CFNO"></param>
        public int CF_CFNO_Exists(string CFNO)
        {
            // Result is 1 when a sysCFMain row already has this CFNO and 0 otherwise. For example,
            // checking "1001" returns 1 if that number was saved before.
            int x = 0;

            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand();
            myCmd.CommandText = SQL_CFSheet_EXISTS;
            myCmd.Connection = this.con;
            myCmd.CommandTimeout = 900;
            myCmd.Parameters.Add("@CFNO", System.Data.SqlDbType.NVarChar, 50);

            myCmd.Parameters["@CFNO"].Value = CFNO;
            try
            {
                // A query error is caught below and also gives 0, which reads the same as "not
                // present".
                x = Convert.ToInt32(myCmd.ExecuteScalar());
            }
            catch
            {
                x = 0;
            }

            return x;
        }
        #endregion

        #region 科目,科目多款
        /// <summary>
        ///查询科目
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECT = "SELECT CFID,CFNO,(Name" + SQLHelper.AcLanguage() + ")AS CFName FROM sysCFMain ORDER BY CFNO ASC";

        /// <summary>
        /// 查询科目 返回添加多款的行的ID
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_CFID = "SELECT MAX(CFID) AS CFID FROM sysCFMain";

        /// <summary>
        /// 根据科目ID 查询科目多款
        /// </summary>
        /// <param name="CFID"></param>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECT_CFID = "SELECT * FROM sysCFMain WHERE CFID=@CFID";

        /// <summary>
        /// 通过CFNO查询CFName
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECT_CFNO = "SELECT CFNO,(ShortName" + SQLHelper.AcLanguage() + ") AS CFName FROM sysCFMain WHERE CFNO=@CFNO";

        /// <summary>
        ///科目表插入多款
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_INSERT = "INSERT INTO sysCFMain(CFID,CFNO,Name1,Name2,Name3,ShortName1,ShortName2,ShortName3,CFTypeID,Balance) VALUES(@CFID,@CFNO,@Name1,@Name2,@Name3,@ShortName1,@ShortName2,@ShortName3,@CFTypeID,@Balance)";

        /// <summary>
        ///科目表修改多款
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_UPDATE = "UPDATE sysCFMain SET CFNO=@CFNO,Name1=@Name1,Name2=@Name2,Name3=@Name3,ShortName1=@ShortName1,ShortName2=@ShortName2,ShortName3=@ShortName3,CFTypeID=@CFTypeID,Balance=@Balance WHERE CFID=@CFID";

        /// <summary>
        /// 科目表删除多款
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_DELETE = "DELETE FROM sysCFMain WHERE CFID=@CFID";

        /// <summary>
        /// 多款查询科目表
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECTALL = "SELECT * FROM sysCFMain ORDER BY CFNO ASC";

        /// <summary>
        ///查询科目多款科目表 科目名称 与《查询科目存在一点不同》
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECT_Language = "SELECT CFNO,(Name" + SQLHelper.AcLanguage() + ")AS CFName,(ShortName" + SQLHelper.AcLanguage() + ")AS ShortName FROM sysCFMain ORDER BY CFNO ASC";

        /// <summary>
        ///查询科目 根据 科目编号 查询 
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECT_QUERY = "SELECT CFNO,(Name" + SQLHelper.AcLanguage() + ")AS CFName,(ShortName" + SQLHelper.AcLanguage() + ")AS ShortName FROM sysCFMain WHERE CFNO=@CFNO ORDER BY CFNO ASC";
        /// <summary>
        /// 查询科目
        /// </summary>
        /// <returns></returns>
        public DataTable CF_Select_AllQuery()
        {
            // Lists CFNO with the language-specific Name and ShortName for every sysCFMain row,
            // ordered by CFNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            // Uses SQL_CFMAIN_SELECT_Language, which returns one more column (ShortName) than
            // SQL_CFMAIN_SELECT and leaves out CFID.
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECT_Language, this.con);
            myData.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }
        /// <summary>
        /// 查询科目类别
        /// </summary>
        /// <returns></returns>
        private string SQL_CFTYPE_SELECT = "SELECT CFTypeID,(CFTypeName" + SQLHelper.AcLanguage() + ") AS CFTypeName FROM sysCFType ORDER BY CFTypeID ASC";

        /// <summary>
        /// 查询科目类别 显示编号和科目名称
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECT_CFTYPEID = "SELECT CFTypeID,CFID,CFNO,(ShortName" + SQLHelper.AcLanguage() + ") AS CFName FROM sysCFMain WHERE CFTypeID=@CFTypeID ORDER BY CFNO ASC";

        /// <summary>
        ///  插入科目类别
        /// </summary>
        /// <returns></returns>
        private string SQL_CFTYPE_INSERT = "INSERT INTO sysCFType(CFTypeID,CFTypeName1,CFTypeName2,CFTypeName3) VALUES(@CFTypeID,@CFTypeName1,@CFTypeName2,@CFTypeName3)";

        /// <summary>
        /// 修改科目类别
        /// </summary>
        /// <returns></returns>
        private string SQL_CFTYPE_UPDATE = "UPDATE sysCFType SET CFTypeName1=@CFTypeName1,CFTypeName2=@CFTypeName2,CFTypeName3=@CFTypeName3 WHERE CFTypeID=@CFTypeID";

        /// <summary>
        /// CFTypeID,返回行
        /// </summary>
        /// <returns></returns>
        private string SQL_CFTYPE_TYPEID = "SELECT MAX(CFTypeID) AS CFTypeID FROM sysCFType";

        /// <summary>
        /// 查询科目类别表
        /// </summary>
        /// <returns></returns>
        private string SQL_CFTYPE_SELECT_CFTYPEID = "SELECT * FROM sysCFType WHERE CFTypeID=@CFTypeID";

        /// <summary>
        /// 科目类别表删除语句，操作只需要 科目类别ID
        /// </summary>
        /// <returns></returns>
        private string SQL_CFTYPE_DELETE = "DELETE FROM sysCFType WHERE CFTypeID=@CFTypeID";
      /// <summary>
      /// CF SHEET
      /// </summary>


        private string SQL_CFSheet = "SELECT CFNO,(ShortName" + SQLHelper.AcLanguage() + ") AS ShortName FROM V_VoucherCF ORDER BY CFNO ASC";
       /// <summary>
       /// 查询CF SHEET 是否已存在
       /// </summary>
       /// <returns></returns>
        private string SQL_CFSheet_EXISTS = "SELECT 1 FROM sysCFMain WHERE CFNO=@CFNO";
        /// <summary>
        /// 查询CF明细是否被凭证明细调用
        /// </summary>
        /// <returns></returns>
        private string SQL_VOUCHERDTL_CFNO = "SELECT 1 FROM FVoucherDTL WHERE CFNO=@CFNO";
        /// <summary>
        /// 查询CF明细中是否有某个科目类别的科目
        /// </summary>
        /// <returns></returns>
        private string SQL_CFTYPE_EXISTS = "SELECT 1 FROM sysCFMain WHERE CFTypeID=@CFTypeID";
        /// <summary>
        /// 单行查询CFNO
        /// </summary>
        /// <returns></returns>
        private string SQL_CFMAIN_SELECTQUERY_CFID = "SELECT CFTypeID,CFID,CFNO,(ShortName" + SQLHelper.AcLanguage() + ") AS CFName FROM sysCFMain WHERE CFID=@CFID ORDER BY CFNO ASC";
        /// <summary>
        ///单行查询CFNO
        /// </summary>
        /// <returns></returns>
        private string SQL_GetCFName = "SELECT (ShortName" + SQLHelper.AcLanguage() + ") AS CFName FROM sysCFMain WHERE CFNO=@CFNO";

        #endregion

        /// <summary>
        /// 查询科目类别,返回科目类别名称
        /// </summary>
        /// <returns></returns>

        public DataTable CFType_Select()
        {
            // Returns CFTypeID with the language-specific CFTypeName for every sysCFType row,
            // ordered by ID.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            // If AcLanguage() returned "2" when the instance was created, this reads CFTypeName2
            // under the alias CFTypeName.
            myData.SelectCommand = new SqlCommand(SQL_CFTYPE_SELECT, this.con);
            myData.SelectCommand.CommandTimeout = 900;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        /// 查询科目类别表，返回一行
        /// </summary>
        /// <returns></returns>

        public SqlDataReader CFType_Exists_CFTypeID(int CFTypeID)
        {

            // Unlike the other methods, this opens its own connection, because the returned reader
            // needs it to stay open after the method returns.
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = SQLHelper.connectionString();
            myConnection.Open();

            SqlCommand myCmd = new SqlCommand(SQL_CFTYPE_SELECT_CFTYPEID, myConnection);
            myCmd.CommandTimeout = 900;

            myCmd.Parameters.Add("@CFTypeID", SqlDbType.Int);
            myCmd.Parameters["@CFTypeID"].Value = CFTypeID;
            // CloseConnection ties the connection's life to the reader: the connection is released
            // only when the caller closes or disposes the returned reader.
            SqlDataReader myDataReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection);
            return myDataReader;

        }

        /// <summary>
        /// 查询科目类别明细，返回一行
        /// </summary>
        /// <returns></returns>
        public SqlDataReader CF_Exists_CFID(int CFID)
        {

            // Same pattern as CFType_Exists_CFTypeID, but for one sysCFMain row by CFID, returning
            // all of its columns.
            SqlConnection myConnection = new SqlConnection();
            myConnection.ConnectionString = SQLHelper.connectionString();
            myConnection.Open();

            SqlCommand myCmd = new SqlCommand(SQL_CFMAIN_SELECT_CFID, myConnection);
            myCmd.CommandTimeout = 900;

            myCmd.Parameters.Add("@CFID", SqlDbType.Int);
            myCmd.Parameters["@CFID"].Value = CFID;
            // The caller owns the reader and, through CloseConnection, the connection it holds.
            SqlDataReader myDataReader = myCmd.ExecuteReader(CommandBehavior.CloseConnection);
            return myDataReader;

        }

        /// <summary>
        /// 科目query,个性化查询CF科目SHEET
        /// </summary>
        /// <returns></returns>
        public DataTable CF_Select_ALL_Language()
        {
            // Reads from the V_VoucherCF view instead of sysCFMain, returning CFNO with the
            // language-specific ShortName.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            // SQL_CFSheet is the only query here that uses this view.
            myData.SelectCommand = new SqlCommand(this.SQL_CFSheet, this.con);
            myData.SelectCommand.CommandTimeout = 900;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        ///生成科目表科目搜索框,单表单CFNO ，根据传入的科目编号返回搜索框
        /// </summary>
        /// <returns></returns>
        public DataTable CF_Select_CFNO(string CFNO)
        {
            // Returns CFNO and the language-specific ShortName, aliased CFName, for the sysCFMain
            // rows whose CFNO equals the argument.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECT_CFNO, this.con);
            myData.SelectCommand.CommandTimeout = 900;

            // An empty result table means the number was not found.
            myData.SelectCommand.Parameters.Add("@CFNO", SqlDbType.NVarChar, 20);
            myData.SelectCommand.Parameters["@CFNO"].Value = CFNO;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }
        /// <summary>
        /// 不返回表,用来返回（1个科目+科目名称）的文本框;
        /// </summary>
        /// <param name="CFNO"></param>
        /// <returns></returns>
        public string CF_GETName(string CFNO)
        {
            // Runs the same query as CF_Select_CFNO but returns only the name string instead of
            // the table.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECT_CFNO, this.con);
            myData.SelectCommand.CommandTimeout = 900;

            // Here @CFNO is declared with length 10, where CF_Select_CFNO uses 20.
            myData.SelectCommand.Parameters.Add("@CFNO", SqlDbType.NVarChar, 10);
            myData.SelectCommand.Parameters["@CFNO"].Value = CFNO;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            // Column index 1 is the CFName alias, the second column of SQL_CFMAIN_SELECT_CFNO
            // after CFNO. With no matching row the result is "", and when several rows match only
            // the first is used.
            string CFName = myDataTable.Rows.Count > 0 ? myDataTable.Rows[0][1].ToString() : "";

            return CFName;
        }
        /// <summary>
        ///根据 科目编号 查询科目,返回表
        /// </summary>
        /// <returns></returns>
        public DataTable CF_Select_ALL_Query(string CFNO)
        {
            // Returns CFNO with both the language-specific Name and ShortName for a single CFNO,
            // so it returns the same columns as CF_Select_AllQuery, filtered to one number.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECT_QUERY, this.con);
            myData.SelectCommand.CommandTimeout = 900;

            myData.SelectCommand.Parameters.Add("@CFNO", SqlDbType.NVarChar, 20);

            myData.SelectCommand.Parameters["@CFNO"].Value = CFNO;

            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        /// 查询全部科目,返回表
        /// </summary>
        /// <returns></returns>
        public DataTable CF_Select_ALL()
        {
            // Returns every column of every sysCFMain row, ordered by CFNO, without choosing a
            // language column.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECTALL, this.con);
            myData.SelectCommand.CommandTimeout = 900;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        /// 查询科目,返回表
        /// </summary>
        /// <returns></returns>
        public DataTable CF_Select()
        {
            // Returns CFID, CFNO and the language-specific full Name aliased CFName. This differs
            // from CF_Select_CFNO, where CFName comes from ShortName.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            // Because the query text is a field, its language suffix is the one set when this DCF
            // was constructed, not the one in effect at call time.
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECT, this.con);
            myData.SelectCommand.CommandTimeout = 900;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        /// 根据科目ID查询科目,返回表
        /// </summary>
        /// <returns></returns>
        public DataTable CF_SELECT_CFID(int CFID)
        {
            // Returns every column of the sysCFMain row with this CFID as a table, the same data
            // CF_Exists_CFID returns as a reader.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECT_CFID, this.con);
            myData.SelectCommand.CommandTimeout = 900;

            myData.SelectCommand.Parameters.Add("@CFID", SqlDbType.Int);
            myData.SelectCommand.Parameters["@CFID"].Value = CFID;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        /// 查询下一个科目ID
        /// </summary>
        /// <returns></returns>
        public int CF_CFID()
        {
            // Starts at 0, so an empty table yields 1 as the first ID.
            int CFID = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand(SQL_CFMAIN_CFID, this.con);
            myCmd.CommandTimeout = 900;
            // MAX always returns exactly one row, and its value is NULL when sysCFMain has no
            // rows.
            SqlDataReader myDataReader = myCmd.ExecuteReader();
            while (myDataReader.Read())
            {
                // A NULL value gives DBNull, whose ToString is "", so the empty-table case skips
                // the conversion and CFID stays 0.
                if (!string.IsNullOrEmpty(myDataReader[0].ToString()))
                {
                    CFID = Convert.ToInt32(myDataReader[0]);
                }
            }
            // Closing the connection also ends the open reader. The next line closes the same
            // object again, since myCmd.Connection is con.
            con.Close();
            myCmd.Connection.Close();
            // Next ID is the current maximum plus one. For example, a maximum of 7 returns 8. The
            // value is read, not reserved, so two callers reading before either inserts get the
            // same number.
            return (CFID + 1);
        }

        /// <summary>
        /// 科目多款删除操作
        /// </summary>
        /// <returns></returns>
        public void CF_Delete(int CFID)
        {
            // Deletes the sysCFMain row with this CFID and performs no check of its own.
            // CF_VOUCHERDLT_Exists is the separate check in this class for FVoucherDTL rows that
            // still use a CFNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand(SQL_CFMAIN_DELETE, this.con);
            myCmd.CommandTimeout = 900;

            myCmd.Parameters.Add("@CFID", SqlDbType.Int);
            myCmd.Parameters["@CFID"].Value = CFID;
            // Deleting a CFID that does not exist affects zero rows and raises no error.
            myCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 科目多款操作
        /// </summary>
        /// <returns></returns>
        public void CF_Opertion(CFMainInfo myCFMainInfo, int Model)
        {
            // Writes all ten sysCFMain fields from myCFMainInfo in a single command.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand OpertionCmd = new SqlCommand();

            // Only Model 1 inserts. Any other value, including 0 or 2, updates the row whose CFID
            // equals myCFMainInfo.cfid.
            if (Model == 1)
            {
                OpertionCmd.CommandText = SQL_CFMAIN_INSERT;
            }
            else
            {
                OpertionCmd.CommandText = SQL_CFMAIN_UPDATE;
            }

            OpertionCmd.Connection = this.con;
            OpertionCmd.CommandTimeout = 900;

            // Both SQL texts name the same ten parameters, so one parameter set serves insert and
            // update. On update, @CFID is the WHERE key and CFNO can be changed.
            OpertionCmd.Parameters.Add("@CFID", SqlDbType.Int);
            OpertionCmd.Parameters.Add("@CFNO", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@Name1", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@Name2", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@Name3", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@ShortName1", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@ShortName2", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@ShortName3", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@CFTypeID", SqlDbType.Int);
            OpertionCmd.Parameters.Add("@Balance", SqlDbType.NVarChar, 10);

            // For an insert, cfid must already hold the new ID, for example from CF_CFID, because
            // the INSERT writes it as given.
            OpertionCmd.Parameters["@CFID"].Value = myCFMainInfo.cfid;
            OpertionCmd.Parameters["@CFNO"].Value = myCFMainInfo.cfno;
            OpertionCmd.Parameters["@Name1"].Value = myCFMainInfo.name1;
            OpertionCmd.Parameters["@Name2"].Value = myCFMainInfo.name2;
            OpertionCmd.Parameters["@Name3"].Value = myCFMainInfo.name3;
            OpertionCmd.Parameters["@ShortName1"].Value = myCFMainInfo.shortName1;
            OpertionCmd.Parameters["@ShortName2"].Value = myCFMainInfo.shortName2;
            OpertionCmd.Parameters["@ShortName3"].Value = myCFMainInfo.shortName3;
            OpertionCmd.Parameters["@CFTypeID"].Value = myCFMainInfo.cfTypeID;
            OpertionCmd.Parameters["@Balance"].Value = myCFMainInfo.balance;
            OpertionCmd.ExecuteNonQuery();

        }
        /// <summary>
        /// 科目类别操作
        /// </summary>
        /// <returns></returns>
        public void CFTYPE_Opertion(int CFTypeID, string CFTypeName1, string CFTypeName2, string CFTypeName3, int Model)
        {
            // Inserts or updates one sysCFType row, with the three language names passed directly
            // as arguments.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand OpertionCmd = new SqlCommand();

            // As in CF_Opertion, Model 1 inserts and every other value updates by CFTypeID.
            if (Model == 1)
            {
                OpertionCmd.CommandText = SQL_CFTYPE_INSERT;
            }
            else
            {
                OpertionCmd.CommandText = SQL_CFTYPE_UPDATE;
            }

            OpertionCmd.Connection = this.con;
            OpertionCmd.CommandTimeout = 900;

            // The UPDATE leaves CFTypeID unchanged and uses it only as the key. The INSERT writes
            // it, so it must be unused, for example a value from CFTYPE_CFTypeID.
            OpertionCmd.Parameters.Add("@CFTypeID", SqlDbType.Int);
            OpertionCmd.Parameters.Add("@CFTypeName1", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@CFTypeName2", SqlDbType.NVarChar, 50);
            OpertionCmd.Parameters.Add("@CFTypeName3", SqlDbType.NVarChar, 50);

            OpertionCmd.Parameters["@CFTypeID"].Value = CFTypeID;
            OpertionCmd.Parameters["@CFTypeName1"].Value = CFTypeName1;
            OpertionCmd.Parameters["@CFTypeName2"].Value = CFTypeName2;
            OpertionCmd.Parameters["@CFTypeName3"].Value = CFTypeName3;
            OpertionCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 查询下一个CFTypeID
        /// </summary>
        /// <returns></returns>
        public int CFTYPE_CFTypeID()
        {
            // Same MAX plus one scheme as CF_CFID, applied to sysCFType. An empty table gives 1.
            int CFTypeID = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand(SQL_CFTYPE_TYPEID, this.con);
            myCmd.CommandTimeout = 900;
            // The single MAX row is NULL on an empty table, and the IsNullOrEmpty check below
            // skips it.
            SqlDataReader myDataReader = myCmd.ExecuteReader();
            while (myDataReader.Read())
            {
                if (!string.IsNullOrEmpty(myDataReader[0].ToString()))
                {
                    CFTypeID = Convert.ToInt32(myDataReader[0]);
                }
            }
            con.Close();
            myCmd.Connection.Close();
            // For example, existing IDs 1, 2 and 5 return 6. Gaps left by deletes are not reused.
            return (CFTypeID + 1);
        }
        /// <summary>
        ///查询科目类别,返回表
        /// </summary>
        /// <returns></returns>
        public DataTable CF_Select_CFTypeID(int CFTypeID)
        {

            // Returns the sysCFMain rows that belong to one type, with CFID, CFNO and the
            // language-specific ShortName aliased CFName, ordered by CFNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myData = new SqlDataAdapter();
            // A type with no rows in sysCFMain gives an empty table. The same condition makes
            // CF_CFTypeID_Exists return 0.
            myData.SelectCommand = new SqlCommand(SQL_CFMAIN_SELECT_CFTYPEID, this.con);
            myData.SelectCommand.CommandTimeout = 900;

            myData.SelectCommand.Parameters.Add("@CFTypeID", SqlDbType.Int);
            myData.SelectCommand.Parameters["@CFTypeID"].Value = CFTypeID;


            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        ///查询科目类别科目CFTypeID,返回科目类别表
        /// </summary>
        /// <returns></returns>

        public DataTable CFTYPE_Select_CFTypeID(int CFTypeID)
        {

            // Returns every column of the sysCFType row with this ID as a table, the same data
            // CFType_Exists_CFTypeID returns as a reader.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
           

            SqlDataAdapter myData = new SqlDataAdapter();

            // Filling happens on the shared connection, which stays open after this method
            // returns.
            myData.SelectCommand = new SqlCommand(SQL_CFTYPE_SELECT_CFTYPEID, this.con);
            myData.SelectCommand.CommandTimeout = 900;

            myData.SelectCommand.Parameters.Add("@CFTypeID", SqlDbType.NVarChar, 20);
            myData.SelectCommand.Parameters["@CFTypeID"].Value = CFTypeID;
           
            DataTable myDataTable = new DataTable();
            myData.Fill(myDataTable);
            return myDataTable;

        }
        /// <summary>
        /// 科目类别删除操作
        /// </summary>
        /// <returns></returns>
        public void CFType_Delete(int CFTypeID)
        {
            // Deletes the sysCFType row with no check of its own. CF_CFTypeID_Exists is the
            // separate check for sysCFMain rows that still use the type.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCmd = new SqlCommand(SQL_CFTYPE_DELETE, this.con);
            myCmd.CommandTimeout = 900;

            myCmd.Parameters.Add("@CFTypeID", SqlDbType.Int);
            myCmd.Parameters["@CFTypeID"].Value = CFTypeID;
            // No row matching the ID simply affects zero rows and throws nothing.
            myCmd.ExecuteNonQuery();
        }
    }
}
