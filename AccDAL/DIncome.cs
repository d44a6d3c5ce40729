/*
 * Reads and writes income records stored as one row in FIncomeMain plus numbered line rows in
 * FIncomeDetail, and lists level-one entries from sysCreditDetail for a picker. Every method
 * except Income_MainInfO closes the shared connection, reloads its connection string from
 * SQLHelper and reopens it before running, so each call ends whatever the previous call left open
 * on that field. Replacing a record's lines takes Income_Detail_DeleteAll followed by one
 * Income_Detail_Insert per line. Removing a single line takes Income_Detail_Delete and then
 * Income_Detail_Delete_Update with the same number, so the numbering stays contiguous.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccDAL
{
    public class DIncome
    {
        /// <summary>
        /// Shared by every method but Income_MainInfO, and each of those closes it first. Work done
        /// on it by one call therefore cannot outlive the next call on the same instance.
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// The value from SQLHelper.AcLanguage() is appended to Name to form the selected column
        /// name. Field initializers run once per instance, so a later change to that value is not
        /// seen by an existing DIncome.
        /// </summary>
        private string SQL_INCOME_MAIN = "SELECT IncomeID,Name" + SQLHelper.AcLanguage() + " FROM FIncomeMain ORDER BY IncomeID";
        /// <summary>
        /// MAX returns one row even on an empty table, holding NULL; Income_GetIncomeID turns that
        /// into the first ID.
        /// </summary>
        private string SQ_INCOME_GETID = "SELECT MAX(IncomeID) AS IncomeID FROM FIncomeMain";
        /// <summary>
        /// The condition 1=2 matches no row, so filling with it yields an empty table that carries
        /// only the detail columns.
        /// </summary>
        private string SQL_INCOME_NULL = "SELECT LineNumber,CreditType,CreditGenNO,IncomeType,IncomeID FROM FIncomeDetail WHERE 1=2";
        private string SQL_INCOME_MAININFO = "SELECT IncomeID,Name1,Name2,Name3 FROM FIncomeMain WHERE IncomeID=@IncomeID";
        private string SQL_INCOME_DELETE = "DELETE FROM FIncomeMain WHERE IncomeID=@IncomeID";
        private string SQL_INCOME_MAIN_INSERT = "INSERT INTO FIncomeMain(IncomeID,Name1,Name2,Name3) VALUES(@IncomeID,@Name1,@Name2,@Name3)";
        private string SQL_INCOME_MAIN_UPDATE = "UPDATE FIncomeMain SET Name1=@Name1,Name2=@Name2,Name3=@Name3 WHERE IncomeID=@IncomeID";
        private string SQL_INCOME_DETAIL = "SELECT LineNumber,CreditType,CreditGenNO,IncomeType,IncomeID FROM FIncomeDetail WHERE IncomeID=@IncomeID";   
        private string SQL_DETAIL_DELETE = "DELETE FROM FIncomeDetail WHERE IncomeID=@IncomeID AND LineNumber=@LineNumber";
        private string SQL_DETAIL_DELETE_UPDATE = "UPDATE FIncomeDetail SET LineNumber=LineNumber-1 WHERE LineNumber>@LineNumber AND IncomeID=@IncomeID";
        private string SQL_INCOME_DETAIL_DELETE = "DELETE FROM FIncomeDetail WHERE IncomeID=@IncomeID";
        private string SQL_INCOME_DETAIL_INSERT = "INSERT INTO FIncomeDetail(IncomeID,LineNumber,CreditType,CreditGenNO,IncomeType) VALUES(@IncomeID,@LineNumber,@CreditType,@CreditGenNO,@IncomeType)"; 
        /// <summary>
        /// Each display entry joins the code and the name with three dashes, for example code 1001
        /// gives "1001---" followed by the name. Only rows with LevelNumber 1 are listed, sorted by
        /// code.
        /// </summary>
        private string SQL_INCOME_CREDITCOMBO = "SELECT CreditGenNO,(CreditGenNO +'---'+ CreditName" + SQLHelper.AcLanguage() + " )as CreditName FROM sysCreditDetail WHERE LevelNumber=1 ORDER BY CreditGenNO ASC";
        //科目下来列表
        public DataTable Income_Credit_Combo()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();

            //创建一个适配器
            SqlDataAdapter da = new SqlDataAdapter();
            //创建一个命令，并且赋值给适配器的查询命令对象SelectCommand
            da.SelectCommand = new SqlCommand(SQL_INCOME_CREDITCOMBO, con);
            // CommandTimeout is in seconds, so 900 lets a query run up to fifteen minutes before
            // it fails.
            da.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();

            //填充数据
            da.Fill(dt);
            //返回
            return dt;
        }
        //保存主表数据
        public void Income_Main_Operation(int IncomeID, String Name1, String Name2, String Name3, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();
            SqlCommand cmd = new SqlCommand();
            // Only Model 1 inserts; any other value updates the row matching IncomeID. An update
            // for an ID that does not exist changes nothing and raises no error, since the
            // affected-row count is ignored.
            if (Model == 1)
            {
                cmd.CommandText = SQL_INCOME_MAIN_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_INCOME_MAIN_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@IncomeID", SqlDbType.Int);
            // With a size of 50 set, a longer name is cut to 50 characters when sent. A null
            // string leaves the parameter without a value, and SqlClient then rejects the command.
            cmd.Parameters.Add("@Name1", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Name2", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@Name3", SqlDbType.NVarChar, 50);

            cmd.Parameters["@IncomeID"].Value = IncomeID;
            cmd.Parameters["@Name1"].Value = Name1;
            cmd.Parameters["@Name2"].Value = Name2;
            cmd.Parameters["@Name3"].Value = Name3;

            cmd.ExecuteNonQuery();
        }

        //删除
        public void Income_Detail_DeleteAll(int IncomeID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();
            // Removes every line of the record; a record without lines simply affects no rows.
            SqlCommand cmd = new SqlCommand(SQL_INCOME_DETAIL_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@IncomeID", SqlDbType.Int);
            cmd.Parameters["@IncomeID"].Value = IncomeID;

            cmd.ExecuteNonQuery();
        }



        //保存明细数据
        public void Income_Detail_Insert(int IncomeID, int LineNumber, int CreditType, String CreditGenNO, int IncomeType)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_INCOME_DETAIL_INSERT;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@IncomeID", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters.Add("@CreditType", SqlDbType.Int);
            // As with the names, a CreditGenNO longer than 20 characters is cut to that length.
            cmd.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@IncomeType", SqlDbType.Int);

            cmd.Parameters["@IncomeID"].Value = IncomeID;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            cmd.Parameters["@CreditType"].Value = CreditType;
            cmd.Parameters["@CreditGenNO"].Value = CreditGenNO;
            cmd.Parameters["@IncomeType"].Value = IncomeType;
            cmd.ExecuteNonQuery();
        }

        //删除明细数据
        public void Income_Detail_Delete(int IncomeID, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();

            // Deleting one line leaves a gap in the numbering until Income_Detail_Delete_Update is
            // called with the same LineNumber.
            SqlCommand cmd = new SqlCommand(SQL_DETAIL_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@IncomeID", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters["@IncomeID"].Value = IncomeID;
            cmd.Parameters["@LineNumber"].Value = LineNumber;

            cmd.ExecuteNonQuery();
        }
        public void Income_Detail_Delete_Update(int IncomeID, int LineNumber)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();
            // Must run after the matching delete. Run first, it would renumber the next line onto
            // the one being removed, and the delete would then hit both rows.
            SqlCommand cmd = new SqlCommand(SQL_DETAIL_DELETE_UPDATE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@IncomeID", SqlDbType.Int);
            cmd.Parameters.Add("@LineNumber", SqlDbType.Int);
            cmd.Parameters["@IncomeID"].Value = IncomeID;
            cmd.Parameters["@LineNumber"].Value = LineNumber;
            cmd.ExecuteNonQuery();
        }
        public void Income_Delete(int IncomeID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();
            // This statement touches only FIncomeMain; the record's lines are removed only by
            // Income_Detail_DeleteAll.
            SqlCommand cmd = new SqlCommand(SQL_INCOME_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@IncomeID", SqlDbType.Int);
            cmd.Parameters["@IncomeID"].Value = IncomeID;


            cmd.ExecuteNonQuery();
        }

        //读取打开主页明细
        public SqlDataReader Income_MainInfO(int IncomeID)
        {
            // Uses its own connection rather than the shared field, because the returned reader
            // still needs it open. A later call on this class closes the shared connection, which
            // would cut off a reader built on it. The caller must dispose the reader, which also
            // closes this connection.
            SqlConnection conmain = new SqlConnection();

            conmain.ConnectionString = SQLHelper.connectionString();
            conmain.Open();
            SqlCommand cmd = new SqlCommand(SQL_INCOME_MAININFO, conmain);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@IncomeID", SqlDbType.Int);
            cmd.Parameters["@IncomeID"].Value = IncomeID;

            SqlDataReader dr;
            // CloseConnection ties conmain's lifetime to the reader, so nothing else has to hold
            // the connection.
            dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return dr;
        }

        //获取空的Datatable
        public DataTable Income_SelectNull()
        {

            con.Close();

            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();

            //创建一个适配器
            SqlDataAdapter da = new SqlDataAdapter();
            //创建一个命令，并且赋值给适配器的查询命令对象SelectCommand
            da.SelectCommand = new SqlCommand(SQL_INCOME_NULL, con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();

            //填充数据
            da.Fill(dt);
            //返回
            return dt;
        }

        //获取datatabe个直接数据明细
        public DataTable Income_Detail(int IncomeID)
        {

            con.Close();

            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();

            //创建一个适配器
            SqlDataAdapter da = new SqlDataAdapter();
            //创建一个命令，并且赋值给适配器的查询命令对象SelectCommand
            da.SelectCommand = new SqlCommand(SQL_INCOME_DETAIL, con);
            da.SelectCommand.CommandTimeout = 900;
            //添加参数
            da.SelectCommand.Parameters.Add("@IncomeID", SqlDbType.Int);
            //赋值
            da.SelectCommand.Parameters["@IncomeID"].Value = IncomeID;
            DataTable dt = new DataTable();

            //填充数据
            da.Fill(dt);
            //返回
            return dt;
        }

        //获取datatabe
        public DataTable Income_ListView()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString(); ;
            con.Open();

            //创建一个适配器
            SqlDataAdapter da = new SqlDataAdapter();
            //创建一个命令，并且赋值给适配器的查询命令对象SelectCommand
            da.SelectCommand = new SqlCommand(SQL_INCOME_MAIN, con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable dt = new DataTable();

            //填充数据
            da.Fill(dt);
            //返回
            return dt;
        }

        //获取收款编码
        public int Income_GetIncomeID()
        {
            // Stays 0 when the table is empty, which makes the first ID 1.
            int i = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQ_INCOME_GETID, con);
            cmd.CommandTimeout = 900;
            SqlDataReader dr;
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // A NULL maximum reads as DBNull, whose string form is empty, so the conversion is
                // skipped rather than failing.
                if (!string.IsNullOrEmpty(dr[0].ToString()))
                {
                    i = Convert.ToInt32(dr[0]);
                }
            }
            // Closing the connection also ends the open reader. Closing it again through
            // cmd.Connection, the same object, has no further effect.
            con.Close();
            cmd.Connection.Close();
            // The next ID is one past the current maximum. For example, if the highest IncomeID is
            // 7, this returns 8.
            return i + 1;
        }
    }
}
