/*
 * Reads and writes payment-term records in the sysPayment table through lookups, existence checks,
 * grid and combo-box lists, deletion and one shared insert-or-update. Every public method closes
 * the shared connection, resets its connection string from SQLHelper, reopens it and runs one
 * command; no other state is kept between calls. The database does not generate IDs here: a caller
 * takes the next number from Payment_Select_PaymentID and passes it in a PaymentInfo to
 * Explanation_Opertion with Model 1. Most scalar checks turn a missing row or any exception into
 * 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccModels;

namespace AccDAL
{
    public class DPayment
    {
        /// <summary>
        /// Every method of an instance shares this one connection, and each call closes and reopens
        /// it, so calls on the same instance must not overlap. After a call returns, the connection
        /// stays open until the next call closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        string SQL_PAYMENT_INSERT = "INSERT INTO sysPayment(PaymentID,PaymentNO,Name1,Name2,Name3,ItemID,MonthItem,PaymentType,PeriodMonth,PeriodDay,PeriodNum,PaymentCondition) VALUES(@PaymentID,@PaymentNO,@Name1,@Name2,@Name3,@ItemID,@MonthItem,@PaymentType,@PeriodMonth,@PeriodDay,@PeriodNum,@PaymentCondition)";
        string SQL_PAYMENT_UPDATE = "UPDATE sysPayment SET PaymentNO=@PaymentNO,Name1=@Name1,Name2=@Name2,Name3=@Name3,ItemID=@ItemID, MonthItem=@MonthItem,PaymentType=@PaymentType,PeriodMonth=@PeriodMonth,PeriodDay=@PeriodDay,PeriodNum=@PeriodNum,PaymentCondition=@PaymentCondition WHERE PaymentID=@PaymentID";
        private string SQL_PAYMENT_PAYMENTID = "SELECT PaymentID,PaymentNO,Name1,Name2,Name3,ItemID,MonthItem,PaymentType,PeriodMonth,PeriodDay,PeriodNum,PaymentCondition FROM sysPayment WHERE PaymentID=@PaymentID";
        private string SQL_PAYMENT_MAXPAYMENTID = "SELECT PaymentID=MAX(PaymentID) FROM sysPayment";
        /// <summary>
        /// The SQLHelper.AcLanguage() value is spliced into this text once, when the instance is
        /// created, so a later change in what it returns only affects a new DPayment. Four code
        /// columns are replaced by dbo.GetParameterName results, each with its own fixed first
        /// argument. PaymentType is not selected.
        /// </summary>
        private string SQL_PAYMENT_DETAIL = "SELECT PaymentID,PaymentNO,Name1,Name2,Name3,ItemID=dbo.GetParameterName(40,ItemID," + SQLHelper.AcLanguage() + "),MonthItem=dbo.GetParameterName(39,MonthItem," + SQLHelper.AcLanguage() + "), PeriodMonth,PeriodDay=dbo.GetParameterName(38,PeriodDay," + SQLHelper.AcLanguage() + "),PeriodNum,PaymentCondition=dbo.GetParameterName(37,PaymentCondition," + SQLHelper.AcLanguage() + ") FROM sysPayment ORDER BY PaymentNO ASC";
        private string SQL_PAYMENT_DELETE = "DELETE FROM sysPayment WHERE PaymentID=@PaymentID";
        /// <summary>
        /// "Name" + AcLanguage() must form an existing column name such as Name1 for the query to
        /// run. The display text joins number and name, e.g. PaymentNO P01 and name Cash give "P01
        /// -- Cash".
        /// </summary>
        string SQL_PAYMENT_COMBO = "SELECT PaymentID,PaymentNO=PaymentNO+' -- '+Name" + SQLHelper.AcLanguage() + " FROM sysPayment ORDER BY PaymentNO ASC";
        string SQL_PAYMENT_GetName = "SELECT PaymentNO=PaymentNO+' -- '+Name" + SQLHelper.AcLanguage() + " FROM sysPayment WHERE PaymentID=@PaymentID";
        /// <summary>
        /// SELECT 1 yields 1 when at least one row matches; otherwise it yields no row at all,
        /// which ExecuteScalar reports as null.
        /// </summary>
        string SQL_PAYMENT_EXISTS = "SELECT 1 FROM sysPayment WHERE PaymentNO=@PaymentNO";
        string SQL_PAYMENT_ALL_EXISTS = "SELECT dbo.GetDisplayPayment(@PaymentID)";
        string SQL_PAYMENT_CONDITION_EXISTS = "SELECT 1 FROM sysPayment WHERE PaymentCondition=@PaymentCondition";
        /// <summary>
        /// 报错付款条件
        /// </summary>
        public int Payment_Condition_EXISTS(int PaymentCondition)
        {
            // With no matching row ExecuteScalar returns null and Convert.ToInt32(null) is 0, so
            // the result is 1 if any payment uses this condition and 0 if none does. A query error
            // is also reported as 0.
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_PAYMENT_CONDITION_EXISTS;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@PaymentCondition", SqlDbType.Int);
            myCommand.Parameters["@PaymentCondition"].Value = PaymentCondition;
            try
            {
                result = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// 报错付款条件
        /// </summary>
        public int Payment_ALL_EXISTS(int PaymentID)
        {
            // The integer comes from dbo.GetDisplayPayment. A NULL result makes Convert.ToInt32
            // throw on DBNull, and the catch returns 0, so 0 does not distinguish a failure from a
            // real zero.
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_PAYMENT_ALL_EXISTS;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@PaymentID", SqlDbType.Int);
            myCommand.Parameters["@PaymentID"].Value = PaymentID;
            try
            {
                result = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// 检测付款条件
        /// </summary>
        public int Payment_PaymentNO_EXISTS(string PaymentNO)
        {
            // This uses the same 1/0 pattern as Payment_Condition_EXISTS, keyed on PaymentNO sent
            // as NVarChar(50). The comparison follows the column's collation.
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_PAYMENT_EXISTS;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@PaymentNO", SqlDbType.NVarChar, 50);
            myCommand.Parameters["@PaymentNO"].Value = PaymentNO;
            try
            {
                result = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// 根据名称值返回名字
        /// </summary>
        public string Payment_GetName(int PaymentID)
        {
            // With no matching row ExecuteScalar returns null and ToString throws, which the catch
            // turns into "". A NULL joined value also gives "", since DBNull.ToString() is empty.
            string result = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_PAYMENT_GetName, con);
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@PaymentID", SqlDbType.Int);
            myCommand.Parameters["@PaymentID"].Value = PaymentID;
            try
            {
                result = myCommand.ExecuteScalar().ToString();
            }
            catch
            {
                result = "";
            }

            return result;
        }

        /// <summary>
        /// 付款条件ComboBox
        /// </summary>
        public DataTable Payment_Select_Combo()
        {
            // Each row holds PaymentID plus the joined display text under the PaymentNO column,
            // sorted by number. An empty sysPayment gives an empty table.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myda = new SqlDataAdapter();
            myda.SelectCommand = new SqlCommand(SQL_PAYMENT_COMBO, con);
            myda.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myda.Fill(myDataTable);
            return myDataTable;
        }


        /// <summary>
        /// 删除付款条件
        /// </summary>
        public void Payment_Delete(int PaymentID)
        {
            // No existence check is made, so an unknown PaymentID deletes nothing and raises no
            // error. Database errors are not caught and reach the caller.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommend = new SqlCommand(SQL_PAYMENT_DELETE, con);
            myCommend.CommandTimeout = 900;
            myCommend.Parameters.Add("@PaymentID", SqlDbType.Int);
            myCommend.Parameters["@PaymentID"].Value = PaymentID;
            myCommend.ExecuteNonQuery();
        }

        /// <summary>
        /// 检测付款条件
        /// </summary>
        public int Payment_Select_Exists(int PaymentID)
        {
            // ExecuteScalar takes the first column of the first row, which here is PaymentID
            // itself. An existing ID 7 returns 7 and a missing one returns 0, so a stored
            // PaymentID of 0 looks the same as absence.
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_PAYMENT_PAYMENTID, con);
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@PaymentID", SqlDbType.Int);
            myCommand.Parameters["@PaymentID"].Value = PaymentID;
            try
            {
                result = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }

            return result;
        }


        /// <summary>
        /// 付款条件ID
        /// </summary>
        public int Payment_Select_PaymentID()
        {
            // MAX over an empty table returns NULL, Convert.ToInt32 throws on DBNull and the catch
            // sets 0, so the first ID handed out is 1. With a current maximum of 12 the method
            // returns 13. The number is only read, not reserved.
            int result = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_PAYMENT_MAXPAYMENTID, con);
            myCommand.CommandTimeout = 900;
            try
            {
                result = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                result = 0;
            }
            return result + 1;
        }

        /// <summary>
        /// 付款条件
        /// </summary>
        public DataTable Payment_Select()
        {
            // The grid rows carry translated code columns built into SQL_PAYMENT_DETAIL.
            // Exceptions from Fill propagate to the caller.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(SQL_PAYMENT_DETAIL, con);
            myAdapter.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);
            return myDataTable;
        }

        /// <summary>
        /// 加载付款条件
        /// </summary>
        public DataTable Payment_Select_PaymentID_ALL(int PaymentID)
        {
            // Returns the raw stored codes, not translated names, for one PaymentID: one row if
            // the ID exists and none otherwise. Its columns are the same twelve that
            // Explanation_Opertion writes.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            myAdapter.SelectCommand = new SqlCommand(SQL_PAYMENT_PAYMENTID, con);
            myAdapter.SelectCommand.CommandTimeout = 900;
            myAdapter.SelectCommand.Parameters.Add("@PaymentID", SqlDbType.Int);
            myAdapter.SelectCommand.Parameters["@PaymentID"].Value = PaymentID;
            DataTable myDataTable = new DataTable();
            myAdapter.Fill(myDataTable);
            return myDataTable;
        }


        /// <summary>
        /// 新增或修改
        /// </summary>
        /// <param name="myPaymentInfo">付款条件</param>
        /// <param name="Model">1 为新增，其他为修改</param>
        public void Explanation_Opertion(PaymentInfo myPaymentInfo, int Model)
        {

            // Model 1 selects the INSERT and any other value the UPDATE. Both statements bind the
            // same twelve parameters. In the UPDATE, PaymentID is used only in the WHERE clause,
            // so an unknown ID updates nothing without error. An insert needs a PaymentID that is
            // not yet in the table.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            if (Model == 1)
            {
                myCommand.CommandText = SQL_PAYMENT_INSERT;
            }
            else
            {
                myCommand.CommandText = SQL_PAYMENT_UPDATE;
            }
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@PaymentID", SqlDbType.Int);
            myCommand.Parameters.Add("@PaymentNO", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Name1", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Name2", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@Name3", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@ItemID", SqlDbType.Int);
            myCommand.Parameters.Add("@MonthItem", SqlDbType.Int);
            myCommand.Parameters.Add("@PaymentType", SqlDbType.Int);
            myCommand.Parameters.Add("@PeriodMonth", SqlDbType.Int);
            myCommand.Parameters.Add("@PeriodDay", SqlDbType.Int);
            myCommand.Parameters.Add("@PeriodNum", SqlDbType.Int);
            myCommand.Parameters.Add("@PaymentCondition", SqlDbType.Int);

            // Values are taken from PaymentInfo as they are; nothing is validated here.
            myCommand.Parameters["@PaymentID"].Value = myPaymentInfo.paymentID;
            myCommand.Parameters["@PaymentNO"].Value = myPaymentInfo.paymentNO;
            myCommand.Parameters["@Name1"].Value = myPaymentInfo.name1;
            myCommand.Parameters["@Name2"].Value = myPaymentInfo.name2;
            myCommand.Parameters["@Name3"].Value = myPaymentInfo.name3;
            myCommand.Parameters["@ItemID"].Value = myPaymentInfo.itemID;
            myCommand.Parameters["@MonthItem"].Value = myPaymentInfo.monthItem;
            myCommand.Parameters["@PaymentType"].Value = myPaymentInfo.paymentType;
            myCommand.Parameters["@PeriodMonth"].Value = myPaymentInfo.periodMonth;
            myCommand.Parameters["@PeriodDay"].Value = myPaymentInfo.periodDay;
            myCommand.Parameters["@PeriodNum"].Value = myPaymentInfo.periodNum;
            myCommand.Parameters["@PaymentCondition"].Value = myPaymentInfo.paymentCondition;
            

            // The statement commits on its own, outside any transaction, and errors reach the
            // caller.
            myCommand.ExecuteNonQuery();
        }
    }
}
