/*
 * Main menu window that hosts the accounting screens. Every menu item builds a new form and passes
 * it to OpenForm, which shows it modally over this window and disposes it when the user closes it.
 * The report items first show a frmReportParams dialog, fetch their data from the data-access
 * classes with the chosen dates, currency and code, and then open the report form with that data.
 * Each fetch passes the language from SQLHelper.AcLanguage().
 */
using System;
using System.Windows.Forms;
using AccDAL;
using AccountSys.Account;
using AccountSys.Invoice;
using AccountSys.Properties;
using AccountSys.Report;
using AccountSys.Report.CFSheet;
using AccountSys.Report.Change_CreditGenNO;
using AccountSys.Report.Change_SOCredit;
using AccountSys.Report.VoucherPosting;

namespace AccountSys
{
    /// <summary>
    /// The main window after a login. It hides the login form, which stays the application's main
    /// form, opens each screen from its menu as a dialog, and ends the program when it closes.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Login form passed in by the constructor; kept so Load can hide it rather than close it.
        /// </summary>
        private frmLogin myLogin;

        public frmMain(frmLogin p_Form)
        {
            InitializeComponent();
            myLogin = p_Form;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            myLogin.Hide();
            // Caption example: "Accounts" becomes "Accounts - <CompanyName> - <User>", using the
            // saved settings.
            this.Text = this.Text + " - " + Settings.Default.CompanyName + " - " + Settings.Default.User;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exit is needed here because the login form is only hidden, not closed, so closing
            // this window alone would not end the program.
            Application.Exit();
        }

        /// <summary>
        /// ShowDialog blocks until the screen closes. A form shown modally is not disposed when it
        /// closes, so Dispose runs right after it returns.
        /// </summary>
        private void OpenForm(Form form)
        {
            form.ShowDialog(this);
            form.Dispose();
        }

        private void mnuCurrency_Click(object sender, EventArgs e)
        {
            OpenForm(new frmCurrency());
        }

        private void mnuExplanation_Click(object sender, EventArgs e)
        {
            OpenForm(new frmExplanation());
        }

        private void mnuPayment_Click(object sender, EventArgs e)
        {
            OpenForm(new frmPayment());
        }

        private void mnuCF_Click(object sender, EventArgs e)
        {
            OpenForm(new frmCF());
        }

        private void mnuItemMaster_Click(object sender, EventArgs e)
        {
            OpenForm(new frmItemMaster());
        }

        private void mnuVoucherQuery_Click(object sender, EventArgs e)
        {
            OpenForm(new frmVoucherQuery());
        }

        private void mnuBalance_Click(object sender, EventArgs e)
        {
            OpenForm(new frmBalance());
        }

        private void mnuIncome_Click(object sender, EventArgs e)
        {
            OpenForm(new frmIncome());
        }

        private void mnuMenuFacture_Click(object sender, EventArgs e)
        {
            OpenForm(new frmMenuFacture());
        }

        private void mnuSales_Click(object sender, EventArgs e)
        {
            OpenForm(new frmSales());
        }
    
        /// <summary>
        /// Cash-flow statement: dates, currency and amount type from the dialog; frmPrograssBar
        /// computes the sheet (sp_CFSheet), whose dataGrid stays null when that failed.
        /// </summary>
        private void mnuCFSheet_Click(object sender, EventArgs e)
        {
            // The using block disposes the parameter dialog on every exit, including the early
            // returns below, and only after the report opened inside it has been closed.
            using (frmReportParams p = new frmReportParams(mnuCFSheet.Text, true, null, 0))
            {
                if (p.ShowDialog(this) != DialogResult.OK) return;
                frmPrograssBar bar = new frmPrograssBar();
                bar.beginDate = p.beginDate;
                bar.endDate = p.endDate;
                bar.currencyID = p.currencyID;
                bar.typeNumber = p.typeNumber;
                bar.languageID = SQLHelper.AcLanguage();
                bar.formID = (int)EnumFormID.FrmVoucherCFSheet;
                // A cancelled progress dialog and a failed computation end the command the same
                // way, with no message and no report.
                if (bar.ShowDialog(this) != DialogResult.OK || bar.dataGrid == null) return;
                frmCFSheetRpt rpt = new frmCFSheetRpt();
                rpt.FormName = mnuCFSheet.Text;
                // The report's CurrencyID property receives the currency name; the ID went only to
                // the computation.
                rpt.CurrencyID = p.currencyName;
                rpt.BeginDate = p.beginDate;
                rpt.EndDate = p.endDate;
                rpt.BalanceSheet = bar.dataGrid;
                OpenForm(rpt);
            }
        }

        private void mnuPosting_Click(object sender, EventArgs e)
        {
            // Same dialog call as Change_CreditGenNO below, with "Account" and 0; the Customer
            // report passes "Customer" and 1.
            using (frmReportParams p = new frmReportParams(mnuPosting.Text, false, "Account", 0))
            {
                if (p.ShowDialog(this) != DialogResult.OK) return;
                frmPostingRpt rpt = new frmPostingRpt();
                rpt.formName = mnuPosting.Text;
                rpt.currencyName = p.currencyName;
                rpt.beginDate = p.beginDate;
                // The fetch runs synchronously on the UI thread before the report opens, with no
                // progress dialog and no null check. It uses only the begin date, plus the fixed
                // argument 2.
                rpt.VoucherPosting = new DVoucherPeriod().Voucher_Posting(p.code, p.currencyID, p.beginDate, 2, SQLHelper.AcLanguage());
                OpenForm(rpt);
            }
        }

        private void mnuChangeCreditGenNO_Click(object sender, EventArgs e)
        {
            using (frmReportParams p = new frmReportParams(mnuChangeCreditGenNO.Text, false, "Account", 0))
            {
                if (p.ShowDialog(this) != DialogResult.OK) return;
                frmChangeCreditGenNO rpt = new frmChangeCreditGenNO();
                rpt.FormName = mnuChangeCreditGenNO.Text;
                rpt.OperationDate = p.beginDate;
                rpt.CurrencyID = p.currencyName;
                rpt.CreditGenNO = p.code;
                // CompanyID from settings goes through Convert.ToInt32, so a non-numeric value
                // throws a FormatException before the report form is created.
                rpt.DataSheet = new DChange().General_CreditGenNO(p.beginDate, p.currencyID, p.code, Convert.ToInt32(Settings.Default.CompanyID), SQLHelper.AcLanguage());
                OpenForm(rpt);
            }
        }

        private void mnuChangeSOCredit_Click(object sender, EventArgs e)
        {
            // Here the dialog's code is passed to the report as Customer and to DChange.SOCredit;
            // otherwise the steps match the account-based report above.
            using (frmReportParams p = new frmReportParams(mnuChangeSOCredit.Text, false, "Customer", 1))
            {
                if (p.ShowDialog(this) != DialogResult.OK) return;
                frmChangeSOCredit rpt = new frmChangeSOCredit();
                rpt.FormName = mnuChangeSOCredit.Text;
                rpt.OperationDate = p.beginDate;
                rpt.CurrencyID = p.currencyName;
                rpt.Customer = p.code;
                rpt.DataSheet = new DChange().SOCredit(p.beginDate, p.currencyID, p.code, Convert.ToInt32(Settings.Default.CompanyID), SQLHelper.AcLanguage());
                OpenForm(rpt);
            }
        }

        private void mnuLoadPOQuery_Click(object sender, EventArgs e)
        {
            OpenForm(new frmLoadPOQuery());
        }

        private void mnuPOPaymentQuery_Click(object sender, EventArgs e)
        {
            OpenForm(new frmPOPaymentQuery());
        }

        private void mnuSOPaymentQuery_Click(object sender, EventArgs e)
        {
            OpenForm(new frmSOPaymentQuery());
        }
    }
}
