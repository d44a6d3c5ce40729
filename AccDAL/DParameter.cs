/*
 * Reads and maintains the sysParameter code lists, where each code is identified by SysCode plus
 * CmdCode and has three name columns, and reads the sysParameterMain list. Every method closes the
 * single shared connection field, points it at SQLHelper.connectionString() and reopens it before
 * running its SQL, so calls on one instance must not overlap. The SELECT strings that append
 * SQLHelper.AcLanguage() get that suffix when the instance is constructed, because they are field
 * initializers. Callers usually check names with Parameter_Exists, take a new code from
 * Parameter_GetCmdCode, and then insert or update through Parameter_Opertion.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace AccDAL
{
    public class DParameter
    {
        /// <summary>
        /// One connection shared by every method of the instance; each call closes and reopens it,
        /// so a reader returned earlier by this instance stops working when any other method runs.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();

        /// <summary>
        /// The selected name column is CodeName followed by the AcLanguage() suffix, so the result
        /// holds one name column rather than all three.
        /// </summary>
        private string SQL_Pa_SELECT = "SELECT SysCode,CmdCode,CodeName" + SQLHelper.AcLanguage() + " FROM sysParameter WHERE SysCode=@SysCode ORDER BY CmdCode ASC";

        private string SQL_PaMain_SELECT = "SELECT SysCode,SysName" + SQLHelper.AcLanguage() + " FROM sysParameterMain Where isSystem=0 ORDER BY SysCode ASC";

        /// <summary>
        /// Returns all three name columns for editing and leaves out rows whose isSystem is 1.
        /// </summary>
        private string SQL_ALL_SELECT = "SELECT SysCode,CmdCode,CodeName1,CodeName2,CodeName3 FROM sysParameter WHERE SysCode=@SysCode AND isSystem<>1 ORDER BY CmdCode ASC";

        /// <summary>
        /// Same shape as SQL_ALL_SELECT, but it drops CmdCode 1 rather than system rows.
        /// </summary>
        private string SQL_SELECT_CURRENCY = "SELECT SysCode,CmdCode,CodeName1,CodeName2,CodeName3 FROM sysParameter WHERE SysCode=@SysCode AND cmdCode<>1 ORDER BY CmdCode ASC";

        /// <summary>
        /// Drops CmdCode 0 and returns only the single name column for the current suffix.
        /// </summary>
        private string SQL_SELECT_PART = "SELECT SysCode,CmdCode,CodeName" + SQLHelper.AcLanguage() + " FROM sysParameter WHERE SysCode=@SysCode AND cmdCode<>0 ORDER BY CmdCode ASC";

        private string SQL_Pa_CmdCode = "SELECT * FROM sysParameter WHERE SysCode=@SysCode AND CmdCode=@CmdCode";

        private string SQL_Pa_MAXCODE = "SELECT MAX(CmdCode) AS CmdCode FROM sysParameter WHERE SysCode=@SysCode";

        private string SQL_Pa_INSERT = "INSERT INTO sysParameter(SysCode,CmdCode,CodeName1,CodeName2,CodeName3) "+
                                     "VALUES(@SysCode,@CmdCode,@CodeName1,@CodeName2,@CodeName3)";

        private string SQL_Pa_UPDATE = "UPDATE sysParameter SET CodeName1=@CodeName1,CodeName2=@CodeName2,CodeName3=@CodeName3 " +
                                     "WHERE SysCode=@SysCode AND CmdCode=@CmdCode ";

        private string SQL_Pa_DELETE = "DELETE FROM sysParameter WHERE SysCode=@SysCode AND CmdCode=@CmdCode";

        private string SQL_GetName = "SELECT CodeName" + SQLHelper.AcLanguage() + " FROM sysParameter WHERE SysCode=@SysCode AND CmdCode=@CmdCode";

        /// <summary>
        /// SysCode and the CmdCode values are fixed in the text, so this query takes no parameters.
        /// </summary>
        private string SQL_SELECT_Audit = "SELECT SysCode,CmdCode,CodeName" + SQLHelper.AcLanguage() + " FROM sysParameter WHERE SysCode=7 AND (cmdCode=2 Or cmdCode=3) ORDER BY CmdCode ASC";

        private string SQL_SELECT_Approver = "SELECT SysCode,CmdCode,CodeName" + SQLHelper.AcLanguage() + " FROM sysParameter WHERE SysCode=7 AND (cmdCode=3 Or cmdCode=4) ORDER BY CmdCode ASC";

        /// <summary>
        /// Loads every parameter row with its isSystem flag, so Parameter_ALL_Combo_Table can
        /// filter the rows in memory without another query.
        /// </summary>
        private string SQL_ALL_SELECT_TABLE = "SELECT SysCode,CmdCode,CodeName" + SQLHelper.AcLanguage() + ",isSystem FROM sysParameter";

        /// <summary>
        /// Matches when any one of the three names is already used within the same SysCode, so a
        /// clash in a single language counts as a duplicate.
        /// </summary>
        private string SQL_Pa_EXISTS = "SELECT 1 FROM sysParameter WHERE SysCode=@SysCode AND (CodeName1=@CodeName1 OR CodeName2=@CodeName2 OR CodeName3=@CodeName3)";

        /// <summary>
        /// Groups item-master rows by item type for one order type and joins names from the SysCode
        /// 19 list; an item type with no matching parameter row still appears, with a null
        /// CodeName.
        /// </summary>
        private string SQL_SOPO_SELECT = "SELECT cmdCode=a.Item_Type,a.Order_Type,CodeName=b.CodeName" + SQLHelper.AcLanguage() +" FROM sysItemMaster a " +
                                         "LEFT JOIN sysParameter b ON (a.Item_Type=b.CmdCode AND b.sysCode=19) WHERE a.Order_Type=@Order_Type GROUP BY a.Item_Type,a.Order_Type,b.CodeName" + SQLHelper.AcLanguage();

        /// <summary>
        /// Returns one row per distinct Item_Type for the given Order_Type, exposing the type as
        /// cmdCode so it can bind like the other code lists.
        /// </summary>
        public DataTable Parameter_SOPO_Select_Table(int Order_Type)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_SOPO_SELECT, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@Order_Type", SqlDbType.Int);
            sda.SelectCommand.Parameters["@Order_Type"].Value = Order_Type;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }



        /// <summary>
        /// Returns 1 when some row in SysCode already has any of the given names, otherwise 0; when
        /// nothing matches, ExecuteScalar yields null and Convert.ToInt32 turns that into 0.
        /// </summary>
        public int Parameter_Exists(int SysCode, string CodeName1, string CodeName2, string CodeName3)
        {
            int Result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL_Pa_EXISTS;
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysCode", SqlDbType.Int);
            cmd.Parameters.Add("@CodeName1", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CodeName2", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CodeName3", SqlDbType.NVarChar, 50);
            cmd.Parameters["@SysCode"].Value = SysCode;
            cmd.Parameters["@CodeName1"].Value = CodeName1;
            cmd.Parameters["@CodeName2"].Value = CodeName2;
            cmd.Parameters["@CodeName3"].Value = CodeName3;
            // Any database error is also reported as 0, which makes the name look free.
            try
            {
                Result = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Filters a table already in memory, normally the one from Parameter_All_Select_Table,
        /// without touching the database; the source must have SysCode and isSystem columns for the
        /// filter expression.
        /// </summary>
        public DataTable Parameter_ALL_Combo_Table(DataTable dt, int SysCode)
        {
            // SysCode is an int, so the concatenated expression is a plain number, for example
            // "SysCode=5 AND isSystem<>1".
            DataRow[] rows = dt.Select("SysCode=" + SysCode + " AND isSystem<>1");
            // Clone copies only the schema, so the result keeps the source columns; when no row
            // matches, it comes back empty with those columns.
            DataTable dtTable = dt.Clone();
            for (int i = 0; i < rows.Length; i++)
            {
                dtTable.ImportRow(rows[i]);
            }
            return dtTable;
        }

        public DataTable Parameter_All_Select_Table()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_ALL_SELECT_TABLE, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dtResult = new DataTable();
            sda.Fill(dtResult);
            return dtResult;
        }

        public DataTable Parameter_Select_Audit()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_SELECT_Audit, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        public DataTable Parameter_Select_Approver()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_SELECT_Approver, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        /// <summary>
        /// Returns the name of one code in the current language; the column value is passed through
        /// ToString, so a null name comes back as an empty string.
        /// </summary>
        public string Parameter_GetName(int SysCode, int CmdCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_GetName, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@SysCode", SqlDbType.Int);
            sda.SelectCommand.Parameters.Add("@CmdCode", SqlDbType.Int);
            sda.SelectCommand.Parameters["@SysCode"].Value = SysCode;
            sda.SelectCommand.Parameters["@CmdCode"].Value = CmdCode;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            // When no row matches SysCode and CmdCode, Rows[0] throws instead of returning a
            // value.
            string str = dsResult.Rows[0][0].ToString();
            return str;
        }

        public DataTable Parameter_Select_Part(int SysCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_SELECT_PART, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@SysCode", SqlDbType.Int);
            sda.SelectCommand.Parameters["@SysCode"].Value = SysCode;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        public DataTable Parameter_Select(int SysCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_Pa_SELECT, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@SysCode", SqlDbType.Int);
            sda.SelectCommand.Parameters["@SysCode"].Value = SysCode;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        public DataTable Parameter_Select_Currency(int SysCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_SELECT_CURRENCY, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@SysCode", SqlDbType.Int);
            sda.SelectCommand.Parameters["@SysCode"].Value = SysCode;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        /// <summary>
        /// Lists the sysParameterMain entries whose isSystem is 0, with one name column picked by
        /// the language suffix.
        /// </summary>
        public DataTable ParameterMain_Select()
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_PaMain_SELECT, con);
            sda.SelectCommand.CommandTimeout = 900;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }


        public DataTable ParameterALL_Select(int SysCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter sda = new SqlDataAdapter();
            sda.SelectCommand = new SqlCommand(SQL_ALL_SELECT, con);
            sda.SelectCommand.CommandTimeout = 900;
            sda.SelectCommand.Parameters.Add("@SysCode", SqlDbType.Int);
            sda.SelectCommand.Parameters["@SysCode"].Value = SysCode;
            DataTable dsResult = new DataTable();
            sda.Fill(dsResult);
            return dsResult;
        }

        /// <summary>
        /// Returns the next free CmdCode for SysCode as the current maximum plus one; for example,
        /// a maximum of 7 gives 8.
        /// </summary>
        public int Parameter_GetCmdCode(int SysCode)
        {
            int Result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_Pa_MAXCODE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysCode", SqlDbType.Int);
            cmd.Parameters["@SysCode"].Value = SysCode;
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // MAX over no rows returns NULL, which ToString turns into an empty string, so
                // Result stays 0 and an empty list gets code 1.
                if (!string.IsNullOrEmpty(dr[0].ToString()))
                {
                    Result = Convert.ToInt32(dr[0]);
                }
            }
            con.Close();
            cmd.Connection.Close();
            return Result + 1;
        }

        /// <summary>
        /// Model 1 inserts a new code and any other value updates the three names of an existing
        /// SysCode and CmdCode pair; an update that matches no row changes nothing and raises no
        /// error.
        /// </summary>
        public void Parameter_Opertion(int SysCode, int CmdCode, string CodeName1, string CodeName2, string CodeName3, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand();
            if (Model == 1)
            {
                cmd.CommandText = SQL_Pa_INSERT;
            }
            else
            {
                cmd.CommandText = SQL_Pa_UPDATE;
            }
            cmd.Connection = con;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysCode", SqlDbType.Int);
            cmd.Parameters.Add("@CmdCode", SqlDbType.Int);
            // The names are sent as NVarChar(50) parameters.
            cmd.Parameters.Add("@CodeName1", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CodeName2", SqlDbType.NVarChar, 50);
            cmd.Parameters.Add("@CodeName3", SqlDbType.NVarChar, 50);

            cmd.Parameters["@SysCode"].Value = SysCode;
            cmd.Parameters["@CmdCode"].Value = CmdCode;
            cmd.Parameters["@CodeName1"].Value = CodeName1;
            cmd.Parameters["@CodeName2"].Value = CodeName2;
            cmd.Parameters["@CodeName3"].Value = CodeName3;

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes exactly one code by its SysCode and CmdCode pair; when the pair does not exist,
        /// nothing is removed.
        /// </summary>
        public void Parameter_Delete(int SysCode, int CmdCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand cmd = new SqlCommand(SQL_Pa_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysCode", SqlDbType.Int);
            cmd.Parameters.Add("@CmdCode", SqlDbType.Int);
            cmd.Parameters["@SysCode"].Value = SysCode;
            cmd.Parameters["@CmdCode"].Value = CmdCode;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns an open reader over the shared connection; the caller must finish reading before
        /// calling any other method on this instance, because the next call closes the connection.
        /// </summary>
        public SqlDataReader Parameter_CmdCode(int SysCode, int CmdCode)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_Pa_CmdCode, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@SysCode", SqlDbType.Int);
            cmd.Parameters.Add("@CmdCode", SqlDbType.Int);
            cmd.Parameters["@SysCode"].Value = SysCode;
            cmd.Parameters["@CmdCode"].Value = CmdCode;
            SqlDataReader dr = cmd.ExecuteReader();
            return dr;
        }
    }
}
