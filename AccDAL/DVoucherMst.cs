/*
 * Reads and writes rows of the FVoucherMST table and runs four voucher stored procedures, all
 * through one SqlConnection field that every method shares. Most methods close that connection,
 * reset its connection string from SQLHelper, open it, run one command with a 900-second timeout
 * and close it again; three hand back an open SqlDataReader instead. The State column moves
 * through fixed values: Audit sets 3 and UnAudit sets 2, while Approver sets 4 and UnApprover sets
 * 3 again. New rows take their VoucherID from VoucherMST_GetVoucherID, and VoucherMST_Opertion
 * either inserts or updates depending on Model.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace AccDAL
{
    public class DVoucherMst
    {
        /// <summary>
        /// Shared by every method on the instance, so calls must not overlap: each one closes this
        /// connection first, which also ends any reader still open from VoucherMST_Detail,
        /// VoucherMST_VoucherID or VoucherMST_VoucherNO.
        /// </summary>
        SqlConnection con = new SqlConnection();

        #region SQL
        /// <summary>
        /// MAX over an empty table still yields one row, holding NULL, which
        /// VoucherMST_GetVoucherID turns into a next ID of 1.
        /// </summary>
        string SQL_VOUCHERMST_GETVOUCHERID = "SELECT MAX(VoucherID) AS VoucherID FROM FVoucherMST";
        string SQL_VOUCHERMST_GETVOUCHERNO = "SELECT dbo.GetVoucherNO(@Year)";
        string SQL_VOUCHERMST_VOUCHERID = "SELECT VoucherID FROM FVoucherMST WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_VOUCHERNO_EXISTS = "SELECT VoucherID FROM FVoucherMST WHERE VoucherType=@VoucherType AND VoucherNO=@VoucherNO AND SysYear=@Year AND Period=@Month";
        string SQL_VOUCHERMST_INSERT = "INSERT INTO FVoucherMST(VoucherID,VoucherType,VoucherNO,DetailNum,SysYear,Period,CompanyID,AccountDate,InputDate,InputUser,EditDate,ExplanationType,ExplanationName,DepartmentID,State) VALUES(@VoucherID,@VoucherType,@VoucherNO,@DetailNum,@SysYear,@Period,@CompanyID,@AccountDate,@InputDate,@InputUser,@EditDate,@ExplanationType,@ExplanationName,@DepartmentID,@State)";
        string SQL_VOUCHERMST_UPDATE = "UPDATE FVoucherMST SET VoucherType=@VoucherType,VoucherNO=@VoucherNO,DetailNum=@DetailNum,SysYear=@SysYear,Period=@Period, CompanyID=@CompanyID,AccountDate=@AccountDate,EditDate=@EditDate,EditUser=@EditUser,ExplanationType=@ExplanationType,ExplanationName=@ExplanationName,DepartmentID=@DepartmentID WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_DELETE = "DELETE FROM FVoucherMST WHERE VoucherID=@VoucherID";
        /// <summary>
        /// The audit and approval statements set State without testing its current value in SQL, so
        /// callers decide whether a voucher may move, for example, from 2 to 3 or from 3 to 4.
        /// </summary>
        string SQL_VOUCHERMST_AUDIT = "UPDATE FVoucherMST SET Checker=@Checker,State=3 WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_UNAUDIT = "UPDATE FVoucherMST SET Checker=null,State=2 WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_DETAIL = "SELECT * FROM FVoucherMST WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_APPROVER = "UPDATE FVoucherMST SET Approver=@Approver,State=4 WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_UNAPPROVER = "UPDATE FVoucherMST SET Approver=null,State=3 WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_VOUCHERNO = "SELECT VoucherNO FROM FVoucherMST WHERE VoucherID=@VoucherID";
        string SQL_VOUCHERMST_DEPARTMENT_EXISTS = "SELECT 1 FROM FVoucherMST WHERE DepartmentID=@DepartmentID";
        /// <summary>
        /// AccountDate is compared for equality with the full DateTime passed in, so a value
        /// carrying a time of day only matches rows stored with that exact time; SQL_POST_CHECK
        /// uses the same filter.
        /// </summary>
        string SQL_VOUCHERMST_DELETE_CHECK = "DELETE FROM FVoucherMST WHERE VoucherType=4 AND AccountDate=@InputDate";
        string SQL_POST_CHECK = "SELECT State FROM FVoucherMST WHERE VoucherType=4 AND AccountDate=@InputDate";
        string SQL_Reg_Num = "SELECT COUNT(VoucherID) FROM FVoucherMST";
        #endregion SQL

        #region VoucherMST_Reg_Num
        public int VoucherMST_Reg_Num()
        {
            int j = 0;
            // Closing before assigning ConnectionString is required because ADO.NET rejects that
            // assignment on an open connection; it also resets the shared connection if an earlier
            // call threw before reaching its own Close.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_Reg_Num;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            try
            {
                // COUNT always returns one row, so 0 here means either an empty table or a failed
                // query, which the catch also maps to 0.
                j = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                j = 0;
            }
            // Close sits outside try, but the catch absorbs query errors, so it still runs unless
            // Open itself failed.
            con.Close();
            return j;
        }
        #endregion VoucherMST_Reg_Num

        #region VoucherMST_Post_Check
        public int VoucherMST_Post_Check(DateTime InputDate)
        {
            int j = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_POST_CHECK;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@InputDate", SqlDbType.DateTime);
            myCommand.Parameters["@InputDate"].Value = InputDate;
            try
            {
                // ExecuteScalar takes State from the first matching row only. No match gives null
                // and Convert.ToInt32(null) is 0, while a NULL State raises InvalidCastException,
                // which is also caught as 0. With several matching rows, the one returned depends
                // on the order SQL Server produces.
                j = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                j = 0;
            }
            con.Close();
            return j;
        }
        #endregion VoucherMST_Post_Check

        #region VoucherMST_Delete_Check
        public void VoucherMST_Delete_Check(DateTime InputDate)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_DELETE_CHECK, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@InputDate", SqlDbType.DateTime);
            cmd.Parameters["@InputDate"].Value = InputDate;
            // Removes every VoucherType 4 row for that date in one statement and returns nothing;
            // an exception skips the Close below, and the next call's leading Close resets the
            // connection.
            cmd.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherMST_Delete_Check
        
        #region VoucherMST_Department_EXISTS
        public int  VoucherMST_Department_EXISTS(int DepartmentID)
        {
            int j = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_VOUCHERMST_DEPARTMENT_EXISTS;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@DepartmentID", SqlDbType.Int);
            myCommand.Parameters["@DepartmentID"].Value = DepartmentID;
            try
            {
                // Returns 1 when at least one voucher uses this DepartmentID, and 0 when none does
                // or the query fails.
                j = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                j = 0;
            }
            con.Close();
            return j;
        }
        #endregion

        #region VoucherMST_GetVoucherNOList
        public string VoucherMST_GetVoucherNOList(int VoucherID)
        {
            string j = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_VOUCHERNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            try
            {
                 // No matching row makes ExecuteScalar return null, so ToString throws and the
                 // catch returns an empty string; a NULL VoucherNO also ends up as an empty
                 // string, because DBNull.ToString() is empty.
                 j = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                j = "";
            }
            con.Close();
            return j;
        }
        #endregion

        #region VoucherMST_Approver
        public void VoucherMST_Approver(string Approver, int VoucherID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_APPROVER, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Approver", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@Approver"].Value = Approver;
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            // Sets Approver and State 4 for the given ID; an unknown ID updates nothing and raises
            // no error, since the affected-row count is discarded.
            cmd.ExecuteNonQuery();
            con.Close();
        }
        #endregion

        #region VoucherMST_UnApprover
        /// <summary>
        /// Clears Approver and sets State back to 3, reversing VoucherMST_Approver.
        /// </summary>
        public void VoucherMST_UnApprover(int VoucherID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_UNAPPROVER, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            cmd.ExecuteNonQuery();
            con.Close();
        }
        #endregion

        #region VoucherMST_Detail
        public SqlDataReader VoucherMST_Detail(int VoucherID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_DETAIL, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            // CloseConnection ties the shared connection to the returned reader. The caller must
            // finish reading and close it before any other call on this instance, because each
            // call starts by closing con.
            SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return myReader;
        }
        #endregion

        #region VoucherMST_GetVoucherID
        public int VoucherMST_GetVoucherID()
        {
            int j = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_GETVOUCHERID, con);
            cmd.CommandTimeout = 900;

            SqlDataReader myReader = cmd.ExecuteReader();
            while (myReader.Read())
            {
                // The single MAX row holds DBNull when the table is empty, and DBNull.ToString()
                // is empty, so j stays 0 in that case.
                if (string.IsNullOrEmpty(myReader[0].ToString()) == false)
                {
                    j = Convert.ToInt32(myReader[0]);
                }
            }
            con.Close();
            cmd.Connection.Close();
            // The next ID is the current maximum plus one: with a largest VoucherID of 57 this
            // returns 58, and with no rows it returns 1.
            return j + 1;
        }
        #endregion VoucherMST_GetVoucherID

        #region VoucherMST_GetVoucherNO
        public string VoucherMST_GetVoucherNO(int Year)
        {
            string j = "";
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            // dbo.GetVoucherNO is a database function; only the single scalar it returns for @Year
            // is read here.
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_GETVOUCHERNO, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Year", SqlDbType.Int);
            cmd.Parameters["@Year"].Value = Year;

            SqlDataReader myReader = cmd.ExecuteReader();
            while (myReader.Read())
            {
                // A NULL result leaves j as an empty string, so the caller never receives a null
                // reference.
                if (string.IsNullOrEmpty(myReader[0].ToString()) == false)
                {
                    j = myReader[0].ToString();
                }
            }
            con.Close();
            cmd.Connection.Close();
            return j;
        }
        #endregion VoucherMST_GetVoucherNO

        #region VoucherMST_VoucherID
        public SqlDataReader VoucherMST_VoucherID(int VoucherID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_VOUCHERID, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            // The reader has a row only if the ID exists, so callers can test existence with
            // Read(); closing the reader also closes the shared connection.
            SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return myReader;
        }
        #endregion VoucherMST_VoucherID

        #region VoucherMST_VoucherNO
        public SqlDataReader VoucherMST_VoucherNO(int VoucherType, string VoucherNO, int Year,int Month)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_VOUCHERNO_EXISTS, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherType", SqlDbType.Int);
            // Size 8 limits the value sent: a longer VoucherNO is cut to its first 8 characters
            // before matching, so "123456789" is compared as "12345678".
            cmd.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 8);
            cmd.Parameters.Add("@Year", SqlDbType.Int);
            cmd.Parameters.Add("@Month", SqlDbType.Int);
            cmd.Parameters["@VoucherType"].Value = VoucherType;
            cmd.Parameters["@VoucherNO"].Value = VoucherNO;
            cmd.Parameters["@Year"].Value = Year;
            cmd.Parameters["@Month"].Value = Month;
            // A row comes back when a voucher already has this type, number, year and month. As
            // with VoucherMST_Detail, the reader owns the connection until it is closed.
            SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            return myReader;
        }
        #endregion VoucherMST_VoucherNO

        #region VoucherMST_Opertion
        public void VoucherMST_Opertion(int VoucherID, int VoucherType, string VoucherNO, int DetailNum, int SysYear, int Period,int CompanyID, DateTime AccountDate,DateTime InputDate, string InputUser,DateTime EditDate, string EditUser, string ExplanationType, string ExplanationName, int DepartmentID, int State, int Model)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlCommand myCommand = new SqlCommand();
            // Model 1 selects the INSERT; every other value, such as 0 or 2, selects the UPDATE
            // keyed on VoucherID.
            if (Model == 1)
            {
                myCommand.CommandText = SQL_VOUCHERMST_INSERT;
            }
            else
            {
                myCommand.CommandText = SQL_VOUCHERMST_UPDATE;
            }

            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            // These twelve parameters are common to both statements. The UPDATE text has no
            // @State, so on update State is bound but the stored value does not change.
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@VoucherType", SqlDbType.Int);
            myCommand.Parameters.Add("@VoucherNO", SqlDbType.NVarChar, 8);
            myCommand.Parameters.Add("@DetailNum", SqlDbType.Int);
            myCommand.Parameters.Add("@SysYear", SqlDbType.Int);
            myCommand.Parameters.Add("@Period", SqlDbType.Int);
            myCommand.Parameters.Add("@CompanyID", SqlDbType.Int);
            myCommand.Parameters.Add("@AccountDate", SqlDbType.DateTime);
            myCommand.Parameters.Add("@ExplanationType", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@ExplanationName", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@DepartmentID", SqlDbType.Int);
            myCommand.Parameters.Add("@State", SqlDbType.Int);
            // The audit columns differ by mode: an insert records InputDate, InputUser and
            // EditDate, while an update records EditDate and EditUser and leaves the stored
            // InputDate and InputUser as they are. Arguments the chosen mode does not use are
            // ignored.
            if (Model == 1)
            {
                // SmallDateTime rounds to the nearest minute and has a narrower range than
                // DateTime, so an out-of-range value makes ExecuteNonQuery fail.
                myCommand.Parameters.Add("@InputDate", SqlDbType.SmallDateTime);
                myCommand.Parameters.Add("@InputUser", SqlDbType.NVarChar, 20);
                myCommand.Parameters.Add("@EditDate", SqlDbType.SmallDateTime);
            }
            else
            {
                myCommand.Parameters.Add("@EditDate", SqlDbType.SmallDateTime);
                myCommand.Parameters.Add("@EditUser", SqlDbType.NVarChar, 20);
            }

            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@VoucherType"].Value = VoucherType;
            myCommand.Parameters["@VoucherNO"].Value = VoucherNO;
            myCommand.Parameters["@DetailNum"].Value = DetailNum;
            myCommand.Parameters["@SysYear"].Value = SysYear;
            myCommand.Parameters["@Period"].Value = Period;
            myCommand.Parameters["@CompanyID"].Value = CompanyID;
            myCommand.Parameters["@AccountDate"].Value = AccountDate;
            myCommand.Parameters["@ExplanationType"].Value = ExplanationType;
            myCommand.Parameters["@ExplanationName"].Value = ExplanationName;
            myCommand.Parameters["@DepartmentID"].Value = DepartmentID;
            myCommand.Parameters["@State"].Value = State;

            if (Model == 1)
            {
                myCommand.Parameters["@InputDate"].Value = InputDate;
                myCommand.Parameters["@InputUser"].Value = InputUser;
                myCommand.Parameters["@EditDate"].Value = EditDate;
            }
            else
            {
                myCommand.Parameters["@EditDate"].Value = EditDate;
                myCommand.Parameters["@EditUser"].Value = EditUser;
            }

            // The affected-row count is not checked, so an UPDATE whose VoucherID matches no row
            // completes without error.
            myCommand.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherMST_Opertion

        #region VoucherMST_Delete
        public void VoucherMST_Delete(int VoucherID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_DELETE, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            // Deleting an ID that does not exist is not an error here, because the affected-row
            // count is ignored.
            cmd.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherMST_Delete

        #region VoucherMST_Audit
        public void VoucherMST_Audit(string Checker, int VoucherID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_AUDIT, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@Checker", SqlDbType.NVarChar, 20);
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@Checker"].Value = Checker;
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            // Stamps Checker and sets State 3; VoucherMST_UnAudit reverses this by clearing
            // Checker and setting State 2.
            cmd.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherMST_Audit

        #region VoucherMST_UnAudit
        public void VoucherMST_UnAudit(int VoucherID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL_VOUCHERMST_UNAUDIT, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@VoucherID", SqlDbType.Int);
            cmd.Parameters["@VoucherID"].Value = VoucherID;
            // Like the other writes, an ID that matches no row changes nothing and raises no
            // error.
            cmd.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherMST_UnAudit

        #region VoucherDTL_SalesOrder
        public void VoucherDTL_SalesOrder(int VoucherID, int InvoiceID, int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            // Only the procedure name and three IDs are sent; whatever the procedure reads or
            // writes is decided in the database, and no result is read back.
            SqlCommand myCommand = new SqlCommand("sp_SalesOrder_Voucher", con);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            myCommand.Parameters.Add("@CompanyID", SqlDbType.Int);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            myCommand.Parameters["@CompanyID"].Value = CompanyID;
            myCommand.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherDTL_SalesOrder

        #region VoucherDTL_SOReturn
        public void VoucherDTL_SOReturn(int VoucherID, int ReturnID, int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            // Takes a ReturnID instead of an InvoiceID; otherwise the flow matches
            // VoucherDTL_SalesOrder.
            SqlCommand myCommand = new SqlCommand("sp_SoReturn_Voucher", con);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            myCommand.Parameters.Add("@CompanyID", SqlDbType.Int);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@ReturnID"].Value = ReturnID;
            myCommand.Parameters["@CompanyID"].Value = CompanyID;
            myCommand.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherDTL_SOReturn

        #region VoucherDTL_PurchaseOrder
        public void VoucherDTL_PurchaseOrder(int VoucherID, int InvoiceID, int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand("sp_PurchaseOrder_Voucher", con);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            myCommand.Parameters.Add("@CompanyID", SqlDbType.Int);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            myCommand.Parameters["@CompanyID"].Value = CompanyID;
            myCommand.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherDTL_PurchaseOrder

        #region VoucherInputDTL_PurchaseOrder
        /// <summary>
        /// Differs from VoucherDTL_PurchaseOrder only in the procedure it calls; the three IDs are
        /// passed in the same way.
        /// </summary>
        public void VoucherInputDTL_PurchaseOrder(int VoucherID, int InvoiceID, int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand("sp_PurchaseOrderInput_Voucher", con);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@InvoiceID", SqlDbType.Int);
            myCommand.Parameters.Add("@CompanyID", SqlDbType.Int);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@InvoiceID"].Value = InvoiceID;
            myCommand.Parameters["@CompanyID"].Value = CompanyID;
            myCommand.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherInputDTL_PurchaseOrder

        #region VoucherDTL_POReturn
        /// <summary>
        /// Follows the same pattern as the other procedure calls, with an extra State argument
        /// passed through unchanged.
        /// </summary>
        public void VoucherDTL_POReturn(int VoucherID, int ReturnID, int CompanyID, int State)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand("sp_PoReturn_Voucher", con);
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@ReturnID", SqlDbType.Int);
            myCommand.Parameters.Add("@CompanyID", SqlDbType.Int);
            myCommand.Parameters.Add("@State", SqlDbType.Int);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@ReturnID"].Value = ReturnID;
            myCommand.Parameters["@CompanyID"].Value = CompanyID;
            myCommand.Parameters["@State"].Value = State;
            myCommand.ExecuteNonQuery();
            con.Close();
        }
        #endregion VoucherDTL_POReturn
    }
}
