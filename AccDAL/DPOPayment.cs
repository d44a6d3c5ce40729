/*
 * Reads purchase-order payment data from SQL Server into DataTables. One method returns an empty
 * table shaped like the payment detail rows, with a blank CreditName column added; the other
 * returns master rows matching an invoice number. Both reuse one connection field, resetting its
 * connection string each call and closing it after the fill.
 */
using System.Data.SqlClient;
using System.Data;

namespace AccDAL
{
    public class DPOPayment
    {
        private SqlConnection con = new SqlConnection();
        
        /// <summary>
        /// WHERE 1=2 matches no row, so filling with this query yields only the column schema.
        /// </summary>
        private string SQL_POPaymentDTL_SELECT_NULL = "SELECT LineNumber,Item_Number,''AS CreditName,CurrencyID,TaxRate,CurrencyAmount,PaymentAmount,BankAmount,Remark,CreditGenNO FROM FPOPaymentDTL WHERE 1=2";
        private string SQL_POPaymentMST_SELECT_InvoiceNO = "SELECT * FROM FPOPaymentMST WHERE InvoiceNO=@InvoiceNO";


        #region API Setting

        public DataTable POPaymentDTL_Select()
        {
            // Closing first lets the shared connection accept a new connection string even if a
            // previous call left it open.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_POPaymentDTL_SELECT_NULL, con);
            da.SelectCommand.CommandTimeout = 900;

            DataTable dtb = new DataTable();
            try
            {
                da.Fill(dtb);
            }
            finally
            {
                con.Close();
            }
            return dtb;
        }

        public DataTable POPaymentMST_InvoiceNO(string InvoiceNO)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();

            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = new SqlCommand(SQL_POPaymentMST_SELECT_InvoiceNO, con);
            da.SelectCommand.CommandTimeout = 900;

            // The invoice number is passed as an NVarChar parameter of size 20 rather than joined
            // into the SQL text.
            da.SelectCommand.Parameters.Add("@InvoiceNO", SqlDbType.NVarChar, 20);
            da.SelectCommand.Parameters["@InvoiceNO"].Value = InvoiceNO;

            DataTable dtb = new DataTable();
            try
            {
                da.Fill(dtb);
            }
            finally
            {
                // Runs even when the fill throws, so the shared connection is not left open.
                con.Close();
            }
            return dtb;
        }
        #endregion

    }
}
