/*
 * Drives frmCurrency through its private handlers to save, edit, delete and query exchange rates
 * for one currency pair, checking both the grid and the rows DCurrency reads back. Save fills in
 * the pair, rate and date range and presses save. Line finds the stored line that covers a date,
 * which is how a test learns the line number the form gave and checks what was or wasn't stored.
 * Each test uses its own year so its ranges don't meet another test's, and deletes its lines in
 * finally. The LineNumber box is 0 after a save and holds a line's number after a row click.
 */
using System;
using System.Windows.Forms;
using AccDAL;
using AccountSys;
using Xunit;

namespace AccTests
{
    // frmCurrency's jobs through its own handlers: rates from HKD (3) to the base currency CNY (1),
    // each test in a year of its own.
    public class CurrencyScreenTests
    {
        /// <summary>
        /// A new DCurrency for each test instance, used for setup, checks and cleanup.
        /// </summary>
        private readonly DCurrency currency = new DCurrency();

        private static string[] Save(frmCurrency form, double rate, DateTime begin, DateTime end)
        {
            // Every test works on this one pair, from currency 3 to currency 1.
            Screens.Get<ComboBox>(form, "CurrencyID1").SelectedValue = 3;
            Screens.Get<ComboBox>(form, "CurrencyID2").SelectedValue = 1;
            Screens.Get<TextBox>(form, "TaxRate").Text = rate.ToString();
            Screens.Get<DateTimePicker>(form, "BeginDate").Value = begin;
            Screens.Get<DateTimePicker>(form, "EndDate").Value = end;
            // Returns the box texts: SAVE1 and SAVED1 on success, Duplicate alone when the range
            // meets another rate.
            return Screens.Press(form, "cmdSave_Click");
        }

        // The line of the HKD rate covering a date, or 0.
        private int Line(DateTime day)
        {
            // Currency_CurrencyID_Check gives the pair's rates that cover day; the first row's
            // LineNumber is taken, and 0 means no rate covers it.
            var rows = currency.Currency_CurrencyID_Check(3, 1, day).Rows;
            return rows.Count == 0 ? 0 : Convert.ToInt32(rows[0]["LineNumber"]);
        }

        private static DataGridView Grid(frmCurrency form)
        {
            return Screens.Get<DataGridView>(form, "dataGridView1");
        }

        [Fact]
        public void NewRateIsSavedAndListed()
        {
            Screens.LogIn();
            using (frmCurrency form = new frmCurrency())
            {
                Screens.Open(form);
                // The range is the whole of 1971; the mid-year lookup and the lookup on 1971-12-31
                // show that both the inside and the end date are covered.
                Assert.Equal(new[] { Screens.Text("SAVE1"), Screens.Text("SAVED1") }, Save(form, 0.91, new DateTime(1971, 1, 1), new DateTime(1971, 12, 31)));
                int line = Line(new DateTime(1971, 6, 1));
                try
                {
                    // The new line appears in the grid without the test refreshing it.
                    Assert.NotEqual(-1, Screens.RowOf(Grid(form), "LineNumber", line));
                    Assert.Equal(0.91m, Convert.ToDecimal(currency.Currency_CurrencyID_Check(3, 1, new DateTime(1971, 12, 31)).Rows[0]["TaxRate"]));
                    // The form is ready for the next new rate.
                    Assert.Equal("0", Screens.Get<TextBox>(form, "LineNumber").Text);
                }
                finally
                {
                    currency.Currency_Delete(line);
                }
            }
        }

        [Fact]
        public void NewRateOverlappingAnotherAtEitherDateIsRefused()
        {
            Screens.LogIn();
            using (frmCurrency form = new frmCurrency())
            {
                Screens.Open(form);
                // The three refused saves meet this March 1972 range in different ways: the first
                // ends on its begin date, and the second begins on its end date.
                Save(form, 0.92, new DateTime(1972, 3, 1), new DateTime(1972, 3, 31));
                int line = Line(new DateTime(1972, 3, 1));
                try
                {
                    string[] duplicate = { Screens.Text("Duplicate") };
                    Assert.Equal(duplicate, Save(form, 0.93, new DateTime(1972, 2, 1), new DateTime(1972, 3, 1)));
                    Assert.Equal(duplicate, Save(form, 0.93, new DateTime(1972, 3, 31), new DateTime(1972, 4, 30)));
                    // A range around the whole of the other holds neither of its dates.
                    Assert.Equal(duplicate, Save(form, 0.93, new DateTime(1972, 2, 1), new DateTime(1972, 4, 30)));
                    // Neither outer date is covered, so none of the refused ranges was stored.
                    Assert.Equal(0, Line(new DateTime(1972, 2, 1)) + Line(new DateTime(1972, 4, 30)));
                }
                finally
                {
                    currency.Currency_Delete(line);
                }
            }
        }

        [Fact]
        public void EditedRateIsCheckedAgainstTheOtherRatesOnly()
        {
            Screens.LogIn();
            using (frmCurrency form = new frmCurrency())
            {
                Screens.Open(form);
                Save(form, 0.94, new DateTime(1973, 3, 1), new DateTime(1973, 3, 31));
                // Two rates with April free between them.
                Save(form, 0.95, new DateTime(1973, 5, 1), new DateTime(1973, 5, 31));
                int march = Line(new DateTime(1973, 3, 1)), may = Line(new DateTime(1973, 5, 1));
                try
                {
                    // Clicking May's row loads it, so the next saves edit line may instead of
                    // adding a line.
                    Screens.ClickRow(form, Grid(form), Screens.RowOf(Grid(form), "LineNumber", may));
                    Assert.Equal(may.ToString(), Screens.Get<TextBox>(form, "LineNumber").Text);
                    // Mar 31 to May 31 meets March's last day, so it is refused even as an edit.
                    Assert.Equal(new[] { Screens.Text("Duplicate") }, Save(form, 0.96, new DateTime(1973, 3, 31), new DateTime(1973, 5, 31)));
                    // Apr 1 to May 30 overlaps May's own old range but is accepted, because the
                    // edited line is left out of the check.
                    Assert.Equal(2, Save(form, 0.96, new DateTime(1973, 4, 1), new DateTime(1973, 5, 30)).Length);
                    // The edit moved line may: it now covers Apr 1, and no line covers May 31.
                    Assert.Equal(may, Line(new DateTime(1973, 4, 1)));
                    Assert.Equal(0, Line(new DateTime(1973, 5, 31)));
                }
                finally
                {
                    currency.Currency_Delete(march);
                    currency.Currency_Delete(may);
                }
            }
        }

        [Fact]
        public void RateIsDeletedOnlyWhileNoVoucherUsesIt()
        {
            Screens.LogIn();
            using (frmCurrency form = new frmCurrency())
            {
                Screens.Open(form);
                Save(form, 0.97, new DateTime(1974, 1, 1), new DateTime(1974, 12, 31));
                int line = Line(new DateTime(1974, 1, 1));
                // A voucher in currency 3, dated inside the 1974 rate, uses that rate.
                DalData.AddVoucher(990501, new DateTime(1974, 6, 1), 3, "", "", "");
                try
                {
                    Screens.ClickRow(form, Grid(form), Screens.RowOf(Grid(form), "LineNumber", line));
                    // Refused while the voucher exists; the line is still found afterwards.
                    Assert.Equal(new[] { Screens.Text("COMPANYLOCK") }, Screens.Press(form, "cmdDelete_Click"));
                    Assert.Equal(line, Line(new DateTime(1974, 1, 1)));
                }
                finally
                {
                    DalData.DeleteVoucher(990501);
                }
                // The row is still selected from the earlier click, so once the voucher is gone
                // this press deletes it.
                Assert.Equal(new[] { Screens.Text("DELETE1"), Screens.Text("DELETED1") }, Screens.Press(form, "cmdDelete_Click"));
                Assert.Equal(0, Line(new DateTime(1974, 1, 1)));
                Assert.Equal(-1, Screens.RowOf(Grid(form), "LineNumber", line));
            }
        }

        [Fact]
        public void QueryListsThePairsRatesFromTheDate()
        {
            Screens.LogIn();
            using (frmCurrency form = new frmCurrency())
            {
                Screens.Open(form);
                Save(form, 0.98, new DateTime(1975, 1, 1), new DateTime(1975, 12, 31));
                int line = Line(new DateTime(1975, 1, 1));
                try
                {
                    Screens.Get<ComboBox>(form, "QueryCurrency1").SelectedValue = 3;
                    Screens.Get<ComboBox>(form, "QueryCurrency2").SelectedValue = 1;
                    // Queries the same pair on the last day of the 1975 rate.
                    Screens.Get<DateTimePicker>(form, "QueryDate").Value = new DateTime(1975, 12, 31);
                    // No box means the query found rows; the grid then holds the pair's 1975 line
                    // and no row for currency 4.
                    Assert.Empty(Screens.Press(form, "cmdQuery_Click"));
                    DataGridView grid = Grid(form);
                    Assert.NotEqual(-1, Screens.RowOf(grid, "LineNumber", line));
                    Assert.Equal(-1, Screens.RowOf(grid, "CurrencyID1", 4));
                    // A date far past every year the tests use gives NODATA.
                    Screens.Get<DateTimePicker>(form, "QueryDate").Value = new DateTime(2200, 1, 1);
                    Assert.Equal(new[] { Screens.Text("NODATA") }, Screens.Press(form, "cmdQuery_Click"));
                }
                finally
                {
                    currency.Currency_Delete(line);
                }
            }
        }

        [Fact]
        public void UserWithoutTheRightIsRefused()
        {
            // Logs in as a user without the right to this screen; the finally logs back in as
            // admin so that the tests after it see the admin settings.
            Screens.LogIn("nobody");
            try
            {
                using (frmCurrency form = new frmCurrency())
                {
                    Screens.Open(form);
                    // The save is refused with the RIGHTS text from AccDAL's resources, and
                    // nothing is stored.
                    Assert.Equal(new[] { Screens.Rights }, Save(form, 0.99, new DateTime(1976, 1, 1), new DateTime(1976, 1, 31)));
                    Assert.Equal(0, Line(new DateTime(1976, 1, 1)));
                }
            }
            finally
            {
                Screens.LogIn();
            }
        }
    }
}
