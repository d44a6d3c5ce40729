/*
 * Reads and writes voucher detail lines in FVoucherDTL, each keyed by VoucherID and LineNumber and
 * holding account codes, DebitAmount and LenderAmount, foreign-currency amounts, a tax rate and
 * reference codes. Every method closes, reconfigures and reopens one shared SqlConnection before
 * running its command. The read methods return an empty schema-only table, a voucher's lines in
 * several column layouts, or a reader over one line. The existence checks report whether any line
 * uses an account code or currency. VoucherDTL_Opertion inserts or updates one line and
 * VoucherDTL_Delete removes one.
 */
using System.Data;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using AccModels;

namespace AccDAL
{
    public class DVoucherDTL
    {

        /// <summary>
        /// Shared by all methods. VoucherDTL_Currency_EXISTS and VoucherDTL_LineNumber leave a
        /// reader open on it, and the next call on this instance closes the connection, so a
        /// returned reader must be read to the end before any other call.
        /// </summary>
        private SqlConnection con = new SqlConnection();

        /// <summary>
        /// WHERE 1=2 matches no rows, so Fill yields only the column layout. The '' expressions add
        /// the text columns CreditName, SubCreditName and CFName alongside the stored ones.
        /// </summary>
        private string SQL_VOUCHERDTL_NULL = "SELECT CreditGenNO,'' AS CreditName,SubCreditGenNO,''as SubCreditName,CFNO,''as CFName,CurrencyID,TaxRate,ISNULL(DebitAmount,0) AS DebitAmount ,ISNULL(LenderAmount,0) AS LenderAmount,ISNULL(DebitCurrency,0) AS DebitCurrency,ISNULL(LenderCurrency,0) AS LenderCurrency,Remark,ItemNumber,CompanyCode,LineNumber,VoucherID FROM FVoucherDTL WHERE 1=2";
        /// <summary>
        /// Has the same columns as SQL_VOUCHERDTL_QUERY, but VoucherSummary and VoucherCreditNO
        /// come back as '' instead of names. NULL amounts are returned as 0.
        /// </summary>
        private string SQL_VOUCHERDTL_VOUCHERID = "SELECT '' as VoucherSummary,'' as VoucherCreditNO,CurrencyID,TaxRate,ISNULL(CurrencyAmount,0) AS CurrencyAmount,ISNULL(DebitAmount,0) AS DebitAmount ,ISNULL(LenderAmount,0) AS LenderAmount,ExplanationNO,CreditGenNO,LineNumber,VoucherID FROM FVoucherDTL WHERE VoucherID=@VoucherID";
        /// <summary>
        /// The name columns are fixed when the object is built, by appending SQLHelper.AcLanguage()
        /// to ExplanationName and CreditName.
        /// </summary>
        private string SQL_VOUCHERDTL_QUERY = "SELECT ExplanationName" + SQLHelper.AcLanguage() + " as VoucherSummary,CreditName" + SQLHelper.AcLanguage() + " as VoucherCreditNO,CurrencyID,TaxRate,ISNULL(CurrencyAmount,0) AS CurrencyAmount,ISNULL(DebitAmount,0) AS DebitAmount ,ISNULL(LenderAmount,0) AS LenderAmount,ExplanationNO,CreditGenNO,LineNumber,VoucherID FROM FVoucherDTL WHERE VoucherID=@VoucherID";
        private string SQL_VOUCHERDTL_LINENUMBER = "SELECT * FROM FVoucherDTL WHERE VoucherID=@VoucherID AND LineNumber=@LineNumber";
        /// <summary>
        /// Reads from the view V_VoucherSubDTL rather than FVoucherDTL, with language-suffixed name
        /// columns and lines sorted by LineNumber. DebitCurrency and LenderCurrency come last here,
        /// not after LenderAmount as in SQL_VOUCHERDTL_NULL.
        /// </summary>
        private string SQL_VOUCHERDTL_SELECT = "SELECT CreditGenNO, CreditName" + SQLHelper.AcLanguage() + " as CreditName, SubCreditGenNO,SubCreditName" + SQLHelper.AcLanguage() + " AS SubCreditName,CFNO,CFName" + SQLHelper.AcLanguage() + " AS CFName,CurrencyID,TaxRate,ISNULL(DebitAmount,0) AS DebitAmount ,ISNULL(LenderAmount,0) AS LenderAmount,Remark ,ItemNumber,CompanyCode,LineNumber,VoucherID,ISNULL(DebitCurrency,0) AS DebitCurrency,ISNULL(LenderCurrency,0) AS LenderCurrency  FROM V_VoucherSubDTL WHERE VoucherID=@VoucherID Order By LineNumber ASC";
        /// <summary>
        /// Lists fourteen columns, and VoucherDTL_Opertion supplies every one.
        /// </summary>
        private string SQL_VOUCHERDTL_INSERT = "INSERT INTO FVoucherDTL(VoucherID,LineNumber,Remark,CreditGenNO,DebitAmount,LenderAmount,CurrencyID,TaxRate,DebitCurrency,LenderCurrency,SubCreditGenNO,CFNO,CompanyCode,ItemNumber) VALUES(@VoucherID,@LineNumber,@Remark,@CreditGenNO,@DebitAmount,@LenderAmount,@CurrencyID,@TaxRate,@DebitCurrency,@LenderCurrency,@SubCreditGenNO,@CFNO,@CompanyCode,@ItemNumber)";
        /// <summary>
        /// Rewrites every column except the VoucherID and LineNumber key, so an update cannot
        /// renumber a line or move it to another voucher.
        /// </summary>
        private string SQL_VOUCHERDTL_UPDATE = "UPDATE FVoucherDTL SET Remark=@Remark,CreditGenNO=@CreditGenNO,DebitAmount=@DebitAmount,LenderAmount=@LenderAmount,CurrencyID=@CurrencyID,TaxRate=@TaxRate,DebitCurrency=@DebitCurrency,LenderCurrency=@LenderCurrency,SubCreditGenNO=@SubCreditGenNO,CFNO=@CFNO,CompanyCode=@CompanyCode,ItemNumber=@ItemNumber WHERE VoucherID=@VoucherID AND LineNumber=@LineNumber";
        private string SQL_VOUCHERDTL_DELETE = "DELETE FROM FVoucherDTL WHERE VoucherID=@VoucherID AND LineNumber=@LineNumber";
        /// <summary>
        /// Any matching row is enough, because VoucherDTL_Currency_EXISTS only checks whether the
        /// reader has a first row.
        /// </summary>
        private string SQL_VOUCHERDTL_CURRENCYID = "SELECT CurrencyID FROM FVoucherDTL WHERE CurrencyID=@CurrencyID";
        private string SQL_VOUCHERDTL_CREDITGENNO = "SELECT 1 FROM FVoucherDTL WHERE CreditGenNO=@CreditGenNO";
        /// <summary>
        /// Matches a line only when both the main code and the sub code are equal.
        /// </summary>
        private string SQL_VOUCHERDTL_SUBCREDITGENNO = "SELECT 1 FROM FVoucherDTL WHERE CreditGenNO=@CreditGenNO AND SubCreditGenNO=@SubCreditGenNO";

        //是否则存在该会总科目
        public int VoucherDTL_CreditGenNO_SubCreditGenNO_EXISTS(string CreditGenNO, string SubCreditGenNO)
        {
            // Returns 1 when some line uses this CreditGenNO together with this SubCreditGenNO,
            // otherwise 0. A query error also gives 0.
            int iResult = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_VOUCHERDTL_SUBCREDITGENNO;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            myCommand.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 50);
            myCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            myCommand.Parameters["@SubCreditGenNO"].Value = SubCreditGenNO;
            try
            {
                iResult = Convert.ToInt32(myCommand.ExecuteScalar());
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }

        //检查
        //会总科目
        //存在,存在凭证再下录入(反回)
        public int VoucherDTL_CreditGenNO_EXISTS(string CreditGenNO)
        {
            // Returns 1 when any line of any voucher uses this CreditGenNO, otherwise 0. A null
            // scalar from an empty result converts to 0, and a query error also gives 0, the same
            // as no match.
            int iResult = 0;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = SQL_VOUCHERDTL_CREDITGENNO;
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 50);
            myCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            try
            {
                iResult  = Convert.ToInt32(myCommand.ExecuteScalar() );
            }
            catch
            {
                iResult = 0;
            }
            return iResult;
        }


        //不存在,可修改
        //存在,不能修改
        public bool VoucherDTL_Currency_EXISTS(int CurrencyID)
        {
            // Exists starts true and flips to false as soon as Read finds a first row. For
            // example, a currency used on two voucher lines returns false.
            bool Exists = true;
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_VOUCHERDTL_CURRENCYID, con);
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@CurrencyID", SqlDbType.Int);
            myCommand.Parameters["@CurrencyID"].Value = CurrencyID;
            // The reader is left open on the shared connection until the next method call closes
            // that connection.
            SqlDataReader myReader = myCommand.ExecuteReader();
            if (myReader.Read())
            {
                Exists = false;
            }
            return Exists;
        }

        //查询凭证细账
        public DataTable VoucherDTL_SELECT_VoucherID(int VoucherID)
        {
            // Returns one voucher's lines from the view, in line order. An unknown ID gives an
            // empty table that still has all its columns.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_VOUCHERDTL_SELECT, con);
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            myDataAdapter.SelectCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myDataAdapter.SelectCommand.Parameters["@VoucherID"].Value = VoucherID;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //查询凭录明细
        public DataTable VoucherDTL_Query(int VoucherID)
        {
            // Same per-voucher read as VoucherDTL_Select(int), but with language-suffixed
            // ExplanationName and CreditName filled into VoucherSummary and VoucherCreditNO.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_VOUCHERDTL_QUERY, con);
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            myDataAdapter.SelectCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myDataAdapter.SelectCommand.Parameters["@VoucherID"].Value = VoucherID;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //查询细账(为了可以修改所查的数据集)
        public DataTable VoucherDTL_Select()
        {
            // Returns the empty table shaped by SQL_VOUCHERDTL_NULL. Its columns are set but it
            // has no rows, so a caller can add new lines to it.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_VOUCHERDTL_NULL, con);
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //查询出当前凭证的细账
        public DataTable VoucherDTL_Select(int VoucherID)
        {
            // This overload returns the raw FVoucherDTL lines of one voucher without looked-up
            // names, with no ORDER BY.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(SQL_VOUCHERDTL_VOUCHERID, con);
            myDataAdapter.SelectCommand.CommandTimeout = 900;
            myDataAdapter.SelectCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myDataAdapter.SelectCommand.Parameters["@VoucherID"].Value = VoucherID;
            DataTable myDataTable = new DataTable();
            myDataAdapter.Fill(myDataTable);
            return myDataTable;
        }

        //查询当前行的凭证的细账是否存在
        public SqlDataReader VoucherDTL_LineNumber(int VoucherID, int LineNumber)
        {
            // Returns the open reader instead of a table, and a first Read of true means the line
            // exists. The caller must finish with the reader before calling any other method here,
            // because each call closes con.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_VOUCHERDTL_LINENUMBER, con);
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@LineNumber", SqlDbType.Int);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@LineNumber"].Value = LineNumber;
            SqlDataReader myReader = myCommand.ExecuteReader();
            return myReader;
        }

        //凭证明细(插入.修改)
        public void VoucherDTL_Opertion(
            int VoucherID,
            int LineNumber,
            string Remark,
            string CreditGenNO,
            decimal DebitAmount,
            decimal LenderAmount,
            int CurrencyID,
            decimal TaxRate,
            decimal DebitCurrency,
            decimal LenderCurrency,
            string SubCreditGenNO,
            string CFNO,
            string CompanyCode,
            string ItemNumber,
            int Model)
        {
            // A Model of 1 inserts the line. Any other value updates the line keyed by VoucherID
            // and LineNumber; an update that matches nothing changes no row and raises no error.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand();
            if (Model == 1)
            {
                myCommand.CommandText = SQL_VOUCHERDTL_INSERT;
            }
            else
            {
                myCommand.CommandText = SQL_VOUCHERDTL_UPDATE;
            }
            myCommand.Connection = con;
            myCommand.CommandTimeout = 900;
            // Parameters are added in one order and then set by name, so the order of the value
            // assignments below does not matter. Both statements use all fourteen parameters.
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@LineNumber", SqlDbType.Int);
            // Remark is declared as nvarchar(100), and each code parameter below as nvarchar(20).
            myCommand.Parameters.Add("@Remark", SqlDbType.NVarChar, 100);
            myCommand.Parameters.Add("@CreditGenNO", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@DebitAmount", SqlDbType.Decimal);
            myCommand.Parameters.Add("@LenderAmount", SqlDbType.Decimal);
            myCommand.Parameters.Add("@CurrencyID", SqlDbType.Int);
            myCommand.Parameters.Add("@TaxRate", SqlDbType.Decimal);
            myCommand.Parameters.Add("@DebitCurrency", SqlDbType.Decimal);
            myCommand.Parameters.Add("@LenderCurrency", SqlDbType.Decimal);
            myCommand.Parameters.Add("@SubCreditGenNO", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@CFNO", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@CompanyCode", SqlDbType.NVarChar, 20);
            myCommand.Parameters.Add("@ItemNumber", SqlDbType.NVarChar, 20);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@LineNumber"].Value = LineNumber;
            myCommand.Parameters["@Remark"].Value = Remark;
            myCommand.Parameters["@CreditGenNO"].Value = CreditGenNO;
            myCommand.Parameters["@DebitAmount"].Value = DebitAmount;
            myCommand.Parameters["@LenderAmount"].Value = LenderAmount;
            myCommand.Parameters["@CurrencyID"].Value = CurrencyID;
            myCommand.Parameters["@TaxRate"].Value = TaxRate;
            myCommand.Parameters["@DebitCurrency"].Value = DebitCurrency;
            myCommand.Parameters["@LenderCurrency"].Value = LenderCurrency;
            myCommand.Parameters["@SubCreditGenNO"].Value = SubCreditGenNO;
            myCommand.Parameters["@CompanyCode"].Value = CompanyCode;
            myCommand.Parameters["@ItemNumber"].Value = ItemNumber;
            myCommand.Parameters["@CFNO"].Value = CFNO;
            myCommand.ExecuteNonQuery();
        }

        //凭证明细删除
        public void VoucherDTL_Delete(int VoucherID, int LineNumber)
        {
            // Deletes one line, and an unknown VoucherID and LineNumber pair deletes nothing
            // without error. The other lines keep their numbers, so line numbers can have gaps
            // afterward.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand myCommand = new SqlCommand(SQL_VOUCHERDTL_DELETE, con);
            myCommand.CommandTimeout = 900;
            myCommand.Parameters.Add("@VoucherID", SqlDbType.Int);
            myCommand.Parameters.Add("@LineNumber", SqlDbType.Int);
            myCommand.Parameters["@VoucherID"].Value = VoucherID;
            myCommand.Parameters["@LineNumber"].Value = LineNumber;
            myCommand.ExecuteNonQuery();
        }
    }
}
