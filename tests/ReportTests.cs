/*
 * Each test calls one data method or background worker, hands its result to a report form's public
 * fields, and reads back the table that form binds to its Crystal report. The constructor builds
 * shared data: a sub-account under "99", a USD rate of 7.5 valid through 2007, a cash-flow type
 * with one inflow and one outflow item, and three vouchers on the account. Dispose removes all of
 * it. The constructor also calls Dispose first. xUnit creates a fresh instance per test and
 * disposes it afterwards, so each test runs on the same freshly built data. Row reads one filtered
 * row as decimals, and Single fails the test when the filter matches no row or several.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccDAL;
using AccModels;
using AccountSys.Account;
using AccountSys.Report.CFSheet;
using AccountSys.Report.Change_CreditGenNO;
using AccountSys.Report.Change_SOCredit;
using AccountSys.Report.VoucherPosting;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace AccTests
{
    // The four report screens as the main menu starts them: the data call, then the viewer form
    // loaded with its result. An account of its own in USD (currency 4) at a rate of 7.5 in 2007:
    // 100 USD at 7 (700) in December 2006, 20 USD at 7 (140) in March 2007, 30 USD at 7 (210)
    // paid out in April 2007.
    public class ReportTests : IDisposable
    {
        private const int USD = 4;
        private static readonly DateTime Day = new DateTime(2007, 4, 30);
        /// <summary>
        /// A fresh key for each instance becomes the sub-account number; every voucher line posts
        /// to it.
        /// </summary>
        private readonly string account = DalData.Key("B");
        /// <summary>
        /// Only the first six characters of each key are used as the cash-flow item numbers.
        /// </summary>
        private readonly string inflow = DalData.Key("I").Substring(0, 6), outflow = DalData.Key("O").Substring(0, 6);
        /// <summary>
        /// The constructor and Dispose share this instance.
        /// </summary>
        private readonly DCF cf = new DCF();

        public ReportTests()
        {
            // What a run that stopped half-way left behind.
            Dispose();
            new DCreditDetail().CreditDetail_Opertion("99", account, account, account, account, false, "J", true, true, 1, false, 0, true, false, false, false, "", "", 1, 1);
            // The rate is valid from 2007-01-01 to 2007-12-31, so it covers Day. The vouchers are
            // booked at 7, and that gap from 7.5 is what the rate-change reports measure.
            new DCurrency().Currency_Opertion(USD, 1, 991101, 7.5, new DateTime(2007, 1, 1), new DateTime(2007, 12, 31), 1);
            cf.CFTYPE_Opertion(991101, "Operating", "Operating", "Operating", 1);
            cf.CF_Opertion(new CFMainInfo { cfid = 991101, cfno = inflow, name1 = "In", name2 = "In", name3 = "In", shortName1 = "In", shortName2 = "In", shortName3 = "In", cfTypeID = 991101, balance = "J" }, 1);
            cf.CF_Opertion(new CFMainInfo { cfid = 991102, cfno = outflow, name1 = "Out", name2 = "Out", name3 = "Out", shortName1 = "Out", shortName2 = "Out", shortName3 = "Out", cfTypeID = 991101, balance = "D" }, 1);
            // Net on Day: 700 + 140 - 210 = 630, and in USD 100 + 20 - 30 = 90. The December
            // voucher falls before 2007, so it is brought forward.
            Voucher(991101, new DateTime(2006, 12, 20), 700m, 100m, inflow);
            Voucher(991102, new DateTime(2007, 3, 10), 140m, 20m, inflow);
            Voucher(991103, new DateTime(2007, 4, 5), -210m, -30m, outflow);
        }

        public void Dispose()
        {
            // These are the three voucher ids the constructor creates.
            foreach (int id in new[] { 991101, 991102, 991103 })
            {
                // The detail line is deleted before its master, the reverse of how Voucher inserts
                // them.
                new DVoucherDTL().VoucherDTL_Delete(id, 1);
                new DVoucherMst().VoucherMST_Delete(id);
            }
            cf.CF_Delete(991101);
            cf.CF_Delete(991102);
            cf.CFType_Delete(991101);
            new DCurrency().Currency_Delete(991101);
            // The account goes last, after the vouchers that post to it.
            new DCreditDetail().Credit_DeleteSubCredit("99", account);
        }

        // One line on the account: a debit for a positive amount, else a credit.
        private void Voucher(int id, DateTime date, decimal amount, decimal usd, string cfno)
        {
            // The year and month come from the date, which files the voucher in the period the
            // reports select.
            new DVoucherMst().VoucherMST_Opertion(id, 4, id.ToString(), 1, date.Year, date.Month, 1, date, DateTime.Now, "admin", DateTime.Now, "admin", "", "", 1, 2, 1);
            // Math.Max splits the sign. For -210 and -30 the debit columns get 0 and the credit
            // columns get 210 and 30, all at a rate of 7.
            new DVoucherDTL().VoucherDTL_Opertion(id, 1, "", account, Math.Max(amount, 0), Math.Max(-amount, 0), USD, 7m, Math.Max(usd, 0), Math.Max(-usd, 0), "", cfno, "", "", 1);
        }

        // Loads the viewer form and returns the rows its report shows.
        private static DataTable Shown(Form form)
        {
            // Form.OnLoad is invoked by reflection, so the viewer form runs its Load and fills its
            // report without being shown.
            typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
            CrystalReportViewer viewer = Screens.Get<CrystalReportViewer>(form, "crystalReportViewer1");
            return ((ReportDocument)viewer.ReportSource).DataSource;
        }

        private static decimal[] Row(DataTable table, string filter, params string[] columns)
        {
            // Single throws unless exactly one row matches, so a missing or duplicated row fails
            // the test.
            DataRow row = table.Select(filter).Single();
            // The values come back in the order of the columns asked for, each converted to
            // decimal.
            return Array.ConvertAll(columns, c => Convert.ToDecimal(row[c]));
        }

        [Fact]
        public void CashFlowSheetShowsEachItemsMonthsAndTheNetOfTheType()
        {
            using (frmPrograssBar bar = new frmPrograssBar())
            using (frmCFSheetRpt sheet = new frmCFSheetRpt())
            {
                // The period runs from March to April 2007, so the December 2006 voucher falls
                // outside it.
                bar.beginDate = new DateTime(2007, 3, 1);
                bar.endDate = Day;
                bar.currencyID = USD;
                bar.typeNumber = 1;
                bar.formID = (int)EnumFormID.FrmVoucherCFSheet;
                // The worker's DoWork handler runs directly on this thread, and its result is left
                // in bar.dataGrid for the sheet.
                Screens.Press(bar, "backgroundWorker1_DoWork", DialogResult.OK, new DoWorkEventArgs(null));
                sheet.FormName = "Cash flow";
                sheet.CurrencyID = "USD";
                sheet.BeginDate = bar.beginDate;
                sheet.EndDate = bar.endDate;
                sheet.BalanceSheet = bar.dataGrid;
                DataTable shown = Shown(sheet);
                // The inflow has 140 in March and nothing in April; the outflow has 210 in April.
                Assert.Equal(new[] { 140m, 0m, 140m }, Row(shown, "CFNO='" + inflow + "'", "2007-03", "2007-04", "Total"));
                Assert.Equal(new[] { 0m, 210m, 210m }, Row(shown, "CFNO='" + outflow + "'", "2007-03", "2007-04", "Total"));
                DataRow type = shown.Select("CFTypeID=991101 AND CFNO LIKE 'TOTAL-%'").Single();
                // The type's total row nets its items: 140 - 210 = -70.
                Assert.Equal(-70m, Convert.ToDecimal(type["Total"]));
                // The worker adds the word for a total to the type's name.
                Assert.StartsWith("Operating     ", type["CFName"].ToString());
            }
        }

        [Fact]
        public void PostingReportShowsTheBalancePostedAndBroughtForward()
        {
            using (frmPostingRpt report = new frmPostingRpt())
            {
                report.formName = "Posting";
                report.currencyName = "USD";
                report.beginDate = Day;
                report.VoucherPosting = new DVoucherPeriod().Voucher_Posting(account, USD, Day, 2, SQLHelper.AcLanguage());
                DataTable shown = Shown(report);
                // Balance is the 700/100 brought forward from 2006. PostAmount is the 2007
                // movement, 140 - 210 = -70 and 20 - 30 = -10. BalanceAmount is the sum of the
                // two, 630/90.
                Assert.Equal(new[] { 630m, 90m, -70m, -10m, 700m, 100m },
                    Row(shown, "LevelNumber=1", "BalanceAmount", "BalanceAmountCurrency", "PostAmount", "PostAmountCurrency", "Balance", "BalanceCurrency"));
            }
        }

        [Fact]
        public void AccountRateChangeShowsTheDifferenceAtTheDaysRate()
        {
            using (frmChangeCreditGenNO report = new frmChangeCreditGenNO())
            {
                report.FormName = "Account rate change";
                report.OperationDate = Day;
                report.CurrencyID = "USD";
                report.CreditGenNO = account;
                report.DataSheet = new DChange().General_CreditGenNO(Day, USD, account, 1, SQLHelper.AcLanguage());
                DataTable shown = Shown(report);
                // 630 for 90 USD is 7 a dollar; at 7.5 they are 675.
                Assert.Equal(new[] { 630m, 90m, 7m, 7.5m, 675m, 45m, 0.5m },
                    Row(shown, "CreditGenNO='" + account + "'", "Amount", "AmountCurrency", "AvgTaxRate", "CurrentTaxRate", "CurrentAmount", "CurrentBalance", "TaxRateBalance"));
                // A second row, the one with ColorNum 10, carries the same 45 in CurrentBalance.
                Assert.Equal(45m, Row(shown, "ColorNum=10", "CurrentBalance")[0]);
            }
        }

        [Fact]
        public void CustomerRateChangeShowsEachOpenInvoice()
        {
            string customer = DalData.Key("K");
            DSalesOrder orders = new DSalesOrder();
            // The invoice is 100 USD booked at 7 (700), with its whole balance still open.
            orders.SalesOrderMST_Operation(new SalesOrderInfo { invoiceID = 991101, invoiceNO = "SI991101", customerID = customer, plandate = Day, inputDate = Day, remark = "", inputUser = "admin", sumAmount = 700, sumAmountCurrency = 100, balance = 700, balanceCurrency = 100, state = 2, currencyID = USD, taxRate = 7, explanationType = "", explanationName = "", invoiceDate = new DateTime(2007, 3, 1), voucherDate = new DateTime(2007, 3, 1), voucherNO = "", mode = 3 }, 1);
            try
            {
                using (frmChangeSOCredit report = new frmChangeSOCredit())
                {
                    report.FormName = "Customer rate change";
                    report.OperationDate = Day;
                    report.CurrencyID = "USD";
                    report.Customer = customer;
                    report.DataSheet = new DChange().SOCredit(Day, USD, customer, 1, SQLHelper.AcLanguage());
                    DataTable shown = Shown(report);
                    // At 7.5 the 100 USD are worth 750, which is 50 more than the booked 700.
                    Assert.Equal(new[] { 700m, 100m, 750m, 50m }, Row(shown, "InvoiceNO='SI991101'", "Amount", "AmountCurrency", "CurrentAmount", "CurrentBalance"));
                    // The report has two rows: the invoice row and one other.
                    Assert.Equal(2, shown.Rows.Count);
                }
            }
            finally
            {
                // The invoice is deleted in finally, so it is removed even when the report or an
                // assertion fails.
                orders.SalesOrderMST_DELETE(991101);
            }
        }
    }
}
