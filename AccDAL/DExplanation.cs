///AccCoreの勘定科目マスターのデータアクセス

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AccDAL
{
    /// <summary>
    /// AccCore勘定科目テーブルの処理
    /// </summary>
    public class DExplanation
    {
        /// <summary>
        /// 勘定科目SQL文
        /// </summary> 
        string SQL_Ex_SELECT = "SELECT * FROM sysExplanation ORDER BY ExplanationNO ASC";
        /// <summary>
        /// The column name is built by appending whatever SQLHelper.AcLanguage() returns to
        /// ExplanationName. The helper is called once, when the instance is created, so a later
        /// language change does not reach an existing DExplanation.
        /// </summary>
        string SQL_Ex_COMBO = "SELECT ExplanationNO,ExplanationName" + SQLHelper.AcLanguage() + " FROM sysExplanation ORDER BY ExplanationNO ASC";
        /// <summary>
        /// Every query string below is parameterised, with values bound through SqlParameter
        /// objects. Explanation_Detail builds its own SQL text instead of using one of these
        /// fields.
        /// </summary>
        string SQL_Ex_ExType = "SELECT * FROM sysExplanation WHERE ExplanationType=@ExplanationType ORDER BY ExplanationNO ASC";
        string SQL_Ex_ExNO = "SELECT * FROM sysExplanation WHERE ExplanationNO=@ExplanationNO ORDER BY ExplanationNO ASC";
        string SQL_Ex_INSERT = "INSERT INTO sysExplanation(ExplanationNO,ExplanationType,ExplanationName1,ExplanationName2,ExplanationName3) VALUES(@ExplanationNO,@ExplanationType,@ExplanationName1,@ExplanationName2,@ExplanationName3)";
        string SQL_Ex_UPDATE = "UPDATE sysExplanation SET ExplanationType=@ExplanationType,ExplanationName1=@ExplanationName1 ,ExplanationName2=@ExplanationName2,ExplanationName3=@ExplanationName3 WHERE ExplanationNO=@ExplanationNO";
        string SQL_Ex_DELETE = "DELETE FROM sysExplanation WHERE ExplanationNO=@ExplanationNO";
        /// <summary>
        /// This uses the same per-instance language column suffix as SQL_Ex_COMBO, so the name
        /// comes back from a single column.
        /// </summary>
        string SQL_Ex_GetName = "SELECT ExplanationName" + SQLHelper.AcLanguage() + " FROM sysExplanation WHERE ExplanationNO=@ExplanationNO";
        /// <summary>
        /// Explanation_EXISTS only checks whether this returns at least one row. The ExplanationNO
        /// values themselves are never read.
        /// </summary>
        string SQL_Ex_EXISTS = "SELECT ExplanationNO FROM sysExplanation WHERE ExplanationType=@ExplanationType";

        /// <summary>
        /// 勘定科目ALLテーブルチェックSQL文
        /// </summary>
        string SQL_ExplanationNO_ALL_EXISTS = "SELECT dbo.GetDisplayExplanation(@Explanation)";

        /// <summary>
        /// 勘定科目テーブルチェックSQL文
        /// </summary>
        string SQL_ExplanationNO_EXISTS = "SELECT 1 FROM sysExplanation WHERE ExplanationNO=@ExplanationNO";

        /// <summary>
        /// コネクション
        /// </summary>
        SqlConnection con = new SqlConnection();

        /// <summary>
        /// 勘定科目テーブルのチェック
        /// </summary>
        /// <param name="Explanation"></param>
        public int Explanation_ALL_EXISTS(string Explanation)
        {
            // The shared con is closed, re-pointed and reopened at the start of every method. Any
            // reader returned earlier by this instance is closed by the next call.
            int i = 0;
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            // Connection failures are thrown from here, outside the try block, so they reach the
            // caller instead of turning into 0.
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = this.SQL_ExplanationNO_ALL_EXISTS;
            cmd.Connection = this.con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Explanation", SqlDbType.NVarChar, 50);
            cmd.Parameters["@Explanation"].Value = Explanation;
            // The result is whatever the scalar function dbo.GetDisplayExplanation returns,
            // converted to int.
            try
            {
                // If ExecuteScalar returns no row (null), Convert.ToInt32 gives 0. A DBNull or a
                // non-numeric value throws and is caught below.
                i = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                // SQL errors and failed conversions are both reported as 0, so 0 cannot tell "not
                // found" apart from "failed".
                i = 0;
            }

            return i;
        }

        /// <summary>
        /// 勘定科目テーブルのチェック
        /// </summary>
        /// <param name="ExplanationNO"></param>
        public int Explanation_ExplanationNO_EXISTS(string ExplanationNO)
        {
            // The query selects the literal 1 for a matching ExplanationNO. For example, an
            // existing number gives 1, and an unknown one gives a null scalar, which becomes 0.
            int i = 0;
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = this.SQL_ExplanationNO_EXISTS;
            cmd.Connection = this.con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ExplanationNO", SqlDbType.NVarChar, 50);
            cmd.Parameters["@ExplanationNO"].Value = ExplanationNO;
            try
            {
                // A missing row yields null, which Convert.ToInt32 turns into 0. The catch only
                // handles execution or conversion errors.
                i = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                i = 0;
            }
            return i;
        }

        /// <summary>
        /// 勘定科目区分存在のチェック
        /// </summary>
        /// <returns></returns>
        public bool Explanation_EXISTS(int ExplanationType)
        {
            // The result is inverted relative to the name: true means no row has this
            // ExplanationType, and false means at least one does.
            bool result = true;
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_Ex_EXISTS, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ExplanationType", System.Data.SqlDbType.Int);
            cmd.Parameters["@ExplanationType"].Value = ExplanationType;

            // The reader is never closed here. It stays open on con until the next method on this
            // instance closes the connection.
            SqlDataReader DrExist = cmd.ExecuteReader();
            
            // Reading a single row is enough to decide the result, and later rows are ignored.
            if (DrExist.Read())
            {
                result = false;
                
            }
            return result;
        }

        /// <summary>
        /// 勘定科目テーブルの項目名取得
        /// </summary>
        /// <param name="ExplanationNO"></param>
        /// <returns></returns>
        public string Explanation_GetName(string ExplanationNO)
        {
            // The ExplanationNO must exist. With no matching row, Rows[0] below throws instead of
            // returning an empty name.
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_Ex_GetName, con);
            da.SelectCommand.CommandTimeout = 900;
            da.SelectCommand.Parameters.Add("@ExplanationNO", System.Data.SqlDbType.NVarChar,20);
            da.SelectCommand.Parameters["@ExplanationNO"].Value = ExplanationNO;

            DataTable table = new DataTable();

            // Fill leaves con open because the connection was already open when Fill was called.
            da.Fill(table);

            // Only the first column of the first row is used. A NULL name becomes an empty string
            // through DBNull.ToString().
            string result = table.Rows[0][0].ToString();

            return result;
        }

        /// <summary>
        /// 勘定科目リスト用
        /// </summary>
        public DataTable Explanation_Combo()
        {
            // Right after Close the state is always Closed, so the Open inside the check runs on
            // every call.
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            if (this.con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_Ex_COMBO, con);
            da.SelectCommand.CommandTimeout = 900;
            DataTable table = new DataTable();
            // The table holds two columns, ExplanationNO and the language-specific name, ordered
            // by ExplanationNO.
            da.Fill(table);
            return table;

        }


        /// <summary>
        /// 勘定科目テーブルのデータをグリッドにセット
        /// </summary>
        public DataTable Explanation_Select()
        {
            // The table returns every column of every row, ordered by ExplanationNO, with no
            // filter.
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            if (this.con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SqlDataAdapter da1 = new SqlDataAdapter();
            da1.SelectCommand = new SqlCommand(SQL_Ex_SELECT, con);
            da1.SelectCommand.CommandTimeout = 900;
            DataTable table = new DataTable();
            da1.Fill(table);
            return table;
        }

        /// <summary>
        /// 勘定科目区分で選択
        /// </summary>
        public DataTable Explanation_ExplanationType(int ExplanationType)
        {
            // The query returns all columns for rows of one ExplanationType. An unused type gives
            // an empty table rather than an error.
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            if (this.con.State == ConnectionState.Closed)
            {
                con.Open();
            }
            SqlDataAdapter da2 = new SqlDataAdapter();
            da2.SelectCommand = new SqlCommand(SQL_Ex_ExType, con);
            da2.SelectCommand.CommandTimeout = 900;
            da2.SelectCommand.Parameters.Add("@ExplanationType", System.Data.SqlDbType.Int);
            da2.SelectCommand.Parameters["@ExplanationType"].Value = ExplanationType;
            DataTable table2 = new DataTable();
            da2.Fill(table2);

            return table2;
           
        }

        /// <summary>
        /// 勘定科目登録修正
        /// </summary>
        /// <param name="ExplanationNO"></param>
        /// <param name="ExplanationType"></param>
        /// <param name="Model"></param>
        public void Explanation_Opertion(string ExplanationNO,int ExplanationType, string ExplanationName1, string ExplanationName2, string ExplanationName3, int Model)
        {
            // One method covers both insert and update. The same five parameters are bound either
            // way, and only the SQL text changes.
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand();
            // Only Model == 1 inserts. Any other value, such as 0 or 2, runs the UPDATE keyed on
            // ExplanationNO.
            if (Model == 1)
            {
                cmd.CommandText = this.SQL_Ex_INSERT;
            }
            else
            {
                cmd.CommandText = this.SQL_Ex_UPDATE;
            }
            cmd.Connection = this.con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ExplanationNO", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@ExplanationType", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@ExplanationName1", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@ExplanationName2", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@ExplanationName3", System.Data.SqlDbType.NVarChar, 50);
            cmd.Parameters["@ExplanationNO"].Value = ExplanationNO;
            cmd.Parameters["@ExplanationType"].Value = ExplanationType;
            cmd.Parameters["@ExplanationName1"].Value = ExplanationName1;
            cmd.Parameters["@ExplanationName2"].Value = ExplanationName2;
            cmd.Parameters["@ExplanationName3"].Value = ExplanationName3;


            // The affected row count is discarded. An UPDATE for an ExplanationNO that does not
            // exist changes nothing and returns without error.
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 勘定科目の削除
        /// </summary>
        /// <param name="ExplanationNO"></param>
        public void Explanation_Delete(string ExplanationNO)
        {
            // The delete is keyed only on ExplanationNO, and no check is made for rows elsewhere
            // that use it.
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_Ex_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ExplanationNO", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters["@ExplanationNO"].Value = ExplanationNO;
            // Deleting a number that does not exist affects zero rows and is not reported.
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 受け取った番号からデータを検索
        /// </summary>
        /// <param name="ExplanationNO"></param>
        /// <returns></returns>
        public SqlDataReader Explanation_ExplanationNO(string ExplanationNO)
        {
            // The caller receives a live reader tied to the shared con. It must finish reading
            // before calling any other method on this instance, because each one closes con first.
            con.Close(); //念のため、一度切断
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            //SQL文
            SqlCommand cmd = new SqlCommand(SQL_Ex_ExNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@ExplanationNO", System.Data.SqlDbType.NVarChar, 20);
            cmd.Parameters["@ExplanationNO"].Value = ExplanationNO;

            SqlDataReader dr;
            // The reader is returned unread, so the caller must call Read() before accessing any
            // column.
            dr = cmd.ExecuteReader();

            return dr;
        }

        /// <summary>
        /// AR10015勘定科目参照用
        /// </summary>
        /// <returns></returns>
        public DataTable Explanation_Detail(int ExplanationType, string ExplanationNO, string ExplanationName1, string ExplanationName2, string ExplanationName3)
        {
            //SQL文
            this.con.Close();
            // The connection is not opened here. Fill opens the closed connection itself and
            // closes it again when done.
            this.con.ConnectionString = SQLHelper.connectionString();
            SqlCommand cmd1 = new SqlCommand();

            // ExplanationType is an int, so concatenating it adds only a number to the SQL text.
            // The four string filters are added as parameters.
            string sqlstring = "SELECT * FROM sysExplanation WHERE ExplanationType= " + ExplanationType;

            // Empty strings skip their filter, but a null argument throws on .Length. Each
            // non-empty argument adds an exact-match AND clause.
            if (ExplanationNO.Length != 0)
            {
                sqlstring = sqlstring + " AND ExplanationNO=@ExplanationNO";
                cmd1.Parameters.Add("@ExplanationNO", System.Data.SqlDbType.NVarChar, 20).Value = ExplanationNO;
            }
            if (ExplanationName1.Length != 0)
            {
                sqlstring = sqlstring + " AND ExplanationName1=@ExplanationName1";
                cmd1.Parameters.Add("@ExplanationName1", System.Data.SqlDbType.NVarChar, 50).Value = ExplanationName1;
            }
            if (ExplanationName2.Length != 0)
            {
                sqlstring = sqlstring + " AND ExplanationName2=@ExplanationName2";
                cmd1.Parameters.Add("@ExplanationName2", System.Data.SqlDbType.NVarChar, 50).Value = ExplanationName2;
            }
            if (ExplanationName3.Length != 0)
            {
                sqlstring = sqlstring + " AND ExplanationName3=@ExplanationName3";
                cmd1.Parameters.Add("@ExplanationName3", System.Data.SqlDbType.NVarChar, 50).Value = ExplanationName3;
            }
            sqlstring = sqlstring + " ORDER BY ExplanationNO";

            // For example, type 2 with only ExplanationName1 = "Cash" produces "SELECT * FROM
            // sysExplanation WHERE ExplanationType= 2 AND ExplanationName1=@ExplanationName1 ORDER
            // BY ExplanationNO".
            cmd1.CommandText = sqlstring;
            cmd1.Connection = this.con;

            SqlDataAdapter da1 = new SqlDataAdapter();
            da1.SelectCommand = cmd1;
            da1.SelectCommand.CommandTimeout = 900;
            DataTable table = new DataTable();
            // With every string empty, the result is all rows of the given type.
            da1.Fill(table);


            return table;
            
        }
    }
}
