/*
 * Reads one company's settings from the sysCompany table by Company_ID. Three methods each return
 * a single column through Company_Scalar, and Company_Select_CompanyID returns the whole row as a
 * DataTable. All four share the one SqlConnection field, so each call closes it, reloads the
 * connection string from SQLHelper and reopens it before running its query.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccDAL
{
    //公司设置
    public class DCompany
    {
        private string SQL_COMPANY_NAME = "SELECT CompanyName FROM sysCompany WHERE Company_ID=@CompanyID";
        private string SQL_COMPANY_CURRENCYNO = "SELECT CurrencyNO FROM sysCompany WHERE Company_ID=@CompanyID";
        private string SQL_COMPANY_CURRENCYID = "SELECT Currency_ID FROM sysCompany WHERE Company_ID=@CompanyID";
        private string SQL_COMPANY_COMPANYID = "SELECT Company_ID,CompanyName,Currency_ID AS CurrencyID,CurrencyNO FROM sysCompany WHERE Company_ID=@CompanyID";

        /// <summary>
        /// Every query below uses this one connection. ADO.NET refuses a new ConnectionString while
        /// the connection is open, which is why each method calls Close first.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        //公司名称
        public string Company_CompanyName(int CompanyID)
        {
            return Convert.ToString(Company_Scalar(SQL_COMPANY_NAME, CompanyID));
        }
        //金额小数位数
        public string Company_CurrencyNO(int CompanyID)
        {
            return Convert.ToString(Company_Scalar(SQL_COMPANY_CURRENCYNO, CompanyID));
        }
        //本位币
        public int Company_CurrencyID(int CompanyID)
        {
            // If the row exists but Currency_ID is NULL, the query gives DBNull.Value, which
            // Convert.ToInt32 cannot convert, so this throws instead of returning 0.
            return Convert.ToInt32(Company_Scalar(SQL_COMPANY_CURRENCYID, CompanyID));
        }
        public DataTable Company_Select_CompanyID(int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter ad = new SqlDataAdapter();
            ad.SelectCommand = new SqlCommand(SQL_COMPANY_COMPANYID, con);
            ad.SelectCommand.CommandTimeout = 900;
            ad.SelectCommand.Parameters.Add("@CompanyID", SqlDbType.Int);
            ad.SelectCommand.Parameters["@CompanyID"].Value = CompanyID;
            DataTable dt = new DataTable();
            // Fill leaves the table with no rows for an unknown CompanyID. The query's alias
            // renames Currency_ID to CurrencyID in the result.
            ad.Fill(dt);
            return dt;
        }
        // An unknown company gives null here, which the callers above turn into "" or 0.
        private object Company_Scalar(string SQL, int CompanyID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand(SQL, con);
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@CompanyID", SqlDbType.Int);
            cmd.Parameters["@CompanyID"].Value = CompanyID;
            object o = cmd.ExecuteScalar();
            con.Close();
            return o;
        }
    }
}
