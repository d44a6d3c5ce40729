/*
 * Each test gets four fresh accounts from the constructor and loses them in Dispose. It books
 * two-line vouchers through Voucher, runs the statement worker through Statement and reads figures
 * from its grid with Row. Vouchers are deleted before booking and again in a finally block, so a
 * failed run leaves nothing that skews the next one. The last two tests run the dialog with the
 * Database setting changed, and check the period lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using AccDAL;
using AccountSys.Account;
using Xunit;

namespace AccTests
{
    // The balance sheet and the income statement as frmPrograssBar's worker computes them, on
    // accounts and vouchers that only these tests book. Cash and sales are sum-type accounts
    // (CreditCodeType 2), whose figures frmPrograssBar writes over the procedure's with the
    // sp_getSumValue* sums; capital and cost keep the procedure's.
    public class StatementTests : IDisposable
    {
        /// <summary>
        /// Dispose deletes exactly these four numbers, so an account added here must also be added
        /// to its array.
        /// </summary>
        private readonly string cash = DalData.Key("A"), capital = DalData.Key("E");
        private readonly string sales = DalData.Key("R"), cost = DalData.Key("X");
        private readonly DCreditDetail accounts = new DCreditDetail();
        private readonly DVoucherMst mst = new DVoucherMst();
        private readonly DVoucherDTL dtl = new DVoucherDTL();

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so the four
        /// accounts exist for one test at a time.
        /// </summary>
        public StatementTests()
        {
            Account(cash, "J", true, false, 2);
            Account(capital, "D", true, false, 1);
            Account(sales, "D", false, true, 2);
            Account(cost, "J", false, true, 1);
        }

        public void Dispose()
        {
            foreach (string no in new[] { cash, capital, sales, cost })
                accounts.Credit_DeleteSubCredit("99", no);
        }

        /// <summary>
        /// The bs and pl flags decide which statement lists an account. Sales, with bs false, is
        /// missing from the balance sheet, and cash, with pl false, is missing from the income
        /// statement.
        /// </summary>
        private void Account(string no, string balance, bool bs, bool pl, int creditCodeType)
        {
            accounts.CreditDetail_Opertion("99", no, no, no, no, false, balance, false, true, 1, false, 0, bs, pl, false, false, "", "", creditCodeType, 1);
        }

        // A voucher of two lines as the voucher screen saves it: the amount to the debit of one
        // account and to the credit of the other, in base and original currency alike. A voucher
        // that a broken run left behind goes first.
        private void Voucher(int id, DateTime date, string debit, string credit, decimal amount, int currencyID)
        {
            DeleteVouchers(id);
            // The year and month arguments are taken from the date, so they always agree with it.
            mst.VoucherMST_Opertion(id, 4, id.ToString(), 2, date.Year, date.Month, 1, date, DateTime.Now, "admin", DateTime.Now, "admin", "", "", 1, 2, 1);
            dtl.VoucherDTL_Opertion(id, 1, "", debit, amount, 0m, currencyID, 1m, amount, 0m, "", "", "", "", 1);
            dtl.VoucherDTL_Opertion(id, 2, "", credit, 0m, amount, currencyID, 1m, 0m, amount, "", "", "", "", 1);
        }

        private void DeleteVouchers(params int[] ids)
        {
            foreach (int id in ids)
            {
                dtl.VoucherDTL_Delete(id, 1);
                dtl.VoucherDTL_Delete(id, 2);
                mst.VoucherMST_Delete(id);
            }
        }

        // The worker of the progress dialog, run as frmBalance and frmIncome set it up, in base
        // currency amounts of CNY.
        private static DataTable Statement(EnumFormID form, DateTime begin, DateTime end, int level)
        {
            // The DoWork handler is driven directly with empty event arguments, and dataGrid is
            // read once it returns. The using block disposes the form after each call.
            using (frmPrograssBar bar = new frmPrograssBar())
            {
                bar.beginDate = begin;
                bar.endDate = end;
                bar.levelNumber = level;
                bar.currencyID = 1;
                bar.typeNumber = 1;
                bar.languageID = SQLHelper.AcLanguage();
                bar.formID = (int)form;
                Screens.Press(bar, "backgroundWorker1_DoWork", DialogResult.OK, new DoWorkEventArgs(null));
                return bar.dataGrid;
            }
        }

        private static decimal[] Row(DataTable grid, string account, params string[] columns)
        {
            // This throws IndexOutOfRangeException when the account has no row, so tests that
            // expect an account to be absent use grid.Select with Assert.Empty instead.
            DataRow row = grid.Select("CreditGenNO='" + account + "'")[0];
            // Values come back in the order the columns are named. For example, BeforeAmount,
            // 2005-02, 2005-03 gives {1000, 1300, 1250} for cash in the first test.
            return Array.ConvertAll(columns, c => Convert.ToDecimal(row[c]));
        }

        [Fact]
        public void BalanceSheetOverMonthsShowsTheOpeningAndEachMonthEndBalance()
        {
            Voucher(990501, new DateTime(2005, 1, 10), cash, capital, 1000m, 1);
            Voucher(990502, new DateTime(2005, 2, 10), cash, sales, 300m, 1);
            Voucher(990503, new DateTime(2005, 3, 5), cost, cash, 50m, 1);
            // It is dated in February, inside the range, so only its currency 3 keeps its 70 out
            // of cash's 1300.
            Voucher(990504, new DateTime(2005, 2, 15), cash, sales, 70m, 3);
            try
            {
                DataTable grid = Statement(EnumFormID.FrmVoucherBalance, new DateTime(2005, 2, 1), new DateTime(2005, 3, 31), 7);
                // Cash: 1000 before February, +300 in February, -50 in March; the HKD voucher
                // is not CNY. Capital, a credit-side account: 1000 throughout.
                Assert.Equal(new[] { 1000m, 1300m, 1250m }, Row(grid, cash, "BeforeAmount", "2005-02", "2005-03"));
                Assert.Equal(new[] { 1000m, 1000m, 1000m }, Row(grid, capital, "BeforeAmount", "2005-02", "2005-03"));
                Assert.Empty(grid.Select("CreditGenNO='" + sales + "'"));
            }
            finally
            {
                DeleteVouchers(990501, 990502, 990503, 990504);
            }
        }

        [Fact]
        public void BalanceSheetOfAPeriodOpensWithTheBalanceBeforeThePeriod()
        {
            int year = DateTime.Today.Year;
            Voucher(990505, new DateTime(year - 1, 12, 20), cash, capital, 400m, 1);
            Voucher(990506, new DateTime(year, 1, 31), cash, capital, 25m, 1);
            try
            {
                // The period's own start: BeforeAmount comes from sp_getSumValue_Before.
                DataTable grid = Statement(EnumFormID.FrmVoucherBalance, new DateTime(year, 1, 1), new DateTime(year, 1, 31), 7);
                // The 400 booked last December opens January. The 25 dated January 31, the range's
                // last day, brings the month end to 425, so the end date counts as inside the
                // range.
                Assert.Equal(new[] { 400m, 425m }, Row(grid, cash, "BeforeAmount", year + "-01"));
                Assert.Equal(new[] { 400m, 425m }, Row(grid, capital, "BeforeAmount", year + "-01"));
            }
            finally
            {
                DeleteVouchers(990505, 990506);
            }
        }

        [Fact]
        public void IncomeStatementShowsEachMonthsMovementAndTheTotal()
        {
            Voucher(990507, new DateTime(2005, 2, 10), cash, sales, 300m, 1);
            Voucher(990508, new DateTime(2005, 3, 5), cost, cash, 50m, 1);
            Voucher(990509, new DateTime(2005, 3, 20), sales, cash, 20m, 1);
            // It is dated April 1, the day after the range ends, so its 999 must appear in no
            // column or total.
            Voucher(990510, new DateTime(2005, 4, 1), cash, sales, 999m, 1);
            try
            {
                DataTable grid = Statement(EnumFormID.FrmVoucherIncome, new DateTime(2005, 2, 1), new DateTime(2005, 3, 31), 10);
                // Sales, credit side: 300 in February, a return of 20 in March; April is outside.
                Assert.Equal(new[] { 300m, -20m, 280m }, Row(grid, sales, "2005-02", "2005-03", "Total"));
                // Cost has no February movement, so that column shows 0 and the total equals
                // March's 50.
                Assert.Equal(new[] { 0m, 50m, 50m }, Row(grid, cost, "2005-02", "2005-03", "Total"));
                Assert.Empty(grid.Select("CreditGenNO='" + cash + "'"));
            }
            finally
            {
                DeleteVouchers(990507, 990508, 990509, 990510);
            }
        }

        [Fact]
        public void FailedLoadIsShownAndTheDialogDoesNotCloseWithOK()
        {
            // TestConfig.Run executes the lambda in another AppDomain whose Database setting is
            // NoSuchDatabase, and hands back the lambda's return value.
            object result = TestConfig.Run("Database", "NoSuchDatabase", () =>
            {
                using (frmPrograssBar bar = new frmPrograssBar())
                {
                    bar.beginDate = bar.endDate = new DateTime(2005, 2, 1);
                    bar.levelNumber = 7;
                    bar.currencyID = bar.typeNumber = bar.languageID = 1;
                    bar.formID = (int)EnumFormID.FrmVoucherBalance;
                    DialogResult shown = DialogResult.None;
                    // The string joins the dialog result with the count Answer returns, so a
                    // single assertion checks both: Cancel although OK was given, and exactly 1.
                    int boxes = ModalBoxes.Answer(DialogResult.OK, () => shown = bar.ShowDialog());
                    return shown + " " + boxes;
                }
            });
            Assert.Equal("Cancel 1", result);
        }

        [Fact]
        public void RangeOutsideTheAccountingPeriodsIsRefused()
        {
            DPeriod period = new DPeriod();
            int year = DateTime.Today.Year;
            // The test creates no periods, so these results rest on the periods the test database
            // already holds.
            Assert.Equal(1, period.Period_Date_EXISTS(new DateTime(2005, 2, 1), new DateTime(2005, 3, 31)));
            Assert.Equal(1, period.Period_Date_EXISTS(new DateTime(year, 12, 1), new DateTime(year + 1, 1, 31)));
            Assert.Equal(0, period.Period_Date_EXISTS(new DateTime(year, 2, 1), new DateTime(year, 3, 31)));
        }
    }
}
