/*
 * Loads one accounting report table on a background thread while a borderless dialog shows a
 * progress bar, then closes itself with OK or Cancel. The input properties (dates, level,
 * currency, type, language and formID) must hold their final values before the form loads, because
 * Load starts the BackgroundWorker at once. DoWork uses formID to pick one loader. The balance,
 * income, manufacture and sales loaders run a stored procedure and then overwrite amount cells for
 * each credit code with sums fetched through DVoucherReport. The cash-flow loader only relabels
 * some rows. All loaders share one SqlConnection that DoWork closes when it ends, and the finished
 * table is left in dataGrid.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AccDAL;
using System.Threading;
using System.Data.SqlClient;
using System.Configuration;
using System.Globalization;

namespace AccountSys.Account
{
    /// <summary>
    /// Wait dialog that also owns the loading work. It has no border and no taskbar button, and its
    /// outcome is carried in DialogResult and dataGrid after it closes.
    /// </summary>
    public class frmPrograssBar : System.Windows.Forms.Form
    {
        /// <summary>
        /// Report inputs. DoWork reads them through the public properties on the worker thread, so
        /// they must be set before Load runs.
        /// </summary>
        private DateTime _BeginDate;
        private DateTime _EndDate;
        private int _CurrencyID;
        private int _TypeNumber;
        private int _LanguageID;
        private int _FormID;
        /// <summary>
        /// Data-access helpers. myDVoucherReport fetches the column and total sums, myDCreditUpdate
        /// supplies the credit update list, and myDCredit supplies the list that decides which rows
        /// get overwritten.
        /// </summary>
        private DVoucherReport myDVoucherReport = new DVoucherReport();
        private DCreditUpdate myDCreditUpdate = new DCreditUpdate();
        private DCredit myDCredit = new DCredit();
        /// <summary>
        /// Result table. It stays null until a DoWork branch assigns it, and it stays null when
        /// formID matches no branch.
        /// </summary>
        private  DataTable _DataGrid = null;
        /// <summary>
        /// One connection shared by the stored-procedure loaders. Each loader closes it, resets the
        /// connection string and reopens it, and DoWork's finally closes it after whichever branch
        /// ran.
        /// </summary>
        SqlConnection con = new SqlConnection();
        private int _LevelNumber = 0;

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Output table set on the worker thread by the loader that DoWork picked. It is complete
        /// once RunWorkerCompleted reports no error.
        /// </summary>
        public DataTable dataGrid
        {
            get
            {
                return _DataGrid;
            }
            set
            {
                _DataGrid = value;
            }
        }
        public DateTime beginDate
        {
            get
            {
                return _BeginDate;
            }
            set
            {
                _BeginDate = value;
            }
        }

        public DateTime endDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                _EndDate = value;
            }
        }

        public int levelNumber
        {
            get
            {
                return _LevelNumber;
            }
            set
            {
                _LevelNumber = value;
            }
        }
        public int currencyID
        {
            get
            {
                return _CurrencyID;
            }
            set
            {
                _CurrencyID = value;
            }
        }
        public int typeNumber
        {
            get
            {
                return _TypeNumber;
            }
            set
            {
                _TypeNumber = value;
            }
        }
        public int languageID
        {
            get
            {
                return _LanguageID;
            }
            set 
            {
                _LanguageID = value;
            }
        }
        /// <summary>
        /// Compared in DoWork with EnumFormID values to choose the loader.
        /// </summary>
        public int formID
        {
            get
            {
                return _FormID;
            }
            set
            {
                _FormID = value;
            }
        }

        public frmPrograssBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the worker before adjusting the bar, so loading begins as soon as the form
        /// appears. The designer's Maximum of 4000 is replaced by 1000, and the timer adds 1 at
        /// most every 10 ms. The bar therefore needs at least ten seconds to fill and then stays
        /// full. The form closes only from RunWorkerCompleted, not when the bar is full.
        /// </summary>
        private void frmPrograssBar_Load(object sender, System.EventArgs e)
        {
            timer1.Enabled=false;
            backgroundWorker1.RunWorkerAsync();
            progressBar1.Maximum = 1000;
            progressBar1.Value = 1;
            timer1.Interval = 10;
            timer1.Enabled=true;
        }

        /// <summary>
        /// Builds the balance report. The stored procedure supplies the rows and columns. Then, for
        /// each row whose CreditGenNO is in the credit type list, every amount column is replaced
        /// by a sum fetched for that column name. BeforeAmount is replaced by an opening balance
        /// keyed by a year-month string. Rows whose code is not in the list keep the procedure's
        /// values.
        /// </summary>
        private DataTable Voucher_Balance(DateTime BeginDate, DateTime EndDate, int LevelNumber, int CurrencyID, int TypeNumber, int LanguageID)
        {
            // Close comes first because ConnectionString cannot be changed on an open connection.
            // Closing an already closed connection does nothing.
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            timer1.Interval = 10;
            timer1.Enabled = true;
            SqlCommand cmd = new SqlCommand("sp_Voucher_Balance", con);
            cmd.CommandType = CommandType.StoredProcedure;
            // Gives the procedure up to 900 seconds before the command times out.
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@TypeNumber", SqlDbType.Int);
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@LevelNumber"].Value = LevelNumber;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@TypeNumber"].Value = TypeNumber;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            DataTable dtCredit = null;
            // The day before BeginDate names the month just before the report period.
            DateTime _BeforeBeginDate = BeginDate.AddDays(-1);
            // Defaults to the current time. It is replaced by the date from
            // Period_BeginDate_SELECT unless that call returns 1999-1-1.
            DateTime _BeforeEndDate = System.DateTime.Now;
            string colBalanceBeforeYear;

            DVoucherPeriod objDVoucherPeriod = new DVoucherPeriod();
            DateTime _YearBeginDate = objDVoucherPeriod.Period_BeginDate_SELECT(BeginDate, EndDate);
            if (_YearBeginDate != System.Convert.ToDateTime("1999-1-1"))
            {
                _BeforeEndDate = _YearBeginDate;
            }
            // Compares with the _BeginDate field, not the BeginDate parameter; DoWork passes
            // beginDate, so both hold the same value here. When the two dates differ, the key is
            // the year and month of the day before BeginDate; otherwise it is the year and month
            // of _BeforeEndDate. The month is zero-padded: month 3 in year Y gives "Y-03", and
            // month 11 gives "Y-11".
            if (_BeforeEndDate != _BeginDate)
            {
                if (_BeforeBeginDate.Month.ToString().Length == 1)
                {
                    colBalanceBeforeYear = _BeforeBeginDate.Year.ToString() + "-0" + _BeforeBeginDate.Month.ToString();
                }
                else
                {
                    colBalanceBeforeYear = _BeforeBeginDate.Year.ToString() + "-" + _BeforeBeginDate.Month.ToString();
                }
            }
            else
            {
                if (_BeforeEndDate.Month.ToString().Length == 1)
                {
                    colBalanceBeforeYear = _BeforeEndDate.Year.ToString() + "-0" + _BeforeEndDate.Month.ToString();
                }
                else
                {
                    colBalanceBeforeYear = _BeforeEndDate.Year.ToString() + "-" + _BeforeEndDate.Month.ToString();

                }
            }
            // Credit codes whose rows get recalculated. Check_CreditType looks up each row's code
            // in this list.
            DataTable dtList = myDCredit.Credit_CreditType_SELECT();
            // Every column other than LineNumber, CreditGenNO, CreditName and BeforeAmount has its
            // name passed unchanged to Voucher_Balance_SumCredit. One fetch is made per column,
            // and each qualifying row then reads its own sum from that result.
            foreach (DataColumn myColumn in dt.Columns)
            {
                if (myColumn.ColumnName != "LineNumber" && myColumn.ColumnName != "CreditGenNO" && myColumn.ColumnName!="CreditName" && myColumn.ColumnName != "BeforeAmount")
                {
                    dtCredit = myDVoucherReport.Voucher_Balance_SumCredit(myColumn.ColumnName.ToString(),CurrencyID,TypeNumber);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            // Compute returns DBNull when no row in dtCredit has this code, and
                            // DBNull's ToString is empty. A code with no entries therefore gets 0
                            // rather than a null cell.
                            if (dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
                else if (myColumn.ColumnName == "BeforeAmount")
                {
                    // Uses the same date test as the key above, here against the BeginDate
                    // parameter. When the dates differ, the balance is summed through
                    // Voucher_Balance_SumCredit; otherwise it is read through
                    // Voucher_Balance_Before.
                    if (_BeforeEndDate != BeginDate)
                    {
                        dtCredit = myDVoucherReport.Voucher_Balance_SumCredit(colBalanceBeforeYear, CurrencyID, TypeNumber);
                    }
                    else
                    {
                        dtCredit = myDVoucherReport.Voucher_Balance_Before(colBalanceBeforeYear, CurrencyID, TypeNumber);
                    }

                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            if (dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
            }
            // Sort applies only to DefaultView, so it orders views of the table such as a grid
            // bound to it. dt.Rows keeps the order the procedure returned.
            DataView dv = dt.DefaultView;
            dv.Sort = "LineNumber ASC";
            return dt;
        }
        /// <summary>
        /// Builds the income report with the same per-column overwrite as the balance report. The
        /// extra column is Total instead of BeforeAmount, and it is filled from
        /// Voucher_Income_SumTotal for the month range from BeginDate to EndDate.
        /// </summary>
        private DataTable Voucher_IncomeSum(DateTime BeginDate, DateTime EndDate, int LevelNumber, int CurrencyID, int TypeNumber, int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Voucher_InCome", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@TypeNumber", SqlDbType.Int);
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@LevelNumber"].Value = LevelNumber;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@TypeNumber"].Value = TypeNumber;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            DataTable dtCredit = null;
            DataTable dtTotal = null;
            string _BeginDate,_EndDate;
            // Both ends become zero-padded year-month strings; month 7 of year Y gives "Y-07".
            // These strings are the only form of the dates that the Total lookup receives.
            if (BeginDate.Month.ToString().Length == 1)
            {
                _BeginDate = BeginDate.Year.ToString() + "-0" + BeginDate.Month.ToString();
            }
            else
            {
                _BeginDate = BeginDate.Year.ToString() + "-" + BeginDate.Month.ToString();
            }
            if (EndDate.Month.ToString().Length == 1)
            {
                _EndDate = EndDate.Year.ToString() + "-0" + EndDate.Month.ToString();
            }
            else
            {
                _EndDate = EndDate.Year.ToString() + "-" + EndDate.Month.ToString();
            }

            DataTable dtList = myDCredit.Credit_CreditType_SELECT();
            foreach (DataColumn myColumn in dt.Columns)
            {
                // Total is left out here and filled by the if below. The first condition already
                // excludes it, so no column is written by both blocks, and LineNumber, CreditGenNO
                // and CreditName are never touched.
                if (myColumn.ColumnName != "LineNumber" && myColumn.ColumnName != "CreditGenNO" && myColumn.ColumnName!="CreditName" && myColumn.ColumnName != "Total")
                {
                    dtCredit = myDVoucherReport.Voucher_Income_SumCredit(myColumn.ColumnName.ToString(),CurrencyID,TypeNumber);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            // An empty Compute result, meaning no matching rows, is stored as 0.
                            if (dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
                if (myColumn.ColumnName == "Total")
                {
                    // A single fetch covers the whole month range. Each qualifying row then takes
                    // the sum for its own code from it.
                    dtTotal = myDVoucherReport.Voucher_Income_SumTotal(_BeginDate,_EndDate, CurrencyID,TypeNumber);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            if (dtTotal.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtTotal.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
            }
            DataView dv = dt.DefaultView;
            dv.Sort = "LineNumber ASC";
            return dt;
        }
        /// <summary>
        /// Manufacture report. It follows the same steps as Voucher_IncomeSum, but with
        /// sp_Voucher_MenuFacture and the MenuFacture sum methods of DVoucherReport.
        /// </summary>
        private DataTable Voucher_MenuFactureSum(DateTime BeginDate, DateTime EndDate, int LevelNumber, int CurrencyID, int TypeNumber, int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Voucher_MenuFacture", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@TypeNumber", SqlDbType.Int);
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@LevelNumber"].Value = LevelNumber;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@TypeNumber"].Value = TypeNumber;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            DataTable dtCredit = null;
            DataTable dtTotal = null;
            string _BeginDate, _EndDate;
            // Same zero-padded year-month strings as in the income report, used only by the Total
            // lookup.
            if (BeginDate.Month.ToString().Length == 1)
            {
                _BeginDate = BeginDate.Year.ToString() + "-0" + BeginDate.Month.ToString();
            }
            else
            {
                _BeginDate = BeginDate.Year.ToString() + "-" + BeginDate.Month.ToString();
            }
            if (EndDate.Month.ToString().Length == 1)
            {
                _EndDate = EndDate.Year.ToString() + "-0" + EndDate.Month.ToString();
            }
            else
            {
                _EndDate = EndDate.Year.ToString() + "-" + EndDate.Month.ToString();
            }

            DataTable dtList = myDCredit.Credit_CreditType_SELECT();
            foreach (DataColumn myColumn in dt.Columns)
            {
                // Each remaining column is filled from its own Voucher_MenuFacture_SumCredit
                // fetch. Total is handled separately below.
                if (myColumn.ColumnName != "LineNumber" && myColumn.ColumnName != "CreditGenNO" && myColumn.ColumnName != "CreditName" && myColumn.ColumnName != "Total")
                {
                    dtCredit = myDVoucherReport.Voucher_MenuFacture_SumCredit(myColumn.ColumnName.ToString(), CurrencyID, TypeNumber);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            if (dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
                if (myColumn.ColumnName == "Total")
                {
                    // The Total column comes from one month-range fetch, with 0 for codes that
                    // have no matching rows.
                    dtTotal = myDVoucherReport.Voucher_MenuFacture_SumTotal(_BeginDate, _EndDate, CurrencyID, TypeNumber);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            if (dtTotal.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtTotal.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
            }
            DataView dv = dt.DefaultView;
            dv.Sort = "LineNumber ASC";
            return dt;
        }

        /// <summary>
        /// Sales report. It follows the same steps as Voucher_IncomeSum, but with sp_Voucher_Sales
        /// and the Sales sum methods of DVoucherReport.
        /// </summary>
        private DataTable Voucher_SalesSum(DateTime BeginDate, DateTime EndDate, int LevelNumber, int CurrencyID, int TypeNumber, int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_Voucher_Sales", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@LevelNumber", SqlDbType.Int);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@TypeNumber", SqlDbType.Int);
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@LevelNumber"].Value = LevelNumber;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@TypeNumber"].Value = TypeNumber;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            DataTable dtCredit = null;
            DataTable dtTotal = null;
            string _BeginDate, _EndDate;
            if (BeginDate.Month.ToString().Length == 1)
            {
                _BeginDate = BeginDate.Year.ToString() + "-0" + BeginDate.Month.ToString();
            }
            else
            {
                _BeginDate = BeginDate.Year.ToString() + "-" + BeginDate.Month.ToString();
            }
            if (EndDate.Month.ToString().Length == 1)
            {
                _EndDate = EndDate.Year.ToString() + "-0" + EndDate.Month.ToString();
            }
            else
            {
                _EndDate = EndDate.Year.ToString() + "-" + EndDate.Month.ToString();
            }

            DataTable dtList = myDCredit.Credit_CreditType_SELECT();
            foreach (DataColumn myColumn in dt.Columns)
            {
                if (myColumn.ColumnName != "LineNumber" && myColumn.ColumnName != "CreditGenNO" && myColumn.ColumnName != "CreditName" && myColumn.ColumnName != "Total")
                {
                    // One Voucher_Sales_SumCredit fetch per amount column. Only rows whose code
                    // passes Check_CreditType are overwritten.
                    dtCredit = myDVoucherReport.Voucher_Sales_SumCredit(myColumn.ColumnName.ToString(),CurrencyID,TypeNumber);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            if (dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtCredit.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
                if (myColumn.ColumnName == "Total")
                {
                    // The Total column is filled from one Voucher_Sales_SumTotal fetch over the
                    // month range.
                    dtTotal = myDVoucherReport.Voucher_Sales_SumTotal(_BeginDate, _EndDate, CurrencyID, TypeNumber);
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        DataRow myRow = dt.Rows[row];
                        string t = myRow["CreditGenNO"].ToString();
                        if (Check_CreditType(t, dtList) == true)
                        {
                            myRow.BeginEdit();
                            if (dtTotal.Compute("SUM(Amount)", "CreditGenNO='" + t + "'").ToString().Length == 0)
                            {
                                myRow[myColumn.ColumnName.ToString()] = 0;
                            }
                            else
                            {
                                myRow[myColumn.ColumnName.ToString()] = dtTotal.Compute("SUM(Amount)", "CreditGenNO='" + t + "'");
                            }
                            myRow.EndEdit();
                        }
                    }
                }
            }
            DataView dv = dt.DefaultView;
            dv.Sort = "LineNumber ASC";
            return dt;
        }

        /// <summary>
        /// Cash-flow sheet. It runs sp_CFSheet without a level parameter and only relabels rows; no
        /// amounts are recalculated here.
        /// </summary>
        private DataTable Voucher_CFSheet(DateTime BeginDate, DateTime EndDate, int CurrencyID ,int TypeNumber,int LanguageID)
        {
            con.Close();
            con.ConnectionString = SQLHelper.connectionString();
            con.Open();
            SqlCommand cmd = new SqlCommand("sp_CFSheet", con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("@BeginDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@EndDate", SqlDbType.DateTime);
            cmd.Parameters.Add("@CurrencyID", SqlDbType.Int);
            cmd.Parameters.Add("@TypeNumber", SqlDbType.Int);
            cmd.Parameters.Add("@LanguageID", SqlDbType.Int);
            cmd.Parameters["@BeginDate"].Value = BeginDate;
            cmd.Parameters["@EndDate"].Value = EndDate;
            cmd.Parameters["@CurrencyID"].Value = CurrencyID;
            cmd.Parameters["@TypeNumber"].Value = TypeNumber;
            cmd.Parameters["@LanguageID"].Value = LanguageID;
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            // The culture is set on the worker thread only, so Properties.Resources.TOTAL is read
            // in the configured language. The UI thread's culture is left as it was. A missing
            // Language setting throws here and ends the load, and RunWorkerCompleted shows the error.
            string ls_Language = ConfigurationManager.AppSettings["Language"].ToString();
            CultureInfo ci = new CultureInfo(ls_Language);
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                DataRow myRow = dt.Rows[row];
                // Any row whose CFNO is longer than six characters gets five spaces and the
                // localized TOTAL text appended to its CFName. Codes of six characters or fewer
                // are left unchanged.
                if(myRow["CFNO"].ToString().Length>6)
                {
                    myRow.BeginEdit();
                    myRow["CFName"] = myRow["CFName"].ToString()+"     "+Properties.Resources.TOTAL;
                    myRow.EndEdit();
                }
            }
            DataView dv = dt.DefaultView;
            // Orders the default view by CFTypeID rather than by a line number.
            dv.Sort = "CFTypeID ASC";
            return dt;
        }

        /// <summary>
        /// Adds one step per tick until Value reaches Maximum, after which ticks change nothing.
        /// With the Marquee style set in InitializeComponent, the bar animates whatever Value is.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!(progressBar1.Value == progressBar1.Maximum))
            {
                progressBar1.Value = progressBar1.Value + 1;
                timer1.Enabled = true;
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value is taken as is against a Maximum of 1000, so a report of 50 sets 50 of
            // 1000 steps.
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the worker thread and picks one loader by formID. A formID that matches no
        /// branch leaves dataGrid unchanged, which is null unless the caller set it. An exception
        /// reaches RunWorkerCompleted, which shows it and closes the dialog with Cancel.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (formID == (int)EnumFormID.FrmVoucherBalance)
                {
                    dataGrid = Voucher_Balance(beginDate, endDate, levelNumber, currencyID, typeNumber, languageID);
                }
                else if (formID == (int)EnumFormID.FrmVoucherIncome)
                {
                    dataGrid = Voucher_IncomeSum(beginDate, endDate, levelNumber, currencyID, typeNumber, languageID);
                }
                else if (formID == (int)EnumFormID.FrmVoucherCredit)
                {
                    // Takes the credit update list straight from DCreditUpdate. No dates, currency
                    // or type are applied, and this branch does not open the shared connection.
                    dataGrid = myDCreditUpdate.CreditUpdate_Select();
                }
                else if (formID == (int)EnumFormID.FrmVoucherMenufacture)
                {
                    dataGrid = Voucher_MenuFactureSum(beginDate, endDate, levelNumber, currencyID, typeNumber, languageID);
                }
                else if (formID == (int)EnumFormID.FrmVoucherSales)
                {
                    dataGrid = Voucher_SalesSum(beginDate, endDate, levelNumber, currencyID, typeNumber, languageID);
                }
                else if (formID == (int)EnumFormID.FrmVoucherCFSheet)
                {
                    // Passes no level, and takes the language from SQLHelper.AcLanguage() instead
                    // of languageID.
                    dataGrid = Voucher_CFSheet(beginDate,endDate,currencyID,typeNumber,SQLHelper.AcLanguage());
                }
            }
            finally
            {
                // Runs after any branch, including one that throws, so the shared connection is
                // closed before RunWorkerCompleted fires.
                con.Close();
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork ends. With no error, the dialog closes with OK and
        /// dataGrid holds the result. Otherwise the exception's message is shown with a warning
        /// icon and the dialog closes with Cancel, leaving dataGrid as it was before the failing
        /// branch.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(this, e.Error.Message, "ITS System Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        /// <summary>
        /// Returns true when dt has at least one row whose CreditGenNO equals the given code and is
        /// not empty, so an empty code returns false. Any exception from Select also returns false,
        /// and the loaders then leave that row with the procedure's values.
        /// </summary>
        public Boolean Check_CreditType(string CreditGenNO, DataTable dt)
        {
            Boolean check = false;
            try
            {
                foreach (DataRow mydr in dt.Select("CreditGenNO='" + CreditGenNO + "'"))
                {
                    if (mydr["CreditGenNO"].ToString().Length > 0)
                    {
                        check = true;
                    }
                }
            }
            catch
            {
                check = false;
            }
            return check;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposing components also disposes timer1, which was created with components as its
            // container.
            if( disposing )
            {
                if ( components != null ) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer setup: Marquee bar with a Maximum of 4000, which Load overrides; a worker that
        /// reports progress; and handlers wired for Load, Tick, DoWork, ProgressChanged and
        /// RunWorkerCompleted.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrograssBar));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 4000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPrograssBar";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmPrograssBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
    }
}
