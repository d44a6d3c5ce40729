/*
 * Displays a voucher posting table in a Crystal Reports viewer. The caller sets the title,
 * currency name, begin date and table through the properties before showing the form. Load then
 * picks one of three report classes by language, fills the report's User, CurrencyID and BeginDate
 * formula fields, binds the table and hands the report to the viewer. On closing, the shown report
 * is detached from the viewer and disposed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AccDAL;

namespace AccountSys.Report.VoucherPosting
{
    public partial class frmPostingRpt : Form
    {
        DVoucherReport myDVoucherReport = new DVoucherReport();

        public frmPostingRpt()
        {
            InitializeComponent();
        }

        #region  Form 属性

        /// <summary>
        /// Load copies this into the window caption.
        /// </summary>
        public string formName
        {
            set { _FormName = value; }
            get { return _FormName; }
        }
        /// <summary>
        /// Passed to the report only as the text of its CurrencyID formula field.
        /// </summary>
        public string currencyName
        {
            set { _CurrencyName = value; }
            get { return _CurrencyName; }
        }
        /// <summary>
        /// Only the date part reaches the report, because Load formats it with ToShortDateString.
        /// </summary>
        public DateTime beginDate
        {
            set { _BeginDate = value; }
            get { return _BeginDate; }
        }
        /// <summary>
        /// Set this, with the other properties, before the form loads. Load renames the table, and
        /// the report is bound to its table by that name.
        /// </summary>
        public DataTable VoucherPosting
        {
            set { _dt = value; }
            get { return _dt; }
        }

        #endregion

        #region method
        /// <summary>
        /// Language 1 uses the en_US report, 2 uses rptPosting, and any other value uses ja_JP. All
        /// three receive the same formula fields and data.
        /// </summary>
        private void frmPostingRpt_Load(object sender, EventArgs e)
        {
            // Any exception during setup is caught and ignored, leaving the form open with an
            // empty viewer. An unset VoucherPosting table is one example, since renaming it at the
            // next step throws.
            try
            {
                this.Text = formName;//标题
                VoucherPosting.TableName = "VoucherPosting";

                // Each branch differs only in the report class it creates. The formula values, the
                // data source and the hand-off to the viewer are the same in all three.
                if (SQLHelper.AcLanguage() == 1)
                {
                    rptPostingen_US myReport = new rptPostingen_US();
                    // Each value is wrapped in double quotes so the formula is a string literal.
                    // The date text follows the current culture's short date format.
                    myReport.DataDefinition.FormulaFields["User"].Text = "\"" + Properties.Settings.Default.User.ToString() + "\"";
                    myReport.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + currencyName + "\"";
                    myReport.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + beginDate.ToShortDateString() + "\"";
                    // The formula fields are filled before the report is handed to the viewer, so
                    // the first rendering already shows them.
                    myReport.SetDataSource(VoucherPosting);
                    crystalReportViewer1.ReportSource = myReport;
                }
                else if (SQLHelper.AcLanguage() == 2)
                {
                    rptPosting myReport = new rptPosting();
                    myReport.DataDefinition.FormulaFields["User"].Text = "\"" + Properties.Settings.Default.User.ToString() + "\"";
                    myReport.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + currencyName + "\"";
                    myReport.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + beginDate.ToShortDateString() + "\"";
                    myReport.SetDataSource(VoucherPosting);
                    crystalReportViewer1.ReportSource = myReport;
                }
                else
                {
                    rptPostingja_JP myReport = new rptPostingja_JP();
                    myReport.DataDefinition.FormulaFields["User"].Text = "\"" + Properties.Settings.Default.User.ToString() + "\"";
                    myReport.DataDefinition.FormulaFields["CurrencyID"].Text = "\"" + currencyName + "\"";
                    myReport.DataDefinition.FormulaFields["BeginDate"].Text = "\"" + beginDate.ToShortDateString() + "\"";
                    myReport.SetDataSource(VoucherPosting);
                    crystalReportViewer1.ReportSource = myReport;
                }
            }
            catch
            {
            }          
        }

        private void frmPostingRpt_FormClosing(object sender, FormClosingEventArgs e)
        {
            rptPostingen_US myReport1 = new rptPostingen_US();
            rptPosting myReport2 = new rptPosting();
            rptPostingja_JP myReport3 = new rptPostingja_JP();

            myReport1.Dispose();
            myReport2.Dispose();
            myReport3.Dispose();

            // The report built in Load was held only in a local variable, so the viewer's
            // ReportSource is the one remaining way to reach it. Clearing the property before
            // Dispose keeps the viewer from pointing at a disposed report.
            IDisposable shownReport = crystalReportViewer1.ReportSource as IDisposable;
            crystalReportViewer1.ReportSource = null;
            if (shownReport != null)
            {
                shownReport.Dispose();
            }
        }
        #endregion

        
    }
}
