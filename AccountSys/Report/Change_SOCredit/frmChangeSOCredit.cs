/*
 * Shows a Crystal report of customer credit changes for a DataTable supplied by the caller. The
 * caller sets DataSheet, CurrencyID, Customer, OperationDate and FormName before the form loads.
 * On load, the title is set and Load_Info picks one of three report classes by language number.
 * The header values are passed in as quoted formula strings, and the table is bound as the data
 * source.
 */
using System;
using System.Windows.Forms;
using AccDAL;
using System.Data;

namespace AccountSys.Report.Change_SOCredit
{
    public partial class frmChangeSOCredit : Form
    {
       
        public frmChangeSOCredit()
        {
            InitializeComponent();
        }

        #region Attribute Setting
        public string FormName
        {
            set { _FormName = value; }
            get { return _FormName; }
        }

        /// <summary>
        /// DataSheet has no default value. If it is not set before the form loads, Load_Info fails
        /// inside its try block and the viewer shows no report.
        /// </summary>
        public DataTable  DataSheet
        {
            set { _DataSheet = value; }
            get { return _DataSheet; }
        }

        public DateTime  OperationDate
        {
            set { _OperationDate = value; }
            get { return _OperationDate; }
        }

        public System.String  CurrencyID
        {
            set { _CurrencyID = value; }
            get { return _CurrencyID; }
        }

        public System.String  Customer
        {
            set { _Customer = value; }
            get { return _Customer; }
        }

        #endregion

        #region  Private field
        private DateTime _OperationDate=System.DateTime.Today;//当前日查询期
        private string _CurrencyID="";//当前币种
        private string _Customer="";//客户
        
        private String _FormName = "";//标题
        #endregion

        #region  Method
        /// <summary>
        /// Language 1 and 2 each choose their own report class, and every other value falls back to
        /// the third one. All three branches set the same four formula fields in the same way. Any
        /// exception is swallowed, so the viewer is left empty.
        /// </summary>
        public void Load_Info()
        {
            try
            {
                // Gives the table a fixed name so that SetDataSource can match it to the report's
                // table.
                DataSheet.TableName = "ChangeSOCredit";
                if (SQLHelper.AcLanguage() == 1)
                {

                    rptChangeSOCrediten_US myReport = new rptChangeSOCrediten_US();

                    // Wrapping each value in double quotes makes it a string literal in the
                    // formula, so a customer X is shown as "X".
                    myReport.DataDefinition.FormulaFields["User"].Text = "\"" + Properties.Settings.Default.User.ToString() + "\"";
                    myReport.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                    myReport.DataDefinition.FormulaFields["OperationDate"].Text = "\"" + OperationDate.ToShortDateString() + "\"";
                    myReport.DataDefinition.FormulaFields["Customer"].Text = "\"" + Customer.ToString() + "\"";

                    myReport.SetDataSource(DataSheet);

                    crystalReportViewer1.ReportSource = myReport;
                }
                else if (SQLHelper.AcLanguage() == 2)
                {

                    rptChangeSOCredit myReport = new rptChangeSOCredit();

                    myReport.DataDefinition.FormulaFields["User"].Text = "\"" + Properties.Settings.Default.User.ToString() + "\"";
                    myReport.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                    myReport.DataDefinition.FormulaFields["OperationDate"].Text = "\"" + OperationDate.ToShortDateString() + "\"";
                    myReport.DataDefinition.FormulaFields["Customer"].Text = "\"" + Customer.ToString() + "\"";

                    myReport.SetDataSource(DataSheet);

                    crystalReportViewer1.ReportSource = myReport;
                }
                else
                {

                    rptChangeSOCreditja_JP myReport = new rptChangeSOCreditja_JP();

                    myReport.DataDefinition.FormulaFields["User"].Text = "\"" + Properties.Settings.Default.User.ToString() + "\"";
                    myReport.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + CurrencyID + "\"";
                    myReport.DataDefinition.FormulaFields["OperationDate"].Text = "\"" + OperationDate.ToShortDateString() + "\"";
                    myReport.DataDefinition.FormulaFields["Customer"].Text = "\"" + Customer.ToString() + "\"";

                    myReport.SetDataSource(DataSheet);

                    crystalReportViewer1.ReportSource = myReport;
                }
            }
            catch
            { }
        }



        #endregion

        #region  Event
        /// <summary>
        /// The title must be set before Load_Info, since the report is built during Load.
        /// </summary>
        private void frmChangeSOCredit_Load(object sender, EventArgs e)
        {
            this.Text = this.FormName.ToString();
            this.Load_Info();
        }


        #endregion

    }
}
