using System;
using System.Data;
using AccDAL;
using Xunit;

namespace AccTests
{
    // Exchange rates as frmCurrency saves, checks, lists and deletes them. Each test uses its own
    // dates so that the tests do not see each other's rates.
    public class DalCurrencyTests
    {
        private readonly DCurrency currency = new DCurrency();

        // A new line as cmdSave_Click stores it: next line number, then insert (model 1).
        private int Save(int currencyID1, double rate, DateTime begin, DateTime end)
        {
            int line = currency.Currency_LineNumber();
            currency.Currency_Opertion(currencyID1, 1, line, rate, begin, end, 1);
            return line;
        }

        [Fact]
        public void SavedRateIsListed()
        {
            int line = Save(4, 6.5, new DateTime(2001, 1, 1), new DateTime(2001, 1, 31));
            try
            {
                DataRow row = currency.Currency_Select().Select("LineNumber=" + line)[0];
                Assert.Equal(4, Convert.ToInt32(row["CurrencyID1"]));
                Assert.Equal(1, Convert.ToInt32(row["CurrencyID2"]));
                Assert.Equal(6.5m, Convert.ToDecimal(row["TaxRate"]));
                Assert.Equal(new DateTime(2001, 1, 31), (DateTime)row["EndDate"]);
            }
            finally
            {
                currency.Currency_Delete(line);
            }
        }

        [Fact]
        public void OverlapCheckFindsTheRateCoveringADate()
        {
            int line = Save(4, 6.6, new DateTime(2002, 1, 1), new DateTime(2002, 6, 30));
            try
            {
                Assert.Equal(1, currency.Currency_CurrencyID_Check(4, 1, new DateTime(2002, 6, 30)).Rows.Count);
                Assert.Equal(0, currency.Currency_CurrencyID_Check(4, 1, new DateTime(2002, 7, 1)).Rows.Count);
                // Editing the line itself is no overlap.
                Assert.Equal(0, currency.Currency_CurrencyID_Check2(4, 1, line, new DateTime(2002, 3, 1)).Rows.Count);
            }
            finally
            {
                currency.Currency_Delete(line);
            }
        }

        [Fact]
        public void DeleteIsRefusedWhileAVoucherUsesTheRate()
        {
            int line = Save(2, 0.05, new DateTime(2003, 1, 1), new DateTime(2003, 12, 31));
            try
            {
                Assert.Equal(0, currency.Currency_TaxRate_Exists(line, 1));
                DalData.AddVoucher(990101, new DateTime(2003, 5, 1), 2, "", "", "");
                try
                {
                    Assert.Equal(1, currency.Currency_TaxRate_Exists(line, 1));
                }
                finally
                {
                    DalData.DeleteVoucher(990101);
                }
            }
            finally
            {
                currency.Currency_Delete(line);
            }
        }
    }
}
